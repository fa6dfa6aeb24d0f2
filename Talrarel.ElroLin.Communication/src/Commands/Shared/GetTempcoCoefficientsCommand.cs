/*
 * Declares a get command that reads the tempco coefficients of one device or measurement as a
 * single string through BytesToColonSeparatedStringTransformer, not as numbers.
 * SetTempcoCoefficientsCommand, the matching setter, takes one float instead, so a read value
 * cannot be passed straight back.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class GetTempcoCoefficientsCommand : GetCommand<string, BytesToColonSeparatedStringTransformer>
    {
        internal GetTempcoCoefficientsCommand(uint destination, ushort deviceOrMeasurement, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetTempcoCoefficientsCommandCode(deviceOrMeasurement), messenger, packetFactory)
        {
        }
    }
}
