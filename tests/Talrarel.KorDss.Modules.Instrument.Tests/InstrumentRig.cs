using System;
using System.Linq;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Instrument.Services;
using Talrarel.KorDss.Modules.Instrument.ViewModels;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// A stand-in ProDSS handheld on COM5 with a bulkhead and four calibrated sensors behind it
    /// (ODO, CT, depth, turbidity) holding their settings, the shell's services as its
    /// registrations build them on an empty data folder, and the Instrument module's classes that
    /// load without WPF registered as InstrumentContainerRegistrationService registers them.
    /// </summary>
    internal sealed class InstrumentRig : IDisposable
    {
        public readonly DataFolder Data = new DataFolder();
        public readonly ShellServices Services = new ShellServices();
        public readonly StandInHandheld Handheld = new StandInHandheld(Address("10H100001"), ProbeType.ProDss, "10H100001")
        {
            Parameters = { new StandInParameter(ParamCode.Baro_mmHg, 760f) }
        };
        public readonly StandInDevice Bulkhead, Odo, Ct, Depth, Turbidity;

        public InstrumentRig()
        {
            Bulkhead = Handheld.Attach(1, new StandInDevice(Address("10B200002"), ProbeType.Bulkhead_4Port_L3, "10B200002"));
            Odo = Sensor(1, ProbeType.ProODO_L3, "10D300003", ParamCode.ODOSat);
            Ct = Sensor(2, ProbeType.CT_Exo, "10C300004", ParamCode.Cond_us_cm);
            Depth = Sensor(3, ProbeType.DepthVented_Exo, "10E300005", ParamCode.Depth_m);
            Turbidity = Sensor(4, ProbeType.Turb_Exo, "10F300006", ParamCode.Turb_FNU);
            // What the handheld reports of itself (language version, battery, logging space) and the
            // sensor settings the map reads: the ProODO cap's coefficients (K1 to KC), held by the
            // handheld; CT cell constant, TDS factor and reference temperature; depth offset,
            // mounting, latitude and altitude; the six turbidity to TSS coefficients.
            Handheld.Hold(0xFF00, 0x56, new byte[] { 0, 0, 0, 12 });
            Handheld.Hold(0xFF00, 209, ElroLinFrame.BigEndian(80f));
            Handheld.Hold(0xFF00, 208, ElroLinFrame.BigEndian(1000f));
            Handheld.Hold(0xFF00, 0x66, Floats(2f, 3f, 4f, 5f, 6f, 0f, 0f, 0f));
            Ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            Ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            Ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            Depth.Hold(34, 245, ElroLinFrame.BigEndian(0.5f));
            Depth.Hold(34, 246, new[] { (byte)DucerMounting.NonVented });
            Depth.Hold(34, 247, ElroLinFrame.BigEndian(45f));
            Depth.Hold(34, 248, ElroLinFrame.BigEndian(120f));
            Turbidity.Hold((ushort)ParamCode.ID22, 10, Floats(1f, 0f, 0.2f, 0f, 0f, 0f));
            Handheld.Calibrate((ushort)ParamCode.Baro_mmHg, new DateTime(2024, 3, 1, 9, 0, 0), true, QcScore.Good);
            Odo.Calibrate((ushort)ParamCode.ODOSat, new DateTime(2024, 3, 2, 9, 0, 0), true, QcScore.Good);
            Ct.Calibrate((ushort)ParamCode.Cond_us_cm, new DateTime(2024, 3, 3, 9, 0, 0), true, QcScore.Warning);
            Depth.Calibrate((ushort)ParamCode.Depth_m, new DateTime(2024, 3, 4, 9, 0, 0), true, QcScore.Good);
            Turbidity.Calibrate((ushort)ParamCode.Turb_FNU, new DateTime(2024, 3, 5, 9, 0, 0), true, QcScore.Good);
            Services.Bus.Plug("COM5", Handheld);

            // The module's registrations less the views, the startup, navigation and message
            // services (they name the views) and the map and settings view models (WPF types).
            // The network manager's image service draws the sensor pictures, which only the view
            // shows, so it is left out.
            Container
                .RegisterType<NetworkManager>(new ContainerControlledLifetimeManager(),
                    new InjectionConstructor(new ResolvedParameter<IDispatcher>(), new InjectionParameter<IProbeTypeImageSourceService>(null)))
                .RegisterType<InstrumentRibbonTabViewModel>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentRibbonTabViewModel, InstrumentRibbonTabViewModel>();
        }

        public IUnityContainer Container
        {
            get { return Services.Container; }
        }

        public ManualTimerFactory Timers
        {
            get { return Services.Timers; }
        }

        /// <summary>
        /// Connects the stand-in handheld through the shell's connection manager, as the home
        /// screen does with the description the device provider found.
        /// </summary>
        public IConnectionManager Connect()
        {
            return Services.Connect(Handheld.SerialNumber);
        }

        /// <summary>
        /// The address the handheld gives the device with this serial number.
        /// </summary>
        public static uint Address(string serialNumber)
        {
            return UnitConversion.SerialNumToAddress(serialNumber, false);
        }

        public void Dispose()
        {
            Container.Resolve<IConnectionManager>().Dispose();
            Services.Dispose();
            Data.Dispose();
        }

        private static byte[] Floats(params float[] values)
        {
            return values.SelectMany(value => ElroLinFrame.BigEndian(value)).ToArray();
        }

        private StandInDevice Sensor(byte port, ProbeType type, string serialNumber, ParamCode parameter)
        {
            return Bulkhead.Attach(port, new StandInDevice(Address(serialNumber), type, serialNumber) { Parameters = { new StandInParameter(parameter, 1f) } });
        }
    }
}
