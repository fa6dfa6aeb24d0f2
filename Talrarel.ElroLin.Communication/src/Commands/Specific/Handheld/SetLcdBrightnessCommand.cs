using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// This command is used to set the brightness value for the lcd lights
    /// </summary>
    internal class SetLcdBrightnessCommand : SetByteCommand
    {
        #region Constructor

        /// <summary>
        /// Uses SetByteCommand, so the brightness is sent as one byte, 0 to 255, with no range
        /// check here.
        /// </summary>
        internal SetLcdBrightnessCommand(
            uint destination,
            byte inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetLcdBrightnessCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
