using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching whether or not the temperature auto stable
    /// number has been set or not.
    /// </summary>
    internal class GetTemperatureAutoStableEnabledCommand : GetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The enabled flag is decoded by BoolTransformer. This matches the bool that the auto
        /// stable enable set commands send for other parameters, so the same transformer handles
        /// both directions.
        /// </summary>
        internal GetTemperatureAutoStableEnabledCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTemperatureAutoStableEnabledCommandCode(), messenger, packetFactory)
        {
        }
    }
}
