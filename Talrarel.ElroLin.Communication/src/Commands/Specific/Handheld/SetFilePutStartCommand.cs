/*
 * Sends a FileDescription through the generic set command, with FileDescriptionToBytesTransformer
 * building the payload under SetFilePutStartCommandCode.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting a files contents
    /// </summary>
    internal class SetFilePutStartCommand : SetCommand<FileDescription, FileDescriptionToBytesTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the description through the base when the command is built and creates the
        /// command code for each instance. This constructor does not check the description.
        /// </summary>
        internal SetFilePutStartCommand(
            uint destination,
            FileDescription inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetFilePutStartCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
