/*
 * Three delimiters numbered by declaration order: Comma 0, Period 1, Tab 2.
 */
namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum CsvDelimiter
    {
        Comma,
        Period,
        Tab
    }
}
