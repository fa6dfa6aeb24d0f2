using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  None
    ///    Description: Returns 0xff if ammonium recalibration prompt is reached, otherwise, 0x00.
    ///    LATENCY:  N/A
    ///    Availability: N/A
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetAmmoniumRecalibrationPromptCommand : GetByteCommand
    {
        /// <summary>
        /// Returns the raw byte rather than a bool, so callers compare it against the 0xff and 0x00
        /// values given in the doc comment.
        /// </summary>
        internal GetAmmoniumRecalibrationPromptCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAmmoniumRecalibrationPromptCommandCode(), messenger, packetFactory)
        {
        }
    }
}
