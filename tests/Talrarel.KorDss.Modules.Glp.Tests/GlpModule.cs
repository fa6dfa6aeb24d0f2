using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.Common.Services;
using Talrarel.ElroLin;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.Glp.Domain;
using Talrarel.KorDss.Modules.Glp.Services;
using Talrarel.Localization;
using Unity;
using Unity.Lifetime;
using Xunit;

// Every module points the program's one data folder (CommonConst.DataDirectoryPath) at its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.Modules.Glp.Tests
{
    /// <summary>
    /// The GLP module's services registered as the module registers them, over what the shell
    /// registers for them, on a fresh copy of the seed database in a data folder of its own. It
    /// stands in for the shell's sync provider, notifier and GLP settings.
    /// </summary>
    internal sealed class GlpModule : IDisposable, ISyncDataProvider, IUserNotifier, IGlpSettings
    {
        private readonly string _dataDirectory;

        public GlpModule()
        {
            _dataDirectory = CommonConst.DataDirectoryPath = Path.Combine(Path.GetTempPath(), "KorDss.Glp.Tests", Guid.NewGuid().ToString("N"));
            var paths = new PathProvider();
            Directory.CreateDirectory(paths.DataFilesPath);
            File.Copy(paths.BackupDatabaseFilePath, paths.DatabaseFilePath);
            new DbMigrator(paths).MigrateIfNeededToNewerSchema();
            Paths = paths;
            var localization = new LocalizationService(new List<Language> { new Language("en-US", new Dictionary<string, string>()) });
            Container = new UnityContainer().AddNewExtension<Interception>()
                .RegisterInstance<IMessenger>(new Messenger())
                .RegisterInstance<ILocalizationService>(localization)
                .RegisterType<IShellTranslations, ShellTranslations>(new ContainerControlledLifetimeManager())
                .RegisterInstance<ISyncDataProvider>(this)
                .RegisterInstance<IUserNotifier>(this)
                .RegisterInstance<IGlpSettings>(this)
                .RegisterInstance<IPathProvider>(paths)
                .RegisterInstance<INHibernateHelper>(new NHibernateHelper(string.Format("Data Source={0}\\MainDB_v2.3.db", _dataDirectory)))
                .RegisterType<IUnitOfWorkFactory, UnitOfWorkFactory>(new ContainerControlledLifetimeManager())
                .RegisterType<ICalibrationInfoRepository, NhCalibrationInfoRepository>(new ContainerControlledLifetimeManager())
                .RegisterType<INoteRepository, NhNoteRepository>(new ContainerControlledLifetimeManager())
                .RegisterType<IAvailableProbesProvider, L3AvailableProbesProvider>(new ContainerControlledLifetimeManager())
                .RegisterType<IAvailableParamCodeProvider, L3AvailableParamCodeProvider>(new ContainerControlledLifetimeManager())
                // The module's registrations of the services below its views, as
                // GlpViewerContainerRegistrationService makes them: its Register names the views
                // too, whose WPF assemblies Mono lacks.
                .RegisterType<ITxtToGlpConverter, TxtToGlpConverter>(new ContainerControlledLifetimeManager())
                .RegisterType<ISyncGlpService, SyncGlpService>(new ContainerControlledLifetimeManager())
                .RegisterType<IGlpKeywordTranslationsDictionaryService, GlpKeywordTranslationsDictionaryService>(new ContainerControlledLifetimeManager())
                .RegisterType<IFormatGlpDateString, FormatGlpDateString>(new ContainerControlledLifetimeManager())
                .RegisterType<IXmlToGlpConverter, XmlToGlpConverter>(new ContainerControlledLifetimeManager())
                .RegisterType<IGlpToXmlConverter, GlpToXmlConverter>(new ContainerControlledLifetimeManager())
                .RegisterType<IGlpToCsvConverter, GlpToCsvConverter>(new ContainerControlledLifetimeManager())
                .RegisterType<IImportGlpFromXmlProcess, ImportGlpFromXmlProcess>(new ContainerControlledLifetimeManager())
                .RegisterType<IHandheldInfoProvider, HandheldInfoProvider>(new ContainerControlledLifetimeManager());
        }

        public IUnityContainer Container { get; private set; }

        public IPathProvider Paths { get; private set; }

        public int GlpSyncErrors { get; private set; }

        public List<string> CompletedSyncHandlers = new List<string>();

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
        /// The stored records grouped as the record selection groups the chosen ones.
        /// </summary>
        public IList<HandheldDescription> Chosen()
        {
            var handhelds = new List<HandheldDescription>();
            foreach (var record in Records())
            {
                var handheld = handhelds.FirstOrDefault(h => h.HandheldSN == record.HandheldSerialNumber);
                if (handheld == null)
                {
                    handhelds.Add(handheld = new HandheldDescription { HandheldSN = record.HandheldSerialNumber, HandheldFW = record.HandheldFirmwareVersion });
                }
                var sensor = handheld.SensorDescriptionInfo.FirstOrDefault(s => s.SensorSN == record.SensorTypeEntity.SerialNumber);
                if (sensor == null)
                {
                    handheld.SensorDescriptionInfo.Add(sensor = new SensorDescription { SensorType = record.SensorTypeEntity.Probe, SensorSN = record.SensorTypeEntity.SerialNumber, SensorFW = record.SensorFirmwareVersion, ParentDevice = handheld });
                }
                sensor.SensorCalInfo.Add(new CalInfo
                {
                    HandheldSerialNumber = record.HandheldSerialNumber,
                    HandheldFirmwareVersion = record.HandheldFirmwareVersion,
                    SensorFirmwareVersion = record.SensorFirmwareVersion,
                    CalibratorName = record.CalibratorName,
                    CalStatus = record.CalStatus,
                    CalParm = record.CalParm,
                    SensorCalDate = record.SensorCalDate,
                    NotesList = record.NotesList.Where(n => !n.VirtualDeleted).ToList(),
                    CalPointList = record.CalPointList,
                    ParentSensorDesc = sensor
                });
            }
            return handhelds;
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            Directory.Delete(_dataDirectory, true);
        }

        public event SyncStartedEventHandler SyncStarted;
        public event SyncCanceledEventHandler SyncCanceled;
        public event SyncEndedEventHandler SyncEnded;

        /// <summary>
        /// Starts a sync of the handheld, as the shell does when one connects.
        /// </summary>
        public bool StartSync(IHandheld currentDevice)
        {
            SyncStarted(currentDevice, new List<string>());
            return true;
        }

        public void CancelSync()
        {
            SyncCanceled();
        }

        public void RegisterSyncHandler(string syncHandlerId)
        {
        }

        public void SyncHandlerCompleted(string syncHandlerId)
        {
            CompletedSyncHandlers.Add(syncHandlerId);
        }

        public void GlpSyncError()
        {
            GlpSyncErrors++;
        }

        public void CsvSyncError_ConfirmDeleteFiles(IEnumerable<string> erroredFiles, Action onYes) { }
        public void BitmapSyncError_ConfirmDelete(List<string> erroredFiles, Action onYes) { }
        public void CantImportSelectedFile() { }
        public void ConfirmDelete(Action onConfirm, Action onDeny) { }
        public void CantDeleteSiteGroup(List<string> names) { }
        public void SaveSettingsFail() { }

        public char CsvDelimiterChar { get { return ','; } }
        public bool SyncGLPRecords { get { return true; } }
        public string ExportDirectory { get { return _dataDirectory; } }
    }
}
