namespace Talrarel.KorDss.Shell.Services.Importers
{
    /// <summary>
    /// Starts the import of GLP files (*.gxml).
    /// </summary>
    public interface IGlpImporterLauncher : IImporterLauncher
    {
    }
}
