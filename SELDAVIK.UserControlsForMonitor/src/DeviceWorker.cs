using System;
using System.Collections.Generic;
using System.Threading;
using SELDAVIK.Communication;
using SELDAVIK.MP85AToolkit;

namespace SELDAVIK.UserControlsForMonitor
{
    /// <summary>
    /// Owns one MP85 and polls it on a background thread: live values of both channels, the
    /// process state and the newest curve. The thread connects the device itself and keeps
    /// trying while the device cannot be reached. Stop() pauses the polling (for long transfers
    /// that the dialogs run on the device), Start() resumes it. The monitor controls read the
    /// results of the last round from here, so they never wait for the device.
    /// </summary>
    public class DeviceWorker : IDisposable
    {
        /// <summary>Pause between two polling rounds in ms.</summary>
        internal const int PollInterval = 200;
        /// <summary>The curve is read at most this often (ms); the state word does not show a new cycle.</summary>
        internal const int CurveInterval = 1000;
        /// <summary>Pause between two connection attempts in ms.</summary>
        internal const int ConnectInterval = 2000;

        private readonly MP85 mDevice = new MP85();
        private readonly string mIPAddress;
        private readonly Thread mThread;
        private readonly object mLock = new object();
        private readonly ManualResetEvent mWake = new ManualResetEvent(false);
        private bool mRunning = true;
        private bool mTerminate;
        private bool mInRound;
        private bool mReadSettings = true;

        // Results of the last polling round (written under mLock).
        private bool mConnected;
        private string mSampleX = "";
        private string mSampleY = "";
        private MeasuringChannel.enStatus mStatusX;
        private MeasuringChannel.enStatus mStatusY;
        private Process.enState mState;
        private string mNameX = "X";
        private string mNameY = "Y";
        private string mUnitX = "";
        private string mUnitY = "";
        private CurveData mCurve = new CurveData(new float[0], new float[0], new List<SwitchingOperationCoords>(), 0);
        private DateTime mLastCurveRead = DateTime.MinValue;
        private DateTime mLastConnect = DateTime.MinValue;

        /// <summary>Makes the worker for the device at ip (dotted IPv4) and starts connecting and polling.</summary>
        public DeviceWorker(string ip)
        {
            System.Net.IPAddress.Parse(ip);
            mIPAddress = ip;
            mThread = new Thread(Run);
            mThread.IsBackground = true;
            mThread.Name = "DeviceWorker " + ip;
            mThread.Start();
        }

        public MP85 Device
        {
            get { return mDevice; }
        }

        /// <summary>The address this worker connects to.</summary>
        public string IPAddress
        {
            get { return mIPAddress; }
        }

        public bool IsConnected
        {
            get { return mDevice.IsConnected; }
        }

        /// <summary>Resumes the polling.</summary>
        public void Start()
        {
            lock (mLock)
            {
                mRunning = true;
            }
            mWake.Set();
        }

        /// <summary>Pauses the polling; returns once a round under way has ended.</summary>
        public void Stop()
        {
            lock (mLock)
            {
                mRunning = false;
                while (mInRound)
                {
                    Monitor.Wait(mLock);
                }
            }
        }

        /// <summary>
        /// Stores the process files (result and curve files) of every new process in targetDir
        /// from now on (store = true), or ends the storing (store = false). The toolkit's
        /// VolatileData fetches them from the device's transfer memory; the device keeps them
        /// there once ProcessFiles.Target is EXTERNAL.
        /// </summary>
        public void StartStoring(string targetDir, bool store)
        {
            VolatileData volatileData = mDevice.ProcessFiles.VolatileData;
            volatileData.TargetDirectory = store ? targetDir : "";
            if (store)
            {
                volatileData.StartStoring();
            }
        }

        /// <summary>
        /// Reads the channel names and units again (after a dialog changed them). A device that is
        /// not connected gets them read by the polling once it is.
        /// </summary>
        internal void RefreshSettings()
        {
            lock (mLock)
            {
                mReadSettings = true;
            }
            if (!mDevice.IsConnected)
            {
                return;
            }
            try
            {
                ReadSettings();
                lock (mLock)
                {
                    mReadSettings = false;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(this, mIPAddress + ": reading the channel settings failed", Logger.LoggingType.Warning, ex.Message);
            }
        }

        /// <summary>Ends the polling thread and closes the connection.</summary>
        public void Dispose()
        {
            lock (mLock)
            {
                mTerminate = true;
                mRunning = false;
            }
            mWake.Set();
            mThread.Join(5000);
            // A storing left running would open the connection again.
            mDevice.ProcessFiles.VolatileData.TargetDirectory = "";
            SDOOverIP connection = mDevice.Connection as SDOOverIP;
            if (connection != null)
            {
                connection.Close();
            }
        }

        // Results of the last round, for the monitor controls

        internal bool Connected { get { lock (mLock) return mConnected; } }
        internal string SampleX { get { lock (mLock) return mSampleX; } }
        internal string SampleY { get { lock (mLock) return mSampleY; } }
        internal MeasuringChannel.enStatus StatusX { get { lock (mLock) return mStatusX; } }
        internal MeasuringChannel.enStatus StatusY { get { lock (mLock) return mStatusY; } }
        internal Process.enState State { get { lock (mLock) return mState; } }
        internal string NameX { get { lock (mLock) return mNameX; } }
        internal string NameY { get { lock (mLock) return mNameY; } }
        internal string UnitX { get { lock (mLock) return mUnitX; } }
        internal string UnitY { get { lock (mLock) return mUnitY; } }
        /// <summary>The newest curve with its switching operations.</summary>
        internal CurveData Curve { get { lock (mLock) return mCurve; } }

        private void Run()
        {
            while (true)
            {
                lock (mLock)
                {
                    if (mTerminate)
                    {
                        return;
                    }
                    mInRound = mRunning;
                }
                if (mInRound)
                {
                    try
                    {
                        Poll();
                    }
                    finally
                    {
                        lock (mLock)
                        {
                            mInRound = false;
                            Monitor.PulseAll(mLock);
                        }
                    }
                }
                mWake.WaitOne(PollInterval);
                mWake.Reset();
            }
        }

        private void Poll()
        {
            if (mDevice.Connection == null)
            {
                if ((DateTime.Now - mLastConnect).TotalMilliseconds < ConnectInterval)
                {
                    return;
                }
                mLastConnect = DateTime.Now;
                try
                {
                    mDevice.Connect(mIPAddress);
                    Logger.WriteLogEntry(this, "Connected to " + mIPAddress, Logger.LoggingType.Info, mDevice.Name);
                }
                catch (Exception ex)
                {
                    SetDisconnected();
                    return;
                }
            }
            try
            {
                bool readSettings;
                lock (mLock)
                {
                    readSettings = mReadSettings;
                    mReadSettings = false;
                }
                if (readSettings)
                {
                    ReadSettings();
                }
                string sampleX = mDevice.ChannelX.SampleFormatted;
                string sampleY = mDevice.ChannelY.SampleFormatted;
                MeasuringChannel.enStatus statusX = mDevice.ChannelX.Status;
                MeasuringChannel.enStatus statusY = mDevice.ChannelY.Status;
                Process.enState state = mDevice.Process.State;
                lock (mLock)
                {
                    mConnected = true;
                    mSampleX = sampleX;
                    mSampleY = sampleY;
                    mStatusX = statusX;
                    mStatusY = statusY;
                    mState = state;
                }
                if ((DateTime.Now - mLastCurveRead).TotalMilliseconds >= CurveInterval)
                {
                    mLastCurveRead = DateTime.Now;
                    ReadCurve();
                }
            }
            catch (Exception ex)
            {
                // A lost connection reconnects by itself with the next request.
                if (!mDevice.IsConnected)
                {
                    SetDisconnected();
                }
                else
                {
                    Logger.WriteLogEntry(this, mIPAddress + ": polling failed", Logger.LoggingType.Warning, ex.Message);
                }
            }
        }

        private void SetDisconnected()
        {
            lock (mLock)
            {
                if (mConnected)
                {
                    Logger.WriteLogEntry(this, "Connection lost to " + mIPAddress, Logger.LoggingType.Warning, "");
                }
                mConnected = false;
                mReadSettings = true;
            }
        }

        private void ReadSettings()
        {
            string nameX = mDevice.ChannelX.Name;
            string nameY = mDevice.ChannelY.Name;
            string unitX = mDevice.ChannelX.Scaling.PhysicalUnit.ToString();
            string unitY = mDevice.ChannelY.Scaling.PhysicalUnit.ToString();
            lock (mLock)
            {
                mNameX = string.IsNullOrEmpty(nameX) ? "X" : nameX;
                mNameY = string.IsNullOrEmpty(nameY) ? "Y" : nameY;
                mUnitX = unitX;
                mUnitY = unitY;
            }
        }

        /// <summary>Reads the last curve; a curve that differs from the one held is a new one.</summary>
        private void ReadCurve()
        {
            Curve curve = mDevice.Process.Curve;
            float[] x = curve.VectorX;
            float[] y = curve.VectorY;
            CurveData last = Curve;
            if (SameValues(x, last.X) && SameValues(y, last.Y))
            {
                return;
            }
            List<SwitchingOperationCoords> operations = new List<SwitchingOperationCoords>();
            if (mDevice.SupportsSwitchCheck)
            {
                ushort count = mDevice.Process.SwitchingOperationCount;
                for (ushort i = 0; i < count; i++)
                {
                    SwitchingOperation op = mDevice.Process.GetSwitchingOperation(i);
                    if (op.PointIndex < curve.VectorX.Length)
                    {
                        SwitchingOperationCoords coords;
                        coords.Source = op.Source;
                        coords.Point = curve.GetMeasuredPoint(op.PointIndex);
                        coords.SwitchingDirection = op.SwitchingDirection;
                        operations.Add(coords);
                    }
                }
            }
            lock (mLock)
            {
                mCurve = new CurveData(x, y, operations, last.Number + 1);
            }
        }

        private static bool SameValues(float[] a, float[] b)
        {
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>One curve as polled, numbered in the order the worker saw the curves; never changed afterwards.</summary>
    internal class CurveData
    {
        public CurveData(float[] x, float[] y, List<SwitchingOperationCoords> switchingOperations, int number)
        {
            X = x;
            Y = y;
            SwitchingOperations = switchingOperations;
            Number = number;
        }

        public float[] X { get; private set; }
        public float[] Y { get; private set; }
        public List<SwitchingOperationCoords> SwitchingOperations { get; private set; }
        public int Number { get; private set; }
    }
}
