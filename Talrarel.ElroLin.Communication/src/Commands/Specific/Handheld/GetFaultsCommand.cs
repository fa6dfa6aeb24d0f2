/*
 * Query command for GetFaultsCommandCode, sent with no payload, that returns the byte array from
 * GetBytesCommand as is, leaving any decoding to the caller.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetFaultsCommand : GetBytesCommand
    {
        internal GetFaultsCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFaultsCommandCode(), messenger, packetFactory)
        {
        }
    }
}
