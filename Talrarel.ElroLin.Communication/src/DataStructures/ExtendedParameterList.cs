/*
 * Groups parameter descriptors, each pairing a port id with a ParamCode, under a sequence byte.
 * The constructor copies the given parameters into a new list at once, so a lazy sequence is
 * enumerated a single time. Later changes to the source are not seen.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class ParameterDescriptor
    {
        public ParameterDescriptor(byte portId, ParamCode parameterId)
        {
            PortId = portId;
            ParameterId = parameterId;
        }

        public byte PortId { get; private set; }
        public ParamCode ParameterId { get; private set; }
    }

    internal class ExtendedParameterList
    {
        public ExtendedParameterList(byte sequence, IEnumerable<ParameterDescriptor> parameters)
        {
            Sequence = sequence;
            // ToList throws ArgumentNullException when parameters is null.
            Parameters = parameters.ToList();
        }

        public byte Sequence { get; private set; }
        public List<ParameterDescriptor> Parameters { get; private set; }
    }
}
