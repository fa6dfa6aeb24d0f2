/*
 * Wraps the expected hash bytes of a manifest, built either from raw bytes or from a hex string
 * through HexStringToBytesTransformer.
 */
using System.Linq;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public class Md5
    {
        public byte[] Value { get; private set; }
        private readonly HexStringToBytesTransformer _hexToBytesTransformer = new HexStringToBytesTransformer();

        public Md5(byte[] value)
        {
            Value = value;
        }

        public Md5(string hashString)
        {
            Value = _hexToBytesTransformer.Transform(hashString);
        }

        public override string ToString()
        {
            // Each byte is written as two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF". An
            // empty array makes Aggregate throw.
            var allHexString = Value.Select(x => x.ToString("X2"))
                .Aggregate((beginning, addition) => beginning + addition);
            return allHexString;
        }
    }
}
