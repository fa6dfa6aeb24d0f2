/*
 * Aggregates one instrument's full configuration: a name, the handheld settings and one config
 * object per sensor kind, plus a creation time. The constructor creates every section, so each can
 * be read or edited right away. Odo, Turbidity, Ammonium, Nitrate and Chloride share the generic
 * CalibratableSensorConfig type, while CT, PhOrp and Depth have their own types.
 */
using System;
using Talrarel.KorDss.Domain.Models.Config.Handheld;

namespace Talrarel.KorDss.Domain.Models.Config
{
    public class InstrumentConfig
    {
        public string Name { get; set; } 
        public HandheldConfig Handheld { get; set; }
        public CtSensorConfig CT { get; set; }
        public PhOrpSensorConfig PhOrp { get; set; }
        public CalibratableSensorConfig Odo { get; set; }
        public CalibratableSensorConfig Turbidity { get; set; }
        public DepthSensorConfig Depth { get; set; }
        public CalibratableSensorConfig Ammonium { get; set; }
        public CalibratableSensorConfig Nitrate { get; set; }
        public CalibratableSensorConfig Chloride { get; set; }
        public DateTime CreationDate { get; set; }

        public InstrumentConfig()
        {
            Name = "";
            Handheld = new HandheldConfig();
            CT = new CtSensorConfig();
            PhOrp = new PhOrpSensorConfig();
            Odo = new CalibratableSensorConfig();
            Turbidity = new CalibratableSensorConfig();
            Depth = new DepthSensorConfig();
            Nitrate = new CalibratableSensorConfig();
            Ammonium = new CalibratableSensorConfig();
            Chloride = new CalibratableSensorConfig();
            // Local clock time taken at construction, not UTC.
            CreationDate = DateTime.Now;
        }
    }
}
