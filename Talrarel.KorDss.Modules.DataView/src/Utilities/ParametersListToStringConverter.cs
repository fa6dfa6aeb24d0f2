/*
 * Turns a list of parameter codes into one display string for a WPF binding. Each code is mapped
 * to its name, duplicate names are dropped, the names are sorted, and they are joined with a
 * middle-dot separator. ConvertBack always returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;

namespace Talrarel.KorDss.Modules.DataView.Utilities
{
    [ValueConversion(typeof(IList<ParamCode>), typeof(String))]
    public class ParametersListToStringConverter : IValueConverter
    {
        /// <summary>
        /// This service supplies the display name for each parameter code.
        /// </summary>
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();

        private const string Separator = " · ";

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not an IList<ParamCode> throws InvalidCastException here; a null
            // value passes the cast but makes the Select in GetNames throw.
            var paramCodes = (IList<ParamCode>)value;
            var distinctTypes = GetNames(paramCodes);
            return Aggregate(distinctTypes.ToList());
        }

        private IEnumerable<string> GetNames(IEnumerable<ParamCode> paramCodes)
        {
            // Distinct runs before ordering, so two codes that share a name appear once; names are
            // sorted with the default string comparison.
            return paramCodes.Select(x => _paramCodeStringService.GetName(x)).Distinct().OrderBy(x => x);
        }

        private string Aggregate(IList<String> names)
        {
            var sb = new StringBuilder();
            foreach(var name in names)
            {
                // The names are distinct, so only the final one equals Last(): for example,
                // "Depth" and "Temp" give "Depth · Temp", and an empty list gives "".
                if(name != names.Last())
                {
                    sb.Append(name + Separator);
                }
                else
                {
                    sb.Append(name);
                }
            }
            return sb.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
