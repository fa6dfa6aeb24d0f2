using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets whether the EXO should automatically log samples
    /// when the sample count or stability criteria is met at each
    /// sample period. When this mode is enabled, the sensors operate
    /// continuously but a sample will only be logged once both the set
    /// number of samples are gathered and the stability criteria are met.
    /// </summary>
    /// <remarks> If this mode is enabled it overrides the primary manual sample
    /// logging mode (e.g. a ‘log’ key press has no function until this mode
    /// is turned off). </remarks>
    internal class SetSampleLoggingEnabledCommand : SetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The boolean is encoded by BoolTransformer under the auto-stable log samples code. Per
        /// the remarks, while this is enabled the manual log key has no function, so disabling it
        /// restores manual logging.
        /// </summary>
        internal SetSampleLoggingEnabledCommand(uint destination, bool input, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetAutoStableLogSamplesCommandCode(), input, messenger, packetFactory)
        {
        }
    }
}
