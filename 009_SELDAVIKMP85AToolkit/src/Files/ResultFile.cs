using System;
using System.Globalization;
using System.Net;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>Reader of a result file (*.R85): process entries, each a snapshot of device objects.</summary>
    public class ResultFile
    {
        private readonly string mPath;

        public ResultFile(string path)
        {
            mPath = path;
            WorkpieceID = "";
        }

        public IPAddress DeviceID { get; private set; }
        public uint EntryCount { get; private set; }
        public ushort ParametersetNumber { get; private set; }
        public Process.enState ProcessState { get; private set; }
        public string WorkpieceID { get; private set; }

        /// <summary>The result file in folder path that holds the given process; null if none.</summary>
        public static ResultFile FindByProcessID(string path, IPAddress ip, ushort parameterSet, string workpieceId, uint processId)
        {
            return null;
        }

        /// <summary>Process ID of entry index.</summary>
        public uint FindEntryByIndex(uint index)
        {
            return 0;
        }

        /// <summary>Makes the entry of the process the current entry.</summary>
        public void FindEntryByProcessID(uint processId)
        {
        }

        public string GetValue(ushort index, byte subIndex)
        {
            return "";
        }

        public string GetValue(Definition def)
        {
            return GetValue(def.Index, def.SubIndex);
        }

        public string GetValue(DefinitionString def)
        {
            return GetValue(def.Index, def.SubIndex);
        }

        public ushort GetValue(DefinitionUInt16 def)
        {
            string s = GetValue(def.Index, def.SubIndex);
            return s == "" ? (ushort)0 : ushort.Parse(s, CultureInfo.InvariantCulture);
        }

        public float GetValue(DefinitionFloat def)
        {
            string s = GetValue(def.Index, def.SubIndex);
            return s == "" ? 0f : float.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
