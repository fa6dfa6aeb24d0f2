/*
 * Builds a fixed request for the SD card status by binding the generic get command to
 * SdCardStatusType and BytesToSDCardStatusTypeTransformer. Callers never choose the code or the
 * conversion themselves.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Used for retrieving the current status of the SD card
    /// </summary>
    internal class GetSDCardStatusCommand : GetCommand<SdCardStatusType, BytesToSDCardStatusTypeTransformer>
    {
        /// <summary>
        /// Creates a new GetSDCardStatusCommandCode for each instance and passes the destination,
        /// messenger and factory to the base unchanged.
        /// </summary>
        internal GetSDCardStatusCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetSDCardStatusCommandCode(), messenger, packetFactory)
        {
        }
    }
}
