// Stand-in for the real handheld: its SD card as the ElroLin file commands see it. The directories
// a:\data, a:\sites and a:\langs hold files by name; one of them is the current directory, which
// the listing, get, put and delete commands act on. A get reads a file in chunks after a get-start,
// and a put writes one in chunks after a put-start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace HandheldStandIn
{
    /// <summary>
    /// The handheld's files, by directory and name.
    /// </summary>
    public class StandInFileSystem
    {
        private readonly Dictionary<string, SortedDictionary<string, Tuple<DateTime, byte[]>>> _directories = new[] { @"a:\data", @"a:\sites", @"a:\langs" }
            .ToDictionary(d => d, d => new SortedDictionary<string, Tuple<DateTime, byte[]>>(StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase);
        private string _current = @"a:\data";
        private byte[] _reading;
        private string _putName;
        private int _putSize, _putChunk;
        private List<byte> _putData;

        /// <summary>
        /// Writes a file, replacing one of that name.
        /// </summary>
        public void Write(string directory, string name, byte[] contents)
        {
            _directories[directory][name] = Tuple.Create(DateTime.Now, contents);
        }

        /// <summary>
        /// The contents of a file; null where there is none.
        /// </summary>
        public byte[] Read(string directory, string name)
        {
            Tuple<DateTime, byte[]> file;
            return _directories[directory].TryGetValue(name, out file) ? file.Item2 : null;
        }

        /// <summary>
        /// The names of the files in a directory, in listing order.
        /// </summary>
        public IList<string> Names(string directory)
        {
            return _directories[directory].Keys.ToList();
        }

        /// <summary>
        /// Set current directory: the ASCII path of one of the directories.
        /// </summary>
        internal void ChangeDirectory(byte[] data)
        {
            var path = Encoding.ASCII.GetString(data);
            if (!_directories.ContainsKey(path))
            {
                throw new ArgumentOutOfRangeException("data", "no directory " + path);
            }
            _current = path;
        }

        /// <summary>
        /// Directory entry n (a big-endian int counting from 1) of the current directory:
        /// "name, created, modified, size bytes".
        /// </summary>
        internal byte[] Entry(byte[] data)
        {
            var index = ToInt(data) - 1;
            var files = _directories[_current];
            if (index < 0 || index >= files.Count)
            {
                throw new ArgumentOutOfRangeException("data", "no directory entry " + (index + 1));
            }
            var file = files.ElementAt(index);
            var written = file.Value.Item1.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Encoding.ASCII.GetBytes(file.Key + ", " + written + ", " + written + ", " + file.Value.Item2.Length + " bytes");
        }

        /// <summary>
        /// Get-start: readies the file named in ASCII for reading and answers its size (big-endian
        /// int).
        /// </summary>
        internal byte[] GetStart(byte[] data)
        {
            var name = Encoding.ASCII.GetString(data);
            _reading = Read(_current, name);
            if (_reading == null)
            {
                throw new ArgumentOutOfRangeException("data", "no file " + name);
            }
            return ElroLinFrame.BigEndian((uint)_reading.Length, 4);
        }

        /// <summary>
        /// Get-next: chunk n (a big-endian int) of the file being read, chunkSize bytes of it after
        /// the echoed chunk number.
        /// </summary>
        internal byte[] GetNext(byte[] data, int chunkSize)
        {
            var index = ToInt(data);
            if (_reading == null || index < 0 || (long)index * chunkSize >= _reading.Length)
            {
                throw new ArgumentOutOfRangeException("data", "no chunk " + index);
            }
            return data.Concat(_reading.Skip(index * chunkSize).Take(chunkSize)).ToArray();
        }

        /// <summary>
        /// Put-start: the size (big-endian int) and ASCII name of a file to write into the current
        /// directory; an empty file is written at once.
        /// </summary>
        internal void PutStart(byte[] data)
        {
            if (data.Length < 5)
            {
                throw new ArgumentOutOfRangeException("data", "no file name");
            }
            _putSize = ToInt(data.Take(4).ToArray());
            _putName = Encoding.ASCII.GetString(data, 4, data.Length - 4);
            _putData = new List<byte>();
            _putChunk = 0;
            PutEnd();
        }

        /// <summary>
        /// Put-next: chunk n (a big-endian int) of the file being written, then its bytes; chunks come
        /// in order, and the file is written when all its bytes are in.
        /// </summary>
        internal void PutNext(byte[] data)
        {
            if (_putData == null || data.Length < 4 || ToInt(data.Take(4).ToArray()) != _putChunk || _putData.Count + data.Length - 4 > _putSize)
            {
                throw new ArgumentOutOfRangeException("data", "chunk out of order");
            }
            _putData.AddRange(data.Skip(4));
            _putChunk++;
            PutEnd();
        }

        /// <summary>
        /// Delete: removes the file named in ASCII from the current directory.
        /// </summary>
        internal void Delete(byte[] data)
        {
            if (!_directories[_current].Remove(Encoding.ASCII.GetString(data)))
            {
                throw new ArgumentOutOfRangeException("data", "no such file");
            }
        }

        private void PutEnd()
        {
            if (_putData.Count == _putSize)
            {
                Write(_current, _putName, _putData.ToArray());
                _putData = null;
            }
        }

        private static int ToInt(byte[] data)
        {
            if (data.Length != 4)
            {
                throw new ArgumentOutOfRangeException("data", "not a four-byte number");
            }
            return (data[0] << 24) | (data[1] << 16) | (data[2] << 8) | data[3];
        }
    }
}
