// Wire format between SDOOverIP and the device (one TCP connection, port 4020 by default).
// Every request is one line of text ending in "\n"; every answer is one line: "OK" or
// "OK <value>" on success, "ERR <message>" when the device refuses the request.
//   R <index> <sub> <type>            read one object            -> OK <value>
//   W <index> <sub> <type> <value>    write one object           -> OK
//   RB <index> <sub>                  read a block object        -> OK <base64 bytes>
//   WB <index> <sub> <base64>         write a block object       -> OK
//   LIST <path>                       list a card folder         -> OK <name>\t<name>...
//   GET <path>                        read a card file           -> OK <base64 bytes>
//   PUT <path> <base64>               write a card file          -> OK
//   DEL <path>                        delete a card file         -> OK
// <index> and <sub> are decimal; <type> is I8, I16, I32, U16, U32, F (float) or S (string).
// Numbers are written with the invariant culture; strings and paths are URI-escaped
// (Uri.EscapeDataString), so a value never holds a blank or a line break.
// Actions such as the parameter-set copies are writes of command objects (see ObjectTable).
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SELDAVIK.Communication;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>The device refused a request or did not answer.</summary>
    public class SDOException : Exception
    {
        public SDOException(string message) : base(message) { }
        public SDOException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>An SDO connection to one device, independent of the transport.</summary>
    public abstract class SDOOverX
    {
        /// <summary>The numeric device ID (object 0x1018/1).</summary>
        public int ID
        {
            get { return (int)ReadSDO(ObjectTable.DEVICE_ID); }
        }

        /// <summary>Sends one request line and returns the text after "OK" (null if none).</summary>
        public abstract string Request(string line);

        public byte ReadSDO(DefinitionInt8 def) { return byte.Parse(Read(def), CultureInfo.InvariantCulture); }
        public short ReadSDO(DefinitionInt16 def) { return short.Parse(Read(def), CultureInfo.InvariantCulture); }
        public int ReadSDO(DefinitionInt32 def) { return int.Parse(Read(def), CultureInfo.InvariantCulture); }
        public ushort ReadSDO(DefinitionUInt16 def) { return ushort.Parse(Read(def), CultureInfo.InvariantCulture); }
        public uint ReadSDO(DefinitionUInt32 def) { return uint.Parse(Read(def), CultureInfo.InvariantCulture); }
        public float ReadSDO(DefinitionFloat def) { return float.Parse(Read(def), CultureInfo.InvariantCulture); }
        public string ReadSDO(DefinitionString def) { return Uri.UnescapeDataString(Read(def)); }

        public void WriteSDO(DefinitionInt8 def, byte value) { Write(def, value.ToString(CultureInfo.InvariantCulture)); }
        public void WriteSDO(DefinitionInt16 def, short value) { Write(def, value.ToString(CultureInfo.InvariantCulture)); }
        public void WriteSDO(DefinitionInt32 def, int value) { Write(def, value.ToString(CultureInfo.InvariantCulture)); }
        public void WriteSDO(DefinitionUInt16 def, ushort value) { Write(def, value.ToString(CultureInfo.InvariantCulture)); }
        public void WriteSDO(DefinitionUInt32 def, uint value) { Write(def, value.ToString(CultureInfo.InvariantCulture)); }
        public void WriteSDO(DefinitionFloat def, float value) { Write(def, value.ToString("R", CultureInfo.InvariantCulture)); }
        public void WriteSDO(DefinitionString def, string value) { Write(def, Uri.EscapeDataString(value ?? "")); }

        /// <summary>Reads an object of any type as its wire text (strings still escaped).</summary>
        public string Read(Definition def)
        {
            return Request("R " + def.Index + " " + def.SubIndex + " " + def.TypeCode) ?? "";
        }

        /// <summary>Writes an object of any type from its wire text.</summary>
        public void Write(Definition def, string wireValue)
        {
            Request("W " + def.Index + " " + def.SubIndex + " " + def.TypeCode + " " + wireValue);
        }

        /// <summary>Reads a block object (bytes).</summary>
        public byte[] ReadBlock(ushort index, byte subIndex)
        {
            return Convert.FromBase64String(Request("RB " + index + " " + subIndex) ?? "");
        }

        /// <summary>Writes a block object (bytes).</summary>
        public void WriteBlock(ushort index, byte subIndex, byte[] data)
        {
            Request("WB " + index + " " + subIndex + " " + Convert.ToBase64String(data));
        }
    }

    /// <summary>SDO over TCP/IP (see the wire format at the top of this file).</summary>
    public class SDOOverIP : SDOOverX
    {
        /// <summary>The device's TCP port unless the constructor names another.</summary>
        public const int DefaultPort = 4020;
        /// <summary>Timeout in ms for normal requests.</summary>
        private const int TimeoutLow = 2000;
        /// <summary>Timeout in ms while long jobs run (parameter-set copies, card transfers).</summary>
        private const int TimeoutHigh = 30000;

        private readonly object mLock = new object();
        private TcpClient mClient;
        private StreamReader mReader;
        private StreamWriter mWriter;
        private int mTimeout = TimeoutLow;

        public SDOOverIP(IPAddress ip) : this(ip, DefaultPort) { }

        public SDOOverIP(IPAddress ip, int port)
        {
            IPAddress = ip;
            Port = port;
        }

        public IPAddress IPAddress { get; private set; }
        public int Port { get; private set; }

        /// <summary>Communication timeout in ms (read and write of one request).</summary>
        public int Timeout
        {
            get { return mTimeout; }
            set
            {
                mTimeout = value;
                lock (mLock)
                {
                    if (mClient != null)
                    {
                        mClient.ReceiveTimeout = value;
                        mClient.SendTimeout = value;
                    }
                }
            }
        }

        /// <summary>Raises the timeout for long jobs.</summary>
        public void SetTimeOutHigh() { Timeout = TimeoutHigh; }

        /// <summary>Lowers the timeout back to normal.</summary>
        public void SetTimeOutLow() { Timeout = TimeoutLow; }

        public bool IsOpen
        {
            get { lock (mLock) return mClient != null && mClient.Connected; }
        }

        /// <summary>Opens the TCP connection (waits at most connectTimeout ms).</summary>
        public void Open(int connectTimeout)
        {
            lock (mLock)
            {
                if (mClient != null)
                    return;
                TcpClient client = new TcpClient(IPAddress.AddressFamily);
                try
                {
                    IAsyncResult ar = client.BeginConnect(IPAddress, Port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(connectTimeout) || !client.Connected)
                        throw new SDOException("No device at " + IPAddress + ":" + Port);
                    client.EndConnect(ar);
                }
                catch (SocketException ex)
                {
                    client.Close();
                    throw new SDOException("No device at " + IPAddress + ":" + Port, ex);
                }
                catch (SDOException)
                {
                    client.Close();
                    throw;
                }
                client.NoDelay = true;
                client.ReceiveTimeout = mTimeout;
                client.SendTimeout = mTimeout;
                NetworkStream stream = client.GetStream();
                mReader = new StreamReader(stream, new UTF8Encoding(false));
                mWriter = new StreamWriter(stream, new UTF8Encoding(false));
                mWriter.NewLine = "\n";
                mClient = client;
            }
        }

        public void Close()
        {
            lock (mLock)
            {
                if (mClient != null)
                    mClient.Close();
                mClient = null;
                mReader = null;
                mWriter = null;
            }
        }

        public override string Request(string line)
        {
            string answer;
            lock (mLock)
            {
                if (mClient == null)
                    Open(mTimeout);
                try
                {
                    mWriter.WriteLine(line);
                    mWriter.Flush();
                    answer = mReader.ReadLine();
                }
                catch (IOException ex)
                {
                    Close();
                    throw new SDOException("Connection to " + IPAddress + " lost", ex);
                }
                if (answer == null)
                {
                    Close();
                    throw new SDOException("Connection to " + IPAddress + " closed");
                }
            }
            if (answer == "OK")
                return null;
            if (answer.StartsWith("OK ", StringComparison.Ordinal))
                return answer.Substring(3);
            Logger.WriteLogEntry(this, IPAddress + ": " + line, Logger.LoggingType.Error, answer);
            throw new SDOException(IPAddress + ": " + (answer.StartsWith("ERR ", StringComparison.Ordinal) ? answer.Substring(4) : answer));
        }

        public override string ToString()
        {
            return IPAddress + ":" + Port;
        }
    }
}
