using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Reads the parts of a date from the handheld's GLP text, whatever separators its language
    /// writes between them ('/', '.', '-', a space, 年, 月, 日 and so on): every run of characters
    /// that are not digits separates two parts. The parts are named by their position in the
    /// MM.DD.YY layout.
    /// </summary>
    public class FormatGlpDateString : IFormatGlpDateString
    {
        /// <summary>
        /// The first part, two digits at least.
        /// </summary>
        public string MmDateFromAnySupportedInternationalCharacter(string source)
        {
            return Part(source, 0);
        }

        /// <summary>
        /// The third part, two digits at least.
        /// </summary>
        public string YyDateFromAnySupportedInternationalCharacter(string source)
        {
            return Part(source, 2);
        }

        /// <summary>
        /// The second part, two digits at least.
        /// </summary>
        public string DdDateFromAnySupportedInternationalCharacter(string source)
        {
            return Part(source, 1);
        }

        /// <summary>
        /// Throws FormatException unless the source holds exactly three groups of digits.
        /// </summary>
        private static string Part(string source, int position)
        {
            var parts = Regex.Split(source ?? string.Empty, @"\D+").Where(part => part.Length > 0).ToArray();
            if (parts.Length != 3)
            {
                throw new FormatException("Not a GLP date: " + source);
            }
            return parts[position].PadLeft(2, '0');
        }
    }
}
