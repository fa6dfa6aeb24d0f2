/*
 * Fills a Unity container with the shell's services so the rest of the application can resolve
 * them by interface. RegisterDependencies first runs RegisterTypes, which records each
 * interface-to-class mapping with its lifetime and logging interception and then resolves two
 * objects early. It then runs RegisterUpdateAcquirer, which builds the firmware and software
 * update objects by hand from services those mappings supply. The localization service given to
 * the constructor is the only outside state, and it goes in as a ready instance. Registration has
 * side effects: a log writer is constructed, and the device, path, URL chooser and assembly
 * version providers are built, before RegisterDependencies returns.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Talrarel.Common.Services;
using Talrarel.KorDss.Common.ExtendedClasses;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Factories;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services;
using Talrarel.KorDss.ZenteNo.Factories;
using Talrarel.KorDss.ZenteNo.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Shell.ExceptionPolicy;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Wrappers;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Files.IO;
using Talrarel.KorDss.Shell.Files.Paths;
using Talrarel.KorDss.Shell.Helpers;
using Talrarel.KorDss.Shell.LoggingMetadata;
using Talrarel.KorDss.Shell.Notifications;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Views;
using Talrarel.KorDss.Shell.Views.Settings;
using Talrarel.KorDss.Shell.Services.Importers;
using Talrarel.KorDss.Shell.Services.OpenFileDialogs;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.KorDss.Shell.ViewModels;
using Talrarel.KorDss.Shell.ViewModels.Settings;
using Talrarel.KorDss.Wpf.Services;
using Talrarel.KorDss.Wpf.ViewModels;
using Talrarel.KorDss.Wpf.Views;
using IThreadLauncher=Talrarel.KorDss.Shell.Services.IThreadLauncher;
using ThreadLauncher=Talrarel.KorDss.Shell.Services.ThreadLauncher;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces;
using Talrarel.Localization;
using Talrarel.Logging.Behavior;
using Talrarel.Logging.Interfaces;
using Talrarel.Logging.Services;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Serial;
using GalaSoft.MvvmLight.Messaging;
using IMessenger = GalaSoft.MvvmLight.Messaging.IMessenger;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Microsoft.Practices.Unity.InterceptionExtension;
using DataPointsXmlFileProcessor=Talrarel.KorDss.DataAccess.Services.DataPointsXmlFileProcessor;
using IDataPointsXmlFileProcessor=Talrarel.KorDss.DataAccess.Services.IDataPointsXmlFileProcessor;
using FolderDialogWrapper=Talrarel.KorDss.Shell.Helpers.FolderDialogWrapper;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// The class keeps no container of its own. The container is passed into RegisterDependencies
    /// and filled in place, and the singletons built during registration, such as the device
    /// provider, are cached inside that same container. The application must therefore resolve from
    /// the container it handed in. The class has no access modifier, so it is internal and usable
    /// only inside the shell assembly.
    /// </summary>
    class ShellContainerRegistrationService
    {
        /// <summary>
        /// This is set once by the constructor and then registered as both ILocalizationService and
        /// ICurrentCultureProvider.
        /// </summary>
        private readonly ILocalizationService _localizationService;

        /// <summary>
        /// The constructor only stores the service until RegisterTypes runs, so creating this
        /// object changes no container. The localization service is built outside the container and
        /// passed in ready. This means the object already in use elsewhere is the one every later
        /// resolve of ILocalizationService or ICurrentCultureProvider returns, rather than one the
        /// container would construct itself.
        /// </summary>
        public ShellContainerRegistrationService(ILocalizationService localizationService)
        {
            // The field is readonly and is assigned only here, so the object registered under both
            // interfaces is exactly the one passed to the constructor. The class never creates or
            // swaps its own.
            _localizationService = localizationService;
        }

        /// <summary>
        /// All results of this method are left in the container: mappings, instances and singletons
        /// already built, since it returns nothing. Both steps call Resolve while registering. A
        /// constructor that throws anywhere in those object graphs therefore surfaces as an
        /// exception from this method rather than during later use. In that case, the registrations
        /// made before the throw stay in the container while the rest are missing. Until this
        /// method has finished, most interfaces have no mapping, so no other code should resolve
        /// from the container before then.
        /// </summary>
        public void RegisterDependencies(IUnityContainer container)
        {
            // RegisterTypes itself has an internal order. The interception-only settings come
            // first, then the long mapping chain, then the early resolves of IDeviceProvider and
            // IPathProvider. Those resolves succeed only because every mapping they need was
            // recorded by the chain before them.
            RegisterTypes(container);
            // This must run after RegisterTypes. RegisterUpdateAcquirer resolves IPathProvider,
            // IUpdateUrlChooser and IAssemblyVersionProvider straight away, and those mappings
            // exist only once RegisterTypes has finished. Swapping the two calls makes those
            // Resolve calls fail or build unconfigured objects.
            RegisterUpdateAcquirer(container);
        }

        /// <summary>
        /// These registrations carry no implementation type. They only attach interception settings
        /// to IMessenger and IBackgroundWorker, and the object for IMessenger comes from the
        /// RegisterInstance call in RegisterTypes. This method is called at the top of
        /// RegisterTypes, before that instance registration.
        /// </summary>
        private void RegisterForOnlyInterceptorMonitoring(IUnityContainer container)
        {
            // This call names no implementation class. InterfaceInterceptor makes Unity return a
            // generated proxy that implements IMessenger, and LoggingInterceptionBehavior runs
            // around each call before it reaches the real messenger. Only members declared on the
            // interface pass through the proxy. Code that uses Messenger.Default directly, instead
            // of a messenger resolved from the container, reaches the same messenger object
            // without the logging behavior.
            container.RegisterType<IMessenger>(
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>());

            // The same interceptor and behavior pair is recorded for IBackgroundWorker. No class
            // is mapped to IBackgroundWorker in this method. These settings take effect only for
            // workers that the container itself builds as IBackgroundWorker. A worker created with
            // new, or obtained as its concrete class, is not wrapped.
            container.RegisterType<IBackgroundWorker>(
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>());
        }

        /// <summary>
        /// This builds the text placed at the start of the log, so each log records the machine it
        /// came from. It is evaluated once, while the log writer is registered, so later display or
        /// monitor changes do not appear in it.
        /// </summary>
        private string BuildBeginningOfLogBody()
        {
            // A StringBuilder collects the entries so the whole header reaches the Log4NetWriter
            // constructor as one string argument. Each AppendLine ends its entry with
            // Environment.NewLine, which is a carriage return and line feed on Windows, so every
            // value sits on its own line of the header.
            var logBodyBuilder = new StringBuilder();
            // Environment.OSVersion formats as a platform name followed by a version number, for
            // example "Microsoft Windows NT 6.2.9200.0". On .NET Framework, the version reported
            // can belong to an older Windows release than the one installed unless the application
            // manifest declares support for the newer release. Recent Windows versions may
            // therefore look the same in this line.
            logBodyBuilder.AppendLine(string.Format("Operating System: {0}", Environment.OSVersion));
            // MachineName is the NetBIOS name of the local computer, read once at the moment the
            // log writer is registered. NetBIOS names are limited in length, so for a long host
            // name this value can be shorter than the full DNS name of the same machine.
            logBodyBuilder.AppendLine(string.Format("Computer Name: {0}", Environment.MachineName));
            // VirtualScreen is the bounding rectangle of all monitors together. For example, two
            // 1920x1080 screens side by side give "3840w by 1080h across 2 monitor(s)", so the
            // width and height are not those of a single screen.
            logBodyBuilder.AppendLine(
                string.Format(
                    "Screen Resolution: {0}w by {1}h across {2} monitor(s)",
                    SystemInformation.VirtualScreen.Width,
                    SystemInformation.VirtualScreen.Height,
                    Screen.AllScreens.Length));
            // The file version is read from the file of the executing assembly, that is, the
            // assembly holding this class. It is not necessarily the entry executable's version.
            logBodyBuilder.AppendLine(
                string.Format(
                    "Application Version: {0}", 
                    FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion));

            // Because every entry was added with AppendLine, the returned header ends with a line
            // break. If the assembly file carries no version resource, FileVersion is null and
            // string.Format writes it as empty, giving "Application Version: " with nothing after
            // it. An exception while gathering the values propagates out of RegisterTypes, because
            // this method is called inside the registration chain. FileVersionInfo.GetVersionInfo,
            // for instance, throws FileNotFoundException when the file is missing.
            return logBodyBuilder.ToString();
        }

        /// <summary>
        /// Each RegisterType here only records a mapping. Objects are built when something is
        /// resolved, except for the instances created inline and the explicit Resolve calls at the
        /// end of this method.
        /// </summary>
        private void RegisterTypes(IUnityContainer container)
        {
            // This runs before anything else in RegisterTypes. The interception settings for
            // IMessenger and IBackgroundWorker are therefore already recorded when the chain below
            // registers the Messenger.Default instance and the background worker factory.
            RegisterForOnlyInterceptorMonitoring(container);

            // Each call returns the container, so one statement records every mapping. A
            // ContainerControlledLifetimeManager keeps one object per registration for the
            // container's life. A registration with no lifetime manager builds a new object on
            // each resolve, as for the open-file dialogs, importer launchers and most view models.
            // Interceptor<InterfaceInterceptor> with the logging behavior wraps the resolved
            // object in an interface proxy. Resolving a concrete-class registration such as
            // SettingsManager or SyncBitmapService returns the class itself, with no proxy. The
            // ISettingsViewModel and object registrations are named, so a resolve by name must use
            // those exact, case-sensitive strings.
            container
                // Common
                .RegisterType<IPingProvider, PingProvider>(new ContainerControlledLifetimeManager())
                .RegisterType<ILoggingMetadata, AppVersionLoggingMetadata>(new ContainerControlledLifetimeManager())
                .RegisterInstance<ILogWriter>(new Log4NetWriter(this.BuildBeginningOfLogBody()), new ContainerControlledLifetimeManager())
                .RegisterInstance<IMessenger>(Messenger.Default)
                .RegisterType<SharedSettings>()

                // Localization
                .RegisterType<IShellTranslations, ShellTranslations>(new Interceptor<InterfaceInterceptor>())

                .RegisterType<ILicenseFeatureSetManager, LicenseFeatureSetManager>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterInstance<ILocalizationService>(_localizationService)
                .RegisterInstance<ICurrentCultureProvider>(_localizationService)

                // Settings
                .RegisterType<ISettingsPersister, SettingsPersister>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>())

                .RegisterType<ISettingsFilePathProvider, SettingsFilePathProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ILocalAppDataTalrarelDirectoryProvider, LocalAppDataTalrarelDirectoryProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IKorDssSettingsFileSaver, KorDssSettingsFileSaver>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISettingsSerializer<KorDssSettings>, SettingsSerializer<KorDssSettings>>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFileWriter, FileWriter>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISettingsFileParser<KorDssSettings>, SettingsFileParser<KorDssSettings>>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IFileContentsReader, FileContentsReader>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IKeyValuePairParser, KeyValuePairParser>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IObjectSetter<KorDssSettings>, ObjectSetter<KorDssSettings>>(
                    new ContainerControlledLifetimeManager())

                // Unity 5 keeps a lifetime per registration: the one SettingsManager that every
                // settings interface below hands out is this registration's.
                .RegisterType<SettingsManager>(new ContainerControlledLifetimeManager())

                .RegisterType<ISettingsManager, SettingsManager>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<ISettingsSaveLoader, SettingsManager>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IAutomaticUpdateEnabledSettingProvider, SettingsManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ILicenseKeySettingManager, SettingsManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ICurrentLanguageSettingProvider, SettingsManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IExportDirectorySettingProvider, SettingsManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterInstance<IFirmwareFileService>(new FirmwareFileService(CommonConst.FirmwareDirectoryPath))
                .RegisterType<IUserManualLauncher, UserManualLauncher>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IUserManualFilePathProvider, UserManualFilePathProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ICurrentCultureNameProvider, CurrentCultureNameProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDriverIntializer, DriverIntializer>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                // One poll state for the firmware update that pauses polling and the poller that reads it.
                .RegisterType<DeviceAttachmentPollStateProvider>(new ContainerControlledLifetimeManager())
                .RegisterType<IDeviceAttachmentPollStateProvider, DeviceAttachmentPollStateProvider>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IPollStateProvider, DeviceAttachmentPollStateProvider>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IUpdateUrlChooser, UpdaterUrlChooser>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IWizardViewModel, WizardViewModel>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IInstrumentConfigTranslations, InstrumentConfigurationTranslations>(new ContainerControlledLifetimeManager())
                .RegisterType<IHomeScreenTranslations, HomeScreenTranslations>(new ContainerControlledLifetimeManager())
                .RegisterType<IGlpTranslations, GlpViewerTranslations>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentTranslations, InstrumentTranslations>(new ContainerControlledLifetimeManager())
                .RegisterType<IViewDataTranslations, ViewDataTranslations>(new ContainerControlledLifetimeManager())

                .RegisterType<IHomeScreenSettings, SharedSettings>(new ContainerControlledLifetimeManager())
                .RegisterType<IViewDataSettings, SharedSettings>(new ContainerControlledLifetimeManager())
                .RegisterType<IGlpSettings, SharedSettings>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentConfigurationSettings, SharedSettings>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())
                .RegisterType<IParamCodeSettings, SharedSettings>(new ContainerControlledLifetimeManager())

                .RegisterType<ISiteProviderFactory, SiteProviderFactory>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDeviceFirmwareUpdater, DeviceFirmwareUpdater>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFirmwareUpdaterFactory, FirmwareUpdaterFactory>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ICommonCommanderFactory, CommonCommanderFactory>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISequenceGenerator, SequenceGenerator>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IMessengerFactory, Level3MessengerFactory>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDeviceProvider, DeviceProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDeviceAttachmentObserver, DeviceAttachmentPoller>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IPollIntervalProvider, PollIntervalProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IAttachedDeviceScanner, AttachedSerialDeviceScanner>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISerialPortFactory, SerialPortFactory>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IAttachedSerialDeviceDescriptorScanner, Level3AttachedSerialDeviceDescriptorScanner>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISerialDeviceObserver, SerialDeviceObserver>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IPacketFactory, Level3PacketFactory>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IMessageBoxWrapper, MessageBoxWrapper>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IServiceSettingsProvider, ServiceSettingsProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IPeriodicCaller, PeriodicCaller>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IGlpImportOpenFileDialog, GlpImportOpenFileDialog>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IInstrumentConfigImportOpenFileDialog, InstrumentConfigImportOpenFileDialog>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IExoBinaryFileImportOpenFileDialog, ExoBinaryFileImportOpenFileDialog>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IGlpImporterLauncher, GlpImporterLauncher>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IInstrumentConfigImporterLauncher, InstrumentConfigImporterLauncher>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IExoBinaryFileImporterLauncher, ExoBinaryFileImporterLauncher>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IThreadLauncher, ThreadLauncher>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ILanguagesProvider, LanguagesProvider>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IAttachedEventWatcher, SerialDeviceAttachedEventWatcher>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDetachedEventWatcher, SerialDeviceDetachedEventWatcher>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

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

                .RegisterType<ISettingsViewModelFactory, UnitySettingsViewModelFactory>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISettingsWindowViewModel, SettingsWindowViewModel>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<WaitViewModel>()

                .RegisterType<ILicenseActivatorViewModel, LicenseActivatorViewModel>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISplashWindowViewModel , SplashWindowViewModel>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ShellWindowViewModel>()

                .RegisterType<IWindow, WindowWrapper>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IApplication, ApplicationWrapper>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IImportViewModel, ImportViewModel>()

                .RegisterType<ShellWindowView>()

                .RegisterType<object, SettingsWindowView>(typeof(SettingsWindowView).ToString())
                .RegisterType<object, LicenseActivatorView>(typeof(LicenseActivatorView).ToString())
                .RegisterType<object, MessageBoxView>(typeof(MessageBoxView).ToString())
                .RegisterType<object, WaitView>(typeof(WaitView).ToString())

                .RegisterType<INoteRepository, NhNoteRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ICalibrationInfoRepository, NhCalibrationInfoRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IConfigurationRepository, NhConfigurationRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISiteGroupRepository, NhSiteGroupRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISiteRepository, NhSiteRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IUserRepository, NhUserRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(), 
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IUserFieldRepository, NhUserFieldRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IMultiSensorParameterMeasurementSessionRepository, NhMultiSensorParameterMeasurementSessionRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDataPointsXmlFileProcessor, DataPointsXmlFileProcessor>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IHandheldStateRepository, NhHandheldStateRepository>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFirmwareVersionStringService, FirmwareVersionStringService>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDispatcher, DispatcherAdapter>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IBackgroundWorkerFactory, BackgroundWorkerFactory<BackgroundWorkerWrapper>>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISyncDataProvider, SyncDataProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IShellNavigatorService, ShellNavigatorService>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IProgressWaitScreenManager, ProgressWaitScreenManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IConfigToInstrumentExporter, ConfigToInstrumentExporter>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IInstrumentToConfigImporter, InstrumentToConfigImporter>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IProcessWrapper, ProcessWrapper>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IPopupManager, PopupManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFirmwareUpdateService, FirmwareUpdateService>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDateTimeProvider, DateTimeProvider>(
                    new Interceptor<InterfaceInterceptor>())

                .RegisterType<Talrarel.ElroLin.Communication.Services.ISleepService, SleepService>(
                    new Interceptor<InterfaceInterceptor>())

                .RegisterType<IGrowlNotificationView, GrowlNotificationView>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDispatcherTimerFactory, DispatcherTimerWrapperFactory>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<Talrarel.ElroLin.Communication.Factories.DeviceFactory, Level3DeviceFactory>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IConnectionManager, ConnectionManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IOpenFileDialog, OpenFileDialogAdapter>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IAssemblyVersionProvider, ShellPropertiesManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IProgramNameProvider, ShellPropertiesManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFolderDialog, FolderDialogWrapper>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IExtendRegionManager, ExtendRegionManager>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<SyncBitmapService>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IQCScoreNotifier, QCScoreNotifier>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDeviceDataProvider, DeviceDataProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IGuidGenerator, GuidGenerator>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<INHibernateHelper, Level3NHibernateHelper>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IUnitOfWorkFactory, UnitOfWorkFactory>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IProbeTypeImageSourceService, ProbeTypeImageSourceService>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IAvailableProbesProvider, L3AvailableProbesProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IAvailableParamCodeProvider, L3AvailableParamCodeProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IGrowlNotificationService, GrowlNotificationService>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IPathProvider, PathProvider>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFirmwareDirectoryPathProvider, PathProvider>(
                    new ContainerControlledLifetimeManager(), 
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IUserNotifier, UserNotifier>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IApplicationUpdaterLauncher, ApplicationUpdaterLauncher>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ILocalizationSettingsObserver, LocalizationSettingsObserver>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IExoBinaryLogFileParser, FileParser>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IExoBinaryLogStreamParser, StreamParser>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDerivedParamCodeUtility, DerivedParamCodeUtility>(
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFrameRecordStreamParser, FrameRecordStreamParser>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IFrameRecordsToMasterRecordTransformer, FrameRecordsToMasterRecordTransformer>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IMasterRecordToSessionTransformer, MasterRecordToSessionTransformer>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ICrcValidator, CrcValidator>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<ICrcCalculator, CrcCalculator>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IDataTypeRecordParser, DataTypeRecordParser>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<IDataRecordParser, DataRecordParser>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>())

                .RegisterType<ISiteRecordParser, SiteRecordParser>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>());

            // Resolving here forces the DeviceProvider singleton, and everything it depends on, to
            // be built while the container is still being set up. So every mapping DeviceProvider
            // needs must be registered above this line. The assignment compiles only because
            // IDeviceProvider converts to IHandheldConnector. Registering that resolved object as
            // the IHandheldConnector instance means both interfaces hand out the same object.
            // Mapping IHandheldConnector with RegisterType instead would let the container build a
            // second, separate provider.
            IHandheldConnector handheldConnector = container.Resolve<IDeviceProvider>();
            // The registered value is whatever the IDeviceProvider registration produced,
            // including its interception proxy if one was applied, so IHandheldConnector callers
            // share that one object. RegisterInstance stores it, and no factory runs on later
            // resolves. DeviceProvider and everything it pulls in must not need IHandheldConnector
            // in a constructor, because this mapping does not yet exist when the Resolve above
            // runs.
            container.RegisterInstance<IHandheldConnector>(handheldConnector);

            // The settings file path is read once, now, and fixed into the constructor arguments.
            // A parser resolved later still gets this path even if IPathProvider would return
            // another one by then. This line also forces the PathProvider singleton to be created
            // during registration. There is no lifetime manager here, so each resolve builds a new
            // parser with the same path.
            container.RegisterType<IKeyValueFileParser, KeyValueFileParser>(
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<LoggingInterceptionBehavior<CannotLogCommandFailureExceptionPolicy>>(),
                new InjectionConstructor(container.Resolve<IPathProvider>().ServiceSettingsFilePath));
        }

        /// <summary>
        /// This wires two independent update pipelines, one for firmware and one for software, and
        /// hands both to the mediator registration.
        /// </summary>
        private void RegisterUpdateAcquirer(IUnityContainer container)
        {
            // This holds the ISettingsManager type, not an instance. The container resolves it
            // when it builds UpdaterMediator.
            var settingsManager = typeof (ISettingsManager);

            // These four services are registered as container singletons and resolved by hand
            // further down in this method. Each acquirer built here is therefore handed the
            // container's objects rather than instances created with new. The chain has to come
            // before those Resolve calls. Unity can build an unregistered concrete class, but it
            // cannot build an unmapped interface, so resolving IManifestFetcher any earlier would
            // fail.
            container
                .RegisterType<IManifestFetcher, ManifestFetcher>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IFileFetcher, FileFetcher>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IFileManifestVerifier, FileManifestVerifier>(
                    new ContainerControlledLifetimeManager())

                .RegisterType<IFileUnzipper, FileUnzipper>(
                    new ContainerControlledLifetimeManager());

            // Both are singletons, so the update wiring below shares the same path and URL chooser
            // objects as the rest of the application.
            IPathProvider pathProvider = container.Resolve<IPathProvider>();
            // IUpdateUrlChooser maps to UpdaterUrlChooser in RegisterTypes, with logging
            // interception. This one chooser object is handed to every manifest and package URI
            // provider below, both firmware and software. Whatever base address it chooses
            // therefore applies to all four remote locations alike.
            IUpdateUrlChooser updateUrlChooser = container.Resolve<IUpdateUrlChooser>();

            // A single file name provider feeds both the remote manifest URI and the local
            // manifest path. This keeps the downloaded manifest and the one checked for the
            // current version under the same name.
            var firmwareUpdateManifestFileName = new FirmwareUpdateManifestFileNameProvider();
            // The firmware manifest URI provider pairs the shared URL chooser with the firmware
            // manifest file name object created on the line above. The package URI provider
            // further down gets the same chooser but a different file name provider. The manifest
            // and the package are therefore fetched from the same chosen base with different file
            // names.
            var firmwareUpdateManifestUriProvider = new UpdateManifestUriProvider(
                updateUrlChooser, firmwareUpdateManifestFileName);

            // This local manifest path is handed to FirmwareCurrentVersionProvider on the next
            // statement. That version provider is passed both to the firmware UpdateAcquirer and,
            // as a fixed instance, to UpdaterMediator. The acquirer and the mediator thus read the
            // installed firmware version from the same file location.
            var localFirmwareManifestProvider = new LocalManifestPathProvider(
                pathProvider, firmwareUpdateManifestFileName);

            // The installed firmware version is taken from the local manifest file. The software
            // version, further down, comes from the assembly version instead.
            var firmwareCurrentVersionProvider = new FirmwareCurrentVersionProvider(localFirmwareManifestProvider);

            // The firmware download destination combines the shared path provider with a
            // FirmwareUpdatePackageFileNameProvider, and it is passed into UpdateLocationsProvider
            // as the second argument. A separate FirmwareUpdatePackageFileNameProvider instance is
            // created for the package URI. The local and remote package names therefore come from
            // two instances of one class, while the manifest name comes from one shared object.
            var firmwarePackageDownloadDestinationPath =
                new PackageDownloadDestinationPath(pathProvider, new FirmwareUpdatePackageFileNameProvider());

            // The constructor takes the unzip directory, the package download path, the manifest
            // URI and the package URI, in that order. Swapping two arguments of the same type
            // would still compile.
            var firmwareUpdateLocationsProvider = new UpdateLocationsProvider(
                new FirmwareUnzipDirectoryPathProvider(pathProvider),
                firmwarePackageDownloadDestinationPath,
                firmwareUpdateManifestUriProvider,
                new UpdatePackageUriProvider(updateUrlChooser, new FirmwareUpdatePackageFileNameProvider()));

            // The firmware and software acquirers receive the same singleton fetcher, verifier and
            // unzipper. They differ only in locations and in how the current version is found.
            UpdateAcquirer firmwareUpdateAcquirer = new UpdateAcquirer(
                firmwareUpdateLocationsProvider,
                container.Resolve<IManifestFetcher>(),
                firmwareCurrentVersionProvider,
                container.Resolve<IFileFetcher>(),
                container.Resolve<IFileManifestVerifier>(),
                container.Resolve<IFileUnzipper>());


            // The software side repeats the firmware wiring with software file name and directory
            // providers. The SoftwareUpdateManifestFileNameProvider is created inline, because no
            // local software manifest path is built here. The software's current version comes
            // from the assembly version provider on the next statement, not from a manifest.
            var softwareUpdateManifestUriProvider = new UpdateManifestUriProvider(
                updateUrlChooser, new SoftwareUpdateManifestFileNameProvider());

            // IAssemblyVersionProvider maps to ShellPropertiesManager, which RegisterTypes
            // registers as a singleton with logging interception. Resolving it here builds that
            // object during registration if nothing has done so yet. The same class is also mapped
            // to IProgramNameProvider under its own registration.
            var softwareCurrentVersionProvider =
                new SoftwareCurrentVersionProvider(container.Resolve<IAssemblyVersionProvider>());

            // The software download destination uses the same path provider as the firmware one.
            // Only the file name provider differs, SoftwareUpdatePackageFileNameProvider instead
            // of the firmware one. The two downloads are kept apart as long as those two providers
            // return different names.
            var softwarePackageDownloadDestinationPath =
                new PackageDownloadDestinationPath(pathProvider, new SoftwareUpdatePackageFileNameProvider());

            // This follows the same argument order as the firmware locations above, with software
            // file name and directory providers in each place.
            var softwareUpdateLocationsProvider = new UpdateLocationsProvider(
                new SoftwareUnzipDirectoryPathProvider(pathProvider),
                softwarePackageDownloadDestinationPath,
                softwareUpdateManifestUriProvider,
                new UpdatePackageUriProvider(updateUrlChooser, new SoftwareUpdatePackageFileNameProvider()));

            // This acquirer is given the same four shared services, resolved again. Each is a
            // container singleton, so the container returns the objects already created for the
            // firmware acquirer. Neither acquirer is registered in the container. They are
            // reachable only through the UpdaterMediator registration below, which holds both,
            // with the software acquirer placed first even though it is built second.
            UpdateAcquirer softwareUpdateAcquirer = new UpdateAcquirer(
                softwareUpdateLocationsProvider,
                container.Resolve<IManifestFetcher>(),
                softwareCurrentVersionProvider,
                container.Resolve<IFileFetcher>(),
                container.Resolve<IFileManifestVerifier>(),
                container.Resolve<IFileUnzipper>());

            // A Type value inside InjectionConstructor is resolved from the container when the
            // mediator is built, so settingsManager and typeof(IPeriodicCaller) arrive as the
            // registered ISettingsManager and IPeriodicCaller. The two UpdateAcquirer objects and
            // the firmware version provider are fixed instances. There is one UpdaterMediator, as
            // each one starts its own hourly update check.
            // The argument order must match one UpdaterMediator constructor exactly, or resolution
            // fails at run time.
            container.RegisterType<IUpdaterMediator, UpdaterMediator>(
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(
                    softwareUpdateAcquirer, firmwareUpdateAcquirer, firmwareCurrentVersionProvider,
                    settingsManager, typeof(IPeriodicCaller)));
        }
    }
}
