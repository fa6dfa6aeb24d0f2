/*
 * Converts a CsvDelimiter value to the character written between fields: comma, period or tab.
 */
using Talrarel.KorDss.Domain.Enums.Units;

namespace Talrarel.KorDss.Domain.Extensions
{
    public static class CsvDelimiterExtensions
    {
        public static char GetValue(this CsvDelimiter source)
        {
            switch (source)
            {
                case CsvDelimiter.Comma:
                    return ',';
                case CsvDelimiter.Period:
                    return '.';
                case CsvDelimiter.Tab:
                    return '\t';
                // Any other value, including an undefined cast, falls back to a comma.
                default:
                    return ',';
            }
        }
    }
}
