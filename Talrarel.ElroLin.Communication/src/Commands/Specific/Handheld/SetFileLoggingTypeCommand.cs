/*
 * Sends a LogFileType value through the generic set command, converted by LogFileTypeTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Binds the generic set command to LogFileType and its matching transformer.
    /// </summary>
    internal class SetFileLoggingTypeCommand : SetCommand<LogFileType, LogFileTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Stores the type through the base and creates a new SetFileLoggingTypeCommandCode for
        /// each instance; the value is fixed once the command is built.
        /// </summary>
        internal SetFileLoggingTypeCommand(
            uint destination,
            LogFileType inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetFileLoggingTypeCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
