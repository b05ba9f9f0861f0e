using static ObneNix.Data.Enums;
using ObneNix.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObneNix.ExcelHelpers
{
    /// <summary>
    /// Regroups readings per port as CapturedPorts[port][point][run]. Every port's grid is filled
    /// to NumberOfPoints by NumberOfRuns, with null wherever that port had no reading.
    /// </summary>
    public class ExcelInput
    {
        public Dictionary<SuperSerialPort, List<List<ReadingDataSet?>>> CapturedPorts { get; set; }
        public IEnumerable<decimal?> TargetValues { get; set; }
        public decimal StandardGravity { get; set; }
        public decimal LocalGravity { get; set; }
        public Units ToUnits { get; set; }
        public bool UseMass { get; set; }
        public int NumberOfRuns { get; set; }
        public int NumberOfPoints { get; set; }
        public decimal Resolution { get; set; }
        public string ResolutionStringFormat { get; set; }

        public ExcelInput()
        {

        }

        public ExcelInput(IList<List<Dictionary<SuperSerialPort, ReadingDataSet>>> capturedData, IEnumerable<decimal?> targetValues, decimal standardGravity, decimal localGravity, Units toUnits, bool useMass, decimal resolution, string resolutionStringFormat)
        {
            TargetValues = targetValues;
            StandardGravity = standardGravity;
            LocalGravity = localGravity;
            ToUnits = toUnits;
            UseMass = useMass;
            Resolution = resolution;
            ResolutionStringFormat = resolutionStringFormat;
            // The point count is the larger of the captured rows and the targets, so targets with
            // no captured data still get rows. For example, 3 captured rows and 5 targets give 5
            // points.
            NumberOfPoints = Math.Max(capturedData.Count, targetValues.Count());
            // capturedData must be non-empty, since Max throws InvalidOperationException on an
            // empty sequence.
            NumberOfRuns = capturedData.Max(row => row.Count);

            var capturedPorts = new Dictionary<SuperSerialPort, List<List<ReadingDataSet?>>>();
            var emptyPoints = new List<List<ReadingDataSet?>>();
            for (int point = 0; point < NumberOfPoints; point++)
            {
                var emptyRuns = new List<ReadingDataSet?>();

                for (int run = 0; run < NumberOfRuns; run++)
                {
                    var readings = capturedData.ElementAtOrDefault(point)?.ElementAtOrDefault(run);
                    // The ports already seen are taken along with this point and run's ports, so
                    // each of them without a reading here still gets a null slot.
                    var ports = (readings?.Keys ?? Enumerable.Empty<SuperSerialPort>()).Union(capturedPorts.Keys).ToList();

                    foreach (var port in ports)
                    {
                        if (!capturedPorts.ContainsKey(port))
                        {
                            // emptyPoints holds one null row per completed point, so a port first
                            // seen at point p is back-filled for points 0 to p-1.
                            capturedPorts.Add(port, new List<List<ReadingDataSet?>>(emptyPoints));
                        }

                        if (capturedPorts[port].Count <= point)
                        {
                            // emptyRuns holds one null per earlier run of this point, so a
                            // port first seen at run r gets nulls for runs 0 to r-1.
                            capturedPorts[port].Add(new List<ReadingDataSet?>(emptyRuns));
                        }

                        if (capturedPorts[port][point].Count <= run)
                        {
                            capturedPorts[port][point].Add(null);
                        }

                        if (readings?.ContainsKey(port) == true)
                        {
                            capturedPorts[port][point][run] = readings[port];
                        }
                    }

                    // Grows the null template for the runs of this point that are already done.
                    emptyRuns.Add(null);
                }

                emptyPoints.Add(emptyRuns);
            }

            CapturedPorts = capturedPorts;
        }
    }
}
