// Stand-in for the real handheld: a device's side of a code upload, of application code into its
// boot loader or, for a sensor, of new boot code. It takes the address range of the new code (two
// addresses of two or of four bytes), an upper address, then packets (lower address, code bytes)
// into its image, refusing code outside the range; at the end it reads the version from the header
// at the start of the range: the signature D0 DD DD DD (application) or E0 EE EE EE (boot code),
// then major, minor and build, each two bytes, low byte first.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HandheldStandIn
{
    /// <summary>
    /// One code upload into a device's boot loader.
    /// </summary>
    public class StandInCodeUpload
    {
        private static readonly byte[] AppStart = { 0xD0, 0xDD, 0xDD, 0xDD };
        private static readonly byte[] BootStart = { 0xE0, 0xEE, 0xEE, 0xEE };

        private readonly Dictionary<uint, byte> _image = new Dictionary<uint, byte>();
        private uint _low, _high, _upper;
        private bool _isOpen;

        /// <summary>
        /// Whether the upload that runs, or ran last, is of boot code.
        /// </summary>
        public bool IsBootCode { get; private set; }

        /// <summary>
        /// Starts an upload, of application or of boot code, with an empty image.
        /// </summary>
        public void Begin(bool bootCode = false)
        {
            IsBootCode = bootCode;
            _image.Clear();
            _low = _high = _upper = 0;
            _isOpen = true;
        }

        /// <summary>
        /// Upload configuration: the lowest and highest address of the code, big-endian, two bytes
        /// each (variable 12, a sensor's updater) or four (variable 30, the extended one).
        /// </summary>
        public void Configure(byte[] data)
        {
            Require(data.Length == 8 || data.Length == 4, "the range is two addresses");
            _low = Number(data, 0, data.Length / 2);
            _high = Number(data, data.Length / 2, data.Length / 2);
        }

        /// <summary>
        /// The upper 16 bits of the addresses of the packets that follow.
        /// </summary>
        public void SetUpperAddress(byte[] data)
        {
            Require(data.Length == 2, "the upper address is two bytes");
            _upper = Number(data, 0, 2) << 16;
        }

        /// <summary>
        /// A code packet: the lower 16 bits of its address, then its bytes.
        /// </summary>
        public void Write(byte[] data)
        {
            Require(data.Length > 2, "a packet is an address and code");
            var start = _upper | Number(data, 0, 2);
            Require(start >= _low && start + (uint)data.Length - 3 <= _high, "code outside the range");
            for (var i = 2; i < data.Length; i++)
            {
                _image[start + (uint)i - 2] = data[i];
            }
        }

        /// <summary>
        /// Ends the upload: the version in the new code's header, or null where the header of its
        /// kind of code is missing.
        /// </summary>
        public ushort[] End()
        {
            Require(_isOpen, "no upload started");
            _isOpen = false;
            var header = Enumerable.Range(0, 10).Select(i => _image.TryGetValue(_low + (uint)i, out var b) ? b : (byte)0xFF).ToArray();
            if (!header.Take(4).SequenceEqual(IsBootCode ? BootStart : AppStart))
            {
                return null;
            }
            return Enumerable.Range(0, 3).Select(i => (ushort)(header[4 + 2 * i] | (header[5 + 2 * i] << 8))).ToArray();
        }

        private void Require(bool condition, string refusal)
        {
            if (!_isOpen || !condition)
            {
                throw new ArgumentOutOfRangeException("data", _isOpen ? refusal : "no upload started");
            }
        }

        private static uint Number(byte[] data, int index, int count)
        {
            return data.Skip(index).Take(count).Aggregate(0u, (value, b) => (value << 8) | b);
        }
    }
}
