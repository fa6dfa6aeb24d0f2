namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class CodeVersion
    {
        public CodeVersion(ushort major, ushort minor, ushort subMinor)
        {
            Major = major;
            Minor = minor;
            SubMinor = subMinor;
        }

        /// <summary>
        /// Version identifiers that can be used to reconstruct a CodeVersion.
        /// </summary>
        public ushort Major { get; private set; }
        public ushort Minor { get; private set; }
        public ushort SubMinor { get; private set; }

        public override string ToString()
        {
            return Major + "." + Minor + "." + SubMinor;
        }

        /// <summary>
        /// Provides functionality for comparing two CodeVersions for equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Any object whose ToString text matches counts as equal, including objects of other
            // types.
            return obj != null && obj.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            // Hash code uses the same text as Equals, so equal versions hash alike.
            return ToString().GetHashCode();
        }
    }
}
