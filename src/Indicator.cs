namespace ObneNix
{
    /// <summary>
    /// An indicator in the legacy database. IndicatorLoadCell holds the serial of the instrument it
    /// was paired with.
    /// </summary>
    public class Indicator
    {
        public int IndicatorId { get; set; }
        public string IndicatorSerial { get; set; }
        public string IndicatorLoadCell { get; set; }
    }
}
