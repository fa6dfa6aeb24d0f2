/*
 * Builds the upload request in this order: the ASCII header; the address and the major, minor and
 * sub-minor version numbers, each byte-reversed; the PCB serial number bytes; and the upload type
 * as one byte. Field widths follow the property types, with no separators between fields.
 */
using System.Linq;
using System.Text;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class InitiateCodeUploadDataToBytesTransformer : ITransformer<InitiateCodeUploadData, byte[]>
    {
        public byte[] Transform(InitiateCodeUploadData data)
        {
            var header = Encoding.ASCII.GetBytes(data.Header);
            var address = data.Address.ToBytes().Reverse().ToArray();
            var major = data.Version.Major.ToBytes().Reverse().ToArray();
            var minor = data.Version.Minor.ToBytes().Reverse().ToArray();
            var subMinor = data.Version.SubMinor.ToBytes().Reverse().ToArray();

            return header.Concat(address).Concat(major).Concat(minor).Concat(subMinor)
                         .Concat(data.PcbSerialNumber).Concat(new[] { (byte)data.UploadType }).ToArray();

        }
    }
}
