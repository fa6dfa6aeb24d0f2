/*
 * Sends a file name as a string with SetFileDeleteCommandCode, converted by
 * AsciiStringToBytesTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Uses the same string converter as the current-directory setter.
    /// </summary>
    internal class SetFileDeleteCommand : SetCommand<string, AsciiStringToBytesTransformer>
    {
        #region Constructor

        /// <summary>
        /// Passes the name to the base unchanged, with no null or length check here.
        /// </summary>
        internal SetFileDeleteCommand(
            uint destination,
            string inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetFileDeleteCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
