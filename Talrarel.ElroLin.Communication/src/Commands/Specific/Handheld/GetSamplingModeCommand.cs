/*
 * Builds a fixed request for the sampling mode, typed as SamplingMode and converted by
 * SamplingModeTransformer through the generic get command.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Used to retrieve the instruments dissolved oxygen sampling mode
    /// </summary>
    internal class GetSamplingModeCommand : GetCommand<SamplingMode, SamplingModeTransformer>
    {
        #region Constructor

        /// <summary>
        /// Only the destination changes between instances; the command code is always
        /// GetSamplingModeCommandCode, created here for each object.
        /// </summary>
        internal GetSamplingModeCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetSamplingModeCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
