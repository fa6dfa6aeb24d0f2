/*
 * Query command for GetLanguageCommandCode that yields a HandheldLanguages value through
 * HandheldLanguagesTransformer in GetCommand. The constructor takes the concrete PacketFactory and
 * passes no timeout to the base.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetLanguageCommand : GetCommand<HandheldLanguages, HandheldLanguagesTransformer>
    {
        internal GetLanguageCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetLanguageCommandCode(), messenger, packetFactory)
        {
        }
    }
}
