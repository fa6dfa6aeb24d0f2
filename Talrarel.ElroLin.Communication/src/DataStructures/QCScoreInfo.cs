/*
 * Carries a QC score result for one parameter of the device at a given address, with every value
 * set once in the constructor.
 */
using Talrarel.Common.Enums;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class QCScoreInfo
    {
        public QCScoreInfo(QcScore qcScoreResult, ParamCode parameter, uint deviceAddress)
        {
            this.QCScoreResult = qcScoreResult;
            this.Parameter = parameter;
            this.DeviceAddress = deviceAddress;
        }

        public QcScore QCScoreResult { get; private set; }       
        public ParamCode Parameter { get; private set; }
        public uint DeviceAddress { get; private set; }
        
    }
}
