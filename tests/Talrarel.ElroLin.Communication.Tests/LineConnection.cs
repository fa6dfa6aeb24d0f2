/*
 * Implements IConnection as an in-memory serial line. Each Write appends to a buffer, parses a
 * frame from it, and queues the bytes of every reply the test's callback returns. Read drains that
 * queue, so replies exist only after a request has been written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HandheldStandIn;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Tests
{
    /// <summary>
    /// A serial line whose answer to each frame written is scripted by the test.
    /// </summary>
    internal sealed class LineConnection : IConnection
    {
        /// <summary>
        /// The test's script: it receives each parsed request frame and returns the raw frames to
        /// answer with.
        /// </summary>
        private readonly Func<ElroLinFrame, IEnumerable<byte[]>> _answer;
        private readonly List<byte> _written = new List<byte>();
        private readonly Queue<byte> _toRead = new Queue<byte>();

        public LineConnection(Func<ElroLinFrame, IEnumerable<byte[]>> answer)
        {
            _answer = answer;
        }

        /// <summary>
        /// Static, so a test's messenger and its scripted replies share one CRC calculator.
        /// </summary>
        public static readonly ICrcCalculator Crc = new CrcCalculator();

        public int BytesToRead
        {
            get { return _toRead.Count; }
        }

        public bool IsConnected
        {
            get { return true; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            // When the queue runs short, Read returns fewer bytes than asked, or 0, instead of
            // waiting.
            var read = Math.Min(count, _toRead.Count);
            for (var i = 0; i < read; i++)
            {
                buffer[offset + i] = _toRead.Dequeue();
            }
            return read;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _written.AddRange(buffer.Skip(offset).Take(count));
            // Every byte written so far is passed to ElroLinFrame.Take, and the callback runs once
            // per Write call.
            var frame = ElroLinFrame.Take(_written, Crc);
            // SelectMany joins the reply frames into one byte stream, in the order the callback
            // lists them.
            foreach (var b in _answer(frame).SelectMany(x => x))
            {
                _toRead.Enqueue(b);
            }
        }

        public void Dispose()
        {
        }
    }
}
