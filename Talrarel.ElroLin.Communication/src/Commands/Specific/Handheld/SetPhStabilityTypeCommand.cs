/*
 * Sends a StabilityType for pH via SetCommand, with StabilityTypeTransformer as the transformer
 * type. Together with SetPhStabilityCommand it covers the pH stability settings, each under its
 * own command code class.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired setting for pH auto-stability over time.
    /// </summary>
    internal class SetPhStabilityTypeCommand : SetCommand<StabilityType, StabilityTypeTransformer>
    {
        /// <summary>
        /// Builds a new SetPhAutoStableTypeCommandCode for each instance and forwards the enum
        /// value with no check, so an undefined StabilityType cast reaches the base as is.
        /// </summary>
        internal SetPhStabilityTypeCommand(uint destination, StabilityType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetPhAutoStableTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
