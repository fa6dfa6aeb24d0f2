/*
 * Query command for GetFileDirectoryCommandCode with an int input that yields an IFileInfo;
 * GetCommand is given IntTransformer for the input and BytesToOrcaFileInfoTransformer for the
 * result. The int is fixed at construction.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetFileDirectoryCommand : GetCommand<int, IntTransformer, IFileInfo, BytesToOrcaFileInfoTransformer>
    {
        internal GetFileDirectoryCommand(uint destination, int inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFileDirectoryCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
