using System;
using System.Collections.Generic;
using System.IO;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.KorDss.Infrastructure.Services;
using Talrarel.KorDss.Modules.DataView.Controllers;
using Talrarel.KorDss.Modules.DataView.Messenging;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Shell.Settings;
using Unity;
using Unity.Lifetime;
using IMessenger = GalaSoft.MvvmLight.Messaging.IMessenger;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The shell's services on a data folder of its own holding the migrated seed database, and
    /// the DataView module's classes that the tests use registered as
    /// ViewDataModuleContainerRegistrationService registers them (the logging interception left
    /// out, as ShellServices leaves out the shell's), its import handler registered as its start
    /// registers it. Temperatures are shown in degrees Celsius. A stand-in EXO handheld with a
    /// sonde, a CT and an ODO sensor is plugged in on COM7.
    /// </summary>
    internal sealed class DataViewRig : IDisposable
    {
        public readonly DataFolder Data = new DataFolder();
        public readonly ShellServices Services = new ShellServices().WithSeedDatabase();
        public readonly StandInParameter Temperature = new StandInParameter(ParamCode.Temp_C, 21.5f);
        public readonly StandInHandheld Handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123")
        {
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };

        public DataViewRig()
        {
            Services.Container
                .RegisterType<IMeasurementSessionCsvBuilder, MeasurementSessionCsvBuilder>(new ContainerControlledLifetimeManager())
                .RegisterType<ILiveDataController, LiveDataController>(new ContainerControlledLifetimeManager())
                .RegisterType<IExoBinaryLogImportProcess, ExoBinaryLogImportProcess>(new ContainerControlledLifetimeManager())
                .RegisterType<IImportBinarySensorDataMessageHandler, ImportBinarySensorDataMessageHandler>(new ContainerControlledLifetimeManager())
                .RegisterType<IMeasurementSessionCsvExportProcess, MeasurementSessionCsvExportProcess>();
            Resolve<IImportBinarySensorDataMessageHandler>().Register();
            Resolve<ISettingsManager>().TemperatureUnit = TemperatureUnits.Celsius;

            var sonde = Handheld.Attach(1, new StandInDevice(0x0200, ProbeType.Exo2_Exo, "15S200456"));
            var ct = sonde.Attach(1, new StandInDevice(0x0301, ProbeType.CT_Exo, ExoLog.CtSerial) { Parameters = { Temperature } });
            ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            sonde.Attach(2, new StandInDevice(0x0302, ProbeType.ODO_Exo, "15D302002") { Parameters = { new StandInParameter(ParamCode.ODOSat, 98.5f) } });
            Services.Bus.Plug("COM7", Handheld);
        }

        public T Resolve<T>()
        {
            return Services.Container.Resolve<T>();
        }

        /// <summary>
        /// Writes a file into the data folder, returning its path.
        /// </summary>
        public string WriteFile(string fileName, byte[] bytes)
        {
            var path = Path.Combine(Data.Path, fileName);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Sends the import message that the shell's import sends for the chosen files, returning
        /// the progress reported.
        /// </summary>
        public List<MultipleFileImportProgress> Import(params string[] filePaths)
        {
            var progress = new List<MultipleFileImportProgress>();
            Resolve<IMessenger>().Send(new ImportBinarySensorDataMessage(filePaths, progress.Add));
            return progress;
        }

        /// <summary>
        /// Connects the stand-in handheld through the shell's connection manager, as the home
        /// screen does with the description the device provider found.
        /// </summary>
        public IConnectionManager Connect()
        {
            return Services.Connect(Handheld.SerialNumber);
        }

        public void Dispose()
        {
            Resolve<IConnectionManager>().Dispose();
            Services.Dispose();
            Data.Dispose();
        }
    }
}
