using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the sensor cap coefficients for the given sensor.
    /// </summary>
    internal class SetSensorCapCoefficientsCommand : SetCommand<float[], FloatsTransformer>
    {
        /// <summary>
        /// Sets the sensor cap coefficients for the specified sensor.
        /// </summary>
        internal SetSensorCapCoefficientsCommand(uint destination, float [] inputData,
           IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetSensorCapCoefficientsCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
