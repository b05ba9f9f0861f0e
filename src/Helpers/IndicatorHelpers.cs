/*
 * Maps each indicator type to what talking to it needs: command strings, line terminators,
 * baud-rate lists, a number pattern and a display name. It also reads a device's serial number
 * over an open port. The port-based GetSerial writes a query, reads the reply and, for three
 * types, passes the reply text to the string-based GetSerial to cut the number out. Each lookup
 * returns null for a null type and for a type it has no case for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static ObneNix.Data.Enums;

namespace ObneNix.Helpers
{
    public static class IndicatorHelpers
    {
        #region Get Serial
        /// <summary>
        /// Pulls a serial number out of a reply already read. For Interface9840, M4215 and ESL4215
        /// the reply must contain the type's keyword, checked case-insensitively via ToUpper, and
        /// the number is the trimmed text between the first "#" and "Option #", both found
        /// case-sensitively. For "INTERFACE S/N #12345 Option #2" that gives "12345". Without the
        /// keyword the result is empty. DMP40 and HADI replies pass through unchanged.
        /// </summary>
        public static string GetSerial(IndicatorTypes? type, string unparsedString)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.Interface9840:
                        return unparsedString.ToUpper().Contains("INTERFACE") ? unparsedString.Substring(unparsedString.IndexOf("#") + 1, unparsedString.IndexOf("Option #") - unparsedString.IndexOf("#") - 1).Trim() : string.Empty;
                    case IndicatorTypes.M4215:
                        return unparsedString.ToUpper().Contains("SYREVIA") ? unparsedString.Substring(unparsedString.IndexOf("#") + 1, unparsedString.IndexOf("Option #") - unparsedString.IndexOf("#") - 1).Trim() : string.Empty;
                    case IndicatorTypes.ESL4215:
                        return unparsedString.ToUpper().Contains("ESL DAC UNIT") ? unparsedString.Substring(unparsedString.IndexOf("#") + 1, unparsedString.IndexOf("Option #") - unparsedString.IndexOf("#") - 1).Trim() : string.Empty;
                    case IndicatorTypes.DMP40:
                        return unparsedString;
                    case IndicatorTypes.HADI:
                        return unparsedString;
                    // DSC, G501F and C705P have no case here, so they get null, as does a null
                    // type.
                    default:
                        return default;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks the device on the port for its serial number. Each case writes a command and blocks
        /// on ReadLine or ReadTo for the answer. The result is empty or null when the reply is
        /// unusable.
        /// </summary>
        public static string GetSerial(IndicatorTypes? type, SuperSerialPort port)
        {
            try
            {
                if (type != null)
                {
                    switch (type)
                    {
                        // DSC gives the serial as two numbers, each from its own query, combined
                        // as high * 65536 + low, so high 2 and low 100 give 131172. A reply that
                        // is not a whole number gives an empty string rather than null.
                        case IndicatorTypes.DSC:
                            port.WriteLine("!001:SERH?");
                            if (!long.TryParse(port.ReadLine(), out long high))
                            {
                                return string.Empty;
                            }
                            port.WriteLine("!001:SERL?");
                            if (!long.TryParse(port.ReadLine(), out long low))
                            {
                                return string.Empty;
                            }
                            return ((high * 65536) + low).ToString();
                        // These three share the "@255H" hello and the string overload's
                        // keyword-and-# parsing.
                        case IndicatorTypes.Interface9840:
                        case IndicatorTypes.M4215:
                        case IndicatorTypes.ESL4215:
                            port.WriteLine(GetHelloCommand(type));
                            return GetSerial(type, port.ReadLine());
                        // The reply must begin with "S:", and those two characters are dropped;
                        // otherwise the result is null.
                        case IndicatorTypes.HADI:
                            port.WriteLine(GetHelloCommand(type));
                            var hadiReply = port.ReadLine();
                            return hadiReply.StartsWith("S:") ? hadiReply.Substring(2, hadiReply.Length - 2) : null;
                        // The reply is kept only when it starts with a fixed prefix.
                        case IndicatorTypes.G501F:
                            port.WriteLine("S");
                            var g501fSerial = port.ReadLine();
                            return g501fSerial.StartsWith("7E230250") ? g501fSerial : null;
                        // The serial is the second space-separated word. A reply with no space
                        // throws IndexOutOfRangeException, which the catch turns into null.
                        case IndicatorTypes.C705P:
                            port.WriteLine(GetHelloCommand(type));
                            var c705pSerial = port.ReadLine().Split(' ')[1];
                            return c705pSerial.StartsWith("7D210510") ? c705pSerial : null;
                        // After a 50 ms pause, two comma-ended fields are read and dropped, and
                        // the third is the serial. The goodbye command ("DCL") is sent before
                        // returning.
                        case IndicatorTypes.DMP40:
                            port.WriteLine(GetHelloCommand(type));
                            System.Threading.Thread.Sleep(50);
                            port.ReadTo(",");
                            port.ReadTo(",");
                            var serial = port.ReadTo(",");
                            port.WriteLine(GetGoodbyeCommand(type));
                            return serial;
                        default:
                            return default;
                    }
                }
            }
            catch { }

            // Any exception, such as a read timeout or a write to a closed port, is swallowed by
            // the empty catch and ends here with null.
            return null;
        }
        #endregion

        #region Is Match
        /// <summary>
        /// Returns a new pattern for each call: an optional minus, any digits, a point and at least
        /// one digit. So "-12.50" matches but "12" does not. G501F's pattern also lets word
        /// characters, such as letters, lead the number.
        /// </summary>
        public static Regex GetDataToMatch(IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                    case IndicatorTypes.Interface9840:
                    case IndicatorTypes.ESL4215:
                        return new Regex(@"[-]?\d*\.\d+");
                    case IndicatorTypes.DSC:
                        return new Regex(@"[-]?\d*\.\d+");
                    case IndicatorTypes.DMP40:
                        return new Regex(@"[-]?\d*\.\d+");
                    case IndicatorTypes.HADI:
                        return new Regex(@"[-]?\d*\.\d+");
                    case IndicatorTypes.G501F:
                        return new Regex(@"[-]?\w*\d*\.\d+");
                    case IndicatorTypes.C705P:
                        return new Regex(@"[-]?\d*\.\d+");
                    default:
                        return default;
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// A new list is built on each call, so a caller can change its copy. The rates keep the
        /// order written here. G501F and C705P have a single rate each.
        /// </summary>
        public static List<int> GetApplicableBaudRates(IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                    case IndicatorTypes.Interface9840:
                    case IndicatorTypes.ESL4215:
                        return new List<int> { 19200, 9600, 38400, 57600, 76800, 115200, 230400, 4800, 2400, 1200, 600, 300 };
                    case IndicatorTypes.DSC:
                        return new List<int> { 115200, 460800, 230400, 76800, 57600, 38400, 19200, 9600, 4800, 2400 };
                    case IndicatorTypes.DMP40:
                        return new List<int> { 19200, 9600, 38400, 57600, 76800, 115200, 230400 };
                    case IndicatorTypes.HADI:
                        return new List<int> { 19200, 9600, 38400, 57600, 115200 };
                    case IndicatorTypes.G501F:
                        return new List<int> { 9600 };
                    case IndicatorTypes.C705P:
                        return new List<int> { 115200 };
                    default:
                        return default;
                }
            }
            return null;
        }

        /// <summary>
        /// This is an extension on the nullable type, so it can be called on a null value and then
        /// returns null. DSC's hello is the same high-serial query that GetSerial sends.
        /// </summary>
        public static string GetHelloCommand(this IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                    case IndicatorTypes.Interface9840:
                    case IndicatorTypes.ESL4215:
                        return "@255H";
                    case IndicatorTypes.DSC:
                        return "!001:SERH?";
                    case IndicatorTypes.DMP40:
                        return "\x02IDN?";
                    case IndicatorTypes.HADI:
                        return "RS";
                    case IndicatorTypes.G501F:
                        return "S";
                    case IndicatorTypes.C705P:
                        return "GX";
                    default:
                        return default;
                }
            }

            return null;
        }

        /// <summary>
        /// Only DMP40 has a goodbye command. The M4215 family, DSC and HADI get null, but G501F and
        /// C705P get an empty string, so a caller must treat both as no command.
        /// </summary>
        public static string GetGoodbyeCommand(this IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                    case IndicatorTypes.Interface9840:
                    case IndicatorTypes.ESL4215:
                        return null;
                    case IndicatorTypes.DSC:
                        return null;
                    case IndicatorTypes.DMP40:
                        return "DCL";
                    case IndicatorTypes.HADI:
                        return null;
                    case IndicatorTypes.G501F:
                    case IndicatorTypes.C705P:
                        return string.Empty;
                    default:
                        return default;
                }
            }
            return null;
        }

        /// <summary>
        /// The M4215 family shares one addressed read command.
        /// </summary>
        public static string GetReadCommand(this IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                    case IndicatorTypes.Interface9840:
                    case IndicatorTypes.ESL4215:
                        return "@255V00081";
                    case IndicatorTypes.DSC:
                        return "!001:SYS?";
                    case IndicatorTypes.DMP40:
                        return "MSV? 2";
                    case IndicatorTypes.HADI:
                        return "GN";
                    case IndicatorTypes.G501F:
                        return "P";
                    case IndicatorTypes.C705P:
                        return "GO";
                    default:
                        return default;
                }
            }

            return null;
        }

        public static string GetTareCommand(this IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                    case IndicatorTypes.Interface9840:
                    case IndicatorTypes.ESL4215:
                        return "@255R1000000";
                    case IndicatorTypes.DSC:
                        return "!001:SRAW?";
                    case IndicatorTypes.DMP40:
                        return "TAR";
                    case IndicatorTypes.HADI:
                        return "SZ";
                    case IndicatorTypes.G501F:
                        return "Z";
                    case IndicatorTypes.C705P:
                        return "SE";
                    default:
                        return default;
                }
            }

            return null;
        }

        /// <summary>
        /// A carriage return ends a line for the M4215 family, DSC and HADI. A line feed ends it
        /// for DMP40 and C705P, and both are used for G501F.
        /// </summary>
        public static string GetTerminationCharacter(this IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                    case IndicatorTypes.Interface9840:
                    case IndicatorTypes.ESL4215:
                        return "\r";
                    case IndicatorTypes.DSC:
                        return "\r";
                    case IndicatorTypes.DMP40:
                        return "\n";
                    case IndicatorTypes.HADI:
                        return "\r";
                    case IndicatorTypes.G501F:
                        return "\r\n";
                    case IndicatorTypes.C705P:
                        return "\n";
                    default:
                        return default;
                }
            }

            return null;
        }

        #region Conversion

        /// <summary>
        /// Only Interface9840's text differs from its enum name, gaining a space.
        /// </summary>
        public static string GetTypeString(IndicatorTypes? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case IndicatorTypes.M4215:
                        return "M4215";
                    case IndicatorTypes.DSC:
                        return "DSC";
                    case IndicatorTypes.DMP40:
                        return "DMP40";
                    case IndicatorTypes.Interface9840:
                        return "Interface 9840";
                    case IndicatorTypes.HADI:
                        return "HADI";
                    case IndicatorTypes.G501F:
                        return "G501F";
                    case IndicatorTypes.C705P:
                        return "C705P";
                    case IndicatorTypes.ESL4215:
                        return "ESL4215";
                    default:
                        return default;
                }
            }

            return null;
        }

        /// <summary>
        /// This is the inverse of GetTypeString, by exact case-sensitive match. "Interface 9840"
        /// maps back, but "interface 9840", an unknown string or null gives null.
        /// </summary>
        public static IndicatorTypes? GetIndicatorType(string type)
        {
            switch (type)
            {
                case "M4215":
                    return IndicatorTypes.M4215;
                case "DSC":
                    return IndicatorTypes.DSC;
                case "DMP40":
                    return IndicatorTypes.DMP40;
                case "Interface 9840":
                    return IndicatorTypes.Interface9840;
                case "HADI":
                    return IndicatorTypes.HADI;
                case "G501F":
                    return IndicatorTypes.G501F;
                case "C705P":
                    return IndicatorTypes.C705P;
                case "ESL4215":
                    return IndicatorTypes.ESL4215;
                default:
                    return null;
            }
        }
        #endregion
    }
}
