/*
 * Carries the depth settings (latitude, offset, altitude and mounting) as one mutable object;
 * CreateCopy passes the current four values to the constructor, so reassigning a property on the
 * copy leaves the source unchanged.
 */
using System;
using Talrarel.Common.Enums;

namespace Talrarel.Common.Models
{
    public class DepthConfigModel
    {
        public Single LatitudeDegrees { get; set; }
        public Single OffsetMeters { get; set; }
        public Single AltitudeMeters { get; set; }    
        public DucerMounting Mounting { get; set; }

        public DepthConfigModel(Single latitudeDegrees, Single offsetMeters, Single altitudeMeters, DucerMounting mounting)
        {
            LatitudeDegrees = latitudeDegrees;
            OffsetMeters = offsetMeters;
            AltitudeMeters = altitudeMeters;
            Mounting = mounting;
        }

        public DepthConfigModel CreateCopy()
        {
            return new DepthConfigModel(LatitudeDegrees, OffsetMeters, AltitudeMeters, Mounting);
        }
    }
}
