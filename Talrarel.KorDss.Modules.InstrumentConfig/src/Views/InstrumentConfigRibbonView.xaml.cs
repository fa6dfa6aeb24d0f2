using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views
{
    /// <summary>
    /// The instrument templates ribbon tab; the shell finds it by its name, Instrumenttemplates.
    /// </summary>
    public partial class InstrumentConfigRibbonView : Fluent.RibbonTabItem, IRegionMemberLifetime
    {
        public InstrumentConfigRibbonView(IInstruConfigRibbonViewModel viewModel)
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
