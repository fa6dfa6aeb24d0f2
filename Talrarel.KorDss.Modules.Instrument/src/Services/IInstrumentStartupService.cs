namespace Talrarel.KorDss.Modules.Instrument.Services
{
    /// <summary>
    /// This interface is used to define the start up service of the Instrument module.
    /// </summary>
    public interface IInstrumentStartupService
    {
        #region Methods

        /// <summary>
        /// Starts up the Instrument module.
        /// </summary>
        void Startup();

        #endregion Methods
    }
}
