using System;
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Sets the last membrane replacement time of an optical do sensor
    /// to the given time.
    /// </summary>
    internal class SetUserLastMembraneReplacementTimeCommand : SetCommand<DateTime, EpochDateTimeTransformer>
    {
        /// <summary>
        /// The time is encoded by EpochDateTimeTransformer, the same transformer the get command
        /// uses. DateTime kind and any time-zone handling depend on that transformer.
        /// </summary>
        internal SetUserLastMembraneReplacementTimeCommand(uint destination, DateTime inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetUserLastMembraneReplacementTimeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
