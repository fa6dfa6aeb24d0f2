/*
 * Wraps a single DevExpress map GeoPoint in a message object whose point is set only at
 * construction.
 */
using DevExpress.Xpf.Map;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Messaging
{
    public class AddPushPinMessage
    {
        public GeoPoint GeoPoint { get; private set; }

        public AddPushPinMessage(GeoPoint geoPoint)
        {
            GeoPoint = geoPoint;
        }
    }
}
