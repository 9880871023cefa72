/*
 * Tests the background DeviceWorker and the multi-device monitor against their own pair of fixture
 * devices, in a collection apart from "Devices". A setup connection sets channel X's zero value,
 * and the test polls the worker until its live sample and curve number show the device's changes.
 * The SetDevices tests check that the monitor rebuilds its workers from an address list and
 * disconnects the replaced ones. They also check that it keeps the current workers when an address
 * fails to parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.UserControlsForMonitor;
using Xunit;

namespace UserControls.Tests
{
    /// <summary>Two stand-in devices of type 5088 on 127.0.0.21 and 127.0.0.22 (port 4020), started in-process once.</summary>
    public sealed class DeviceFixture : Toolkit.Tests.DeviceFixture
    {
        /// <summary>
        /// new hides the base class's addresses so that this class's constants name its own pair.
        /// </summary>
        public new const string Address1 = "127.0.0.21";
        public new const string Address2 = "127.0.0.22";

        public DeviceFixture() : base(Address1, Address2, 5088)
        {
        }
    }

    /// <summary>
    /// Gives every test in the collection one shared instance of this fixture.
    /// </summary>
    [CollectionDefinition("Worker devices")]
    public class WorkerDeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }

    [Collection("Worker devices")]
    public class WorkerTests
    {
        private readonly DeviceFixture mDevices;

        public WorkerTests(DeviceFixture devices)
        {
            mDevices = devices;
        }

        private static bool WaitFor(Func<bool> condition, int timeoutMs)
        {
            // Checks the condition every 50 ms and gives false only once the deadline has passed
            // with the condition still false.
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void WorkerReadsLiveValueAndNewCurve()
        {
            MP85 setup = new MP85();
            setup.Connect(DeviceFixture.Address2);
            setup.ChannelX.PostDecimalplaces = 1;
            setup.ChannelX.ZeroValue = -5f;
            using (DeviceWorker worker = new DeviceWorker(DeviceFixture.Address2))
            {
                // With zero value -5 the test expects the live X value within 0.2 of 5, parsed
                // with IFP.DecimalPoint; an empty sample means nothing has been read yet.
                Assert.True(WaitFor(() => worker.SampleX.Length > 0 && Math.Abs(float.Parse(worker.SampleX, IFP.DecimalPoint) - 5f) < 0.2f, 5000));

                // A stopped worker does not see the new curve; once started again it does.
                worker.Stop();
                // The curve number is noted while stopped; a cycle plus a 1.5 s wait must leave it
                // unchanged.
                int curve = worker.Curve.Number;
                mDevices.Server2.Device.Cycle();
                Thread.Sleep(1500);
                Assert.Equal(curve, worker.Curve.Number);
                worker.Start();
                Assert.True(WaitFor(() => worker.Curve.Number > curve, 5000));
                // The curve fetched after the restart holds 2000 points.
                Assert.Equal(2000, worker.Curve.X.Length);
            }
            // Resets the zero value and closes the setup connection through its SDOOverIP type.
            setup.ChannelX.ZeroValue = 0f;
            ((SDOOverIP)setup.Connection).Close();
        }

        [Fact]
        public void SetDevicesRebuildsWorkersFromAddresses()
        {
            using (UserControlMULTIMonitor monitor = new UserControlMULTIMonitor())
            {
                monitor.SetDevices(new string[] { DeviceFixture.Address1, DeviceFixture.Address2 });
                List<DeviceWorker> old = new List<DeviceWorker>(monitor.DeviceWorkers);
                // Workers follow the address order, and the first worker's device becomes the
                // current device.
                Assert.Equal(new string[] { DeviceFixture.Address1, DeviceFixture.Address2 }, old.ConvertAll(w => w.IPAddress).ToArray());
                Assert.Same(old[0].Device, monitor.CurrentDevice);
                Assert.True(WaitFor(() => old[0].IsConnected && old[1].IsConnected, 5000));

                // Splitting "#" plus the address gives an empty first entry; only one worker
                // results, so empty entries are skipped.
                monitor.SetDevices(("#" + DeviceFixture.Address2).Split('#'));
                Assert.Single(monitor.DeviceWorkers);
                Assert.Equal(DeviceFixture.Address2, monitor.DeviceWorkers[0].IPAddress);
                Assert.Same(monitor.DeviceWorkers[0], monitor.CurrentDeviceWorker);
                // Every replaced worker is disconnected, including the old one for the address
                // that is kept.
                Assert.False(old[0].IsConnected);
                Assert.False(old[1].IsConnected);
            }
        }

        [Fact]
        public void SetDevicesWithMalformedAddressKeepsWorkers()
        {
            using (UserControlMULTIMonitor monitor = new UserControlMULTIMonitor())
            {
                monitor.SetDevices(new string[] { DeviceFixture.Address1 });
                DeviceWorker kept = monitor.DeviceWorkers[0];
                // The bad second address throws FormatException, and the list is left as it was,
                // so all addresses are checked before any worker is replaced.
                Assert.Throws<FormatException>(() => monitor.SetDevices(new string[] { DeviceFixture.Address2, "127.0.0" + ".x" }));
                Assert.Same(kept, monitor.DeviceWorkers[0]);
                Assert.True(WaitFor(() => kept.IsConnected, 5000));
            }
        }
    }
}
