using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.KorDss.Modules.DataView.Views.Controls;
using Talrarel.KorDss.Shell.Settings;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// Stored sessions, imported from three EXO binary logs: chosen from those the filter lists
    /// and loaded into the measurement table and its print preview as the stored data controller
    /// loads them (its filter, table, graph and map view models need WPF), deleted, and exported
    /// to CSV.
    /// </summary>
    [Collection("data folder")]
    public class StoredDataTests
    {
        [Fact]
        public void ChosenSessions_LoadIntoTheTableAndItsPrintPreview_ARowPerReadingTimeAndAColumnPerEnabledSensorParameter()
        {
            using (var rig = ImportedLogs())
            {
                rig.Resolve<ISettingsManager>().IsConductivityDataEnabled = false;

                IEnumerable<ColumnDetail> columns;
                IEnumerable<MeasurementDataGridRowItemViewModel> rows;
                new MeasurementDataGridFactory(rig.Resolve<IParamCodeSettings>(), rig.Resolve<IViewDataTranslations>())
                    .Create(Load(rig, "North Pier", "South Dock"), out columns, out rows);
                var preview = new StaticDataReportPreviewViewModel(new ObservableCollection<ColumnDetail>(columns), new ObservableCollection<MeasurementDataGridRowItemViewModel>(rows));

                var parameterColumns = preview.Columns.Skip(3).Take(preview.Columns.Count - 4);
                Assert.Equal(new[] { "Time", "Date", "SiteName" }, preview.Columns.Take(3).Select(x => x.BindingPropertyName));
                Assert.Equal("ErrorCode", preview.Columns.Last().BindingPropertyName);
                Assert.DoesNotContain(preview.Columns, x => x.Parameter == ParamCode.Cond_us_cm);
                Assert.Equal(Enumerable.Range(1, parameterColumns.Count()).Select(x => "Parameter" + x), parameterColumns.Select(x => x.BindingPropertyName));
                var temperatureOf = typeof(MeasurementDataGridRowItemViewModel).GetProperty(preview.Columns.Single(x => x.Parameter == ParamCode.Temp_C).BindingPropertyName);
                Assert.Equal(new[] { "20.0", "21.0", "15.0", "16.0", "17.0" }, preview.Rows.Select(x => (string)temperatureOf.GetValue(x)));
                Assert.Equal(new[] { "North Pier", "North Pier", "South Dock", "South Dock", "South Dock" }, preview.Rows.Select(x => x.SiteName));
                Assert.Equal(ExoLog.At(ExoLog.Start + 3600, 2), preview.Rows.Last().Timestamp);
            }
        }

        [Fact]
        public void Delete_TakesTheSessionOffTheFiltersList_AndKeepsTheOthers()
        {
            using (var rig = ImportedLogs())
            {
                var sessions = rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>();

                sessions.Delete(Load(rig, "North Pier").Single().State.SessionName);

                Assert.Equal(new[] { "Lake Shore", "South Dock" }, rig.Resolve<IHandheldStateRepository>().GetAll().Select(x => x.Site.Name).OrderBy(x => x));
                Assert.Equal(new[] { 3, 1 }, Load(rig, "South Dock", "Lake Shore").Select(x => x.MultiSensorParameterMeasurements.Count).OrderByDescending(x => x));
            }
        }

        [Fact]
        public void CsvExport_WritesTheHeaderOnceAndARowPerReading_TellsTheUserAndOpensTheFile_AndACancelledChoiceWritesNothing()
        {
            using (var rig = ImportedLogs())
            {
                var choice = new ExportFileChoice();
                rig.Services.Container.RegisterInstance<ISaveFileDialog>(choice).RegisterInstance<IFileOpener>(choice);
                var export = rig.Resolve<IMeasurementSessionCsvExportProcess>();
                var loaded = Load(rig, "North Pier", "South Dock");
                export.Export(loaded);
                Assert.Empty(rig.Services.Popups.OkMessages);
                Assert.Empty(choice.Opened);
                choice.Choice = Path.Combine(rig.Data.Path, "export.csv");

                export.Export(loaded);

                var lines = File.ReadAllLines(choice.Choice, Encoding.Default);
                Assert.Equal("KorDSS MEASUREMENT DATA FILE EXPORT", lines[0]);
                var header = Array.IndexOf(lines, "DATE,TIME,SITE,Temp (°C),Cond (µS/cm)");
                Assert.True(header > 0, string.Join(Environment.NewLine, lines));
                Assert.Equal(1, lines.Count(x => x.StartsWith("DATE,")));
                var first = ExoLog.At(ExoLog.Start, 0);
                Assert.Equal(first.ToShortDateString() + "," + first.ToLongTimeString() + ",North Pier,20.0,350.0", lines[header + 1]);
                Assert.Equal(5, lines.Skip(header + 1).Count(x => x.Length > 0));
                Assert.Single(rig.Services.Popups.OkMessages);
                Assert.Equal(new[] { choice.Choice }, choice.Opened);
            }
        }

        [Fact]
        public void CsvExport_ASessionWithTheFirstOfTheColumnsBeforeIt_GetsAHeaderOfItsOwn()
        {
            using (var rig = new DataViewRig())
            {
                rig.Import(
                    rig.WriteFile("pier.bin", ExoLog.Make("North Pier", ExoLog.Start, 20f)),
                    rig.WriteFile("dock.bin", new ExoLogWriter().DataType(1, 1, ProbeType.CT_Exo, "15C301002", ParamCode.Temp_C).Site(1, "15S200456", "Ann", "South Dock").Data(1, ExoLog.Start + 3600, 15f).ToArray()));
                var choice = new ExportFileChoice { Choice = Path.Combine(rig.Data.Path, "export.csv") };
                rig.Services.Container.RegisterInstance<ISaveFileDialog>(choice).RegisterInstance<IFileOpener>(choice);

                rig.Resolve<IMeasurementSessionCsvExportProcess>().Export(Load(rig, "North Pier", "South Dock"));

                var lines = File.ReadAllLines(choice.Choice, Encoding.Default);
                Assert.Equal(new[] { "DATE,TIME,SITE,Temp (°C),Cond (µS/cm)", "DATE,TIME,SITE,Temp (°C)" }, lines.Where(x => x.StartsWith("DATE,")));
            }
        }

        /// <summary>
        /// The rig with three logs imported: two readings at North Pier, three at South Dock an
        /// hour later, one at Lake Shore a day before.
        /// </summary>
        private static DataViewRig ImportedLogs()
        {
            var rig = new DataViewRig();
            rig.Import(
                rig.WriteFile("pier.bin", ExoLog.Make("North Pier", ExoLog.Start, 20f, 21f)),
                rig.WriteFile("dock.bin", ExoLog.Make("South Dock", ExoLog.Start + 3600, 15f, 16f, 17f)),
                rig.WriteFile("lake.bin", ExoLog.Make("Lake Shore", ExoLog.Start - 86400, 10f)));
            return rig;
        }

        /// <summary>
        /// Loads the sessions at the given sites as the stored data controller loads those chosen
        /// from the filter's list.
        /// </summary>
        private static List<MultiSensorParameterMeasurementSession> Load(DataViewRig rig, params string[] siteNames)
        {
            var chosen = rig.Resolve<IHandheldStateRepository>().GetAll().Where(x => siteNames.Contains(x.Site.Name)).Select(x => x.SessionName).ToList();
            return rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>().GetByIds(chosen).ToList();
        }
    }
}
