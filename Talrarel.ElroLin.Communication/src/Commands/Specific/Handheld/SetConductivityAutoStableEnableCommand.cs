using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for setting whether or not the conductivity auto stable number has
    /// been set or not.
    /// </summary>
    internal class SetConductivityAutoStableEnableCommand : SetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// The bool is encoded by BoolTransformer. The command code
        /// SetConductivityAutoStableEnableCommandCode is the only difference from the sibling
        /// enable setters, so check it when duplicating this class.
        /// </summary>
        internal SetConductivityAutoStableEnableCommand(
            uint destination,
            bool inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetConductivityAutoStableEnableCommandCode(), inputData, messenger, packetFactory)
        {
        }

        #endregion
    }
}
