using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET ( multiple: 6,9,13,20)
    ///    Description: User Polynomial coefficients
    ///    Latency: LOW (~1 second)
    ///    Availability: LOCAL + HOP (yes)
    ///    Comments:
    ///    --------
    ///    GET command.
    ///    Note that these could be different for ph mV and temperature.
    /// </summary>
    internal class GetUserPolynomialCoefficientsCommand : GetCommand<float[], FloatsTransformer>
    {
        /// <summary>
        /// deviceOrMeasurement is passed into the command code, so one class reads coefficients for
        /// whichever device or measurement the code maps it to. The reply is read as an array of
        /// floats.
        /// </summary>
        internal GetUserPolynomialCoefficientsCommand(uint destination, ushort deviceOrMeasurement, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetUserPolynomialCoefficientsCommandCode(deviceOrMeasurement), messenger, packetFactory)
        {
        }
    }
}
