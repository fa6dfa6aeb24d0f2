using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:
    ///    Description: Gets battery capacity remaining on all ODOs
    ///    Availability: LOCAL ONLY
    ///    Comments:  ---
    /// 
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetBatteryCapacityRemainingCommand : GetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// The reply is read as a single float; the units and range are whatever the device
        /// reports.
        /// </summary>
        internal GetBatteryCapacityRemainingCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetBatteryCapacityRemainingCommandCode(), messenger, packetFactory)
        {
        }
    }
}
