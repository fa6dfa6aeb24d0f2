/*
 * Maps a backlight mode to a one-byte array by casting its enum value, and back by casting the
 * first byte. An empty array throws, and extra bytes are ignored.
 */
using System;
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BacklightModeTransformer : ITransformer<Byte[], BacklightMode>,
                                              ITransformer<BacklightMode, Byte[]>
    {
        public BacklightMode Transform(byte[] data)
        {
            return (BacklightMode)data[0];
        }

        public byte[] Transform(BacklightMode data)
        {
            return new[] {(Byte) data};
        }
    }
}
