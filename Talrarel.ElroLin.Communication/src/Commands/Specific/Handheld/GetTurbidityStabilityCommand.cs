/*
 * Requests the turbidity auto stable value as a float through the generic get command, converted
 * by FloatTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the turbidity auto stable
    /// </summary>
    internal class GetTurbidityStabilityCommand : GetCommand<float, FloatTransformer>
    {
        #region Constructor

        /// <summary>
        /// Uses GetTurbidityAutoStabilityCommandCode, a name that differs from this class's name;
        /// the other arguments pass through unchanged.
        /// </summary>
        internal GetTurbidityStabilityCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTurbidityAutoStabilityCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
