using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command Type: None
    /// Description: Returns 0xff if barometer recalibration prompt is reached, otherwise, 0x00.
    /// LATENCY:  N/A
    /// Availability: N/A
    /// --------
    /// GET command.
    /// </summary>
    internal class GetBaromRecalibrationPromptCommand : GetByteCommand
    {
        /// <summary>
        /// Returns the raw byte instead of a bool; callers compare it to the 0xff and 0x00 values
        /// described above.
        /// </summary>
        internal GetBaromRecalibrationPromptCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetBaromRecalibrationPromptCommandCode(), messenger, packetFactory)
        {
        }
    }
}
