/*
 * Pairs a serial port with its indicator data, and converts implicitly to and from a two-item
 * tuple.
 */
namespace ObneNix
{
    internal record struct Device(Helpers.SuperSerialPort Port, Data.MHIndicator Indicator)
    {
        public static implicit operator (Helpers.SuperSerialPort, Data.MHIndicator)(Device value)
        {
            return (value.Port, value.Indicator);
        }

        /// <summary>
        /// Item1 becomes Port and Item2 becomes Indicator.
        /// </summary>
        public static implicit operator Device((Helpers.SuperSerialPort, Data.MHIndicator) value)
        {
            return new Device(value.Item1, value.Item2);
        }
    }
}
