using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    /// <summary>
    /// Command Details
    /// Command Type:  SET (734, 715+DeviceId, 133+measurementid)
    /// Description: Set User Calibration Coefficients
    /// Latency:   Medium (~1 seconds)
    /// Availability: LOCAL + HOP (yes)
    /// Comments:
    /// --------
    /// SET command.
    /// 
    /// For handhelds parameters 30&amp;31 implements the alternative to Temp comp coefficients
    /// </summary>
    internal class SetUserCalibrationCoefficientsCommand : SetCommand<float[], FloatsTransformer>
    {
        /// <summary>
        /// deviceOrMeasurement chooses the command code, and the float array is sent in order as
        /// the payload. The code does not check the array length against what the device expects.
        /// </summary>
        internal SetUserCalibrationCoefficientsCommand(uint destination, ushort deviceOrMeasurement, float[] inputData, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new SetUserCalibrationCoefficientsCommandCode(deviceOrMeasurement), inputData, messenger,
                packetFactory)
        {
        }
    }
}
