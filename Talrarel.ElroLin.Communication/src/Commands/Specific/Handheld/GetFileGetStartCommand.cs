/*
 * Query command for GetFileGetStartCommandCode with a string input that yields an int; GetCommand
 * is given AsciiStringToBytesTransformer for the string and IntTransformer for the result. The
 * string is fixed at construction, and the concrete PacketFactory is required.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetFileGetStartCommand
        : GetCommand<string, AsciiStringToBytesTransformer, int, IntTransformer>
    {
        /// <summary>
        /// Initializes a new instance of the GetFileGetStartCommand class.
        /// </summary>
        internal GetFileGetStartCommand(uint destination, string inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFileGetStartCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
