/*
 * MP85 wraps one device connection, and the parameter classes built in the constructor reach that
 * device only through the typed Read and Write methods, which pass through Conn. Conn throws an
 * SDOException until Connect has stored a connection, so every parameter property fails before
 * Connect. Connect opens the link and reads the amplifier type, name and firmware version once.
 * These are then served from fields, not from the device. Scan is static, so it is independent of
 * any instance, and it probes a range of addresses for devices.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using SELDAVIK.Common.Types;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>
    /// One MP85A process controller: its connection, identity, raw object access and the
    /// parameter tree (Process, ChannelX/Y, Evaluation, ProcessFiles ...). Every parameter is one
    /// device object of ObjectTable; reading or writing a property reads or writes that object.
    /// </summary>
    public partial class MP85
    {
        /// <summary>The device lacks a feature that was asked for.</summary>
        public class FeatureNotSupportedException : Exception
        {
            public FeatureNotSupportedException(string message) : base(message) { }
        }

        /// <summary>Format of a parameter file for RestoreFromFile.</summary>
        public enum enFileFormat
        {
            BinaryHex,
            XML
        }

        /// <summary>Timeout in ms of one probe while scanning.</summary>
        private const int ScanTimeout = 300;

        /// <summary>
        /// Stays null until a Connect call gets through all three identity reads.
        /// </summary>
        private SDOOverIP mConnection;
        private ushort mAmplifierType;
        private string mName = "";
        private string mFirmWareVersion = "";

        /// <summary>
        /// No connection is made here; each parameter object only keeps this instance and uses it
        /// later.
        /// </summary>
        public MP85()
        {
            Process = new Process(this);
            ProcessFiles = new ProcessFiles(this);
            Evaluation = new Evaluation(this);
            ChannelX = new MeasuringChannel(this, 1);
            ChannelY = new MeasuringChannel(this, 2);
            DigitalIO = new DigitalIO(this);
            Statistics = new Statistics(this);
            LowPassFilter = new LowPassFilter(this);
        }

        public Process Process { get; private set; }
        public ProcessFiles ProcessFiles { get; private set; }
        public Evaluation Evaluation { get; private set; }
        public MeasuringChannel ChannelX { get; private set; }
        public MeasuringChannel ChannelY { get; private set; }
        public DigitalIO DigitalIO { get; private set; }
        public Statistics Statistics { get; private set; }
        public LowPassFilter LowPassFilter { get; private set; }

        /// <summary>The connection of this device (null before Connect).</summary>
        public SDOOverX Connection
        {
            get { return mConnection; }
        }

        /// <summary>Connects to the device at ip (port SDOOverIP.DefaultPort) and reads its identity.</summary>
        public void Connect(string ip)
        {
            // IPAddress.Parse throws a FormatException on bad text before any connection is
            // opened.
            SDOOverIP connection = new SDOOverIP(IPAddress.Parse(ip));
            connection.Open(connection.Timeout);
            mAmplifierType = connection.ReadSDO(ObjectTable.AMPLIFIER_TYPE);
            mName = connection.ReadSDO(ObjectTable.DEVICE_NAME);
            mFirmWareVersion = connection.ReadSDO(ObjectTable.FIRMWARE_VERSION);
            // Assigned last, so a failed read keeps the previous Connection and IsConnected.
            // Identity fields that were read before the failure do hold their new values.
            mConnection = connection;
        }

        public bool IsConnected
        {
            // Also false when a stored connection is no longer open.
            get { return mConnection != null && mConnection.IsOpen; }
        }

        public IPAddress IPAddress
        {
            get { return mConnection == null ? null : mConnection.IPAddress; }
        }

        public string Name { get { return mName; } }

        /// <summary>5088 MP85A, 5089 MP85ADP, 5090 MP85AS, 5091 MP85ADPS.</summary>
        public ushort AmplifierType { get { return mAmplifierType; } }

        public string FirmWareVersion { get { return mFirmWareVersion; } }

        /// <summary>Only the types with switch inputs (MP85AS, MP85ADPS) detect switching operations.</summary>
        public bool SupportsSwitchCheck
        {
            // Only the codes 5090 and 5091 count; any other or unread code (0 before Connect)
            // gives false.
            get { return mAmplifierType == 5090 || mAmplifierType == 5091; }
        }

        public bool OverwriteZeroBalanceOnParametersetChanged
        {
            get { return Read(ObjectTable.OVERWRITE_ZERO_ON_SET_CHANGE) != 0; }
            set { Write(ObjectTable.OVERWRITE_ZERO_ON_SET_CHANGE, (ushort)(value ? 1 : 0)); }
        }

        public SSIBaudrates SSIBaudrate
        {
            get { return (SSIBaudrates)Read(ObjectTable.SSI_BAUDRATE); }
            set { Write(ObjectTable.SSI_BAUDRATE, (ushort)value); }
        }

        /// <summary>Probes every address base.a.b.from .. base.a.b.to for a device; returns the connections found.</summary>
        public static List<SDOOverX> Scan(IPAddress baseAddress, byte from, byte to, ProgressMessageCallback callback)
        {
            List<SDOOverX> found = new List<SDOOverX>();
            byte[] bytes = baseAddress.GetAddressBytes();
            for (int i = from; i <= to; i++)
            {
                bytes[3] = (byte)i;
                IPAddress ip = new IPAddress(bytes);
                if (callback != null)
                    callback(ip.ToString());
                // A new connection per address, so a failed probe never affects the next one.
                SDOOverIP connection = new SDOOverIP(ip);
                try
                {
                    // The DEVICE_ID read only proves that a device answers; its value is
                    // discarded.
                    connection.Open(ScanTimeout);
                    connection.ReadSDO(ObjectTable.DEVICE_ID);
                    found.Add(connection);
                }
                catch (SDOException)
                {
                }
                catch (FormatException)
                {
                }
                finally
                {
                    // Runs for found devices too, so the connections in the returned list have
                    // already been closed.
                    connection.Close();
                }
            }
            return found;
        }

        // Raw object access

        public short LowLevelReadSDO_INT16_COM(int index, short subIndex)
        {
            // The casts keep only the low bits. Index 0x12345 becomes 0x2345, and subindex 300
            // becomes 44.
            return Conn.ReadSDO(new DefinitionInt16((ushort)index, (byte)subIndex, Access.ReadOnly));
        }

        public void LowLevelWriteSDO_INT16_COM(int index, short subIndex, short value)
        {
            Conn.WriteSDO(new DefinitionInt16((ushort)index, (byte)subIndex, Access.ReadWrite), value);
        }

        // Typed access for the parameter classes

        internal SDOOverX Conn
        {
            // Throwing here gives every parameter access one clear error instead of a null
            // dereference.
            get
            {
                if (mConnection == null)
                    throw new SDOException("The device is not connected");
                return mConnection;
            }
        }

        /// <summary>
        /// Each call is one request to the device; nothing is cached between calls.
        /// </summary>
        internal ushort Read(DefinitionUInt16 def) { return Conn.ReadSDO(def); }
        internal uint Read(DefinitionUInt32 def) { return Conn.ReadSDO(def); }
        internal float Read(DefinitionFloat def) { return Conn.ReadSDO(def); }
        internal string Read(DefinitionString def) { return Conn.ReadSDO(def); }
        internal void Write(DefinitionUInt16 def, ushort value) { Conn.WriteSDO(def, value); }
        internal void Write(DefinitionUInt32 def, uint value) { Conn.WriteSDO(def, value); }
        internal void Write(DefinitionFloat def, float value) { Conn.WriteSDO(def, value); }
        internal void Write(DefinitionString def, string value) { Conn.WriteSDO(def, value); }
    }
}
