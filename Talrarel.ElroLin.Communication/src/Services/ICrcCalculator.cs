/*
 * Computes a CRC over a byte array and returns it as bytes.
 */
namespace Talrarel.ElroLin.Communication.Services {
    public interface ICrcCalculator {
        byte[] Calculate(byte[] data);
    }
}
