/*
 * Parses a float with en-US number rules whatever the machine culture, after first mapping the
 * lower-case form of the current culture's NaN text back to its normal form.
 */
using System;
using System.Globalization;

namespace Talrarel.KorDss.Domain.Services
{
    public static class FloatService
    {
        public static float Parse(string toParse)
        {
            if (toParse == float.NaN.ToString().ToLower())
            {
                toParse = float.NaN.ToString();
            }

            var numberFormat = CultureInfo.GetCultureInfo("en-US").NumberFormat;
            return float.Parse(toParse, numberFormat);
        }
    }
}
