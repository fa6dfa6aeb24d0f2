/*
 * Declares address-keyed ODO getters and setters, and every setter returns bool. Coefficients
 * travel as strings, and the membrane date goes in as a DateTime and comes back nullable.
 */
using System;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Commanders {
    public interface IOdoCommander {
        bool SetFactoryTo(uint address, string k1);
        bool SetRawCoefficients(uint address, string kFixed, string k2, string k3, string k4);
        bool SetLastMembraneReplacementDate(uint address, DateTime data);
        bool SetMembraneSerialNumber(uint address, string serialNo);
        DateTime? GetLastMembraneReplacementDate(uint address);
        string GetRawCoefficients(uint address);
        string GetFactoryTo(uint address);
        string GetMembraneSerialNumber(uint address);
    }
}
