using ObneNix.Data.Enums;

namespace ObneNix
{
    public static class StringExtensions
    {
        /// <summary>
        /// Unrecognised or null names fall back to M4215, the same type as "Syrevia 4215".
        /// </summary>
        public static IndicatorTypes ToIndicatorTypes(this string type) => type switch
        {
            "Syrevia HADI" => IndicatorTypes.HADI,
            "Syrevia C705P" => IndicatorTypes.C705P,
            "Syrevia G501F" => IndicatorTypes.G501F,
            "Syrevia 4215" => IndicatorTypes.M4215,
            "Syrevia DSC" => IndicatorTypes.DSC,
            "Interface 9840" => IndicatorTypes.Interface9840,
            "HBM DMP40" => IndicatorTypes.DMP40,
            "ESL 4215" => IndicatorTypes.ESL4215,
            _ => IndicatorTypes.M4215,
        };
    }
}
