namespace Talrarel.ElroLin.Communication.DataStructures
{
    /// <summary>
    /// Describes a file stored in the probe.
    /// </summary>
    public abstract class FileInfoBase : IFileInfo
    {
        protected FileInfoBase(string name, string date, string time)
        {
            Name = name;
            Date = date;
            Time = time;
        }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the date of the file.
        /// </summary>
        public string Date { get; private set; }

        /// <summary>
        /// Gets the time of the file.
        /// </summary>
        public string Time { get; private set; }
    }

    public class DirectoryInfo : FileInfoBase, IFileInfo
    {
        /// <summary>
        /// Directories have empty date and time strings and no size.
        /// </summary>
        public DirectoryInfo(string name)
            : base(name, "", "")
        { }
    }

    /// <summary>
    /// A file with a date, time and size.
    /// </summary>
    public class FileInfo : FileInfoBase, IFileInfo
    {
        public FileInfo(string name, string date, string time, int sizeInBytes)
            : base(name, date, time)
        {
            SizeInBytes = sizeInBytes;
        }
        
        /// <summary>
        /// Gets the size of the file in bytes.
        /// </summary>
        public int SizeInBytes { get; private set; }
    }

}
