using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.Instrument.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.Views
{
    /// <summary>
    /// The Instrument ribbon tab; the shell finds it by its name, Instrument.
    /// </summary>
    public partial class InstrumentRibbonTabView : Fluent.RibbonTabItem, IRegionMemberLifetime
    {
        public InstrumentRibbonTabView(InstrumentRibbonTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// Always true, so the tab stays in its region when deactivated.
        /// </summary>
        public bool KeepAlive
        {
            get { return true; }
        }
    }
}
