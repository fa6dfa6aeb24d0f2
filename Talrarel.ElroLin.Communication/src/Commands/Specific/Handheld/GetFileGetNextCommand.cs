/*
 * Query command for GetFileGetNextCommandCode whose int input GetBytesCommand encodes through
 * IntTransformer on every Execute, returning the reply as raw bytes. IntTransformer must implement
 * ITransformer<int, byte[]> and have a parameterless constructor.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetFileGetNextCommand : GetBytesCommand<int, IntTransformer>
    {
        internal GetFileGetNextCommand(uint destination, int inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFileGetNextCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
