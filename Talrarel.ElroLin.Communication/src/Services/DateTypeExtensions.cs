/*
 * Maps each of the four DateType values to a pattern with the same field order, such as DDMMYY to
 * "DD/MM/YY". Any other value gives "".
 */
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services
{
    public static class DateTypeExtensions
    {
        public static string ToDateFormatString(this DateType dateType)
        {
            switch (dateType)
            {
                case DateType.DDMMYY:
                    return "DD/MM/YY";
                case DateType.MMDDYY:
                    return "MM/DD/YY";
                case DateType.YYDDMM:
                    return "YY/DD/MM";
                case DateType.YYMMDD:
                    return "YY/MM/DD";
                default:
                    return "";
            }
        }
    }
}
