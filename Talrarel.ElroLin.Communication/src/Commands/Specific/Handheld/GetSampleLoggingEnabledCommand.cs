/*
 * Query command for GetAutoStableLogSamplesCommandCode that yields a bool through BoolTransformer
 * in GetCommand. The constructor fixes only that code, requires the concrete PacketFactory and
 * passes no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetSampleLoggingEnabledCommand : GetCommand<bool, BoolTransformer>
    {
        internal GetSampleLoggingEnabledCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAutoStableLogSamplesCommandCode(), messenger, packetFactory)
        {
        }
    }
}
