using Talrarel.Common.Utilities;
using Xunit;

namespace Talrarel.Common.Tests
{
    /// <summary>
    /// Sensor serial numbers turned into bus addresses and membrane codes.
    /// </summary>
    public class UnitConversionTests
    {
        [Fact]
        public void SerialNumToAddress_DeviceMode_PutsLetterAndBothPrefixDigitsIntoTheirNibbles()
        {
            Assert.Equal(0x11200001u, UnitConversion.SerialNumToAddress("12a000001", false));
        }

        [Fact]
        public void MembraneMode_ReadsThePrefixAsOneNumber_AndPrintsHighByteFirst()
        {
            Assert.Equal(0x10C00001u, UnitConversion.SerialNumToAddress("12A000001", true));
            Assert.Equal("10-C0-00-01", UnitConversion.SerialNumToMembraneHexString("12A000001"));
            // Read back as the membrane model reads its K5: a letter from K on and all six digits.
            Assert.Equal("12K000001", UnitConversion.MembraneHexStringToSerialNum(UnitConversion.SerialNumToMembraneHexString("12K000001").Replace("-", "")));
        }

        [Fact]
        public void SerialNumToAddress_InvalidSerial_GivesTheNoAddressValue()
        {
            Assert.Equal(0xFFFFFFFFu, UnitConversion.SerialNumToAddress(null, false));
            Assert.Equal(0xFFFFFFFFu, UnitConversion.SerialNumToAddress("12A00001", false));
            Assert.Equal(0xFFFFFFFFu, UnitConversion.SerialNumToAddress("X2A000001", false));
            Assert.Equal(0xFFFFFFFFu, UnitConversion.SerialNumToAddress("16A000001", true));
        }
    }
}
