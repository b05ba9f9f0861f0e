/*
 * Converts a database indicator into a saved-data indicator linked to the first instrument whose
 * serial equals the indicator's load cell; Instrument is null when none matches, and Model is not
 * set.
 */
using System.Collections.Generic;
using System.Linq;

namespace ObneNix.Data
{
    public class MHIndicator
    {
        public Enums.IndicatorTypes? Model { get; set; }
        public string Serial { get; set; }
        public MHInstrument Instrument { get; set; }

        public static MHIndicator GetIndicator(Indicator indicator, IEnumerable<MHInstrument> instruments)
        {
            var instrument = instruments.FirstOrDefault(i => i.Serial == indicator.IndicatorLoadCell);
            return new MHIndicator()
            {
                Serial = indicator.IndicatorSerial,
                Instrument = instrument
            };
        }
    }
}
