/*
 * Sends a directory name as a string through the generic set command, converted by
 * AsciiStringToBytesTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Binds the generic set command to a string payload and the ASCII converter.
    /// </summary>
    internal class SetCurrentDirectoryCommand : SetCommand<string, AsciiStringToBytesTransformer>
    {
        #region Constructor

        /// <summary>
        /// Passes the string to the base as given; this constructor checks neither null nor length.
        /// </summary>
        internal SetCurrentDirectoryCommand(
            uint destination,
            string inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetCurrentDirectoryCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
