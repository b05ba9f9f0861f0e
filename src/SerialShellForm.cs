/*
 * Gives an interactive console to one indicator. The constructor detaches the shared reading
 * handler, opens the port, sends the hello and drains any replies. Each Enter sends the typed line
 * and prints every reply line until a read times out. Closing sends the goodbye, reattaches the
 * handler and closes the port.
 */
using ObneNix.Helpers;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace ObneNix
{
    public partial class SerialShellForm : MetroFramework.Forms.MetroForm
    {
        private readonly SuperSerialPort Indicator;

        public SerialShellForm(SuperSerialPort indicator, bool useDarkMode)
        {
            InitializeComponent();
            this.Theme = MetroStyleManager.Theme = (useDarkMode) ? MetroFramework.MetroThemeStyle.Dark : MetroFramework.MetroThemeStyle.Light;
            Indicator = indicator;
            // Detached so the form's own ReadLine calls, not the shared handler, receive the
            // replies.
            indicator.DataReceived -= ComHelpers.port_DataReceived;
            Indicator.Open();
            Indicator.NewLine = Indicator.TerminationCharacter;
            Indicator.WriteLine(Indicator.HelloCommand);

            // Consume all the garbage
            try
            {
                // ToArray forces the lazy sequence, reading until the first timeout.
                GetAllLinesFromMeter().ToArray();
            }
            catch
            {
            }
        }

        private void SerialShellForm_Load(object sender, EventArgs e)
        {
            Text = Indicator.SerialNumber;
        }

        private void CommandInputTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;

            e.Handled = true;
            ConsoleDisplayTextBox.AppendText("> " + CommandInputTextBox.Text + Environment.NewLine);
            // The lines are read lazily by MoveNext, so the try covers the write and every read.
            try
            {
                Indicator.WriteLine(CommandInputTextBox.Text);
                // Input stays locked while replies are read and is released after the catch below.
                CommandInputTextBox.ReadOnly = true;

                IEnumerator<string> enumerator = GetAllLinesFromMeter().GetEnumerator();

                if (enumerator.MoveNext())
                {
                    do
                    {
                        ConsoleDisplayTextBox.AppendText("< " + enumerator.Current + Environment.NewLine);
                    } while (enumerator.MoveNext());
                }
                else
                {
                    // Reached when the first read times out before any line arrives.
                    ConsoleDisplayTextBox.AppendText("Timeout or Command not recognized: " + CommandInputTextBox.Text + Environment.NewLine);
                    Indicator.DiscardInBuffer();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }

            CommandInputTextBox.ReadOnly = false;
            CommandInputTextBox.Text = string.Empty;
        }

        private void SerialShellForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An unplugged indicator gets no goodbye; its port is released all the same.
            try
            {
                Indicator.WriteLine(Indicator.GoodbyeCommand);
            }
            catch
            {
            }
            // Reattached before closing, so the shared handler is in place again when the port is
            // next opened.
            Indicator.DataReceived += ComHelpers.port_DataReceived;
            Indicator.Close();
        }

        /// <summary>
        /// Yields lines with CR and LF trimmed and ends at the first read timeout. Other exceptions
        /// reach the caller.
        /// </summary>
        private IEnumerable<string> GetAllLinesFromMeter()
        {
            while (true)
            {
                string line;
                try
                {
                    line = Indicator.ReadLine().Trim('\r', '\n');
                }
                catch (TimeoutException)
                {
                    break;
                }

                yield return line;
            }
        }

    }
}
