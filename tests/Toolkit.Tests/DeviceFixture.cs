using System;
using System.IO;
using System.Net;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// Two stand-in devices on 127.0.0.11 (type 5088) and 127.0.0.12 (type 5090), port 4020, started
    /// in-process once. UserControls.Tests links this file and derives a fixture with its own addresses.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        public const string Address1 = "127.0.0.11";
        public const string Address2 = "127.0.0.12";

        public readonly MP85A.Server Server1;
        public readonly MP85A.Server Server2;
        public readonly string CardRoot;

        public DeviceFixture() : this(Address1, Address2, 5090)
        {
        }

        /// <summary>The first device is of type 5088, the second of the given type.</summary>
        protected DeviceFixture(string address1, string address2, ushort type2)
        {
            CardRoot = Path.Combine(Path.GetTempPath(), GetType().Namespace + "-" + Guid.NewGuid().ToString("N"));
            Server1 = Start(address1, 5088);
            Server2 = Start(address2, type2);
        }

        private MP85A.Server Start(string address, ushort type)
        {
            MP85A.Device device = new MP85A.Device(IPAddress.Parse(address), type, CardRoot);
            device.CycleSeconds = 3600;
            MP85A.Server server = new MP85A.Server(device, SDOOverIP.DefaultPort);
            server.Start();
            return server;
        }

        public MP85 Connect(string address)
        {
            MP85 device = new MP85();
            device.Connect(address);
            return device;
        }

        public void Dispose()
        {
            Server1.Stop();
            Server2.Stop();
            try
            {
                Directory.Delete(CardRoot, true);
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
}
