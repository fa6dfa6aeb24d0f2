/*
 * Requests the temperature auto stable value as a float by reusing the generic get command with
 * FloatTransformer.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the temperature auto stable
    /// </summary>
    internal class GetTemperatureStabilityCommand : GetCommand<float, FloatTransformer>
    {
        #region Constructor

        /// <summary>
        /// The code object is GetTemperatureAutoStabilityCommandCode, whose name does not match
        /// this class name, so search by the code name when tracing this pairing.
        /// </summary>
        internal GetTemperatureStabilityCommand(
            UInt32 destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTemperatureAutoStabilityCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
