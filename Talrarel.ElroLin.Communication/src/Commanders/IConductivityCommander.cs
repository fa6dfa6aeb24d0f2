/*
 * Declares address-keyed float accessors for a TDS coefficient and a cell constant.
 */
namespace Talrarel.ElroLin.Communication.Commanders {
    public interface IConductivityCommander {
        bool SetTdsCoefficient(uint address, float data);
        float GetTdsCoefficient(uint address);
        float GetCellConstantFactory(uint address);
    }
}
