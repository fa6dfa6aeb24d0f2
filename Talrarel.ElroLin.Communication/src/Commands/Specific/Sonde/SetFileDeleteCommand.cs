/*
 * Declares a set command that sends a string, encoded with AsciiStringToBytesTransformer, under
 * the file delete command code. The string passes to the SetCommand base as inputData.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class SetFileDeleteCommand : SetCommand<string, AsciiStringToBytesTransformer>
    {
        internal SetFileDeleteCommand(uint destination, string inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetFileDeleteCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
