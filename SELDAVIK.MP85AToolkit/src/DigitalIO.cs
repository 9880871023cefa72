using System;
using System.Globalization;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>Number format of all device and file numbers ('.' as decimal point).</summary>
    public static class IFP
    {
        public static readonly NumberFormatInfo DecimalPoint = CultureInfo.InvariantCulture.NumberFormat;
    }

    /// <summary>The digital outputs: state word, data word and the function of the output bits.</summary>
    public class DigitalIO
    {
        private readonly MP85 mDevice;

        internal DigitalIO(MP85 device)
        {
            mDevice = device;
            OutputBits = new DigitalOutputBit[4];
            for (int k = 0; k < OutputBits.Length; k++)
                OutputBits[k] = new DigitalOutputBit(device, k);
        }

        /// <summary>State of the outputs; bit n-1 is OUTn.</summary>
        public ushort OutputStateWord
        {
            get { return mDevice.Read(ObjectTable.OUTPUT_STATE_WORD); }
        }

        /// <summary>The word driving the outputs whose function is DigitalIO1..4.</summary>
        public ushort DataWord
        {
            get { return mDevice.Read(ObjectTable.OUTPUT_DATA_WORD); }
            set { mDevice.Write(ObjectTable.OUTPUT_DATA_WORD, value); }
        }

        public DigitalOutputBit[] OutputBits { get; private set; }
    }

    /// <summary>One digital output bit and its function.</summary>
    public class DigitalOutputBit
    {
        public enum enFunction : ushort
        {
            None = 0,
            DigitalIO1 = 1,
            DigitalIO2 = 2,
            DigitalIO3 = 3,
            DigitalIO4 = 4
        }

        private readonly MP85 mDevice;
        private readonly int mNumber;

        internal DigitalOutputBit(MP85 device, int number)
        {
            mDevice = device;
            mNumber = number;
        }

        public enFunction Function
        {
            get { return (enFunction)mDevice.Read(ObjectTable.At(ObjectTable.OUTPUT_BIT_FUNCTION, (ushort)(ObjectTable.OUTPUT_BIT_FUNCTION.Index + mNumber), 0)); }
            set { mDevice.Write(ObjectTable.At(ObjectTable.OUTPUT_BIT_FUNCTION, (ushort)(ObjectTable.OUTPUT_BIT_FUNCTION.Index + mNumber), 0), (ushort)value); }
        }
    }

    /// <summary>The statistics file of the device.</summary>
    public class Statistics
    {
        private readonly MP85 mDevice;

        internal Statistics(MP85 device)
        {
            mDevice = device;
        }

        public bool AutoSave
        {
            get { return mDevice.Read(ObjectTable.STATISTICS_AUTOSAVE) != 0; }
            set { mDevice.Write(ObjectTable.STATISTICS_AUTOSAVE, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>Saves the statistics file now.</summary>
        public void Save()
        {
            mDevice.Write(ObjectTable.STATISTICS_SAVE, 1);
        }
    }
}
