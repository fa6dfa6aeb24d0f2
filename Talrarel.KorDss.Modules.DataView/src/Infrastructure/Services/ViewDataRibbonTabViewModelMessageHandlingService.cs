using System.Reflection;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Modules.DataView.Messenging;
using Talrarel.KorDss.Modules.DataView.ViewModels;

namespace Talrarel.KorDss.Infrastructure.Services
{
    /// <summary>
    /// Carries out, through the view data ribbon tab's view model, the navigation that other parts
    /// ask of the view data module: live data, stored data, the stored data filter, and returning
    /// to the module's last screen.
    /// </summary>
    public class ViewDataRibbonTabViewModelMessageHandlingService : IViewDataRibbonTabViewModelMessageHandlingService
    {
        private readonly IMessenger _messenger;
        private readonly ViewDataRibbonTabViewModel _viewDataRibbonTabViewModel;

        public ViewDataRibbonTabViewModelMessageHandlingService(IMessenger messenger, ViewDataRibbonTabViewModel viewDataRibbonTabViewModel)
        {
            _messenger = messenger;
            _viewDataRibbonTabViewModel = viewDataRibbonTabViewModel;
        }

        public void Register()
        {
            _messenger.Register<NavigateViewLiveDataMessage>(this, HandleNavigateViewLiveDataMessage);
            _messenger.Register<NavigateViewStaticDataMessage>(this, HandleNavigateViewStaticDataMessage);
            _messenger.Register<NavigateFilterStaticDataMessage>(this, HandleNavigateFilterStaticDataMessage);
            _messenger.Register<NavigateToModuleMessage>(this, HandleNavigateToModuleMessage);
        }

        public void Unregister()
        {
            _messenger.Unregister(this);
        }

        private void HandleNavigateViewLiveDataMessage(NavigateViewLiveDataMessage message)
        {
            _viewDataRibbonTabViewModel.ShowLiveDataViewCommand.Execute(null);
        }

        private void HandleNavigateViewStaticDataMessage(NavigateViewStaticDataMessage message)
        {
            _viewDataRibbonTabViewModel.ShowStaticDataViewCommand.Execute(null);
        }

        private void HandleNavigateFilterStaticDataMessage(NavigateFilterStaticDataMessage message)
        {
            _viewDataRibbonTabViewModel.SelectSensorDataCommand.Execute(false.ToString());
        }

        private void HandleNavigateToModuleMessage(NavigateToModuleMessage message)
        {
            // The module is meant when the name contains this assembly's name and a dot, e.g.
            // the name of one of its views.
            var moduleName = Assembly.GetExecutingAssembly().GetName().Name;
            if (message.ModuleName.Contains(moduleName + "."))
            {
                _viewDataRibbonTabViewModel.NavigateToLastView();
            }
        }
    }
}
