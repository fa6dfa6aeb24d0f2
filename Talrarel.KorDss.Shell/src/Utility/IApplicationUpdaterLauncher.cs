namespace Talrarel.KorDss.Shell.Utility
{
    /// <summary>
    /// Attempts to invoke the Application Updater.
    /// </summary>
    public interface IApplicationUpdaterLauncher
    {
        void TryLaunch();
    }
}
