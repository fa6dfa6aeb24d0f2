using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the configured value of the instruments auto shutoff capabilities.
    /// The data is represented by the number of minutes remaining until the instrument
    /// shuts off.
    /// </summary>
    internal class GetAutoShutoffCommand : GetByteCommand
    {
        #region Constructor

        /// <summary>
        /// This uses GetByteCommand, so the shutoff value is a single byte. Per the summary it
        /// counts minutes, which caps the readable range at 0 to 255.
        /// </summary>
        internal GetAutoShutoffCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetAutoShutoffCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
