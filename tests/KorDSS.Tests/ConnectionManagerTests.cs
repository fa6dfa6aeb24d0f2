/*
 * Drives the IConnectionManager resolved from a ShellRig container against a simulated handheld on
 * COM7. It checks what the manager reports on connect and disconnect, when the port vanishes
 * before opening, and when the device is unplugged while connected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Domain.Exceptions;
using Talrarel.KorDss.Domain.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// xUnit never runs classes in the same named collection in parallel, so these tests run one at
    /// a time with the other "data folder" classes.
    /// </summary>
    [Collection("data folder")]
    public class ConnectionManagerTests
    {
        [Fact]
        public void ConnectToDevice_ConnectsTheStandIn_WithItsRouteTable_AndDisconnectReleasesIt()
        {
            using (var rig = new ShellRig())
            {
                var connectionManager = rig.Container.Resolve<IConnectionManager>();
                var told = new List<string>();
                var probes = new List<ProbeType>();
                // All three handlers write to one list, so the final assertion checks both the
                // text of each event and their order: route table, then connected, then
                // disconnected.
                connectionManager.NewRouteTableEvent += routes => told.Add("route table of " + routes.Count);
                connectionManager.DeviceProbesAddedEvent += added => probes.AddRange(added);
                connectionManager.DeviceConnectedEvent += serialNumber => told.Add("connected " + serialNumber);
                connectionManager.DeviceDisconnectedEvent += () => told.Add("disconnected");

                rig.Connect();

                Assert.True(connectionManager.IsConnected);
                Assert.Equal("10H100001", connectionManager.GetCurrentlyConnectedSerialNumber());
                // Both sides are sorted, so only which probes were added matters, not the order
                // the event reported them in.
                Assert.Equal(new[] { ProbeType.ProDss, ProbeType.Bulkhead_4Port_L3, ProbeType.ODO_Exo, ProbeType.CT_Exo }.OrderBy(p => p), probes.OrderBy(p => p));

                connectionManager.DisconnectCurrentDevice();

                Assert.Equal(new[] { "route table of 4", "connected 10H100001", "disconnected" }, told);
                Assert.Null(connectionManager.GetCurrentlyConnectedSerialNumber());
                // After a disconnect, ConnectedDevice throws instead of returning null.
                Assert.Throws<ConnectedDeviceNotAvailableException>(() => connectionManager.ConnectedDevice);
            }
        }

        [Fact]
        public void ConnectToDevice_LeavesNothingConnected_WhenTheHandheldIsGoneBeforeItOpens()
        {
            using (var rig = new ShellRig())
            {
                var connectionManager = rig.Container.Resolve<IConnectionManager>();
                var description = rig.Container.Resolve<IDeviceProvider>().Scan().Single();
                var connected = false;
                connectionManager.DeviceConnectedEvent += serialNumber => connected = true;
                // The port is unplugged after the scan but before ConnectToDevice. The description
                // therefore names a device that is gone by the time the manager tries to open it.
                rig.Bus.Unplug("COM7");

                DeviceJob.Within(() => { connectionManager.ConnectToDevice(description); return 0; });

                Assert.False(connected);
                Assert.False(connectionManager.IsConnected);
                Assert.Null(connectionManager.GetCurrentlyConnectedSerialNumber());
            }
        }

        [Fact]
        public void PullingTheHandheld_TellsOfAnUnexpectedDisconnect()
        {
            using (var rig = new ShellRig())
            {
                var connectionManager = rig.Connect();
                // The unplug is noticed outside the test's own call, so the test waits on
                // ManualResetEvents rather than checking flags straight away.
                var disconnected = new ManualResetEvent(false);
                var unexpected = new ManualResetEvent(false);
                connectionManager.DeviceDisconnectedEvent += () => disconnected.Set();
                connectionManager.DeviceUnexpectedlyDisconnectedEvent += () => unexpected.Set();

                rig.Bus.Unplug("COM7");

                ShellRig.Await(unexpected, 20, "no unexpected disconnect was told");
                // WaitOne(0) checks without waiting. The ordinary disconnect event must already
                // have been raised by the time the unexpected one was.
                Assert.True(disconnected.WaitOne(0));
                Assert.False(connectionManager.IsConnected);
            }
        }
    }
}
