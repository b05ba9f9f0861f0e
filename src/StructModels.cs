/*
 * Declares two value-type records, each with implicit conversions to and from a tuple whose fields
 * have the same names and order.
 */
using ObneNix.Helpers;

namespace ObneNix
{
    public record struct ReadingDataSet(decimal RawReading, bool IncludeReading, bool UseNegative)
    {
        public static implicit operator (decimal RawReading, bool IncludeReading, bool UseNegative)(ReadingDataSet value)
        {
            return (value.RawReading, value.IncludeReading, value.UseNegative);
        }
        /// <summary>
        /// Fields map by position, so (1.5m, true, false) gives RawReading 1.5, IncludeReading true
        /// and UseNegative false.
        /// </summary>
        public static implicit operator ReadingDataSet((decimal RawReading, bool IncludeReading, bool UseNegative) value)
        {
            return new ReadingDataSet(value.RawReading, value.IncludeReading, value.UseNegative);
        }
    }
    /// <summary>
    /// DataSet is nullable, so a null reading passes through both tuple conversions unchanged.
    /// </summary>
    public record struct SelectedData(int Row, int Column, ReadingDataSet? DataSet, SuperSerialPort Port)
    {
        public static implicit operator (int Row, int Column, ReadingDataSet? DataSet, SuperSerialPort Port)(SelectedData value)
        {
            return (value.Row, value.Column, value.DataSet, value.Port);
        }
        public static implicit operator SelectedData((int Row, int Column, ReadingDataSet? DataSet, SuperSerialPort Port) value)
        {
            return new SelectedData(value.Row, value.Column, value.DataSet, value.Port);
        }
    }
}
