namespace Talrarel.KorDss.DataAccess.Entities
{
    /// <summary />
    public class DepthSensorConfigEntity
    {
        /// <summary />
        public virtual int Id { get; protected set; }

        /// <summary />
        public virtual bool IsRecalIntervalEnabled { get; set; }

        /// <summary />
        public virtual int RecalIntervalDays { get; set; }
    }
}
