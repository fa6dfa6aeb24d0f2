/*
 * Builds an object of type T from key/value pairs by reflection. Each key is matched by exact,
 * case-sensitive name to a public property, and bool and string properties receive the value. Keys
 * that match no property, values for other property types, and bool values other than true or
 * false are ignored, which leaves the starting value in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrarel.KorDss.Shell.Settings
{
    public class ObjectSetter<T> : IObjectSetter<T> where T: new()
    {
        public T AssignValues(IEnumerable<KeyValuePair<string, string>> pairs)
        {
            T settings;

            // For a value type, default(T) is non-null and becomes the starting value. For a
            // reference type it is null, so the parameterless constructor runs and its defaults
            // become the starting values.
            if (default(T) != null)
            {
                settings = default(T);
            }
            else
            {
                settings = new T();
            }

            settings = AssignPairs(settings, pairs);

            return settings;
        }

        private T AssignPairs(T settings, IEnumerable<KeyValuePair<string, string>> pairs)
        {
            IEnumerable<Tuple<PropertyInfo, string>> matches = GetPropertyMatches(pairs);
            // Boxing once and setting every value through that same box lets SetValue change a
            // struct that persists. Passing an unboxed struct would box a fresh copy on each call
            // and lose the change.
            object boxedSettings = settings;

            // Pairs are applied in input order, so a duplicate key ends up holding its last usable
            // value.
            foreach (Tuple<PropertyInfo, string> match in matches)
            {
                PropertyInfo propertyInfo = match.Item1;

                if (propertyInfo.PropertyType == typeof (bool))
                {
                    bool? boolValue = ToBool(match.Item2);

                    if (boolValue != null)
                    {
                        propertyInfo.SetValue(boxedSettings, boolValue.Value, null);
                    }
                }
                else if (propertyInfo.PropertyType == typeof (string))
                {
                    propertyInfo.SetValue(boxedSettings, match.Item2, null);
                }
            }

            return (T)boxedSettings;
        }

        private bool? ToBool(string input)
        {
            // The comparison is case-insensitive: "True" and "FALSE" both parse, while "yes" or
            // "1" give null and the property is left unchanged.
            string lowerCaseInput = input.ToLowerInvariant();

            if (lowerCaseInput == "true")
            {
                return true;
            }

            if(lowerCaseInput == "false")
            {
                return false;
            }

            return null;
        }

        private IEnumerable<Tuple<PropertyInfo, string>> GetPropertyMatches(IEnumerable<KeyValuePair<string, string>> pairs)
        {
            var tuples = new List<Tuple<PropertyInfo, string>>();

            foreach (KeyValuePair<string, string> pair in pairs)
            {
                // The property list is fetched again for each pair, and the first property whose
                // name equals the key wins.
                IEnumerable<PropertyInfo> propertyInfos = GetProperties();

                foreach (PropertyInfo propertyInfo in propertyInfos)
                {
                    if (propertyInfo.Name == pair.Key)
                    {
                        tuples.Add(new Tuple<PropertyInfo, string>(propertyInfo, pair.Value));
                        break;
                    }
                }
            }

            return tuples;
        }

        private IEnumerable<PropertyInfo> GetProperties()
        {
            return typeof (T).GetProperties().ToList();
        }
    }
}
