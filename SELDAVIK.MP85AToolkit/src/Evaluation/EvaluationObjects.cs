/*
 * Builds the table of device objects for the evaluation settings: the process evaluation mode, the
 * objects of each window, the shared band point memory and the relative-window settings. Each
 * window object is defined once for window 0, and Window() moves it to window n by adding n to its
 * index, while BandPoint() picks point k by setting the subindex. AddParameters turns all of these
 * into a flat list of DeviceObject entries, each with a section, an instance, a tag and a
 * definition, in the order of its Add calls. AddWindow supplies the per-window part of that list.
 */
using System;
using System.Collections.Generic;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>
    /// The evaluation objects. Window n (0 alarm, 1 range, 2..10 tolerance windows 1..9) has its
    /// objects at index WINDOW + n; the definitions below are those of window 0 and are moved
    /// to window n by ObjectTable.Window. The tolerance band and the closed band share one
    /// point memory of 64 points (BAND_*): the open band of n pairs is stored as its outline,
    /// the n upper points forward and then the n lower points backward.
    /// </summary>
    internal static partial class ObjectTable
    {
        // Evaluation mode of the process object
        public static readonly DefinitionUInt16 EVALUATION_MODE = new DefinitionUInt16(PROCESS, 50, RW);

        // Windows
        public const ushort WINDOW = 10561;
        /// <summary>
        /// Within each window's index, subindex 1 is the type (read-only), 2 the name and 3 the
        /// write-only command.
        /// </summary>
        public static readonly DefinitionUInt16 WIN_TYPE = new DefinitionUInt16(WINDOW, 1, RO);
        public static readonly DefinitionString WIN_NAME = new DefinitionString(WINDOW, 2, RW);
        /// <summary>Command object: WIN_CREATE, WIN_DELETE or WIN_APPLY.</summary>
        public static readonly DefinitionUInt16 WIN_COMMAND = new DefinitionUInt16(WINDOW, 3, WO);
        /// <summary>
        /// These codes are only ever written to WIN_COMMAND. Because that object is write-only, the
        /// last command cannot be read back.
        /// </summary>
        public const ushort WIN_CREATE = 1;
        /// <summary>Frees the slot; the device moves the later tolerance windows down one slot.</summary>
        public const ushort WIN_DELETE = 2;
        /// <summary>Commits the evaluation settings (windows and bands).</summary>
        public const ushort WIN_APPLY = 3;
        /// <summary>Flag word: mode bits (Window.enMode) and the WF_* bits.</summary>
        public static readonly DefinitionUInt16 WIN_FLAGS = new DefinitionUInt16(WINDOW, 13, RW);
        /// <summary>
        /// The WF_* bits share the flag word with the mode bits of Window.enMode (0x0010, 0x0020,
        /// 0x1000). Any writer must change only its own bits and keep the rest of the word.
        /// </summary>
        public const ushort WF_ACTIVE = 0x0001;
        public const ushort WF_XRELATIVE = 0x0002;
        public const ushort WF_YRELATIVE = 0x0004;
        public const ushort WF_RESPECT_SEQUENCE = 0x0008;
        public const ushort WF_REALTIME = 0x0040;
        public const ushort WF_NO_EXIT_EVALUATION = 0x0080;
        public const ushort WF_NEXT_ON_EXIT_OF_PREVIOUS = 0x0100;
        /// <summary>
        /// This bit is inverted: when it is set, the window is left out of the total result.
        /// ToleranceWindow.UseInTotalResult negates it.
        /// </summary>
        public const ushort WF_NOT_IN_TOTAL_RESULT = 0x2000;
        /// <summary>One object per side (left, right, bottom, top): bit 0 = entry allowed, bit 1 = exit allowed.</summary>
        public static readonly DefinitionUInt16 WIN_SIDE_LEFT = new DefinitionUInt16(WINDOW, 14, RW);
        /// <summary>
        /// Subindices 14..17 hold the sides in the order left, right, bottom, top. For example, a
        /// value of 3 in the left object means the curve may both enter and leave through the left
        /// side.
        /// </summary>
        public static readonly DefinitionUInt16 WIN_SIDE_RIGHT = new DefinitionUInt16(WINDOW, 15, RW);
        public static readonly DefinitionUInt16 WIN_SIDE_BOTTOM = new DefinitionUInt16(WINDOW, 16, RW);
        public static readonly DefinitionUInt16 WIN_SIDE_TOP = new DefinitionUInt16(WINDOW, 17, RW);
        /// <summary>
        /// Subindices 18..25 hold X/Y pairs for bottom-left, bottom-right, top-left and top-right.
        /// AddWindow lists them top first, which changes only the order of the list.
        /// </summary>
        public static readonly DefinitionFloat WIN_X_BOTTOMLEFT = new DefinitionFloat(WINDOW, 18, RW);
        public static readonly DefinitionFloat WIN_Y_BOTTOMLEFT = new DefinitionFloat(WINDOW, 19, RW);
        public static readonly DefinitionFloat WIN_X_BOTTOMRIGHT = new DefinitionFloat(WINDOW, 20, RW);
        public static readonly DefinitionFloat WIN_Y_BOTTOMRIGHT = new DefinitionFloat(WINDOW, 21, RW);
        public static readonly DefinitionFloat WIN_X_TOPLEFT = new DefinitionFloat(WINDOW, 22, RW);
        public static readonly DefinitionFloat WIN_Y_TOPLEFT = new DefinitionFloat(WINDOW, 23, RW);
        public static readonly DefinitionFloat WIN_X_TOPRIGHT = new DefinitionFloat(WINDOW, 24, RW);
        public static readonly DefinitionFloat WIN_Y_TOPRIGHT = new DefinitionFloat(WINDOW, 25, RW);
        // Haptic (switch) parameters
        public static readonly DefinitionFloat WIN_SWITCH_FORCE_MIN = new DefinitionFloat(WINDOW, 43, RW);
        /// <summary>
        /// Subindices 43..52 are min/max limit pairs. WIN_SWITCH_EVALUATION_TYPE at subindex 53
        /// selects which of these limits are judged.
        /// </summary>
        public static readonly DefinitionFloat WIN_SWITCH_BACKFORCE_MAX = new DefinitionFloat(WINDOW, 44, RW);
        public static readonly DefinitionFloat WIN_SWITCH_DIFFFORCE_MIN = new DefinitionFloat(WINDOW, 45, RW);
        public static readonly DefinitionFloat WIN_SWITCH_DIFFFORCE_MAX = new DefinitionFloat(WINDOW, 46, RW);
        public static readonly DefinitionFloat WIN_SWITCH_DIFFDISTANCE_MIN = new DefinitionFloat(WINDOW, 47, RW);
        public static readonly DefinitionFloat WIN_SWITCH_DIFFDISTANCE_MAX = new DefinitionFloat(WINDOW, 48, RW);
        public static readonly DefinitionFloat WIN_SWITCH_RATIO_MIN = new DefinitionFloat(WINDOW, 49, RW);
        public static readonly DefinitionFloat WIN_SWITCH_RATIO_MAX = new DefinitionFloat(WINDOW, 50, RW);
        public static readonly DefinitionFloat WIN_SWITCH_CLICKRATIO_MIN = new DefinitionFloat(WINDOW, 51, RW);
        public static readonly DefinitionFloat WIN_SWITCH_CLICKRATIO_MAX = new DefinitionFloat(WINDOW, 52, RW);
        public static readonly DefinitionUInt16 WIN_SWITCH_EVALUATION_TYPE = new DefinitionUInt16(WINDOW, 53, RW);
        public static readonly DefinitionUInt16 WIN_SWITCHING_DIRECTION = new DefinitionUInt16(WINDOW, 61, RW);
        public static readonly DefinitionUInt16 WIN_SWITCHING_IGNORE_CHATTER = new DefinitionUInt16(WINDOW, 62, RW);
        /// <summary>
        /// Unlike the other word objects of a window, the switch input is a signed 16-bit value.
        /// </summary>
        public static readonly DefinitionInt16 WIN_SWITCH_INPUT = new DefinitionInt16(WINDOW, 63, RW);

        // Band point memory: count at BAND_POINTS, point k (1..64) at subindex k of BAND_X/BAND_Y.
        public const int BAND_MAX_POINTS = 64;
        /// <summary>
        /// The band objects sit at fixed indexes and are not moved by Window(), so all windows
        /// share one band memory. An open band of n pairs takes 2n points, so at most 32 pairs fit;
        /// 3 pairs are stored as upper 1, 2, 3 followed by lower 3, 2, 1.
        /// </summary>
        public static readonly DefinitionUInt16 BAND_POINTS = new DefinitionUInt16(0x2980, 0, RW);
        /// <summary>
        /// The prototype's subindex 1 is point 1; BandPoint replaces it with k.
        /// </summary>
        public static readonly DefinitionFloat BAND_X = new DefinitionFloat(0x2981, 1, RW);
        public static readonly DefinitionFloat BAND_Y = new DefinitionFloat(0x2982, 1, RW);

        // Relative windows
        public static readonly DefinitionFloat REL_X_POSITION_OFFSET = new DefinitionFloat(0x2990, 1, RW);
        /// <summary>
        /// All relative settings share index 0x2990 at subindices 1..5 and exist once, not once per
        /// window.
        /// </summary>
        public static readonly DefinitionUInt16 REL_X_START_EDGE = new DefinitionUInt16(0x2990, 2, RW);
        public static readonly DefinitionUInt16 REL_X_START_OR_END = new DefinitionUInt16(0x2990, 3, RW);
        public static readonly DefinitionUInt16 REL_Y_TO_WINDOW2 = new DefinitionUInt16(0x2990, 4, RW);
        public static readonly DefinitionFloat REL_Y_TRIGGER_LEVEL = new DefinitionFloat(0x2990, 5, RW);

        /// <summary>The definition of an object of window n (0 alarm, 1 range, 2..10 tolerance).</summary>
        public static T Window<T>(T prototype, int number) where T : Definition
        {
            // Adds the window number to the index and keeps the subindex. For example, WIN_NAME
            // (10561, sub 2) for window 2, the first tolerance window, becomes 10563, sub 2.
            return At(prototype, (ushort)(prototype.Index + number), prototype.SubIndex);
        }

        /// <summary>Point k (1..64) of the band memory.</summary>
        public static DefinitionFloat BandPoint(DefinitionFloat prototype, int k)
        {
            // k becomes the subindex as a byte, and the index stays at 0x2981 for X or 0x2982 for
            // Y. For example, k = 64 gives subindex 64.
            return At(prototype, prototype.Index, (byte)k);
        }

        static partial void AddParameters(List<DeviceObject> list)
        {
            list.Add(new DeviceObject("PressFit", 0, "EvaluationMode", EVALUATION_MODE));
            // The alarm window is window 0 and the range window is window 1. Both get only the 10
            // basic objects: the type, the name and the four corners.
            AddWindow(list, "Alarm", 0, 0, false);
            AddWindow(list, "Range", 0, 1, false);
            // Instance i (1..9) maps to window number i + 1 (2..10), so instance 1 is at index
            // 10563. Each tolerance window adds 19 objects to the 10 basic ones, 29 in all.
            for (int i = 1; i <= 9; i++)
                AddWindow(list, "Tolerance", i, i + 1, true);
            // The count comes first, then X1, Y1 up to X64, Y64 interleaved, giving 129 entries in
            // the "ClosedBand" section.
            list.Add(new DeviceObject("ClosedBand", 0, "PointCount", BAND_POINTS));
            for (int k = 1; k <= BAND_MAX_POINTS; k++)
            {
                list.Add(new DeviceObject("ClosedBand", 0, "X" + k, BandPoint(BAND_X, k)));
                list.Add(new DeviceObject("ClosedBand", 0, "Y" + k, BandPoint(BAND_Y, k)));
            }
            // These entries are added once, under instance 0, because the relative objects are not
            // per window.
            list.Add(new DeviceObject("Relative", 0, "XRelativeToPositionOffset", REL_X_POSITION_OFFSET));
            list.Add(new DeviceObject("Relative", 0, "XRelativeToStartEdge", REL_X_START_EDGE));
            list.Add(new DeviceObject("Relative", 0, "XRelativeToStartOrEndPosition", REL_X_START_OR_END));
            list.Add(new DeviceObject("Relative", 0, "YRelativeToToleranceWindow2", REL_Y_TO_WINDOW2));
            list.Add(new DeviceObject("Relative", 0, "YTriggerLevel", REL_Y_TRIGGER_LEVEL));
        }

        private static void AddWindow(List<DeviceObject> list, string section, int instance, int number, bool tolerance)
        {
            // Collects tag and window-0 prototype pairs. The loop at the end moves each prototype
            // to the requested window.
            List<KeyValuePair<string, Definition>> objects = new List<KeyValuePair<string, Definition>>();
            objects.Add(Pair("Type", WIN_TYPE));
            objects.Add(Pair("Name", WIN_NAME));
            objects.Add(Pair("XTopLeft", WIN_X_TOPLEFT));
            objects.Add(Pair("YTopLeft", WIN_Y_TOPLEFT));
            objects.Add(Pair("XTopRight", WIN_X_TOPRIGHT));
            objects.Add(Pair("YTopRight", WIN_Y_TOPRIGHT));
            objects.Add(Pair("XBottomLeft", WIN_X_BOTTOMLEFT));
            objects.Add(Pair("YBottomLeft", WIN_Y_BOTTOMLEFT));
            objects.Add(Pair("XBottomRight", WIN_X_BOTTOMRIGHT));
            objects.Add(Pair("YBottomRight", WIN_Y_BOTTOMRIGHT));
            // Only tolerance windows get the flags, sides and haptic objects. WIN_COMMAND is not
            // listed for any window, since it is a write-only command rather than a setting.
            if (tolerance)
            {
                objects.Add(Pair("Flags", WIN_FLAGS));
                objects.Add(Pair("SideLeft", WIN_SIDE_LEFT));
                objects.Add(Pair("SideRight", WIN_SIDE_RIGHT));
                objects.Add(Pair("SideBottom", WIN_SIDE_BOTTOM));
                objects.Add(Pair("SideTop", WIN_SIDE_TOP));
                objects.Add(Pair("SwitchForceMin", WIN_SWITCH_FORCE_MIN));
                objects.Add(Pair("SwitchBackForceMax", WIN_SWITCH_BACKFORCE_MAX));
                objects.Add(Pair("SwitchDiffForceMin", WIN_SWITCH_DIFFFORCE_MIN));
                objects.Add(Pair("SwitchDiffForceMax", WIN_SWITCH_DIFFFORCE_MAX));
                objects.Add(Pair("SwitchDiffDistanceMin", WIN_SWITCH_DIFFDISTANCE_MIN));
                objects.Add(Pair("SwitchDiffDistanceMax", WIN_SWITCH_DIFFDISTANCE_MAX));
                objects.Add(Pair("SwitchForceDistanceRatioMin", WIN_SWITCH_RATIO_MIN));
                objects.Add(Pair("SwitchForceDistanceRatioMax", WIN_SWITCH_RATIO_MAX));
                objects.Add(Pair("SwitchClickRatioMin", WIN_SWITCH_CLICKRATIO_MIN));
                objects.Add(Pair("SwitchClickRatioMax", WIN_SWITCH_CLICKRATIO_MAX));
                objects.Add(Pair("SwitchEvaluationType", WIN_SWITCH_EVALUATION_TYPE));
                objects.Add(Pair("SwitchingDirection", WIN_SWITCHING_DIRECTION));
                objects.Add(Pair("SwitchingIgnoreChatter", WIN_SWITCHING_IGNORE_CHATTER));
                objects.Add(Pair("SwitchInput", WIN_SWITCH_INPUT));
            }
            // The same tags repeat in every window, so an entry is told apart by its section and
            // instance together with its tag.
            foreach (KeyValuePair<string, Definition> o in objects)
                list.Add(new DeviceObject(section, instance, o.Key, Window(o.Value, number)));
        }

        /// <summary>
        /// Wraps a tag and a definition so that the list in AddWindow stays one line per object.
        /// </summary>
        private static KeyValuePair<string, Definition> Pair(string tag, Definition def)
        {
            return new KeyValuePair<string, Definition>(tag, def);
        }
    }
}
