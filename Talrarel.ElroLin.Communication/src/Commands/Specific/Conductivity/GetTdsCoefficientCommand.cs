using Talrarel.ElroLin.Communication.CommandCodes.Specific.Conductivity;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Conductivity
{
    /// <summary>
    ///    Command Details
    ///    Command Type:
    ///    Description: SALINITY (MOLAL &amp; PPT, PSS-78) and TDS CALIBRATION MENU ITEM Reads the TDS coef used in TDS computation
    ///    Latency:   LOW (~1 second)
    ///    Availability: Conductivity only
    ///    Comments:  ---
    /// 
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetTdsCoefficientCommand : GetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Reads the TDS coefficient as a single float, with FloatTransformer doing the conversion,
        /// the same as the set command uses.
        /// </summary>
        internal GetTdsCoefficientCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetTdsCoefficientCommandCode(), messenger, packetFactory)
        {
        }
    }
}
