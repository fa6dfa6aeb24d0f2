/*
 * Creates an IMessenger from an IConnection, such as one from IAttachedDevice.GetConnection.
 */
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories {
    using Serial;

    public interface IMessengerFactory {
        IMessenger Create(IConnection connection);
    }
}
