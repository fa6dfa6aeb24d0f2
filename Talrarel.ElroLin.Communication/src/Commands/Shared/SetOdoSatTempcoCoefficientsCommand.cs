using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  SET (870+measid)
    ///    Description: Set temperature comp linearization coefficients
    ///    Latency:   LONG  (~2.5 seconds)
    ///    Availability: LOCAL + HOP (no)
    ///    Comments:
    ///    --------
    ///    SET command.
    /// </summary>
    internal class SetOdoSatTempcoCoefficientsCommand : SetCommand<OdoSatTempcoCoefficients, OdoSatTempcoCoefficientsToBytesTransformer>
    {
        /// <summary>
        /// The command code is always built with measurement 9, so this class only writes that
        /// measurement's tempco coefficients, whatever destination it is sent to.
        /// </summary>
        internal SetOdoSatTempcoCoefficientsCommand(uint destination, OdoSatTempcoCoefficients inputData, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new SetTempcoCoefficientsCommandCode(9), inputData, messenger, packetFactory)
        {
        }
    }
}
