/*
 * Binds a float pH auto-stability criterion to SetPhAutoStabilityCommandCode in a SetCommand, with
 * FloatTransformer named as the transformer type. The class only fixes the code and the value
 * type.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired auto-stability criteria for pH.
    /// </summary>
    internal class SetPhStabilityCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// The float passes straight to the base without validation. Destination, messenger and
        /// packetFactory are passed on unchanged.
        /// </summary>
        internal SetPhStabilityCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetPhAutoStabilityCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
