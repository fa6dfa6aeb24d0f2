namespace Talrarel.KorDss.Modules.Instrument.Services
{
    /// <summary>
    /// This interface is used to define the service to handle .NET messages for the Instrument module.
    /// </summary>
    public interface IInstrumentMessageHandlerService
    {
        /// <summary>
        /// Registers all available .NET messages.
        /// </summary>
        void Register();

        /// <summary>
        /// Unregisters all available .NET messages.
        /// </summary>
        void Unregister();
    }
}
