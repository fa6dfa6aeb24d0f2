namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Converts an static external-source date string to MM.DD.YY.
    /// </summary>
    public interface IFormatGlpDateString
    {
        /// <summary>
        /// Returns the month part from a date string whose separators may be any supported
        /// international character.
        /// </summary>
        string MmDateFromAnySupportedInternationalCharacter(string source);
        /// <summary>
        /// Returns the year part, from the same kinds of source strings as the month.
        /// </summary>
        string YyDateFromAnySupportedInternationalCharacter(string source);
        /// <summary>
        /// Returns the day part, from the same kinds of source strings as the month.
        /// </summary>
        string DdDateFromAnySupportedInternationalCharacter(string source);
    }
}
