/*
 * Holds one logged measurement: a device serial number, parameter, port, float value and
 * timestamp, with value equality over all five.
 */
using System;
using Talrarel.Common.Enums;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class DeviceParamData : IEquatable<DeviceParamData>
    {
        public string DeviceSerialNumber { get; set; }
        public ParamCode ParamCode { get; set; }
        public int PortId { get; set; }
        public float DataValue { get; set; }
        public DateTime LogDateTime { get; set; }

        /// <summary>
        /// DataValue is compared with ==, so the floats must match exactly, and a record holding
        /// NaN never equals another.
        /// </summary>
        public bool Equals(DeviceParamData other)
        {
            return other.DeviceSerialNumber == DeviceSerialNumber && other.ParamCode == ParamCode && other.PortId == PortId && other.DataValue == DataValue && other.LogDateTime == LogDateTime;
        }
    }
}
