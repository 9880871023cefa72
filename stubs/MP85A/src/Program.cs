// A plain stand-in for the MP85A device (not the device's firmware): one simulated device per
// loopback address, reached over TCP with the text protocol described in Server.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace MP85A
{
    public static class Program
    {
        /// <summary>MP85A.exe [--card dir] [--cycle seconds] address...</summary>
        public static int Main(string[] args)
        {
            string card = Path.Combine(Path.GetTempPath(), "MP85A-card");
            const int port = 4020;
            double cycle = 3;
            List<IPAddress> addresses = new List<IPAddress>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--card" && i + 1 < args.Length)
                    card = args[++i];
                else if (args[i] == "--cycle" && i + 1 < args.Length)
                    cycle = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
                else
                    addresses.Add(IPAddress.Parse(args[i]));
            }
            if (addresses.Count == 0)
                addresses.Add(IPAddress.Parse("127.0.0.2"));

            List<Server> servers = new List<Server>();
            for (int i = 0; i < addresses.Count; i++)
            {
                Device device = new Device(addresses[i], (ushort)(5088 + i % 4), card);
                device.CycleSeconds = cycle;
                Server server = new Server(device, port);
                server.Start();
                servers.Add(server);
                Console.WriteLine("MP85A stand-in " + device.Name + " (ID " + device.ID + ", type " + device.AmplifierType + ") on " + addresses[i] + ":" + port);
            }
            Console.WriteLine("Card folder: " + card + ". Stop with Ctrl+C.");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            foreach (Server server in servers)
                server.Stop();
            return 0;
        }
    }
}
