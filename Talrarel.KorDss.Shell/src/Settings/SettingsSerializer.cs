/*
 * Writes every public property of T as a Name=value line, with bools as lowercase true or false
 * and strings as their raw text. Lines are joined by Environment.NewLine with no trailing newline,
 * and properties of other types still produce a line with an empty value. The result has the shape
 * KeyValuePairParser reads back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrarel.KorDss.Shell.Settings
{
    internal class SettingsSerializer<T> : ISettingsSerializer<T>
    {
        public string Serialize(T settings)
        {
            string settingsString = "";

            List<PropertyInfo> propertyInfos = GetProperties().ToList();

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                settingsString += propertyInfo.Name + "=";

                if (propertyInfo.PropertyType == typeof(bool))
                {
                    settingsString += (bool)propertyInfo.GetValue(settings, null) ? "true" : "false";
                }
                else if (propertyInfo.PropertyType == typeof(string))
                {
                    // A null string appends nothing and leaves "Name=", which reads back as an
                    // empty string, not null.
                    settingsString += (string)propertyInfo.GetValue(settings, null);
                }

                if (propertyInfo != propertyInfos.Last())
                {
                    settingsString += System.Environment.NewLine;
                }
            }

            return settingsString;
        }

        private IEnumerable<PropertyInfo> GetProperties()
        {
            return typeof(T).GetProperties().ToList();
        }
    }
}
