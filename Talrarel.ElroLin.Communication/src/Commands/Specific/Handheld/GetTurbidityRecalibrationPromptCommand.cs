using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching whether or not the turbidity recalibration prompt number
    /// has been set or not.
    /// </summary>
    internal class GetTurbidityRecalibrationPromptCommand : GetByteCommand
    {
        #region Constructor

        /// <summary>
        /// The reply is read as a single byte through GetByteCommand, not as a bool. So the prompt
        /// value ranges 0 to 255 rather than being only on or off.
        /// </summary>
        internal GetTurbidityRecalibrationPromptCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTurbidityRecalibrationPromptCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
