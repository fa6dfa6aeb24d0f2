/*
 * Sends a float as the ammonium auto stable value through the generic set command, converted by
 * FloatTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the ammonium auto stable.
    /// </summary>
    internal class SetAmmoniumStabilityCommand : SetCommand<float, FloatTransformer>
    {
        #region Constructor

        /// <summary>
        /// Uses SetAmmoniumAutoStabilityCommandCode, whose name differs from this class's name. The
        /// float is handed to the base as given, with no range check here.
        /// </summary>
        internal SetAmmoniumStabilityCommand(
            uint destination,
            float inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetAmmoniumAutoStabilityCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
