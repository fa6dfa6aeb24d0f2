/*
 * Declares the delegate that passes the chosen Site to site-selected listeners.
 */
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public delegate void SiteSelectedEventHandler(Site site);
}
