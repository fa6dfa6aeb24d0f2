using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.KorDss.Infrastructure.Services;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Modules.DataView.Views.Controls;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The stored data jobs that need no WPF: importing EXO binary logs as the shell's import
    /// message asks, the measurement table of loaded sessions, and their CSV export.
    /// </summary>
    public class StoredDataTests : DataViewRig
    {
        private readonly List<MultipleFileImportProgress> _progress = new List<MultipleFileImportProgress>();

        [Fact]
        public void ImportMessage_TwoLogFiles_StoresTheirSessions_AndReportsProgressToCompletion()
        {
            Import(Log("pier.bin", "North Pier", ExoLog.Start, 20f, 21f), Log("dock.bin", "South Dock", ExoLog.Start + 3600, 15f, 16f, 17f));

            var sessions = Sessions.GetAll().OrderBy(x => x.State.SessionStartDate).ToList();
            Assert.Equal(new[] { "North Pier", "South Dock" }, sessions.Select(x => x.State.Site.Name));
            Assert.Equal(new[] { 2, 3 }, sessions.Select(x => x.MultiSensorParameterMeasurements.Count));
            Assert.Equal(21, sessions[0].MultiSensorParameterMeasurements[1].SensorParameterMeasurements[new SensorParameter(ParamCode.Temp_C, ExoLog.CtSerial)]);
            Assert.Equal(new[] { 0, 50, 100 }, _progress.Select(x => x.Progress.Value).Distinct().Where(x => x % 50 == 0));
            Assert.True(_progress.Last().IsComplete);
            Assert.Equal("All files were imported successfully", _progress.Last().Message);
        }

        [Fact]
        public void ImportMessage_ABadFile_IsReportedFailed_WhileTheOtherImports()
        {
            var bad = PathOf("bad.bin");
            File.WriteAllBytes(bad, new byte[] { 1, 2, 3, 4, 5 });

            Import(bad, Log("pier.bin", "North Pier", ExoLog.Start, 20f));

            Assert.Equal("North Pier", Sessions.GetAll().Single().State.Site.Name);
            Assert.True(_progress.Last().IsComplete);
            Assert.Contains("bad.bin", _progress.Last().Message);
            Assert.DoesNotContain("pier.bin", _progress.Last().Message);
        }

        [Fact]
        public void MeasurementTable_HasOneRowPerReadingTime_AndAColumnPerEnabledSensorParameter()
        {
            Disabled.Add(ParamCode.Cond_us_cm);
            var sessions = ImportedSessions();

            IEnumerable<ColumnDetail> columns;
            IEnumerable<MeasurementDataGridRowItemViewModel> rows;
            new MeasurementDataGridFactory(this, ViewDataTranslations).Create(sessions, out columns, out rows);

            var temperature = columns.Single(x => x.Parameter == ParamCode.Temp_C);
            Assert.Equal(new[] { "Time", "Date", "SiteName" }, columns.Take(3).Select(x => x.BindingPropertyName));
            Assert.Equal("ErrorCode", columns.Last().BindingPropertyName);
            Assert.DoesNotContain(columns, x => x.Parameter == ParamCode.Cond_us_cm);
            Assert.Equal(Enumerable.Range(1, columns.Count() - 4).Select(x => "Parameter" + x), columns.Skip(3).Take(columns.Count() - 4).Select(x => x.BindingPropertyName));
            var temperatureOf = typeof(MeasurementDataGridRowItemViewModel).GetProperty(temperature.BindingPropertyName);
            Assert.Equal(new[] { "20.0", "21.0", "15.0", "16.0", "17.0" }, rows.Select(x => (string)temperatureOf.GetValue(x)));
            Assert.Equal(new[] { "North Pier", "North Pier", "South Dock", "South Dock", "South Dock" }, rows.Select(x => x.SiteName));
            Assert.Equal(ExoLog.At(ExoLog.Start + 3600, 2), rows.Last().Timestamp);
        }

        [Fact]
        public void CsvExport_OfTwoSessions_WritesTheHeaderOnce_AndOneRowPerReadingTimeWithItsValues()
        {
            Disabled.UnionWith(new[] { ParamCode.Temp_F, ParamCode.Temp_K, ParamCode.Cond_ms_cm, ParamCode.Cond_Resistance_ohm });
            var shell = new ExportShell { FileName = PathOf("export.csv") };

            new MeasurementSessionCsvExportProcess(new MeasurementSessionCsvBuilder(this), shell, shell, this, shell, ViewDataTranslations)
                .Export(ImportedSessions());

            var lines = File.ReadAllLines(shell.FileName, Encoding.Default);
            Assert.Equal("KorDSS MEASUREMENT DATA FILE EXPORT", lines[0]);
            var header = Array.IndexOf(lines, "DATE,TIME,SITE,Temp (°C),Cond (µS/cm)");
            Assert.True(header > 0, string.Join(Environment.NewLine, lines));
            Assert.Equal(1, lines.Count(x => x.StartsWith("DATE,")));
            var first = ExoLog.At(ExoLog.Start, 0);
            Assert.Equal(first.ToShortDateString() + "," + first.ToLongTimeString() + ",North Pier,20.0,350.0", lines[header + 1]);
            Assert.Equal(5, lines.Skip(header + 1).Count(x => x.Length > 0));
            Assert.Equal(new[] { shell.FileName }, shell.Opened);
        }

        private List<MultiSensorParameterMeasurementSession> ImportedSessions()
        {
            Import(Log("pier.bin", "North Pier", ExoLog.Start, 20f, 21f), Log("dock.bin", "South Dock", ExoLog.Start + 3600, 15f, 16f, 17f));
            return Sessions.GetAll().OrderBy(x => x.State.SessionStartDate).ToList();
        }

        /// <summary>
        /// Sends the import message the shell's import sends, to the module's handler.
        /// </summary>
        private void Import(params string[] fileNames)
        {
            var messenger = new Messenger();
            var importProcess = new ExoBinaryLogImportProcess(NewFileParser(), Sessions, new MultipleFileImportProgressFactory(ShellTranslations));
            new ImportBinarySensorDataMessageHandler(messenger, importProcess).Register();
            messenger.Send(new ImportBinarySensorDataMessage(fileNames.ToList(), _progress.Add));
        }

        private string Log(string fileName, string siteName, uint start, params float[] temperatures)
        {
            var path = PathOf(fileName);
            File.WriteAllBytes(path, ExoLog.Make(siteName, start, temperatures));
            return path;
        }

        /// <summary>
        /// The save dialog answered with a file, the popups and the program that opens the file.
        /// </summary>
        private sealed class ExportShell : ISaveFileDialog, IPopupManager, IFileOpener
        {
            public readonly List<string> Opened = new List<string>();

            public string InitialDirectory { get; set; }
            public bool AddExtension { get; set; }
            public bool CheckPathExists { get; set; }
            public string DefaultExt { get; set; }
            public string Filter { get; set; }
            public bool OverwritePrompt { get; set; }
            public string FileName { get; set; }

            public bool? ShowDialog()
            {
                return true;
            }

            public void OpenFile(string filename)
            {
                Opened.Add(filename);
            }

            public void EnqueueOkMessage(string title, string message)
            {
            }

            public void ShowWaitScreen() { throw new NotSupportedException(); }
            public void UpdateWaitScreenText(string text) { throw new NotSupportedException(); }
            public void HideWaitScreen() { throw new NotSupportedException(); }
            public void ShowPopupInterval(string title, TimeSpan minInterval, TimeSpan maxInterval, TimeSpan defaultInterval, Action<TimeSpan> successCallback) { throw new NotSupportedException(); }
            public void ShowYesNoMessage(string title, string message, Action<bool> responseCallback) { throw new NotSupportedException(); }
            public void ShowYesNoMessage(string title, string message, Action onYes, Action onNo) { throw new NotSupportedException(); }
            public void Show(IYesNoNotification notification) { throw new NotSupportedException(); }
            public void Show(IOkNotification notification) { throw new NotSupportedException(); }
            public void ShowTextEnterPopup(string title, Action<string> callback) { throw new NotSupportedException(); }
        }
    }
}
