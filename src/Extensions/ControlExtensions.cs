/*
 * Fills combo boxes with enum members that carry a chosen attribute, showing a label read from
 * that attribute and returning the member as the selected value.
 */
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
        public static void BindToEnum<T>(this ComboBox comboBox, Type attribute, string fieldName)
        {
            // Enum members are public constant fields, so keeping literal fields yields the
            // members themselves.
            var fields = typeof(T).GetMembers().OfType<FieldInfo>().Where(p => p.MemberType == MemberTypes.Field).Where(p => p.IsLiteral).ToList();
            var valuesByLabel = new Dictionary<string, object>();

            foreach (var field in fields)
            {
                var valueAttribute = field.GetCustomAttribute(attribute, false);
                var label = valueAttribute?.GetFieldValue<string>(fieldName) ?? string.Empty;

                // Members without the attribute or with a blank label are left out; a repeated
                // label keeps the last member.
                if (string.IsNullOrWhiteSpace(label))
                {
                    continue;
                }
                valuesByLabel[label] = field.GetValue(null);
            }

            // Each entry is a KeyValuePair, so the label is shown and SelectedValue gives the
            // boxed enum member.
            comboBox.DataSource = valuesByLabel.ToList();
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
