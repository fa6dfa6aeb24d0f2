namespace Talrarel.ElroLin.Communication.DataStructures
{
    /// <summary>
    /// Uses MAJOR.MINOR versioning to encapsulate hardware version.
    /// </summary>
    public class HardwareVersion
    {
        public HardwareVersion(ushort major, ushort minor)
        {
            Major = major;
            Minor = minor;
        }

        /// <summary>
        /// Gets the major version number.
        /// </summary>
        public ushort Major { get; private set; }

        /// <summary>
        /// Gets the minor version number.
        /// </summary>
        public ushort Minor { get; private set; }

        /// <summary>
        /// Gives text such as 2.1.
        /// </summary>
        public override string ToString()
        {
            return Major + "." + Minor;
        }
    }
}
