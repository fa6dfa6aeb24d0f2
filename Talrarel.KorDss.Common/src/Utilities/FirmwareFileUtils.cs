/*
 * Orders firmware file names by the version embedded in each name. CompareByVersion settles null
 * or empty names first. For the rest, GetVersion takes the first run of numbers joined by dots or
 * underscores and turns underscores into dots. It also pads six-part versions to two digits per
 * part. CompareVersions then compares the two results part by part. GetVersion is also public as a
 * string extension.
 */
using System;
using System.Text.RegularExpressions;

namespace Talrarel.KorDss.Common.Utilities
{
    public static class FirmwareFileUtils
    {
        /// <summary>
        /// fileNameA &gt; fileNameB 1
        /// fileNameA &lt; fileNameB -1
        /// fileNameA = fileNameB 0
        /// 
        /// if null or empty is supplied as an argument, it's considered "empty" and lowest possible value
        /// </summary>
        static Regex versionRegex = new Regex(@"(\d+(?:(?:\.|_)\d+)+)");
        public static int CompareByVersion(string fileNameA, string fileNameB)
        {
            if (IsNullOrEmpty(fileNameA) && IsNullOrEmpty(fileNameB))
            {
                return 0;
            }
            else if (IsNullOrEmpty(fileNameA))
            {
                return -1;
            }
            else if(IsNullOrEmpty(fileNameB))
            {
                return 1;
            }

            // A name without a qualifying number run yields an empty version. That sorts below any
            // numeric version, because "" fails to parse and "" is ordinally less than "1".
            var versionA = GetVersion(fileNameA);
            var versionB = GetVersion(fileNameB);

            return CompareVersions(versionA, versionB);
        }

        /// <summary>
        /// Compares dotted versions part by part, numerically where both parts are numbers, so
        /// 1.10 is above 1.9.
        /// </summary>
        private static int CompareVersions(string x, string y)
        {
            var xs = (x ?? "").Split('.');
            var ys = (y ?? "").Split('.');
            // Loops to the longer length and treats a missing part as "0", so 1.2 and 1.2.0
            // compare equal.
            for (int i = 0; i < Math.Max(xs.Length, ys.Length); i++)
            {
                var a = i < xs.Length ? xs[i] : "0";
                var b = i < ys.Length ? ys[i] : "0";
                long na, nb;
                // Compares numerically when both parts parse as long, so 10 beats 9; otherwise
                // ordinally, so "1a" against "1b" is settled by character code. The first nonzero
                // result is returned, and its sign carries the order.
                int c = long.TryParse(a, out na) && long.TryParse(b, out nb) ? na.CompareTo(nb) : string.CompareOrdinal(a, b);
                if (c != 0)
                {
                    return c;
                }
            }

            return 0;
        }

        public static string GetVersion(this string fileName)
        {
            // The pattern needs at least two digit groups joined by '.' or '_', so "v12" has no
            // match and Value is empty. A null name would throw here; CompareByVersion screens
            // nulls out before calling.
            var match = versionRegex.Match(fileName);
            // "fw_1_2_3_4_5_6.bin" matches "1_2_3_4_5_6", which becomes "1.2.3.4.5.6".
            var unformatedVersion = match.Value.Replace('_', '.');

            return formatVersion(unformatedVersion);
        }

        private static string formatVersion(string firmwareVersion)
        {
            var split = firmwareVersion.Split('.');

            // Fewer than six parts are returned as extracted, for example "1.2.3".
            if (split.Length < 6) //not proper format
                return firmwareVersion;

            // Single-digit parts gain a leading zero and longer parts are left alone. Only the
            // first six parts are kept, so "1.2.3.4.5.6.7" becomes "01.02.03.04.05.06".
            var val0 = (split[0].Length == 1 ? "0" : "") + split[0];
            var val1 = (split[1].Length == 1 ? "0" : "") + split[1];
            var val2 = (split[2].Length == 1 ? "0" : "") + split[2];
            var val3 = (split[3].Length == 1 ? "0" : "") + split[3];
            var val4 = (split[4].Length == 1 ? "0" : "") + split[4];
            var val5 = (split[5].Length == 1 ? "0" : "") + split[5];

            return val0 + "." + val1 + "." + val2 + "." + val3 + "." + val4 + "." + val5;
        }

        private static bool IsNullOrEmpty(string str)
        {
            // Whitespace counts as non-empty here, so " " goes on to version extraction.
            return str == null || str == "";
        }
    }
}
