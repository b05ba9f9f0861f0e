/*
 * Runs the measuring session: it persists settings, finds indicators, shows one read box per
 * indicator with a load cell, polls readings on a timer and fills a capture grid for export. Ports
 * is the shared list: a scan replaces it, IndicatorForm edits its entries, RefreshReadBoxes opens
 * them and pairs each with a box by reference, and every tick, tare and capture reads from it.
 * Each setting change goes through SaveSetting, so it reaches Settings and disk in one step.
 * Dialogs and scans close the ports first and stop the timer, and afterwards the user restarts
 * reading with Start.
 */
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Forms;
using ObneNix.Data;
using ObneNix.ExcelHelpers;
using ObneNix.Extensions;
using ObneNix.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ObneNix.Data.Enums;

namespace ObneNix
{
    /// <summary>
    /// The main window: settings, the indicator and load cell windows, one read box per connected
    /// indicator with a load cell, tare, and the capture grid that is exported to Excel.
    /// </summary>
    public class MainForm : MetroForm
    {
        /// <summary>
        /// Each name maps through ToIndicatorTypes to the value stored in
        /// Settings.TypesToSearchFor. The checked list and the saved set therefore match item by
        /// item.
        /// </summary>
        private static readonly string[] IndicatorModelNames = { "Syrevia 4215", "Syrevia DSC", "Syrevia HADI", "Syrevia G501F", "Syrevia C705P", "Interface 9840", "HBM DMP40", "ESL 4215" };
        /// <summary>
        /// Settings group ends at x 573 (23 + 550), so read boxes stack in a column to its right.
        /// </summary>
        private const int ReadBoxLeft = 600;

        /// <summary>
        /// Polls the open ports while live reading runs; read boxes stop it during a tare.
        /// </summary>
        public static Timer ReadingTimer;

        /// <summary>
        /// Reassigned by a successful scan rather than cleared, so boxes and IndicatorForm must be
        /// given the current list each time.
        /// </summary>
        private List<SuperSerialPort> Ports = new List<SuperSerialPort>();
        /// <summary>
        /// One entry per read box per captured cell; Column is the zero-based run, one less than
        /// the grid column because grid column 0 is Target.
        /// </summary>
        private readonly List<SelectedData> CapturedData = new List<SelectedData>();
        /// <summary>
        /// Sum from the latest tick; Capture writes it into the grid and ResetValues zeroes it.
        /// </summary>
        private decimal CurrentSum;
        /// <summary>
        /// Turns the Find Indicators button into a cancel button while a scan runs.
        /// </summary>
        private bool IsScanning;

        private IContainer components;
        private MetroStyleManager MetroStyleManager;
        private MetroComboBox UnitsComboBox;
        private MetroCheckBox UseMassCheckBox;
        private MetroCheckBox IgnoreUnitsCheckBox;
        private NumericUpDown GravityNumericUpDown;
        private NumericUpDown PrecisionNumericUpDown;
        private CheckedListBox ModelsCheckedListBox;
        private MetroButton FindIndicatorsButton;
        private MetroButton IndicatorsButton;
        private MetroButton LoadCellsButton;
        private MetroButton StartStopButton;
        private MetroButton TareAllButton;
        private MetroButton CaptureButton;
        private MetroButton ExportButton;
        private TextBox SumTextBox;
        private NumericUpDown RunsNumericUpDown;
        private DataGridView CaptureGrid;

        private SavedData Settings => Program.SavedData;

        private IEnumerable<IndicatorReadBox> ReadBoxes => Controls.OfType<IndicatorReadBox>();

        private string PrecisionFormat
        {
            get
            {
                // The # pattern drops trailing zeros the decimal keeps, so 0.1000 from the spinner
                // gives "0.1", not "0.1000"; invariant culture guarantees a '.' to search for.
                var text = Settings.DisplayPrecision.ToString("0.############################", CultureInfo.InvariantCulture);
                // Example: 0.05 gives "0.05", dot at index 1, length 4, so 2 decimals and format
                // "0.00"; 5 gives "5" and format "0".
                var decimals = text.Contains(".") ? text.Length - text.IndexOf('.') - 1 : 0;
                return decimals == 0 ? "0" : "0." + new string('0', decimals);
            }
        }

        public MainForm()
        {
            // Controls get their saved values before any handler is attached, so these assignments
            // trigger no save.
            InitializeComponent();

            UseMassCheckBox.Checked = Settings.UseMass;
            IgnoreUnitsCheckBox.Checked = Settings.IgnoreUnits;
            // The saved value must lie within the spinner's 0.00001 to 100 range, or setting Value
            // throws.
            GravityNumericUpDown.Value = Settings.GravityCoefficient;
            PrecisionNumericUpDown.Value = Settings.DisplayPrecision;
            foreach (var name in IndicatorModelNames)
            {
                ModelsCheckedListBox.Items.Add(name, Settings.TypesToSearchFor.Contains(name.ToIndicatorTypes()));
            }
            BindUnits();
            // Brings the grid to the spinner's default of 3 runs: Target plus Run 1 to Run 3.
            SetRunCount();

            UseMassCheckBox.CheckedChanged += UnitSettings_Changed;
            IgnoreUnitsCheckBox.CheckedChanged += UnitSettings_Changed;
            GravityNumericUpDown.ValueChanged += (sender, e) => SaveSetting(() => Settings.GravityCoefficient = GravityNumericUpDown.Value);
            PrecisionNumericUpDown.ValueChanged += (sender, e) => SaveSetting(() => Settings.DisplayPrecision = PrecisionNumericUpDown.Value);
            UnitsComboBox.SelectionChangeCommitted += (sender, e) => SaveSetting(() => Settings.ToUnits = (Units)UnitsComboBox.SelectedValue);
            ModelsCheckedListBox.ItemCheck += ModelsCheckedListBox_ItemCheck;
        }

        /// <summary>
        /// Writes the value rounded to the nearest multiple of the display precision.
        /// </summary>
        public void UpdateReadingTextBox(TextBox textBox, decimal value)
        {
            var precision = Settings.DisplayPrecision;
            // Example: 12.37 at precision 0.05 is 247.4 steps, rounded to 247, giving 12.35 shown
            // as "12.35". Decimal Math.Round rounds halves to even, so 247.5 steps becomes 248.
            textBox.Text = (Math.Round(value / precision) * precision).ToString(PrecisionFormat);
        }

        /// <summary>
        /// Called after a tare: the shown readings and the sum go back to zero.
        /// </summary>
        public void ResetValues()
        {
            foreach (var readBox in ReadBoxes)
            {
                // Only the displayed values change; the tare itself was already sent to the
                // indicators.
                readBox.CurrentReading = decimal.Zero;
                readBox.SumPercent = decimal.Zero;
            }
            CurrentSum = decimal.Zero;
            UpdateReadingTextBox(SumTextBox, CurrentSum);
        }

        private void SaveSetting(Action change)
        {
            // Applies the change before writing the file, so the saved file holds the new value.
            change();
            Program.SaveData();
        }

        /// <summary>
        /// Ignoring units offers only "As Calibrated"; otherwise mass or force units as UseMass
        /// says. A unit the new list lacks gives way to the list's first.
        /// </summary>
        private void BindUnits()
        {
            if (Settings.IgnoreUnits)
            {
                UnitsComboBox.BindToNoUnits();
            }
            else if (Settings.UseMass)
            {
                UnitsComboBox.BindToMassUnits();
            }
            else
            {
                UnitsComboBox.BindToForceUnits();
            }

            // A unit missing from the new list leaves SelectedValue null rather than a Units
            // value, which the check below catches.
            UnitsComboBox.SelectedValue = Settings.ToUnits;
            if (!(UnitsComboBox.SelectedValue is Units))
            {
                UnitsComboBox.SelectedIndex = 0;
                // Only Settings changes here; when called from UnitSettings_Changed, the enclosing
                // SaveSetting writes it to disk.
                Settings.ToUnits = (Units)UnitsComboBox.SelectedValue;
            }
        }

        private void UnitSettings_Changed(object sender, EventArgs e)
        {
            SaveSetting(() =>
            {
                // Both boxes are read whichever one fired, and rebinding inside the same save
                // persists any unit reset.
                Settings.UseMass = UseMassCheckBox.Checked;
                Settings.IgnoreUnits = IgnoreUnitsCheckBox.Checked;
                BindUnits();
            });
        }

        private void ModelsCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the item's state changes, so e.NewValue, not CheckedItems,
            // tells the new state.
            var type = ((string)ModelsCheckedListBox.Items[e.Index]).ToIndicatorTypes();
            SaveSetting(() =>
            {
                // Remove, then Add only when checked, so checking an already-listed model does not
                // add a second entry.
                Settings.TypesToSearchFor.Remove(type);
                if (e.NewValue == CheckState.Checked)
                {
                    Settings.TypesToSearchFor.Add(type);
                }
            });
        }

        private bool UseDarkMode => Theme == MetroThemeStyle.Dark;

        private async void FindIndicatorsButton_Click(object sender, EventArgs e)
        {
            // A second click during a scan only raises the flag ComHelpers polls. The first,
            // still-awaiting call then finishes the scan and restores the button.
            if (IsScanning)
            {
                ComHelpers.cancellationPending = true;
                return;
            }

            IsScanning = true;
            ComHelpers.cancellationPending = false;
            FindIndicatorsButton.Text = "Cancel";
            // The timer stays stopped after the scan, and the Start text matches that.
            ReadingTimer.Stop();
            StartStopButton.Text = "Start";
            // The scan opens every port itself, so the current ones are let go first.
            foreach (var readBox in ReadBoxes.ToList())
            {
                readBox.Dispose();
            }
            ClosePorts();

            // A copy taken on the UI thread, so ticking models during the scan cannot change the
            // list the worker reads.
            var types = Settings.TypesToSearchFor.ToList();
            // The scan runs on the thread pool, keeping the window responsive to the cancel click.
            var foundPorts = await Task.Run(() => ComHelpers.GetIndicatorCOMInfo(SerialPort.GetPortNames(), types));

            IsScanning = false;
            FindIndicatorsButton.Text = "Find Indicators";
            // On null the old Ports list stays in place, all closed and with no boxes; the
            // Indicators button can reopen them through RefreshReadBoxes.
            if (foundPorts == null)
            {
                return;
            }

            Ports = foundPorts;
            ShowIndicators();
        }

        private void ShowIndicators()
        {
            // The shell opens and closes its port itself, so live reading stops and the ports are let go first.
            ReadingTimer.Stop();
            StartStopButton.Text = "Start";
            ClosePorts();
            // The dialog gets the same list, so indicator and load cell changes made there are on
            // the port objects RefreshReadBoxes reads next.
            using (var indicatorForm = new IndicatorForm(Ports, UseDarkMode))
            {
                indicatorForm.ShowDialog(this);
            }
            RefreshReadBoxes();
        }

        private void LoadCellsButton_Click(object sender, EventArgs e)
        {
            using (var instrumentForm = new InstrumentForm(UseDarkMode))
            {
                instrumentForm.ShowDialog(this);
            }
            // After the load cell dialog closes, settings are saved and the boxes are rebuilt from
            // each port's indicator's current Instrument.
            Program.SaveData();
            RefreshReadBoxes();
        }

        /// <summary>
        /// Drops the read boxes whose indicator lost its load cell, opens the port of each indicator
        /// with a load cell and adds a box for each such port that has none yet.
        /// </summary>
        private void RefreshReadBoxes()
        {
            // Disposing a box removes it from Controls. That change is why the list is copied
            // first, and it also raises ControlRemoved to restack the rest.
            foreach (var readBox in ReadBoxes.Where(box => box.localIndicator.Indicator?.Instrument == null).ToList())
            {
                readBox.Dispose();
            }

            // Ports are reopened even where a box already exists, since every dialog and scan
            // closes them all.
            foreach (var port in Ports.Where(port => port.Indicator?.Instrument != null))
            {
                if (!port.IsOpen)
                {
                    port.Open();
                }
                // Boxes match ports by reference, so each port gets at most one box.
                if (ReadBoxes.Any(box => box.localIndicator == port))
                {
                    continue;
                }
                Controls.Add(new IndicatorReadBox(port, UseDarkMode, new Font(FontFamily.GenericMonospace, 21.75F, FontStyle.Bold)));
            }
        }

        private void LayoutReadBoxes(object sender, ControlEventArgs e)
        {
            // Runs on every control added or removed. Example: boxes 100 high stack at tops 60,
            // 166 and 272.
            var top = 60;
            foreach (var readBox in ReadBoxes)
            {
                readBox.Location = new Point(ReadBoxLeft, top);
                top += readBox.Height + 6;
            }
        }

        private void StartStopButton_Click(object sender, EventArgs e)
        {
            // Enabling starts a tick every 250 ms; disabling stops polling but leaves the ports
            // open.
            ReadingTimer.Enabled = !ReadingTimer.Enabled;
            StartStopButton.Text = ReadingTimer.Enabled ? "Stop" : "Start";
        }

        private void TareAllButton_Click(object sender, EventArgs e)
        {
            // Only open ports are tared; closed ones keep their zero.
            ComHelpers.TareAll(Ports.Where(port => port.IsOpen).ToList());
            ResetValues();
        }

        /// <summary>
        /// Sends the read command to every open port and shows the latest replies: mV/V as read,
        /// otherwise the load from the compression (negative) or tension (positive) coefficients.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            ComHelpers.RetrieveCOMReadings(Ports.Where(port => port.IsOpen).ToList());

            // Mass units use the entered local gravity; force units use standard gravity.
            var gravity = Settings.UseMass ? Settings.GravityCoefficient : UnitCoefficient.StandardGravity;
            var sum = decimal.Zero;
            foreach (var readBox in ReadBoxes)
            {
                var port = readBox.localIndicator;
                // Non-null here because RefreshReadBoxes removes boxes whose indicator has no
                // instrument.
                var instrument = port.Indicator.Instrument;
                readBox.CurrentReading = readBox.UseMvv
                    ? port.ResponseData
                    : readBox.IsCompression
                        ? ComHelpers.CalculateEngineeringUnits(port.ResponseData, instrument.NegativeCoefficients, instrument.NegativeUnits, Settings.ToUnits, gravity)
                        : ComHelpers.CalculateEngineeringUnits(port.ResponseData, instrument.PositiveCoefficients, instrument.PositiveUnits, Settings.ToUnits, gravity);
                if (readBox.IncludeInSummation)
                {
                    sum += readBox.CurrentReading;
                }
            }

            CurrentSum = sum;
            UpdateReadingTextBox(SumTextBox, sum);
            foreach (var readBox in ReadBoxes)
            {
                // A fraction, not a percent: included readings 30 and 70 give 0.3 and 0.7.
                // Excluded boxes also get reading / sum, and a zero sum gives 0.
                readBox.SumPercent = sum == decimal.Zero ? decimal.Zero : readBox.CurrentReading / sum;
            }
        }

        private void SetRunCount()
        {
            var runs = (int)RunsNumericUpDown.Value;
            // The grid always keeps the Target column plus one column per run.
            while (CaptureGrid.Columns.Count > runs + 1)
            {
                CaptureGrid.Columns.RemoveAt(CaptureGrid.Columns.Count - 1);
            }
            while (CaptureGrid.Columns.Count < runs + 1)
            {
                // Names follow the count: with only Target present, the column added is "Run1",
                // headed "Run 1".
                CaptureGrid.Columns.Add("Run" + CaptureGrid.Columns.Count, "Run " + CaptureGrid.Columns.Count);
            }
            // Captures in removed runs are dropped: going from 3 runs to 2 removes Column 2, grid
            // column 3.
            CapturedData.RemoveAll(data => data.Column >= runs);
        }

        /// <summary>
        /// Stores one reading per read box for the selected run cell, replacing what it held, and
        /// shows the sum there.
        /// </summary>
        private void CaptureButton_Click(object sender, EventArgs e)
        {
            var cell = CaptureGrid.CurrentCell;
            // Does nothing for no cell, the Target column, the unsaved new row or when there are
            // no boxes.
            if (cell == null || cell.ColumnIndex == 0 || cell.OwningRow.IsNewRow || !ReadBoxes.Any())
            {
                return;
            }

            var row = cell.RowIndex;
            var column = cell.ColumnIndex - 1;
            // Recapturing a cell replaces its readings rather than adding to them.
            CapturedData.RemoveAll(data => data.Row == row && data.Column == column);
            foreach (var readBox in ReadBoxes)
            {
                var port = readBox.localIndicator;
                // The raw port reply is stored with its summation and compression flags, not the
                // converted reading shown in the box.
                CapturedData.Add(new SelectedData(row, column, new ReadingDataSet(port.ResponseData, readBox.IncludeInSummation, readBox.IsCompression), port));
            }
            // Shows the sum from the latest tick.
            CaptureGrid.Rows[row].Cells[column + 1].Value = CurrentSum.ToString(PrecisionFormat);
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            if (!CapturedData.Any())
            {
                // Nothing is exported until at least one cell has been captured.
                MetroMessageBox.Show(this, "Nothing has been captured yet.", "Nothing to Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (var saveFileDialog = new SaveFileDialog { Filter = "Excel Workbook (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
            {
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // One list per grid row, one dictionary per run, so every reading keeps its cell.
                var captured = Enumerable.Range(0, CapturedData.Max(data => data.Row) + 1)
                    .Select(row => Enumerable.Range(0, CapturedData.Where(data => data.Row == row).Select(data => data.Column + 1).DefaultIfEmpty(0).Max())
                        .Select(column => CapturedData.Where(data => data.Row == row && data.Column == column)
                            .ToDictionary(data => data.Port, data => data.DataSet.Value))
                        .ToList())
                    .ToList();
                // Targets come from every saved row's first cell, parsed with the current culture;
                // empty or unparsable cells become null. Example: 5 grid rows with captures only
                // in row 2 give 5 targets but 3 captured lists. A row captured only in Run 2 holds
                // an empty dictionary for Run 1.
                var targets = CaptureGrid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                    .Select(row => decimal.TryParse(Convert.ToString(row.Cells[0].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out var target) ? target : (decimal?)null)
                    .ToList();

                // The ExcelOutput object is discarded; only its construction is used. Both
                // standard and local gravity go with the target unit, mass flag and display
                // precision.
                _ = new ExcelOutput(saveFileDialog.FileName, new ExcelInput(captured, targets, UnitCoefficient.StandardGravity, Settings.GravityCoefficient,
                                                                            Settings.ToUnits, Settings.UseMass, Settings.DisplayPrecision, PrecisionFormat));
            }
        }

        private void ClosePorts()
        {
            // Only open ports are closed; ports that are already closed are skipped.
            foreach (var port in Ports.Where(port => port.IsOpen))
            {
                port.Close();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling before the ports close, then writes the settings one last time.
            ReadingTimer.Stop();
            ClosePorts();
            Program.SaveData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text is set only when given, so controls keep their default text. The control comes back
        /// typed so the result can be stored in a field.
        /// </summary>
        private static T Place<T>(T control, Control parent, int x, int y, int width, int height, string text = null) where T : Control
        {
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            if (text != null)
            {
                control.Text = text;
            }
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Layout handlers are attached last, so the Place calls here trigger no read box layout.
        /// ReadingTimer is static and replaced for each form, and as a member of components it is
        /// disposed with the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MetroStyleManager = new MetroStyleManager(components) { Owner = this, Style = MetroColorStyle.Green };
            ReadingTimer = new Timer(components) { Interval = 250 };
            ReadingTimer.Tick += ReadingTimer_Tick;

            var settingsGroupBox = Place(new GroupBox { ForeColor = Color.FromArgb(0, 100, 45) }, this, 23, 60, 550, 190, "Settings");
            Place(new MetroLabel { FontWeight = MetroLabelWeight.Bold }, settingsGroupBox, 10, 22, 160, 23, "Units");
            UnitsComboBox = Place(new MetroComboBox(), settingsGroupBox, 170, 20, 100, 29);
            UseMassCheckBox = Place(new MetroCheckBox(), settingsGroupBox, 10, 58, 120, 19, "Use Mass");
            IgnoreUnitsCheckBox = Place(new MetroCheckBox(), settingsGroupBox, 140, 58, 130, 19, "Ignore Units");
            Place(new MetroLabel { FontWeight = MetroLabelWeight.Bold }, settingsGroupBox, 10, 90, 160, 23, "Local Gravity");
            GravityNumericUpDown = Place(new NumericUpDown { DecimalPlaces = 5, Minimum = 0.00001M, Maximum = 100, Increment = 0.001M }, settingsGroupBox, 170, 90, 100, 23);
            Place(new MetroLabel { FontWeight = MetroLabelWeight.Bold }, settingsGroupBox, 10, 122, 160, 23, "Display Precision");
            PrecisionNumericUpDown = Place(new NumericUpDown { DecimalPlaces = 4, Minimum = 0.0001M, Maximum = 1000, Increment = 0.1M }, settingsGroupBox, 170, 122, 100, 23);
            Place(new MetroLabel { FontWeight = MetroLabelWeight.Bold }, settingsGroupBox, 285, 22, 255, 23, "Indicator Models to Search For");
            ModelsCheckedListBox = Place(new CheckedListBox { CheckOnClick = true }, settingsGroupBox, 285, 48, 255, 130);

            FindIndicatorsButton = Place(new MetroButton { Highlight = true }, this, 23, 262, 130, 30, "Find Indicators");
            FindIndicatorsButton.Click += FindIndicatorsButton_Click;
            IndicatorsButton = Place(new MetroButton(), this, 163, 262, 130, 30, "Indicators");
            IndicatorsButton.Click += (sender, e) => ShowIndicators();
            LoadCellsButton = Place(new MetroButton(), this, 303, 262, 130, 30, "Load Cells");
            LoadCellsButton.Click += LoadCellsButton_Click;
            StartStopButton = Place(new MetroButton { Highlight = true }, this, 23, 302, 130, 30, "Start");
            StartStopButton.Click += StartStopButton_Click;
            TareAllButton = Place(new MetroButton(), this, 163, 302, 130, 30, "Tare All");
            TareAllButton.Click += TareAllButton_Click;
            Place(new MetroLabel { FontWeight = MetroLabelWeight.Bold }, this, 303, 307, 90, 23, "Force Sum");
            SumTextBox = Place(new TextBox { ReadOnly = true, TextAlign = HorizontalAlignment.Right, Font = new Font(FontFamily.GenericMonospace, 14F, FontStyle.Bold) }, this, 398, 302, 175, 30, "0");

            Place(new MetroLabel { FontWeight = MetroLabelWeight.Bold }, this, 23, 349, 50, 23, "Runs");
            RunsNumericUpDown = Place(new NumericUpDown { Minimum = 1, Maximum = 20, Value = 3 }, this, 78, 347, 60, 23);
            RunsNumericUpDown.ValueChanged += (sender, e) => SetRunCount();
            CaptureButton = Place(new MetroButton { Highlight = true }, this, 303, 342, 130, 30, "Capture");
            CaptureButton.Click += CaptureButton_Click;
            ExportButton = Place(new MetroButton(), this, 443, 342, 130, 30, "Export");
            ExportButton.Click += ExportButton_Click;
            CaptureGrid = Place(new DataGridView { AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false }, this, 23, 382, 550, 250);
            CaptureGrid.Columns.Add("Target", "Target");

            ControlAdded += LayoutReadBoxes;
            ControlRemoved += LayoutReadBoxes;
            FormClosing += MainForm_FormClosing;
            AutoScroll = true;
            ClientSize = new Size(1240, 700);
            StyleManager = MetroStyleManager;
            Style = MetroColorStyle.Green;
            Text = "ObneNix";
        }
    }
}
