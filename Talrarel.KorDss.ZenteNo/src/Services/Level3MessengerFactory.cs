/*
 * Messenger factory that forwards the caller's CRC, sleep and clock services and adds
 * Level3AppData.CommandTypesExcludedFromRetries, which lists only the code upload packet command.
 */
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class Level3MessengerFactory : MessengerFactory
    {
        public Level3MessengerFactory(ICrcCalculator crcCalculator, ISleepService sleepService, IDateTimeProvider dateTimeProvider)
            : base(crcCalculator, sleepService, dateTimeProvider, Level3AppData.CommandTypesExcludedFromRetries)
        {
        }
    }
}
