/*
 * Sends a HandheldLanguages value through the generic set command, converted by
 * HandheldLanguagesTransformer under SetLanguageCommandCode.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting the language that the instrument uses.
    /// </summary>
    internal class SetLanguageCommand : SetCommand<HandheldLanguages, HandheldLanguagesTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the language through the base, so every send from this instance uses the same
        /// value; a new command code object is made for each instance.
        /// </summary>
        internal SetLanguageCommand(
            uint destination,
            HandheldLanguages inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetLanguageCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
