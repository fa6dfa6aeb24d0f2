/*
 * Query command for GetCurrentDirectoryCommandCode, sent with no input, that yields a string,
 * leaving conversion to GetCommand with BytesToAsciiStringTransformer. The constructor accepts
 * only the concrete PacketFactory and passes no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetCurrentDirectoryCommand : GetCommand<string, BytesToAsciiStringTransformer>
    {
        internal GetCurrentDirectoryCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetCurrentDirectoryCommandCode(), messenger, packetFactory)
        {
        }
    }
}
