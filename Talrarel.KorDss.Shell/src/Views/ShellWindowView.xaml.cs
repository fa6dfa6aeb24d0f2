using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Navigation;
using GalaSoft.MvvmLight.Messaging;
using Fluent;
using Xceed.Wpf.Toolkit;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Shell.Helpers;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.KorDss.Shell.ViewModels;

namespace Talrarel.KorDss.Shell.Views
{
    public class ShellWindowView : RibbonWindow, IComponentConnector
    {
    #region Data
        private const int DefaultApplicationIndex = -1;
        private readonly ILicenseFeatureSetManager _licenseFeatureSetManager;
        private readonly IApplication _applicationWrapper;
        private readonly IMessenger _messenger;
        private readonly ISettingsManager _settingsPropertiesManager;
        private readonly IWindow _window;
        private readonly IWizardViewModel _wizardViewModel;
        private readonly IDriverIntializer _driverIntializer;
        private readonly IApplicationUpdaterLauncher _applicationUpdaterLauncher;
        private readonly ShellWindowViewModel _shellViewModel;

        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Grid LayoutRoot;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal RowDefinition RibbonRow;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal RowDefinition ClientRow;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal RowDefinition StatusBarRow;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ContentControl NavigatorRegion2;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        public Ribbon ApplicationRibbon;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Backstage TheBackstage;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal BackstageTabControl backstageTabControl;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal IconnedBackstageTabItem AboutTabItem;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Grid ClientArea;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ColumnDefinition NavigationColumn;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ColumnDefinition WorkspaceColumn;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Grid NavigationPane;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal RowDefinition Navigator;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal RowDefinition TaskButtons;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ContentControl NavigatorRegion;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ItemsControl TaskButtonRegion;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal ContentControl WorkspaceRegion;
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal DockPanel StatusBarDockPanel;
        private bool _contentLoaded;
    #endregion

        public ShellWindowView(
            ILicenseFeatureSetManager licenseFeatureSetManager,
            ShellWindowViewModel shellViewModel,
            ISettingsManager settingsPropertiesManager,
            IWindow window,
            IApplication applicationWrapper,
            IMessenger messenger,
            IWizardViewModel wizardViewModel,
            IDriverIntializer driverIntializer,
            IApplicationUpdaterLauncher applicationUpdaterLauncher)
        {
            _driverIntializer = driverIntializer;
            _applicationUpdaterLauncher = applicationUpdaterLauncher;
            _wizardViewModel = wizardViewModel;
            _applicationWrapper = applicationWrapper;
            _messenger = messenger;
            _window = window;
            _licenseFeatureSetManager = licenseFeatureSetManager;

            _settingsPropertiesManager = settingsPropertiesManager;
            _shellViewModel = shellViewModel;
            InitializeComponent();
            DataContext = _shellViewModel;

            _messenger.Register<ShutdownApplicationMessage>(this, HandleShutdownApplicationMessage);
            _messenger.Register<NavigateToViewDataRibbonItemMessage>(this, HandleNavigateToViewDataRibbonItemMessage);
            _messenger.Register<NavigateToGlpRibbonItemMessage>(this, HandleNavigateToGlpRibbonItemMessage);
            _messenger.Register<NavigateToConfigInstrumentRibbonItemMessage>(this, HandleNavigateToConfigInstrumentRibbonItemMessage);
            _messenger.Register<NavigateToInstrumentRibbonItemMessage>(this, HandleNavigateToInstrumentRibbonItemMessage);
            _messenger.Register<NavigateToHomeRibbonItemMessage>(this, HandleNavigateToHomeRibbonItemMessage);
        }

        #region event handlers

        private void OnHyperlinkRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.AbsoluteUri);
        }

        #region event handlers
        private void HandleNavigateToHomeRibbonItemMessage(NavigateToHomeRibbonItemMessage obj)
        {
            int idx = FindRibbonIndex("Homescreen");
            if (idx > DefaultApplicationIndex)
            {
                ApplicationRibbon.SelectedTabIndex = idx;
            }
        }

        private void HandleNavigateToConfigInstrumentRibbonItemMessage(NavigateToConfigInstrumentRibbonItemMessage obj)
        {
            int idx = FindRibbonIndex("Instrumenttemplates");
            if (idx > DefaultApplicationIndex)
            {
                ApplicationRibbon.SelectedTabIndex = idx;
            }
        }

        private void HandleNavigateToInstrumentRibbonItemMessage(NavigateToInstrumentRibbonItemMessage obj)
        {
            int idx = FindRibbonIndex("Instrument");
            if (idx > DefaultApplicationIndex)
            {
                ApplicationRibbon.SelectedTabIndex = idx;
            }
        }

        private void HandleNavigateToGlpRibbonItemMessage(NavigateToGlpRibbonItemMessage message)
        {
            int idx = FindRibbonIndex("Glpviewer");
            if (idx > DefaultApplicationIndex)
            {
                ApplicationRibbon.SelectedTabIndex = idx;
            }
        }

        private void HandleNavigateToViewDataRibbonItemMessage(NavigateToViewDataRibbonItemMessage message)
        {
            int idx = FindRibbonIndex("Viewdata");
            if (idx > DefaultApplicationIndex)
            {
                ApplicationRibbon.SelectedTabIndex = idx;
            }
        }
#endregion

        public void ApplicationRibbonSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                _messenger.Send(new NavigateToModuleMessage(e.AddedItems[0].ToString()));
            }
        }

        public void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            _shellViewModel.Dispose();
            _applicationUpdaterLauncher.TryLaunch();
            _applicationWrapper.Shutdown();
        }

        private void HandleShutdownApplicationMessage(ShutdownApplicationMessage message)
        {
            _applicationWrapper.Shutdown();
        }

        private int FindRibbonIndex(string headerString)
        {
            var requestedWindow =
                ApplicationRibbon.Tabs.FirstOrDefault(p => p.Name.ToLower().Equals(headerString.ToLower()));
            if (requestedWindow != null)
            {
                return ApplicationRibbon.Tabs.IndexOf(requestedWindow);
            }
            return DefaultApplicationIndex;
        }

        #endregion event handlers

        #region misc methods

        public void ShellWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!_settingsPropertiesManager.FirstTimeStartup)
            {
                return;
            }
            _settingsPropertiesManager.FirstTimeStartup = false;
            _settingsPropertiesManager.Save();
            _driverIntializer.TryCopyDriverFilesToInfDirectory();
            StartUpWizard();
        }

        private void StartUpWizard()
        {
            var wizard = Resources["_wizard"] as Wizard;
            if (wizard != null)
            {
                wizard.CancelButtonContent = "Close";
                wizard.DataContext = _wizardViewModel;
                wizard.CurrentPage = wizard.Items[0] as WizardPage;
                _window.Content = wizard;
                _window.Width = 640;
                _window.Height = 540;
                _window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

                var binding = new Binding { Source = DataContext, Path = new PropertyPath("WindowTitle") };
                _window.SetBinding(Window.TitleProperty, binding);

                _wizardViewModel.ResetSettings();
                _window.ShowDialog();
            }
        }

        public void _wizard_OnFinish(object sender, RoutedEventArgs e)
        {
            _licenseFeatureSetManager.RefreshLicensedFeatureSet();
        }

        private void ApplicationRibbon_OnIsMinimizedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ApplicationRibbon.IsMinimized)
            {
                ApplicationRibbon.IsMinimized = false;
            }
        }

        #endregion misc methods

        #region backstage

        private void BackstageTabItemLoaded(object sender, RoutedEventArgs e)
        {
            if (_shellViewModel != null)
            {
                _shellViewModel.AboutViewModel.OnNavigatedTo();
            }
        }

        private void BackstageShouldClose_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            var clickedItem = sender as IconnedBackstageTabItem;
            if (clickedItem == null)
            {
                return;
            }
            PopupService.RaiseDismissPopupEventAsync(clickedItem, DismissPopupMode.Always);
        }

        private void TheBackstage_OnIsOpenChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is bool))
            {
                return;
            }

            bool showPane = (bool)e.NewValue;
            if (showPane)
            {
                SetAboutSelected();
            }
            else
            {
                UpdateImportState();
            }
        }

        private void SetAboutSelected()
        {
            backstageTabControl.SelectedItem = AboutTabItem;
        }

        private void UpdateImportState()
        {
            _shellViewModel.ImportViewModel.OnClose();
        }

        #endregion backstage

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }

            _contentLoaded = true;
            var resourceLocater = new Uri("/KorDSS;component/views/shellwindowview.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal Delegate _CreateDelegate(Type delegateType, string handler)
        {
            return Delegate.CreateDelegate(delegateType, this, handler);
        }


        [
            EditorBrowsable(EditorBrowsableState.Never),
            DebuggerNonUserCode,
            GeneratedCode("PresentationBuildTasks", "4.0.0.0"),
            SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
            SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily"),
            SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")
        ]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            int num = connectionId;

            switch (num)
            {
                case 1:
                    ((ShellWindowView)(target)).Closing += MetroWindow_Closing;
                    ((ShellWindowView)(target)).Loaded += ShellWindow_OnLoaded;
                    break;
                case 2:
                    ((Wizard)(target)).Finish += _wizard_OnFinish;
                    break;
                case 3:
                    ((WizardPage)(target)).Loaded += FrameworkElement_OnLoaded;
                    break;
                case 4:
                    ((WizardPage)(target)).Loaded += Page1Loaded;
                    break;
                case 5:
                    ((Hyperlink)(target)).RequestNavigate += OnHyperlinkRequestNavigate;
                    break;
                case 6:
                    LayoutRoot = ((Grid)(target));
                    break;
                case 7:
                    RibbonRow = ((RowDefinition)(target));
                    break;
                case 8:
                    ClientRow = ((RowDefinition)(target));
                    break;
                case 9:
                    StatusBarRow = ((RowDefinition)(target));
                    break;
                case 10:
                    NavigatorRegion2 = ((ContentControl)(target));
                    break;
                case 11:
                    ApplicationRibbon = ((Ribbon)(target));
                    ApplicationRibbon.IsMinimizedChanged += ApplicationRibbon_OnIsMinimizedChanged;
                    ApplicationRibbon.SelectedTabChanged += ApplicationRibbonSelectionChanged;
                    break;
                case 12:
                    TheBackstage = ((Backstage)(target));
                    TheBackstage.IsOpenChanged += TheBackstage_OnIsOpenChanged;
                    break;
                case 13:
                    backstageTabControl = ((BackstageTabControl)(target));
                    break;
                case 14:
                    AboutTabItem = ((IconnedBackstageTabItem)(target));
                    AboutTabItem.Loaded += BackstageTabItemLoaded;
                    break;
                case 15:
                    ClientArea = ((Grid)(target));
                    break;
                case 16:
                    NavigationColumn = ((ColumnDefinition)(target));
                    break;
                case 17:
                    WorkspaceColumn = ((ColumnDefinition)(target));
                    break;
                case 18:
                    NavigationPane = ((Grid)(target));
                    break;
                case 19:
                    Navigator = ((RowDefinition)(target));
                    break;
                case 20:
                    TaskButtons = ((RowDefinition)(target));
                    break;
                case 21:
                    NavigatorRegion = ((ContentControl)(target));
                    break;
                case 22:
                    TaskButtonRegion = ((ItemsControl)(target));
                    break;
                case 23:
                    WorkspaceRegion = ((ContentControl)(target));
                    break;
                case 24:
                    StatusBarDockPanel = ((DockPanel)(target));
                    break;
                default:
                    _contentLoaded = true;
                    break;
            }
        }

        private void FrameworkElement_OnLoaded(object sender, RoutedEventArgs e)
        {
            _wizardViewModel.CanGoNext = true;
        }

        private void Page1Loaded(object sender, RoutedEventArgs e)
        {
            _wizardViewModel.EnablePremiumMode = _wizardViewModel.EnablePremiumMode;
        }
    }
}
