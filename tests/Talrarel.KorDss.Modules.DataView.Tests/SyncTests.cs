using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using HandheldStandIn;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Serial;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.KorDss.Modules.DataView.ViewModels.Controls;
using Talrarel.KorDss.Wpf.ViewModels.Controls.Selector;
using Talrarel.KorDss.Wpf.Views.Controls;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The module's part of the shell's sync of a connected handheld: its EXO binary log files.
    /// </summary>
    public class SyncTests : DataViewRig
    {
        [Fact]
        public void Sync_StoresTheHandheldsLogFilesSessions_DeletesThemWhenSet_AndStopsListeningForCancel()
        {
            var shell = new ShellStandIn();
            var filter = new FilterViewModel();
            new SyncMeasurementDataService(shell, this, shell, shell, ViewDataTranslations, Sessions, NewStreamParser(), filter).Register();
            var bus = new StandInSerialBus();
            var handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123");
            bus.Plug("COM7", handheld);
            handheld.Files.Write(@"a:\data", "pier.bin", ExoLog.Make("North Pier", ExoLog.Start, 20f, 21f));
            handheld.Files.Write(@"a:\data", "dock.bin", ExoLog.Make("South Dock", ExoLog.Start + 3600, 15f));
            handheld.Files.Write(@"a:\data", "glp.txt", new byte[] { 1 });
            EnableMeasurementDataDeletion = true;

            var messengerFactory = new MessengerFactory(new CrcCalculator(), new SleepService(), new DateTimeProvider());
            var scanner = new DeviceScanner(messengerFactory, new PacketFactory(0x00FE0001, new SequenceGenerator()));
            using (var provider = new DeviceProvider(new AttachedSerialDeviceScanner(bus, bus, new SerialDeviceObserver(bus, bus, bus)), scanner,
                new DeviceFactory(0x00FE0001, scanner, new L3AvailableParamCodeProvider(), messengerFactory)))
            {
                provider.Scan();
                shell.StartSync(provider.CreateConnectedHandheld(handheld.SerialNumber));
            }

            Assert.Equal(new[] { "North Pier", "South Dock" }, Sessions.GetAll().Select(x => x.State.Site.Name).OrderBy(x => x));
            Assert.Equal(new[] { "glp.txt" }, handheld.Files.Names(@"a:\data"));
            Assert.Empty(shell.SyncHandlers);
            Assert.False(shell.HasCancelHandlers);
            Assert.True(filter.RefreshSignalled);
        }

        /// <summary>
        /// The filter of stored data, told to read the stored sessions again when next shown.
        /// </summary>
        private sealed class FilterViewModel : IFilterStaticDataViewModel
        {
            public bool RefreshSignalled { get; private set; }

            public void SignalToRefreshDataUponNextView()
            {
                RefreshSignalled = true;
            }

            public event FilterStaticDataAcceptEventHandler OnClose;
            public IList<string> GetModel() { throw new NotSupportedException(); }
            public void SetModel(IList<string> model) { throw new NotSupportedException(); }
            public void SetMapProvider(ICustomMapControl mappingService) { throw new NotSupportedException(); }
            public ICustomMapControl MappingService { get { throw new NotSupportedException(); } }
            public Visibility ListViewVis { get { throw new NotSupportedException(); } }
            public Visibility ProgressRingVis { get { throw new NotSupportedException(); } }
            public Visibility NoDataResultsAvailableMessageVisibility { get { throw new NotSupportedException(); } }
            public Visibility MeasurementResultsSelectedVis { get { throw new NotSupportedException(); } }
            public bool IsSelectAllEnabled { get; set; }
            public bool ShowRecentlyImportedData { get; set; }
            public SiteSessionListItemViewModel SelectedSiteSessionViewModel { get; set; }
            public WeakObservableCollection<IEnableable> ParamCodeEnableables { get; set; }
            public string SearchSiteName { get; set; }
            public string FolderTagCriteria { get; set; }
            public string SearchSensorSerial { get; set; }
            public string SearchTechnician { get; set; }
            public List<SiteSessionListItemViewModel> FilteredSiteSessionViewModels { get; set; }
            public bool CanDeleteSelectedData { get; set; }
            public bool CanCancel { get; set; }
            public bool CanAcceptDataSelection { get; set; }
            public bool IsEndDateEnabled { get; set; }
            public string StartDateText { get; set; }
            public string EndDateText { get; set; }
            public DateTime? StartDate { get; set; }
            public string NotificationText { get; set; }
            public DateTime? EndDate { get; set; }
            public double MapRowHeight { get; set; }
            public string MeasurementResultsSelected { get; set; }
        }
    }
}
