/*
 * Query command for GetCurrentDirectoryFileCountCommandCode, sent with no input, that yields an
 * int through IntTransformer in GetCommand. The constructor takes the concrete PacketFactory and
 * relies on the base constructor without a timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetCurrentDirectoryFileCountCommand : GetCommand<int, IntTransformer>
    {
        internal GetCurrentDirectoryFileCountCommand(uint destination, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetCurrentDirectoryFileCountCommandCode(), messenger, packetFactory)
        {
        }
    }
}
