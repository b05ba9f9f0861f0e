/*
 * Extends SerialPort with settable slots for one connected indicator: its commands, terminator,
 * baud rates, match pattern, serial number and readings. Nothing here fills or reads them. The
 * constructor only passes the port name to SerialPort.
 */
using ObneNix.Data;
using static ObneNix.Data.Enums;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace ObneNix.Helpers
{
    public class SuperSerialPort : SerialPort
    {
        public MHIndicator Indicator { get; set; }
        public string ReadCommand { get; set; }
        public string TareCommand { get; set; }
        public string TerminationCharacter { get; set; }
        public string HelloCommand { get; set; }
        public string GoodbyeCommand { get; set; }
        public string SerialNumber { get; set; }
        public string LoadCell { get; set; }
        public decimal ResponseData { get; set; }
        public Regex DataToMatch { get; set; }
        public decimal CalculatedLoad { get; set; }
        public List<int> BaudRates { get; set; }
        public string IndicatorType { get; set; }

        public SuperSerialPort(string name) : base(name)
        {
        }
    }
}
