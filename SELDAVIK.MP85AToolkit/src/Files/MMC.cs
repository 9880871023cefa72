using System;
using System.Globalization;
using System.IO;
using SELDAVIK.Communication;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>The memory card of the device: a remote file system (paths like \MP85\BIN_PAR\MP85P001.BIN).</summary>
    public class MMC
    {
        /// <summary>How many curve files the device keeps on the card (older ones are deleted); _Curve = no limit, until the card is full.</summary>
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

        /// <summary>
        /// Bare names of a card folder (the path may end in a pattern such as *.*): "." and ".."
        /// first, then folders and files, and an empty name as the last entry (the callers skip
        /// the last entry or empty names). Names without a dot are folders.
        /// </summary>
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
            File.WriteAllBytes(PCPath(pcPath, FileName(mmcPath)), ReadFile(mmcPath));
        }

        /// <summary>Copies a PC file into the card folder mmcDir under the same name.</summary>
        public void WriteFile(string mmcDir, string pcFile, object callback)
        {
            string target = mmcDir.TrimEnd('\\', '/') + "\\" + FileName(pcFile);
            mDevice.Conn.Request("PUT " + Uri.EscapeDataString(target) + " " + Convert.ToBase64String(File.ReadAllBytes(pcFile)));
        }

        public void DeleteFile(string mmcPath)
        {
            mDevice.Conn.Request("DEL " + Uri.EscapeDataString(mmcPath));
        }

        /// <summary>The bytes of a card file.</summary>
        internal byte[] ReadFile(string mmcPath)
        {
            return Convert.FromBase64String(mDevice.Conn.Request("GET " + Uri.EscapeDataString(mmcPath)) ?? "");
        }

        /// <summary>The name part of a card or PC path (either separator).</summary>
        internal static string FileName(string path)
        {
            return path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /// <summary>A file in a PC folder that may be written with backslashes and may end in a separator.</summary>
        internal static string PCPath(string folder, string name)
        {
            if (folder.EndsWith("\\", StringComparison.Ordinal) || folder.EndsWith("/", StringComparison.Ordinal))
                return folder + name;
            return Path.Combine(folder, name);
        }

        /// <summary>Saves the active parameters as \\MP85\\BIN_PAR\\MP85Pnnn.BIN; false if the device refuses.</summary>
        public bool SaveParametersetBinary(short number)
        {
            try
            {
                mDevice.Write(ObjectTable.CARD_SAVE_BINARY, (ushort)number);
                return true;
            }
            catch (SDOException ex)
            {
                Logger.WriteLogEntry(this, "Saving card parameter set " + number + " failed", Logger.LoggingType.Error, ex.Message);
                return false;
            }
        }

        /// <summary>Makes \\MP85\\BIN_PAR\\MP85Pnnn.BIN the active parameters; false if the device refuses (no such file).</summary>
        public bool RestoreParametersetBinary(short number)
        {
            try
            {
                mDevice.Write(ObjectTable.CARD_RESTORE_BINARY, (ushort)number);
                return true;
            }
            catch (SDOException ex)
            {
                Logger.WriteLogEntry(this, "Loading card parameter set " + number + " failed", Logger.LoggingType.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Makes the card's XML parameter file \\MP85\\MP85_Pnn.XML the active parameters: the
        /// file is read from the card and its parameters written to the device (a cut-down file
        /// sets only the parameters it holds). False if the card has no such file.
        /// </summary>
        public bool RestoreParametersetXML(short number)
        {
            string name = "MP85_P" + number.ToString("00", CultureInfo.InvariantCulture) + ".XML";
            string folder = Path.Combine(Path.GetTempPath(), "MP85-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                GetFile(folder, "\\MP85\\" + name);
                mDevice.RestoreFromXML(Path.Combine(folder, name));
                return true;
            }
            catch (SDOException ex)
            {
                Logger.WriteLogEntry(this, "Loading card XML parameter set " + number + " failed", Logger.LoggingType.Error, ex.Message);
                return false;
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
