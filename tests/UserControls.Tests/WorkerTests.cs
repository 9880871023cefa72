using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.UserControlsForMonitor;
using Xunit;

namespace UserControls.Tests
{
    /// <summary>Two stand-in devices on 127.0.0.21 and 127.0.0.22 (port 4020), started in-process once.</summary>
    public sealed class DeviceFixture : IDisposable
    {
        public const string Address1 = "127.0.0.21";
        public const string Address2 = "127.0.0.22";

        public readonly MP85A.Server Server1;
        public readonly MP85A.Server Server2;
        private readonly string mCardRoot;

        public DeviceFixture()
        {
            mCardRoot = Path.Combine(Path.GetTempPath(), "UserControlsTests-" + Guid.NewGuid().ToString("N"));
            Server1 = Start(Address1);
            Server2 = Start(Address2);
        }

        private MP85A.Server Start(string address)
        {
            MP85A.Device device = new MP85A.Device(IPAddress.Parse(address), 5088, mCardRoot);
            device.CycleSeconds = 3600;
            MP85A.Server server = new MP85A.Server(device, SDOOverIP.DefaultPort);
            server.Start();
            return server;
        }

        public void Dispose()
        {
            Server1.Stop();
            Server2.Stop();
            try
            {
                Directory.Delete(mCardRoot, true);
            }
            catch (IOException)
            {
            }
        }
    }

    [CollectionDefinition("Devices")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }

    [Collection("Devices")]
    public class WorkerTests
    {
        private readonly DeviceFixture mDevices;

        public WorkerTests(DeviceFixture devices)
        {
            mDevices = devices;
        }

        private static bool WaitFor(Func<bool> condition, int timeoutMs)
        {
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
        public void StopPausesAndStartResumesPolling()
        {
            using (DeviceWorker worker = new DeviceWorker(DeviceFixture.Address1))
            {
                Assert.True(WaitFor(() => worker.Connected, 5000));
                worker.Stop();
                long paused = worker.PollCount;
                Thread.Sleep(1000);
                Assert.Equal(paused, worker.PollCount);

                worker.Start();
                Assert.True(WaitFor(() => worker.PollCount > paused + 2, 3000));
            }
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
                Assert.True(WaitFor(() => worker.SampleX.Length > 0 && Math.Abs(float.Parse(worker.SampleX, IFP.DecimalPoint) - 5f) < 0.2f, 5000));

                int curve = worker.Curve.Number;
                mDevices.Server2.Device.Cycle();
                Assert.True(WaitFor(() => worker.Curve.Number > curve, 5000));
                Assert.Equal(2000, worker.Curve.X.Length);
            }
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
                Assert.Equal(new string[] { DeviceFixture.Address1, DeviceFixture.Address2 }, old.ConvertAll(w => w.IPAddress).ToArray());
                Assert.Same(old[0].Device, monitor.CurrentDevice);

                monitor.SetDevices(("#" + DeviceFixture.Address2).Split('#'));
                Assert.Single(monitor.DeviceWorkers);
                Assert.Equal(DeviceFixture.Address2, monitor.DeviceWorkers[0].IPAddress);
                Assert.Same(monitor.DeviceWorkers[0], monitor.CurrentDeviceWorker);
                Assert.False(old[0].IsPolling);
                Assert.False(old[1].IsPolling);
            }
        }

        [Fact]
        public void SetDevicesWithMalformedAddressKeepsWorkers()
        {
            using (UserControlMULTIMonitor monitor = new UserControlMULTIMonitor())
            {
                monitor.SetDevices(new string[] { DeviceFixture.Address1 });
                DeviceWorker kept = monitor.DeviceWorkers[0];
                Assert.Throws<FormatException>(() => monitor.SetDevices(new string[] { DeviceFixture.Address2, "127.0.0" + ".x" }));
                Assert.Same(kept, monitor.DeviceWorkers[0]);
                Assert.True(kept.IsPolling);
            }
        }
    }
}
