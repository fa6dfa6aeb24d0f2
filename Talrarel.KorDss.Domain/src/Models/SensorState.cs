/*
 * Describes one sensor in a handheld state: its serial number, probe type, the parameter codes it
 * reports, and its parent's port, name and serial number. ToSensorParameters expands it into one
 * SensorParameter per code. Equals compares every property, and parameter order matters in that
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.Models
{
    public class SensorState : IEquatable<SensorState>
    {
        public string SerialNumber { get; set; }
        public IList<ParamCode> Parameters { get; set; }
        public ProbeType ProbeType { get; set; }
        public int ParentPort { get; set; }
        public string ParentName { get; set; }
        public string ParentSerialNumber { get; set; }

        public SensorState()
        {
            Parameters = new List<ParamCode>();
            ParentName = "";
            ParentSerialNumber = "";
            SerialNumber = "";
        }

        public IEnumerable<SensorParameter> ToSensorParameters
        {
            get
            {
                // Lazy: reads SerialNumber and Parameters when enumerated and yields new objects
                // on each pass.
                return Parameters.Select(x => new SensorParameter(x, SerialNumber));

            }
        }

        /// <summary>
        /// Throws on a null other. Object.Equals and GetHashCode are not overridden, so hashed
        /// collections and object-typed comparisons still use reference identity.
        /// </summary>
        public bool Equals(SensorState other)
        {
            return other.Parameters.SequenceEqual(Parameters) &&
                   other.SerialNumber == SerialNumber &&
                   other.ProbeType == ProbeType &&
                   other.ParentPort == ParentPort &&
                   other.ParentName == ParentName &&
                   other.ParentSerialNumber == ParentSerialNumber;
        }
    }
}
