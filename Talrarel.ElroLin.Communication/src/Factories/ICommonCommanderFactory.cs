/*
 * Builds an ICommonCommander from the IMessenger passed to Create, its only input.
 */
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories {
    public interface ICommonCommanderFactory {
        ICommonCommander Create(IMessenger messenger);
    }
}
