/*
 * Declares a set command that writes a DucerMounting enum value to a destination, encoded through
 * DucerMountingTransformer. The command code takes no selector argument, and the value passes to
 * the SetCommand base as inputData.
 */
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Pressure
{
    internal class SetDucerMountingCommand : SetCommand<DucerMounting, DucerMountingTransformer>
    {
        internal SetDucerMountingCommand(uint destination, DucerMounting inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetDucerMountingCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
