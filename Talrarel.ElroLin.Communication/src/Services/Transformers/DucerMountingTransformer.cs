/*
 * Converts a DucerMounting value to a single byte holding its enum value, and back by casting the
 * first byte; extra bytes are ignored.
 */
using System;
using Talrarel.Common.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class DucerMountingTransformer : ITransformer<DucerMounting, Byte[]>,
                                              ITransformer<Byte[], DucerMounting>
    {
        public byte[] Transform(DucerMounting data)
        {
            return new[] { (Byte)data };
        }

        public DucerMounting Transform(byte[] data)
        {
            return (DucerMounting)data[0];
        }
    }
}
