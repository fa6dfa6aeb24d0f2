/*
 * Handler type receiving a list of route entries.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using System.Collections.Generic;

    using Talrarel.ElroLin.Communication.DataStructures;

    public delegate void NewRouteTableEventHandler(List<RouteInfo> routeInfo);
}
