/*
 * Builds a single string from a Site.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    public interface ISiteFileContentBuilder {
        string Build(Site site);
    }
}
