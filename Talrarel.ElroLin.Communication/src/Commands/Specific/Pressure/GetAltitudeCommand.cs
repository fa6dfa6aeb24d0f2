/*
 * Reads the user-defined altitude as a float through GetCommand with FloatTransformer. The class
 * has no access modifier, so C# makes it internal by default.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Pressure
{
    /// <summary>
    /// Gets the user-defined altitude setting.
    /// </summary>
    class GetAltitudeCommand : GetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Passes destination, a new GetAltitudeCommandCode, messenger and packetFactory to the
        /// base. A get request carries no input value.
        /// </summary>
        internal GetAltitudeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAltitudeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
