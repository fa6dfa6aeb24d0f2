/*
 * Declares a get command that reads a QcScore for one device or measurement at a destination
 * address. It binds the result type and BytesToQCScoreTransformer to GetCommand, and the ushort
 * selector reaches the base only inside GetQCScoreCommandCode.
 */
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class GetQCScoreCommand : GetCommand<QcScore, BytesToQCScoreTransformer>
    {
        internal GetQCScoreCommand(uint destination, ushort deviceOrMeasurement, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetQCScoreCommandCode(deviceOrMeasurement), messenger, packetFactory)
        {
        }
    }
}
