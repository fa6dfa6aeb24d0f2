using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting whether or not the chloride auto stable number has been set or not.
    /// </summary>
    internal class SetChlorideAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// The flag goes through BoolTransformer with SetChlorideAutoStableEnableCommandCode. This
        /// matches the ammonium, nitrate and conductivity enable commands except for the code, so
        /// copy-edits must swap the code class.
        /// </summary>
        internal SetChlorideAutoStableEnableCommand(
            uint destination,
            bool inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetChlorideAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
