using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services;
using Talrarel.KorDss.ZenteNo.Services;
using Talrarel.Localization;
using Unity;
using IMessenger = GalaSoft.MvvmLight.Messaging.IMessenger;
using Xunit;

// Every test points the program's one data folder (CommonConst.DataDirectoryPath) at its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// What the shell gives the DataView module, as the shell wires it: a data folder of its own
    /// holding a fresh copy of the seed database and its repositories, the EXO binary log parsers,
    /// the default texts, and settings that the test sets.
    /// </summary>
    public class DataViewRig : IDisposable, IViewDataSettings, IParamCodeSettings
    {
        public readonly PathProvider Paths;
        public readonly NhMultiSensorParameterMeasurementSessionRepository Sessions;
        public readonly NhHandheldStateRepository HandheldStates;
        public readonly NhSiteRepository Sites;
        public readonly ILocalizationService Localization = new LocalizationService(new List<Language> { new Language("en-US", new Dictionary<string, string>()) });
        public readonly HashSet<ParamCode> Disabled = new HashSet<ParamCode>();

        public DataViewRig()
        {
            CommonConst.DataDirectoryPath = Path.Combine(Path.GetTempPath(), "KorDss.DataView.Tests", Guid.NewGuid().ToString("N"));
            Paths = new PathProvider();
            Directory.CreateDirectory(Paths.DataFilesPath);
            File.Copy(Paths.BackupDatabaseFilePath, Paths.DatabaseFilePath);
            new DbMigrator(Paths).MigrateIfNeededToNewerSchema();
            var unitOfWorkFactory = new UnitOfWorkFactory(new NHibernateHelper(string.Format("Data Source={0}\\MainDB_v2.3.db", CommonConst.DataDirectoryPath)));
            Sessions = new NhMultiSensorParameterMeasurementSessionRepository(unitOfWorkFactory, new DataPointsXmlFileProcessor(), Paths);
            HandheldStates = new NhHandheldStateRepository(unitOfWorkFactory);
            Sites = new NhSiteRepository(unitOfWorkFactory);
            ViewDataTranslations = new ViewDataTranslations(Localization);
            ShellTranslations = new ShellTranslations(Localization);
            SyncBinaryData = true;
            CsvDelimiterChar = ',';
            ExportDirectory = Paths.DataDirectoryPath;
        }

        public IViewDataTranslations ViewDataTranslations { get; private set; }

        public IShellTranslations ShellTranslations { get; private set; }

        public bool SyncBinaryData { get; set; }

        public string ExportDirectory { get; set; }

        public char CsvDelimiterChar { get; set; }

        public bool EnableMeasurementDataDeletion { get; set; }

        public event ParamCodeEnablementChangedEventHandler ParamCodeEnablementChangedEvent;

        public bool IsEnabled(ParamCode parameter)
        {
            return !Disabled.Contains(parameter);
        }

        /// <summary>
        /// A file in the test's data folder.
        /// </summary>
        public string PathOf(string fileName)
        {
            return Path.Combine(Paths.DataDirectoryPath, fileName);
        }

        /// <summary>
        /// Registers what the shell registers for the module, the handheld's data provided over the
        /// given connection, then loads the module through Prism as the shell's bootstrapper names
        /// it.
        /// </summary>
        internal IUnityContainer StartModule(ShellStandIn shell, IConnectionManager connectionManager)
        {
            var container = new UnityContainer();
            container.AddNewExtension<Interception>();
            container.RegisterInstance<IMessenger>(new Messenger())
                .RegisterInstance<ILocalizationService>(Localization)
                .RegisterInstance(ViewDataTranslations)
                .RegisterInstance(ShellTranslations)
                .RegisterInstance<IViewDataSettings>(this)
                .RegisterInstance<IParamCodeSettings>(this)
                .RegisterInstance<IPathProvider>(Paths)
                .RegisterInstance<IAvailableParamCodeProvider>(new L3AvailableParamCodeProvider())
                .RegisterInstance<IMultiSensorParameterMeasurementSessionRepository>(Sessions)
                .RegisterInstance<IHandheldStateRepository>(HandheldStates)
                .RegisterInstance<ISiteRepository>(Sites)
                .RegisterInstance<IExoBinaryLogFileParser>(NewFileParser())
                .RegisterInstance<IExoBinaryLogStreamParser>(NewStreamParser())
                .RegisterInstance<IShellNavigatorService>(shell)
                .RegisterInstance<IPopupManager>(shell)
                .RegisterInstance<IDispatcher>(shell)
                .RegisterInstance<IBackgroundWorkerFactory>(shell)
                .RegisterInstance<ISyncDataProvider>(shell)
                .RegisterInstance(connectionManager)
                .RegisterInstance<IDeviceDataProvider>(new DeviceDataProvider(connectionManager))
                .RegisterInstance<IPollIntervalProvider>(new PollIntervalProvider(connectionManager));
            var serviceLocator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
            new ModuleInitializer(serviceLocator).Initialize(new ModuleInfo { ModuleName = "DataViewModule", ModuleType = typeof(ViewDataModuleRoot).AssemblyQualifiedName });
            return container;
        }

        /// <summary>
        /// The file parser as the shell wires it.
        /// </summary>
        public static FileParser NewFileParser()
        {
            return new FileParser(NewStreamParser());
        }

        /// <summary>
        /// The stream parser as the shell wires it.
        /// </summary>
        public static StreamParser NewStreamParser()
        {
            return new StreamParser(
                new FrameRecordStreamParser(new CrcValidator(new CrcCalculator())),
                new FrameRecordsToMasterRecordTransformer(new DataTypeRecordParser(), new DataRecordParser(), new SiteRecordParser()),
                new MasterRecordToSessionTransformer(new GuidGenerator(), new L3AvailableParamCodeProvider()),
                new DerivedParamCodeUtility());
        }

        public virtual void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            Directory.Delete(Paths.DataDirectoryPath, true);
        }
    }
}
