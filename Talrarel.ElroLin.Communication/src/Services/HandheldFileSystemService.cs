/*
 * Reads, writes, deletes and lists files on one handheld, identified by an address, through two
 * commander objects. Every public operation takes the lock, sets the device's current directory
 * and then issues its file commands, so a directory change and the commands that depend on it
 * never interleave with another caller's. Reads ask for the file size, work out how many chunks
 * the device's maximum data size implies, and fetch the chunks by index. Writes announce the size
 * and then send indexed chunks. When a read is cancelled it returns an empty result rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Exceptions;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class HandheldFileSystemService : IHandheldFileSystemService
    {
        /// <summary>
        /// Maps each directory choice to its path on the device; NavigateToDirectory throws
        /// KeyNotFoundException for a value missing here.
        /// </summary>
        private readonly Dictionary<HandheldDirectory, string> _directoryPaths = new Dictionary<HandheldDirectory, string>
        {
            {HandheldDirectory.Data, @"a:\data"},
            {HandheldDirectory.Sites, @"a:\sites"},
            {HandheldDirectory.Languages, @"a:\langs"}
        };

        private readonly uint _address;
        private readonly IHandheldCommander _handheldCommander;
        private readonly ICommonCommander _commonCommander;
        /// <summary>
        /// Guards the device's current directory, which each operation changes before using it.
        /// </summary>
        private readonly object _gate = new object();

        public HandheldFileSystemService(uint address, IHandheldCommander handheldCommander, ICommonCommander commonCommander)
        {
            _address = address;
            _handheldCommander = handheldCommander;
            _commonCommander = commonCommander;
        }

        /// <summary>
        /// Returns an empty stream, not an exception, if cancellation is seen before or during the
        /// read; a missing file surfaces as FileNotFoundException from GetFileData.
        /// </summary>
        public MemoryStream OpenFile(string name, HandheldDirectory directory, CancellationToken cancelationToken)
        {
            var stream = new MemoryStream();

            lock (_gate)
            {
                if (cancelationToken.IsCancellationRequested)
                {
                    return stream;
                }

                NavigateToDirectory(directory);

                if (cancelationToken.IsCancellationRequested)
                {
                    return stream;
                }

                stream = GetFileStream(name, cancelationToken);
            }

            return stream;
        }

        private void NavigateToDirectory(HandheldDirectory directory)
        {
            _handheldCommander.SetCurrentDirectory(_address, _directoryPaths[directory]);
        }

        private MemoryStream GetFileStream(string filename, CancellationToken cancelationToken)
        {
            var fileStream = new MemoryStream();
            var writer = new BinaryWriter(fileStream);

            var fileData = GetFileData(filename, cancelationToken);

            writer.Write(fileData);
            writer.Flush();
            // Rewinds so the caller reads from the first byte.
            fileStream.Position = 0;
            return fileStream;
        }

        private byte[] GetFileData(string filename, CancellationToken cancelationToken)
        {
            var fileSize = GetFileSize(filename);

            // A negative size from the start command is taken to mean the file does not exist.
            if (fileSize < 0)
            {
                throw new FileNotFoundException(filename);
            }

            // Zero-length files need no chunk requests.
            if (fileSize == 0 || cancelationToken.IsCancellationRequested)
            {
                return new byte[0];
            }

            var numberOfDataChunks = CalculateNumberOfFileDataChunks(fileSize);

            var allData = new List<byte>();

            for (var i = 0; i < numberOfDataChunks; i++)
            {
                // Cancelling mid-transfer discards the chunks already read.
                if (cancelationToken.IsCancellationRequested)
                {
                    return new byte[0];
                }

                var dataChunk = GetFileDataChunk(i);

                // The first four bytes of each chunk are dropped, and only the rest is kept as
                // file content.
                allData.AddRange(dataChunk.Skip(4));
            }

            return allData.ToArray();
        }

        private int GetFileSize(string filename)
        {
            return _handheldCommander.GetFileGetStart(_address, filename);
        }

        private int CalculateNumberOfFileDataChunks(int fileSize)
        {
            // The chunk size is the device's maximum data size, queried on each call.
            var fileDataChunkSize = GetFileDataChunkSize();

            var numberOfFileDataChunks = fileSize / fileDataChunkSize;

            // Rounds up: 1000 bytes with a chunk size of 256 gives 3 full chunks plus 1 for the
            // 232 left over, so 4.
            if (fileSize % fileDataChunkSize != 0)
            {
                numberOfFileDataChunks++;
            }

            return numberOfFileDataChunks;
        }

        private int GetFileDataChunkSize()
        {
            return _commonCommander.GetMaxDataSize(_address);
        }

        private byte[] GetFileDataChunk(int i)
        {
            var dataChunk = _handheldCommander.GetFileGetNext(_address, i);

            // A null chunk aborts the whole read with a general exception.
            if (dataChunk == null)
            {
                throw new Exception("Failed to get file data");
            }

            return dataChunk;
        }

        /// <summary>
        /// Returns the device's answer; false means the file was not deleted, and nothing is thrown
        /// for it here.
        /// </summary>
        public bool TryDeleteFile(string name, HandheldDirectory directory)
        {
            bool deleted;
            lock (_gate)
            {
                NavigateToDirectory(directory);

                deleted = _handheldCommander.SetFileDelete(_address, name);
            }

            return deleted;
        }

        public void SaveFile(string name, byte[] contents, HandheldDirectory directory)
        {
            lock (_gate)
            {
                NavigateToDirectory(directory);

                // Null contents are saved as an empty file: the start command still goes out with
                // size zero, and no chunks follow.
                if (contents == null)
                {
                    contents = new byte[0];
                }

                var fileSize = contents.Length;

                try
                {
                    InitiateFileSend(name, fileSize);

                    SendFile(name, contents, fileSize);
                }
                catch (NakException ex)
                {
                    throw new SdCardFullException("Unable to save " + name + " to the handheld", ex);
                }
            }
        }

        private void SendFile(string name, byte[] contents, int fileSize)
        {
            var dataChunkSize = _commonCommander.GetMaxDataSize(_address);

            var chunkSize = contents.Length;
            // Contents that fit in one packet go as a single chunk of their own length; empty
            // contents give zero chunks.
            var numChunks = contents.Length > 0 ? 1 : 0;

            if (contents.Length > dataChunkSize)
            {
                chunkSize = dataChunkSize;

                // Larger contents are split by ceiling division: 600 bytes with a maximum of 256
                // gives 2 + 1 = 3 chunks at offsets 0, 256 and 512, and the last holds 88 bytes.
                numChunks = contents.Length / dataChunkSize + (contents.Length % dataChunkSize > 0 ? 1 : 0);
            }

            for (var i = 0; i < numChunks; i++)
            {
                var dataStartPosition = i * chunkSize;

                var chunkData = contents.Skip(dataStartPosition).Take(chunkSize).ToArray();

                // Chunk indexes start at zero and are sent in order.
                SendDataChunk(name, new FileChunk(i, chunkData));
            }
        }

        private void InitiateFileSend(string name, int fileSize)
        {
            var sent = _handheldCommander.SetFilePutStart(_address, fileSize, name);

            if (!sent)
            {
                throw new Exception("Unable to save file " + name);
            }
        }

        private void SendDataChunk(string name, FileChunk fileChunk)
        {
            var sent = _handheldCommander.SetFilePutNext(_address, fileChunk);

            if (!sent)
            {
                throw new Exception("Unable to save file " + name);
            }
        }

        public List<string> GetFileNames(HandheldDirectory directory)
        {
            var filenames = new List<string>();
            List<IFileInfo> fileInfos;
            lock (_gate)
            {
                NavigateToDirectory(directory);
                fileInfos = _handheldCommander.GetFileDirectory(_address);
                // Keeps only entries of type DataStructures.FileInfo and drops other IFileInfo
                // kinds. The qualifier is needed because System.IO also defines FileInfo.
                filenames = fileInfos.Where(x => x is DataStructures.FileInfo).Select(x => x.Name).ToList();
            }
            return filenames;
        }
    }
}
