/*
 * Declares a command that sends a raw byte array through SetBytesCommand under the file put-next
 * code, with no transformer in between.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class SetFilePutNextCommand : SetBytesCommand
    {
        internal SetFilePutNextCommand(uint destination, byte[] inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetFilePutNextCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
