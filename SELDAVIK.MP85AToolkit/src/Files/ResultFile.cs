// R85 result file format (defined here; the MP85A stand-in writes it, ResultFile reads it).
// A result file is plain text (ASCII, invariant culture, '.' decimal point, lines end with
// "\r\n" when written; readers accept "\n" too). It holds one entry per process, in process
// order; each entry is the process's header data plus a snapshot of device objects at the end
// of the process (results of the evaluation windows, the state word, the settings they refer to).
//
//     MP85RESULT=1
//     [Entry]
//     ProcessID=17
//     IPAddress=127.0.0.2
//     ParameterSet=3
//     WorkpieceID=PART-001
//     ProcessDateTime=2026-12-13 23:59:01
//     State=OK
//     Objects=3
//     10576;2;4098
//     10561;2;Alarm window
//     10563;18;1.25
//
// - "[Entry]" starts an entry. Its header lines are `Key=Value` in any order (unknown keys are
//   skipped); `Objects=n` ends the header and is followed by exactly n lines
//   `index;subindex;value`: index and subindex decimal, value the rest of the line (integers
//   decimal, floats in the "R" format, text as it is, line breaks replaced by blanks).
// - State is OK or NOK; the state word itself is object 10576/2 (0x1000 OK, 0x2000 NOK).
// - The physical units of X and Y, objects 9232/1 and 9232/2, are recorded as the unit's text
//   (mV/V, V, mA, mm, um, m, N, kN, Nm, kg, bar, deg, %, Inc), not as the device's unit code.
// - Lines outside entries (the "MP85RESULT=1" line) are skipped, so appending one result file
//   to another gives a valid result file: the device and VolatileData add an entry that way.
// - File name: the name of the curve file of the first process the file holds, with .R85
//   (see CurveFile.ComposeFileName); with NewResultfileForEachProcess every process has its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>Reader of a result file (*.R85): process entries, each a snapshot of device objects.</summary>
    public class ResultFile
    {
        private class Entry
        {
            public uint ProcessID;
            public IPAddress IPAddress;
            public ushort ParameterSet;
            public string WorkpieceID = "";
            public ushort State;
            public readonly Dictionary<int, string> Values = new Dictionary<int, string>();
        }

        private readonly List<Entry> mEntries = new List<Entry>();
        private Entry mCurrent;

        /// <summary>Reads the file; the first entry is the current one.</summary>
        public ResultFile(string path)
        {
            string[] lines = File.ReadAllLines(path);
            Entry entry = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line == "[Entry]")
                {
                    entry = new Entry();
                    mEntries.Add(entry);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (entry == null || eq < 0)
                    continue;
                string value = line.Substring(eq + 1);
                switch (line.Substring(0, eq))
                {
                    case "ProcessID":
                        entry.ProcessID = uint.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "IPAddress":
                        entry.IPAddress = IPAddress.Parse(value);
                        break;
                    case "ParameterSet":
                        entry.ParameterSet = ushort.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "WorkpieceID":
                        entry.WorkpieceID = value;
                        break;
                    case "State":
                        entry.State = (ushort)(value == "NOK" ? Process.enState.NOK : Process.enState.OK);
                        break;
                    case "Objects":
                        int n = int.Parse(value, CultureInfo.InvariantCulture);
                        if (i + n >= lines.Length)
                            throw new InvalidDataException(path + ": " + n + " objects announced, " + (lines.Length - i - 1) + " lines follow");
                        for (int k = 0; k < n; k++)
                        {
                            string[] p = lines[i + 1 + k].Split(new char[] { ';' }, 3);
                            if (p.Length != 3)
                                throw new InvalidDataException(path + ": object line " + (k + 1) + " is not index;subindex;value");
                            entry.Values[Key(ushort.Parse(p[0], CultureInfo.InvariantCulture), byte.Parse(p[1], CultureInfo.InvariantCulture))] = p[2];
                        }
                        i += n;
                        string word;
                        if (entry.Values.TryGetValue(Key(Process.SDO_STATE.Index, Process.SDO_STATE.SubIndex), out word))
                            entry.State = ushort.Parse(word, CultureInfo.InvariantCulture);
                        break;
                }
            }
            mCurrent = mEntries.Count > 0 ? mEntries[0] : null;
        }

        /// <summary>Address of the device that made the current entry.</summary>
        public IPAddress DeviceID { get { return mCurrent == null ? null : mCurrent.IPAddress; } }
        public uint EntryCount { get { return (uint)mEntries.Count; } }
        public ushort ParametersetNumber { get { return mCurrent == null ? (ushort)0 : mCurrent.ParameterSet; } }
        /// <summary>State word of the current entry (0x1000 OK, 0x2000 NOK).</summary>
        public Process.enState ProcessState { get { return mCurrent == null ? Process.enState.None : (Process.enState)mCurrent.State; } }
        public string WorkpieceID { get { return mCurrent == null ? "" : mCurrent.WorkpieceID; } }

        /// <summary>
        /// The result file in folder path that holds the given process of that device, parameter
        /// set and workpiece, with that entry current; null if none. Files that are not result
        /// files are skipped.
        /// </summary>
        public static ResultFile FindByProcessID(string path, IPAddress ip, ushort parameterSet, string workpieceId, uint processId)
        {
            if (!Directory.Exists(path))
                return null;
            string[] files = Directory.GetFiles(path, "*.R85");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                ResultFile result;
                try
                {
                    result = new ResultFile(file);
                }
                catch (InvalidDataException)
                {
                    continue;
                }
                catch (FormatException)
                {
                    continue;
                }
                foreach (Entry e in result.mEntries)
                {
                    if (e.ProcessID == processId && e.ParameterSet == parameterSet && e.WorkpieceID == (workpieceId ?? "")
                        && (ip == null || e.IPAddress == null || ip.Equals(e.IPAddress)))
                    {
                        result.mCurrent = e;
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>Makes entry index (0-based) the current entry and returns its process ID.</summary>
        public uint FindEntryByIndex(uint index)
        {
            mCurrent = mEntries[(int)index];
            return mCurrent.ProcessID;
        }

        /// <summary>Makes the entry of the process the current entry.</summary>
        public void FindEntryByProcessID(uint processId)
        {
            foreach (Entry e in mEntries)
            {
                if (e.ProcessID == processId)
                {
                    mCurrent = e;
                    return;
                }
            }
            throw new KeyNotFoundException("Process " + processId + " is not in the result file");
        }

        /// <summary>The value of an object in the current entry as text; an object not recorded reads as "0", as on the device.</summary>
        public string GetValue(ushort index, byte subIndex)
        {
            string value;
            if (mCurrent != null && mCurrent.Values.TryGetValue(Key(index, subIndex), out value))
                return value;
            return "0";
        }

        public string GetValue(Definition def)
        {
            DefinitionString s = def as DefinitionString;
            return s != null ? GetValue(s) : GetValue(def.Index, def.SubIndex);
        }

        /// <summary>A text object; one not recorded reads as "".</summary>
        public string GetValue(DefinitionString def)
        {
            string value;
            if (mCurrent != null && mCurrent.Values.TryGetValue(Key(def.Index, def.SubIndex), out value))
                return value;
            return "";
        }

        public ushort GetValue(DefinitionUInt16 def)
        {
            return ushort.Parse(GetValue(def.Index, def.SubIndex), CultureInfo.InvariantCulture);
        }

        public float GetValue(DefinitionFloat def)
        {
            return float.Parse(GetValue(def.Index, def.SubIndex), CultureInfo.InvariantCulture);
        }

        private static int Key(ushort index, byte subIndex)
        {
            return (index << 8) | subIndex;
        }
    }
}
