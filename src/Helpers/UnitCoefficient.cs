/*
 * Converts between force and mass units by giving each unit as an amount per pound. It then scales
 * by standard gravity over a given gravity.
 */
using static ObneNix.Data.Enums;
using System;

namespace ObneNix.Helpers
{
    internal class UnitCoefficient
    {
        public const decimal CONVERSION_RATE_TO_POUNDS = 1;
        public const decimal CONVERSION_RATE_TO_NEWTONS = 4.4482216152605M;
        public const decimal CONVERSION_RATE_TO_KILOGRAMS = 0.45359237M;

        /// <summary>
        /// Returns how many of the unit make one pound: 16 ounces, 0.0005 tons, about 4.448
        /// newtons, 0.45359237 kilograms or 453.59237 grams. None gives 1, and any other value
        /// throws.
        /// </summary>
        public static decimal UnitConversionRates(Units units)
        {
            switch (units)
            {
                case Units.None:
                    return 1;
                case Units.Pounds:
                    return CONVERSION_RATE_TO_POUNDS;
                case Units.Ounces:
                    return CONVERSION_RATE_TO_POUNDS * 16;
                case Units.Tons:
                    return CONVERSION_RATE_TO_POUNDS * 0.0005M;
                case Units.Newtons:
                    return CONVERSION_RATE_TO_NEWTONS;
                case Units.Decanewtons:
                    return CONVERSION_RATE_TO_NEWTONS * 0.1M;
                case Units.Kilonewtons:
                    return CONVERSION_RATE_TO_NEWTONS * 0.001M;
                case Units.Kilograms:
                    return CONVERSION_RATE_TO_KILOGRAMS;
                case Units.Grams:
                    return CONVERSION_RATE_TO_KILOGRAMS * 1000M;
                default:
                    throw new ArgumentOutOfRangeException(nameof(units));
            }
        }

        /// <summary>
        /// This is newtons per pound over kilograms per pound, about 9.80665.
        /// </summary>
        public static decimal StandardGravity = UnitConversionRates(Units.Newtons) / UnitConversionRates(Units.Kilograms);

        public static decimal GetUnitConversionRate(Units fromUnit, Units toUnit)
        {
            return GetUnitConversionRate(fromUnit, toUnit, StandardGravity);
        }

        /// <summary>
        /// The rate is (StandardGravity / gravityCoefficient) * rate(to) / rate(from). At standard
        /// gravity, kilograms to pounds gives 1 / 0.45359237, about 2.2046. Equal units still
        /// return the gravity ratio. None on either side returns 1, and a zero gravityCoefficient
        /// throws DivideByZeroException.
        /// </summary>
        public static decimal GetUnitConversionRate(Units fromUnit, Units toUnit, decimal gravityCoefficient)
        {
            if (fromUnit == Units.None || toUnit == Units.None)
                return 1;

            decimal coefficient = StandardGravity / gravityCoefficient;
            if (fromUnit == toUnit)
                return coefficient;
            coefficient *= UnitConversionRates(toUnit) / UnitConversionRates(fromUnit);
            return coefficient;
        }
    }
}
