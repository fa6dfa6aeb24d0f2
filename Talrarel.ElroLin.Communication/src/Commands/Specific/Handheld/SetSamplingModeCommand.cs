/*
 * Sends a SamplingMode value through SetCommand under SetSamplingModeCommandCode, with
 * SamplingModeTransformer as the transformer type. The class adds no fields or methods.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the desired sampling mode.
    /// </summary>
    internal class SetSamplingModeCommand : SetCommand<SamplingMode, SamplingModeTransformer>
    {
        /// <summary>
        /// The mode is forwarded without checks, so whether the SamplingMode value is valid is
        /// decided outside this constructor.
        /// </summary>
        internal SetSamplingModeCommand(uint destination, SamplingMode inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetSamplingModeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
