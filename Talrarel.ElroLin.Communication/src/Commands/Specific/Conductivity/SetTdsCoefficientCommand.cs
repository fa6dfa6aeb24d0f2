using Talrarel.ElroLin.Communication.CommandCodes.Specific.Conductivity;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Conductivity
{
    /// <summary>
    ///    Command Details
    ///    Command Type:
    ///    Description: SALINITY (MOLAL &amp; PPT, PSS-78) and TDS CALIBRATION MENU ITEM Sets the TDS coef used in TDS computation
    ///    Latency:   LOW (~1 second)
    ///    Availability: Conductivity only
    ///    Comments:  ---
    /// 
    ///    --------
    ///    SET command.
    /// </summary>
    internal class SetTdsCoefficientCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Writes one float through FloatTransformer, so the value goes out in the same encoding
        /// GetTdsCoefficientCommand reads back.
        /// </summary>
        internal SetTdsCoefficientCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTdsCoefficientCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
