/*
 * Query command for GetAutoStableSamplePeriodCommandCode that yields a ushort through
 * UshortTransformer in GetCommand. The constructor requires the concrete PacketFactory and uses
 * the base constructor without a timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetSamplePeriodCommand : GetCommand<ushort, UshortTransformer>
    {
        internal GetSamplePeriodCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAutoStableSamplePeriodCommandCode(), messenger, packetFactory)
        {
        }
    }
}
