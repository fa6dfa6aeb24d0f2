using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.Common.Services;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Wrappers;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Helpers;
using Talrarel.KorDss.Shell.Services;
using Talrarel.Localization;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// The shell's services that the Instrument module resolves, registered in a container, and the
    /// module started as the shell starts it: the module type the bootstrapper names, loaded and
    /// initialized by Prism. The drawing parts of the shell are the recording shell, the device is
    /// the stand-in rig.
    /// </summary>
    internal sealed class ModuleHost : IDisposable
    {
        public readonly IUnityContainer Container = new UnityContainer();
        public readonly RecordingShell Shell = new RecordingShell();
        public readonly InstrumentRig Rig = new InstrumentRig();
        public readonly Messenger Messenger = new Messenger();

        public ModuleHost()
        {
            var localization = new LocalizationService(new List<Language> { new Language("en-US", new Dictionary<string, string>()) });
            Container.AddNewExtension<Interception>();
            Container
                .RegisterInstance<IMessenger>(Messenger)
                .RegisterInstance<IShellNavigatorService>(Shell)
                .RegisterInstance<IPopupManager>(Shell)
                .RegisterInstance<IDispatcher>(Shell)
                .RegisterInstance<IConnectionManager>(Rig)
                .RegisterInstance<ILocalizationService>(localization)
                .RegisterType<IInstrumentTranslations, InstrumentTranslations>(new ContainerControlledLifetimeManager())
                .RegisterType<IInstrumentConfigTranslations, InstrumentConfigurationTranslations>(new ContainerControlledLifetimeManager())
                .RegisterType<IBackgroundWorkerFactory, BackgroundWorkerFactory<BackgroundWorkerWrapper>>()
                .RegisterType<IDispatcherTimerFactory, DispatcherTimerWrapperFactory>()
                .RegisterType<IAvailableParamCodeProvider, L3AvailableParamCodeProvider>(new ContainerControlledLifetimeManager())
                .RegisterType<IProbeTypeImageSourceService, ProbeTypeImageSourceService>(new ContainerControlledLifetimeManager())
                .RegisterType<IQCScoreNotifier, QCScoreNotifier>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Loads and initializes the module type the bootstrapper names. Its registrations name the
        /// module's views, so this needs WPF.
        /// </summary>
        public void StartModule()
        {
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(Container));
            var dll = typeof(InstrumentModuleRoot).Assembly.Location;
            new ModuleInitializer(ServiceLocator.Current).Initialize(new ModuleInfo
            {
                ModuleName = "InstrumentModule",
                ModuleType = "Talrarel.KorDss.Modules.Instrument.InstrumentModuleRoot, Talrarel.KorDss.Modules.Instrument, Version=" + FileVersionInfo.GetVersionInfo(dll).FileVersion + ", Culture=neutral, PublicKeyToken=null"
            });
        }

        /// <summary>
        /// The module's texts, as the popups show them.
        /// </summary>
        public IInstrumentTranslations Translations
        {
            get { return Container.Resolve<IInstrumentTranslations>(); }
        }

        /// <summary>
        /// Connects the stand-in and returns the device map the QC score notifier then raises.
        /// </summary>
        public List<DeviceMapInformation> ConnectAndMap()
        {
            var notifier = Container.Resolve<IQCScoreNotifier>();
            List<DeviceMapInformation> map = null;
            var raised = new ManualResetEventSlim();
            notifier.NewQCScoreAvailableEvent += list =>
            {
                map = list;
                raised.Set();
            };
            Rig.Connect();
            Assert.True(raised.Wait(TimeSpan.FromSeconds(20)), "no device map was raised");
            return map;
        }

        public void Dispose()
        {
            Rig.Dispose();
        }
    }
}
