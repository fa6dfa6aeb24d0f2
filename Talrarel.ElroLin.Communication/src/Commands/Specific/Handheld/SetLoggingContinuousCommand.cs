/*
 * Sends a LoggingType value under SetLoggingContinuousCommandCode, converted by
 * LoggingTypeTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Despite "Continuous" in the name, the payload is a LoggingType enum value, not a bool.
    /// </summary>
    internal class SetLoggingContinuousCommand : SetCommand<LoggingType, LoggingTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Passes the value to the base unchanged when the command is built.
        /// </summary>
        internal SetLoggingContinuousCommand(
            uint destination,
            LoggingType inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetLoggingContinuousCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
