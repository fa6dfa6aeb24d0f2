/*
 * Sends a conductivity StabilityType through the generic set command, converted by
 * StabilityTypeTransformer, the same converter the other analyte stability-type setters use.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the conductivity stability type.
    /// </summary>
    internal class SetConductivityStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Pairs this command with SetConductivityAutoStableTypeCommandCode. Any StabilityType
        /// value reaches the base, because this constructor does no validation.
        /// </summary>
        internal SetConductivityStabilityTypeCommand(
            uint destination,
            StabilityType inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetConductivityAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
