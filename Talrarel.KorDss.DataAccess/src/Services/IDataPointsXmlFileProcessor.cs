/*
 * Declares writing a list of multi-sensor parameter measurement entities to an XML file at a full
 * path, and reading such a list back from one.
 */
using System.Collections.Generic;
using Talrarel.KorDss.DataAccess.Entities;

namespace Talrarel.KorDss.DataAccess.Services
{
    public interface IDataPointsXmlFileProcessor
    {
        void ExportMeasurements(IList<MultiSensorParameterMeasurementEntity> multiSensorParameterMeasurementEntityList, string fullXmlFileNameWithPath);
        IList<MultiSensorParameterMeasurementEntity> ImportMeasurements(string fullXmlFileNameWithPath);
    }
}
