/*
 * Declares a get command that reads the user calibration coefficients of one device or measurement
 * as a float array, using FloatsTransformer. The ushort selector is wrapped in the command code,
 * and all messaging is left to the GetCommand base.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class GetUserCalibrationCoefficientsCommand : GetCommand<float[], FloatsTransformer>
    {
        internal GetUserCalibrationCoefficientsCommand(uint destination, ushort deviceOrMeasurement, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetUserCalibrationCoefficientsCommandCode(deviceOrMeasurement), messenger, packetFactory)
        {
        }
    }
}
