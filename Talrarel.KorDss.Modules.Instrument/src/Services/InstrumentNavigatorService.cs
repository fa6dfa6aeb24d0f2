using System;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.Instrument.Views;

namespace Talrarel.KorDss.Modules.Instrument.Services
{
    /// <summary>
    /// Navigates within the Instrument module through the shell's navigator.
    /// </summary>
    internal class InstrumentNavigatorService : IInstrumentNavigatorService
    {
        private readonly IShellNavigatorService _shellNavigatorService;

        public InstrumentNavigatorService(IShellNavigatorService shellNavigatorService)
        {
            _shellNavigatorService = shellNavigatorService;
        }

        /// <summary>
        /// Closes whatever overlay the shell shows.
        /// </summary>
        public void CloseOverlay()
        {
            _shellNavigatorService.CloseOverlay();
        }

        /// <summary>
        /// Shows the instrument map in the main area; the relative Uri is the name the view is
        /// registered under in the container.
        /// </summary>
        public void NavigateToInstrumentMap()
        {
            var uri = new Uri(typeof(InstrumentMapView).ToString(), UriKind.Relative);
            _shellNavigatorService.MainAreaNavigate(uri);
        }
    }
}
