namespace Talrarel.KorDss.Modules.Home.Services
{
    /// <summary>
    /// Contracts for a Message Handler Service
    /// </summary>
    public interface IHomeMessageHandlerService
    {
        /// <summary>
        /// Registers this instance.
        /// </summary>
        void Register();

        /// <summary>
        /// Unregisters this instance.
        /// </summary>
        void Unregister();
    }
}
