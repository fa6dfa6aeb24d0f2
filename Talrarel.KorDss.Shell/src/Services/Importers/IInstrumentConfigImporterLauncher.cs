namespace Talrarel.KorDss.Shell.Services.Importers
{
    /// <summary>
    /// Starts the import of instrument configuration files (*.cxml).
    /// </summary>
    public interface IInstrumentConfigImporterLauncher : IImporterLauncher
    {
    }
}
