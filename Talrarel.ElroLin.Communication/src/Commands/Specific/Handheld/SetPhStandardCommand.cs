/*
 * Selects a pH buffer standard by sending a PhBufferType value through SetCommand. It names
 * PhBufferTypeTransformer as the transformer and uses SetPhStandardCommandCode as the code for the
 * request.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired pH buffer standard.
    /// </summary>
    internal class SetPhStandardCommand : SetCommand<PhBufferType, PhBufferTypeTransformer>
    {
        /// <summary>
        /// No conversion happens here. The enum value is forwarded unchanged, so any PhBufferType
        /// value, defined or not, reaches the base constructor.
        /// </summary>
        internal SetPhStandardCommand(uint destination, PhBufferType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetPhStandardCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
