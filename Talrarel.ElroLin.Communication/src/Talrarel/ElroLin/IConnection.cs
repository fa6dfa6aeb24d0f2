/*
 * Byte-level link that reports how many bytes are waiting to be read and whether it is connected,
 * with Read and Write working on a buffer from an offset; it is disposable.
 */
using System;

namespace Talrarel.ElroLin
{
    public interface IConnection : IDisposable
    {
        int BytesToRead { get; }

        bool IsConnected { get; }

        int Read(byte[] buffer, int offset, int count);

        void Write(byte[] buffer, int offset, int count);
    }
}
