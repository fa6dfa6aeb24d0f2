/*
 * Parses a date string by trying eight fixed slash-separated patterns in order and returning the
 * first match. Month-first forms are tried ahead of day-first ones for each year length. If none
 * matches, the result is DateTime.MinValue. Only an exception falls back to the current time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Talrarel.KorDss.Domain.Services
{
    public static class DateTimeService
    {
        public static DateTime ParseDate(string dateString)
        {
            try
            {
                return ReturnFirstValidParsedDate(dateString);
            }
            catch
            {
                return DateTime.Now;
            }
        }

        private static DateTime ReturnFirstValidParsedDate(string dateString)
        {
            DateTime dt;
            bool parsed, next;
            int i = 0;
            var possibleParsingFormats = new List<string>
            {
                "MM/dd/yy", "dd/MM/yy", "yy/MM/dd", "yy/dd/MM",
                "MM/dd/yyyy", "dd/MM/yyyy", "yyyy/MM/dd", "yyyy/dd/MM"
            };

            do
            {
                // A new DateTimeFormatInfo is culture-invariant, so '/' matches a slash. Example:
                // "13/05/20" fails MM/dd/yy because the month is 13, then matches dd/MM/yy as 13
                // May.
                parsed = DateTime.TryParseExact(dateString, possibleParsingFormats[i++], new DateTimeFormatInfo(),
                                                DateTimeStyles.None, out dt);
                next = !parsed;
            } while (next && i < possibleParsingFormats.Count);

            return dt;
        }
    }
}
