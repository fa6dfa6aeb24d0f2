/*
 * Declares a get command that sends a string, encoded with AsciiStringToBytesTransformer, and
 * returns an int decoded by IntTransformer. Input and output types are both fixed by the four
 * GetCommand type arguments.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetFileGetStartCommand : GetCommand<string, AsciiStringToBytesTransformer, int, IntTransformer>
    {
        internal GetFileGetStartCommand(uint destination, string inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFileGetStartCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
