/*
 * Packet factory fixed to Level3AppData.LocalSystemAddress, leaving only the sequence generator
 * for callers to supply.
 */
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class Level3PacketFactory : PacketFactory
    {
        public Level3PacketFactory(ISequenceGenerator sequenceGenerator)
            : base(Level3AppData.LocalSystemAddress, sequenceGenerator)
        {

        }
    }
}
