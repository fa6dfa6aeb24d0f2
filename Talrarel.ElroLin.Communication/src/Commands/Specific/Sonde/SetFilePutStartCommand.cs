/*
 * Declares a set command that sends a FileDescription, encoded by
 * FileDescriptionToBytesTransformer, under the file put-start command code. SetFilePutNextCommand
 * is the raw-bytes counterpart that sends only a byte array.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class SetFilePutStartCommand : SetCommand<FileDescription, FileDescriptionToBytesTransformer>
    {
        internal SetFilePutStartCommand(uint destination, FileDescription inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetFilePutStartCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
