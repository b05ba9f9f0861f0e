/*
 * Converts a database instrument and its coefficient sets into the serializable form kept in saved
 * data. The Compression set becomes the negative side and the Tension set the positive side.
 * GetCoefficients reduces each side to a list of coefficients, and the name falls back to the
 * serial when blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObneNix.Data
{
    public class MHInstrument
    {
        public string Name { get; set; }
        public string Serial { get; set; }
        public decimal Capacity { get; set; }

        public Enums.Units NegativeUnits { get; set; }
        public List<decimal> NegativeCoefficients { get; set; }
        public Enums.Units PositiveUnits { get; set; }
        public List<decimal> PositiveCoefficients { get; set; }

        public static MHInstrument GetInstrument(Instrument instrument)
        {
            // Each lookup takes the first set whose Mode equals the text exactly; a null
            // CoefficientSets collection or no matching set leaves that side with an empty
            // coefficient list and therefore Units.None.
            var coefficientSet = instrument.CoefficientSets?.FirstOrDefault(s => s.Mode == "Compression");
            var coefficientSetPositive = instrument.CoefficientSets?.FirstOrDefault(s => s.Mode == "Tension");
            var result = new MHInstrument
            {
                Name = instrument.InstrumentName,
                Serial = instrument.InstrumentSN,
                Capacity = instrument.Capacity ?? 0,
                NegativeUnits = Utils.GetUnitsFromString(coefficientSet?.Units),
                NegativeCoefficients = GetCoefficients(coefficientSet),
                PositiveUnits = Utils.GetUnitsFromString(coefficientSetPositive?.Units),
                PositiveCoefficients = GetCoefficients(coefficientSetPositive)
            };

            //These ensure it matches the previous import structure.
            if(string.IsNullOrWhiteSpace(result.Name) == true)
            {
                result.Name = result.Serial;
            }
            // A side with no coefficients gets Units.None even if its set named a unit, e.g. a set
            // whose B0 to B5 are all zero.
            if(result.NegativeCoefficients.Any() == false)
            {
                result.NegativeUnits = Enums.Units.None;
            }
            if(result.PositiveCoefficients.Any() == false)
            {
                result.PositiveUnits = Enums.Units.None;
            }

            return result;
        }

        /// <summary>
        /// Returns B0 to B5 in order with trailing zeros dropped: B0 = 0.5, B1 = 2 and the rest 0
        /// gives [0.5, 2]; zeros before the last nonzero value stay.
        /// </summary>
        private static List<decimal> GetCoefficients(CoefficientSet coefficientSet)
        {
            if(coefficientSet == null)
            {
                return new List<decimal>();
            }

            var result = new List<decimal>()
            {
                Convert.ToDecimal(coefficientSet?.B0),
                Convert.ToDecimal(coefficientSet?.B1),
                Convert.ToDecimal(coefficientSet?.B2),
                Convert.ToDecimal(coefficientSet?.B3),
                Convert.ToDecimal(coefficientSet?.B4),
                Convert.ToDecimal(coefficientSet?.B5)
            };

            for(int i = result.Count-1; i >= 0; i--)
            {
                if(result[i] != decimal.Zero)
                {
                    break;
                }

                result.RemoveAt(i);
            }

            return result;
        }
    }
}
