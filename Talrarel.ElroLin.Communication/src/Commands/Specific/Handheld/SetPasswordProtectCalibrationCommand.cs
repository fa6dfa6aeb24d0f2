/*
 * Sends a bool for calibration password protection through SetCommand, with BoolTransformer as the
 * transformer type and SetPasswordProtectCalibrationCommandCode as the code. No password is part
 * of this command.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets whether a password is necessary to calibrate sensors.
    /// </summary>
    internal class SetPasswordProtectCalibrationCommand : SetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// Both true and false go to the base as given. Turning protection off uses this same
        /// command with false, since the class does nothing beyond choosing the code.
        /// </summary>
        internal SetPasswordProtectCalibrationCommand(uint destination, bool inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetPasswordProtectCalibrationCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
