using System.Windows;

using Talrarel.Common;
using Talrarel.Common.Models;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Wpf.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    /// <summary>
    /// Contract for the optical dissolved-oxygen sensor cap panel; all constants are kept as
    /// display strings.
    /// </summary>
    public interface IOdoMembraneConfigViewModel
    {
        //Sets settings from the file for this ViewModel.
        void SetModel(OdoMembraneConfigModel odoMembraneConfig);

        //Sends the User defined settings to the sonde when called.
        void TryToApplyOdoSensorCapSettings(string currentSensorSN);

        //Clears the last calibration settings labels.
        void ClearLastCalibrationLabels();

        //Label that holds the ODO 3 Monitor SN.
        string CapSNStr { get; set; }

        //Label that holds the K constant value from an ODO 3 Monitor file.
        string KCStr{ get; set; }

        //Label that holds the K7 constant value from an ODO 3 Monitor file.
        string K7Str { get; set; }

        //Label that holds the K6 constant value from an ODO 3 Monitor file.
        string K6Str { get; set; }

        //Label that holds the K5 constant value from an ODO 3 Monitor file.
        string K5Str { get; set; }

        //Label that holds the K4 constant value from an ODO 3 Monitor file.
        string K4Str { get; set; }

        //Label that holds the K3 constant value from an ODO 3 Monitor file.
        string K3Str { get; set; }

        //Label that holds the K2 constant value from an ODO 3 Monitor file.
        string K2Str { get; set; }

        //Label that holds the K1 constant value from an ODO 3 Monitor file.
        string K1Str { get; set; }

        //Label that holds the ODO Gain constant value from an ODO 3 Monitor file.
        string ODOGainStr { get; set; }

        //Label that holds the last updatedo date from an ODO 3 Monitor file.
        string ODOMembraneLastDateUpdatedStr { get; set; }

        //Visibilty of the ODO Membrane Configuration GroupBox.
        Visibility ODOMembraneConfigVis { get; set; }

        //Determines if ProODO is connected.
        bool IsProODO { get; set; }

        //Visibility of K6
        Visibility K6Visibility { get; }

        //Visiblity of K7
        Visibility K7Visibility { get; }
    }
}
