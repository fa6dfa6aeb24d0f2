/*
 * Sends one FileChunk through the generic set command, where FileChunkTransformer builds the
 * payload.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Binds the generic set command to FileChunk, so each instance carries exactly one chunk.
    /// </summary>
    internal class SetFilePutNextCommand : SetCommand<FileChunk, FileChunkTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the chunk through the base when the command is built; sending another chunk needs
        /// a new instance.
        /// </summary>
        internal SetFilePutNextCommand(
            uint destination,
            FileChunk inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetFilePutNextCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
