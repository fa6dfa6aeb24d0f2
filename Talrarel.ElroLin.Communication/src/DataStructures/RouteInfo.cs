using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    /// <summary>
    /// Routing and available parameters for one device; MaxRouteHops starts at 1.
    /// </summary>
    public class RouteInfo
    {
        public RouteTable RouteTableInfo;
        public DeviceInfo DeviceInfo { get; set; }
        public List<ParamCode> AvailParams { get; set; }

        public int MaxRouteHops = 1; //represents how many hops from the root a sensor is

    }

    /// <summary>
    /// One routing entry; Hops is a byte, so it cannot exceed 255.
    /// </summary>
    public class RouteTable
    {
        public uint Address { get; set; } //Sensor Address
        public uint ParentAddress { get; set; } //Address of parent
        public string ParentName { get; set; } //Name of parent
        public byte Port { get; set; } // port directly connected to parent
        public byte Hops { get; set; } // Total hops from root
    }

    
}
