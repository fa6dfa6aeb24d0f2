using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the sensor cap corrections that have been calculated
    /// by the instrument.
    /// </summary>
    internal class GetSensorCapCoefficientsCommand : GetCommand<float[], FloatsTransformer>
    {
        #region Constructor

        /// <summary>
        /// The coefficients come back as a float array through FloatsTransformer. The array length
        /// is set by the reply, not by this command, so callers should check the length before
        /// indexing.
        /// </summary>
        internal GetSensorCapCoefficientsCommand(
            uint destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetSensorCapCoefficientsCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
