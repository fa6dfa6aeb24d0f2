namespace Talrarel.KorDss.Shell.Services.OpenFileDialogs
{
    /// <summary>
    /// The file dialog that picks measured data files (*.bin) to import.
    /// </summary>
    public interface IExoBinaryFileImportOpenFileDialog : IImportOpenFileDialog
    {
    }
}
