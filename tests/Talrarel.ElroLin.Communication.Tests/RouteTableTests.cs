/*
 * Checks how the connected handheld's route table reflects the devices attached behind it on a
 * StandInRig. Each test connects, rebuilds the table through UpdateRouteTable inside
 * DeviceJob.Within, changes the attached devices, rebuilds it again and checks the table or the
 * probe-change event.
 */
using System.Collections.Generic;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class RouteTableTests
    {
        [Fact]
        public void UpdateRouteTable_ListsTheSondeAndSensorsWithParentsAndPorts_AndDropsARemovedProbe()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();

                DeviceJob.Within(() => { handheld.UpdateRouteTable(); return 0; });

                // Sorting by address makes the check independent of the order in which routes are
                // listed.
                var routes = handheld.CurrentRouteInfo.OrderBy(r => r.RouteTableInfo.Address)
                    .Select(r => new { r.RouteTableInfo.Address, r.DeviceInfo.ParentAddress, r.RouteTableInfo.Port }).ToList();
                // The handheld has no parent and port 0. The sonde sits on its port 1, and the
                // three sensors sit on the sonde's ports 1 to 3.
                Assert.Equal(new[]
                {
                    new { Address = 0x0100u, ParentAddress = (uint?)null, Port = (byte)0 },
                    new { Address = 0x0200u, ParentAddress = (uint?)0x0100, Port = (byte)1 },
                    new { Address = 0x0301u, ParentAddress = (uint?)0x0200, Port = (byte)1 },
                    new { Address = 0x0302u, ParentAddress = (uint?)0x0200, Port = (byte)2 },
                    new { Address = 0x0303u, ParentAddress = (uint?)0x0200, Port = (byte)3 },
                }, routes);
                Assert.Equal("Bay sonde", handheld.CurrentRouteInfo.Single(r => r.RouteTableInfo.Address == 0x0200).DeviceInfo.SondeName);
                var ct = handheld.CurrentRouteInfo.Single(r => r.RouteTableInfo.Address == 0x0301).DeviceInfo.CTConfig;
                // Comparing anonymous objects checks the cell constant and the reference
                // temperature in one assertion.
                Assert.Equal(new { CellConstant = 5.0f, Reference = CTReferenceTemp.Deg25 }, new { ct.CellConstant, Reference = ct.SpCondReferenceTemp });

                // Detaching port 2 of the sonde removes the 0x0302 sensor, so five routes become
                // four.
                rig.Sonde.Detach(2);
                DeviceJob.Within(() => { handheld.UpdateRouteTable(); return 0; });

                Assert.DoesNotContain(handheld.CurrentRouteInfo, r => r.RouteTableInfo.Address == 0x0302);
                Assert.Equal(4, handheld.CurrentRouteInfo.Count);
            }
        }

        [Fact]
        public void UpdateRouteTable_AfterTheSondeIsUnplugged_TellsOfTheProbesThatWereThere()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                DeviceJob.Within(() => { handheld.UpdateRouteTable(); return 0; });
                // These stay null unless the event is raised.
                IList<ProbeType> current = null, previous = null;
                handheld.DeviceProbesChangedEvent += (currentProbes, previousProbes) => { current = currentProbes; previous = previousProbes; };
                // Detaching the handheld's port 1 takes the sonde and every sensor behind it.
                rig.Handheld.Detach(1);

                // Only the handheld is left, so the table is read a second time after three seconds.
                DeviceJob.Within(() => { handheld.UpdateRouteTable(); return 0; });

                Assert.Equal(new[] { ProbeType.Handheld_Exo }, current);
                // The previous probes are compared sorted because their order is not part of the
                // check.
                Assert.Equal(new[] { ProbeType.Handheld_Exo, ProbeType.CT_Exo, ProbeType.Exo2_Exo, ProbeType.ODO_Exo, ProbeType.PHORPCommon_Exo }.OrderBy(p => p), previous.OrderBy(p => p));
            }
        }
    }
}
