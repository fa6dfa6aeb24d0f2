/*
 * Declares a GetBytesCommand that sends an int input, encoded with IntTransformer, under the file
 * get-next command code. No result transformer is named here, unlike the GetCommand forms.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetFileGetNextCommand : GetBytesCommand<int, IntTransformer>
    {
        internal GetFileGetNextCommand(uint destination, int inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFileGetNextCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
