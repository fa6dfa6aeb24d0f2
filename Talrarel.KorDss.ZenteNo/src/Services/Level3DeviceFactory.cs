/*
 * Device factory fixed to Level3AppData.LocalSystemAddress and a new L3AvailableParamCodeProvider,
 * so callers supply only the scanner and messenger factory.
 */
using Talrarel.KorDss.Common.Services;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class Level3DeviceFactory : DeviceFactory
    {
        public Level3DeviceFactory(DeviceScanner scanner, IMessengerFactory messengerFactory)
            : base(Level3AppData.LocalSystemAddress, scanner, new L3AvailableParamCodeProvider(), messengerFactory)
        {
        }
    }
}
