/*
 * Exposes the measuring channels of the MP85 device as objects whose properties read or write the
 * device on every access, with nothing cached, so each get and each set is one device transfer.
 * MeasuringChannel owns a Scaling and four LimitSwitch objects that share its device and channel
 * byte. Every member maps a prototype definition from ObjectTable to this channel with
 * ObjectTable.Channel or ObjectTable.Limit before it calls MP85.Read or Write. The plain enums and
 * the DescriptiveEnum classes turn the device's ushort codes into typed values. LowPassFilter
 * addresses a single object without any channel.
 */
using System;
using SELDAVIK.Common.Types;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>
    /// The members take implicit codes 0, 1, 2 and so on, and are cast straight to and from the
    /// device's ushort word, so their order is the wire encoding: FULLBRIDGE is sent as 0 and TIME
    /// as 7. Inserting or reordering a member shifts every later code, and the same holds for the
    /// other plain enums of this file.
    /// </summary>
    public enum SensorTypes : ushort
    {
        FULLBRIDGE,
        HALFBRIDGE,
        POTI,
        LVDT,
        DC10V,
        COUNTER,
        SSI,
        TIME
    }

    public enum ElectricalRanges : ushort
    {
        R0V004PV,
        R0V1PV,
        R1VPV
    }

    public enum SSIResolutions : ushort
    {
        BIT12,
        BIT13,
        BIT24,
        BIT25
    }

    public enum SSICodings : ushort
    {
        GRAYCODE,
        DUALCODE
    }

    public enum SSIBaudrates : ushort
    {
        KB100,
        KB200,
        KB500,
        KB1000
    }

    public enum TurnDirection : ushort
    {
        OFF,
        ON
    }

    public enum ZeroIndex : ushort
    {
        OFF,
        ON
    }

    public enum SwitchDirections : ushort
    {
        ABOVE,
        BELOW
    }

    /// <summary>Physical and electrical units; the codes are the device's.</summary>
    public class Units : DescriptiveEnum<Units, ushort>
    {
        /// <summary>
        /// The first constructor argument is the code exchanged with the device, and
        /// GetEnumFromCode maps a code read back to an instance, so the explicit code, not the
        /// field order, is what goes over the wire.
        /// </summary>
        public static readonly Units MV_V = new Units(0, "mV/V", "millivolt per volt");
        public static readonly Units V = new Units(1, "V", "volt");
        public static readonly Units MA = new Units(2, "mA", "milliampere");
        public static readonly Units MM = new Units(3, "mm", "millimetre");
        public static readonly Units UM = new Units(4, "µm", "micrometre");
        public static readonly Units M = new Units(5, "m", "metre");
        public static readonly Units N = new Units(6, "N", "newton");
        public static readonly Units KN = new Units(7, "kN", "kilonewton");
        public static readonly Units NM = new Units(8, "Nm", "newton metre");
        public static readonly Units KG = new Units(9, "kg", "kilogram");
        public static readonly Units BAR = new Units(10, "bar", "bar");
        public static readonly Units DEGREE = new Units(11, "°", "degree");
        public static readonly Units PERCENT = new Units(12, "%", "percent");
        public static readonly Units INC = new Units(13, "Inc", "increments");

        private Units(ushort code, string text, string description) : base(code, text, description) { }
    }

    /// <summary>Cut-off frequencies of the low-pass filter; the codes are the device's.</summary>
    public class FilterFrequencies : DescriptiveEnum<FilterFrequencies, ushort>
    {
        /// <summary>
        /// The codes run from 0 to 10 and are not the frequency itself: HZ50 is written as 6,
        /// because the Frequency setter sends value.Code and never the hertz figure.
        /// </summary>
        public static readonly FilterFrequencies OFF = new FilterFrequencies(0, "Off", "filter off");
        public static readonly FilterFrequencies HZ1 = new FilterFrequencies(1, "1 Hz", "1 Hz");
        public static readonly FilterFrequencies HZ2 = new FilterFrequencies(2, "2 Hz", "2 Hz");
        public static readonly FilterFrequencies HZ5 = new FilterFrequencies(3, "5 Hz", "5 Hz");
        public static readonly FilterFrequencies HZ10 = new FilterFrequencies(4, "10 Hz", "10 Hz");
        public static readonly FilterFrequencies HZ20 = new FilterFrequencies(5, "20 Hz", "20 Hz");
        public static readonly FilterFrequencies HZ50 = new FilterFrequencies(6, "50 Hz", "50 Hz");
        public static readonly FilterFrequencies HZ100 = new FilterFrequencies(7, "100 Hz", "100 Hz");
        public static readonly FilterFrequencies HZ200 = new FilterFrequencies(8, "200 Hz", "200 Hz");
        public static readonly FilterFrequencies HZ500 = new FilterFrequencies(9, "500 Hz", "500 Hz");
        public static readonly FilterFrequencies HZ1000 = new FilterFrequencies(10, "1000 Hz", "1000 Hz");

        private FilterFrequencies(ushort code, string text, string description) : base(code, text, description) { }
    }

    /// <summary>The low-pass filter of the measuring signals.</summary>
    public class LowPassFilter
    {
        private readonly MP85 mDevice;

        internal LowPassFilter(MP85 device)
        {
            mDevice = device;
        }

        /// <summary>
        /// Uses FILTER_FREQUENCY directly, without ObjectTable.Channel, so one filter setting
        /// serves the whole device rather than a single channel.
        /// </summary>
        public FilterFrequencies Frequency
        {
            get { return FilterFrequencies.GetEnumFromCode(mDevice.Read(ObjectTable.FILTER_FREQUENCY)); }
            set { mDevice.Write(ObjectTable.FILTER_FREQUENCY, value.Code); }
        }
    }

    /// <summary>One measuring channel (X = displacement, Y = force): sensor, scaling, zero, limits, live value.</summary>
    public class MeasuringChannel
    {
        /// <summary>
        /// These are Flags values and can combine, so test them with a bit mask or HasFlag rather
        /// than with equality. For example, a status word of 5 reads as enOverload | enOutside, and
        /// 0 is enOK.
        /// </summary>
        [Flags]
        public enum enStatus : ushort
        {
            enOK = 0,
            enOverload = 1,
            enUnderload = 2,
            enOutside = 4
        }

        private readonly MP85 mDevice;
        private readonly byte mChannel;

        /// <summary>
        /// Every object of this channel is addressed through the channel byte passed to
        /// ObjectTable.Channel. The Scaling and the four limit switches, numbered 0 to 3, get the
        /// same device and channel.
        /// </summary>
        internal MeasuringChannel(MP85 device, byte channel)
        {
            mDevice = device;
            mChannel = channel;
            Scaling = new Scaling(device, channel);
            LimitSwitches = new LimitSwitch[4];
            for (int k = 0; k < LimitSwitches.Length; k++)
                LimitSwitches[k] = new LimitSwitch(device, channel, k);
        }

        public Scaling Scaling { get; private set; }
        public LimitSwitch[] LimitSwitches { get; private set; }

        /// <summary>
        /// Each enum getter casts the raw ushort without checking it. A code the enum lacks comes
        /// back as an undefined numeric value, not as an exception.
        /// </summary>
        public SensorTypes SensorType { get { return (SensorTypes)U16(ObjectTable.SENSOR_TYPE); } set { U16(ObjectTable.SENSOR_TYPE, (ushort)value); } }
        public ElectricalRanges ElectricalRange { get { return (ElectricalRanges)U16(ObjectTable.ELECTRICAL_RANGE); } set { U16(ObjectTable.ELECTRICAL_RANGE, (ushort)value); } }
        public SSIResolutions SSIResolution { get { return (SSIResolutions)U16(ObjectTable.SSI_RESOLUTION); } set { U16(ObjectTable.SSI_RESOLUTION, (ushort)value); } }
        public SSICodings SSICoding { get { return (SSICodings)U16(ObjectTable.SSI_CODING); } set { U16(ObjectTable.SSI_CODING, (ushort)value); } }
        public TurnDirection TurnDirection { get { return (TurnDirection)U16(ObjectTable.TURN_DIRECTION); } set { U16(ObjectTable.TURN_DIRECTION, (ushort)value); } }
        public ZeroIndex ZeroIndex { get { return (ZeroIndex)U16(ObjectTable.ZERO_INDEX); } set { U16(ObjectTable.ZERO_INDEX, (ushort)value); } }
        public ushort PostDecimalplaces { get { return U16(ObjectTable.POST_DECIMALPLACES); } set { U16(ObjectTable.POST_DECIMALPLACES, value); } }

        /// <summary>
        /// The device returns text for this object, so Name calls the device directly instead of
        /// going through the numeric U16 or F helpers.
        /// </summary>
        public string Name
        {
            get { return mDevice.Read(ObjectTable.Channel(ObjectTable.CHANNEL_NAME, mChannel)); }
            set { mDevice.Write(ObjectTable.Channel(ObjectTable.CHANNEL_NAME, mChannel), value); }
        }

        /// <summary>Zero value subtracted from the signal (set by PerformZeroMeasurement).</summary>
        public float ZeroValue { get { return F(ObjectTable.ZERO_VALUE); } set { F(ObjectTable.ZERO_VALUE, value); } }

        /// <summary>The value the signal shows after a zero measurement.</summary>
        public float ZeroRef { get { return F(ObjectTable.ZERO_REF); } set { F(ObjectTable.ZERO_REF, value); } }

        /// <summary>Lets the device take the present signal as zero (so that it then reads ZeroRef).</summary>
        public void PerformZeroMeasurement()
        {
            // Only writes the command word 1; the device takes the zero itself. ZeroValue is read
            // from the device again on its next get.
            U16(ObjectTable.ZERO_MEASUREMENT, 1);
        }

        /// <summary>The present value with PostDecimalplaces decimals.</summary>
        public string SampleFormatted
        {
            // Makes two device reads, one for the sample and one for PostDecimalplaces. For
            // example, with a sample of 12.3456 and 3 places, the format string is "F3" and the
            // result is "12.346". IFP.DecimalPoint keeps '.' as the decimal separator whatever the
            // current culture is.
            get { return F(ObjectTable.SAMPLE).ToString("F" + PostDecimalplaces, IFP.DecimalPoint); }
        }

        public enStatus Status
        {
            // Read from this channel's CHANNEL_STATUS object on every get.
            get { return (enStatus)U16(ObjectTable.CHANNEL_STATUS); }
        }

        /// <summary>
        /// The parameter type of the prototype, DefinitionUInt16 or DefinitionFloat, selects both
        /// the overload and the type of the value exchanged. Each helper first maps the prototype
        /// to mChannel.
        /// </summary>
        private ushort U16(DefinitionUInt16 prototype) { return mDevice.Read(ObjectTable.Channel(prototype, mChannel)); }
        private void U16(DefinitionUInt16 prototype, ushort value) { mDevice.Write(ObjectTable.Channel(prototype, mChannel), value); }
        private float F(DefinitionFloat prototype) { return mDevice.Read(ObjectTable.Channel(prototype, mChannel)); }
        private void F(DefinitionFloat prototype, float value) { mDevice.Write(ObjectTable.Channel(prototype, mChannel), value); }
    }

    /// <summary>Two-point characteristic of a channel (electrical zero/range to physical zero/range) and its units.</summary>
    public class Scaling
    {
        /// <summary>Physical unit of channel X; set SubIndex to 2 for channel Y.</summary>
        public static readonly Definition SDO_PHYSICALUNIT_1 = (Definition)ObjectTable.PHYSICAL_UNIT.Clone();

        private readonly MP85 mDevice;
        private readonly byte mChannel;

        internal Scaling(MP85 device, byte channel)
        {
            mDevice = device;
            mChannel = channel;
        }

        public Units PhysicalUnit
        {
            // Both unit properties use the same channel mapping. ElectricalUnit has no setter, so
            // the electrical unit can only be read.
            get { return Units.GetEnumFromCode(mDevice.Read(ObjectTable.Channel(ObjectTable.PHYSICAL_UNIT, mChannel))); }
            set { mDevice.Write(ObjectTable.Channel(ObjectTable.PHYSICAL_UNIT, mChannel), value.Code); }
        }

        public Units ElectricalUnit
        {
            get { return Units.GetEnumFromCode(mDevice.Read(ObjectTable.Channel(ObjectTable.ELECTRICAL_UNIT, mChannel))); }
        }

        /// <summary>
        /// The four points of the characteristic are separate device objects, so setting a whole
        /// characteristic takes four writes, and a read made between them can see a mix of old and
        /// new values.
        /// </summary>
        public float NullElectrical { get { return F(ObjectTable.NULL_ELECTRICAL); } set { F(ObjectTable.NULL_ELECTRICAL, value); } }
        public float NullPhysical { get { return F(ObjectTable.NULL_PHYSICAL); } set { F(ObjectTable.NULL_PHYSICAL, value); } }
        public float RangeElectrical { get { return F(ObjectTable.RANGE_ELECTRICAL); } set { F(ObjectTable.RANGE_ELECTRICAL, value); } }
        public float RangePhysical { get { return F(ObjectTable.RANGE_PHYSICAL); } set { F(ObjectTable.RANGE_PHYSICAL, value); } }

        private float F(DefinitionFloat prototype) { return mDevice.Read(ObjectTable.Channel(prototype, mChannel)); }
        private void F(DefinitionFloat prototype, float value) { mDevice.Write(ObjectTable.Channel(prototype, mChannel), value); }
    }

    /// <summary>One of the four limit switches of a channel.</summary>
    public class LimitSwitch
    {
        private readonly MP85 mDevice;
        private readonly byte mChannel;
        private readonly int mNumber;

        /// <summary>
        /// number is the switch's 0-based slot, passed together with the channel to
        /// ObjectTable.Limit for every property.
        /// </summary>
        internal LimitSwitch(MP85 device, byte channel, int number)
        {
            mDevice = device;
            mChannel = channel;
            mNumber = number;
        }

        public bool Enabled
        {
            // Booleans travel as a ushort: true is written as 1 and false as 0, and any nonzero
            // word reads back as true.
            get { return mDevice.Read(ObjectTable.Limit(ObjectTable.LIMIT_ENABLED, mChannel, mNumber)) != 0; }
            set { mDevice.Write(ObjectTable.Limit(ObjectTable.LIMIT_ENABLED, mChannel, mNumber), (ushort)(value ? 1 : 0)); }
        }

        public SwitchDirections Direction
        {
            get { return (SwitchDirections)mDevice.Read(ObjectTable.Limit(ObjectTable.LIMIT_DIRECTION, mChannel, mNumber)); }
            set { mDevice.Write(ObjectTable.Limit(ObjectTable.LIMIT_DIRECTION, mChannel, mNumber), (ushort)value); }
        }

        public float Level
        {
            get { return mDevice.Read(ObjectTable.Limit(ObjectTable.LIMIT_LEVEL, mChannel, mNumber)); }
            set { mDevice.Write(ObjectTable.Limit(ObjectTable.LIMIT_LEVEL, mChannel, mNumber), value); }
        }

        public float Hysteresis
        {
            get { return mDevice.Read(ObjectTable.Limit(ObjectTable.LIMIT_HYSTERESIS, mChannel, mNumber)); }
            set { mDevice.Write(ObjectTable.Limit(ObjectTable.LIMIT_HYSTERESIS, mChannel, mNumber), value); }
        }

        public bool UseInTotalResult
        {
            get { return mDevice.Read(ObjectTable.Limit(ObjectTable.LIMIT_IN_TOTAL_RESULT, mChannel, mNumber)) != 0; }
            set { mDevice.Write(ObjectTable.Limit(ObjectTable.LIMIT_IN_TOTAL_RESULT, mChannel, mNumber), (ushort)(value ? 1 : 0)); }
        }
    }
}
