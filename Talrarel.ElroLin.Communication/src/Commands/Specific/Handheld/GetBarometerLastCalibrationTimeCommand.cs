using System;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET DEVICE STATE, TIME/DATE
    ///    Description: Returns barometer last calibration time
    ///    Latency:  LOW  (~1 second)
    ///    Availability: Handhelds only
    ///    Comments: Time is UNIX time - seconds elapsed since midnight, Jan 1 1970
    /// </summary>
    internal class GetBarometerLastCalibrationTimeCommand : GetCommand<DateTime, EpochDateTimeTransformer>
    {
        /// <summary>
        /// EpochDateTimeTransformer turns the reply into a DateTime, taking it as seconds since the
        /// Unix epoch as the comment describes.
        /// </summary>
        internal GetBarometerLastCalibrationTimeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetBarometerLastCalibrationTimeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
