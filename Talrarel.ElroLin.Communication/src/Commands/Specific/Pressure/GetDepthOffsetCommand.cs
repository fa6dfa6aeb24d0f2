/*
 * Reads the user-defined depth offset as a float via GetCommand and FloatTransformer. Like the
 * other pressure commands here, the class has no modifier, so it is internal by default.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Pressure
{
    /// <summary>
    /// Gets the user-defined depth offset.
    /// </summary>
    class GetDepthOffsetCommand : GetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Forwards the three arguments with a new GetDepthOffsetCommandCode. Nothing else is set
        /// up, so the class has no state of its own.
        /// </summary>
        internal GetDepthOffsetCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetDepthOffsetCommandCode(), messenger, packetFactory)
        {
        }
    }
}
