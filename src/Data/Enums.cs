/*
 * Defines the unit and indicator enums used by saved data, plus three attributes that tag each
 * Units member with a force abbreviation, a mass abbreviation or a no-units description. Units and
 * IndicatorTypes are serialized by name through JsonStringEnumConverter, so renaming one of their
 * members stops saved files that hold the old name from loading.
 */
using System;
using System.Text.Json.Serialization;

namespace ObneNix.Data
{
    public static class Enums
    {
        [AttributeUsage(AttributeTargets.Field)]
        public class ForceAbbreviationAttribute : Attribute
        {
            #region Properties
            public string Abbreviation;
            #endregion
            #region Constructors
            public ForceAbbreviationAttribute(string abbreviation)
            {
                Abbreviation = abbreviation;
            }
            #endregion
        }

        [AttributeUsage(AttributeTargets.Field)]
        public class MassAbbreviationAttribute : Attribute
        {
            #region Properties
            public string Abbreviation;
            #endregion
            #region Constructors
            public MassAbbreviationAttribute(string abbreviation)
            {
                Abbreviation = abbreviation;
            }
            #endregion
        }

        [AttributeUsage(AttributeTargets.Field)]
        public class NoUnitsAttribute : Attribute
        {
            #region Properties
            public string Description;
            #endregion
            #region Constructors
            public NoUnitsAttribute(string description)
            {
                Description = description;
            }
            #endregion
        }

        /// <summary>
        /// TypeUnit, UnitForce and UnitMass have no converter attribute, so System.Text.Json would
        /// write them as numbers.
        /// </summary>
        public enum TypeUnit
        {
            FORCE,
            MASS,
            NONE,
        };

        //	Enum to represent what unit of measurement is present
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public enum Units
        {
            /// <summary>
            /// None is the zero value, so an unset Units property reads as None; the members below
            /// take implicit values 1 through 8 in declaration order.
            /// </summary>
            [NoUnits("As Calibrated")]
            None = 0,

            [ForceAbbreviation("ozf")]
            [MassAbbreviation("oz")]
            Ounces,

            [ForceAbbreviation("lbf")]
            [MassAbbreviation("lbs")]
            Pounds,

            [ForceAbbreviation("tonf")]
            [MassAbbreviation("ton")]
            Tons,

            /// <summary>
            /// Newtons, Decanewtons and Kilonewtons carry only a force abbreviation and so have no
            /// mass form.
            /// </summary>
            [ForceAbbreviation("N")]
            Newtons,

            [ForceAbbreviation("daN")]
            Decanewtons,

            [ForceAbbreviation("kN")]
            Kilonewtons,

            [ForceAbbreviation("gf")]
            [MassAbbreviation("g")]
            Grams,

            [ForceAbbreviation("kgf")]
            [MassAbbreviation("kg")]
            Kilograms
        };

        public enum UnitForce
        {
            LBF,
            N,
            daN,
            kN,
            KGF,
        };

        public enum UnitMass
        {
            lb,
            kg,
            oz,
            g,
            ton,
        };

        [JsonConverter(typeof(JsonStringEnumConverter))]
        public enum IndicatorTypes
        {
            M4215,
            DSC,
            Interface9840,
            DMP40,
            HADI,
            G501F,
            C705P,
            ESL4215
        }
    }
}
