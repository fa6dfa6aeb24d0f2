/*
 * Converts a handheld language setting to a one-byte array by casting its enum value, and back by
 * casting the first byte. An empty array throws, and extra bytes are ignored.
 */
using System;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class HandheldLanguagesTransformer : ITransformer<HandheldLanguages, Byte[]>,
                                                  ITransformer<Byte[], HandheldLanguages>
    {
        public byte[] Transform(HandheldLanguages data)
        {
            return new[] { (Byte)data };
        }

        public HandheldLanguages Transform(byte[] data)
        {
            return (HandheldLanguages)data[0];
        }
    }
}
