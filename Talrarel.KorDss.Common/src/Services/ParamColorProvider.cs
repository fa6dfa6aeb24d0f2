/*
 * Turns a ParamCode into a WPF Color with one lookup in a static table. The table is built once
 * for the type and shared by every instance, and the shown code never writes to it afterwards. The
 * class holds no per-instance state, so any instance returns the same colour for the same code,
 * and GetColor can be called in any order and as often as needed. Because Color is a struct,
 * callers get their own copy and cannot change the table's entries through it.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using System.Windows.Media;

namespace Talrarel.KorDss.Common.Services
{
    /// <summary>
    /// Gives each ParamCode a fixed chart colour.
    /// </summary>
    public class ParamColorProvider
    {
        /// <summary>
        /// Codes listed in the table get their colour; any other code, such as a derived one a
        /// log file holds, gets BlueViolet, the colour the table gives most often.
        /// </summary>
        public Color GetColor(ParamCode paramCode)
        {
            // TryGetValue always assigns this out variable. On a miss it holds default(Color),
            // which is zero alpha and zero red, green and blue, but that value is never returned,
            // because the conditional on the next line picks the fallback instead.
            Color color;
            // One TryGetValue replaces a ContainsKey check followed by the indexer, so the code is
            // hashed only once and no KeyNotFoundException can arise. For example, ParamCode.pH is
            // in the table and returns Teal, and ParamCode.DepthReadout returns DarkOrange. A code
            // missing from the table returns the fallback, which looks the same as a listed code
            // such as ODOSat, so a missing entry does not show up on a chart.
            return ParamCode_Color.TryGetValue(paramCode, out color) ? color : Colors.BlueViolet;
        }

        /// <summary>
        /// Colours are not unique, since many codes share BlueViolet and several share DarkOrange,
        /// so a colour cannot be mapped back to one parameter. Each ParamCode may appear only once,
        /// or the static initialiser throws and the class becomes unusable.
        /// </summary>
        private static readonly IDictionary<ParamCode, Color> ParamCode_Color = new Dictionary<ParamCode, Color>
                                             {
                                                     { ParamCode.DODPC_ODOSat, Colors.BlueViolet },
                                                     { ParamCode.NAO, Colors.Indigo },
                                                     { ParamCode.ODOSat, Colors.BlueViolet },
                                                     { ParamCode.ODOCal, Colors.MediumAquamarine },
                                                     { ParamCode.TempC, Colors.Magenta },
                                                     { ParamCode.ODOSatLive, Colors.Fuchsia },
                                                     { ParamCode.DODPC_TempC, Colors.BlueViolet },
                                                     { ParamCode.ODODeltaUS, Colors.IndianRed },
                                                     { ParamCode.ODODeltaTemp, Colors.Goldenrod },
                                                     { ParamCode.Conductivity, Colors.CornflowerBlue },
                                                     { ParamCode.DOLive, Colors.DarkOrange },
                                                     { ParamCode.Resistivity, Colors.Sienna },
                                                     { ParamCode.ConductivityLive, Colors.DarkMagenta },
                                                     { ParamCode.DepthFeet, Colors.DarkKhaki },
                                                     { ParamCode.Salinity, Colors.DarkGreen },
                                                     { ParamCode.SpCond, Colors.CornflowerBlue },
                                                     { ParamCode.Depth, Colors.Navy },
                                                     { ParamCode.DepthLive, Colors.Red },
                                                     { ParamCode.Barometer, Colors.Purple },
                                                     { ParamCode.pHOrpTemp, Colors.Brown },
                                                     { ParamCode.pHSolutionTemp, Colors.BlueViolet },
                                                     { ParamCode.Drift, Colors.Gray },
                                                     { ParamCode.ConductivityOffsetmSPerCm, Colors.BlueViolet },
                                                     { ParamCode.ODO, Colors.DarkOliveGreen },
                                                     { ParamCode.ODOLive, Colors.BlueViolet },
                                                     { ParamCode.ODOUS, Colors.BlueViolet },
                                                     { ParamCode.ODOTau, Colors.BlueViolet },
                                                     { ParamCode.IODO, Colors.DarkOliveGreen },
                                                     { ParamCode.OpticalSaturation, Colors.DarkRed },
                                                     { ParamCode.Temp, Colors.BlueViolet },
                                                     { ParamCode.TemperatureOffset, Colors.SlateBlue },
                                                     { ParamCode.pH, Colors.Teal },
                                                     { ParamCode.Battery, Colors.Tomato },
                                                     { ParamCode.NTU, Colors.SpringGreen },
                                                     { ParamCode.DOPerCent, Colors.Green },
                                                     { ParamCode.ODOPerCent, Colors.IndianRed },
                                                     { ParamCode.IntracellularO2, Colors.DarkCyan },
                                                     { ParamCode.OffsetORP, Colors.BurlyWood },
                                                     { ParamCode.DODPC_IODO, Colors.CadetBlue },
                                                     { ParamCode.ORPLive, Colors.ForestGreen },
                                                     { ParamCode.SystemRFU, Colors.DarkSeaGreen },
                                                     { ParamCode.SystemBarometer, Colors.Blue },
                                                     { ParamCode.SystemBattery, Colors.BlueViolet },
                                                     { ParamCode.OutsidePressureExtended, Colors.SeaGreen },
                                                     { ParamCode.OutsidePressure, Colors.DeepPink },
                                                     { ParamCode.OutsideDensity, Colors.DarkSlateBlue },
                                                     { ParamCode.Density, Colors.DarkTurquoise },
                                                     { ParamCode.ORP, Colors.DarkCyan },
                                                     { ParamCode.ORPLiveLatestCal, Colors.DarkGoldenrod },
                                                     { ParamCode.ORPCal, Colors.BlueViolet },
                                                     { ParamCode.ORPLatestCal, Colors.DarkGreen },
                                                     { ParamCode.SpecificConductivity, Colors.Fuchsia },
                                                     { ParamCode.SalinityLive, Colors.DarkSlateBlue },
                                                     { ParamCode.IOR, Colors.DarkViolet },
                                                     { ParamCode.FDOMLive, Colors.ForestGreen },
                                                     { ParamCode.FDOM, Colors.BlueViolet },
                                                     { ParamCode.SelfAidingAir_CarbonationZero, Colors.DarkOrchid },
                                                     { ParamCode.DepthReadout, Colors.DarkOrange },
                                                     { ParamCode.ORPRaw, Colors.YellowGreen },
                                                     { ParamCode.ISESlope, Colors.Violet },
                                                     { ParamCode.ISEYIntercept, Colors.Chartreuse },
                                                     { ParamCode.ISEOffset, Colors.BlueViolet },
                                                     { ParamCode.ISEPercentSlope, Colors.BlueViolet },
                                                     { ParamCode.ISEPercentIdeal, Colors.BlueViolet },
                                                     { ParamCode.ISEIdealSlope, Colors.BlueViolet },
                                                     { ParamCode.TempOffset, Colors.Brown },
                                                     { ParamCode.TurbidityOffset, Colors.CadetBlue },
                                                     { ParamCode.PercentPhLive, Colors.BlueViolet },
                                                     { ParamCode.PerCent, Colors.DarkOrange },
                                                     { ParamCode.mV, Colors.DarkOrange },
                                                     { ParamCode.unit, Colors.DarkOrange },
                                                     { ParamCode.Vrms, Colors.RoyalBlue },
                                                     { ParamCode.DemodRLive, Colors.DarkGray },
                                                     { ParamCode.Turbidity, Colors.Blue },
                                                     { ParamCode.RefADCAv, Colors.DarkOrchid },
                                                     { ParamCode.RefADCDark, Colors.BlueViolet },
                                                     { ParamCode.OrangeRed, Colors.OrangeRed },
                                                     { ParamCode.Orchid, Colors.Orchid },
                                                     { ParamCode.NDO, Colors.BlueViolet },
                                                     { ParamCode.IDO, Colors.BlueViolet },
                                                     { ParamCode.ODOSatLiveAdjusted, Colors.BlueViolet },
                                                     { ParamCode.ODOMGPerLitre, Colors.BlueViolet },
                                                     { ParamCode.ODOLiveAdjusted, Colors.Crimson },
                                                     { ParamCode.ISET, Colors.BlueViolet },
                                                     { ParamCode.ISEu, Colors.BlueViolet },
                                                     { ParamCode.ISESampleCounter, Colors.BlueViolet },
                                                     { ParamCode.ISEGen, Colors.BlueViolet },
                                                     { ParamCode.ISESpeciesId, Colors.BlueViolet },
                                                     { ParamCode.ISEA3, Colors.BlueViolet },
                                                     { ParamCode.ISEAq, Colors.BlueViolet },
                                                     { ParamCode.ISEStableW, Colors.BlueViolet },
                                                     { ParamCode.ISEExpireW, Colors.SaddleBrown },
                                                     { ParamCode.ISEMV, Colors.BlueViolet },
                                                     { ParamCode.Pressure, Colors.Black },
                                                     { ParamCode.RFU, Colors.Blue },
                                                     { ParamCode.Chlorophyll, Colors.Chartreuse },
                                     };

    }
}
