/*
 * Query command for GetDateFormatCommandCode that yields a DateType through DateTypeTransformer in
 * GetCommand. Destination, messenger and the concrete PacketFactory are supplied by the caller; no
 * timeout is set here.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetDateFormatCommand : GetCommand<DateType, DateTypeTransformer>
    {
        internal GetDateFormatCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetDateFormatCommandCode(), messenger, packetFactory)
        {
        }
    }
}
