/*
 * Creates a connected IHandheld from a serial number string.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IHandheldConnector {
        IHandheld CreateConnectedHandheld(string serialNumber);
    }
}
