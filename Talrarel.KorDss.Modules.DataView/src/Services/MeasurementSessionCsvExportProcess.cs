/*
 * Exports measurement sessions to a CSV file chosen through a save dialog. It builds the text with
 * the configured delimiter, writes it, shows a completion popup and then opens the file. If the
 * dialog is cancelled, the export stops before any text is built or written.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Talrarel.KorDss.Common.Interfaces;
    using Talrarel.KorDss.Domain.Localization;
    using Talrarel.KorDss.Domain.Models;
    using Talrarel.KorDss.Domain.Services;
    using Talrarel.KorDss.Domain.Settings;

    public class MeasurementSessionCsvExportProcess : IMeasurementSessionCsvExportProcess
    {
        private readonly IMeasurementSessionCsvBuilder _builder;
        private readonly ISaveFileDialog _saveFileDialog;
        private readonly IPopupManager _popupMngr;
        private readonly IViewDataSettings _viewDataSettings;
        private readonly IFileOpener _fileOpener;
        private readonly IViewDataTranslations _translations;

        public MeasurementSessionCsvExportProcess(
            IMeasurementSessionCsvBuilder builder,
            ISaveFileDialog saveFileDialog,
            IPopupManager popupMngr,
            IViewDataSettings viewDataSettings,
            IFileOpener fileOpener, 
            IViewDataTranslations translations)
        {
            _builder = builder;
            _saveFileDialog = saveFileDialog;
            _popupMngr = popupMngr;
            _viewDataSettings = viewDataSettings;
            _fileOpener = fileOpener;
            _translations = translations;
        }

        public void Export(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions)
        {
            var filename = ChooseSaveFile();
            if (filename == null)
            {
                return;
            }

            // The delimiter comes from the view settings, so the separator follows user
            // configuration rather than always being a comma.
            var csvContents = _builder.Build(measurementSessions, _viewDataSettings.CsvDelimiterChar);
            // FileMode.Create replaces an existing file's contents; the overwrite prompt in the
            // dialog is the only confirmation. The text is written in the platform's default
            // encoding.
            using (var writer = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite), Encoding.Default))
            {
                writer.Write(csvContents);    
            }

            // The popup is queued and the file is opened only after the writer is disposed, so the
            // opened file already holds all its content.
            _popupMngr.EnqueueOkMessage(_translations.MeasuredDataCSVFileExportComplete, _translations.Exportedselectedmeasureddatasuccessfully);
            _fileOpener.OpenFile(filename);
        }

        private string ChooseSaveFile()
        {
            DateTime now = DateTime.UtcNow;
            // The default name uses UTC time, with month, day and two-digit year, then hours,
            // minutes and seconds, so names from different seconds differ.
            String fileName = "KorDSS Measurement File Export - " + now.ToString("MMddyy") + " " + now.ToString("HHmmss");
            // Strips double forward slashes and backslashes so the suggested name cannot be read
            // as a path.
            fileName = fileName.Replace("//", "").Replace("\\", "");

            _saveFileDialog.InitialDirectory = _viewDataSettings.ExportDirectory;
            _saveFileDialog.AddExtension = true;
            _saveFileDialog.CheckPathExists = true;
            _saveFileDialog.DefaultExt = ".csv";
            _saveFileDialog.Filter = "Comma Separated Value files (*.csv)|*.csv|All files (*.*)|*.*";
            _saveFileDialog.OverwritePrompt = true;
            _saveFileDialog.FileName = fileName;

            var result = _saveFileDialog.ShowDialog();
            // ShowDialog returns a nullable bool, so both false and null are treated as a cancel
            // and yield null.
            if (result == true)
            {
                return _saveFileDialog.FileName;
            }

            return null;
        }
    }
}
