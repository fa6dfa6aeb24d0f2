namespace Talrarel.KorDss.Shell.Services.OpenFileDialogs
{
    /// <summary>
    /// The file dialog that picks instrument configuration files (*.cxml) to import.
    /// </summary>
    public interface IInstrumentConfigImportOpenFileDialog : IImportOpenFileDialog
    {
    }
}
