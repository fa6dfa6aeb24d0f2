/*
 * Carries one CultureInfo fixed at construction; the constructor stores whatever it is given, null
 * included, without checking.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    using System.Globalization;

    public class UpdateCurrentCultureMessage
    {
        public CultureInfo Culture { get; private set; }
        public UpdateCurrentCultureMessage(CultureInfo culture)
        {
            Culture = culture;
        }        
    }
}
