using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the period between each autostability sample when
    /// stability or sample count is being observed.
    /// </summary>
    internal class SetSamplePeriodCommand : SetCommand<ushort, UshortTransformer>
    {
        /// <summary>
        /// The period is a ushort encoded by UshortTransformer, so it ranges from 0 to 65535. Zero
        /// is not rejected here, and any unit is set by the instrument.
        /// </summary>
        internal SetSamplePeriodCommand(uint destination, ushort input, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetAutoStableSamplePeriodCommandCode(), input, messenger, packetFactory)
        {
        }
    }
}
