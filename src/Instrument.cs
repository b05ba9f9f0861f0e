/*
 * Holds an instrument's identity, capacity, model and maker, with its coefficient sets as a
 * virtual collection.
 */
using System.Collections.Generic;
namespace ObneNix
{
    public class Instrument
    {
        public Instrument()
        {
            // Starts the set empty so callers can add to it without a null check.
            this.CoefficientSets = new HashSet<CoefficientSet>();
        }
        
        public int InstrumentId { get; set; }
        public string InstrumentName { get; set; }
        public string InstrumentSN { get; set; }
        public decimal? Capacity { get; set; }
        public string ModelNumber { get; set; }
        public string Manufacturer { get; set; }
    
        public virtual ICollection<CoefficientSet> CoefficientSets { get; set; }
    }
}
