using static ObneNix.Data.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vanara.Extensions.Reflection;

namespace ObneNix.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Binds the combo box to the constant fields of T that carry the given attribute with a
        /// non-blank string in fieldName. The list shows that string and its value is the field's
        /// constant.
        /// </summary>
        public static void BindToEnum<T>(this ComboBox comboBox, Type attribute, string fieldName)
        {
            var fields = typeof(T).GetMembers().OfType<FieldInfo>().Where(p => p.MemberType == MemberTypes.Field).Where(p => p.IsLiteral).ToList();
            var temp = new Dictionary<string, object>();

            foreach (var forceUnit in fields)
            {
                var valueAttribute = forceUnit.GetCustomAttribute(attribute, false);
                var value = valueAttribute?.GetFieldValue<string>(fieldName) ?? string.Empty;

                if (string.IsNullOrWhiteSpace(value))
                {
                    continue;
                }
                {
                    var forceUnitValue = forceUnit.GetValue(null);
                    // If two fields share a display string, the later field overwrites the
                    // earlier, so each label appears only once.
                    temp[value] = forceUnitValue;
                }
            }

            // DataSource is a list of KeyValuePair entries, which is why the members are "Key" and
            // "Value".
            comboBox.DataSource = temp.ToList();
            comboBox.DisplayMember = "Key";
            comboBox.ValueMember = "Value";
        }

        public static void BindToForceUnits(this ComboBox comboBox)
        {
            BindToEnum<Units>(comboBox, typeof(ForceAbbreviationAttribute), "Abbreviation");
        }

        public static void BindToMassUnits(this ComboBox comboBox)
        {
            BindToEnum<Units>(comboBox, typeof(MassAbbreviationAttribute), "Abbreviation");
        }

        public static void BindToNoUnits(this ComboBox comboBox)
        {
            BindToEnum<Units>(comboBox, typeof(NoUnitsAttribute), "Description");
        }
    }
}
