using System.Text;
using static ObneNix.Data.Enums;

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

        /// <summary>
        /// Shows control characters as escapes, so "\r\n" reads as \r\n. Null gives null.
        /// </summary>
        public static string ToLiteral(this string value)
        {
            if (value == null)
            {
                return null;
            }

            var builder = new StringBuilder();
            foreach (var character in value)
            {
                builder.Append(character switch
                {
                    '\r' => "\\r",
                    '\n' => "\\n",
                    '\t' => "\\t",
                    _ when char.IsControl(character) => $"\\x{(int)character:X2}",
                    _ => character.ToString(),
                });
            }
            return builder.ToString();
        }
    }
}
