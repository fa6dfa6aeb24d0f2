/*
 * Defines a single-method contract for opening a file given its name.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    public interface IFileOpener
    {
        void OpenFile(string filename);
    }
}
