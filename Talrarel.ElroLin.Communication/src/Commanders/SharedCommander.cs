/*
 * Handles calibration and coefficient settings. Every method except SetOdoSatTempcoCoefficients
 * takes a deviceOrMeasurement selector and passes it through untouched to its command, along with
 * the address, messenger and packet factory. CommandExecuter.Execute runs the command and returns
 * its result. Setters return true when Execute completes and false on any exception. Every getter
 * except GetSelectedReferenceTemperature also catches everything and returns a fallback: null for
 * the arrays and the calibration time, CalibrationDataStatus.Unknown, a QcScore cast from -1, or
 * string.Empty. GetSelectedReferenceTemperature lets errors propagate.
 */
using System;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Shared;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commanders
{
    internal class SharedCommander : ISharedCommander
    {
        private readonly IMessenger _messenger;
        private readonly PacketFactory _packetFactory;
        /// <summary>
        /// Injected once through the constructor and shared by every command this class creates.
        /// </summary>
        private readonly CommandExecuter _commander;

        internal SharedCommander(CommandExecuter commander, IMessenger messenger, PacketFactory packetFactory)
        {
            _commander = commander;
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        /// <summary>
        /// The coefficients array is handed to the command as given. Its length is not checked here
        /// and neither is a null array, so any problem surfaces only as false.
        /// </summary>
        public bool SetUserPolynomialCoefficients(uint address, ushort deviceOrMeasurement, float[] coefficients)
        {
            try
            {
                _commander.Execute(new SetUserPolynomialCoefficientsCommand(address, deviceOrMeasurement, coefficients,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public float[] GetUserPolynomialCoefficients(uint address, ushort deviceOrMeasurement)
        {
            try
            {
                return _commander.Execute(new GetUserPolynomialCoefficientsCommand(address, deviceOrMeasurement,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                // A null return signals failure; a successful read returns whatever array the
                // command produced.
                return null;
            }
        }

        public DateTime? GetUserCalibrationTime(uint address, ushort deviceOrMeasurement)
        {
            try
            {
                return _commander.Execute(new GetUserCalibrationTimeCommand(address, deviceOrMeasurement,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                // Any exception becomes null, so callers must check HasValue before using the
                // time.
                return null;
            }
        }

        public CalibrationDataStatus GetDataCalibrationStatus(uint address, ushort deviceOrMeasurement)
        {
            try
            {
               return _commander.Execute(new GetDataCalibrationStatusRequestCommand(address, deviceOrMeasurement,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                // Unknown is the fallback for any exception raised while sending or reading.
                return CalibrationDataStatus.Unknown;
            }
        }

        public QcScore GetQCScore(uint address, ushort deviceOrMeasurement)
        {
            try
            {
                return _commander.Execute(new GetQCScoreCommand(address, deviceOrMeasurement,  _messenger, _packetFactory));
            }
            catch
            {
                // -1 is cast to QcScore as the failure value, so callers can recognise a failed
                // read by comparing the result with (QcScore)(-1).
                return (QcScore) (-1);
            }
        }

        public string GetTempcoCoefficients(uint address, ushort deviceOrMeasurement)
        {
            try
            {
                return _commander.Execute(new GetTempcoCoefficientsCommand(address, deviceOrMeasurement,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                // string.Empty is the failure value for the tempco read.
                return string.Empty;
            }
        }

        public float[] GetUserCalibrationCoefficients(uint address, ushort deviceOrMeasurement)
        {
            try
            {
                return _commander.Execute(new GetUserCalibrationCoefficientsCommand(address, deviceOrMeasurement,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                return null;
            }
        }

        public bool SetUserCalibrationCoefficients(uint address, ushort deviceOrMeasurement, float[] coefficients)
        {
            try
            {
                _commander.Execute(new SetUserCalibrationCoefficientsCommand(address, deviceOrMeasurement, coefficients,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetOdoSatTempcoCoefficients(uint address, string k6, string k7)
        {
            // The two strings are packed into an OdoSatTempcoCoefficients value before the try. It
            // is the only method here without a deviceOrMeasurement argument.
            var coefficients = new OdoSatTempcoCoefficients
            {
                K6 = k6,
                K7 = k7,
            };

            try
            {
                _commander.Execute(new SetOdoSatTempcoCoefficientsCommand(address, coefficients,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one float, whereas GetTempcoCoefficients returns a string, so the written and
        /// read forms do not share a type.
        /// </summary>
        public bool SetTempcoCoefficients(uint address, ushort deviceOrMeasurement, float tempco)
        {
            try
            {
                _commander.Execute(new SetTempcoCoefficientsCommand(address, deviceOrMeasurement, tempco,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetSelectedReferenceTemperature(uint address, ushort deviceOrMeasurement, float data)
        {
            try
            {
                _commander.Execute(new SetSelectedReferenceTemperatureCommand(address, deviceOrMeasurement, data,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// There is no try block here: any exception from Execute reaches the caller, unlike in
        /// every other getter in this class.
        /// </summary>
        public float GetSelectedReferenceTemperature(uint address, ushort deviceOrMeasurement)
        {
            return
                _commander.Execute(new GetSelectedReferenceTemperatureCommand(address, deviceOrMeasurement,
                    _messenger,
                    _packetFactory));
        }
    }
}
