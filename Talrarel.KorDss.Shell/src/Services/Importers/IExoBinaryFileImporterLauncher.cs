namespace Talrarel.KorDss.Shell.Services.Importers
{
    /// <summary>
    /// Starts the import of measured data files (*.bin).
    /// </summary>
    public interface IExoBinaryFileImporterLauncher : IImporterLauncher
    {
    }
}
