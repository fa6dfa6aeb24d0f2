using Talrarel.KorDss.Domain.Enums;

namespace Talrarel.KorDss.DataAccess.Entities
{
    /// <summary />
    public class PhSensorConfigEntity : CalibratableSensorConfigEntity
    {
        /// <summary />
        public virtual int Id { get; protected set; }

        /// <summary />
        public virtual PhBufferType BufferType { get; set; }
    }
}
