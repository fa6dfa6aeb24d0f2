using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommonServiceLocator;
using HandheldStandIn;
using KorDss.TestSupport;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.UnityExtensions;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Glp.Domain;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;
using Talrarel.KorDss.Modules.Glp.ViewModels;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Unity;
using Unity.Lifetime;
using Xunit;

// Every module points the program's one data folder (CommonConst.DataDirectoryPath) at its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.Modules.Glp.Tests
{
    /// <summary>
    /// The program as the bootstrapper starts it, on a copy of the seed database in a data folder of
    /// its own: the shell's registrations and the shell window's regions, then the GLP module loaded
    /// by the type the bootstrapper names and initialized by Prism. The stand-in serial bus takes
    /// the place of the WMI serial scanner, watchers and ports. With no window to show them in,
    /// pop-ups are kept and calls are dispatched on the calling thread.
    /// </summary>
    internal sealed class GlpModule : IDisposable, IPopupManager
    {
        public readonly string DataPath = Path.Combine(Path.GetTempPath(), "KorDss.Glp.Tests", Guid.NewGuid().ToString("N"));
        public readonly StandInSerialBus Bus = new StandInSerialBus();
        public readonly IUnityContainer Container = new UnityContainer();
        public readonly List<object> Popups = new List<object>();
        private readonly string _userDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public GlpModule()
        {
            CommonConst.DataDirectoryPath = DataPath;
            CommonConst.UserLanguageDirectoryPath = Path.Combine(DataPath, CommonConst.LanguagesDirectoryName);
            CommonConst.FirmwareDirectoryPath = Path.Combine(DataPath, "DeviceFirmwareFiles");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(DataPath, "User"));
            new DirectoryInitializer(CommonConst.UserLanguageDirectoryPath).Initialize();
            new DirectoryInitializer(CommonConst.FirmwareDirectoryPath).Initialize();
            // The copy of the seed database that the start makes, migrated.
            var paths = new PathProvider();
            Directory.CreateDirectory(paths.DataFilesPath);
            File.Copy(paths.BackupDatabaseFilePath, paths.DatabaseFilePath);
            new DbMigrator(paths).MigrateIfNeededToNewerSchema();

            new ShellContainerExtensionService().AddInterceptorExtension(Container);
            Container.AddExtension(new SerialBusInPlaceOfWmi(Bus));
            // The shell's registrations, as the bootstrapper makes them (the service is internal to
            // the shell).
            var registration = typeof(ShellContainerExtensionService).Assembly.GetType("Talrarel.KorDss.Shell.Services.ShellContainerRegistrationService", true);
            registration.GetMethod("RegisterDependencies").Invoke(Activator.CreateInstance(registration, new TranslationServiceInitializer().GetLocalization()), new object[] { Container });
            // Externally controlled: the rig disposes the container, not the container the rig.
            Container.RegisterInstance<IPopupManager>(this, new ExternallyControlledLifetimeManager());
            Container.RegisterType<IDispatcher, CallingThreadDispatcher>();
            var regionManager = new RegionManager();
            foreach (var name in new[] { "RibbonRegion", "NavigatorRegion", "NavigatorRegion2" })
            {
                regionManager.Regions.Add(new SingleActiveRegion { Name = name });
            }
            Container.RegisterInstance<IRegionManager>(regionManager);
            Container.Resolve<ISettingsManager>().ExportDirectory = ExportDirectory = Directory.CreateDirectory(Path.Combine(DataPath, "Exports")).FullName;

            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(Container));
            new ModuleInitializer(ServiceLocator.Current).Initialize(new ModuleInfo
            {
                ModuleName = "GlpModule",
                ModuleType = "Talrarel.KorDss.Modules.Glp.GlpViewerModuleRoot, Talrarel.KorDss.Modules.Glp, Version=" + FileVersionInfo.GetVersionInfo(typeof(GlpViewerModuleRoot).Assembly.Location).FileVersion + ", Culture=neutral, PublicKeyToken=null"
            });
        }

        public string ExportDirectory { get; private set; }

        public IPathProvider Paths
        {
            get { return Container.Resolve<IPathProvider>(); }
        }

        /// <summary>
        /// Connects the handheld plugged in through the shell's connection manager and syncs it,
        /// waiting until the sync ends as completed.
        /// </summary>
        public void ConnectAndSync()
        {
            var ended = new List<SyncEndedType>();
            var signal = new ManualResetEvent(false);
            Container.Resolve<ISyncDataProvider>().SyncEnded += (type, device) => { ended.Add(type); signal.Set(); };
            var connectionManager = Container.Resolve<IConnectionManager>();
            Assert.True(Task.Run(() => connectionManager.ConnectToDevice(Container.Resolve<IDeviceProvider>().Scan().Single())).Wait(TimeSpan.FromSeconds(20)), "the handheld did not connect");
            Assert.True(connectionManager.StartSync());
            Assert.True(signal.WaitOne(TimeSpan.FromSeconds(30)), "the sync did not end");
            Assert.Equal(SyncEndedType.Completed, Assert.Single(ended));
        }

        /// <summary>
        /// The stored calibration records, read in one unit of work.
        /// </summary>
        public IList<CalibrationInfoEntity> Records()
        {
            using (var unitOfWork = Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                return Container.Resolve<ICalibrationInfoRepository>().GetAll(unitOfWork.Session);
            }
        }

        /// <summary>
        /// The record selection as its overlay opens, which tells its view model it was navigated
        /// to. The ribbon's button cannot open it here: under Mono a region cannot activate or
        /// remove a view, as it compares views with DependencyObject.Equals, which Mono's
        /// WindowsBase leaves unimplemented.
        /// </summary>
        public SelectGlpDataViewModel OpenSelection()
        {
            var selection = Container.Resolve<SelectGlpDataViewModel>();
            selection.OnNavigatedTo(null);
            return selection;
        }

        /// <summary>
        /// Every stored record chosen and applied in the record selection: the viewer's records,
        /// which the ribbon exports.
        /// </summary>
        public IList<HandheldDescription> Chosen()
        {
            var selection = OpenSelection();
            selection.IsSelectAllEnabled = true;
            selection.ApplyDataSelectionWindowDialog.Execute(null);
            return Container.Resolve<IGlpViewerManager>().HandheldList;
        }

        public void Dispose()
        {
            Container.Dispose();
            SQLiteConnection.ClearAllPools();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _userDataHome);
            Directory.Delete(DataPath, true);
        }

        public void Show(IOkNotification notification)
        {
            Popups.Add(notification);
        }

        public void EnqueueOkMessage(string title, string message)
        {
            Popups.Add(message);
        }

        public void Show(IYesNoNotification notification) { }
        public void ShowWaitScreen() { }
        public void UpdateWaitScreenText(string text) { }
        public void HideWaitScreen() { }
        public void ShowPopupInterval(string title, TimeSpan minInterval, TimeSpan maxInterval, TimeSpan defaultInterval, Action<TimeSpan> successCallback) { }
        public void ShowYesNoMessage(string title, string message, Action<bool> responseCallback) { }
        public void ShowYesNoMessage(string title, string message, Action onYes, Action onNo) { }
        public void ShowTextEnterPopup(string title, Action<string> callback) { }
    }
}
