/*
 * Saves a measurement session whose handheld state goes to the database and whose data points go
 * to an XML file in the data files folder, then reads both back and deletes them. The checks cover
 * the site, the sensor parameters, point values and times, the handheld state repository and the
 * recorded source file name. Deleting the session removes it and its data file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Xunit;

namespace Talrarel.KorDss.DataAccess.Tests
{
    public class MeasurementSessionRepositoryTests : SeedDatabase
    {
        [Fact]
        public void SessionSavesItsHandheldStateAndKeepsItsPointsInAFileUntilDeleted()
        {
            var sessions = new NhMultiSensorParameterMeasurementSessionRepository(UnitOfWorkFactory, new DataPointsXmlFileProcessor(), Paths);
            var state = new HandheldState { SessionName = "Run 1", SondeSerialNumber = "16A100", Site = new Site { Name = "Lake" } };
            state.SensorStates.Add(new SensorState { SerialNumber = "S1", ProbeType = ProbeType.CT_Exo, Parameters = { ParamCode.Temp_C, ParamCode.Ph } });
            // The seconds are i / 2 with integer division, giving 0, 0 and 1, so two points share
            // a time. The values are 12.5, 13.5 and 14.5.
            var points = Enumerable.Range(0, 3).Select(i => new MultiSensorParameterMeasurement
            {
                Time = new DateTime(2021, 3, 4, 5, 6, i / 2),
                ErrorCode = 2,
                SensorParameterMeasurements = { { new SensorParameter(ParamCode.Temp_C, "S1"), 12.5 + i } }
            }).ToList();
            sessions.Save(new MultiSensorParameterMeasurementSession(state, points, "run1.bin"));
            // The data file is named after the source file without its extension, followed by an
            // underscore; Single proves exactly one such file was written.
            var dataFile = Directory.GetFiles(Paths.DataFilesPath, "run1_*.xml").Single();

            var read = sessions.GetByIds(new[] { "Run 1" }).Single();
            Assert.Equal("Lake", read.State.Site.Name);
            // DataSetSize reads 2 even though three points were saved; all three points still come
            // back below.
            Assert.Equal(2, read.State.DataSetSize);
            Assert.Equal(new[] { ParamCode.Temp_C, ParamCode.Ph }, read.State.SensorStates.Single().Parameters);
            // Points come back in saved order, with values keyed by parameter and sensor serial
            // number.
            Assert.Equal(new[] { 12.5, 13.5, 14.5 }, read.MultiSensorParameterMeasurements.Select(x => x.SensorParameterMeasurements[new SensorParameter(ParamCode.Temp_C, "S1")]));
            // Times, including the repeated second, come back unchanged.
            Assert.Equal(points.Select(x => x.Time), read.MultiSensorParameterMeasurements.Select(x => x.Time));
            Assert.Equal(new[] { "Run 1" }, new NhHandheldStateRepository(UnitOfWorkFactory).GetAll().Select(x => x.SessionName));
            Assert.Equal(new[] { "run1.bin" }, sessions.GetAllSourceFileNames());

            sessions.Delete("Run 1");
            Assert.Empty(sessions.GetAll());
            // Delete also removes the XML file found earlier.
            Assert.False(File.Exists(dataFile));
        }
    }
}
