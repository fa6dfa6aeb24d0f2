using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  SET
    ///    Description: The lower unit will only accept data when this command has been sent.
    ///    Latency:  HIGH (~2 seconds)
    ///    Availability: LOCAL + HOP (yes)
    /// 
    ///    Props for this command
    ///    Requires user name and password (firmware version &lt; 1.04)
    ///    Requires change enable (firmware version >= 1.04)
    ///    Requires Login (firmware version >= 1.04)
    ///
    ///    DataIn Format
    ///     4 bytes 0xaabb,0xccdd,0xeeff,0xgghh
    ///     Total code size in bytes to be uploaded. 
    /// </summary>
    internal class SetCodeUploadConfigurationCommand : SetBytesCommand
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="SetCodeUploadConfigurationCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal SetCodeUploadConfigurationCommand(uint destination, byte[] inputData, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new SetCodeUploadConfigurationCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
