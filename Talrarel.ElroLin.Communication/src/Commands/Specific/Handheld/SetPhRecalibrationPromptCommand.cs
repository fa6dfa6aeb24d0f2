/*
 * Sets the pH recalibration prompt through SetBytesCommand with a one-byte payload. The ODO, ORP
 * and turbidity prompt commands in this group have the same shape, each with its own code class.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    ///<summary>
    /// Sets whether the user should be prompted to recalibrate a pH sensor.
    /// </summary>
    internal class SetPhRecalibrationPromptCommand : SetBytesCommand
    {
        /// <summary>
        /// Wraps the byte as new byte[] { inputData } for the byte-array base, so an input of 0
        /// becomes { 0 }. The base receives a new SetPhRecalibrationPromptCommandCode every time.
        /// </summary>
        internal SetPhRecalibrationPromptCommand(uint destination, byte inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetPhRecalibrationPromptCommandCode(), new byte[] { inputData }, messenger, packetFactory)
        {
        }
    }
}
