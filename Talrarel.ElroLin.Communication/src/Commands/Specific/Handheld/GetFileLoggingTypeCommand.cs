/*
 * Query command for GetFileLoggingTypeCommandCode that yields a LogFileType through
 * LogFileTypeTransformer in GetCommand. The constructor fixes only the command code, takes the
 * concrete PacketFactory and relies on the base constructor without a timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetFileLoggingTypeCommand : GetCommand<LogFileType, LogFileTypeTransformer>
    {
        internal GetFileLoggingTypeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFileLoggingTypeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
