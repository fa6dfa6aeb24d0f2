using System.Windows.Media;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Modules.Instrument.Models
{
    /// <summary>
    /// What every node of the instrument map shows: address, firmware, serial number and QC score.
    /// </summary>
    public class DeviceDescriptionViewModel : NotifyPropertyChangedBase, IDeviceDescription
    {
        private string _firmwareVersion;
        private QcScore _smartQCScore;

        /// <summary>
        /// The device's network address.
        /// </summary>
        public uint Address { get; set; }

        /// <summary>
        /// The device's manufacturing serial number.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Firmware version, refreshed while connected.
        /// </summary>
        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
            set
            {
                _firmwareVersion = value;
                RaisePropertyChangedEvent(() => FirmwareVersion);
            }
        }

        /// <summary>
        /// QC score of the node; its colour follows it.
        /// </summary>
        public QcScore SmartQCScore
        {
            get { return _smartQCScore; }
            set
            {
                _smartQCScore = value;
                RaisePropertyChangedEvent(() => SmartQCScore);
                RaisePropertyChangedEvent(nameof(QCScoreColor));
            }
        }

        /// <summary>
        /// The display colour of the QC score. Blue, the score of a node with nothing scored below
        /// it, and NotStarted, a node with no QC record, have no colour of their own and show as None.
        /// </summary>
        public SolidColorBrush QCScoreColor
        {
            get { return new SolidColorBrush((SmartQCScore == QcScore.Blue || SmartQCScore == QcScore.NotStarted ? QcScore.None : SmartQCScore).DisplayColor()); }
        }
    }
}
