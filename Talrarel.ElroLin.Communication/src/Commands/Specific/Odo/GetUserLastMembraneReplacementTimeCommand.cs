/*
 * Reads the last membrane replacement time as a DateTime via GetCommand, with
 * EpochDateTimeTransformer for the reply. SetUserLastMembraneReplacementTimeCommand writes the
 * same value with the same transformer type.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Gets the last membrane replacement time of an optical do sensor.
    /// </summary>
    internal class GetUserLastMembraneReplacementTimeCommand : GetCommand<DateTime, EpochDateTimeTransformer>
    {
        /// <summary>
        /// Only the code class is fixed here. The DateTime result type and its transformer come
        /// from the generic arguments on the class declaration.
        /// </summary>
        internal GetUserLastMembraneReplacementTimeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetUserLastMembraneReplacementTimeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
