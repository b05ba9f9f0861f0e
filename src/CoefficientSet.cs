namespace ObneNix
{
    /// <summary>
    /// One side of an instrument's calibration in the legacy database. Mode is "Compression" or
    /// "Tension"; Units is the unit symbol, such as "lbf".
    /// </summary>
    public class CoefficientSet
    {
        public int CoefficientSetId { get; set; }
        public int InstrumentId { get; set; }
        public string Mode { get; set; }
        public string Units { get; set; }
        public decimal? B0 { get; set; }
        public decimal? B1 { get; set; }
        public decimal? B2 { get; set; }
        public decimal? B3 { get; set; }
        public decimal? B4 { get; set; }
        public decimal? B5 { get; set; }
    
        public virtual Instrument Instrument { get; set; }
    }
}
