/*
 * Requests the temperature stability type, typed as StabilityType and converted by
 * StabilityTypeTransformer, using the same generic get path as the other stability getters.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the temperature stability type.
    /// </summary>
    internal class GetTemperatureStabilityTypeCommand : GetCommand<StabilityType, StabilityTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Pairs this command with GetTemperatureAutoStableTypeCommandCode. That name says
        /// "AutoStableType" rather than "StabilityType", which matters when looking it up.
        /// </summary>
        internal GetTemperatureStabilityTypeCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTemperatureAutoStableTypeCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
