/*
 * Sets the user-defined unit ID by passing a string to SetCommand. UnicodeStringTransformer is the
 * transformer type and SetUnitIdStringCommandCode is the code.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's user-defined ID on the Handheld.
    /// </summary>
    internal class SetUnitIdStringCommand : SetCommand<string, UnicodeStringTransformer>
    {
        /// <summary>
        /// The string is forwarded as is, with no length or null check here. Any limits on the ID
        /// are left to the base and the transformer.
        /// </summary>
        internal SetUnitIdStringCommand(uint destination, string inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetUnitIdStringCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
