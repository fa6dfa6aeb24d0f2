/*
 * Sends a bool that turns auto stable audio on or off, using BoolTransformer and
 * SetAutoStableAudioEnabledCommandCode through the generic set command.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting whether or not auto stable audio is enabled.
    /// </summary>
    internal class SetAutoStableAudioEnabledCommand : SetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the flag in the base when the command is built, so it cannot change afterwards.
        /// The command code is created for each instance.
        /// </summary>
        internal SetAutoStableAudioEnabledCommand(
            uint destination,
            bool input,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetAutoStableAudioEnabledCommandCode(), input, messenger, packetFactory)
        {
        }

        #endregion
    }
}
