/*
 * Casts the first byte to a QC score value; any further bytes are ignored.
 */
using Talrarel.Common.Enums;
namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToQCScoreTransformer : ITransformer<byte[], QcScore>
    {
        public QcScore Transform(byte[] data)
        {
            var byte1 = data[0];
            return (QcScore)byte1;
        }
    }
}
