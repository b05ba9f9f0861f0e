/*
 * Holds an Id, a linked CoefficientSet and four nullable decimal conversion factors named for
 * target units.
 */
namespace ObneNix
{
    public class UnitConversion
    {
        public int Id { get; set; }
        public decimal? ToLBFConversion { get; set; }
        public decimal? ToKGFConversion { get; set; }
        public decimal? ToNConversion { get; set; }
        public decimal? TokNConversion { get; set; }
        public virtual CoefficientSet CoefficientSet { get; set; }
    }
}
