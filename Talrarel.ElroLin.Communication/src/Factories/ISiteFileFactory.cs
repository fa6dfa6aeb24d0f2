/*
 * Turns a Site into a SiteFile, the reverse of ISiteFactory.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Factories {
    public interface ISiteFileFactory {
        SiteFile Create(Site site);
    }
}
