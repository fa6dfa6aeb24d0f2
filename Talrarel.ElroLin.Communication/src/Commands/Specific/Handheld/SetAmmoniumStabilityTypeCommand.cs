/*
 * Sends an ammonium StabilityType through the generic set command, converted by
 * StabilityTypeTransformer, the same converter the other stability-type commands use.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the ammonium stability type.
    /// </summary>
    internal class SetAmmoniumStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Pairs this command with SetAmmoniumAutoStableTypeCommandCode. Any StabilityType value
        /// reaches the base, because this constructor does no validation.
        /// </summary>
        internal SetAmmoniumStabilityTypeCommand(
            uint destination,
            StabilityType inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetAmmoniumAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
