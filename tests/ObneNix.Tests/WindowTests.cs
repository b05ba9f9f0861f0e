/*
 * Drives the program's forms through reflection: private fields are read by name and private event
 * handlers are invoked as if the user had acted. Each test resets Program's static lists to a
 * single load cell and points its data directory at a fresh temporary folder. Modal windows and
 * message boxes are handled by WinForms timers, whose ticks fire inside the modal message loops.
 * ImportInTheLoadCellsWindow writes a generated certificate PDF, drops it on an InstrumentForm and
 * pumps messages until the import finishes. The other tests cover indicator linking, the serial
 * shell against a simulated indicator, and capturing readings into the grid.
 */
using ObneNix.Data;
using ObneNix.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static ObneNix.Data.Enums;

namespace ObneNix.Tests
{
    /// <summary>
    /// Drives the program's windows as their callers open them; needs a display (test.sh runs
    /// Xvfb). Shares Program's settings with MigrationTests, hence the collection.
    /// </summary>
    [Collection("Program")]
    public class WindowTests : IClassFixture<SimulatorFixture>, IDisposable
    {
        /// <summary>
        /// The class fixture is shared by every test in the class and supplies the simulated
        /// indicators used by the shell test.
        /// </summary>
        private readonly SimulatorFixture sim;
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "ObneNixWindows" + Guid.NewGuid().ToString("N"));
        private readonly MHInstrument Cell = new MHInstrument { Name = "Cell A", Serial = "C1", PositiveUnits = Units.Pounds, PositiveCoefficients = new List<decimal> { 0M, 2M }, NegativeCoefficients = new List<decimal>() };

        public WindowTests(SimulatorFixture sim)
        {
            this.sim = sim;
            // Program's members are static, so without this reset the lists and files from an
            // earlier test would carry into the next one.
            Program.ProgramDataDirectory = Folder;
            Program.Instruments = new List<MHInstrument> { Cell };
            Program.Indicators = new List<MHIndicator>();
        }

        public void Dispose()
        {
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>
        /// If the field is renamed, GetField returns null and this throws NullReferenceException
        /// instead of failing an assertion.
        /// </summary>
        private static object Field(object form, string name) =>
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Passes the form as sender, as the designer wiring would. An exception inside the handler
        /// arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Raise(object form, string handler, EventArgs e) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });

        /// <summary>Closes each message box as it comes up and keeps its text.</summary>
        private static System.Windows.Forms.Timer MessageBoxCloser(List<string> shown)
        {
            // A forms timer ticks on the UI thread whenever messages are pumped, including inside
            // a message box's own modal loop, so it can close boxes that block the caller.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies the matches first, because closing a form changes
                // Application.OpenForms during the enumeration.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)Field(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            // Callers dispose the timer with using, which stops it.
            return timer;
        }

        /// <summary>Drops a single run certificate for 98765 on the load cells window and returns its import once done.</summary>
        private Task ImportInTheLoadCellsWindow(Action<InstrumentForm> beforeDrop)
        {
            Directory.CreateDirectory(Folder);
            var pdf = Path.Combine(Folder, "certificate.pdf");
            // The expected values come from this text. Report number 98765-01-A becomes the name,
            // the part before the first dash becomes the serial, and kN with 0.5 and 1.5 become
            // the positive units and coefficients.
            File.WriteAllBytes(pdf, PdfTests.BuildPdf("Single Run Calibration Certificate", "Report Number: 98765-01-A", "Tension", "Units: kN", "B0: 0.5", "B1: 1.5"));

            var context = SynchronizationContext.Current;
            // Continuations of the form's asynchronous import are posted to the message queue,
            // where DoEvents below runs them on this thread. The previous context is restored in
            // finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var form = new InstrumentForm(false))
                {
                    form.Show();
                    beforeDrop(form);
                    var data = new DataObject(DataFormats.FileDrop, new[] { pdf });
                    Raise(form, "Certificate_DragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    var import = ((TaskCompletionSource<object>)Field(form, "PDFImportCompletionSource")).Task;
                    // Waits at most about 500 × 10 ms, roughly five seconds. If the import has not
                    // finished by then, the returned task is still incomplete.
                    for (int i = 0; i < 500 && !import.IsCompleted; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    form.Close();
                    // The task is taken before the form is disposed and stays valid after the form
                    // closes.
                    return import;
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        [Fact]
        public void DroppedCertificateBecomesALoadCellAndDeletedCellsLeaveTheirIndicators()
        {
            var indicator = new MHIndicator { Serial = "IND1", Instrument = Cell };
            Program.Indicators.Add(indicator);

            // The delete runs before the drop, so Cell is gone and the imported cell is the only
            // instrument left. The linked indicator must lose its instrument.
            ImportInTheLoadCellsWindow(form => Raise(form, "DeleteButton_Click", EventArgs.Empty));

            var imported = Assert.Single(Program.Instruments);
            Assert.Equal(("98765-01-A", "98765"), (imported.Name, imported.Serial));
            Assert.Equal((Units.None, Units.Kilonewtons), (imported.NegativeUnits, imported.PositiveUnits));
            Assert.Empty(imported.NegativeCoefficients);
            Assert.Equal(new[] { 0.5M, 1.5M }, imported.PositiveCoefficients);
            Assert.Null(indicator.Instrument);
        }

        [Fact]
        public void CertificateMatchingTwoLoadCellsIsReportedAndEndsTheImport()
        {
            // Both twins carry the certificate's serial 98765, so the import finds two candidate
            // load cells.
            var twins = Enumerable.Range(1, 2).Select(i => new MHInstrument { Name = $"Twin {i}", Serial = "98765", NegativeCoefficients = new List<decimal>(), PositiveCoefficients = new List<decimal>() }).ToList();
            Program.Instruments.AddRange(twins);
            var shown = new List<string>();

            Task import;
            // The timer closes the error box that the import raises. Disposing it afterwards stops
            // it from touching later windows.
            using (MessageBoxCloser(shown))
            {
                import = ImportInTheLoadCellsWindow(form => { });
            }

            Assert.True(import.IsCompleted);
            Assert.Contains("more than one", Assert.Single(shown));
            // The list keeps its order and contents, and the twins' empty coefficient lists show
            // that neither twin was updated.
            Assert.Equal(new[] { Cell }.Concat(twins), Program.Instruments);
            Assert.All(twins, twin => Assert.Empty(twin.PositiveCoefficients));
        }

        [Fact]
        public void PickingALoadCellLinksTheIndicatorAndSavesOnClose()
        {
            // The port is never opened; the form only reads its serial number and indicator type.
            var port = new SuperSerialPort("ttyNone") { SerialNumber = "4215001", IndicatorType = "M4215" };

            using (var form = new IndicatorForm(new[] { port }, false))
            {
                form.Show();
                ((ComboBox)Field(form, "LoadCellComboBox")).SelectedIndex = 0;
                form.Close();
            }

            var indicator = Assert.Single(Program.Indicators);
            Assert.Equal(("4215001", IndicatorTypes.M4215), (indicator.Serial, indicator.Model));
            Assert.Same(Cell, indicator.Instrument);
            Assert.Same(indicator, port.Indicator);
            Assert.Equal("Cell A", port.LoadCell);
            Assert.Contains("4215001", File.ReadAllText(Program.SavedDataFile));
        }

        [Fact]
        public void ShellOpenedOverTheReadBoxesShowsTheReplyOrThatNoneCameAndTheirPortsReopen()
        {
            var port = SerialTests.Configure(sim.M4215, IndicatorTypes.M4215);
            port.SerialNumber = "4215001";
            port.Indicator = new MHIndicator { Serial = "4215001", Model = IndicatorTypes.M4215, Instrument = Cell };
            Program.Indicators.Add(port.Indicator);
            string console = null;

            using (port)
            using (var form = new MainForm())
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                form.Show();
                ((List<SuperSerialPort>)Field(form, "Ports")).Add(port);
                // RefreshReadBoxes creates the read boxes and opens the port, which the next line
                // asserts.
                form.GetType().GetMethod("RefreshReadBoxes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                Assert.True(port.IsOpen);
                // Plays the user inside the modal windows: opens the shell, types, closes both. The
                // shell opens from a posted call, as a tick does not come again until it returns.
                var opened = false;
                // Each tick moves one step. With no shell and no result yet, it posts the click
                // that opens the shell. While the shell is visible, it types and records the
                // console. Once a result exists, it closes the IndicatorForm, which ends the
                // PerformClick call below.
                timer.Tick += (sender, e) =>
                {
                    var shell = Application.OpenForms.OfType<SerialShellForm>().FirstOrDefault(f => f.Visible);
                    // Ticks fire only while PerformClick's dialog pumps messages, so exactly one
                    // IndicatorForm is open; Single would throw otherwise.
                    var indicators = Application.OpenForms.OfType<IndicatorForm>().Single();
                    if (shell != null)
                    {
                        var input = (TextBox)Field(shell, "CommandInputTextBox");
                        foreach (var command in new[] { port.ReadCommand, "@255XYZ" })
                        {
                            input.Text = command;
                            // Character 13 is Enter, which sends the typed command.
                            Raise(shell, "CommandInputTextBox_KeyPress", new KeyPressEventArgs((char)13));
                        }
                        // Newlines become "|" so the expected string does not depend on the
                        // platform's line ending.
                        console = ((TextBox)Field(shell, "ConsoleDisplayTextBox")).Text.Replace(Environment.NewLine, "|");
                        shell.Close();
                    }
                    else if (console != null)
                    {
                        indicators.Close();
                    }
                    else if (!opened)
                    {
                        opened = true;
                        // The click is posted rather than raised directly, because the shell's
                        // modal loop would otherwise hold this tick and block all later ticks.
                        indicators.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                Raise(indicators, "OpenShellButton_Click", EventArgs.Empty);
                            }
                            catch (TargetInvocationException ex)
                            {
                                // Storing the error as the result lets the next tick close the
                                // dialog, so the assertion shows the message instead of the test
                                // hanging.
                                console = ex.InnerException.Message;
                            }
                        }));
                    }
                };
                timer.Start();
                ((Button)Field(form, "IndicatorsButton")).PerformClick();
                timer.Stop();

                // The simulator answers the read command with 1234.500, while the unknown command
                // ends in the timeout message.
                Assert.Equal($"> {port.ReadCommand}|< 1234.500|> @255XYZ|Timeout or Command not recognized: @255XYZ|", console);
                Assert.True(port.IsOpen);
            }
        }

        [Fact]
        public void ShellOnAnUnpluggedIndicatorShowsTheErrorUnlocksAndReleasesThePortOnClose()
        {
            // A private simulator is created so that unplugging it leaves the class fixture's
            // shared simulator running.
            var own = new SimulatorFixture();
            var shown = new List<string>();
            using (var port = SerialTests.Configure(own.M4215, IndicatorTypes.M4215))
            using (var shell = new SerialShellForm(port, false))
            using (MessageBoxCloser(shown))
            {
                shell.Show();
                // Disposing the simulator while the shell is open makes the next command fail as
                // if the cable were pulled.
                own.Dispose();
                var input = (TextBox)Field(shell, "CommandInputTextBox");
                input.Text = port.ReadCommand;
                Raise(shell, "CommandInputTextBox_KeyPress", new KeyPressEventArgs((char)13));
                Assert.False(input.ReadOnly);
                shell.Close();

                Assert.StartsWith("Error: ", Assert.Single(shown));
                Assert.False(port.IsOpen);
                // After the shell closes, only the port's own port_DataReceived handler is still
                // subscribed.
                Assert.Equal(new[] { "port_DataReceived" }, SerialTests.DataHandlers(port));
            }
        }

        [Fact]
        public void CaptureStoresEachReadBoxReadingInTheSelectedRunCell()
        {
            var port = new SuperSerialPort("ttyNone") { SerialNumber = "4215001", IndicatorType = "M4215", ResponseData = 12.5M, Indicator = new MHIndicator { Instrument = Cell } };

            using (var form = new MainForm())
            {
                form.Controls.Add(new IndicatorReadBox(port, false, new Font(FontFamily.GenericMonospace, 21.75F, FontStyle.Bold)));
                form.Show();
                var grid = (DataGridView)Field(form, "CaptureGrid");
                grid.Rows.Add("100");
                // Row 0 holds "100" in its first column, and the cell in column 2 is selected as
                // the capture target.
                grid.CurrentCell = grid.Rows[0].Cells[2];

                // Running the reading timer first gives the read box the 12.5 reading that the
                // capture then stores.
                Raise(form, "ReadingTimer_Tick", EventArgs.Empty);
                Raise(form, "CaptureButton_Click", EventArgs.Empty);

                // The 12.5 reading shows as 25, twice the reading, which fits Cell's coefficients
                // 0 and 2.
                Assert.Equal("25", grid.Rows[0].Cells[2].Value);
                var captured = Assert.Single((List<SelectedData>)Field(form, "CapturedData"));
                // Comparing against a newly built instance passes only if SelectedData and
                // ReadingDataSet compare by value.
                Assert.Equal(new SelectedData(0, 1, new ReadingDataSet(12.5M, true, false), port), captured);
            }
        }
    }
}
