using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching whether or not the turbidity auto stable
    /// number has been set or not.
    /// </summary>
    internal class GetTurbidityAutoStableEnableCommand : GetCommand<bool, BoolTransformer>
    {
        #region Constructor

        /// <summary>
        /// The reply is a bool decoded by BoolTransformer. The command code is
        /// GetTurbidityAutoStableEnableCommandCode; note "Enable", not "Enabled" as in the
        /// temperature variant, when searching for related codes.
        /// </summary>
        internal GetTurbidityAutoStableEnableCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTurbidityAutoStableEnableCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
