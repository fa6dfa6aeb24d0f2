/*
 * Records the calibration status of one parameter on the device at a given address, with a
 * calibration time that may be null; every value is set once in the constructor and cannot be
 * changed afterwards.
 */
using System;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class CalibrationInfo
    {
        public CalibrationInfo(CalibrationDataStatus calStatus, DateTime? calDateTime, ParamCode parameter, uint deviceAddress)
        {
            this.CalStatus = calStatus;
            this.CalDateTime = calDateTime;
            this.Parameter = parameter;
            this.DeviceAddress = deviceAddress;
        }

        public CalibrationDataStatus CalStatus { get; private set; }
        public DateTime? CalDateTime { get; private set; }
        public ParamCode Parameter { get; private set; }
        public uint DeviceAddress { get; private set; }
    }
}
