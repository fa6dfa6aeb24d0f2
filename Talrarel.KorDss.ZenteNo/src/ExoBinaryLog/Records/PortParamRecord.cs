/*
 * Pairs a port number with a parameter code. Both values are supplied to the constructor and
 * remain writable.
 */
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class PortParamRecord
    {
        public int Port { get; set; }
        public ParamCode Param { get; set; }

        public PortParamRecord(int port, ParamCode paramCode)
        {
            Port = port;
            Param = paramCode;
        }
    }
}
