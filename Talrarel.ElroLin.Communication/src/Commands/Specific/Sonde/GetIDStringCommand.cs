/*
 * Declares a get command that reads an ID string from a destination, decoded by
 * UnicodeStringTransformer rather than the ASCII transformer that the file commands use.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetIDStringCommand : GetCommand<string, UnicodeStringTransformer>
    {
        internal GetIDStringCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetIdStringCommandCode(), messenger, packetFactory)
        {
        }
    }
}
