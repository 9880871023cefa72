// A plain stand-in for the MP85A device: one simulated device. It stores every object written
// to it (unknown objects read as 0 or ""), copies the stored objects to and from 32 flash sets
// and to fitting-point sets when the command objects are written, gives live samples for both
// channels and, while in Run, makes one measuring cycle every few seconds (a displacement/force
// curve read as block objects).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace MP85A
{
    public partial class Device
    {
        // State word bits
        public const ushort RUN = 0x0002;
        public const ushort OK = 0x1000;
        public const ushort NOK = 0x2000;

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly object mLock = new object();
        private Dictionary<int, object> mParams = new Dictionary<int, object>();
        private readonly Dictionary<int, Dictionary<int, object>> mFlash = new Dictionary<int, Dictionary<int, object>>();
        private readonly Dictionary<uint, Dictionary<int, object>> mFittingPoints = new Dictionary<uint, Dictionary<int, object>>();
        private ushort mCurrentSet;
        private uint mLoadedFittingPoints;
        private ushort mState = RUN;
        private float[] mCurveX = new float[0];
        private float[] mCurveY = new float[0];
        private DateTime mCycleStart = DateTime.Now;
        private uint mProcessNumber;
        private Timer mTimer;
        private readonly Random mRandom = new Random();

        public Device(IPAddress address, ushort amplifierType, string cardRoot)
        {
            Address = address;
            byte[] b = address.GetAddressBytes();
            ID = b[b.Length - 1];
            Name = "MP85A-" + ID.ToString("000");
            AmplifierType = amplifierType;
            // Every simulated device reports this same firmware version string, while a real MP85A
            // reports the version of the firmware installed on it.
            FirmWareVersion = "2.23";
            CardDir = Path.Combine(cardRoot, address.ToString());
            Directory.CreateDirectory(Path.Combine(CardDir, "MP85"));
            CycleSeconds = 3;
            for (int i = 0; i < 32; i++)
                mFlash[i] = new Dictionary<int, object>();
            SetEvaluationDefaults();
        }

        public IPAddress Address { get; private set; }
        public uint ID { get; private set; }
        public string Name { get; private set; }
        public ushort AmplifierType { get; private set; }
        public string FirmWareVersion { get; private set; }
        public string CardDir { get; private set; }
        /// <summary>Seconds between two measuring cycles while in Run.</summary>
        public double CycleSeconds { get; set; }

        private static int Key(int index, int sub)
        {
            return (index << 8) | sub;
        }

        /// <summary>Answers one request line.</summary>
        public string Handle(string line)
        {
            string[] p = line.Split(' ');
            lock (mLock)
            {
                switch (p[0])
                {
                    case "R":
                        return "OK " + Format(ReadObject(int.Parse(p[1], Inv), int.Parse(p[2], Inv), p[3]), p[3]);
                    case "W":
                        WriteObject(int.Parse(p[1], Inv), int.Parse(p[2], Inv), Parse(p.Length > 4 ? p[4] : "", p[3]));
                        return "OK";
                    case "RB":
                        return "OK " + Convert.ToBase64String(ReadBlock(int.Parse(p[1], Inv), int.Parse(p[2], Inv)));
                    case "WB":
                        WriteBlock(int.Parse(p[1], Inv), int.Parse(p[2], Inv), Convert.FromBase64String(p.Length > 3 ? p[3] : ""));
                        return "OK";
                    case "LIST":
                        return "OK " + ListCard(Uri.UnescapeDataString(p[1]));
                    case "GET":
                        return "OK " + Convert.ToBase64String(GetCardFile(Uri.UnescapeDataString(p[1])));
                    case "PUT":
                        PutCardFile(Uri.UnescapeDataString(p[1]), Convert.FromBase64String(p.Length > 2 ? p[2] : ""));
                        return "OK";
                    case "DEL":
                        DeleteCardFile(Uri.UnescapeDataString(p[1]));
                        return "OK";
                    default:
                        return "ERR unknown request " + p[0];
                }
            }
        }

        // Values are stored as long (integer types), float or string.

        private static object Parse(string text, string type)
        {
            if (type == "S")
                return Uri.UnescapeDataString(text);
            if (type == "F")
                return float.Parse(text, Inv);
            return long.Parse(text, Inv);
        }

        private static string Format(object value, string type)
        {
            switch (type)
            {
                case "S":
                    return Uri.EscapeDataString(value == null ? "" : Convert.ToString(value, Inv));
                case "F":
                    return Convert.ToSingle(value ?? 0f, Inv).ToString("R", Inv);
            }
            long v = value is float ? (long)(float)value : value is string ? 0 : Convert.ToInt64(value ?? 0L, Inv);
            switch (type)
            {
                case "I8": return ((byte)v).ToString(Inv);
                case "I16": return ((short)v).ToString(Inv);
                case "I32": return ((int)v).ToString(Inv);
                case "U16": return ((ushort)v).ToString(Inv);
                case "U32": return ((uint)v).ToString(Inv);
            }
            throw new ArgumentException("unknown type " + type);
        }

        private object ReadObject(int index, int sub, string type)
        {
            switch (index)
            {
                case 0x1000: return (long)AmplifierType;
                case 0x1008: return Name;
                case 0x100A: return FirmWareVersion;
                case 0x1018: return (long)ID;
                case 0x21FC: return (long)mLoadedFittingPoints;
                case 0x2350: return Stored(0x2351, 0);
                case 0x240B: return Sample(sub) - StoredFloat(0x2408, sub);
                case 0x240C: return 0L;
                case 0x2510: return (long)3;
                case 0x2511: return (long)CardFreeMemory();
                case 0x2512: return (long)mLastFileDate;
                case 0x2513: return TransferMemoryFree();
            }
            if (index == 0x2950 && sub == 2) return (long)mState;
            if (index == 0x2950 && sub == 28) return (long)mCurrentSet;
            if (index == 0x2950 && sub == 40) return 0f;
            if (index == 0x2970 && sub == 4) return (long)(SupportsSwitchCheck ? 1 : 0);
            if (index >= 0x2960 && index < 0x2970)
                return SwitchingOperation(index - 0x2960, sub);
            return Stored(index, sub);
        }

        private object Stored(int index, int sub)
        {
            object v;
            return mParams.TryGetValue(Key(index, sub), out v) ? v : null;
        }

        private float StoredFloat(int index, int sub)
        {
            object v = Stored(index, sub);
            return v == null || v is string ? 0f : Convert.ToSingle(v, Inv);
        }

        private void WriteObject(int index, int sub, object value)
        {
            long n = value is string ? 0 : Convert.ToInt64(value, Inv);
            if (EvaluationCommand(index, sub, n))
                return;
            switch (index)
            {
                case 0x21F0:
                    if (n < 1 || n > 31)
                        throw new ArgumentException("parameter set " + n + " cannot be saved (1..31)");
                    mFlash[(int)n] = new Dictionary<int, object>(mParams);
                    mCurrentSet = (ushort)n;
                    return;
                case 0x21F1:
                    if (n < 0 || n > 31)
                        throw new ArgumentException("no parameter set " + n + " (0..31)");
                    mParams = new Dictionary<int, object>(mFlash[(int)n]);
                    mCurrentSet = (ushort)n;
                    return;
                case 0x21F3:
                    SaveCardBinary((int)n);
                    return;
                case 0x21F4:
                    RestoreCardBinary((int)n);
                    return;
                case 0x21F5:
                    throw new NotSupportedException("this stand-in does not read XML parameter sets from the card");
                case 0x21FA:
                    mFittingPoints[(uint)n] = new Dictionary<int, object>(mParams);
                    return;
                case 0x21FB:
                    Dictionary<int, object> set;
                    if (!mFittingPoints.TryGetValue((uint)n, out set))
                        throw new ArgumentException("no fitting-point set " + n);
                    mParams = new Dictionary<int, object>(set);
                    mLoadedFittingPoints = (uint)n;
                    return;
                case 0x240A:
                    // Zero measurement: afterwards the channel reads its reference value.
                    mParams[Key(0x2408, sub)] = Sample(sub) - StoredFloat(0x2409, sub);
                    return;
                case 0x28B3:
                    return;
            }
            mParams[Key(index, sub)] = value;
        }

        // Block objects: 0x2970/1 and /2 the last curve (float arrays), 0x21FE/0 the parameter image.

        private byte[] ReadBlock(int index, int sub)
        {
            if (index == 0x2970 && (sub == 1 || sub == 2))
            {
                float[] v = sub == 1 ? mCurveX : mCurveY;
                byte[] data = new byte[v.Length * 4];
                Buffer.BlockCopy(v, 0, data, 0, data.Length);
                return data;
            }
            if (index == 0x21FE)
                return ParameterImage(mParams);
            return new byte[0];
        }

        private void WriteBlock(int index, int sub, byte[] data)
        {
            if (index != 0x21FE)
                throw new ArgumentException("no block object " + index + "/" + sub);
            mParams = ReadParameterImage(data);
        }

        private static byte[] ParameterImage(Dictionary<int, object> values)
        {
            MemoryStream ms = new MemoryStream();
            using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(values.Count);
                foreach (KeyValuePair<int, object> kv in values)
                {
                    w.Write(kv.Key);
                    if (kv.Value is float)
                    {
                        w.Write((byte)1);
                        w.Write((float)kv.Value);
                    }
                    else if (kv.Value is string)
                    {
                        w.Write((byte)2);
                        w.Write((string)kv.Value);
                    }
                    else
                    {
                        w.Write((byte)0);
                        w.Write(Convert.ToInt64(kv.Value, Inv));
                    }
                }
            }
            return ms.ToArray();
        }

        private static Dictionary<int, object> ReadParameterImage(byte[] data)
        {
            Dictionary<int, object> values = new Dictionary<int, object>();
            using (BinaryReader r = new BinaryReader(new MemoryStream(data), Encoding.UTF8))
            {
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int key = r.ReadInt32();
                    byte kind = r.ReadByte();
                    values[key] = kind == 1 ? (object)r.ReadSingle() : kind == 2 ? (object)r.ReadString() : (object)r.ReadInt64();
                }
            }
            return values;
        }

        // Live values and measuring cycles

        private bool SupportsSwitchCheck
        {
            get { return AmplifierType == 5090 || AmplifierType == 5091; }
        }

        /// <summary>Raw signal of channel 1 (X) or 2 (Y): it follows the last curve during a cycle.</summary>
        private float Sample(int channel)
        {
            if (mCurveX.Length == 0)
                return 0.01f * (float)mRandom.NextDouble();
            double f = (DateTime.Now - mCycleStart).TotalSeconds / Math.Max(CycleSeconds, 0.1);
            int i = Math.Min(mCurveX.Length - 1, (int)(f * mCurveX.Length));
            return channel == 1 ? mCurveX[i] : mCurveY[i];
        }

        private object SwitchingOperation(int k, int sub)
        {
            if (!SupportsSwitchCheck || k != 0 || mCurveX.Length == 0)
                return null;
            switch (sub)
            {
                case 1: return mCurveX[mCurveX.Length / 2];
                case 2: return mCurveY[mCurveY.Length / 2];
                case 3: return 1L;
                case 4: return 1L;
                case 5: return (long)(mCurveX.Length / 2);
            }
            return null;
        }

        public void StartCycles()
        {
            mTimer = new Timer(s => Cycle(), null, TimeSpan.FromSeconds(Math.Min(CycleSeconds, 0.2)), TimeSpan.FromSeconds(CycleSeconds));
        }

        public void StopCycles()
        {
            if (mTimer != null)
                mTimer.Dispose();
            mTimer = null;
        }

        /// <summary>One measuring cycle: a displacement/force curve (2000 points) with a click in the middle.</summary>
        public void Cycle()
        {
            lock (mLock)
            {
                if ((mState & RUN) == 0)
                    return;
                int n = 2000;
                float[] x = new float[n];
                float[] y = new float[n];
                double noise = 0.002;
                for (int i = 0; i < n; i++)
                {
                    double s = 10.0 * i / (n - 1);
                    double force = s < 2 ? 0 : 40 * Math.Pow(s - 2, 1.5);
                    if (s > 5 && s < 5.5)
                        force -= 30 * Math.Sin((s - 5) / 0.5 * Math.PI);
                    x[i] = (float)(s + noise * (mRandom.NextDouble() - 0.5));
                    y[i] = (float)(force + 10 * noise * (mRandom.NextDouble() - 0.5));
                }
                Reduce(ref x, ref y, StoredFloat(0x2950, 23), StoredFloat(0x2950, 24));
                mCurveX = x;
                mCurveY = y;
                mCycleStart = DateTime.Now;
                mProcessNumber++;
                mState = (ushort)(RUN | Evaluate(x, y));
                OnCycleEnd();
                WriteProcessFiles();
            }
        }

        /// <summary>
        /// Data reduction (StepSizeX/Y, process object subs 23/24): a point is kept when a channel with
        /// a step above 0 has changed by more than its step since the last kept point; no step keeps all.
        /// </summary>
        private static void Reduce(ref float[] x, ref float[] y, double stepX, double stepY)
        {
            if (stepX <= 0 && stepY <= 0)
                return;
            List<float> keptX = new List<float>();
            List<float> keptY = new List<float>();
            for (int i = 0; i < x.Length; i++)
            {
                int last = keptX.Count - 1;
                if (last < 0 || (stepX > 0 && Math.Abs(x[i] - keptX[last]) > stepX) || (stepY > 0 && Math.Abs(y[i] - keptY[last]) > stepY))
                {
                    keptX.Add(x[i]);
                    keptY.Add(y[i]);
                }
            }
            x = keptX.ToArray();
            y = keptY.ToArray();
        }

        /// <summary>Other files of the stand-in add their work at the end of a cycle (evaluation, files).</summary>
        partial void OnCycleEnd();
    }
}
