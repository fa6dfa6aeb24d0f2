/*
 * Holds one shared UTC DateTime set to midnight on 1 January 1970, the Unix epoch.
 */
using System;

namespace Talrarel.ElroLin.Communication.Extensions
{
    public class DateTimeConsts
    {
        public static DateTime DefaultTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
