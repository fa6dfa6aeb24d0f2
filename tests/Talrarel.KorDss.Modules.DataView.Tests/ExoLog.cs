using System;
using KorDss.TestSupport;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// Makes an EXO binary log: one CT sensor logging temperature and conductivity at a site,
    /// one reading a minute.
    /// </summary>
    internal static class ExoLog
    {
        public const string CtSerial = "15C301001";

        /// <summary>
        /// Seconds since 1970 of the first reading.
        /// </summary>
        public const uint Start = 1700000000;

        public static byte[] Make(string siteName, uint start, params float[] temperatures)
        {
            return Session(1, siteName, start, temperatures);
        }

        /// <summary>
        /// The frames of one session, its records carrying the given id; with no site name, no site
        /// frame.
        /// </summary>
        public static byte[] Session(byte id, string siteName, uint start, params float[] temperatures)
        {
            var log = new ExoLogWriter().DataType(id, 1, ProbeType.CT_Exo, CtSerial, ParamCode.Temp_C, ParamCode.Cond_us_cm);
            if (siteName != null)
            {
                log.Site(id, "15S200456", "Ann", siteName);
            }

            for (var i = 0; i < temperatures.Length; i++)
            {
                log.Data(id, start + 60 * (uint)i, temperatures[i], 350f);
            }
            return log.ToArray();
        }

        /// <summary>
        /// The time of the reading taken that many minutes after start.
        /// </summary>
        public static DateTime At(uint start, int minutes)
        {
            return new DateTime(1970, 1, 1).AddSeconds(start + 60 * minutes);
        }
    }
}
