// Stand-in of WPF's System.Windows.Media.ColorConverter (PresentationCore) for running tests under
// Mono: colours from their #RGB, #ARGB, #RRGGBB or #AARRGGBB text or the names Colors holds.
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace System.Windows.Media
{
    /// <summary>
    /// Reads colours from text.
    /// </summary>
    public sealed class ColorConverter : TypeConverter
    {
        /// <summary>
        /// The colour the text names, boxed; null for null text. Text that names no colour throws
        /// FormatException.
        /// </summary>
        public static object ConvertFromString(string value)
        {
            if (value == null)
            {
                return null;
            }

            string text = value.Trim();
            if (text.StartsWith("#", StringComparison.Ordinal))
            {
                string digits = text.Substring(1);
                uint number;
                if ((digits.Length == 3 || digits.Length == 4 || digits.Length == 6 || digits.Length == 8)
                    && uint.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number))
                {
                    if (digits.Length <= 4)
                    {
                        // Each digit stands for a doubled digit: #F80 is #FF8800.
                        var expanded = string.Empty;
                        foreach (char digit in digits)
                        {
                            expanded += new string(digit, 2);
                        }
                        number = uint.Parse(expanded, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                    }
                    byte alpha = digits.Length == 3 || digits.Length == 6 ? (byte)0xFF : (byte)(number >> 24);
                    return Color.FromArgb(alpha, (byte)(number >> 16), (byte)(number >> 8), (byte)number);
                }
            }
            else
            {
                var named = typeof(Colors).GetProperty(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                if (named != null)
                {
                    return named.GetValue(null, null);
                }
            }

            throw new FormatException("Token is not valid.");
        }
    }
}
