/*
 * Exports an instrument configuration as a delimited text report to a path chosen through a save
 * dialog. Export writes a title block, then the handheld section, then one section per sensor in a
 * fixed order, each framed by the shared header and footer helpers. Afterwards it shows a
 * completion popup and opens the saved file. Every row is a label, the delimiter from settings and
 * the value's default string form, so booleans and enums appear as their ToString text.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Domain.Settings;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public class ConfigToCsvExporter : IConfigExporter
    {
        private readonly IPopupManager _popupManager;
        private readonly IInstrumentConfigurationSettings _settings;
        /// <summary>
        /// It is created here rather than injected, and it supplies the section titles, which are
        /// upper-cased before they are written.
        /// </summary>
        private readonly ProbeTypeDisplayNameProvider _displayNameProvider = new ProbeTypeDisplayNameProvider();

        public ConfigToCsvExporter(IPopupManager popupManager, IInstrumentConfigurationSettings settings)
        {
            _popupManager = popupManager;
            _settings = settings;
        }

        public void Export(Domain.Models.Config.InstrumentConfig config)
        {
            // Init:  Prepare dialog to save file...
            String fileSuggestion = "Instrument Configuration File Export - " + DateTime.UtcNow.ToString("MMddyy") + " " + DateTime.UtcNow.ToString("HHmmss") + ".csv";
            // Strips double slashes and backslashes from the suggested name so the dialog gets a
            // bare file name, in the pattern Instrument Configuration File Export - MMddyy
            // HHmmss.csv with the UTC date and time filled in.
            fileSuggestion = fileSuggestion.Replace("//", "");
            fileSuggestion = fileSuggestion.Replace(@"\", "");
            var saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = _settings.ExportDirectory,
                AddExtension = true,
                CheckPathExists = true,
                DefaultExt = ".csv",
                Filter = "Comma Separated Value files (*.csv)|*.csv|All files (*.*)|*.*",
                OverwritePrompt = true,
                FileName = fileSuggestion
            };

            // ShowDialog returns a nullable bool, and both false (cancel) and null leave without
            // creating a file or showing the popup.
            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            // The writer is opened outside the try, so if the path cannot be opened the exception
            // propagates before anything is written. StreamWriter overwrites an existing file,
            // which the dialog's overwrite prompt has already confirmed.
            var stream = new StreamWriter(saveFileDialog.FileName);
            try
            {
                // The same delimiter separates every label from its value in all sections.
                char delimiter = _settings.CsvDelimiterChar;
                stream.WriteLine("KorDSS GLP FILE EXPORT");
                stream.WriteLine("");
                stream.WriteLine("CONFIGURATION NAME:" + delimiter + config.Name);
                // Writes the export time in UTC, formatted by DateTime's default ToString for the
                // current culture.
                stream.WriteLine("EXPORTED DATE:" + delimiter + DateTime.UtcNow);
                stream.WriteLine("");
                stream.WriteLine("");

                // Section order is fixed here and defines the layout of the report. Temperature
                // goes through the SensorConfig overload, so its section has no recalibration
                // rows.
                WriteHandheldConfig(stream, config.Handheld, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetConductivityName().ToUpper(), config.CT.Conductivity, delimiter);
                WriteSensorConfig(stream, _displayNameProvider.GetTemperatureName().ToUpper(), config.CT.Temperature, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetPhName().ToUpper(), config.PhOrp.Ph, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetOrpName().ToUpper(), config.PhOrp.Orp, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetName(Talrarel.Common.Enums.ProbeType.OpticalDO).ToUpper(), config.Odo, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetName(Talrarel.Common.Enums.ProbeType.OpticalTurbidity).ToUpper(), config.Turbidity, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetName(Talrarel.Common.Enums.ProbeType.Ammonium).ToUpper(), config.Ammonium, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetName(Talrarel.Common.Enums.ProbeType.Nitrate).ToUpper(), config.Nitrate, delimiter);
                WriteCalibratableSensorConfig(stream, _displayNameProvider.GetName(Talrarel.Common.Enums.ProbeType.Chloride).ToUpper(), config.Chloride, delimiter);
                // Depth uses whichever WriteSensorConfig overload matches the static type of
                // config.Depth. The DepthSensorConfig overload writes recalibration rows and no
                // stability rows.
                WriteSensorConfig(stream, _displayNameProvider.GetName(Talrarel.Common.Enums.ProbeType.VentedDepth10m).ToUpper(), config.Depth, delimiter);
            }
            finally
            {
                if (stream != null)
                {
                    // Disposing flushes buffered text and closes the file even when a write
                    // throws. The exception then continues upward and the popup below is skipped.
                    stream.Dispose();
                }
            }            

            // Reached only after every section has been written and the file has been closed, so
            // the file is complete when Process.Start asks the system to open it.
            _popupManager.EnqueueOkMessage("Instrument Configuration CSV File Export Complete", "Exporting of selected Instrument Configuration file has been completed successfully.");
            Process.Start(saveFileDialog.FileName);
        }

        /// <summary>
        /// Writes the handheld block. Single-value settings become label and value rows. Users and
        /// included user-defined fields each take one row with one column per entry. Sites and site
        /// groups take a label row followed by one row per name whose first column is empty.
        /// </summary>
        private void WriteHandheldConfig(StreamWriter sw, HandheldConfig handheldConfig, char delimiter)
        {
            sw.WriteLine(_displayNameProvider.GetName(Talrarel.Common.Enums.ProbeType.ProQuatroHandheld).ToUpper() + " CONFIGURATION SETTINGS");
            sw.WriteLine("");
            sw.WriteLine("HANDHELD NAME:" + delimiter + handheldConfig.Name);
            sw.WriteLine("SAMPLING MODE:" + delimiter + handheldConfig.SamplingMode);
            sw.WriteLine("AVERAGING MODE:" + delimiter + handheldConfig.AveragingMode);
            sw.Write("USERS:");
            // With no users the row is just USERS:, and the WriteLine below ends it.
            foreach (var userNumber in handheldConfig.Users)
            {
                sw.Write(delimiter + userNumber.Name);
            }

            sw.WriteLine();
            sw.WriteLine("TIME FORMAT:" + delimiter + handheldConfig.ClockType);
            sw.WriteLine("USE PC LANGUAGE SETTINGS:" + delimiter + handheldConfig.Language);
            sw.WriteLine("LANGUAGE RADIX:" + delimiter + handheldConfig.RadixType);
            sw.WriteLine("PROTECT CALIBRATION:" + delimiter + handheldConfig.IsProtectCalEnabled);
            sw.WriteLine("STABLE HOLD:" + delimiter + handheldConfig.IsStableHoldEnabled);
            sw.WriteLine("AUTO STABLE AUDIO:" + delimiter + handheldConfig.IsAutoStableAudioEnabled);
            sw.WriteLine("CONTINUOUS MODE:" + delimiter + handheldConfig.IsContinuousModeEnabled);
            sw.WriteLine("LOG SAMPLES:" + delimiter + handheldConfig.IsSampleLoggingEnabled);
            sw.WriteLine("SAMPLE PERIOD:" + delimiter + handheldConfig.SamplePeriod);
            sw.WriteLine("SAMPLE CUONT:" + delimiter + handheldConfig.SampleCount);
            // Only the minutes and seconds components are printed, so an interval of 1:05:30 is
            // written as 05:30.
            sw.WriteLine("LOGGING INTERVAL:" + delimiter + handheldConfig.LoggingInterval.ToString(@"mm\:ss"));
            sw.WriteLine("LOGGING TYPE:" + delimiter + handheldConfig.LoggingType);

            sw.Write("USER DEFINED FIELDS:");
            foreach (String field in handheldConfig.UserDefinedFields.IncludedFields)
            {
                sw.Write(delimiter + field);
            }

            sw.WriteLine();
            sw.WriteLine("USER DEFINED FIELD 1:" + delimiter + handheldConfig.UserDefinedFields.Field1.SelectedField);
            sw.WriteLine("USER DEFINED FIELD 1 ENABLED:" + delimiter + handheldConfig.UserDefinedFields.Field1.IsEnabled);
            sw.WriteLine("USER DEFINED FIELD 2:" + delimiter + handheldConfig.UserDefinedFields.Field2.SelectedField);  
            sw.WriteLine("USER DEFINED FIELD 2 ENABLED:" + delimiter + handheldConfig.UserDefinedFields.Field2.IsEnabled);

            sw.WriteLine("ENABLE AUTO SHUTOFF:" + delimiter + handheldConfig.IsAutoShutoffEnabled);
            // The hh\:mm format prints the hours and minutes components, so 1 h 30 min becomes
            // 01:30, and seconds and days are not shown.
            sw.WriteLine("AUTO SHUTOFF INTERVAL:" + delimiter + handheldConfig.AutoShutoffInterval.ToString(@"hh\:mm"));
            
            sw.WriteLine("INDIVIDUAL SITE:");
            foreach (var site in handheldConfig.IndividualSites)
            {
                // The leading delimiter puts each site name in the second column, under the
                // INDIVIDUAL SITE: label.
                sw.WriteLine(delimiter + site.Name);
            }

            sw.WriteLine("SELECTED SITE GROUPS:");
            foreach (var site in handheldConfig.SiteGroups)
            {
                sw.WriteLine(delimiter + site.Name);
            }

            sw.WriteLine("------------");
            sw.WriteLine("");
        }

        /// <summary>
        /// Calibratable layout: header, recalibration enabled, recalibration days, the three
        /// stability rows, then the footer.
        /// </summary>
        private void WriteCalibratableSensorConfig(StreamWriter sw, string name, CalibratableSensorConfig config, char delimiter)
        {
            WriteSensorConfigHeader(sw, name);
            WriteSensorRecalIntervalState(sw, delimiter, config.RecalInterval.IsEnabled);
            WriteSensorRecalInterval(sw, delimiter, config.RecalInterval.Days);
            WriteStabilitySettings(sw, config, delimiter);
            WriteSensorConfigFooter(sw);
        }

        /// <summary>
        /// It takes the base SensorConfig, so the plain writer and the calibratable writer both use
        /// it.
        /// </summary>
        private static void WriteStabilitySettings(StreamWriter sw, SensorConfig config, char delimiter)
        {
            sw.WriteLine("AUTOMATIC STABLE:" + delimiter + config.IsAutoStableEnabled);
            sw.WriteLine("STABILITY:" + delimiter + config.StabilityValue);
            sw.WriteLine("STABILITY TYPE:" + delimiter + config.StabilityValueType);
        }

        private void WriteSensorConfig(StreamWriter sw, string name, SensorConfig config, char delimiter)
        {
            WriteSensorConfigHeader(sw, name);
            WriteStabilitySettings(sw, config, delimiter);
            WriteSensorConfigFooter(sw);
        }

        /// <summary>
        /// Overload for depth sections: writes recalibration rows only, with no stability rows.
        /// </summary>
        private void WriteSensorConfig(StreamWriter sw, string name, DepthSensorConfig config, char delimiter)
        {
            WriteSensorConfigHeader(sw, name);
            WriteSensorRecalIntervalState(sw, delimiter, config.RecalInterval.IsEnabled);
            WriteSensorRecalInterval(sw, delimiter, config.RecalInterval.Days);
            WriteSensorConfigFooter(sw);
        }

        private static void WriteSensorRecalInterval(StreamWriter sw, char delimiter, int days)
        {
            sw.WriteLine("RECALIBRATION INTERVAL DAYS:" + delimiter + days);
        }

        private static void WriteSensorRecalIntervalState(StreamWriter sw, char delimiter, bool isEnabled)
        {
            sw.WriteLine("RECALIBRATION INTERVAL ENABLED:" + delimiter + isEnabled);
        }

        private static void WriteSensorConfigFooter(StreamWriter sw)
        {
            // A dashed line and a blank line separate one section from the next.
            sw.WriteLine("------------");
            sw.WriteLine("");
        }

        private static void WriteSensorConfigHeader(StreamWriter sw, string name)
        {
            // Commas in the display name become spaces so the title stays in one column when the
            // file is read as comma separated, and the suffix is appended after the replacement.
            sw.WriteLine(name.Replace(',', ' ') + " CONFIGURATION SETTINGS");
            sw.WriteLine("");
        }
    }
}
