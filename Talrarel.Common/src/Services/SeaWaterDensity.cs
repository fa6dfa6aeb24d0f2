/*
 * Computes seawater density anomaly (sigma) from salinity, temperature and pressure.
 * CalculateSeawaterSigma validates the inputs, scales salinity by a fixed factor, and passes it to
 * gsw_gibbs, a polynomial in scaled salinity, temperature and pressure. Calculate takes the
 * reciprocal of that polynomial value as density in kg/m³, and 1000 is then subtracted.
 * CalculateSeawaterSigmaT runs the same path at zero sea pressure.
 */
using System;

namespace Talrarel.Common.Services
{
    public class SeaWaterDensity
    {
        /// <summary>
        /// The bounds are exclusive because IsSalinityWithinRange uses strict comparisons, so
        /// exactly -1 or 43 throws.
        /// </summary>
        private const double MinSalinityValue = -1;
        private const double MaxSalinityValue = 43;

        public double CalculateSeawaterSigma(double salinityInGPerKg, double inSituTemperatureInDegC, double seaPressureInDbar)
        {
            // The checks run in this order, so when several inputs are bad the salinity error is
            // the one thrown.
            ThrowIfSalinityIsOutOfRange(salinityInGPerKg);
            ThrowIfPressureIsOutOfRange(seaPressureInDbar);
            ThrowIfTemperatureIsOutOfRange(inSituTemperatureInDegC);

            // For an input of 35 this gives about 35.165.
            double absoluteSalinityInGPerKg = 1.00471542857142857142857142857 * salinityInGPerKg;
            double specificVolume = Calculate(absoluteSalinityInGPerKg, inSituTemperatureInDegC, seaPressureInDbar);
            // Example: a density of 1027.5 returns 27.5.
            return specificVolume - 1000;
        }

        public double CalculateSeawaterSigmaT(double salinityInGPerKg, double inSituTemperatureInDegC)
        {
            // Sigma-t is sigma at zero sea pressure, so it shares the validation and the
            // polynomial.
            return CalculateSeawaterSigma(salinityInGPerKg, inSituTemperatureInDegC, 0);
        }

        private void ThrowIfSalinityIsOutOfRange(double salinityInGPerKg)
        {
            if (!IsSalinityWithinRange(salinityInGPerKg))
            {
                throw new ArgumentOutOfRangeException(string.Format("Salinity value is out of range. Salinity value must be >= {0} and <= {1} ", MinSalinityValue, MaxSalinityValue));
            }
        }

        private void ThrowIfPressureIsOutOfRange(double pressure)
        {
            // Only NaN is rejected; infinities and negative pressures reach the polynomial.
            if (double.IsNaN(pressure))
            {
                throw new ArgumentOutOfRangeException("Pressure value is out of range. Pressure value must NOT be NaN");
            }
        }

        private void ThrowIfTemperatureIsOutOfRange(double temperatureDegC)
        {
            if (double.IsNaN(temperatureDegC))
            {
                throw new ArgumentOutOfRangeException("Temperature value is out of range. Temperature value must NOT be NaN");
            }
        }

        private bool IsSalinityWithinRange(double salinityInGPerKg)
        {
            // NaN fails both comparisons, so a NaN salinity is reported as out of range.
            return salinityInGPerKg > MinSalinityValue && salinityInGPerKg < MaxSalinityValue;
        }

        private double Calculate(double absoluteSalinityInGPerKg, double inSituTemperatureInDegC, double seaPressureInDbar)
        {
            // Double division, so a zero polynomial value gives infinity rather than an exception.
            return 1 / gsw_gibbs(absoluteSalinityInGPerKg, inSituTemperatureInDegC, seaPressureInDbar);
        }

        private double gsw_gibbs(double absoluteSalinityInGPerKg, double inSituTemperatureInDegC, double seaPressureInDbar)
        {

            var SA = absoluteSalinityInGPerKg;
            var t = inSituTemperatureInDegC;
            var p = seaPressureInDbar;
            const double gsw_sfac = 0.0248826675584615;

            // Salinity between -1 and 0 passes validation but makes x2 negative, so Math.Sqrt
            // returns NaN and the sigma returned is NaN.
            var x2 = gsw_sfac * SA;
            var sqrtSA = Math.Sqrt(x2);

            // Temperature is divided by 40 and pressure by 10000, e.g. 20 °C gives tx 0.5 and 1000
            // dbar gives px 0.1.
            var tx = t * 0.025;
            var px = p * 0.0001;

            // Terms that depend only on temperature and pressure, written in nested form.
            var e65 = 100015.695367145 + px * (-5089.1530840726 + px * (853.5533353388611 + px * (-133.2587017014444 + (21.0131554401542 - 3.278571068826234 * px) * px))) + tx * (-270.983805184062 + px * (1552.307223226202 + px * (-589.53765264366 + (115.91861051767 - 10.664504175916349 * px) * px)) + tx * (1455.0364540468 + px * (-1513.116771538718 + px * (820.438986970584 + px * (-222.2416255268872 + 21.72103359585985 * px))) + tx * (-672.50778314507 + px * (998.720781638304 + px * (-718.6359919632359 + (195.2050074375488 - 8.31535531044525 * px) * px)) + tx * (397.968445406972 + px * (-603.630761243752 + (456.589115201523 - 105.4993508931208 * px) * px) + tx * (-194.618310617595 + tx * (63.5113936641785 - 9.63108119393062 * tx + px * (-44.5794634280918 + 24.511816254543362 * px)) + px * (241.04130980405 + px * (-165.8169157020456 + 25.92762672308884 * px)))))));

            // Every term here is multiplied by x2, so at zero salinity e66 is zero and only e65
            // remains.
            var e66 = x2 * (-3310.49154044839 + px * (769.588305957198 + px * (-289.5972960322374 + (63.3632691067296 - 13.1240078295496 * px) * px)) + sqrtSA * (199.459603073901 + sqrtSA * (-54.7919133532887 + 36.0284195611086 * sqrtSA - 22.6683558512829 * tx + (-8.16387957824522 - 90.52653359134831 * px) * px) + px * (-104.588181856267 + (204.1334828179377 - 13.65007729765128 * px) * px) + tx * (-175.292041186547 + (166.3847855603638 - 88.449193048287 * px) * px + tx * (383.058066002476 + tx * (-460.319931801257 + 234.565187611355 * tx) + px * (-108.3834525034224 + 76.9195462169742 * px)))) + tx * (729.116529735046 + px * (-687.913805923122 + px * (374.063013348744 + px * (-126.627857544292 + 35.23294016577245 * px))) + tx * (-860.764303783977 + tx * (694.244814133268 + tx * (-297.728741987187 + (149.452282277512 - 109.46187570047641 * px) * px) + px * (-409.779283929806 + (340.685093521782 - 44.5130937305652 * px) * px)) + px * (674.819060538734 + px * (-534.943668622914 + (176.8161433232 - 39.600077360584095 * px) * px)))));

              // Example: salinity 0, t 0 and p 0 leave only e65's constant, about 0.00100016,
              // whose reciprocal is about 999.84, so sigma is about -0.16.
              return (e65 + e66) * 0.00000001;
        }

    }
}
