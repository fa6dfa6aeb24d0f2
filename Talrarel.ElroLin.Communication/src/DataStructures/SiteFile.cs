/*
 * Pairs a file name with its byte contents, storing the array reference unchanged.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class SiteFile
    {
        public SiteFile(string name, byte[] contents)
        {
            Name = name;
            Contents = contents;
        }

        public string Name { get; private set; }
        public byte[] Contents { get; private set; }
    }
}
