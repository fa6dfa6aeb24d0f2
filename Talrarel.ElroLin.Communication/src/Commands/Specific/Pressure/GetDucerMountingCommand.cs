using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Pressure
{
    /// <summary>
    /// Gets the user-defined ducer mounting.
    /// </summary>
    class GetDucerMountingCommand : GetCommand<Talrarel.Common.Enums.DucerMounting, DucerMountingTransformer>
    {
        /// <summary>
        /// The result type is fully qualified as Talrarel.Common.Enums.DucerMounting. The class defaults to
        /// internal, and the reply is decoded by DucerMountingTransformer.
        /// </summary>
        internal GetDucerMountingCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetDucerMountingCommandCode(), messenger, packetFactory)
        {
        }
    }
}
