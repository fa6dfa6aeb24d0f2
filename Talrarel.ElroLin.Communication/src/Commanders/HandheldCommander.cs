using System;
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Common;
using Talrarel.ElroLin.Communication.Commands.Specific.Handheld;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commanders
{
    /// <summary>
    /// This is a concrete commander for the ProVerde TALRAREL product.
    /// This should not be created directly.
    /// One can use the IInstrumentCommanderFactory.CreateHandheldCommander method
    /// to create this object.
    /// It houses methods that are commands that are applicable to the ProVerde
    /// TALRAREL instrument.
    /// </summary>
    internal class HandheldCommander : IHandheldCommander
    {
        /// <summary>
        /// The messenger, packet factory and executer are shared by every command this commander
        /// builds. Each method creates a new command object per call, and no command is reused.
        /// </summary>
        private readonly IMessenger _messenger;
        private readonly PacketFactory _packetFactory;
        private readonly CommandExecuter _commander;

        /// <summary>
        /// The constructor is internal, so instances come from the factory in this assembly. The
        /// arguments are stored without null checks, so a null argument only surfaces on the first
        /// command.
        /// </summary>
        internal HandheldCommander(
            CommandExecuter commander,
            IMessenger messenger,
            PacketFactory packetFactory)
        {
            // Every public method runs through this executer. The failure handling differs per
            // method, though: some catch and return a sentinel, others let the exception through.
            _commander = commander;
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        #region IHandheldCommander Members

        /// <summary>
        /// Gets the specific 5 floating point coefficients from the sensor cap
        /// that is attached to this instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>5 floating point coefficients.
        /// This value is null if this command is not successful
        /// or this unit does not have this equipment.</returns>
        public float[] GetSensorCapCoefficients(uint address)
        {
            // Any exception, including communication failure or a unit without a sensor cap, is
            // turned into null. Callers must null-check before indexing the coefficients.
            try
            {
                return
                    _commander.Execute<float[]>(
                        new GetSensorCapCoefficientsCommand(address, _messenger,
                                                            _packetFactory));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the specific 5 floating point coefficients from the sensor cap
        /// that is attached to this instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="coefficients">The 5 floating point coefficients to be set on the instrument</param>
        /// <returns>The result of using these coefficients on the unit</returns>
        public bool SetSensorCapCoefficients(uint address, float[] coefficients)
        {
            try
            {
                // The array is handed to the command as given. Its length and contents are not
                // checked in this method, so any check against the five-coefficient layout happens
                // inside the command or on the instrument.
                _commander.Execute(
                    new SetSensorCapCoefficientsCommand(address, coefficients,
                                                        _messenger, _packetFactory));
                // True only means no exception was thrown. It is not a reading back of the stored
                // coefficients.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Change the instrument logging type to only Binary (Intended mode for handhelds)
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        public void SetToBinaryLogging(uint address)
        {
            // The current type is read first so the write goes out only when the instrument is not
            // already on DAT. With no change needed, this costs one command instead of two.
            if (LogFileType.DAT !=
                _commander.Execute<LogFileType>(
                    new GetFileLoggingTypeCommand(address, _messenger, _packetFactory)))
            {
                // This is only reached when the read succeeded and returned something other than
                // DAT. If either command throws, the exception passes to the caller, because this
                // method has no catch.
                _commander.Execute(
                    new SetFileLoggingTypeCommand(address, LogFileType.DAT,
                                                  _messenger, _packetFactory));
            }
        }

        /// <summary>
        /// Sets the averaging mode of the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="averagingMode">The averaging mode to be set on the instrument.</param>
        public void SetAveragingMode(uint address, AveragingMode averagingMode)
        {
            // Like the other plain setters, this has no catch. A failed command throws to the
            // caller, and nothing is read back to confirm the new value.
            _commander.Execute(
                new SetAveragingModeCommand(address, averagingMode, _messenger,
                                            _packetFactory));
        }

        /// <summary>
        /// Set the Sampling mode of the instrument
        /// SamplingMode.Continuous: In this mode,
        /// instrument collects data every second as an actual reading is available
        /// SamplingMode.StoreAndReview: In this mode,
        /// instrument provides access to data "Sampled/Stored" at user
        /// selected rate anywhere from 1 second through 24 hours
        /// in increments of one second.
        /// When a reading is triggered, the batch of sample readings
        /// can then be accessed through the instrument's local user interface
        /// and displayed, reviewed, or graphed.
        /// SamplingMode.SampleOnTime: In this mode, instrument runs a
        /// sample set and stores a single data point describing this sample set.
        /// The user selects the duration of each sample set from 1 second to 24 hours.
        /// During the sample set, the user can specify the frequency
        /// at which data points are collected.
        /// SamplingMode.SampleOnDemand: In this mode,
        /// instrument collects data on a "sample set" of "the last" 1-99 measurements
        /// in a rolling fashion using a user-specified sampling rate that is given
        /// and returns this single sample set's result.
        /// When the user presses ENTER,
        /// the instrument takes the data collected in the prior
        /// preconfigured sample period and calculates a single combined value
        /// using the last "N" number.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="samplingMode">One of the available sampling modes:
        /// SamplingMode.Continuous,
        /// SamplingMode.StoreAndReview,
        /// SamplingMode.SampleOnDemand,
        /// SamplingMode.SampleOnTime</param>
        public void SetSamplingMode(uint address, SamplingMode samplingMode)
        {
            // The mode is sent as given. This method does not coordinate it with the logging
            // interval, the sample period or the sample count, which have their own commands.
            _commander.Execute(
                new SetSamplingModeCommand(address, samplingMode, _messenger,
                                           _packetFactory));
        }

        /// <summary>
        /// This sets the instrument's decimal point
        /// or radix point type.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="radixType">The radix point type to be set on the instrument.</param>
        public void SetRadixPoint(uint address, RadixType radixType)
        {
            // The radix type only affects the instrument display, not how this library parses
            // numbers.
            _commander.Execute(
                new SetRadixPointCommand(address, radixType, _messenger,
                                         _packetFactory));
        }

        /// <summary>
        /// Sets the name given to the instrument (max of 79 characters).
        /// This can be used to identify your unit
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="name">Name</param>
        public void SetName(uint address, string name)
        {
            // The name is passed unchanged. This method applies no limit on length or characters,
            // so the documented 79-character maximum is enforced elsewhere, if at all.
            _commander.Execute(
                new SetUnitIdStringCommand(address, name, _messenger, _packetFactory));
        }

        /// <summary>
        /// Configures "Hold all Readings" Auto Stable Data
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="isEnabled">
        /// True enables "Hold all Readings" automatic mode.
        /// When this feature is enabled, the instrument
        /// automatically holds any data that provides a stable output.
        /// False disables auto stable (hold) mode.
        /// </param>
        public void SetAutoStableHoldAllReadings(uint address, bool isEnabled)
        {
            // This sets the instrument-wide hold-all mode, which is separate from the per-sensor
            // auto-stable setters further down.
            _commander.Execute(
                new SetAutoStableHoldAllReadingsCommand(address, isEnabled,
                                                        _messenger,
                                                        _packetFactory));
        }

        /// <summary>
        /// Enables or disables the password prompt every time calibration is started
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="isPasswordProtected">Turn on/off password protection</param>
        public void SetPasswordProtectCalibration(uint address,
                                                  bool isPasswordProtected)
        {
            // This has no catch, so a failed write throws and the protection state is left
            // unknown.
            _commander.Execute(
                new SetPasswordProtectCalibrationCommand(address, isPasswordProtected,
                                                         _messenger,
                                                         _packetFactory));
        }

        /// <summary>
        /// Configures the instrument to store data continuously instead of making the user
        /// press the "Store" button on the instrument
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="loggingType">The "mode" of logging to persist on.</param>
        public void SetLoggingContinuous(uint address, LoggingType loggingType)
        {
            // The LoggingType is passed unchanged. No read-back confirms the new value.
            _commander.Execute(
                new SetLoggingContinuousCommand(address, loggingType,
                                                _messenger, _packetFactory));
        }

        /// <summary>
        /// Sets the polling rate of data from the underlying probe
        /// to the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="seconds">Polling rate in seconds.</param>
        public void SetLoggingInterval(uint address, float seconds)
        {
            // A float is sent, so fractional seconds reach the command as they are. Any rounding
            // or range limit happens downstream.
            _commander.Execute(
                new SetLoggingIntervalCommand(address, seconds, _messenger,
                                              _packetFactory));
        }

        /// <summary>
        /// Configures which language will be displayed on the LCD of the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="language">The language to be set on the instrument</param>
        public void SetLanguage(uint address, HandheldLanguages language)
        {
            // The language is sent as an enum value. GetLanguageVersion reports the language
            // version separately.
            _commander.Execute(
                new SetLanguageCommand(address, language, _messenger, _packetFactory));
        }

        /// <summary>
        /// This command is used to set the auto shutoff of the instrument in minutes. (from 0 to 255)
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="minutes">Number of minutes till shutdown. Maximum value is 255</param>
        public void SetAutoShutoff(uint address, byte minutes)
        {
            // The byte type bounds the value to 0-255. No other range check is done here.
            _commander.Execute(
                new SetAutoShutoffCommand(address, minutes, _messenger, _packetFactory));
        }

        /// <summary>
        /// This command is sent to set the user's clock.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="clockType">The "mode" of clock time selected (24 hour or 12 hour).</param>
        public void SetTimeFormat(uint address, ClockType clockType)
        {
            // This only changes the clock format; SetDateTime sets the time itself.
            _commander.Execute(
                new SetTimeFormatCommand(address, clockType, _messenger, _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the ammonium sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetAmmoniumRecalibrationPrompt(uint address, byte interval)
        {
            // The byte parameter caps the value at 255. Narrower limits for recalibration hours
            // are not checked in this method; the same holds for every recalibration prompt setter
            // below.
            _commander.Execute(
                new SetAmmoniumRecalibrationPromptCommand(address, interval, _messenger,
                                                          _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the chloride sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetChlorideRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetChlorideRecalibrationPromptCommand(address, interval, _messenger,
                                                          _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Conductivity sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetConductivityRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetConductivityRecalibrationPromptCommand(address, interval,
                                                              _messenger,
                                                              _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Depth sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetDepthRecalibrationPrompt(uint address, byte interval)
        {
            // The same rule applies as for the other recalibration prompts: byte range, no check
            // here, and exceptions pass through.
            _commander.Execute(
                new SetDepthRecalibrationPromptCommand(address, interval, _messenger,
                                                       _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Nitrate sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetNitrateRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetNitrateRecalibrationPromptCommand(address, interval, _messenger,
                                                         _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Odo sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetOdoRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetOdoRecalibrationPromptCommand(address, interval, _messenger,
                                                     _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Orp sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetOrpRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetOrpRecalibrationPromptCommand(address, interval, _messenger,
                                                     _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the turbidity sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetTurbidityRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetTurbidityRecalibrationPromptCommand(address, interval,
                                                           _messenger,
                                                           _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the pH sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetPhRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetPhRecalibrationPromptCommand(address, interval, _messenger,
                                                    _packetFactory));
        }

        /// <summary>
        /// Sets the pH buffer standard to be used during calibration
        /// of pH probe
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="phBufferType">The buffer standard to be set on the instrument.</param>
        public void SetPhStandard(uint address, PhBufferType phBufferType)
        {
            // The buffer standard is sent as an enum value with no check that the instrument
            // supports it.
            _commander.Execute(
                new SetPhStandardCommand(address, phBufferType, _messenger,
                                         _packetFactory));
        }

        /// <summary>
        /// Sets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the barometer sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <param name="interval">The number of hours until the instrument
        /// prompts the user. (0-240)</param>
        public void SetBaromRecalibrationPrompt(uint address, byte interval)
        {
            _commander.Execute(
                new SetBaromRecalibrationPromptCommand(address, interval, _messenger,
                                                       _packetFactory));
        }

        /// <summary>
        /// Gets the File Count of the files on the instrument
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The File Count</returns>
        public int GetCurrentDirectoryFileCount(uint address)
        {
            // The file count is taken from the current directory, so it depends on the last
            // SetCurrentDirectory.
            try
            {
                // The count comes from a separate command from GetFileDirectory's per-index reads,
                // so the two can disagree if files change in between.
                return
                    _commander.Execute<int>(
                        new GetCurrentDirectoryFileCountCommand(address, _messenger,
                                                                _packetFactory));
            }
            catch
            {
                // On failure this returns CommandConstants.INT_ERROR, not an exception. Callers
                // must compare against that constant before treating the value as a count.
                return CommandConstants.INT_ERROR;
            }
        }

        /// <summary>
        /// This command is sent to the instrument to retrieve the instrument's File Directory.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The list of files on an instrument</returns>
        public List<IFileInfo> GetFileDirectory(uint address)
        {
            // Entries are collected in the order the instrument returns them, starting from index
            // 1, so position 0 in the list holds file index 1.
            var fileInfos = new List<IFileInfo>();
            // The instrument's file indexes start at 1, not 0. Starting this counter at 0 would
            // send a request for an index that the loop treats like any other.
            var fileIndex = 1;
            // The loop has no fixed bound. It asks for one index after another until a request
            // throws, so the number of round trips is the file count plus one.
            while (true)
            {
                try
                {
                    // Each entry costs a full command round trip. A directory of 20 files sends 21
                    // commands, and the last one is the failing request that ends the loop.
                    fileInfos.Add(
                        _commander.Execute<IFileInfo>(
                            new GetFileDirectoryCommand(address, fileIndex, _messenger,
                                                        _packetFactory)));
                }
                catch
                {
                    // Any exception ends the listing, whether it marks the end of the directory or
                    // a communication failure partway through. The files read so far are returned
                    // and no exception reaches the caller. If index 1 fails, the result is an
                    // empty list, never null.
                    break;
                }
                // The index is only advanced after a successful read, so each index is requested
                // at most once.
                fileIndex++;
            }
            // The list holds only what was read before the first failure. Its count can differ
            // from what GetCurrentDirectoryFileCount reports.
            return fileInfos;
        }

        /// <summary>
        /// Gets the instrument's current sampling mode available values:
        /// SamplingMode.Continuous,
        /// SamplingMode.StoreAndReview,
        /// SamplingMode.SampleOnDemand,
        /// SamplingMode.SampleOnTime
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current sampling mode.</returns>
        public SamplingMode GetSamplingMode(uint address)
        {
            // Getters without a catch throw on failure. There is no sentinel, so a caller that
            // must keep running has to catch around them.
            return
                _commander.Execute<SamplingMode>(
                    new GetSamplingModeCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the instrument's averaging mode.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current averaging mode</returns>
        public AveragingMode GetAveragingMode(uint address)
        {
            return
                _commander.Execute<AveragingMode>(
                    new GetAveragingModeCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the instrument's decimal point
        /// or radix point type.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current radix type</returns>
        public RadixType GetRadixPoint(uint address)
        {
            return
                _commander.Execute<RadixType>(
                    new GetRadixPointCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the name given to the instrument (max of 79 characters).
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The name of the instrument.</returns>
        public string GetName(uint address)
        {
            // The string comes straight from the command result. Its length and any trimming
            // depend on that command.
            return
                _commander.Execute<string>(
                    new GetUnitIdStringCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets whether "Hold all Readings" Auto Stable Data is enabled
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>True if "Hold all Readings" automatic mode is enabled</returns>
        public bool GetAutoStableHoldAllReadings(uint address)
        {
            return
                _commander.Execute<bool>(
                    new GetAutoStableHoldAllReadingsCommand(address, _messenger,
                                                            _packetFactory));
        }

        /// <summary>
        /// Is the instrument password protected
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>Is the instrument password protected</returns>
        public bool GetPasswordProtectCalibration(uint address)
        {
            return
                _commander.Execute<bool>(
                    new GetPasswordProtectCalibrationCommand(address, _messenger,
                                                             _packetFactory));
        }

        /// <summary>
        /// Gets the current logging continuous mode
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current logging continuous mode</returns>
        public LoggingType GetLoggingContinuous(uint address)
        {
            return
                _commander.Execute<LoggingType>(
                    new GetLoggingContinuousCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the polling rate of data from the underlying probe
        /// to the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The logging interval in seconds.</returns>
        public float GetLoggingInterval(uint address)
        {
            // The value is in seconds and matches the unit taken by SetLoggingInterval.
            return
                _commander.Execute<float>(
                    new GetLoggingIntervalCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the configured language to be displayed on the LCD of the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The configured language to be displayed
        /// on the LCD of the instrument</returns>
        public HandheldLanguages GetLanguage(uint address)
        {
            return
                _commander.Execute<HandheldLanguages>(
                    new GetLanguageCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the current auto shut off in minutes. (from 0 to 255)
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current auto shut off in minutes</returns>
        public byte GetAutoShutoff(uint address)
        {
            // The value is in minutes and uses the same byte range as SetAutoShutoff.
            return
                _commander.Execute<byte>(
                    new GetAutoShutoffCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// This command gets the current clock mode setting (ClockType) of the instrument 24hour or 12hour.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current clock mode setting of the instrument</returns>
        public ClockType GetTimeFormat(uint address)
        {
            return
                _commander.Execute<ClockType>(
                    new GetTimeFormatCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the current date format
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current date format</returns>
        public DateType GetDateFormat(uint address)
        {
            // There is no SetDateFormat in this class, so the format is only readable through it.
            return
                _commander.Execute<DateType>(
                    new GetDateFormatCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the ammonium sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetAmmoniumRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetAmmoniumRecalibrationPromptCommand(address, _messenger,
                                                              _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the barometer sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetBaromRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetBaromRecalibrationPromptCommand(address, _messenger,
                                                           _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the chloride sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetChlorideRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetChlorideRecalibrationPromptCommand(address, _messenger,
                                                              _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Conductivity sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetConductivityRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetConductivityRecalibrationPromptCommand(address, _messenger,
                                                                  _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Depth sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetDepthRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetDepthRecalibrationPromptCommand(address, _messenger,
                                                           _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Nitrate sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetNitrateRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetNitrateRecalibrationPromptCommand(address, _messenger,
                                                             _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the Odo sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetOdoRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetOdoRecalibrationPromptCommand(address, _messenger,
                                                         _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the ORP sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetOrpRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetOrpRecalibrationPromptCommand(address, _messenger,
                                                         _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the turbidity sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetTurbidityRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetTurbidityRecalibrationPromptCommand(address, _messenger,
                                                               _packetFactory));
        }

        /// <summary>
        /// Gets the recalibration prompt time (in hours (0-240))
        /// on the instrument for the ph sensor
        /// </summary>
        /// <param name="address">Address of the instrument.</param>
        /// <returns>The recalibration interval (in hours (0-240))</returns>
        public byte GetPhRecalibrationPrompt(uint address)
        {
            return
                _commander.Execute<byte>(
                    new GetPhRecalibrationPromptCommand(address, _messenger,
                                                        _packetFactory));
        }

        /// <summary>
        /// Gets the current ph buffer standard that is in use on the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current configured buffer standard.</returns>
        public PhBufferType GetPhStandard(uint address)
        {
            return
                _commander.Execute<PhBufferType>(
                    new GetPhStandardCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// This command returns chunk of a file
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="fileIndex">Index of the file</param>
        /// <returns>The chunk of the file from the instrument</returns>
        public byte[] GetFileGetNext(uint address, int fileIndex)
        {
            // This has no catch, so a failed chunk read throws. This differs from GetFileGetStart,
            // which returns a sentinel instead.
            return
                _commander.Execute<byte[]>(
                    new GetFileGetNextCommand(address, fileIndex, _messenger,
                                              _packetFactory));
        }

        /// <summary>
        /// Retrieves the file size of the file on this TALRAREL instrument
        /// and readies the file for chunk retrieval.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="fileName">Name of the file</param>
        /// <returns>Total Bytes of the file</returns>
        public int GetFileGetStart(uint address, string fileName)
        {
            // The transfer is only readied when this succeeds. GetFileGetNext chunks are
            // meaningful only after a start for that file.
            try
            {
                return
                    _commander.Execute<int>(
                        new GetFileGetStartCommand(address, fileName, _messenger,
                                                   _packetFactory));
            }
            catch
            {
                // The failure value is CommandConstants.INT_ERROR, in the same int range as a real
                // byte total. Callers must check for it before sizing buffers or counting chunks
                // from it.
                return CommandConstants.INT_ERROR;
            }
        }

        /// <summary>
        /// This method deletes a file name on the TALRAREL file system.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="fileName">The name of the file to remove/delete.</param>
        /// <returns>Result of the removing of the file.</returns>
        public bool SetFileDelete(uint address, string fileName)
        {
            try
            {
                // True means the delete command completed. False covers every exception, including
                // a missing file and a lost connection, with no way to tell them apart.
                _commander.Execute(
                    new SetFileDeleteCommand(address, fileName, _messenger,
                                             _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This method is used to put a file onto the TALRAREL instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="fileSize">The size of the file that is being
        /// set on the instrument.</param>
        /// <param name="fileName">The name of the file that will be
        /// stored on the instrument</param>
        /// <returns>True if the size and name of the file was placed on the instrument
        /// and the instrument is ready to start the file chunk command processing.</returns>
        public bool SetFilePutStart(uint address, int fileSize, string fileName)
        {
            try
            {
                // The name and size travel together in one FileDescription. Both must describe the
                // file whose chunks follow through SetFilePutNext.
                _commander.Execute(
                    new SetFilePutStartCommand(address,
                                               new FileDescription
                                                   {Name = fileName, Size = fileSize},
                                               _messenger, _packetFactory));
                // True only means the command completed without an exception. No reply value is
                // inspected here.
                return true;
            }
            catch
            {
                // Every failure becomes false, so the cause of the failure is lost to the caller.
                return false;
            }
        }

        /// <summary>
        /// Gets the current backlight mode from the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current backlight mode</returns>
        public BacklightMode GetBacklightMode(uint address)
        {
            // This has no catch, so a failed read throws.
            return
                _commander.Execute<BacklightMode>(
                    new GetBacklightModeCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the gps chip power setting from the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The current gps mode state</returns>
        public GpsMode GetGpsMode(uint address)
        {
            // This reads the GPS chip power state through GetGpsChipPowerCommand and exposes it as
            // a GpsMode.
            return
                _commander.Execute<GpsMode>(
                    new GetGpsChipPowerCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the LCD Brightness from the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The LCD brightness (0-255)</returns>
        public byte GetLcdBrightness(uint address)
        {
            // The result is a raw byte, 0-255.
            return
                _commander.Execute<byte>(
                    new GetLcdBrightnessCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Gets the user salinity from the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <returns>The User Salinity</returns>
        public float GetUserSalinity(uint address)
        {
            // The unit of salinity is set by the command.
            return
                _commander.Execute<float>(
                    new GetUserSalinityCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Sets the LCD Brightness mode to the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="value">The LCD brightness (0-255)</param>
        public void SetLcdBrightness(uint address, byte value)
        {
            // The byte type limits brightness to 0-255, the same range GetLcdBrightness returns.
            _commander.Execute(
                new SetLcdBrightnessCommand(address, value, _messenger, _packetFactory));
        }

        /// <summary>
        /// Sets the current backlight mode to the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="backlightMode">The LCD BackLight Mode</param>
        public void SetBacklightMode(uint address, BacklightMode backlightMode)
        {
            _commander.Execute(
                new SetBacklightModeCommand(address, backlightMode, _messenger,
                                            _packetFactory));
        }

        /// <summary>
        /// Sets the GPS chip power mode to the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="gpsMode">The new GPS chip power state</param>
        public void SetGpsMode(uint address, GpsMode gpsMode)
        {
            // GpsMode is written through the chip-power command, matching how GetGpsMode reads it
            // back.
            _commander.Execute(
                new SetGpsChipPowerCommand(address, gpsMode, _messenger, _packetFactory));
        }

        /// <summary>
        /// Sets the user salinity to the instrument.
        /// </summary>
        /// <param name="address">Address of the instrument</param>
        /// <param name="value">The User Salinity</param>
        public void SetUserSalinity(uint address, float value)
        {
            // The float is passed unchanged, with no range check in this method.
            _commander.Execute(
                new SetUserSalinityCommand(address, value, _messenger, _packetFactory));
        }

        /// <summary>
        /// This catches every exception, so a caller cannot separate a timeout from an unsupported
        /// command.
        /// </summary>
        public OperatingMode GetOperatingMode(uint address)
        {
            try
            {
                // On failure this returns OperatingMode.Unknown, not an exception. Unknown
                // therefore also stands for "could not ask".
                return _commander.Execute<OperatingMode>(
                    new GetOperatingModeCommand(address, _messenger, _packetFactory));
            }
            catch
            {
                return OperatingMode.Unknown;
            }
        }

        /// <summary>
        /// A false return covers every kind of failure.
        /// </summary>
        public bool SetOperatingMode(uint address, OperatingMode operatingMode)
        {
            try
            {
                // Failures come back as false instead of being thrown, unlike most setters in this
                // class, which let exceptions through.
                _commander.Execute(
                    new SetOperatingModeCommand(address, operatingMode, _messenger,
                                                _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This has no catch, so a failed read throws.
        /// </summary>
        public float GetBatteryLifeRemaining(uint address)
        {
            // The method name says battery life while the command asks for battery capacity
            // remaining. Any unit or scale is set by that command, not here.
            return _commander.Execute<float>(
                new GetBatteryCapacityRemainingCommand(address, _messenger,
                                                       _packetFactory));
        }

        /// <summary>
        /// True means only that the command completed without an exception. The clock is not read
        /// back.
        /// </summary>
        public bool SetDateTime(uint address, DateTime newDateTime)
        {
            try
            {
                // The DateTime is passed to the command unchanged. Any conversion of Kind, time
                // zone or format happens inside SetDateTimeCommand.
                _commander.Execute(
                    new SetDateTimeCommand(address,
                                           newDateTime,
                                           _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This has no catch, so a failed read throws.
        /// </summary>
        public float GetRemainingLoggingSpace(uint address)
        {
            // The unit of the returned float is whatever GetLoggingSpaceRemainingCommand produces.
            // No conversion is applied here.
            return _commander.Execute<float>(
                new GetLoggingSpaceRemainingCommand(
                    address, _messenger, _packetFactory));
        }

        /// <summary>
        /// The chunk object is handed to the command as it is. Its sequencing and size are defined
        /// by FileChunk and the command, not here.
        /// </summary>
        public bool SetFilePutNext(uint address, FileChunk fileChunk)
        {
            try
            {
                // Chunks are sent one per call. Their order and content are the caller's
                // responsibility, since nothing here tracks position within the transfer.
                _commander.Execute(
                    new SetFilePutNextCommand(address,
                                              fileChunk, _messenger,
                                              _packetFactory));
                return true;
            }
            catch
            {
                // A failed chunk returns false and does not abort or reset the transfer. The
                // caller decides whether to resend or start over.
                return false;
            }
        }

        /// <summary>
        /// Fault bytes are returned raw. Interpreting them is left to the caller.
        /// </summary>
        public byte[] GetFaults(uint address)
        {
            try
            {
                // Null means the command failed. A successful reply with no faults is whatever
                // array the command returns, so null and empty should not be treated as the same
                // thing.
                return _commander.Execute<byte[]>(
                    new GetFaultsCommand(address,
                                         _messenger, _packetFactory));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The S and D in the method name match the command name.
        /// </summary>
        public SdCardStatusType GetSDCardStatus(uint address)
        {
            try
            {
                // Failure maps to SdCardStatusType.Unknown, so Unknown can mean either an
                // unreadable status or a failed request.
                return
                    _commander.Execute<SdCardStatusType>(
                        new GetSDCardStatusCommand(address, _messenger, _packetFactory));
            }
            catch
            {
                return SdCardStatusType.Unknown;
            }
        }

        /// <summary>
        /// Auto-stable is switched per sensor, one command each, so enabling several sensors takes
        /// one call per sensor.
        /// </summary>
        public void SetAmmoniumAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetAmmoniumAutoStableEnableCommand(address, isEnabled,
                                                       _messenger, _packetFactory));
        }

        public void SetChlorideAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetChlorideAutoStableEnableCommand(address, isEnabled, _messenger,
                                                       _packetFactory));
        }

        public void SetTemperatureAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetTemperatureAutoStableEnabledCommand(address, isEnabled,
                                                           _messenger, _packetFactory));
        }

        public void SetConductivityAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetConductivityAutoStableEnableCommand(address, isEnabled,
                                                           _messenger, _packetFactory));
        }

        public void SetNitrateAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetNitrateAutoStableEnableCommand(address, isEnabled,
                                                      _messenger, _packetFactory));
        }

        public void SetOdoAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetOdoAutoStableEnableCommand(address, isEnabled,
                                                  _messenger, _packetFactory));
        }

        public void SetOrpAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetOrpAutoStableEnableCommand(address, isEnabled,
                                                  _messenger, _packetFactory));
        }

        public void SetTurbidityAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetTurbidityAutoStableEnableCommand(address, isEnabled,
                                                        _messenger, _packetFactory));
        }

        public void SetPhAutoStableEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetPhAutoStableEnableCommand(address, isEnabled,
                                                 _messenger, _packetFactory));
        }

        /// <summary>
        /// Each per-sensor auto-stable getter reads one sensor's flag and throws on failure instead
        /// of returning false. A false result therefore always comes from the instrument.
        /// </summary>
        public bool GetIsAmmoniumAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetAmmoniumAutoStableEnableCommand(address, _messenger,
                                                       _packetFactory));
        }

        public bool GetIsChlorideAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetChlorideAutoStableEnableCommand(address, _messenger,
                                                       _packetFactory));
        }

        public bool GetIsTemperatureAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetTemperatureAutoStableEnabledCommand(address, _messenger,
                                                           _packetFactory));
        }

        public bool GetIsConductivityAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetConductivityAutoStableEnableCommand(address, _messenger,
                                                           _packetFactory));
        }

        public bool GetIsNitrateAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetNitrateAutoStableEnableCommand(address, _messenger,
                                                      _packetFactory));
        }

        public bool GetIsOdoAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetOdoAutoStableEnableCommand(address, _messenger,
                                                  _packetFactory));
        }

        public bool GetIsOrpAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetOrpAutoStableEnableCommand(address, _messenger,
                                                  _packetFactory));
        }

        public bool GetIsTurbidityAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetTurbidityAutoStableEnableCommand(address, _messenger,
                                                        _packetFactory));
        }

        public bool GetIsPhAutoStableEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetPhAutoStableEnableCommand(address, _messenger,
                                                 _packetFactory));
        }

        /// <summary>
        /// The returned string is the instrument's reply, passed through unchanged.
        /// </summary>
        public string GetCurrentDirectory(uint address)
        {
            return _commander.Execute<string>(
                new GetCurrentDirectoryCommand(address, _messenger,
                                               _packetFactory));
        }

        /// <summary>
        /// The path is sent as given. Later directory and file commands presumably act relative to
        /// it, so changing it affects GetFileDirectory and the file transfer calls.
        /// </summary>
        public void SetCurrentDirectory(uint address, string path)
        {
            _commander.Execute(
                new SetCurrentDirectoryCommand(address, path, _messenger,
                                               _packetFactory));
        }

        /// <summary>
        /// This switches only the audio cue tied to auto-stable, not the per-sensor auto-stable
        /// flags.
        /// </summary>
        public void SetAutoStableAudioEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetAutoStableAudioEnabledCommand(address, isEnabled,
                                                     _messenger, _packetFactory));
        }

        /// <summary>
        /// This sends a boolean through SetContinuousModeCommand, which is separate from
        /// SetSamplingMode and SetLoggingContinuous. Each of the three writes its own setting.
        /// </summary>
        public void SetContinuousMode(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetContinuousModeCommand(address, isEnabled,
                                             _messenger, _packetFactory));
        }

        /// <summary>
        /// This toggles sample logging on or off. It does not change the file format chosen by
        /// SetToBinaryLogging.
        /// </summary>
        public void SetSampleLoggingEnabled(uint address, bool isEnabled)
        {
            _commander.Execute(
                new SetSampleLoggingEnabledCommand(address, isEnabled,
                                                   _messenger, _packetFactory));
        }

        /// <summary>
        /// ushort limits the period to 0-65535 seconds.
        /// </summary>
        public void SetSamplePeriod(uint address, ushort periodInSeconds)
        {
            _commander.Execute(
                new SetSamplePeriodCommand(address, periodInSeconds,
                                           _messenger, _packetFactory));
        }

        /// <summary>
        /// The byte type limits the count to 0-255. Any tighter range is left to the command or the
        /// instrument.
        /// </summary>
        public void SetSampleCount(uint address, byte count)
        {
            _commander.Execute(
                new SetSampleCountCommand(address, count,
                                          _messenger, _packetFactory));
        }

        public bool GetAutoStableAudioEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetAutoStableAudioEnabledCommand(address, _messenger,
                                                     _packetFactory));
        }

        /// <summary>
        /// A failed read throws. It is not reported as false.
        /// </summary>
        public bool GetContinuousMode(uint address)
        {
            return _commander.Execute<bool>(
                new GetContinuousModeCommand(address, _messenger,
                                             _packetFactory));
        }

        public bool GetSampleLoggingEnabled(uint address)
        {
            return _commander.Execute<bool>(
                new GetSampleLoggingEnabledCommand(address, _messenger,
                                                   _packetFactory));
        }

        /// <summary>
        /// The value is in seconds, matching SetSamplePeriod.
        /// </summary>
        public ushort GetSamplePeriod(uint address)
        {
            return _commander.Execute<ushort>(
                new GetSamplePeriodCommand(address, _messenger,
                                           _packetFactory));
        }

        /// <summary>
        /// This is the only getter returning a nullable type, and it uses null to signal failure.
        /// </summary>
        public DateTime? GetBarometerLastCalibrationTime(uint address)
        {
            try
            {
                // The DateTime result is converted implicitly to DateTime?. A failed command gives
                // null, so a null here cannot tell "no calibration time" apart from "could not
                // ask".
                return _commander.Execute<DateTime>(
                    new GetBarometerLastCalibrationTimeCommand(address, _messenger,
                                                               _packetFactory));
            }
            catch
            {
                // Every exception type is swallowed, including ones not caused by the instrument.
                return null;
            }
        }

        /// <summary>
        /// The result has the same byte range as SetSampleCount.
        /// </summary>
        public byte GetSampleCount(uint address)
        {
            return _commander.Execute<byte>(
                new GetSampleCountCommand(address, _messenger,
                                          _packetFactory));
        }

        /// <summary>
        /// The stability type and the stability value are read with separate commands, so the pair
        /// is not read atomically. A change between the two calls can give a mismatched pair.
        /// </summary>
        public StabilityType GetPhStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetPhStabilityTypeCommand(address, _messenger,
                                              _packetFactory));
        }

        public float GetPhStability(uint address)
        {
            return _commander.Execute<float>(
                new GetPhStabilityCommand(address, _messenger,
                                          _packetFactory));
        }

        public StabilityType GetOrpStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetOrpStabilityTypeCommand(address, _messenger,
                                               _packetFactory));
        }

        public StabilityType GetAmmoniumStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetAmmoniumStabilityTypeCommand(address, _messenger,
                                                    _packetFactory));
        }

        public float GetOrpStability(uint address)
        {
            return _commander.Execute<float>(
                new GetOrpStabilityCommand(address, _messenger,
                                           _packetFactory));
        }

        public float GetAmmoniumStability(uint address)
        {
            return _commander.Execute<float>(
                new GetAmmoniumStabilityCommand(address, _messenger,
                                                _packetFactory));
        }

        public StabilityType GetChlorideStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetChlorideStabilityTypeCommand(address, _messenger,
                                                    _packetFactory));
        }

        public float GetChlorideStability(uint address)
        {
            return _commander.Execute<float>(
                new GetChlorideStabilityCommand(address, _messenger,
                                                _packetFactory));
        }

        public StabilityType GetTemperatureStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetTemperatureStabilityTypeCommand(address, _messenger,
                                                       _packetFactory));
        }

        public StabilityType GetConductivityStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetConductivityStabilityTypeCommand(address, _messenger,
                                                        _packetFactory));
        }

        public float GetTemperatureStability(uint address)
        {
            return _commander.Execute<float>(
                new GetTemperatureStabilityCommand(address, _messenger,
                                                   _packetFactory));
        }

        public float GetConductivityStability(uint address)
        {
            return _commander.Execute<float>(
                new GetConductivityStabilityCommand(address, _messenger,
                                                    _packetFactory));
        }

        public StabilityType GetNitrateStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetNitrateStabilityTypeCommand(address, _messenger,
                                                   _packetFactory));
        }

        public float GetNitrateStability(uint address)
        {
            return _commander.Execute<float>(
                new GetNitrateStabilityCommand(address, _messenger,
                                               _packetFactory));
        }

        public StabilityType GetOdoStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetOdoStabilityTypeCommand(address, _messenger,
                                               _packetFactory));
        }

        public float GetOdoStability(uint address)
        {
            return _commander.Execute<float>(
                new GetOdoStabilityCommand(address, _messenger,
                                           _packetFactory));
        }

        public StabilityType GetTurbidityStabilityType(uint address)
        {
            return _commander.Execute<StabilityType>(
                new GetTurbidityStabilityTypeCommand(address, _messenger,
                                                     _packetFactory));
        }

        public float GetTurbidityStability(uint address)
        {
            return _commander.Execute<float>(
                new GetTurbidityStabilityCommand(address, _messenger,
                                                 _packetFactory));
        }

        /// <summary>
        /// The type and the value are set by separate commands. Setting only one leaves the other
        /// as it was on the instrument.
        /// </summary>
        public void SetTurbidityStabilityType(uint address,
                                              StabilityType stabilityType)
        {
            _commander.Execute(
                new SetTurbidityStabilityTypeCommand(address, stabilityType,
                                                     _messenger, _packetFactory));
        }

        /// <summary>
        /// The float threshold is sent as given. Its meaning depends on the stability type
        /// currently set for that sensor.
        /// </summary>
        public void SetTurbidityStability(uint address, float value)
        {
            _commander.Execute(
                new SetTurbidityStabilityCommand(address, value,
                                                 _messenger, _packetFactory));
        }

        public void SetPhStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetPhStabilityTypeCommand(address, stabilityType,
                                              _messenger, _packetFactory));
        }

        public void SetPhStability(uint address, float value)
        {
            _commander.Execute(
                new SetPhStabilityCommand(address, value,
                                          _messenger, _packetFactory));
        }

        public void SetOrpStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetOrpStabilityTypeCommand(address, stabilityType,
                                               _messenger, _packetFactory));
        }

        public void SetOrpStability(uint address, float value)
        {
            _commander.Execute(
                new SetOrpStabilityCommand(address, value,
                                           _messenger, _packetFactory));
        }

        public void SetOdoStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetOdoStabilityTypeCommand(address, stabilityType,
                                               _messenger, _packetFactory));
        }

        public void SetOdoStability(uint address, float value)
        {
            _commander.Execute(
                new SetOdoStabilityCommand(address, value,
                                           _messenger, _packetFactory));
        }

        public void SetNitrateStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetNitrateStabilityTypeCommand(address, stabilityType,
                                                   _messenger, _packetFactory));
        }

        public void SetNitrateStability(uint address, float value)
        {
            _commander.Execute(
                new SetNitrateStabilityCommand(address, value,
                                               _messenger, _packetFactory));
        }

        public void SetTemperatureStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetTemperatureStabilityTypeCommand(address, stabilityType,
                                                       _messenger, _packetFactory));
        }

        public void SetConductivityStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetConductivityStabilityTypeCommand(address, stabilityType,
                                                        _messenger, _packetFactory));
        }

        public void SetTemperatureStability(uint address, float value)
        {
            _commander.Execute(
                new SetTemperatureStabilityCommand(address, value,
                                                   _messenger, _packetFactory));
        }

        public void SetConductivityStability(uint address, float value)
        {
            _commander.Execute(
                new SetConductivityStabilityCommand(address, value,
                                                    _messenger, _packetFactory));
        }

        public void SetChlorideStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetChlorideStabilityTypeCommand(address, stabilityType,
                                                    _messenger, _packetFactory));
        }

        public void SetChlorideStability(uint address, float value)
        {
            _commander.Execute(
                new SetChlorideStabilityCommand(address, value,
                                                _messenger, _packetFactory));
        }

        public void SetAmmoniumStabilityType(uint address, StabilityType stabilityType)
        {
            _commander.Execute(
                new SetAmmoniumStabilityTypeCommand(address, stabilityType,
                                                    _messenger, _packetFactory));
        }

        public void SetAmmoniumStability(uint address, float value)
        {
            _commander.Execute(
                new SetAmmoniumStabilityCommand(address, value,
                                                _messenger, _packetFactory));
        }

        /// <summary>
        /// The interface returns uint while the command gives int, hence the cast below.
        /// </summary>
        public uint GetLanguageVersion(uint address)
        {
            // The command yields an int that is cast to uint. In an unchecked context a negative
            // value wraps around, so -1 comes back as 4294967295, not as an error. The exception
            // from a failed command still propagates.
            return (uint) _commander.Execute<int>(
                new GetLanguageVersionCommand(address, _messenger,
                                              _packetFactory));
        }

        #endregion
    }
}
