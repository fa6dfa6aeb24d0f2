/*
 * Sends a float as the chloride auto stable value through the generic set command, converted by
 * FloatTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the chloride auto stable.
    /// </summary>
    internal class SetChlorideStabilityCommand : SetCommand<float, FloatTransformer>
    {
        #region Constructor

        /// <summary>
        /// Uses SetChlorideAutoStabilityCommandCode, whose name differs from this class's name. The
        /// float goes to the base unchanged, with no range check here.
        /// </summary>
        internal SetChlorideStabilityCommand(
            uint destination,
            float inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetChlorideAutoStabilityCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
