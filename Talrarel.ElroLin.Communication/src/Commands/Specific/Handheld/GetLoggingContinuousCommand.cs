/*
 * Query command for GetLoggingContinuousCommandCode that yields a LoggingType through
 * LoggingTypeTransformer in GetCommand. The constructor fixes only the command code, requires the
 * concrete PacketFactory and passes no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetLoggingContinuousCommand : GetCommand<LoggingType, LoggingTypeTransformer>
    {
        internal GetLoggingContinuousCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetLoggingContinuousCommandCode(), messenger, packetFactory)
        {
        }
    }
}
