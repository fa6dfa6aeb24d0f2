/*
 * Pairs a sequence byte with an array of float values, keeping the array reference as given.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class ExtendedParameterValueList
    {

        internal ExtendedParameterValueList(byte sequence, float[] values)
        {
            Sequence = sequence;
            Values = values;
        }

        internal byte Sequence { get; private set; }
        internal float[] Values { get; private set; }
    }
}
