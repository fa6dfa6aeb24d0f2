using System;
using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Starts a code upload with a 2000 ms timeout. InitiateCodeUploadDataToBytesTransformer sets
    /// the payload layout, so callers pass a structured value, not raw bytes.
    /// </summary>
    internal class SetInitiateCodeUploadCommand : SetCommand<InitiateCodeUploadData, InitiateCodeUploadDataToBytesTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="SetInitiateCodeUploadCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal SetInitiateCodeUploadCommand(uint destination, InitiateCodeUploadData inputData, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new SetInitiateCodeUploadCommandCode(), inputData, messenger, packetFactory, TimeSpan.FromMilliseconds(2000))
        {
        }
    }
}
