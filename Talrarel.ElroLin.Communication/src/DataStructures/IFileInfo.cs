/*
 * Gives a read-only view of a file's name, date and time, all as strings.
 */
namespace Talrarel.ElroLin.Communication.DataStructures {
    public interface IFileInfo {
        string Name { get; }
        string Date { get; }
        string Time { get; }
    }
}
