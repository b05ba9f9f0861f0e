/*
 * Finds indicators on serial ports, then drives them: GetIndicatorCOMInfo probes port names in
 * parallel for a type that answers a hello with a usable serial number, and it attaches the
 * reading handlers to each port it keeps. RetrieveCOMReadings only sends read commands. The
 * replies arrive through port_DataReceived, which stores each parsed value in ResponseData, and
 * CalculateEngineeringUnits turns such a raw value into units. The static cancellationPending flag
 * is shared by all probing threads. Tare and TareAll send tare commands, and the later calls skip
 * any port that is not open.
 */
using static ObneNix.Data.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using static ObneNix.Data.Enums.Units;

namespace ObneNix.Helpers
{
    class ComHelpers
    {
        /// <summary>
        /// Read by every probing thread with no lock. Once it is set, the remaining probes stop and
        /// GetIndicatorCOMInfo returns null.
        /// </summary>
        public static bool cancellationPending;

        /// <summary>
        /// For each port name, tries the types in list order and each type's baud rates in order,
        /// stopping at the first hello reply that yields a serial number. This keeps at most one
        /// port per name.
        /// </summary>
        public static List<SuperSerialPort> GetIndicatorCOMInfo(string[] COMports, List<IndicatorTypes> types_to_search)
        {
            Thread.Sleep(500);

            List<SuperSerialPort> found_ports = new List<SuperSerialPort>();

            Parallel.ForEach(COMports, name =>
            {
                // Set once a type is confirmed, so the remaining types are not tried for this port
                // name.
                bool done = false;

                foreach (IndicatorTypes type in types_to_search)
                {
                    // Return leaves only this port name's lambda; the other names stop at their
                    // own checks.
                    if (cancellationPending) return;

                    // The 250 ms timeouts bound each hello, so a silent port costs about that much
                    // per baud rate. NewLine is set to the type's terminator so WriteLine and
                    // ReadLine frame messages the way that type does.
                    using(SuperSerialPort port = new SuperSerialPort(name)
                    {
                        ReadTimeout = 250,
                        WriteTimeout = 250,
                        Parity = Parity.None,
                        StopBits = StopBits.One,
                        DataBits = 8,

                        BaudRates = IndicatorHelpers.GetApplicableBaudRates(type),
                        TerminationCharacter = IndicatorHelpers.GetTerminationCharacter(type),
                        NewLine = IndicatorHelpers.GetTerminationCharacter(type),
                        
                        HelloCommand = IndicatorHelpers.GetHelloCommand(type),
                        GoodbyeCommand = IndicatorHelpers.GetGoodbyeCommand(type),
                        ReadCommand = IndicatorHelpers.GetReadCommand(type),
                        TareCommand = IndicatorHelpers.GetTareCommand(type)
                    })
                    {
                        try
                        {
                            port.Open();
                        }
                        catch (Exception)
                        {
                            // A port that cannot be opened moves on to the next type for the same
                            // name.
                            continue;
                        }

                        // For example, with rates 9600 then 19200, a read timeout at 9600 leads to
                        // a retry at 19200.
                        foreach (int baudRate in port.BaudRates)
                        {
                            try
                            {
                                if (cancellationPending) break;

                                port.BaudRate = baudRate;

                                try
                                {
                                    // Stale input is cleared so the next line read answers this
                                    // hello. Only waiting input is read, since Mono's ReadExisting
                                    // waits out the timeout when there is none.
                                    if (port.BytesToRead > 0) port.ReadExisting();
                                    port.WriteLine(port.HelloCommand);
                                }
                                catch (TimeoutException)
                                {
                                    // A write timeout abandons all remaining baud rates for this
                                    // type.
                                    port.Close();
                                    break;
                                }

                                string response = null;

                                try
                                {
                                    response = port.ReadLine();
                                }
                                catch (TimeoutException)
                                {
                                    // Partial bytes are dropped so they cannot corrupt the reply
                                    // read at the next baud rate.
                                    port.DiscardInBuffer();
                                    port.DiscardOutBuffer();

                                    continue;
                                }


                                // An empty reply counts the same as no reply.
                                if (string.IsNullOrEmpty(response)) continue;

                                port.IndicatorType = IndicatorHelpers.GetTypeString(type);
                                port.SerialNumber = IndicatorHelpers.GetSerial(type, port);

                                // A missing serial number, or one of "0", rejects this type on
                                // this port and skips its remaining baud rates.
                                if (port.SerialNumber is null || port.SerialNumber == string.Empty || port.SerialNumber == "0") break;

                                done = true;
                                port.DataToMatch = IndicatorHelpers.GetDataToMatch(type);

                                // Attached before the port is listed, so later read commands are
                                // answered through port_DataReceived.
                                port.DataReceived += port_DataReceived;
                                port.ErrorReceived += port_ErrorReceived;

                                port.WriteLine(port.GoodbyeCommand);
                                // Ports are probed in parallel, so the shared list is locked.
                                lock (found_ports) found_ports.Add(port);

                                // Leaves the baud loop with done set; the port is then closed
                                // below and the type loop ends.
                                break;

                            }
                            catch (System.IO.IOException)
                            {
                                // Just go "next"
                            }
                            catch (UnauthorizedAccessException)
                            {
                                //Just go "next"
                            }
                        }

                        try { port.Close(); } catch { }

                        /* OUTER LOOP BREAK POINT */
                        if (done) break;
                    }
                }
            });

            // Null on cancellation, even if some ports were already found.
            return cancellationPending ? null : found_ports;
        }

        /// <summary>
        /// Clears both buffers after a serial error, so the next read starts on fresh data.
        /// </summary>
        private static void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            SuperSerialPort port = (SuperSerialPort)sender;
            port.DiscardInBuffer();
            port.DiscardOutBuffer();
        }

        /// <summary>
        /// Reads one line, strips its spaces and drops any further waiting input, so only that line
        /// counts. Whatever DataToMatch matches is parsed with the invariant culture, where "." is
        /// the decimal point. For example, "12 .5" becomes "12.5", and if the match is 12.5 then
        /// ResponseData is 12.5. A failed parse leaves ResponseData unchanged.
        /// </summary>
        public static void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SuperSerialPort port = (SuperSerialPort)sender;
            try
            {
                string data = port.ReadLine().Replace(" ", string.Empty);

                if (port.IsOpen && port.BytesToRead > 0)
                {
                    port.ReadExisting();
                }

                if (data != null && decimal.TryParse(port.DataToMatch.Match(data).Value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result))
                {
                    port.ResponseData = result;
                }
            }
            catch (TimeoutException)
            {
                // Read failures reset the value to 0 rather than keeping an old reading.
                port.ResponseData = 0;
            }
            catch (System.IO.IOException)
            {
                port.ResponseData = 0;
            }
            catch (InvalidOperationException)
            {
                port.ResponseData = 0;
            }
        }

        /// <summary>
        /// Sends only the read commands; the values arrive later through port_DataReceived. Each
        /// port's errors are swallowed so one failing port does not stop the others.
        /// </summary>
        public static void RetrieveCOMReadings(IEnumerable<SuperSerialPort> ports)
        {
            Parallel.ForEach(ports, port =>
            {
                try
                {
                    if (!port.IsOpen) return;

                    port.WriteLine(port.ReadCommand);
                }
                catch
                {

                }
            });
        }

        /// <summary>
        /// Evaluates a polynomial in which coefficients[i] multiplies response^i, then scales by
        /// the unit rate. For example, coefficients [1, 2] with response 3 give 1 + 2·3 = 7 before
        /// scaling. An empty list gives 0.
        /// </summary>
        public static decimal CalculateEngineeringUnits(decimal response, List<decimal> coefficients, Units fromUnits, Units toUnits, decimal gravity)
        {
            decimal result = 0m;

            for(int index = 0; index < coefficients.Count; index++)
            {
                result += coefficients[index] * DecimalPower(response, index);
            }

            return result * UnitCoefficient.GetUnitConversionRate(fromUnits, toUnits, gravity);
        }

        /// <summary>
        /// Repeated multiplication, so a power of 0 or less gives 1. Large results throw
        /// OverflowException, as decimal arithmetic does.
        /// </summary>
        public static decimal DecimalPower(decimal value, int power)
        {
            decimal result = 1m;
            for (int index = 0; index < power; index++)
            {
                result *= value;
            }
            return result;
        }

        public static void TareAll(List<SuperSerialPort> indicators)
        {
            // Parallel.ForEach blocks, so every tare is sent before any buffer is cleared in the
            // second pass.
            Parallel.ForEach(indicators, port =>
            {
                if (!port.IsOpen) return;

                port.WriteLine(port.TareCommand);
            });
            Parallel.ForEach(indicators, port =>
            {
                if (!port.IsOpen) return;

                port.DiscardInBuffer();
            });
        }

        /// <summary>
        /// Runs with port_DataReceived detached. For "DSC" the tare reply line is read and sent
        /// back after a fixed prefix. A read timeout there propagates, but only after the finally
        /// block reattaches the handler.
        /// </summary>
        public static void Tare(SuperSerialPort indicator, Action func = null)
        {
            if (!indicator.IsOpen) return;

            // Detached so the synchronous reads here and in func get the replies instead of the
            // handler. It is attached again even when the indicator doesn't answer.
            indicator.DataReceived -= port_DataReceived;
            try
            {
                // Clears unsent output before the tare command goes out.
                indicator.DiscardOutBuffer();

                if (indicator.IndicatorType == "DSC")
                {
                    indicator.WriteLine(indicator.TareCommand);
                    string tareReading = indicator.ReadLine();
                    indicator.WriteLine("!001:SZ=" + tareReading);
                }
                else
                {
                    indicator.WriteLine(indicator.TareCommand);
                }

                // Runs while the handler is still detached, so the reads inside func get the
                // indicator's replies.
                if(func != null) func.Invoke();

                // Leftover replies are dropped so the reattached handler does not parse them as a
                // reading.
                indicator.DiscardInBuffer();
            }
            finally
            {
                indicator.DataReceived += port_DataReceived;
            }
        }
    }
}
