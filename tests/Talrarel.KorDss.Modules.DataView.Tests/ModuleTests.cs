using System;
using System.Collections.Generic;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.KorDss.Modules.DataView.ViewModels.Controls;
using Unity;
using Talrarel.KorDss.Wpf.ViewModels.Controls.Selector;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The module started as the shell starts it, over the shell stand-in; WPF view models, so
    /// these run where WPF does.
    /// </summary>
    public class ModuleTests : DataViewRig
    {
        private readonly ShellStandIn _shell = new ShellStandIn();
        private readonly StandInConnection _device;

        public ModuleTests()
        {
            WpfFactAttribute.HashByReference<SiteSessionListItemViewModel>();
            _device = new StandInConnection(_shell);
        }

        [WpfFact]
        public void Filter_ByDateSiteAndParameter_SelectsTheRightSessions_AndAcceptingLoadsTheirTableRowsAndMapPins()
        {
            Save("Pier May", "North Pier", new DateTime(2024, 5, 1, 10, 0, 0), ParamCode.Temp_C);
            Save("Dock May", "South Dock", new DateTime(2024, 5, 3, 10, 0, 0), ParamCode.ODOSat);
            Save("Pier March", "North Pier", new DateTime(2024, 3, 1, 10, 0, 0), ParamCode.Temp_C);
            WpfFactAttribute.OnStaThread(() =>
            {
                var container = StartModule();
                Assert.Equal(new[] { "Talrarel.KorDss.Modules.DataView" }, _shell.SyncHandlers);
                Assert.Equal("Talrarel.KorDss.Modules.DataView.Views.ViewDataRibbonTab", _shell.Navigations.Single());
                var filter = (FilterStaticDataViewModel)container.Resolve<IFilterStaticDataViewModel>();
                var staticData = container.Resolve<IStaticDataViewModel>();

                filter.StartDate = new DateTime(2024, 4, 30);
                filter.EndDate = new DateTime(2024, 5, 10);
                Assert.Equal(new[] { "Dock May", "Pier May" }, Filtered(filter));
                filter.SearchSiteName = "pier";
                Assert.Equal(new[] { "Pier May" }, Filtered(filter));
                filter.SearchSiteName = "";
                foreach (var parameter in filter.ParamCodeEnableables.Cast<EnablementViewModel>())
                {
                    parameter.IsEnabled = parameter.Name == new ParamCodeStringService().GetName(ParamCode.ODOSat);
                }
                Assert.Equal(new[] { "Dock May" }, Filtered(filter));

                filter.AcceptDataSelectionCommand.Execute(null);

                Assert.Equal(3, staticData.MeasurementRowItemViewModels.Count);
                Assert.Equal(new[] { "South Dock" }, _shell.SitePins);
                Assert.Equal(new[] { "0", "1", "2" }, _shell.MeasurementPins);
                Assert.Equal("Talrarel.KorDss.Modules.DataView.Views.StaticDataView", _shell.Navigations.Last());
            });
        }

        [WpfFact]
        public void DeleteSelected_RemovesTheSessions()
        {
            Save("Pier May", "North Pier", new DateTime(2024, 5, 1, 10, 0, 0), ParamCode.Temp_C);
            Save("Dock May", "South Dock", new DateTime(2024, 5, 3, 10, 0, 0), ParamCode.ODOSat);
            WpfFactAttribute.OnStaThread(() =>
            {
                var filter = (FilterStaticDataViewModel)StartModule().Resolve<IFilterStaticDataViewModel>();
                filter.StartDate = new DateTime(2024, 4, 30);
                filter.SearchSiteName = "pier";

                filter.DeleteSelectedDataCommand.Execute(null);

                Assert.Equal(new[] { "Dock May" }, Sessions.GetAll().Select(x => x.State.SessionName));
                Assert.Empty(Filtered(filter));
            });
        }

        public override void Dispose()
        {
            _device.Dispose();
            base.Dispose();
        }

        private static IEnumerable<string> Filtered(FilterStaticDataViewModel filter)
        {
            return filter.FilteredSiteSessionViewModels.Select(x => x.SiteSessionName).OrderBy(x => x);
        }

        private IUnityContainer StartModule()
        {
            var container = StartModule(_shell, _device.Manager);
            container.Resolve<IFilterStaticDataViewModel>().SetMapProvider(_shell.Map);
            var staticData = container.Resolve<IStaticDataViewModel>();
            staticData.SetMapProvider(_shell.Map);
            // A BindingList compares a changed row with Equals, which Mono's WindowsBase does not
            // implement for a DependencyObject: there the graph tab's grid is not told of row changes.
            staticData.GraphTab.ParameterRowItemViewModels.RaiseListChangedEvents = !WpfFactAttribute.OnMono;
            return container;
        }

        /// <summary>
        /// Stores a session at a site of its own position: three readings a minute apart of a
        /// sensor and of the handheld's GPS, 0.01 degrees apart.
        /// </summary>
        private void Save(string sessionName, string siteName, DateTime start, ParamCode parameter)
        {
            var state = new HandheldState
            {
                SessionName = sessionName,
                SessionStartDate = start,
                SondeSerialNumber = "15S200456",
                TechnicanName = "Ann",
                FolderTag = "",
                DataSetSize = 3,
                Site = new Site { Name = siteName, Description = "", GpsCoordinate = new GpsCoordinate(41.5f, -81.7f) }
            };
            state.SensorStates.Add(new SensorState { SerialNumber = "15X300001", ProbeType = ProbeType.CT_Exo, Parameters = { parameter } });
            state.SensorStates.Add(new SensorState { SerialNumber = "15H100123", ProbeType = ProbeType.Handheld_Exo, Parameters = { ParamCode.Latitude, ParamCode.Longitude } });
            var readings = Enumerable.Range(0, 3).Select(i => new MultiSensorParameterMeasurement
            {
                Time = start.AddMinutes(i),
                SensorParameterMeasurements =
                {
                    { new SensorParameter(parameter, "15X300001"), 20 + i },
                    { new SensorParameter(ParamCode.Latitude, "15H100123"), 41.6 + 0.01 * i },
                    { new SensorParameter(ParamCode.Longitude, "15H100123"), -81.6 - 0.01 * i }
                }
            }).ToList();
            Sessions.Save(new MultiSensorParameterMeasurementSession(state, readings, sessionName + ".bin"));
        }
    }
}
