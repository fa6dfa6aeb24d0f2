using System;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Messaging;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages;
using Unity;
using Unity.Lifetime;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// The shell's services on a copy of the seed database, with the module's classes that load
    /// without WPF registered as InstrumentConfigurationContainerRegistrationService registers them
    /// (each a singleton). Left out: the views and the view models and services that need WPF (the
    /// template, ribbon, template manager and site screens, the picture control, the navigator, the
    /// file-dialog exports) and those that can only be built on them (the message handler service
    /// and the startup service). The stand-in handheld, with a sonde and a CT sensor behind it, is
    /// on COM7.
    /// </summary>
    internal sealed class ModuleRig : IDisposable
    {
        public readonly DataFolder Data = new DataFolder();
        public readonly ShellServices Services = new ShellServices().WithSeedDatabase();
        public readonly StandInHandheld Handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123")
        {
            UnitId = "Lake Station",
            FirmwareVersion = new ushort[] { 2, 0, 3 },
            HardwareVersion = new ushort[] { 1, 2 },
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };

        public ModuleRig()
        {
            var sonde = Handheld.Attach(1, new StandInDevice(0x0200, ProbeType.Exo2_Exo, "15S200456"));
            var ct = sonde.Attach(1, new StandInDevice(0x0301, ProbeType.CT_Exo, "15C301001") { Parameters = { new StandInParameter(ParamCode.Temp_C, 21.5f) } });
            ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            Services.Bus.Plug("COM7", Handheld);

            Container
                .RegisterType<ISiteImporter, SiteImporter>(new ContainerControlledLifetimeManager())
                .RegisterType<ISyncSiteService, SyncSiteService>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentConfigPorter, InstrumentConfigXmlPorter>(new ContainerControlledLifetimeManager())
                .RegisterType<SiteFileGenerator>(new ContainerControlledLifetimeManager())
                .RegisterType<InstrumentConfigToInstrumentConfigViewModelTransformer>(new ContainerControlledLifetimeManager())
                .RegisterType<IImageDirectoryCleaner, ImageDirectoryCleaner>(new ContainerControlledLifetimeManager())
                .RegisterType<ISendAndSaveInstrumentConfigProcess, SendAndSaveInstrumentConfigProcess>(new ContainerControlledLifetimeManager())
                .RegisterType<IPcSettings, PcSettings>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentConfigFileImporter, InstrumentConfigFileImporter>(new ContainerControlledLifetimeManager())
                .RegisterType<IHandheldConfigPage2ViewModel, HandheldConfigPage2ViewModel>(new ContainerControlledLifetimeManager());
        }

        public IUnityContainer Container
        {
            get { return Services.Container; }
        }

        public PopupLog Popups
        {
            get { return Services.Popups; }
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
            Container.Resolve<IConnectionManager>().Dispose();
            Services.Dispose();
            Data.Dispose();
        }
    }
}
