/*
 * Checks that parameter codes map to display names with units and to number formats, using one
 * code from each unit family. It also covers the culture's decimal separator and the exceptions
 * for codes missing from the tables. Two further tests check that every parameter the level-3
 * provider offers has both a name and a format, and that the list of offered probes starts with
 * None and is built anew on each read.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Xunit;

namespace Talrarel.KorDss.Common.Tests
{
    /// <summary>
    /// Names, units and precision of the parameters offered, and the probes offered.
    /// </summary>
    public class ParameterTextTests
    {
        private readonly ParamCodeStringService _strings = new ParamCodeStringService();
        private readonly L3ParamCodeUnitPrecisionService _precision = new L3ParamCodeUnitPrecisionService();

        /// <summary>
        /// Each row pairs a name and unit with the value rounded to that code's decimals.
        /// Temperature takes one decimal, depth three, latitude six and TDS none, so 123.6 is shown
        /// as 124.
        /// </summary>
        [Theory]
        [InlineData(ParamCode.Temp, 21.456, "Temp (°C)", "21.5")]
        [InlineData(ParamCode.Temp2, 70.62, "Temp (°F)", "70.6")]
        [InlineData(ParamCode.DEPTH_M, 1.23456, "Depth (m)", "1.235")]
        [InlineData(ParamCode.Specific_Conductance, 512.34, "Cond (µS/cm)", "512.3")]
        [InlineData(ParamCode.DO_percent_mgl, 98.76, "ODO (% Sat)", "98.8")]
        [InlineData(ParamCode.GPS_Lat_Deg, 45.12345678, "GPS Latitude (°)", "45.123457")]
        [InlineData(ParamCode.TDS, 123.6, "TDS (mg/L)", "124")]
        [InlineData(ParamCode.Allparams, 3.0, "All", "3")]
        public void EachUnitFamily_HasItsNameUnitAndDecimals(ParamCode code, double value, string nameWithUnit, string shown)
        {
            Assert.Equal(nameWithUnit, _strings.GetNameWithUnit(code));
            Assert.Equal(shown, _precision.LocalizedFormat(value, code, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void LocalizedFormat_UsesTheCulturesSeparator_AndUnlistedCodesThrow()
        {
            // de-DE uses a comma as the decimal mark and no group separator, so 1234.5678 at one
            // decimal gives 1234,6.
            Assert.Equal("1234,6", _precision.LocalizedFormat(1234.5678, ParamCode.ph, new CultureInfo("de-DE")));
            // ph_mv has an empty unit name, whereas TempC is missing from both tables, so both of
            // its lookups throw.
            Assert.Equal("", _strings.GetUnitName(ParamCode.ph_mv));
            Assert.Throws<KeyNotFoundException>(() => _strings.GetName(ParamCode.TempC));
            Assert.Throws<KeyNotFoundException>(() => _precision.GetFormat(ParamCode.TempC));
        }

        [Fact]
        public void EveryOfferedParameter_HasANameAndAFormat()
        {
            // Any offered code without a name or a format would throw or fail here.
            foreach (var code in new L3AvailableParamCodeProvider().AvailableParams)
            {
                Assert.NotEmpty(_strings.GetName(code));
                Assert.NotEmpty(_precision.GetFormat(code));
            }
        }

        [Fact]
        public void OfferedProbes_StartWithNone_AndEachReadIsANewList()
        {
            var provider = new L3AvailableProbesProvider();
            // The cast shows that the getter returns a List. Clearing it leaves the next read
            // untouched, which proves each read builds a new list.
            var first = (List<ProbeType>)provider.AvailableProbes;
            first.Clear();

            var probes = provider.AvailableProbes.ToList();
            Assert.Equal(ProbeType.None, probes.First());
            Assert.Contains(ProbeType.DODPC_proODO, probes);
            Assert.Contains(ProbeType.Conductivity, probes);
        }
    }
}
