/*
 * Requests the user salinity as a float through the generic get command, converted by
 * FloatTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the user salinity from the instrument.
    /// </summary>
    internal class GetUserSalinityCommand : GetCommand<float, FloatTransformer>
    {
        #region Constructor

        /// <summary>
        /// Builds a new GetUserSalinityCommandCode for each instance; only the destination,
        /// messenger and factory come from the caller.
        /// </summary>
        internal GetUserSalinityCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetUserSalinityCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
