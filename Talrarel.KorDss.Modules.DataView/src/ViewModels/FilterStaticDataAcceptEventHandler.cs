/*
 * Declares a delegate that passes the selected session IDs on filter accept.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public delegate void FilterStaticDataAcceptEventHandler(IEnumerable<string> selectedSessionIds);
}
