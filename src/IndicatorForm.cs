/*
 * Builds a dialog for matching serial-port indicators to load cells. The constructor merges the
 * ports passed in with saved indicators from Program.Indicators into Devices, keyed by serial
 * number. The list view shows those keys. Selecting one sets SelectedDevice, whose setter refills
 * the read-only detail boxes. Picking a load cell writes it to the selected port and to the
 * indicator in Program.Indicators. Closing asks before leaving connected devices without a load
 * cell, and Program.SaveData runs on every close attempt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Forms;
using ObneNix.Data;
using ObneNix.Helpers;

namespace ObneNix
{
    public class IndicatorForm : MetroForm
    {
        /// <summary>
        /// Keyed by serial number; list item text is the key, so the list view handler looks
        /// devices up by item text.
        /// </summary>
        private readonly Dictionary<string, Device> Devices;

        private Device? _SelectedDevice = default(Device);
        /// <summary>
        /// Every assignment, null included, refreshes all detail controls through UpdateControls.
        /// </summary>
        private Device? SelectedDevice
        {
            get
            {
                return _SelectedDevice;
            }
            set
            {
                _SelectedDevice = value;
                UpdateControls();
            }
        }

        private bool _OnlyShowConnected;
        /// <summary>
        /// Syncs the checkbox and rebuilds the list. If Checked actually changes, CheckStateChanged
        /// re-enters this setter with the same value, so the list is rebuilt twice.
        /// </summary>
        public bool OnlyShowConnected
        {
            get
            {
                return _OnlyShowConnected;
            }
            set
            {
                _OnlyShowConnected = value;

                OnlyConnectedCheckBox.Checked = value;
                ChangeShownIndicators(value);
            }
        }

        private IContainer components;
        private MetroStyleExtender MetroStyleExtender;
        private MetroStyleManager MetroStyleManager;
        private ListView FoundIndicatorsListView;
        private MetroLabel FormInfoLabel;
        private MetroCheckBox OnlyConnectedCheckBox;
        private MetroButton OpenShellButton;
        private MetroButton ProceedButton;
        private ImageList IndicatorImageList;
        private TableLayoutPanel TableLayoutInstrumentDetails;
        private MetroLabel SerialNumberLabel;
        private MetroComboBox LoadCellComboBox;
        private MetroLabel LoadCellLabel;
        private GroupBox SerialPortInfoGroupBox;
        private TableLayoutPanel TableLayoutSerialPortInfo;
        private MetroLabel COMPortLabel;
        private MetroTextBox COMPortTextBox;
        private MetroTextBox BaudRateTextBox;
        private MetroTextBox DataBitsTextBox;
        private MetroLabel LineEndingLabel;
        private MetroLabel ParityLabel;
        private MetroLabel StopBitsLabel;
        private MetroLabel DataBitsLabel;
        private MetroTextBox LineEndingTextBox;
        private MetroLabel BaudRateLabel;
        private MetroTextBox StopBitsTextBox;
        private MetroTextBox ParityTextBox;
        private GroupBox IndicatorCommInfoGroupBox;
        private TableLayoutPanel TableLayoutIndicatorCommIno;
        private MetroLabel HelloCommandLabel;
        private MetroLabel GoodbyeCommandLabel;
        private MetroLabel ReadCommandLabel;
        private MetroLabel TareCommandLabel;
        private MetroTextBox HelloCommandTextBox;
        private MetroTextBox GoodbyeCommandTextBox;
        private MetroTextBox ReadCommandTextBox;
        private MetroTextBox TareCommandTextBox;
        private MetroTextBox SerialNumberTextBox;
        private SyreviaErrorProvider IndicatorErrorProvider;

        /// <summary>
        /// Ports are loaded first, then saved indicators. A duplicate serial among the ports makes
        /// Dictionary.Add throw.
        /// </summary>
        public IndicatorForm(IEnumerable<SuperSerialPort> superSerialPorts, bool useDarkMode)
        {
            Devices = new Dictionary<string, Device>();

            InitializeComponent();

            // Applies the theme to both the form and the style manager so controls styled through
            // the manager match.
            Theme = MetroStyleManager.Theme = useDarkMode ? MetroThemeStyle.Dark : MetroThemeStyle.Light;

            foreach (SuperSerialPort port in superSerialPorts)
            {
                // Each port starts with a fresh indicator built from the port's type and serial; a
                // saved indicator with the same serial replaces it below.
                Devices.Add(port.SerialNumber, new Device(port, new MHIndicator
                {
                    Model = IndicatorHelpers.GetIndicatorType(port.IndicatorType),
                    Serial = port.SerialNumber
                }));
            }

            foreach (MHIndicator indicator in Program.Indicators)
            {
                // Matching serial: keep the port but swap in the saved indicator. Link the port
                // back to it and copy its instrument name to LoadCell. Model is filled from the
                // port only when the saved one has none.
                if (Devices.TryGetValue(indicator.Serial, out Device connectedIndicator))
                {
                    Devices[indicator.Serial] = new Device(connectedIndicator.Port, indicator);
                    if (connectedIndicator.Port is not null)
                    {
                        indicator.Model ??= IndicatorHelpers.GetIndicatorType(connectedIndicator.Port.IndicatorType);
                        connectedIndicator.Port.Indicator = indicator;
                        connectedIndicator.Port.LoadCell = indicator.Instrument?.Name;
                    }
                }
                else
                {
                    // Saved indicators with no port get a null Port, so they are hidden while only
                    // connected devices are shown.
                    Devices.Add(indicator.Serial, new Device(null, indicator));
                }
            }

            // If binding raises SelectedIndexChanged, UpdateLoadCell returns early because no
            // device is selected yet.
            LoadCellComboBox.DataSource = Program.Instruments;
            LoadCellComboBox.DisplayMember = "Name";

            // Must follow filling Devices, since the setter builds the list from it. The checkbox
            // is already checked here, so the list is built once.
            OnlyShowConnected = true;

            if (FoundIndicatorsListView.Items.Count > 0)
            {
                // Selecting raises SelectedIndexChanged, which sets SelectedDevice and fills the
                // details.
                FoundIndicatorsListView.Items[0].Selected = true;
                FoundIndicatorsListView.Select();
            }
        }

        private void IndicatorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IgnoreMissingLoadCells returns false only when a connected device lacks an
            // instrument, so First below always finds one. Connected devices are listed under
            // either filter, so it can be selected.
            if (!IgnoreMissingLoadCells())
            {
                e.Cancel = true;
                ChangeSelectedIndicator(Devices
                    .First(pair => pair.Value.Port != null && pair.Value.Indicator.Instrument == null)
                    .Value);
            }
            // Runs even when closing was cancelled above.
            Program.SaveData();
        }

        private void OnlyConnectedCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            OnlyShowConnected = OnlyConnectedCheckBox.Checked;
        }

        private void LoadCellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first; UpdateControls sets the error again when the selection is empty.
            IndicatorErrorProvider.ClearError(LoadCellComboBox);
            // A null SelectedItem casts to null, and UpdateLoadCell ignores it.
            UpdateLoadCell((MHInstrument)LoadCellComboBox.SelectedItem);
        }

        private void ProceedButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FoundIndicatorsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselection also raises this event with zero selected items; returning keeps the
            // previous SelectedDevice.
            if (FoundIndicatorsListView.SelectedItems.Count <= 0)
            {
                return;
            }

            SelectedDevice = Devices[FoundIndicatorsListView.SelectedItems[0].Text];
        }

        private void OpenShellButton_Click(object sender, EventArgs e)
        {
            // Only devices with a port can open a shell. The dialog is modal and disposed once it
            // returns.
            if (SelectedDevice?.Port == null)
            {
                return;
            }

            SerialShellForm shellForm = new SerialShellForm(SelectedDevice?.Port, Theme == MetroThemeStyle.Dark);
            _ = shellForm.ShowDialog(this);
            shellForm.Dispose();
        }

        private void UpdateControls()
        {
            // Selects the indicator's instrument only if the bound list contains it, otherwise
            // clears the combo. Setting SelectedItem can route the same instrument back through
            // UpdateLoadCell.
            LoadCellComboBox.SelectedItem = SelectedDevice?.Indicator?.Instrument != null && LoadCellComboBox.Items.Contains(SelectedDevice?.Indicator?.Instrument)
                ? SelectedDevice?.Indicator?.Instrument
                : null;

            // Set after the selection change, because that change's handler clears the error.
            if (LoadCellComboBox.SelectedItem == null && SelectedDevice != null)
            {
                IndicatorErrorProvider.SetError(LoadCellComboBox, "Please select a Load Cell");
            }

            // Falls back to the saved serial for devices without a port.
            SerialNumberTextBox.Text = SelectedDevice?.Port?.SerialNumber ?? SelectedDevice?.Indicator?.Serial;
            COMPortTextBox.Text = SelectedDevice?.Port?.PortName;
            BaudRateTextBox.Text = SelectedDevice?.Port?.BaudRate.ToString();
            DataBitsTextBox.Text = SelectedDevice?.Port?.DataBits.ToString();
            StopBitsTextBox.Text = SelectedDevice?.Port?.StopBits.ToString();
            ParityTextBox.Text = SelectedDevice?.Port?.Parity.ToString();
            // With no device selected, the extension method receives a null model.
            LineEndingTextBox.Text = (SelectedDevice?.Indicator?.Model).GetTerminationCharacter().ToLiteral();
            HelloCommandTextBox.Text = SelectedDevice?.Indicator?.Model.GetHelloCommand();
            GoodbyeCommandTextBox.Text = SelectedDevice?.Indicator?.Model.GetGoodbyeCommand();
            ReadCommandTextBox.Text = SelectedDevice?.Indicator?.Model.GetReadCommand();
            TareCommandTextBox.Text = SelectedDevice?.Indicator?.Model.GetTareCommand();
        }

        private void ChangeShownIndicators(bool onlyConnected)
        {
            // BeginUpdate/EndUpdate suppress redraws while the items are rebuilt.
            FoundIndicatorsListView.BeginUpdate();

            FoundIndicatorsListView.Clear();
            foreach (KeyValuePair<string, Device> pair in Devices)
            {
                // Set items according to onlyConnected
                if (onlyConnected && pair.Value.Port == null)
                {
                    continue;
                }
                // Draw items
                ListViewItem item = new ListViewItem(pair.Key, IndicatorHelpers.GetTypeString(pair.Value.Indicator.Model.GetValueOrDefault()) + ".png");
                // The image key is the type string plus ".png", matching the keys given in
                // InitializeComponent. A null Model uses the enum default.
                FoundIndicatorsListView.Items.Add(item);
            }

            // Rebuilding drops the list selection, so the details are blanked to match.
            SelectedDevice = null;

            FoundIndicatorsListView.EndUpdate();
        }

        /// <summary>
        /// No selected device or no instrument means nothing changes. Otherwise the port gets the
        /// instrument name, and the indicator is registered in Program.Indicators if no entry
        /// compares equal.
        /// </summary>
        private void UpdateLoadCell(MHInstrument instrument)
        {
            if (SelectedDevice is not Device device || instrument is null)
            {
                return;
            }

            if (device.Port is not null)
            {
                device.Port.LoadCell = instrument.Name;
            }

            if (device.Indicator is null)
            {
                return;
            }
            // If the indicator is not in the data list, add it
            MHIndicator? indicator = Program.Indicators.SingleOrDefault(i => i == device.Indicator);
            if (indicator == null)
            {
                indicator = device.Indicator;
                Program.Indicators.Add(indicator);
            }

            if (device.Port is not null)
            {
                device.Port.Indicator = indicator;
            }
            // After the add above, at least one entry matches. Single throws if more than one
            // compares equal. The instrument is set on both the list entry and the device's
            // indicator.
            Program.Indicators.Single(i => i == device.Indicator).Instrument = device.Indicator.Instrument = instrument;
        }

        /// <summary>
        /// Closing proceeds without asking when no connected device lacks an instrument, or when
        /// there are no instruments to pick from. Otherwise the user decides.
        /// </summary>
        private bool IgnoreMissingLoadCells()
        {
            if (!Devices.Values.Where(device => device.Port != null).Any(device => device.Indicator.Instrument == null))
            {
                return true;
            }
            if (Program.Instruments.Count == 0)
            {
                return true;
            }
            return MetroMessageBox.Show(
                this,
                "Not all connected devices currently have a load cell assigned. Do you still want to close this window?",
                "Load Cells not Assigned",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            ) == DialogResult.Yes;
        }

        /// <summary>
        /// Deselecting raises a zero-item SelectedIndexChanged, which the handler ignores. The
        /// first item whose text equals the serial is selected; if none matches, nothing stays
        /// selected.
        /// </summary>
        private void ChangeSelectedIndicator(Device device)
        {
            foreach (ListViewItem item in FoundIndicatorsListView.SelectedItems)
            {
                item.Selected = false;
            }

            foreach (ListViewItem item in FoundIndicatorsListView.Items)
            {
                if (item.Text == device.Indicator.Serial)
                {
                    item.Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Disposing components releases the style extender, style manager, image list and error
        /// provider created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared setup for the bold, right-aligned labels that fill their table cells.
        /// </summary>
        private static void ConfigureFieldLabel(MetroLabel label, string name, string text, Point location, Size size, int tabIndex)
        {
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.FontWeight = MetroLabelWeight.Bold;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.UseStyleColors = true;
        }

        /// <summary>
        /// Boxes are disabled, so they only display values. customButtonLeft positions the hidden
        /// custom button for the box width.
        /// </summary>
        private static void ConfigureInfoTextBox(MetroTextBox textBox, string name, Point location, Size size, int tabIndex, int customButtonLeft)
        {
            textBox.CustomButton.Image = null;
            textBox.CustomButton.Location = new Point(customButtonLeft, 1);
            textBox.CustomButton.Name = "";
            textBox.CustomButton.Size = new Size(21, 21);
            textBox.CustomButton.Style = MetroColorStyle.Blue;
            textBox.CustomButton.TabIndex = 1;
            textBox.CustomButton.Theme = MetroThemeStyle.Light;
            textBox.CustomButton.UseSelectable = true;
            textBox.CustomButton.Visible = false;
            textBox.Dock = DockStyle.Fill;
            textBox.Enabled = false;
            textBox.Lines = new string[0];
            textBox.Location = location;
            textBox.MaxLength = 32767;
            textBox.Name = name;
            textBox.PasswordChar = '\0';
            textBox.ScrollBars = ScrollBars.None;
            textBox.SelectedText = "";
            textBox.SelectionLength = 0;
            textBox.SelectionStart = 0;
            textBox.ShortcutsEnabled = true;
            textBox.Size = size;
            textBox.TabIndex = tabIndex;
            textBox.UseSelectable = true;
            textBox.UseStyleColors = true;
            textBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
            textBox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Handlers are attached here. OnlyConnectedCheckBox.Checked is set before
        /// CheckStateChanged is hooked, so no handler runs during setup. Layout is suspended until
        /// every control is placed.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IndicatorForm));
            MetroStyleExtender = new MetroStyleExtender(components);
            FoundIndicatorsListView = new ListView();
            IndicatorImageList = new ImageList(components);
            MetroStyleManager = new MetroStyleManager(components);
            ProceedButton = new MetroButton();
            FormInfoLabel = new MetroLabel();
            OnlyConnectedCheckBox = new MetroCheckBox();
            OpenShellButton = new MetroButton();
            TableLayoutInstrumentDetails = new TableLayoutPanel();
            SerialNumberLabel = new MetroLabel();
            LoadCellComboBox = new MetroComboBox();
            LoadCellLabel = new MetroLabel();
            SerialPortInfoGroupBox = new GroupBox();
            TableLayoutSerialPortInfo = new TableLayoutPanel();
            COMPortLabel = new MetroLabel();
            COMPortTextBox = new MetroTextBox();
            BaudRateTextBox = new MetroTextBox();
            DataBitsTextBox = new MetroTextBox();
            LineEndingLabel = new MetroLabel();
            ParityLabel = new MetroLabel();
            StopBitsLabel = new MetroLabel();
            DataBitsLabel = new MetroLabel();
            LineEndingTextBox = new MetroTextBox();
            BaudRateLabel = new MetroLabel();
            StopBitsTextBox = new MetroTextBox();
            ParityTextBox = new MetroTextBox();
            IndicatorCommInfoGroupBox = new GroupBox();
            TableLayoutIndicatorCommIno = new TableLayoutPanel();
            HelloCommandLabel = new MetroLabel();
            GoodbyeCommandLabel = new MetroLabel();
            ReadCommandLabel = new MetroLabel();
            TareCommandLabel = new MetroLabel();
            HelloCommandTextBox = new MetroTextBox();
            GoodbyeCommandTextBox = new MetroTextBox();
            ReadCommandTextBox = new MetroTextBox();
            TareCommandTextBox = new MetroTextBox();
            SerialNumberTextBox = new MetroTextBox();
            IndicatorErrorProvider = new SyreviaErrorProvider(components);
            ((ISupportInitialize)MetroStyleManager).BeginInit();
            TableLayoutInstrumentDetails.SuspendLayout();
            SerialPortInfoGroupBox.SuspendLayout();
            TableLayoutSerialPortInfo.SuspendLayout();
            IndicatorCommInfoGroupBox.SuspendLayout();
            TableLayoutIndicatorCommIno.SuspendLayout();
            ((ISupportInitialize)IndicatorErrorProvider).BeginInit();
            SuspendLayout();

            // FoundIndicatorsListView
            FoundIndicatorsListView.Activation = ItemActivation.OneClick;
            MetroStyleExtender.SetApplyMetroTheme(FoundIndicatorsListView, true);
            FoundIndicatorsListView.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            FoundIndicatorsListView.ForeColor = Color.Black;
            FoundIndicatorsListView.HideSelection = false;
            FoundIndicatorsListView.LargeImageList = IndicatorImageList;
            FoundIndicatorsListView.Location = new Point(3, 3);
            FoundIndicatorsListView.MultiSelect = false;
            FoundIndicatorsListView.Name = "FoundIndicatorsListView";
            TableLayoutInstrumentDetails.SetRowSpan(FoundIndicatorsListView, 4);
            FoundIndicatorsListView.Size = new Size(200, 399);
            FoundIndicatorsListView.TabIndex = 0;
            FoundIndicatorsListView.UseCompatibleStateImageBehavior = false;
            FoundIndicatorsListView.SelectedIndexChanged += FoundIndicatorsListView_SelectedIndexChanged;

            // IndicatorImageList
            IndicatorImageList.ImageStream = (ImageListStreamer)resources.GetObject("IndicatorImageList.ImageStream");
            IndicatorImageList.TransparentColor = Color.Transparent;
            IndicatorImageList.Images.SetKeyName(0, "DMP40.png");
            IndicatorImageList.Images.SetKeyName(1, "DSC.png");
            IndicatorImageList.Images.SetKeyName(2, "HADI.png");
            IndicatorImageList.Images.SetKeyName(3, "Interface 9840.png");
            IndicatorImageList.Images.SetKeyName(4, "M4215.png");
            IndicatorImageList.Images.SetKeyName(5, "C705P.png");
            IndicatorImageList.Images.SetKeyName(6, "G501F.png");
            IndicatorImageList.Images.SetKeyName(7, "ESL4215.png");

            // MetroStyleManager
            MetroStyleManager.Owner = this;
            MetroStyleManager.Style = MetroColorStyle.Green;

            // ProceedButton
            ProceedButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProceedButton.Highlight = true;
            ProceedButton.Location = new Point(427, 408);
            ProceedButton.Name = "ProceedButton";
            ProceedButton.Size = new Size(86, 23);
            ProceedButton.TabIndex = 4;
            ProceedButton.Text = "Proceed";
            ProceedButton.UseSelectable = true;
            ProceedButton.UseStyleColors = true;
            ProceedButton.Click += ProceedButton_Click;

            // FormInfoLabel
            FormInfoLabel.FontSize = MetroLabelSize.Small;
            FormInfoLabel.FontWeight = MetroLabelWeight.Bold;
            FormInfoLabel.Location = new Point(23, 58);
            FormInfoLabel.Name = "FormInfoLabel";
            FormInfoLabel.Size = new Size(281, 81);
            FormInfoLabel.TabIndex = 1;
            FormInfoLabel.Text = "Manage your meters by selecting a Serial Number from the box below, and modifying the items on the right";
            FormInfoLabel.UseStyleColors = true;
            FormInfoLabel.WrapToLine = true;

            // OnlyConnectedCheckBox
            OnlyConnectedCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            OnlyConnectedCheckBox.AutoSize = true;
            OnlyConnectedCheckBox.Checked = true;
            OnlyConnectedCheckBox.CheckState = CheckState.Checked;
            TableLayoutInstrumentDetails.SetColumnSpan(OnlyConnectedCheckBox, 2);
            OnlyConnectedCheckBox.Location = new Point(216, 408);
            OnlyConnectedCheckBox.Margin = new Padding(10, 3, 3, 3);
            OnlyConnectedCheckBox.Name = "OnlyConnectedCheckBox";
            OnlyConnectedCheckBox.Size = new Size(205, 15);
            OnlyConnectedCheckBox.TabIndex = 2;
            OnlyConnectedCheckBox.Text = "Display Only Connected Indicators";
            OnlyConnectedCheckBox.UseSelectable = true;
            OnlyConnectedCheckBox.UseStyleColors = true;
            OnlyConnectedCheckBox.CheckStateChanged += OnlyConnectedCheckBox_CheckStateChanged;

            // OpenShellButton
            OpenShellButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            OpenShellButton.Highlight = true;
            OpenShellButton.Location = new Point(3, 408);
            OpenShellButton.Name = "OpenShellButton";
            OpenShellButton.Size = new Size(200, 23);
            OpenShellButton.TabIndex = 3;
            OpenShellButton.Text = "Open Shell To Indicator";
            OpenShellButton.UseSelectable = true;
            OpenShellButton.UseStyleColors = true;
            OpenShellButton.Click += OpenShellButton_Click;

            // TableLayoutInstrumentDetails
            TableLayoutInstrumentDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TableLayoutInstrumentDetails.ColumnCount = 4;
            TableLayoutInstrumentDetails.ColumnStyles.Add(new ColumnStyle());
            TableLayoutInstrumentDetails.ColumnStyles.Add(new ColumnStyle());
            TableLayoutInstrumentDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutInstrumentDetails.ColumnStyles.Add(new ColumnStyle());
            TableLayoutInstrumentDetails.Controls.Add(FoundIndicatorsListView, 0, 0);
            TableLayoutInstrumentDetails.Controls.Add(OnlyConnectedCheckBox, 1, 4);
            TableLayoutInstrumentDetails.Controls.Add(OpenShellButton, 0, 4);
            TableLayoutInstrumentDetails.Controls.Add(ProceedButton, 3, 4);
            TableLayoutInstrumentDetails.Controls.Add(SerialNumberLabel, 1, 1);
            TableLayoutInstrumentDetails.Controls.Add(LoadCellComboBox, 2, 0);
            TableLayoutInstrumentDetails.Controls.Add(LoadCellLabel, 1, 0);
            TableLayoutInstrumentDetails.Controls.Add(SerialPortInfoGroupBox, 1, 2);
            TableLayoutInstrumentDetails.Controls.Add(IndicatorCommInfoGroupBox, 1, 3);
            TableLayoutInstrumentDetails.Controls.Add(SerialNumberTextBox, 2, 1);
            TableLayoutInstrumentDetails.Location = new Point(23, 142);
            TableLayoutInstrumentDetails.Name = "TableLayoutInstrumentDetails";
            TableLayoutInstrumentDetails.RowCount = 5;
            TableLayoutInstrumentDetails.RowStyles.Add(new RowStyle());
            TableLayoutInstrumentDetails.RowStyles.Add(new RowStyle());
            TableLayoutInstrumentDetails.RowStyles.Add(new RowStyle());
            TableLayoutInstrumentDetails.RowStyles.Add(new RowStyle());
            TableLayoutInstrumentDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutInstrumentDetails.Size = new Size(516, 435);
            TableLayoutInstrumentDetails.TabIndex = 5;

            // SerialNumberLabel
            ConfigureFieldLabel(SerialNumberLabel, "SerialNumberLabel", "Serial Number", new Point(209, 35), new Size(106, 29), 3);

            // LoadCellComboBox
            TableLayoutInstrumentDetails.SetColumnSpan(LoadCellComboBox, 2);
            LoadCellComboBox.Dock = DockStyle.Fill;
            LoadCellComboBox.FormattingEnabled = true;
            IndicatorErrorProvider.SetIconPadding(LoadCellComboBox, -40);
            LoadCellComboBox.ItemHeight = 23;
            LoadCellComboBox.Location = new Point(321, 3);
            LoadCellComboBox.Name = "LoadCellComboBox";
            LoadCellComboBox.PromptText = "-- Select Load Cell --";
            LoadCellComboBox.Size = new Size(192, 29);
            LoadCellComboBox.TabIndex = 4;
            LoadCellComboBox.UseSelectable = true;
            LoadCellComboBox.UseStyleColors = true;
            LoadCellComboBox.SelectedIndexChanged += LoadCellComboBox_SelectedIndexChanged;

            // LoadCellLabel
            ConfigureFieldLabel(LoadCellLabel, "LoadCellLabel", "Load Cell", new Point(209, 0), new Size(106, 35), 5);

            // SerialPortInfoGroupBox
            TableLayoutInstrumentDetails.SetColumnSpan(SerialPortInfoGroupBox, 3);
            SerialPortInfoGroupBox.Controls.Add(TableLayoutSerialPortInfo);
            SerialPortInfoGroupBox.Dock = DockStyle.Fill;
            SerialPortInfoGroupBox.ForeColor = Color.FromArgb(0, 100, 45);
            SerialPortInfoGroupBox.Location = new Point(209, 67);
            SerialPortInfoGroupBox.Name = "SerialPortInfoGroupBox";
            SerialPortInfoGroupBox.Size = new Size(304, 193);
            SerialPortInfoGroupBox.TabIndex = 14;
            SerialPortInfoGroupBox.TabStop = false;
            SerialPortInfoGroupBox.Text = "Serial Port Info";

            // TableLayoutSerialPortInfo
            TableLayoutSerialPortInfo.ColumnCount = 2;
            TableLayoutSerialPortInfo.ColumnStyles.Add(new ColumnStyle());
            TableLayoutSerialPortInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutSerialPortInfo.Controls.Add(COMPortLabel, 0, 0);
            TableLayoutSerialPortInfo.Controls.Add(COMPortTextBox, 1, 0);
            TableLayoutSerialPortInfo.Controls.Add(BaudRateTextBox, 1, 1);
            TableLayoutSerialPortInfo.Controls.Add(DataBitsTextBox, 1, 2);
            TableLayoutSerialPortInfo.Controls.Add(LineEndingLabel, 0, 5);
            TableLayoutSerialPortInfo.Controls.Add(ParityLabel, 0, 4);
            TableLayoutSerialPortInfo.Controls.Add(StopBitsLabel, 0, 3);
            TableLayoutSerialPortInfo.Controls.Add(DataBitsLabel, 0, 2);
            TableLayoutSerialPortInfo.Controls.Add(LineEndingTextBox, 1, 5);
            TableLayoutSerialPortInfo.Controls.Add(BaudRateLabel, 0, 1);
            TableLayoutSerialPortInfo.Controls.Add(StopBitsTextBox, 1, 3);
            TableLayoutSerialPortInfo.Controls.Add(ParityTextBox, 1, 4);
            TableLayoutSerialPortInfo.Dock = DockStyle.Fill;
            TableLayoutSerialPortInfo.Location = new Point(3, 16);
            TableLayoutSerialPortInfo.Name = "TableLayoutSerialPortInfo";
            TableLayoutSerialPortInfo.RowCount = 7;
            TableLayoutSerialPortInfo.RowStyles.Add(new RowStyle());
            TableLayoutSerialPortInfo.RowStyles.Add(new RowStyle());
            TableLayoutSerialPortInfo.RowStyles.Add(new RowStyle());
            TableLayoutSerialPortInfo.RowStyles.Add(new RowStyle());
            TableLayoutSerialPortInfo.RowStyles.Add(new RowStyle());
            TableLayoutSerialPortInfo.RowStyles.Add(new RowStyle());
            TableLayoutSerialPortInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutSerialPortInfo.Size = new Size(298, 174);
            TableLayoutSerialPortInfo.TabIndex = 0;

            // Serial port labels and boxes
            ConfigureFieldLabel(COMPortLabel, "COMPortLabel", "COM Port", new Point(3, 0), new Size(85, 29), 0);
            ConfigureInfoTextBox(COMPortTextBox, "COMPortTextBox", new Point(94, 3), new Size(201, 23), 1, 179);
            ConfigureInfoTextBox(BaudRateTextBox, "BaudRateTextBox", new Point(94, 32), new Size(201, 23), 7, 179);
            ConfigureInfoTextBox(DataBitsTextBox, "DataBitsTextBox", new Point(94, 61), new Size(201, 23), 12, 179);
            ConfigureFieldLabel(LineEndingLabel, "LineEndingLabel", "Line Ending", new Point(3, 145), new Size(85, 29), 5);
            ConfigureFieldLabel(ParityLabel, "ParityLabel", "Parity", new Point(3, 116), new Size(85, 29), 13);
            ConfigureFieldLabel(StopBitsLabel, "StopBitsLabel", "Stop Bits", new Point(3, 87), new Size(85, 29), 11);
            ConfigureFieldLabel(DataBitsLabel, "DataBitsLabel", "Data Bits", new Point(3, 58), new Size(85, 29), 10);
            ConfigureInfoTextBox(LineEndingTextBox, "LineEndingTextBox", new Point(94, 148), new Size(201, 23), 11, 179);
            ConfigureFieldLabel(BaudRateLabel, "BaudRateLabel", "Baud Rate", new Point(3, 29), new Size(85, 29), 6);
            ConfigureInfoTextBox(StopBitsTextBox, "StopBitsTextBox", new Point(94, 90), new Size(201, 23), 14, 179);
            ConfigureInfoTextBox(ParityTextBox, "ParityTextBox", new Point(94, 119), new Size(201, 23), 15, 179);

            // IndicatorCommInfoGroupBox
            TableLayoutInstrumentDetails.SetColumnSpan(IndicatorCommInfoGroupBox, 3);
            IndicatorCommInfoGroupBox.Controls.Add(TableLayoutIndicatorCommIno);
            IndicatorCommInfoGroupBox.Dock = DockStyle.Fill;
            IndicatorCommInfoGroupBox.ForeColor = Color.FromArgb(0, 100, 45);
            IndicatorCommInfoGroupBox.Location = new Point(209, 266);
            IndicatorCommInfoGroupBox.Name = "IndicatorCommInfoGroupBox";
            IndicatorCommInfoGroupBox.Size = new Size(304, 136);
            IndicatorCommInfoGroupBox.TabIndex = 15;
            IndicatorCommInfoGroupBox.TabStop = false;
            IndicatorCommInfoGroupBox.Text = "Indicator Comm Info";

            // TableLayoutIndicatorCommIno
            TableLayoutIndicatorCommIno.ColumnCount = 2;
            TableLayoutIndicatorCommIno.ColumnStyles.Add(new ColumnStyle());
            TableLayoutIndicatorCommIno.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutIndicatorCommIno.Controls.Add(HelloCommandLabel, 0, 0);
            TableLayoutIndicatorCommIno.Controls.Add(GoodbyeCommandLabel, 0, 1);
            TableLayoutIndicatorCommIno.Controls.Add(ReadCommandLabel, 0, 2);
            TableLayoutIndicatorCommIno.Controls.Add(TareCommandLabel, 0, 3);
            TableLayoutIndicatorCommIno.Controls.Add(HelloCommandTextBox, 1, 0);
            TableLayoutIndicatorCommIno.Controls.Add(GoodbyeCommandTextBox, 1, 1);
            TableLayoutIndicatorCommIno.Controls.Add(ReadCommandTextBox, 1, 2);
            TableLayoutIndicatorCommIno.Controls.Add(TareCommandTextBox, 1, 3);
            TableLayoutIndicatorCommIno.Dock = DockStyle.Fill;
            TableLayoutIndicatorCommIno.Location = new Point(3, 16);
            TableLayoutIndicatorCommIno.Name = "TableLayoutIndicatorCommIno";
            TableLayoutIndicatorCommIno.RowCount = 5;
            TableLayoutIndicatorCommIno.RowStyles.Add(new RowStyle());
            TableLayoutIndicatorCommIno.RowStyles.Add(new RowStyle());
            TableLayoutIndicatorCommIno.RowStyles.Add(new RowStyle());
            TableLayoutIndicatorCommIno.RowStyles.Add(new RowStyle());
            TableLayoutIndicatorCommIno.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutIndicatorCommIno.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            TableLayoutIndicatorCommIno.Size = new Size(298, 117);
            TableLayoutIndicatorCommIno.TabIndex = 0;

            // Indicator command labels and boxes
            ConfigureFieldLabel(HelloCommandLabel, "HelloCommandLabel", "Hello Command", new Point(3, 0), new Size(144, 29), 0);
            ConfigureFieldLabel(GoodbyeCommandLabel, "GoodbyeCommandLabel", "Goodbye Command", new Point(3, 29), new Size(144, 29), 1);
            ConfigureFieldLabel(ReadCommandLabel, "ReadCommandLabel", "Read Command", new Point(3, 58), new Size(144, 29), 2);
            ConfigureFieldLabel(TareCommandLabel, "TareCommandLabel", "Tare Command", new Point(3, 87), new Size(144, 29), 4);
            ConfigureInfoTextBox(HelloCommandTextBox, "HelloCommandTextBox", new Point(153, 3), new Size(142, 23), 6, 120);
            ConfigureInfoTextBox(GoodbyeCommandTextBox, "GoodbyeCommandTextBox", new Point(153, 32), new Size(142, 23), 7, 120);
            ConfigureInfoTextBox(ReadCommandTextBox, "ReadCommandTextBox", new Point(153, 61), new Size(142, 23), 8, 120);
            ConfigureInfoTextBox(TareCommandTextBox, "TareCommandTextBox", new Point(153, 90), new Size(142, 23), 10, 120);

            // SerialNumberTextBox
            TableLayoutInstrumentDetails.SetColumnSpan(SerialNumberTextBox, 2);
            ConfigureInfoTextBox(SerialNumberTextBox, "SerialNumberTextBox", new Point(321, 38), new Size(192, 23), 9, 170);

            // IndicatorErrorProvider
            IndicatorErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            IndicatorErrorProvider.ContainerControl = this;

            // IndicatorForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackImage = Properties.Resources.HADI;
            BackImagePadding = new Padding(0, 20, 20, 0);
            BackLocation = BackLocation.TopRight;
            BackMaxSize = 220;
            BorderStyle = MetroFormBorderStyle.FixedSingle;
            ClientSize = new Size(562, 600);
            Controls.Add(TableLayoutInstrumentDetails);
            Controls.Add(FormInfoLabel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(562, 600);
            Name = "IndicatorForm";
            ShadowType = MetroFormShadowType.AeroShadow;
            StartPosition = FormStartPosition.CenterParent;
            Style = MetroColorStyle.Green;
            Text = "Indicators";
            FormClosing += IndicatorForm_FormClosing;
            ((ISupportInitialize)MetroStyleManager).EndInit();
            TableLayoutInstrumentDetails.ResumeLayout(false);
            TableLayoutInstrumentDetails.PerformLayout();
            SerialPortInfoGroupBox.ResumeLayout(false);
            TableLayoutSerialPortInfo.ResumeLayout(false);
            TableLayoutSerialPortInfo.PerformLayout();
            IndicatorCommInfoGroupBox.ResumeLayout(false);
            TableLayoutIndicatorCommIno.ResumeLayout(false);
            TableLayoutIndicatorCommIno.PerformLayout();
            ((ISupportInitialize)IndicatorErrorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
