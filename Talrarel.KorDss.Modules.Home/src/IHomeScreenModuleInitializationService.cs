namespace Talrarel.KorDss.Modules.Home
{
    /// <summary>
    /// Contract for Hoem Screen Module Initialization Service.
    /// </summary>
    public interface IHomeScreenModuleInitializationService
    {
        /// <summary>Starts the Home Screen services and message handlers.</summary>
        void Startup();
    }
}
