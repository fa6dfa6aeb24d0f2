/*
 * Hosts the instrument template page. The constructor-supplied view model becomes the DataContext.
 * KeepAlive returns true, so Prism keeps this instance in its region instead of removing it when
 * the view is deactivated.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views.DeviceConfigPages
{
    /// <summary>
    /// Interaction logic for InstrumentTemplateView.xaml
    /// </summary>
    public partial class InstrumentTemplateView : UserControl, IRegionMemberLifetime
    {
        #region :: ctor ::
        public InstrumentTemplateView(
            InstrumentTemplateViewModel instrumentTemplateViewModel)
        {
            InitializeComponent();
            DataContext = instrumentTemplateViewModel;
        }
        #endregion

        public bool KeepAlive
        {
            get { return true; }
        }
    }
}
