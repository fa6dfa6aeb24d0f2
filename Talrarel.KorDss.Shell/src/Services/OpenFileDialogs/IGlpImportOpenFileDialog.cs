namespace Talrarel.KorDss.Shell.Services.OpenFileDialogs
{
    /// <summary>
    /// The file dialog that picks GLP files (*.gxml) to import.
    /// </summary>
    public interface IGlpImportOpenFileDialog : IImportOpenFileDialog
    {
    }
}
