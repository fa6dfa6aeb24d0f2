/*
 * Builds one test's Unity container with the shell's service graph and offers helpers that drive
 * it as the running program would. The constructor creates folders from the paths CommonConst
 * holds at that moment, and it bakes several of those paths into registrations. The data folder
 * must therefore be set before a ShellServices is constructed. A test then calls WithSeedDatabase
 * if it needs the database, resolves services from Container, calls Connect with a handheld's
 * serial number and then Sync. Bus, Popups and Timers are the same objects the services receive,
 * so tests drive or inspect them directly. Dispose releases the container and SQLite's pooled
 * connections.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GalaSoft.MvvmLight.Messaging;
using HandheldStandIn;
using Microsoft.Practices.Prism.Regions;
using Talrarel.Common.Services;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Serial;
using Talrarel.KorDss.Common.ExtendedClasses;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Wrappers;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Factories;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Shell.Files.IO;
using Talrarel.KorDss.Shell.Files.Paths;
using Talrarel.KorDss.Shell.Helpers;
using Talrarel.KorDss.Shell.Notifications;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Services.Importers;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.KorDss.Shell.ViewModels;
using Talrarel.KorDss.Shell.ViewModels.Settings;
using Talrarel.KorDss.Wpf.Services;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces;
using Talrarel.KorDss.ZenteNo.Factories;
using Talrarel.KorDss.ZenteNo.Services;
using Talrarel.Localization;
using Unity;
using Unity.Lifetime;
using Xunit;
using DataPointsXmlFileProcessor = Talrarel.KorDss.DataAccess.Services.DataPointsXmlFileProcessor;
using IDataPointsXmlFileProcessor = Talrarel.KorDss.DataAccess.Services.IDataPointsXmlFileProcessor;
using IMessenger = GalaSoft.MvvmLight.Messaging.IMessenger;
using IThreadLauncher = Talrarel.KorDss.Shell.Services.IThreadLauncher;
using ThreadLauncher = Talrarel.KorDss.Shell.Services.ThreadLauncher;

namespace KorDss.TestSupport
{
    /// <summary>
    /// The shell's services as ShellContainerRegistrationService registers them, less what needs
    /// WPF: that method also names the views, so under Mono it does not compile. Each mapping and
    /// lifetime here is the shell's own; the update pipeline is the shell's RegisterUpdateAcquirer
    /// itself. In place of what WPF or Windows would do: the stand-in serial bus is the WMI scanner,
    /// watchers and ports, pop-ups and wait screens are kept in a log, calls are dispatched on the
    /// calling thread and timers tick when the test says; each test has a messenger of its own in
    /// place of Messenger.Default.
    /// </summary>
    public sealed class ShellServices : IDisposable
    {
        /// <summary>
        /// Owns every registration below. Those made with Singleton() live as long as this
        /// container, and Resolve returns the same instance each time for that registration.
        /// </summary>
        public readonly IUnityContainer Container = new UnityContainer();
        /// <summary>
        /// One bus object answers four interfaces: port factory, descriptor scanner, attach watcher
        /// and detach watcher. It is registered with ExternallyControlledLifetimeManager, which
        /// holds only a weak reference, so this field's strong reference keeps it alive and the
        /// container never disposes it.
        /// </summary>
        public readonly StandInSerialBus Bus = new StandInSerialBus();
        /// <summary>
        /// Registered as both IPopupManager and IProgressWaitScreenManager, so OK messages from any
        /// resolved service end up in Popups.OkMessages.
        /// </summary>
        public readonly PopupLog Popups = new PopupLog();
        /// <summary>
        /// Registered as IDispatcherTimerFactory. Work that the shell schedules on a dispatcher
        /// timer runs only when a test calls Timers.Tick.
        /// </summary>
        public readonly ManualTimerFactory Timers = new ManualTimerFactory();

        /// <summary>
        /// Fills the container on the data folder that CommonConst names, its language folder made
        /// as the start makes it.
        /// </summary>
        public ShellServices()
        {
            // Done before anything else so that both folders exist before the localization below
            // and the FirmwareFileService instance are created from these paths.
            new DirectoryInitializer(CommonConst.UserLanguageDirectoryPath).Initialize();
            new DirectoryInitializer(CommonConst.FirmwareDirectoryPath).Initialize();
            // One object serves as ILocalizationService and as ICurrentCultureProvider. The same
            // object is also passed to the registration service's constructor at the end, so all
            // three use one instance.
            var localization = new TranslationServiceInitializer().GetLocalization();

            // Mappings given no lifetime use Unity's default transient lifetime: each Resolve
            // builds a new object, so the view models, importer launchers, dispatcher and thread
            // launcher are never shared. The eleven ISettingsViewModel mappings carry names, so
            // they coexist rather than replace one another, and ResolveAll or a named Resolve
            // returns them. A later registration for the same interface and name would replace an
            // earlier one.
            Container
                // Prism's bootstrapper registers the region manager that the shell's navigator uses.
                .RegisterType<IRegionManager, RegionManager>(Singleton())
                .RegisterType<IPingProvider, PingProvider>(Singleton())
                .RegisterInstance<IMessenger>(new Messenger())
                .RegisterType<SharedSettings>()
                .RegisterType<IShellTranslations, ShellTranslations>()
                .RegisterType<ILicenseFeatureSetManager, LicenseFeatureSetManager>()
                .RegisterInstance<ILocalizationService>(localization)
                .RegisterInstance<ICurrentCultureProvider>(localization)
                .RegisterType<ISettingsPersister, SettingsPersister>(Singleton())
                .RegisterType<ISettingsFilePathProvider, SettingsFilePathProvider>(Singleton())
                .RegisterType<ILocalAppDataTalrarelDirectoryProvider, LocalAppDataTalrarelDirectoryProvider>(Singleton())
                .RegisterType<IKorDssSettingsFileSaver, KorDssSettingsFileSaver>(Singleton())
                .RegisterType<ISettingsSerializer<KorDssSettings>, SettingsSerializer<KorDssSettings>>(Singleton())
                .RegisterType<IFileWriter, FileWriter>(Singleton())
                .RegisterType<ISettingsFileParser<KorDssSettings>, SettingsFileParser<KorDssSettings>>(Singleton())
                .RegisterType<IFileContentsReader, FileContentsReader>(Singleton())
                .RegisterType<IKeyValuePairParser, KeyValuePairParser>(Singleton())
                .RegisterType<IObjectSetter<KorDssSettings>, ObjectSetter<KorDssSettings>>(Singleton())
                .RegisterType<SettingsManager>(Singleton())
                .RegisterType<ISettingsManager, SettingsManager>(Singleton())
                .RegisterType<ISettingsSaveLoader, SettingsManager>(Singleton())
                .RegisterType<IAutomaticUpdateEnabledSettingProvider, SettingsManager>(Singleton())
                .RegisterType<ILicenseKeySettingManager, SettingsManager>(Singleton())
                .RegisterType<ICurrentLanguageSettingProvider, SettingsManager>(Singleton())
                .RegisterType<IExportDirectorySettingProvider, SettingsManager>(Singleton())
                .RegisterInstance<IFirmwareFileService>(new FirmwareFileService(CommonConst.FirmwareDirectoryPath))
                .RegisterType<IUserManualLauncher, UserManualLauncher>(Singleton())
                .RegisterType<IUserManualFilePathProvider, UserManualFilePathProvider>(Singleton())
                .RegisterType<ICurrentCultureNameProvider, CurrentCultureNameProvider>(Singleton())
                .RegisterType<DeviceAttachmentPollStateProvider>(Singleton())
                .RegisterType<IDeviceAttachmentPollStateProvider, DeviceAttachmentPollStateProvider>(Singleton())
                .RegisterType<IPollStateProvider, DeviceAttachmentPollStateProvider>(Singleton())
                .RegisterType<IUpdateUrlChooser, UpdaterUrlChooser>(Singleton())
                .RegisterType<IInstrumentConfigTranslations, InstrumentConfigurationTranslations>(Singleton())
                .RegisterType<IHomeScreenTranslations, HomeScreenTranslations>(Singleton())
                .RegisterType<IGlpTranslations, GlpViewerTranslations>(Singleton())
                .RegisterType<IInstrumentTranslations, InstrumentTranslations>(Singleton())
                .RegisterType<IViewDataTranslations, ViewDataTranslations>(Singleton())
                .RegisterType<IHomeScreenSettings, SharedSettings>(Singleton())
                .RegisterType<IViewDataSettings, SharedSettings>(Singleton())
                .RegisterType<IGlpSettings, SharedSettings>(Singleton())
                .RegisterType<IInstrumentConfigurationSettings, SharedSettings>(Singleton())
                .RegisterType<IParamCodeSettings, SharedSettings>(Singleton())
                .RegisterType<ISiteProviderFactory, SiteProviderFactory>(Singleton())
                .RegisterType<IDeviceFirmwareUpdater, DeviceFirmwareUpdater>(Singleton())
                .RegisterType<IFirmwareUpdaterFactory, FirmwareUpdaterFactory>(Singleton())
                .RegisterType<ICommonCommanderFactory, CommonCommanderFactory>(Singleton())
                .RegisterType<ISequenceGenerator, SequenceGenerator>(Singleton())
                .RegisterType<IMessengerFactory, Level3MessengerFactory>(Singleton())
                .RegisterType<IDeviceProvider, DeviceProvider>(Singleton())
                .RegisterType<IDeviceAttachmentObserver, DeviceAttachmentPoller>(Singleton())
                .RegisterType<IPollIntervalProvider, PollIntervalProvider>(Singleton())
                .RegisterType<IAttachedDeviceScanner, AttachedSerialDeviceScanner>(Singleton())
                .RegisterInstance<ISerialPortFactory>(Bus, new ExternallyControlledLifetimeManager())
                .RegisterInstance<IAttachedSerialDeviceDescriptorScanner>(Bus, new ExternallyControlledLifetimeManager())
                .RegisterInstance<IAttachedEventWatcher>(Bus, new ExternallyControlledLifetimeManager())
                .RegisterInstance<IDetachedEventWatcher>(Bus, new ExternallyControlledLifetimeManager())
                .RegisterType<ISerialDeviceObserver, SerialDeviceObserver>(Singleton())
                .RegisterType<IPacketFactory, Level3PacketFactory>(Singleton())
                .RegisterType<IMessageBoxWrapper, MessageBoxWrapper>(Singleton())
                .RegisterType<IServiceSettingsProvider, ServiceSettingsProvider>(Singleton())
                .RegisterType<IPeriodicCaller, PeriodicCaller>(Singleton())
                .RegisterType<IGlpImporterLauncher, GlpImporterLauncher>()
                .RegisterType<IInstrumentConfigImporterLauncher, InstrumentConfigImporterLauncher>()
                .RegisterType<IExoBinaryFileImporterLauncher, ExoBinaryFileImporterLauncher>()
                .RegisterType<IThreadLauncher, ThreadLauncher>()
                .RegisterType<ILanguagesProvider, LanguagesProvider>()
                .RegisterType<ISettingsViewModel, GeneralSettingsViewModel>("General")
                .RegisterType<ISettingsViewModel, BarometerSettingsViewModel>("Barometer")
                .RegisterType<ISettingsViewModel, ConductivitySettingsViewModel>("Conductivity")
                .RegisterType<ISettingsViewModel, DepthSettingsViewModel>("Depth")
                .RegisterType<ISettingsViewModel, GpsSettingsViewModel>("Gps")
                .RegisterType<ISettingsViewModel, IseSettingsViewModel>("Ise")
                .RegisterType<ISettingsViewModel, OdoSettingsViewModel>("Odo")
                .RegisterType<ISettingsViewModel, OrpSettingsViewModel>("Orp")
                .RegisterType<ISettingsViewModel, PhSettingsViewModel>("Ph")
                .RegisterType<ISettingsViewModel, TemperatureSettingsViewModel>("Temperature")
                .RegisterType<ISettingsViewModel, TurbiditySettingsViewModel>("Tubidity")
                .RegisterType<ISettingsViewModelFactory, UnitySettingsViewModelFactory>()
                .RegisterType<ISettingsWindowViewModel, SettingsWindowViewModel>()
                .RegisterType<ILicenseActivatorViewModel, LicenseActivatorViewModel>()
                .RegisterType<IImportViewModel, ImportViewModel>()
                .RegisterType<INoteRepository, NhNoteRepository>(Singleton())
                .RegisterType<ICalibrationInfoRepository, NhCalibrationInfoRepository>(Singleton())
                .RegisterType<IConfigurationRepository, NhConfigurationRepository>(Singleton())
                .RegisterType<ISiteGroupRepository, NhSiteGroupRepository>(Singleton())
                .RegisterType<ISiteRepository, NhSiteRepository>(Singleton())
                .RegisterType<IUserRepository, NhUserRepository>(Singleton())
                .RegisterType<IUserFieldRepository, NhUserFieldRepository>(Singleton())
                .RegisterType<IMultiSensorParameterMeasurementSessionRepository, NhMultiSensorParameterMeasurementSessionRepository>(Singleton())
                .RegisterType<IDataPointsXmlFileProcessor, DataPointsXmlFileProcessor>(Singleton())
                .RegisterType<IHandheldStateRepository, NhHandheldStateRepository>(Singleton())
                .RegisterType<IFirmwareVersionStringService, FirmwareVersionStringService>()
                .RegisterType<IDispatcher, CallingThreadDispatcher>()
                .RegisterType<IBackgroundWorkerFactory, BackgroundWorkerFactory<BackgroundWorkerWrapper>>()
                .RegisterType<ISyncDataProvider, SyncDataProvider>(Singleton())
                .RegisterType<IShellNavigatorService, ShellNavigatorService>(Singleton())
                .RegisterInstance<IProgressWaitScreenManager>(Popups, new ExternallyControlledLifetimeManager())
                .RegisterType<IConfigToInstrumentExporter, ConfigToInstrumentExporter>(Singleton())
                .RegisterType<IInstrumentToConfigImporter, InstrumentToConfigImporter>(Singleton())
                .RegisterType<IProcessWrapper, ProcessWrapper>()
                .RegisterInstance<IPopupManager>(Popups, new ExternallyControlledLifetimeManager())
                .RegisterType<IFirmwareUpdateService, FirmwareUpdateService>(Singleton())
                .RegisterType<IDateTimeProvider, DateTimeProvider>()
                .RegisterType<Talrarel.ElroLin.Communication.Services.ISleepService, SleepService>()
                .RegisterInstance<IDispatcherTimerFactory>(Timers, new ExternallyControlledLifetimeManager())
                .RegisterType<DeviceFactory, Level3DeviceFactory>(Singleton())
                .RegisterType<IConnectionManager, ConnectionManager>(Singleton())
                .RegisterType<IAssemblyVersionProvider, ShellPropertiesManager>(Singleton())
                .RegisterType<IProgramNameProvider, ShellPropertiesManager>(Singleton())
                .RegisterType<IFolderDialog, FolderDialogWrapper>()
                .RegisterType<IExtendRegionManager, ExtendRegionManager>(Singleton())
                .RegisterType<SyncBitmapService>(Singleton())
                .RegisterType<IQCScoreNotifier, QCScoreNotifier>(Singleton())
                .RegisterType<IDeviceDataProvider, DeviceDataProvider>(Singleton())
                .RegisterType<IGuidGenerator, GuidGenerator>()
                .RegisterType<INHibernateHelper, Level3NHibernateHelper>(Singleton())
                .RegisterType<IUnitOfWorkFactory, UnitOfWorkFactory>(Singleton())
                .RegisterType<IAvailableProbesProvider, L3AvailableProbesProvider>(Singleton())
                .RegisterType<IAvailableParamCodeProvider, L3AvailableParamCodeProvider>(Singleton())
                .RegisterType<IGrowlNotificationService, GrowlNotificationService>(Singleton())
                .RegisterType<IPathProvider, PathProvider>(Singleton())
                .RegisterType<IFirmwareDirectoryPathProvider, PathProvider>(Singleton())
                .RegisterType<IUserNotifier, UserNotifier>(Singleton())
                .RegisterType<ILocalizationSettingsObserver, LocalizationSettingsObserver>(Singleton())
                .RegisterType<IExoBinaryLogFileParser, FileParser>(Singleton())
                .RegisterType<IExoBinaryLogStreamParser, StreamParser>()
                .RegisterType<IDerivedParamCodeUtility, DerivedParamCodeUtility>()
                .RegisterType<IFrameRecordStreamParser, FrameRecordStreamParser>(Singleton())
                .RegisterType<IFrameRecordsToMasterRecordTransformer, FrameRecordsToMasterRecordTransformer>(Singleton())
                .RegisterType<IMasterRecordToSessionTransformer, MasterRecordToSessionTransformer>(Singleton())
                .RegisterType<ICrcValidator, CrcValidator>(Singleton())
                .RegisterType<ICrcCalculator, CrcCalculator>(Singleton())
                .RegisterType<IDataTypeRecordParser, DataTypeRecordParser>(Singleton())
                .RegisterType<IDataRecordParser, DataRecordParser>(Singleton())
                .RegisterType<ISiteRecordParser, SiteRecordParser>(Singleton());

            // Resolving here builds the IDeviceProvider singleton and everything it depends on at
            // once, so those dependencies must already be registered. The connector interface then
            // returns that very object, not a second provider.
            Container.RegisterInstance<IHandheldConnector>(Container.Resolve<IDeviceProvider>());
            // The settings file path is read from PathProvider once, now, and fixed as the
            // constructor argument. Paths changed later are not seen by KeyValueFileParser. No
            // lifetime is given, so each Resolve makes a new parser with this same path.
            Container.RegisterType<IKeyValueFileParser, KeyValueFileParser>(new Unity.Injection.InjectionConstructor(Container.Resolve<IPathProvider>().ServiceSettingsFilePath));
            // The shell's own update pipeline (a private method that names no view).
            var registrations = typeof(ShellStartupService).Assembly.GetType("Talrarel.KorDss.Shell.Services.ShellContainerRegistrationService", true);
            // GetType was called with true, so a renamed or moved registration type throws. A
            // renamed private method makes GetMethod return null and Invoke fail. Either way
            // construction stops instead of leaving the update pipeline unregistered. The instance
            // is created with the localization as its constructor argument, and the method adds
            // its registrations to this container.
            registrations.GetMethod("RegisterUpdateAcquirer", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Activator.CreateInstance(registrations, localization), new object[] { Container });
        }

        /// <summary>
        /// Makes the copy of the seed database that the first start makes, migrated.
        /// </summary>
        public ShellServices WithSeedDatabase()
        {
            // A PathProvider built directly, not resolved, so this step does not create any of the
            // container's singletons.
            var paths = new PathProvider();
            // CreateDirectory does nothing when the folder already exists; the copy below is the
            // step that fails on a repeat call.
            Directory.CreateDirectory(paths.DataFilesPath);
            // File.Copy without overwrite throws when the database file already exists, so this
            // may run only once per data folder.
            File.Copy(paths.BackupDatabaseFilePath, paths.DatabaseFilePath);
            // Brings the copied seed file up to the newer schema before any repository opens it.
            // Returning this lets a test chain the call onto the constructor.
            new DbMigrator(paths).MigrateIfNeededToNewerSchema();
            return this;
        }

        /// <summary>
        /// Connects the attached handheld with that serial number through the shell's connection
        /// manager, and returns the manager.
        /// </summary>
        public IConnectionManager Connect(string serialNumber)
        {
            // The connection manager is a singleton, so Sync and any later resolve see this same
            // connected manager.
            var connectionManager = Container.Resolve<IConnectionManager>();
            // Single throws unless exactly one scanned device reports this serial number. A
            // missing handheld, or two handhelds with the same number, fails the test here.
            var description = Container.Resolve<IDeviceProvider>().Scan().Single(device => device.MfgSerialNumber == serialNumber);
            // ConnectToDevice runs on a worker task under DeviceJob's 20-second limit. The lambda
            // returns 0 only to fit Within's Func<T>.
            DeviceJob.Within(() => { connectionManager.ConnectToDevice(description); return 0; });
            return connectionManager;
        }

        /// <summary>
        /// Syncs the connected handheld, waiting until the sync ends as completed.
        /// </summary>
        public void Sync(IConnectionManager connectionManager)
        {
            // Every SyncEnded event is collected, not only the first, so that the assertions below
            // also catch a sync that reports more than one ending.
            var ended = new List<SyncEndedType>();
            var signal = new ManualResetEvent(false);
            // Subscribed before StartSync, so an ending raised quickly, even on this same thread,
            // is still recorded and signalled. The handler is never removed.
            Container.Resolve<ISyncDataProvider>().SyncEnded += (type, device) => { ended.Add(type); signal.Set(); };
            // A false result means no sync began and no event would follow, so the test fails here
            // rather than waiting out the timeout.
            Assert.True(connectionManager.StartSync());
            // The event may come from another thread, which is why a ManualResetEvent is used.
            // Thirty seconds covers the whole transfer, a longer limit than DeviceJob's.
            Assert.True(signal.WaitOne(TimeSpan.FromSeconds(30)), "the sync did not end");
            // Assert.Single fails on zero or several events, and otherwise returns the one ending
            // type, which must be Completed. For example, a sync that ends with any other type
            // fails here even though the signal arrived.
            Assert.Equal(SyncEndedType.Completed, Assert.Single(ended));
        }

        public void Dispose()
        {
            // Disposes what the container built and owns. The bus, popup log, timer factory and
            // the two instances registered without a lifetime manager are not covered by that
            // ownership.
            Container.Dispose();
            // Pooled SQLite connections can keep the database file open after the container is
            // gone. Clearing them lets a folder that holds the database be deleted afterwards.
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// Returns a new manager on each call, because Unity does not let one lifetime manager
        /// instance serve more than one registration.
        /// </summary>
        private static ContainerControlledLifetimeManager Singleton()
        {
            return new ContainerControlledLifetimeManager();
        }
    }
}
