/*
 * Sends a float logging interval under SetLoggingIntervalCommandCode, converted by
 * FloatTransformer.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Binds the generic set command to float and FloatTransformer.
    /// </summary>
    internal class SetLoggingIntervalCommand : SetCommand<float, FloatTransformer>
    {
        #region Constructor

        /// <summary>
        /// Forwards the interval unchanged, with no range or sign check here.
        /// </summary>
        internal SetLoggingIntervalCommand(
            uint destination,
            float inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetLoggingIntervalCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
