/*
 * Query command for GetConductivityAutoStableTypeCommandCode that yields a StabilityType through
 * StabilityTypeTransformer in GetCommand. It shares that result type with the chloride, nitrate,
 * Odo, Orp and pH variants, which differ only in command code.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetConductivityStabilityTypeCommand : GetCommand<StabilityType, StabilityTypeTransformer>
    {
        internal GetConductivityStabilityTypeCommand(uint destination, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetConductivityAutoStableTypeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
