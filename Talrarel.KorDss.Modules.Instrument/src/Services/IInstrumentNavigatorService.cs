namespace Talrarel.KorDss.Modules.Instrument.Services
{
    /// <summary>
    /// This interface defines a service to navigate in the Instrument module.
    /// </summary>
    public interface IInstrumentNavigatorService
    {
        #region Methods

        /// <summary>
        /// Closes the overlay control, if it's open.
        /// </summary>
        void CloseOverlay();

        /// <summary>
        /// Navigates to the instrument map.
        /// </summary>
        void NavigateToInstrumentMap();

        #endregion Methods
    }
}
