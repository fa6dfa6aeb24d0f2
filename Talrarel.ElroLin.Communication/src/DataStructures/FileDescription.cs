/*
 * Holds a file Name and its int Size as internal fields.
 */
namespace Talrarel.ElroLin.Communication.DataStructures {
    internal struct FileDescription {
        internal string Name;
        internal int Size;
    }
}
