/*
 * Turns a sequence of probe types into one display string for a WPF binding. Each type is mapped
 * to its display name, duplicate names are dropped, the names are sorted, and they are joined with
 * a middle-dot separator. ConvertBack always returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.Modules.DataView.Utilities
{
    [ValueConversion(typeof(IList<SensorTypeEntity>), typeof(String))]
    public class SensorListToStringConverter : IValueConverter
    {
        /// <summary>
        /// This provider supplies the display name for each probe type.
        /// </summary>
        private readonly ProbeTypeDisplayNameProvider _displayNameProvider = new ProbeTypeDisplayNameProvider();

        private const string Separator = " · ";

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The bound value is read as a sequence of ProbeType; anything else throws
            // InvalidCastException, and a null value makes the Select in GetNames throw.
            var probeTypes = (IEnumerable<Talrarel.Common.Enums.ProbeType>)value;
            var distinctTypes = GetNames(probeTypes);
            return Aggregate(distinctTypes.ToList());
        }

        private IEnumerable<string> GetNames(IEnumerable<Talrarel.Common.Enums.ProbeType> probeTypes)
        {
            // Distinct runs before ordering, so probe types that share a display name appear once,
            // in default string order.
            return probeTypes.Select(x => _displayNameProvider.GetName(x)).Distinct().OrderBy(x => x);
        }

        private string Aggregate(IList<String> names)
        {
            var sb = new StringBuilder();
            foreach (var name in names)
            {
                // Names are distinct here, so only the final one equals Last() and gets no
                // separator; three names give "A · B · C", and an empty list gives "".
                if (name != names.Last())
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
