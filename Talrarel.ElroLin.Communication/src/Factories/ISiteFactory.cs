/*
 * Turns a SiteFile into a Site; ISiteFileFactory goes the other way.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Factories {
    public interface ISiteFactory {
        Site Create(SiteFile siteFile);
    }
}
