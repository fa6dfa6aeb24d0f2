/*
 * Checks the static TypeOfDevice classifiers. A probe type can be a sonde and a bulkhead at once,
 * and IsSensor is false for sondes, handhelds and bulkheads. The Pro ODO check takes a numeric
 * address, not a probe type.
 */
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Xunit;

namespace Talrarel.Common.Tests
{
    /// <summary>
    /// Sorting probe types into sondes, handhelds, bulkheads and sensors.
    /// </summary>
    public class TypeOfDeviceTests
    {
        [Fact]
        public void FivePortGenericBulkhead_IsABulkheadAndNotASensor()
        {
            Assert.True(TypeOfDevice.IsBulkhead(ProbeType.Generic_Bulkhead_5Port_L3));
            Assert.False(TypeOfDevice.IsSensor(ProbeType.Generic_Bulkhead_5Port_L3));
        }

        [Fact]
        public void GenericExo1_IsBothSondeAndBulkhead()
        {
            Assert.True(TypeOfDevice.IsSonde(ProbeType.Generic_Exo1_Exo));
            // Generic_Exo1_Exo is both sonde and bulkhead, so code that tests one category cannot
            // assume the other is excluded.
            Assert.True(TypeOfDevice.IsBulkhead(ProbeType.Generic_Exo1_Exo));
            Assert.False(TypeOfDevice.IsSensor(ProbeType.Generic_Exo1_Exo));
        }

        [Fact]
        public void IsSensor_IsEverythingButSondesHandheldsAndBulkheads()
        {
            Assert.True(TypeOfDevice.IsSensor(ProbeType.DepthVented_Exo));
            Assert.True(TypeOfDevice.IsDepth(ProbeType.DepthVented_Exo));
            // A vented depth probe counts as both a sensor and a depth device, while a handheld is
            // not a sensor.
            Assert.False(TypeOfDevice.IsSensor(ProbeType.Handheld_GPS_L3));
        }

        [Fact]
        public void IsProODOSensor_GoesByAddress83()
        {
            // The address 83 is reported as a Pro ODO sensor and its neighbour 84 is not.
            Assert.True(TypeOfDevice.IsProODOSensor(83));
            Assert.False(TypeOfDevice.IsProODOSensor(84));
        }
    }
}
