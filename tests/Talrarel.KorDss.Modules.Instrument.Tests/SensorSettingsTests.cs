using System;
using Talrarel.Common.Models;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// The ODO cap settings as the cap panel (OdoMembraneConfigViewModel, which needs WPF) checks
    /// them before it applies them: it copies the sensor's cap model, writes the typed K values into
    /// it and applies them only when each K value is eight hex digits and KC is their checksum;
    /// otherwise it names those that fail and can go back to the copy. The settings the panels are
    /// given come with the map (NetworkMapTests); applying them is the handheld's
    /// (Talrarel.ElroLin.Communication.Tests).
    /// </summary>
    public class SensorSettingsTests
    {
        private static readonly string[] Typed = { "40000000", "40400000", "40800000", "40A00000", "40C00000", "00000000", "00000000", "a0" };

        [Fact]
        public void OdoCapChecks_PassKValuesOfEightHexDigitsWithTheirChecksum_AndFailTheOthers_WhileTheCopyTakenBeforeKeepsWhatWasTyped()
        {
            // A cap as an EXO ODO sensor reports it: K1 from the factor, K2 to K4 from the raw
            // coefficients, K5 from the cap serial number, K6 and K7 from the tempco coefficients,
            // and KC their checksum.
            var cap = new OdoMembraneConfigModel(null, 0f, "12A345678", "1:2:3:4:5:6:7:8:9:10:11:12:13:14:15:16", "63:128:0:0", "17:18:19:20:21:22:23:24", true);
            Func<bool[]> checks = () => new[] { cap.K1IsValid, cap.K2IsValid, cap.K3IsValid, cap.K4IsValid, cap.K5IsValid, cap.K6IsValid, cap.K7IsValid, cap.KCIsValid };
            var asReported = checks();

            // K6 and K7 zero, as the panel fills them for a ProODO; KC the low byte of the negated
            // sum of the bytes (0x360), in either case.
            cap.SetKValues(Typed[0], Typed[1], Typed[2], Typed[3], Typed[4], Typed[5], Typed[6], Typed[7]);
            var typed = checks();
            var before = cap.CreateCopy();
            cap.SetKValues(Typed[0], Typed[1], Typed[2], Typed[3], Typed[4], Typed[5], Typed[6], "A1");
            var wrongChecksum = checks();
            cap.SetKValues("4000000", Typed[1], Typed[2], Typed[3], Typed[4], Typed[5], "000000000", Typed[7]);
            var tooShortAndTooLong = checks();

            Assert.Equal(new[] { true, true, true, true, true, true, true, true }, asReported);
            Assert.Equal(new[] { true, true, true, true, true, true, true, true }, typed);
            Assert.Equal(new[] { true, true, true, true, true, true, true, false }, wrongChecksum);
            Assert.Equal(new[] { false, true, true, true, true, true, false, false }, tooShortAndTooLong);
            Assert.Equal(Typed, new[] { before.K1, before.K2, before.K3, before.K4, before.K5, before.K6, before.K7, before.KC });
        }
    }
}
