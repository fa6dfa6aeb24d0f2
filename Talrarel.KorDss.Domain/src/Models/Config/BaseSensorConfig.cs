/*
 * Plain sensor and display settings that build on one another: CalibratableSensorConfig extends
 * SensorConfig with a recalibration interval, PhSensorConfig adds a buffer type, and
 * CtSensorConfig and PhOrpSensorConfig each pair two sensor settings. Every class here that holds
 * child objects creates them in its constructor, so a new instance has no null members, though the
 * public setters still accept null later.
 */
namespace Talrarel.KorDss.Domain.Models.Config
{
    using Enums.Units;

    public class SensorConfig
    {
        public bool IsAutoStableEnabled { get; set; }
        public float StabilityValue { get; set; }
        public StabilityValueType StabilityValueType { get; set; }
    }

    public class CalibratableSensorConfig : SensorConfig
    {
        public RecalIntervalConfig RecalInterval { get; set; }

        public CalibratableSensorConfig()
        {
            RecalInterval = new RecalIntervalConfig();
        }
    }

    public class CtSensorConfig
    {
        public CalibratableSensorConfig Conductivity { get; set; }
        public SensorConfig Temperature { get; set; }

        public CtSensorConfig()
        {
            Conductivity = new CalibratableSensorConfig();
            Temperature = new SensorConfig();
        }
    }

    public class DepthSensorConfig
    {
        public RecalIntervalConfig RecalInterval { get; set; }

        public DepthSensorConfig()
        {
            RecalInterval = new RecalIntervalConfig();
        }
    }

    public class LcdBrightness
    {
        public const int DefaultBrightness = 100;
        public const int MinBrightness = 1;
        public const int MaxBrightness = 100;

        private int _value;
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Rejects values outside 1 to 100 inclusive before storing, leaving the old value
                // in place; for example, 0 or 101 throw while 1 and 100 are accepted.
                if (value < MinBrightness || value > MaxBrightness)
                {
                    throw new System.ArgumentOutOfRangeException(string.Format("LCD Brightness must be between {0} and {1}.", MinBrightness, MaxBrightness));
                }
                _value = value;
            }
        }
        /// <summary>
        /// An auto-property with no initializer, so it starts false on a new instance.
        /// </summary>
        public bool IsEnabled { get; set; }

        public LcdBrightness()
        {
            // Writes the field directly, skipping the setter's range check; the default of 100
            // lies within range anyway.
            _value = DefaultBrightness;
        }
    }

    public class PhOrpSensorConfig
    {
        public PhSensorConfig Ph { get; set; }
        public CalibratableSensorConfig Orp { get; set; }

        public PhOrpSensorConfig()
        {
            Ph = new PhSensorConfig();
            Orp = new CalibratableSensorConfig();
        }
    }

    public class PhSensorConfig : CalibratableSensorConfig
    {
        public Enums.PhBufferType BufferType { get; set; }
    }
}
