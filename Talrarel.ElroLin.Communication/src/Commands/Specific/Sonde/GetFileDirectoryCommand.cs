/*
 * Declares a get command that takes an int input and returns an IFileInfo. This four-argument
 * GetCommand form names two transformers: IntTransformer for the int sent with the request and
 * BytesToOrcaFileInfoTransformer for the reply. The int arrives as inputData and goes to the base
 * unchanged.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetFileDirectoryCommand : GetCommand<int, IntTransformer, IFileInfo, BytesToOrcaFileInfoTransformer>
    {
        internal GetFileDirectoryCommand(uint destination, int inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFileDirectoryCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
