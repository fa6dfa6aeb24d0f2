/*
 * Declares a get command that asks a destination for the calibration data status of one device or
 * measurement and yields a CalibrationDataStatus. It adds no logic of its own and only fixes the
 * result type and BytesToCalibrationDataStatusTransformer for the GetCommand base.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class GetDataCalibrationStatusRequestCommand : GetCommand<CalibrationDataStatus, BytesToCalibrationDataStatusTransformer>
    {
        /// <summary>
        /// deviceOrMeasurement goes only into the command code; destination, messenger and
        /// packetFactory pass to the base unchanged.
        /// </summary>
        internal GetDataCalibrationStatusRequestCommand(uint destination, ushort deviceOrMeasurement, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetDataCalibrationStatusRequestCommandCode(deviceOrMeasurement), messenger, packetFactory)
        {
        }
    }
}
