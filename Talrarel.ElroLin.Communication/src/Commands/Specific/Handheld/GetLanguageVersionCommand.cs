/*
 * Query command for GetLanguageVersionCommandCode that yields an int through IntTransformer in
 * GetCommand. Destination, messenger and the concrete PacketFactory come from the caller; the base
 * constructor without a timeout is used.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetLanguageVersionCommand : GetCommand<int, IntTransformer>
    {
        internal GetLanguageVersionCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetLanguageVersionCommandCode(), messenger, packetFactory)
        {
        }
    }
}
