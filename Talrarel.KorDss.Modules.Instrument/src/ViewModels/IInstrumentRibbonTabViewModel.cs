using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Wpf.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    /// <summary>
    /// This interface defines the viewmodel of the instrument ribbon tab.
    /// </summary>
    public interface IInstrumentRibbonTabViewModel
    {
        /// <summary>
        /// Turns the instrument ribbon tab on or off as a whole.
        /// </summary>
        bool InstrumentRibbonTabEnabled { get; set; }
    }
}
