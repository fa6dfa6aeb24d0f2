using Talrarel.ElroLin.Communication.CommandCodes.Specific.Conductivity;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Conductivity
{
    /// <summary>
    ///   Command Details
    ///   Command Type:
    ///   Description: SALINITY (MOLAL &amp; PPT, PSS-78) and TDS CALIBRATION MENU ITEM
    ///     Reads the factory entered cell constant that is used to display cond or spec.cond,
    ///     from uncompensated and salinity compensated data.
    ///   Latency:    HIGH  (~20 seconds per measurement command)
    ///   Availability: Conductivity only
    ///   Comments:  ---
    /// 
    ///   --------
    ///   GET command.
    /// </summary>
    internal class GetCellConstantFactoryCommand : GetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Uses the base default timeout, while the doc comment gives about 20 seconds per
        /// measurement command, so the default timeout needs to allow for that.
        /// </summary>
        internal GetCellConstantFactoryCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetCellConstantFactoryCommandCode(), messenger, packetFactory)
        {
        }
    }
}
