/*
 * Declares importing a list of Site models in a single call.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public interface ISiteImporter
    {
        void Import(IList<Site> sites);
    }
}
