/*
 * File picker: read FileNames after ShowDialog returns its nullable result.
 */
namespace Talrarel.KorDss.Shell.Services.OpenFileDialogs
{
    public interface IImportOpenFileDialog
    {
        bool? ShowDialog();
        string[] FileNames { get; }
    }
}
