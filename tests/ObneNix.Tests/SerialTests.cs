/*
 * Tests the serial helpers against simulated indicators. SimulatorFixture starts the simulator
 * script once for the SerialTests class and stops it afterwards. Each port test opens a
 * SuperSerialPort on one of its pty paths and calls ComHelpers directly, then checks the parsed
 * reading, the scan result or the handlers left attached. The serial-parsing and unit-conversion
 * tests at the end use no ports at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using ObneNix.Helpers;
using Xunit;
using static ObneNix.Data.Enums;

namespace ObneNix.Tests
{
    /// <summary>
    /// Starts the indicator simulators of stubs/indicators on temp paths: an M4215, a DSC and a
    /// pty where nothing answers. Opening them needs the process started with
    /// LD_PRELOAD=$(stubs/indicators/start-simulators.sh --build).
    /// </summary>
    public class SimulatorFixture : IDisposable
    {
        /// <summary>
        /// A unique directory keeps concurrent fixtures from sharing simulator paths.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "obnenix-sim-" + Guid.NewGuid().ToString("N"));
        public string M4215 => Path.Combine(Dir, "ttyM4215");
        public string Dsc => Path.Combine(Dir, "ttyDSC");
        public string Silent => Path.Combine(Dir, "ttySilent");

        public SimulatorFixture()
        {
            // The tests expect the M4215 simulator to answer with serial 4215001 and reading
            // 1234.5, and the DSC with 131077 and 250.25. The none entry opens a pty that never
            // answers.
            Run($"--dir \"{Dir}\" M4215:{M4215}:4215001:1234.5 DSC:{Dsc}:131077:250.25 none:{Silent}:0:0");
        }

        public void Dispose()
        {
            // The simulators are stopped before the folder is deleted. A failed delete is ignored
            // so cleanup cannot fail the run.
            Run($"--stop --dir \"{Dir}\"");
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        private static void Run(string args)
        {
            // Walks up from the test binaries' folder until it finds the script, so the tests run
            // from any output directory.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs/indicators/start-simulators.sh"))) dir = dir.Parent;
            var info = new ProcessStartInfo("bash", $"\"{dir.FullName}/stubs/indicators/start-simulators.sh\" {args}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot block the
                // script. A nonzero exit fails the fixture, and with it every test in the class.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit create one SimulatorFixture for all tests here, pass it to each
    /// constructor and dispose it after the last test.
    /// </summary>
    public class SerialTests : IClassFixture<SimulatorFixture>
    {
        private readonly SimulatorFixture sim;

        public SerialTests(SimulatorFixture sim)
        {
            this.sim = sim;
        }

        private static void AssertPreloaded()
        {
            // This runs before any port is built, so a missing preload fails with this message
            // rather than an open error.
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libptyioctl"),
                "Mono cannot open a pty without LD_PRELOAD=$(stubs/indicators/start-simulators.sh --build)");
        }

        /// <summary>A port configured the way GetIndicatorCOMInfo configures it for this type, not opened.</summary>
        internal static SuperSerialPort Configure(string path, IndicatorTypes type)
        {
            AssertPreloaded();
            // The 250 ms timeouts keep the silent-port tests short. The first applicable baud rate
            // is used, and NewLine equals the termination character, so WriteLine and ReadLine
            // frame messages the way the indicator does.
            return new SuperSerialPort(path)
            {
                ReadTimeout = 250,
                WriteTimeout = 250,
                BaudRate = IndicatorHelpers.GetApplicableBaudRates(type)[0],
                NewLine = IndicatorHelpers.GetTerminationCharacter(type),
                TerminationCharacter = IndicatorHelpers.GetTerminationCharacter(type),
                HelloCommand = IndicatorHelpers.GetHelloCommand(type),
                ReadCommand = IndicatorHelpers.GetReadCommand(type),
                TareCommand = IndicatorHelpers.GetTareCommand(type),
                DataToMatch = IndicatorHelpers.GetDataToMatch(type),
                IndicatorType = IndicatorHelpers.GetTypeString(type)
            };
        }

        /// <summary>The names of the handlers attached to DataReceived, read from Mono's SerialPort.</summary>
        internal static IEnumerable<string> DataHandlers(SerialPort port)
        {
            // Reads Mono's private event key and Component's protected Events list. When no
            // handler is attached, the result is an empty sequence.
            var key = typeof(SerialPort).GetField("data_received", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(port);
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(port);
            return events[key]?.GetInvocationList().Select(handler => handler.Method.Name) ?? Enumerable.Empty<string>();
        }

        private static SuperSerialPort Open(string path, IndicatorTypes type)
        {
            var port = Configure(path, type);
            port.Open();
            return port;
        }

        [Fact]
        public void ScanFindsEachIndicatorWithModelAndSerialAndSkipsPortsWithoutOne()
        {
            AssertPreloaded();
            // A mixed list: two simulators, a pty that never answers and a path that does not
            // exist. Only the first two should be found.
            var ports = new[] { sim.M4215, sim.Dsc, sim.Silent, Path.Combine(sim.Dir, "missing") };

            var found = ComHelpers.GetIndicatorCOMInfo(ports, new List<IndicatorTypes> { IndicatorTypes.M4215, IndicatorTypes.DSC });

            // The results are sorted before comparing, because the scan order is not part of the
            // check.
            Assert.Equal(new[] { $"DSC 131077 {sim.Dsc}", $"M4215 4215001 {sim.M4215}" },
                found.Select(p => $"{p.IndicatorType} {p.SerialNumber} {p.PortName}").OrderBy(s => s));
        }

        [Fact]
        public void DataReceivedParsesTheReplyToTheReadCommand()
        {
            using (var port = Open(sim.M4215, IndicatorTypes.M4215))
            {
                port.WriteLine(port.ReadCommand);
                // The handler is called directly with null event args after the read command is
                // written, so it reads the simulator's reply synchronously.
                ComHelpers.port_DataReceived(port, null);

                Assert.Equal(1234.5m, port.ResponseData);
            }
        }

        [Fact]
        public void DataReceivedWithoutReplySetsZero()
        {
            using (var port = Open(sim.M4215, IndicatorTypes.M4215))
            {
                // The preset 7 shows that the handler overwrites ResponseData with 0 when nothing
                // arrives.
                port.ResponseData = 7m;
                ComHelpers.port_DataReceived(port, null);

                Assert.Equal(0m, port.ResponseData);
            }
        }

        [Fact]
        public void DscTareSendsTheRawValueBackAsZero()
        {
            using (var port = Open(sim.Dsc, IndicatorTypes.DSC))
            {
                port.WriteLine(port.ReadCommand);
                // The DSC replies with three decimals, so 250.25 arrives as 250.250.
                Assert.Equal("250.250", port.ReadLine());

                ComHelpers.Tare(port);

                port.WriteLine(port.ReadCommand);
                // After Tare, the same read command returns 0.000.
                Assert.Equal("0.000", port.ReadLine());
            }
        }

        [Fact]
        public void DscTareWithoutAnswerThrowsAndReattachesTheReadingHandler()
        {
            using (var port = Open(sim.Silent, IndicatorTypes.DSC))
            {
                // The handler is attached first, so the test can check that Tare leaves exactly
                // one copy of it after timing out.
                port.DataReceived += ComHelpers.port_DataReceived;

                // With no reply within the 250 ms read timeout, Tare raises TimeoutException.
                Assert.Throws<TimeoutException>(() => ComHelpers.Tare(port));

                Assert.Equal(new[] { "port_DataReceived" }, DataHandlers(port));
            }
        }

        /// <summary>
        /// Most models take the text between '#' and ' Option', with spaces trimmed (as in E7). An
        /// M4215 given another model's reply yields "", DMP40 keeps the whole reply, and DSC or no
        /// type yields null.
        /// </summary>
        [Theory]
        [InlineData(IndicatorTypes.M4215, "SYREVIA Model 4215 #4215001 Option #0", "4215001")]
        [InlineData(IndicatorTypes.Interface9840, "Interface 9840 #A12 Option #3", "A12")]
        [InlineData(IndicatorTypes.ESL4215, "esl dac unit # E7 Option #1", "E7")]
        [InlineData(IndicatorTypes.M4215, "INTERFACE 9840 #A12 Option #3", "")]
        [InlineData(IndicatorTypes.DMP40, "HBM,DMP40,123456,P1", "HBM,DMP40,123456,P1")]
        [InlineData(IndicatorTypes.DSC, "2", null)]
        [InlineData(null, "SYREVIA #1 Option #0", null)]
        public void GetSerialParsesTheHelloReplyPerModel(IndicatorTypes? type, string reply, string serial)
        {
            Assert.Equal(serial, IndicatorHelpers.GetSerial(type, reply));
        }

        [Fact]
        public void GetSerialThrowsWhenTheOptionMarkerIsMissing()
        {
            // A reply without the " Option" marker throws instead of returning a serial.
            Assert.Throws<ArgumentOutOfRangeException>(() => IndicatorHelpers.GetSerial(IndicatorTypes.M4215, "SYREVIA #12"));
        }

        [Fact]
        public void EngineeringUnitsArePolynomialTimesUnitRate()
        {
            // 0.5 + 2*10 + 0.01*10^2 = 21.5, converted from pounds-force to newtons at
            // 4.4482216152605 each, with no gravity factor at standard gravity.
            var coefficients = new List<decimal> { 0.5m, 2m, 0.01m };

            Assert.Equal(21.5m * 4.4482216152605m,
                ComHelpers.CalculateEngineeringUnits(10m, coefficients, Units.Pounds, Units.Newtons, UnitCoefficient.StandardGravity));
        }

        [Fact]
        public void ConversionRateIsOneWhenEitherUnitIsNoneWhateverTheGravity()
        {
            // With None as the source unit the rate is 1, even at zero gravity.
            Assert.Equal(1m, UnitCoefficient.GetUnitConversionRate(Units.None, Units.Newtons, 0m));
        }

        [Fact]
        public void SameUnitConversionScalesByStandardOverLocalGravity()
        {
            // Converting to the same unit still scales by 9.80665 / 9.81 when local gravity
            // differs from standard.
            Assert.Equal(9.80665m / 9.81m, UnitCoefficient.GetUnitConversionRate(Units.Newtons, Units.Newtons, 9.81m));
        }

        [Fact]
        public void ForceToMassDividesByLocalGravity()
        {
            // Newtons to kilograms divides by the local gravity of 9.81. The result is compared to
            // 20 decimal places because decimal division rounds.
            Assert.Equal(1m / 9.81m, UnitCoefficient.GetUnitConversionRate(Units.Newtons, Units.Kilograms, 9.81m), 20);
        }
    }
}
