/*
 * Exposes an attached device through one method returning its IConnection.
 */
namespace Talrarel.ElroLin.Communication.DataStructures {
    using Serial;

    public interface IAttachedDevice {
        IConnection GetConnection();
    }
}
