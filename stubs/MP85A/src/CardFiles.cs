// A plain stand-in for the MP85A device (not the device's firmware): the process files of each
// measuring cycle. Formats: the C85/D85 curve file as described at the top of the toolkit's
// CurveFile.cs, the R85 result file as described at the top of its ResultFile.cs.
// Target card (object 0x2504 = 0):
//   \MP85\SSPPP000\SSPPPPPP.C85 (or .D85, in ...500\ for the upper half of a block of 500)
//   \MP85\<result file>.R85     one entry appended per process; a new file (named like the
//                               curve of its first process) with each process when
//                               NewResultfileForEachProcess (0x2505) is set, else once a run
// Target PC (0x2504 = 1): the same files go to the transfer memory \VOLATILE\ instead (the
// result entry as "<result file>.R85.PPPPPP"), from where the toolkit's VolatileData fetches
// and deletes them. SS = state (01 OK, 02 NOK), PPPPPP = process number.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MP85A
{
    public partial class Device
    {
        /// <summary>Size of the transfer memory in bytes; files that do not fit are dropped.</summary>
        public const long TransferMemorySize = 4L * 1024 * 1024;
        /// <summary>Curves kept on the card per code of object 0x2506 (0 = no limit).</summary>
        private static readonly int[] CurveLimits = { 0, 1000, 2000, 5000, 10000, 20000 };
        /// <summary>Text of each physical unit code (object 0x2410) as the result and curve files record it.</summary>
        private static readonly string[] UnitTexts = { "mV/V", "V", "mA", "mm", "um", "m", "N", "kN", "Nm", "kg", "bar", "deg", "%", "Inc" };

        private string mResultFileName;

        /// <summary>Writes the curve file and the result entry of the cycle just made (called at the end of Cycle).</summary>
        private void WriteProcessFiles()
        {
            bool ok = (mState & NOK) == 0;
            string number = (mProcessNumber % 1000000).ToString("000000", Inv);
            string stem = ((mState >> 12) & 0xFF).ToString("00", Inv) + number;
            if (Long(0x2505, 0) != 0 || mResultFileName == null)
                mResultFileName = stem + ".R85";
            DateTime now = DateTime.Now;
            string curve = Selected(Long(0x2501, 0), ok) ? CurveText(ok, now) : null;
            string result = Selected(Long(0x2500, 0), ok) ? "MP85RESULT=1\r\n" + ResultEntry(ok, now) : null;
            string curveName = stem + (ok ? ".C85" : ".D85");

            if (Long(0x2504, 0) == 1)
            {
                string dir = Path.Combine(CardDir, "VOLATILE");
                Directory.CreateDirectory(dir);
                long size = (curve == null ? 0 : curve.Length) + (result == null ? 0 : result.Length);
                if (size > TransferMemoryFree())
                {
                    Console.WriteLine(Name + ": transfer memory full, the files of process " + mProcessNumber + " are lost");
                    return;
                }
                if (curve != null)
                    File.WriteAllText(Path.Combine(dir, curveName), curve, Encoding.ASCII);
                if (result != null)
                    File.WriteAllText(Path.Combine(dir, mResultFileName + "." + number), result, Encoding.ASCII);
                return;
            }

            string main = Path.Combine(CardDir, "MP85");
            if (curve != null)
            {
                string folder = Path.Combine(main, CurveFolder(stem));
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, curveName), curve, Encoding.ASCII);
                long code = Long(0x2506, 0);
                int limit = code >= 0 && code < CurveLimits.Length ? CurveLimits[code] : 0;
                if (limit > 0 && mProcessNumber > limit)
                    DeleteCurve(mProcessNumber - (uint)limit);
            }
            if (result != null)
            {
                string path = Path.Combine(main, mResultFileName);
                File.AppendAllText(path, File.Exists(path) ? result.Substring(result.IndexOf('[')) : result, Encoding.ASCII);
            }
        }

        /// <summary>Free bytes of the transfer memory (object 0x2513).</summary>
        private long TransferMemoryFree()
        {
            string dir = Path.Combine(CardDir, "VOLATILE");
            long used = 0;
            if (Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir))
                    used += new FileInfo(f).Length;
            return Math.Max(0, TransferMemorySize - used);
        }

        /// <summary>Card folder of a curve: the first five characters of its name and 000 or 500.</summary>
        private static string CurveFolder(string stem)
        {
            return stem.Substring(0, 5) + (int.Parse(stem.Substring(5, 3), Inv) >= 500 ? "500" : "000");
        }

        /// <summary>Deletes the curve file of an old process, whatever its state.</summary>
        private void DeleteCurve(uint process)
        {
            for (int state = 0; state < 4; state++)
            {
                string stem = state.ToString("00", Inv) + (process % 1000000).ToString("000000", Inv);
                foreach (string ext in new string[] { ".C85", ".D85" })
                {
                    string path = Path.Combine(Path.Combine(CardDir, "MP85"), Path.Combine(CurveFolder(stem), stem + ext));
                    if (File.Exists(path))
                        File.Delete(path);
                }
            }
        }

        /// <summary>File selection (ALWAYS, ONLY_AT_IN_TOL, ONLY_AT_OUT_OF_TOL, NEVER) applied to the result.</summary>
        private static bool Selected(long mode, bool ok)
        {
            switch (mode)
            {
                case 1: return ok;
                case 2: return !ok;
                case 3: return false;
            }
            return true;
        }

        private string StoredText(int index, int sub)
        {
            object v = Stored(index, sub);
            return v == null ? "" : Convert.ToString(v, Inv).Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>Text of the physical unit of channel sub (1 = X, 2 = Y).</summary>
        private string UnitText(int sub)
        {
            long unit = Long(0x2410, sub);
            return unit >= 0 && unit < UnitTexts.Length ? UnitTexts[unit] : unit.ToString(Inv);
        }

        private string Header(bool ok, DateTime now)
        {
            return "IPAddress=" + Address + "\r\n"
                + "ParameterSet=" + mCurrentSet.ToString(Inv) + "\r\n"
                + "WorkpieceID=" + StoredText(0x2950, 25) + "\r\n"
                + "ProcessID=" + mProcessNumber.ToString(Inv) + "\r\n"
                + "ProcessDateTime=" + now.ToString("yyyy-MM-dd HH:mm:ss", Inv) + "\r\n"
                + "State=" + (ok ? "OK" : "NOK") + "\r\n";
        }

        private string CurveText(bool ok, DateTime now)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("MP85CURVE=1\r\n").Append(Header(ok, now));
            string nameX = StoredText(0x2406, 1);
            string nameY = StoredText(0x2406, 2);
            sb.Append("Channel0=").Append(nameX.Length == 0 ? "Displacement" : nameX).Append(';').Append(UnitText(1)).Append("\r\n");
            sb.Append("Channel1=").Append(nameY.Length == 0 ? "Force" : nameY).Append(';').Append(UnitText(2)).Append("\r\n");
            sb.Append("Points=").Append(mCurveX.Length.ToString(Inv)).Append("\r\n");
            for (int i = 0; i < mCurveX.Length; i++)
                sb.Append(((double)mCurveX[i]).ToString("0.#########", Inv)).Append(';').Append(((double)mCurveY[i]).ToString("0.#########", Inv)).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>One result entry: the header and every object the device holds at the end of the cycle.</summary>
        private string ResultEntry(bool ok, DateTime now)
        {
            SortedDictionary<int, string> records = new SortedDictionary<int, string>();
            foreach (KeyValuePair<int, object> kv in mParams)
                records[kv.Key] = Record(kv.Value);
            records[Key(0x2950, 2)] = mState.ToString(Inv);
            records[Key(0x2950, 25)] = StoredText(0x2950, 25);
            records[Key(0x2950, 27)] = StoredText(0x2950, 27);
            records[Key(0x2950, 28)] = mCurrentSet.ToString(Inv);
            records[Key(18193, 1)] = now.ToString("yyyy-MM-dd HH:mm:ss", Inv);
            for (int sub = 1; sub <= 2; sub++)
                records[Key(0x2410, sub)] = UnitText(sub);
            for (int sub = 1; sub <= 5; sub++)
            {
                object v = SwitchingOperation(0, sub);
                if (v != null)
                    records[Key(0x2960, sub)] = Record(v);
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("[Entry]\r\n").Append(Header(ok, now));
            sb.Append("Objects=").Append(records.Count.ToString(Inv)).Append("\r\n");
            foreach (KeyValuePair<int, string> kv in records)
                sb.Append((kv.Key >> 8).ToString(Inv)).Append(';').Append((kv.Key & 0xFF).ToString(Inv)).Append(';').Append(kv.Value).Append("\r\n");
            return sb.ToString();
        }

        private static string Record(object value)
        {
            if (value is float)
                return ((float)value).ToString("R", Inv);
            if (value is string)
                return ((string)value).Replace('\r', ' ').Replace('\n', ' ');
            return Convert.ToInt64(value ?? 0L, Inv).ToString(Inv);
        }
    }
}
