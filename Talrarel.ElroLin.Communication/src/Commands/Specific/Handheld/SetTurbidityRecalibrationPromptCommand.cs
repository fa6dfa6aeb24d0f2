/*
 * Sets the turbidity recalibration prompt with a raw one-byte payload via SetBytesCommand. It
 * follows the same pattern as the pH, ODO and ORP prompt commands.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    ///<summary>
    /// Sets whether the user should be prompted to recalibrate a turbidity sensor.
    /// </summary>
    internal class SetTurbidityRecalibrationPromptCommand : SetBytesCommand
    {
        /// <summary>
        /// Wraps the byte in a one-element array for the byte-array base, so an input of 2 becomes
        /// { 2 }. No range check is done, so any byte value from 0 to 255 is accepted.
        /// </summary>
        internal SetTurbidityRecalibrationPromptCommand(uint destination, byte inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTurbidityRecalibrationPromptCommandCode(), new byte[]{ inputData }, messenger, packetFactory)
        {
        }
    }
}
