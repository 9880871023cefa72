using System;
using System.IO;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>The memory card of the device: a remote file system (paths like \MP85\BIN_PAR\MP85P001.BIN).</summary>
    public class MMC
    {
        public enum enNumberOfPermanentCurves : ushort
        {
            _Curve,
            _01000,
            _02000,
            _05000,
            _10000,
            _20000
        }

        /// <summary>DOS date (high word) and time (low word) of the file read last by GetFile.</summary>
        public static readonly DefinitionUInt32 SDO_FILEDATE = new DefinitionUInt32(0x2512, 0, Access.ReadOnly);

        internal static readonly DefinitionUInt16 SDO_STATE = new DefinitionUInt16(0x2510, 0, Access.ReadOnly);
        internal static readonly DefinitionUInt32 SDO_FREEMEMORY = new DefinitionUInt32(0x2511, 0, Access.ReadOnly);
        internal static readonly DefinitionUInt16 SDO_RESTORE_XML = new DefinitionUInt16(0x21F5, 0, Access.WriteOnly);

        private readonly MP85 mDevice;

        internal MMC(MP85 device)
        {
            mDevice = device;
        }

        public MMCStates State
        {
            get { return (MMCStates)mDevice.Read(SDO_STATE); }
        }

        public bool IsPresent()
        {
            return State != MMCStates.NOMMC;
        }

        /// <summary>Free bytes on the card.</summary>
        public uint FreeMemory
        {
            get { return mDevice.Read(SDO_FREEMEMORY); }
        }

        public enNumberOfPermanentCurves NumberOfPermanentCurves
        {
            get { return (enNumberOfPermanentCurves)mDevice.Read(ObjectTable.PERMANENT_CURVES); }
            set { mDevice.Write(ObjectTable.PERMANENT_CURVES, (ushort)value); }
        }

        /// <summary>Bare names of a folder (path may end in a pattern such as *.*), including . and ..</summary>
        public void ListDirectory(string path, out string[] entries)
        {
            string answer = mDevice.Conn.Request("LIST " + Uri.EscapeDataString(path)) ?? "";
            entries = answer.Length == 0 ? new string[0] : answer.Split('\t');
            for (int i = 0; i < entries.Length; i++)
                entries[i] = Uri.UnescapeDataString(entries[i]);
        }

        /// <summary>Copies a card file into the PC folder pcPath under the same name.</summary>
        public void GetFile(string pcPath, string mmcPath, object callback = null)
        {
            byte[] data = Convert.FromBase64String(mDevice.Conn.Request("GET " + Uri.EscapeDataString(mmcPath)) ?? "");
            string name = mmcPath.Substring(mmcPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            File.WriteAllBytes(Path.Combine(pcPath, name), data);
        }

        /// <summary>Copies a PC file into the card folder mmcDir under the same name.</summary>
        public void WriteFile(string mmcDir, string pcFile, object callback)
        {
            string target = mmcDir.TrimEnd('\\') + "\\" + Path.GetFileName(pcFile);
            mDevice.Conn.Request("PUT " + Uri.EscapeDataString(target) + " " + Convert.ToBase64String(File.ReadAllBytes(pcFile)));
        }

        public void DeleteFile(string mmcPath)
        {
            mDevice.Conn.Request("DEL " + Uri.EscapeDataString(mmcPath));
        }

        /// <summary>Saves the active parameters as \MP85\BIN_PAR\MP85Pnnn.BIN.</summary>
        public bool SaveParametersetBinary(short number)
        {
            mDevice.Write(ObjectTable.CARD_SAVE_BINARY, (ushort)number);
            return true;
        }

        /// <summary>Makes \MP85\BIN_PAR\MP85Pnnn.BIN the active parameters.</summary>
        public bool RestoreParametersetBinary(short number)
        {
            mDevice.Write(ObjectTable.CARD_RESTORE_BINARY, (ushort)number);
            return true;
        }

        /// <summary>Makes the card's XML parameter file number the active parameters.</summary>
        public bool RestoreParametersetXML(short number)
        {
            mDevice.Write(SDO_RESTORE_XML, (ushort)number);
            return true;
        }
    }
}
