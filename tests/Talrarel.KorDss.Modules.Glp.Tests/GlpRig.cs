using System;
using System.Collections.Generic;
using System.Linq;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Glp.Domain;
using Talrarel.KorDss.Modules.Glp.Services;
using Unity;
using Unity.Lifetime;

namespace Talrarel.KorDss.Modules.Glp.Tests
{
    /// <summary>
    /// The shell's services on a copy of the seed database in a data folder of its own, with the
    /// GLP module's classes that load without WPF registered as GlpViewerContainerRegistrationService
    /// registers them (same mappings, one instance each; without the logging interception, as
    /// ShellServices). Its views, view models, viewer manager, record selection, navigator and save
    /// dialog need WPF and are left out.
    /// </summary>
    internal sealed class GlpRig : IDisposable
    {
        public readonly DataFolder Data = new DataFolder();
        public readonly ShellServices Services = new ShellServices().WithSeedDatabase();

        public GlpRig()
        {
            Container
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

        public IUnityContainer Container
        {
            get { return Services.Container; }
        }

        /// <summary>
        /// Registers the GLP sync handler as the module's start does, plugs the handheld in on COM7,
        /// connects it through the shell's connection manager and syncs it, waiting until the sync
        /// ends as completed.
        /// </summary>
        public void ConnectAndSync(StandInHandheld handheld)
        {
            Container.Resolve<ISyncGlpService>().Register();
            Services.Bus.Plug("COM7", handheld);
            Services.Sync(Services.Connect(handheld.SerialNumber));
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
        /// Every stored record chosen, grouped by handheld and sensor as the record selection hands
        /// them to the viewer and the exports (the selection itself needs WPF).
        /// </summary>
        public IList<HandheldDescription> Chosen()
        {
            var handhelds = new List<HandheldDescription>();
            foreach (var record in Records())
            {
                var handheld = handhelds.SingleOrDefault(h => h.HandheldSN == record.HandheldSerialNumber && h.HandheldFW == record.HandheldFirmwareVersion);
                if (handheld == null)
                {
                    handheld = new HandheldDescription { Description = "Level 3 Handheld", HandheldSN = record.HandheldSerialNumber, HandheldFW = record.HandheldFirmwareVersion };
                    handhelds.Add(handheld);
                }
                var sensor = handheld.SensorDescriptionInfo.SingleOrDefault(s => s.SensorSN == record.SensorTypeEntity.SerialNumber && s.SensorFW == record.SensorFirmwareVersion);
                if (sensor == null)
                {
                    sensor = new SensorDescription { SensorType = record.SensorTypeEntity.Probe, SensorSN = record.SensorTypeEntity.SerialNumber, SensorFW = record.SensorFirmwareVersion, ParentDevice = handheld };
                    handheld.SensorDescriptionInfo.Add(sensor);
                }
                sensor.SensorCalInfo.Add(new CalInfo
                {
                    HandheldFirmwareVersion = record.HandheldFirmwareVersion,
                    HandheldSerialNumber = record.HandheldSerialNumber,
                    SensorFirmwareVersion = record.SensorFirmwareVersion,
                    UniqueID = record.Id,
                    RecordCreationDate = record.RecordCreationDate,
                    CalibratorName = record.CalibratorName,
                    CalStatus = record.CalStatus,
                    SensorCalDate = record.SensorCalDate,
                    ParentSensorDesc = sensor,
                    NotesList = record.NotesList.Where(note => !note.VirtualDeleted).ToList(),
                    CalParm = record.CalParm,
                    CalPointList = record.CalPointList
                });
            }
            return handhelds;
        }

        public void Dispose()
        {
            Container.Resolve<IConnectionManager>().Dispose();
            Services.Dispose();
            Data.Dispose();
        }
    }
}
