using System.Linq;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ProOdoSensorVersionParser : IVersionParser
    {
        private readonly HexStringToBytesTransformer _hexStringToBytesTransformer = new HexStringToBytesTransformer();

        /// <summary>
        /// The 8 hex characters after the signature give two 2-byte values, major then minor,
        /// joined as "major.minor".
        /// </summary>
        public string Parse(string signature, string data)
        {
            var indexOfSignature = data.IndexOf(signature);
            var indexOfVersion = indexOfSignature + signature.Length;
            
            var versionBytesLength = 8; // Two ushorts are 4 bytes, but each byte is represented in the hex string as two characters
            var versionHexString = data.Substring(indexOfVersion, versionBytesLength);
            var versionBytes = _hexStringToBytesTransformer.Transform(versionHexString);

            // Parsing to ushort and constructing the string instead of using the Version class
            var major = versionBytes.Take(2).ToUshort();
            var minor = versionBytes.Skip(2).ToUshort();

            return major + "." + minor;
        }
    }
}
