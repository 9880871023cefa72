// A plain stand-in for the MP85A device: the TCP side. Wire format (the same as in the
// toolkit's SDOOverIP): every request is one text line, every answer one line, "OK",
// "OK <value>" or "ERR <message>".
//   R <index> <sub> <type>            read one object            -> OK <value>
//   W <index> <sub> <type> <value>    write one object           -> OK
//   RB <index> <sub>                  read a block object        -> OK <base64 bytes>
//   WB <index> <sub> <base64>         write a block object       -> OK
//   LIST <path>                       list a card folder         -> OK <name>\t<name>...
//   GET <path>                        read a card file           -> OK <base64 bytes>
//   PUT <path> <base64>               write a card file          -> OK
//   DEL <path>                        delete a card file         -> OK
// <type> is I8, I16, I32, U16, U32, F or S; numbers use the invariant culture, strings and
// paths are URI-escaped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MP85A
{
    /// <summary>Serves one simulated device on its address and port.</summary>
    public class Server
    {
        private readonly TcpListener mListener;
        private readonly List<TcpClient> mClients = new List<TcpClient>();
        private Thread mAcceptThread;
        private volatile bool mRunning;

        public Server(Device device, int port)
        {
            Device = device;
            mListener = new TcpListener(device.Address, port);
        }

        public Device Device { get; private set; }

        public void Start()
        {
            mListener.Start();
            mRunning = true;
            Device.StartCycles();
            mAcceptThread = new Thread(AcceptLoop);
            mAcceptThread.IsBackground = true;
            mAcceptThread.Start();
        }

        public void Stop()
        {
            mRunning = false;
            Device.StopCycles();
            mListener.Stop();
            lock (mClients)
            {
                foreach (TcpClient c in mClients)
                    c.Close();
                mClients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (mRunning)
            {
                TcpClient client;
                try
                {
                    client = mListener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                lock (mClients)
                    mClients.Add(client);
                Thread t = new Thread(() => Serve(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                client.NoDelay = true;
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
                writer.NewLine = "\n";
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string answer;
                    try
                    {
                        answer = Device.Handle(line);
                    }
                    catch (Exception ex)
                    {
                        answer = "ERR " + ex.Message.Replace('\n', ' ').Replace('\r', ' ');
                    }
                    writer.WriteLine(answer);
                    writer.Flush();
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (mClients)
                    mClients.Remove(client);
                client.Close();
            }
        }
    }
}
