/*
 * Holds the device's object dictionary as static definitions, each with an index, a subindex, a
 * value type and an access mode, and builds Parameters, the ordered list that maps each
 * parameter-set object to its section and tag in the XML parameter file. Channel and limit objects
 * are defined once as prototypes for channel X at limit switch 0. Channel, Limit and At clone a
 * prototype and move the copy to the address actually needed. The static constructor fills
 * Parameters once, before the class is first used. It adds this file's objects first and then
 * calls the AddParameters hook, so entries from other files always come after them.
 */
using System;
using System.Collections.Generic;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>One parameter of the device as it appears in an XML parameter file.</summary>
    internal sealed class DeviceObject
    {
        /// <summary>
        /// Add in this file always passes instance 0, so a non-zero Instance can only come from
        /// entries built elsewhere, such as through AddParameters.
        /// </summary>
        public DeviceObject(string section, int instance, string tag, Definition definition)
        {
            Section = section;
            Instance = instance;
            Tag = tag;
            Definition = definition;
        }

        /// <summary>Element that holds the parameter (PressFit, ChannelX, Alarm, Tolerance ...).</summary>
        public string Section { get; private set; }
        /// <summary>Value of the section's Instance attribute; 0 when the section has none.</summary>
        public int Instance { get; private set; }
        /// <summary>
        /// Element name inside the section, for example "Limit3Level". Tags repeat across sections
        /// (ChannelX, ChannelY and PressFit each have "Name"), so only the pair of section and tag
        /// identifies an entry.
        /// </summary>
        public string Tag { get; private set; }
        /// <summary>
        /// For channel and limit entries this is already a moved clone, so its Index and SubIndex
        /// are the real device address. For example, ChannelY Limit2Level is 0x2432/2.
        /// </summary>
        public Definition Definition { get; private set; }
    }

    /// <summary>
    /// The device objects the toolkit uses, each defined once: index, subindex and type.
    /// Channel objects carry subindex 1 for channel X and 2 for channel Y; limit switch k
    /// (0..3) of a channel is at index + 0x10 * k. Parameters lists every object that belongs
    /// to a parameter set, with its place in the XML file; other files add theirs through
    /// AddParameters.
    /// </summary>
    internal static partial class ObjectTable
    {
        /// <summary>
        /// Short aliases that keep the definition lines below aligned.
        /// </summary>
        private const Access RO = Access.ReadOnly;
        private const Access RW = Access.ReadWrite;
        private const Access WO = Access.WriteOnly;

        // Identity
        public static readonly DefinitionUInt16 AMPLIFIER_TYPE = new DefinitionUInt16(0x1000, 0, RO);
        public static readonly DefinitionString DEVICE_NAME = new DefinitionString(0x1008, 0, RO);
        public static readonly DefinitionString FIRMWARE_VERSION = new DefinitionString(0x100A, 0, RO);
        public static readonly DefinitionUInt32 DEVICE_ID = new DefinitionUInt32(0x1018, 1, RO);

        // Parameter sets: writing a number to a command object starts the copy.
        public static readonly DefinitionUInt16 FLASH_SAVE = new DefinitionUInt16(0x21F0, 0, WO);
        public static readonly DefinitionUInt16 FLASH_RESTORE = new DefinitionUInt16(0x21F1, 0, WO);
        public static readonly DefinitionUInt32 FP_SAVE = new DefinitionUInt32(0x21FA, 0, WO);
        /// <summary>
        /// Unlike the other copy commands here, FP_RESTORE is declared ReadWrite, so it can also be
        /// read back.
        /// </summary>
        public static readonly DefinitionUInt32 FP_RESTORE = new DefinitionUInt32(0x21FB, 0, RW);
        public static readonly DefinitionUInt16 CARD_SAVE_BINARY = new DefinitionUInt16(0x21F3, 0, WO);
        public static readonly DefinitionUInt16 CARD_RESTORE_BINARY = new DefinitionUInt16(0x21F4, 0, WO);
        /// <summary>Block object: binary image of the active parameters.</summary>
        public const ushort PARAMETER_IMAGE = 0x21FE;

        // Process (0x2950)
        public const ushort PROCESS = 0x2950;
        /// <summary>
        /// 0x2950 is 10576 decimal, so this is object 10576/2, the state word that result files
        /// record (0x1000 OK, 0x2000 NOK).
        /// </summary>
        public static readonly DefinitionUInt16 PROCESS_STATE = new DefinitionUInt16(PROCESS, 2, RO);
        public static readonly DefinitionUInt16 START_CONDITION = new DefinitionUInt16(PROCESS, 10, RW);
        public static readonly DefinitionUInt16 STOP_CONDITION = new DefinitionUInt16(PROCESS, 11, RW);
        public static readonly DefinitionUInt16 END_CONDITION = new DefinitionUInt16(PROCESS, 12, RW);
        public static readonly DefinitionFloat START_TRIGGER_X = new DefinitionFloat(PROCESS, 13, RW);
        public static readonly DefinitionFloat START_TRIGGER_Y = new DefinitionFloat(PROCESS, 14, RW);
        public static readonly DefinitionFloat STOP_TRIGGER_X = new DefinitionFloat(PROCESS, 15, RW);
        public static readonly DefinitionFloat STOP_TRIGGER_Y = new DefinitionFloat(PROCESS, 16, RW);
        public static readonly DefinitionFloat END_TRIGGER_X = new DefinitionFloat(PROCESS, 17, RW);
        public static readonly DefinitionFloat END_TRIGGER_Y = new DefinitionFloat(PROCESS, 18, RW);
        public static readonly DefinitionFloat SETTLING_TIME = new DefinitionFloat(PROCESS, 19, RW);
        public static readonly DefinitionFloat MOTION_IDLE_TIME = new DefinitionFloat(PROCESS, 20, RW);
        public static readonly DefinitionFloat MOTION_IDLE_VALUE = new DefinitionFloat(PROCESS, 21, RW);
        public static readonly DefinitionFloat MAX_PROCESS_DURATION = new DefinitionFloat(PROCESS, 22, RW);
        public static readonly DefinitionFloat STEP_SIZE_X = new DefinitionFloat(PROCESS, 23, RW);
        public static readonly DefinitionFloat STEP_SIZE_Y = new DefinitionFloat(PROCESS, 24, RW);
        public static readonly DefinitionString PART_ID = new DefinitionString(PROCESS, 25, RW);
        public static readonly DefinitionString SUB_DIRECTORY = new DefinitionString(PROCESS, 26, RW);
        public static readonly DefinitionString PARAMETERSET_NAME = new DefinitionString(PROCESS, 27, RW);
        /// <summary>
        /// It is read-only and not added to Parameters, so it is never written back from an XML
        /// file; the set's name, PARAMETERSET_NAME, is.
        /// </summary>
        public static readonly DefinitionUInt16 PARAMETERSET_NUMBER = new DefinitionUInt16(PROCESS, 28, RO);
        public static readonly DefinitionFloat OFFSET_X = new DefinitionFloat(PROCESS, 40, RO);

        // Last curve (block objects of floats) and switching operations (0x2960 + k)
        public const ushort CURVE = 0x2970;
        public const byte CURVE_X = 1;
        public const byte CURVE_Y = 2;
        public static readonly DefinitionUInt16 SWITCHING_COUNT = new DefinitionUInt16(CURVE, 4, RO);
        /// <summary>
        /// Base index of the switching operations; per the heading above, operation k is at 0x2960
        /// + k.
        /// </summary>
        public const ushort SWITCHING_OPERATION = 0x2960;

        // Channels (subindex 1 = X, 2 = Y)
        public static readonly DefinitionUInt16 SENSOR_TYPE = new DefinitionUInt16(0x2400, 1, RW);
        public static readonly DefinitionUInt16 ELECTRICAL_RANGE = new DefinitionUInt16(0x2401, 1, RW);
        public static readonly DefinitionUInt16 SSI_RESOLUTION = new DefinitionUInt16(0x2402, 1, RW);
        public static readonly DefinitionUInt16 SSI_CODING = new DefinitionUInt16(0x2403, 1, RW);
        public static readonly DefinitionUInt16 TURN_DIRECTION = new DefinitionUInt16(0x2404, 1, RW);
        public static readonly DefinitionUInt16 ZERO_INDEX = new DefinitionUInt16(0x2405, 1, RW);
        public static readonly DefinitionString CHANNEL_NAME = new DefinitionString(0x2406, 1, RW);
        public static readonly DefinitionUInt16 POST_DECIMALPLACES = new DefinitionUInt16(0x2407, 1, RW);
        public static readonly DefinitionFloat ZERO_VALUE = new DefinitionFloat(0x2408, 1, RW);
        public static readonly DefinitionFloat ZERO_REF = new DefinitionFloat(0x2409, 1, RW);
        /// <summary>
        /// Write-only, so it acts as a command and is left out of Parameters.
        /// </summary>
        public static readonly DefinitionUInt16 ZERO_MEASUREMENT = new DefinitionUInt16(0x240A, 1, WO);
        public static readonly DefinitionFloat SAMPLE = new DefinitionFloat(0x240B, 1, RO);
        public static readonly DefinitionUInt16 CHANNEL_STATUS = new DefinitionUInt16(0x240C, 1, RO);
        /// <summary>
        /// 0x2410 is 9232 decimal, so the units of X and Y are objects 9232/1 and 9232/2, which
        /// result files store as the unit's text instead of this code.
        /// </summary>
        public static readonly DefinitionUInt16 PHYSICAL_UNIT = new DefinitionUInt16(0x2410, 1, RW);
        public static readonly DefinitionUInt16 ELECTRICAL_UNIT = new DefinitionUInt16(0x2411, 1, RW);
        public static readonly DefinitionFloat NULL_ELECTRICAL = new DefinitionFloat(0x2412, 1, RW);
        public static readonly DefinitionFloat NULL_PHYSICAL = new DefinitionFloat(0x2413, 1, RW);
        public static readonly DefinitionFloat RANGE_ELECTRICAL = new DefinitionFloat(0x2414, 1, RW);
        public static readonly DefinitionFloat RANGE_PHYSICAL = new DefinitionFloat(0x2415, 1, RW);
        /// <summary>
        /// Prototypes for limit switch 0 of channel X; Limit adds LIMIT_STEP * k to the index for
        /// switches 1 to 3.
        /// </summary>
        public static readonly DefinitionUInt16 LIMIT_ENABLED = new DefinitionUInt16(0x2420, 1, RW);
        public static readonly DefinitionUInt16 LIMIT_DIRECTION = new DefinitionUInt16(0x2421, 1, RW);
        public static readonly DefinitionFloat LIMIT_LEVEL = new DefinitionFloat(0x2422, 1, RW);
        public static readonly DefinitionFloat LIMIT_HYSTERESIS = new DefinitionFloat(0x2423, 1, RW);
        public static readonly DefinitionUInt16 LIMIT_IN_TOTAL_RESULT = new DefinitionUInt16(0x2424, 1, RW);
        /// <summary>
        /// With k limited to 0..3, the largest shift is 0x30, so switch 3 of LIMIT_IN_TOTAL_RESULT
        /// is 0x2454.
        /// </summary>
        public const int LIMIT_STEP = 0x10;

        // Device settings
        public static readonly DefinitionUInt16 FILTER_FREQUENCY = new DefinitionUInt16(0x2480, 0, RW);
        public static readonly DefinitionUInt16 SSI_BAUDRATE = new DefinitionUInt16(0x2481, 0, RW);
        public static readonly DefinitionUInt16 OVERWRITE_ZERO_ON_SET_CHANGE = new DefinitionUInt16(0x2482, 0, RW);

        // Digital I/O and statistics
        public static readonly DefinitionUInt16 OUTPUT_STATE_WORD = new DefinitionUInt16(0x2350, 0, RO);
        public static readonly DefinitionUInt16 OUTPUT_DATA_WORD = new DefinitionUInt16(0x2351, 0, RW);
        /// <summary>Function of output bit k is at index + k.</summary>
        public static readonly DefinitionUInt16 OUTPUT_BIT_FUNCTION = new DefinitionUInt16(0x2352, 0, RW);
        /// <summary>
        /// STATISTICS_AUTOSAVE is a stored setting listed under Statistics, while STATISTICS_SAVE
        /// is a write-only command and stays out of Parameters.
        /// </summary>
        public static readonly DefinitionUInt16 STATISTICS_AUTOSAVE = new DefinitionUInt16(0x28B2, 0, RW);
        public static readonly DefinitionUInt16 STATISTICS_SAVE = new DefinitionUInt16(0x28B3, 0, WO);

        // Process files
        public static readonly DefinitionUInt16 SAVE_RESULT_MODE = new DefinitionUInt16(0x2500, 0, RW);
        public static readonly DefinitionUInt16 SAVE_CURVE_MODE = new DefinitionUInt16(0x2501, 0, RW);
        public static readonly DefinitionUInt16 FILE_FORMAT = new DefinitionUInt16(0x2502, 0, RW);
        public static readonly DefinitionUInt16 SAVE_METHOD = new DefinitionUInt16(0x2503, 0, RW);
        public static readonly DefinitionUInt16 FILE_TARGET = new DefinitionUInt16(0x2504, 0, RW);
        public static readonly DefinitionUInt16 NEW_RESULTFILE_EACH_PROCESS = new DefinitionUInt16(0x2505, 0, RW);
        /// <summary>
        /// In this file, PERMANENT_CURVES is reached only through the FileStor tag
        /// NumberOfPermanentCurves.
        /// </summary>
        public static readonly DefinitionUInt16 PERMANENT_CURVES = new DefinitionUInt16(0x2506, 0, RW);

        /// <summary>The section order of the XML file.</summary>
        public static readonly string[] Sections =
        {
            "Device", "ChannelX", "ChannelY", "PressFit", "Alarm", "Range", "Tolerance", "Envelope", "ClosedBand", "Relative", "FileStor", "Statistics"
        };

        /// <summary>Every object of a parameter set with its place in the XML file.</summary>
        public static readonly List<DeviceObject> Parameters = new List<DeviceObject>();

        /// <summary>
        /// The order of the Add calls is the order of Parameters: Device with 3 entries, ChannelX
        /// and ChannelY with 36 each (16 channel objects plus 4 switches times 5), PressFit with
        /// 18, FileStor with 7 and Statistics with 1, for 101 entries. The Alarm to Relative
        /// sections of Sections are filled only by AddParameters.
        /// </summary>
        static ObjectTable()
        {
            Add("Device", "FilterFrequency", FILTER_FREQUENCY);
            Add("Device", "SSIBaudrate", SSI_BAUDRATE);
            Add("Device", "OverwriteZeroBalance", OVERWRITE_ZERO_ON_SET_CHANGE);
            // The channel number doubles as the subindex, so ch 1 gives the X entries and ch 2 the
            // Y entries.
            for (byte ch = 1; ch <= 2; ch++)
            {
                string section = ch == 1 ? "ChannelX" : "ChannelY";
                Add(section, "SensorType", Channel(SENSOR_TYPE, ch));
                Add(section, "ElectricalRange", Channel(ELECTRICAL_RANGE, ch));
                Add(section, "SSIResolution", Channel(SSI_RESOLUTION, ch));
                Add(section, "SSICoding", Channel(SSI_CODING, ch));
                Add(section, "TurnDirection", Channel(TURN_DIRECTION, ch));
                Add(section, "ZeroIndex", Channel(ZERO_INDEX, ch));
                Add(section, "Name", Channel(CHANNEL_NAME, ch));
                Add(section, "PostDecimalplaces", Channel(POST_DECIMALPLACES, ch));
                Add(section, "ZeroValue", Channel(ZERO_VALUE, ch));
                Add(section, "ZeroRef", Channel(ZERO_REF, ch));
                Add(section, "PhysicalUnit", Channel(PHYSICAL_UNIT, ch));
                Add(section, "ElectricalUnit", Channel(ELECTRICAL_UNIT, ch));
                Add(section, "NullElectrical", Channel(NULL_ELECTRICAL, ch));
                Add(section, "NullPhysical", Channel(NULL_PHYSICAL, ch));
                Add(section, "RangeElectrical", Channel(RANGE_ELECTRICAL, ch));
                Add(section, "RangePhysical", Channel(RANGE_PHYSICAL, ch));
                // The loop counts k from 0 to 3 for the index shift, but the tags number the
                // switches from 1, as Limit1 to Limit4.
                for (int k = 0; k < 4; k++)
                {
                    string limit = "Limit" + (k + 1);
                    Add(section, limit + "Enabled", Limit(LIMIT_ENABLED, ch, k));
                    Add(section, limit + "Direction", Limit(LIMIT_DIRECTION, ch, k));
                    Add(section, limit + "Level", Limit(LIMIT_LEVEL, ch, k));
                    Add(section, limit + "Hysteresis", Limit(LIMIT_HYSTERESIS, ch, k));
                    Add(section, limit + "InTotalResult", Limit(LIMIT_IN_TOTAL_RESULT, ch, k));
                }
            }
            // The parameter set's name is listed under PressFit with tag Name, beside the process
            // settings of 0x2950.
            Add("PressFit", "Name", PARAMETERSET_NAME);
            Add("PressFit", "StartCondition", START_CONDITION);
            Add("PressFit", "StopCondition", STOP_CONDITION);
            Add("PressFit", "EndCondition", END_CONDITION);
            Add("PressFit", "StartTriggerLevelX", START_TRIGGER_X);
            Add("PressFit", "StartTriggerLevelY", START_TRIGGER_Y);
            Add("PressFit", "StopTriggerLevelX", STOP_TRIGGER_X);
            Add("PressFit", "StopTriggerLevelY", STOP_TRIGGER_Y);
            Add("PressFit", "EndTriggerLevelX", END_TRIGGER_X);
            Add("PressFit", "EndTriggerLevelY", END_TRIGGER_Y);
            Add("PressFit", "SettlingTime", SETTLING_TIME);
            Add("PressFit", "MotionIdleTime", MOTION_IDLE_TIME);
            Add("PressFit", "MotionIdleValue", MOTION_IDLE_VALUE);
            Add("PressFit", "MaxProcessDuration", MAX_PROCESS_DURATION);
            Add("PressFit", "StepSizeX", STEP_SIZE_X);
            Add("PressFit", "StepSizeY", STEP_SIZE_Y);
            Add("PressFit", "PartID", PART_ID);
            Add("PressFit", "SubDirectory", SUB_DIRECTORY);
            Add("FileStor", "SaveResultMode", SAVE_RESULT_MODE);
            Add("FileStor", "SaveCurveFileMode", SAVE_CURVE_MODE);
            Add("FileStor", "FileFormat", FILE_FORMAT);
            Add("FileStor", "SaveMethod", SAVE_METHOD);
            Add("FileStor", "Target", FILE_TARGET);
            Add("FileStor", "NewResultfileForEachProcess", NEW_RESULTFILE_EACH_PROCESS);
            Add("FileStor", "NumberOfPermanentCurves", PERMANENT_CURVES);
            Add("Statistics", "AutoSave", STATISTICS_AUTOSAVE);
            // Called last so that other files' entries follow this file's. If no part of the
            // partial class implements AddParameters, C# removes the call and Parameters keeps the
            // 101 entries above.
            AddParameters(Parameters);
        }

        /// <summary>Other files add the objects of their area (windows, bands ...) here.</summary>
        static partial void AddParameters(List<DeviceObject> list);

        /// <summary>
        /// Every entry made here gets instance 0.
        /// </summary>
        private static void Add(string section, string tag, Definition def)
        {
            Parameters.Add(new DeviceObject(section, 0, tag, def));
        }

        /// <summary>The definition of a channel object for channel 1 (X) or 2 (Y).</summary>
        public static T Channel<T>(T prototype, byte channel) where T : Definition
        {
            // SubIndex is set on the clone, not on the prototype, so the static field keeps
            // subindex 1 and can be cloned again for the other channel.
            T def = (T)prototype.Clone();
            def.SubIndex = channel;
            return def;
        }

        /// <summary>The definition of limit switch k (0..3) of a channel.</summary>
        public static T Limit<T>(T prototype, byte channel, int k) where T : Definition
        {
            // Starts from the channel copy and then shifts its index. For example,
            // Limit(LIMIT_LEVEL, 2, 3) gives 0x2422 + 0x30 = 0x2452 with subindex 2.
            T def = Channel(prototype, channel);
            def.Index = (ushort)(def.Index + LIMIT_STEP * k);
            return def;
        }

        /// <summary>A copy of a definition at another index/subindex.</summary>
        public static T At<T>(T prototype, ushort index, byte subIndex) where T : Definition
        {
            // Sets both index and subindex, for objects whose position follows no channel or limit
            // rule. For example, output bit 3's function would be At(OUTPUT_BIT_FUNCTION, 0x2352 +
            // 3, 0), following the rule on that field.
            T def = (T)prototype.Clone();
            def.Index = index;
            def.SubIndex = subIndex;
            return def;
        }
    }
}
