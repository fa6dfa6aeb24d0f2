using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  SET ( multiple: 6,9,13,20)
    ///    Description: Set User Polynomial coefficients
    ///    Latency: MEDIUM (~2 seconds)
    ///    Availability: LOCAL + HOP (yes)
    ///    Comments:
    ///    --------
    ///    SET command.
    ///    Note that these could be different for ph mV and temperature.
    /// </summary>
    internal class SetUserPolynomialCoefficientsCommand : SetCommand<float[], FloatsTransformer>
    {
        /// <summary>
        /// Writes polynomial coefficients for the device or measurement chosen by
        /// deviceOrMeasurement; the array order and length go out unchecked, so they must match the
        /// read side.
        /// </summary>
        internal SetUserPolynomialCoefficientsCommand(uint destination, ushort deviceOrMeasurement, float[] inputData, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new SetUserPolynomialCoefficientsCommandCode(deviceOrMeasurement), inputData, messenger,
                packetFactory)
        {
        }
    }
}
