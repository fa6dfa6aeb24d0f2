/*
 * Copies six sensor state fields between the domain model and its entity: probe type, parent name,
 * parent port, parent serial number, serial number and parameters. Both directions build a new
 * object with no session lookup, so ToEntity yields a fresh entity rather than an existing row.
 */
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    public class SensorStateDomainEntityTransformer
    {
        public SensorStateEntity ToEntity(SensorState domain)
        {
            var sensor = new SensorStateEntity();
            sensor.ParentName = domain.ParentName;
            sensor.ParentPort = domain.ParentPort;
            sensor.ProbeType = domain.ProbeType;
            sensor.ParentSerialNumber = domain.ParentSerialNumber;
            sensor.SerialNumber = domain.SerialNumber;
            sensor.Parameters = domain.Parameters;

            return sensor;
        }

        public SensorState ToDomain(SensorStateEntity entity)
        {
            var sensor = new SensorState();
            sensor.ProbeType = entity.ProbeType;
            sensor.ParentPort = entity.ParentPort;
            sensor.SerialNumber = entity.SerialNumber;
            sensor.ParentSerialNumber = entity.ParentSerialNumber;
            sensor.ParentName = entity.ParentName;
            sensor.Parameters = entity.Parameters;

            return sensor;
        }
    }
}
