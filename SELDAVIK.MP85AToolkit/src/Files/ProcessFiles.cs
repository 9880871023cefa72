using System;
using System.Globalization;
using System.IO;
using System.Threading;
using SELDAVIK.Communication;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    public enum ProcessFileTarget : ushort
    {
        MMC,
        EXTERNAL
    }

    public enum SaveMethods : ushort
    {
        LOSSLESS,
        OPTFORPROCESS
    }

    public enum MMCStates : ushort
    {
        NOMMC,
        STOPPED,
        NOTINUSE,
        READY
    }

    /// <summary>Which result and curve files the device writes, in which format and where.</summary>
    public class ProcessFiles
    {
        public enum enFileSelection : ushort
        {
            ALWAYS,
            ONLY_AT_IN_TOL,
            ONLY_AT_OUT_OF_TOL,
            NEVER
        }

        public enum enFileFormat : ushort
        {
            SELDAVIK,
            ISO
        }

        private readonly MP85 mDevice;

        internal ProcessFiles(MP85 device)
        {
            mDevice = device;
            MMC = new MMC(device);
            VolatileData = new VolatileData(device);
        }

        public MMC MMC { get; private set; }
        public VolatileData VolatileData { get; private set; }

        public enFileSelection SaveResultMode
        {
            get { return (enFileSelection)mDevice.Read(ObjectTable.SAVE_RESULT_MODE); }
            set { mDevice.Write(ObjectTable.SAVE_RESULT_MODE, (ushort)value); }
        }

        public enFileSelection SaveCurveFileMode
        {
            get { return (enFileSelection)mDevice.Read(ObjectTable.SAVE_CURVE_MODE); }
            set { mDevice.Write(ObjectTable.SAVE_CURVE_MODE, (ushort)value); }
        }

        public enFileFormat FileFormat
        {
            get { return (enFileFormat)mDevice.Read(ObjectTable.FILE_FORMAT); }
            set { mDevice.Write(ObjectTable.FILE_FORMAT, (ushort)value); }
        }

        public SaveMethods SaveMethod
        {
            get { return (SaveMethods)mDevice.Read(ObjectTable.SAVE_METHOD); }
            set { mDevice.Write(ObjectTable.SAVE_METHOD, (ushort)value); }
        }

        public ProcessFileTarget Target
        {
            get { return (ProcessFileTarget)mDevice.Read(ObjectTable.FILE_TARGET); }
            set { mDevice.Write(ObjectTable.FILE_TARGET, (ushort)value); }
        }

        public bool NewResultfileForEachProcess
        {
            get { return mDevice.Read(ObjectTable.NEW_RESULTFILE_EACH_PROCESS) != 0; }
            set { mDevice.Write(ObjectTable.NEW_RESULTFILE_EACH_PROCESS, (ushort)(value ? 1 : 0)); }
        }
    }

    /// <summary>
    /// PC-side storage of the process files when the target is EXTERNAL. The device then keeps
    /// the files of each process in its transfer memory, the card folder \VOLATILE\, instead of
    /// writing them to \MP85\: the curve file under its own name and the result entry as
    /// "&lt;result file name&gt;.&lt;process ID&gt;" (an R85 holding that one entry). After StartStoring
    /// the files are fetched every half second into TargetDirectory (or a date/time sub-folder
    /// of it) and deleted on the device; result entries are appended to their result file.
    /// </summary>
    public class VolatileData
    {
        /// <summary>Card folder of the device's transfer memory.</summary>
        internal const string TRANSFER_FOLDER = "\\VOLATILE";
        /// <summary>Free bytes of the transfer memory.</summary>
        internal static readonly DefinitionUInt32 SDO_MEMFREE = new DefinitionUInt32(0x2513, 0, Access.ReadOnly);
        /// <summary>Interval in ms of the fetching.</summary>
        internal const int FetchInterval = 500;

        private readonly MP85 mDevice;
        private readonly object mLock = new object();
        private Timer mTimer;
        private string mSubDirectory;
        private DateTime mSubDirectoryStart;

        internal VolatileData(MP85 device)
        {
            mDevice = device;
            AutoCreate_DateTimeSubdir_TimeSpan = int.MaxValue;
            TargetDirectory = "";
        }

        /// <summary>Minutes between new date/time sub-folders (yyyyMMdd_HHmmss) of TargetDirectory; int.MaxValue = never.</summary>
        public int AutoCreate_DateTimeSubdir_TimeSpan { get; set; }

        /// <summary>PC folder the process files go to; "" = none (nothing is fetched).</summary>
        public string TargetDirectory { get; set; }

        /// <summary>Free bytes of the device's transfer memory.</summary>
        public uint MemFree
        {
            get { return mDevice.Read(SDO_MEMFREE); }
        }

        /// <summary>Starts fetching the process files into TargetDirectory (again with a new date/time sub-folder).</summary>
        public void StartStoring()
        {
            lock (mLock)
            {
                mSubDirectory = null;
                if (mTimer == null)
                    mTimer = new Timer(Fetch, null, 0, FetchInterval);
            }
        }

        private void Fetch(object state)
        {
            if (!Monitor.TryEnter(mLock))
                return;
            try
            {
                string target = TargetDirectory;
                if (string.IsNullOrEmpty(target) || !mDevice.IsConnected)
                    return;
                string[] names;
                mDevice.ProcessFiles.MMC.ListDirectory("\\*.*", out names);
                if (Array.IndexOf(names, TRANSFER_FOLDER.Substring(1)) < 0)
                    return;
                mDevice.ProcessFiles.MMC.ListDirectory(TRANSFER_FOLDER + "\\*.*", out names);
                Array.Sort(names, StringComparer.Ordinal);
                foreach (string name in names)
                {
                    if (name.Length == 0 || name == "." || name == "..")
                        continue;
                    string folder = Folder(target);
                    string cardPath = TRANSFER_FOLDER + "\\" + name;
                    byte[] data = mDevice.ProcessFiles.MMC.ReadFile(cardPath);
                    int r85 = name.IndexOf(".R85", StringComparison.OrdinalIgnoreCase);
                    if (r85 >= 0)
                    {
                        using (FileStream f = new FileStream(MMC.PCPath(folder, name.Substring(0, r85 + 4)), FileMode.Append, FileAccess.Write))
                            f.Write(data, 0, data.Length);
                    }
                    else
                    {
                        File.WriteAllBytes(MMC.PCPath(folder, name), data);
                    }
                    mDevice.ProcessFiles.MMC.DeleteFile(cardPath);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(this, "Fetching process files from " + mDevice.IPAddress + " failed", Logger.LoggingType.Warning, ex.Message);
            }
            finally
            {
                Monitor.Exit(mLock);
            }
        }

        /// <summary>The folder for the next file: TargetDirectory or its current date/time sub-folder.</summary>
        private string Folder(string target)
        {
            int minutes = AutoCreate_DateTimeSubdir_TimeSpan;
            string folder = target;
            if (minutes != int.MaxValue && minutes > 0)
            {
                DateTime now = DateTime.Now;
                if (mSubDirectory == null || (now - mSubDirectoryStart).TotalMinutes >= minutes)
                {
                    mSubDirectory = now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
                    mSubDirectoryStart = now;
                }
                folder = MMC.PCPath(target, mSubDirectory);
            }
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
