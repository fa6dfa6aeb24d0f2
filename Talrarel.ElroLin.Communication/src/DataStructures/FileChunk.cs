namespace Talrarel.ElroLin.Communication.DataStructures
{
    /// <summary>
    /// A chunk of data from a file.
    /// </summary>
    public class FileChunk
    {
        public FileChunk(int index, byte[] data)
        {
            Index = index;
            Data = data;
        }

        /// <summary>
        /// Gets the index specifying where this chunk exists in the file.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Gets the data contained within this file chunk.
        /// </summary>
        public byte[] Data { get; private set; }
    }

}
