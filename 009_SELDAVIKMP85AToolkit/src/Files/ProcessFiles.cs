using System;
using System.IO;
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

    /// <summary>PC-side storage of the process files streamed from the device.</summary>
    public class VolatileData
    {
        private readonly MP85 mDevice;

        internal VolatileData(MP85 device)
        {
            mDevice = device;
            AutoCreate_DateTimeSubdir_TimeSpan = int.MaxValue;
            TargetDirectory = "";
        }

        /// <summary>Minutes between new date/time sub-folders; int.MaxValue = never.</summary>
        public int AutoCreate_DateTimeSubdir_TimeSpan { get; set; }
        public string TargetDirectory { get; internal set; }
        public uint MemFree { get; internal set; }

        public void StartStoring()
        {
        }
    }
}
