using System;
using SELDAVIK.Common.Types;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>A window corner as the device holds it.</summary>
    public class MP85Point : Point
    {
        public MP85Point() { }
        public MP85Point(double x, double y) : base(x, y) { }
    }

    /// <summary>Type of a window slot; the codes are the device's (result file 10561+n/1).</summary>
    public class WindowTypes : DescriptiveEnum<WindowTypes, ushort>
    {
        public static readonly WindowTypes NOWINDOW = new WindowTypes(0, "-", "no window");
        public static readonly WindowTypes TOLERANCE = new WindowTypes(2, "Tolerance", "tolerance window");

        private WindowTypes(ushort code, string text, string description) : base(code, text, description) { }
    }

    /// <summary>
    /// An evaluation window: the alarm window (number 0), the range window (1) or a tolerance
    /// window (2..10). Its objects are at index 10561 + number (see ObjectTable); every property
    /// reads or writes the device.
    /// </summary>
    public class Window
    {
        /// <summary>Kind of a tolerance window; these bits are part of the window's flag word (sub 13).</summary>
        [Flags]
        public enum enMode : ushort
        {
            None = 0,
            /// <summary>Plain window: judged by where the curve enters and leaves it.</summary>
            WIN1 = 0x0010,
            /// <summary>Switch window: a switch input must change inside it.</summary>
            SWITCHING = 0x0020,
            /// <summary>Haptic window: the force drop of a click inside it is measured.</summary>
            HAPTIKSWITCH = 0x1000,
            Switch = SWITCHING,
            Haptic = HAPTIKSWITCH
        }

        /// <summary>All mode bits of the flag word.</summary>
        internal const ushort ModeMask = (ushort)(enMode.WIN1 | enMode.SWITCHING | enMode.HAPTIKSWITCH);

        // Definitions of window 0 (the alarm window); window n is at Index + n.
        public static readonly DefinitionUInt16 SDO_TYPE_1 = (DefinitionUInt16)ObjectTable.WIN_TYPE.Clone();
        public static readonly DefinitionString SDO_NAME_1 = (DefinitionString)ObjectTable.WIN_NAME.Clone();
        public static readonly DefinitionFloat SDOXBOTTOMLEFT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_X_BOTTOMLEFT.Clone();
        public static readonly DefinitionFloat SDOYBOTTOMLEFT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_Y_BOTTOMLEFT.Clone();
        public static readonly DefinitionFloat SDOXBOTTOMRIGHT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_X_BOTTOMRIGHT.Clone();
        public static readonly DefinitionFloat SDOYBOTTOMRIGHT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_Y_BOTTOMRIGHT.Clone();
        public static readonly DefinitionFloat SDOXTOPLEFT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_X_TOPLEFT.Clone();
        public static readonly DefinitionFloat SDOYTOPLEFT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_Y_TOPLEFT.Clone();
        public static readonly DefinitionFloat SDOXTOPRIGHT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_X_TOPRIGHT.Clone();
        public static readonly DefinitionFloat SDOYTOPRIGHT_ABS_1 = (DefinitionFloat)ObjectTable.WIN_Y_TOPRIGHT.Clone();

        protected readonly MP85 mDevice;
        protected readonly int mNumber;

        internal Window(MP85 device, int number)
        {
            mDevice = device;
            mNumber = number;
        }

        public string Name
        {
            get { return mDevice.Read(Def(ObjectTable.WIN_NAME)); }
            set { mDevice.Write(Def(ObjectTable.WIN_NAME), value ?? ""); }
        }

        // Each corner is read or written as a copy: callers reuse one instance for all corners.
        public MP85Point TopLeft
        {
            get { return GetCorner(ObjectTable.WIN_X_TOPLEFT, ObjectTable.WIN_Y_TOPLEFT); }
            set { SetCorner(ObjectTable.WIN_X_TOPLEFT, ObjectTable.WIN_Y_TOPLEFT, value); }
        }

        public MP85Point TopRight
        {
            get { return GetCorner(ObjectTable.WIN_X_TOPRIGHT, ObjectTable.WIN_Y_TOPRIGHT); }
            set { SetCorner(ObjectTable.WIN_X_TOPRIGHT, ObjectTable.WIN_Y_TOPRIGHT, value); }
        }

        public MP85Point BottomLeft
        {
            get { return GetCorner(ObjectTable.WIN_X_BOTTOMLEFT, ObjectTable.WIN_Y_BOTTOMLEFT); }
            set { SetCorner(ObjectTable.WIN_X_BOTTOMLEFT, ObjectTable.WIN_Y_BOTTOMLEFT, value); }
        }

        public MP85Point BottomRight
        {
            get { return GetCorner(ObjectTable.WIN_X_BOTTOMRIGHT, ObjectTable.WIN_Y_BOTTOMRIGHT); }
            set { SetCorner(ObjectTable.WIN_X_BOTTOMRIGHT, ObjectTable.WIN_Y_BOTTOMRIGHT, value); }
        }

        /// <summary>Makes the device take over the evaluation settings written so far (windows and bands).</summary>
        public void Apply()
        {
            Command(ObjectTable.WIN_APPLY);
        }

        /// <summary>The definition of this window's object.</summary>
        internal T Def<T>(T prototype) where T : Definition
        {
            return ObjectTable.Window(prototype, mNumber);
        }

        internal void Command(ushort command)
        {
            mDevice.Write(Def(ObjectTable.WIN_COMMAND), command);
        }

        private MP85Point GetCorner(DefinitionFloat x, DefinitionFloat y)
        {
            return new MP85Point(mDevice.Read(Def(x)), mDevice.Read(Def(y)));
        }

        private void SetCorner(DefinitionFloat x, DefinitionFloat y, Point p)
        {
            if (p == null)
                throw new ArgumentNullException("value");
            mDevice.Write(Def(x), (float)p.X);
            mDevice.Write(Def(y), (float)p.Y);
        }
    }

    /// <summary>
    /// One of the 9 tolerance window slots (number 2..10). The curve must enter the window
    /// through one of EntrySides and leave it through one of ExitSides (NONE: the curve starts
    /// or ends inside); haptic windows also judge the click measured inside them.
    /// </summary>
    public class ToleranceWindow : Window
    {
        /// <summary>Which haptic values are judged against their limits (sub 53).</summary>
        [Flags]
        public enum enSwitchEvaluationType : ushort
        {
            NONE = 0,
            FORCE_SWITCHPOINT = 0x0001,
            BACK_FORCE_SWITCHPOINT = 0x0002,
            DIFF_FORCE_SWITCHPOINT = 0x0004,
            DIFF_DISTANCE_SWITCHPOINT = 0x0008,
            FORCE_DISTANCE_RATIO_SWITCHPOINT = 0x0010,
            CLICK_RATIO_SWITCHPOINT = 0x0020
        }

        /// <summary>Haptic values out of their limits in the last process (sub 60); NONE = haptic OK.</summary>
        [Flags]
        public enum enSwitchEvaluationResult : ushort
        {
            NONE = 0,
            FA = 0x0001,
            FR = 0x0002,
            DF = 0x0004,
            DD = 0x0008,
            FDR = 0x0010,
            CR = 0x0020
        }

        internal ToleranceWindow(MP85 device, int number) : base(device, number)
        {
        }

        /// <summary>TOLERANCE when the slot holds a window, else NOWINDOW.</summary>
        public WindowTypes WindowType
        {
            get
            {
                ushort code = mDevice.Read(Def(ObjectTable.WIN_TYPE));
                return code == WindowTypes.TOLERANCE.Code ? WindowTypes.TOLERANCE : WindowTypes.NOWINDOW;
            }
        }

        /// <summary>Turns the slot into an active plain tolerance window.</summary>
        public void Create()
        {
            Command(ObjectTable.WIN_CREATE);
        }

        /// <summary>Frees the slot; the device moves the windows of the later slots down by one.</summary>
        public void Delete()
        {
            Command(ObjectTable.WIN_DELETE);
        }

        public enMode Mode
        {
            get { return (enMode)(Flags & ModeMask); }
            set { Flags = (ushort)((Flags & ~ModeMask) | ((ushort)value & ModeMask)); }
        }

        public bool Active { get { return Flag(ObjectTable.WF_ACTIVE); } set { Flag(ObjectTable.WF_ACTIVE, value); } }
        public bool XRelative { get { return Flag(ObjectTable.WF_XRELATIVE); } set { Flag(ObjectTable.WF_XRELATIVE, value); } }
        public bool YRelative { get { return Flag(ObjectTable.WF_YRELATIVE); } set { Flag(ObjectTable.WF_YRELATIVE, value); } }
        public bool RespectSequence { get { return Flag(ObjectTable.WF_RESPECT_SEQUENCE); } set { Flag(ObjectTable.WF_RESPECT_SEQUENCE, value); } }
        public bool RealtimeEvaluation { get { return Flag(ObjectTable.WF_REALTIME); } set { Flag(ObjectTable.WF_REALTIME, value); } }
        public bool NoEvaluationForExit { get { return Flag(ObjectTable.WF_NO_EXIT_EVALUATION); } set { Flag(ObjectTable.WF_NO_EXIT_EVALUATION, value); } }
        public bool Sequence_ActivateNextOnExitOfPreviousWindow { get { return Flag(ObjectTable.WF_NEXT_ON_EXIT_OF_PREVIOUS); } set { Flag(ObjectTable.WF_NEXT_ON_EXIT_OF_PREVIOUS, value); } }
        public bool UseInTotalResult { get { return !Flag(ObjectTable.WF_NOT_IN_TOTAL_RESULT); } set { Flag(ObjectTable.WF_NOT_IN_TOTAL_RESULT, !value); } }

        /// <summary>Sides through which the curve may enter (bit 0 of the side objects).</summary>
        public enSides EntrySides
        {
            get { return GetSides(1); }
            set { SetSides(1, value); }
        }

        /// <summary>Sides through which the curve may leave (bit 1 of the side objects).</summary>
        public enSides ExitSides
        {
            get { return GetSides(2); }
            set { SetSides(2, value); }
        }

        public float SwitchForceMin { get { return F(ObjectTable.WIN_SWITCH_FORCE_MIN); } set { F(ObjectTable.WIN_SWITCH_FORCE_MIN, value); } }
        public float SwitchBackForceMax { get { return F(ObjectTable.WIN_SWITCH_BACKFORCE_MAX); } set { F(ObjectTable.WIN_SWITCH_BACKFORCE_MAX, value); } }
        public float SwitchDiffForceMin { get { return F(ObjectTable.WIN_SWITCH_DIFFFORCE_MIN); } set { F(ObjectTable.WIN_SWITCH_DIFFFORCE_MIN, value); } }
        public float SwitchDiffForceMax { get { return F(ObjectTable.WIN_SWITCH_DIFFFORCE_MAX); } set { F(ObjectTable.WIN_SWITCH_DIFFFORCE_MAX, value); } }
        public float SwitchDiffDistanceMin { get { return F(ObjectTable.WIN_SWITCH_DIFFDISTANCE_MIN); } set { F(ObjectTable.WIN_SWITCH_DIFFDISTANCE_MIN, value); } }
        public float SwitchDiffDistanceMax { get { return F(ObjectTable.WIN_SWITCH_DIFFDISTANCE_MAX); } set { F(ObjectTable.WIN_SWITCH_DIFFDISTANCE_MAX, value); } }
        public float SwitchForceDistanceRatioMin { get { return F(ObjectTable.WIN_SWITCH_RATIO_MIN); } set { F(ObjectTable.WIN_SWITCH_RATIO_MIN, value); } }
        public float SwitchForceDistanceRatioMax { get { return F(ObjectTable.WIN_SWITCH_RATIO_MAX); } set { F(ObjectTable.WIN_SWITCH_RATIO_MAX, value); } }
        public float SwitchClickRatioMin { get { return F(ObjectTable.WIN_SWITCH_CLICKRATIO_MIN); } set { F(ObjectTable.WIN_SWITCH_CLICKRATIO_MIN, value); } }
        public float SwitchClickRatioMax { get { return F(ObjectTable.WIN_SWITCH_CLICKRATIO_MAX); } set { F(ObjectTable.WIN_SWITCH_CLICKRATIO_MAX, value); } }

        public enSwitchEvaluationType SwitchEvaluationType
        {
            get { return (enSwitchEvaluationType)mDevice.Read(Def(ObjectTable.WIN_SWITCH_EVALUATION_TYPE)); }
            set { mDevice.Write(Def(ObjectTable.WIN_SWITCH_EVALUATION_TYPE), (ushort)value); }
        }

        public enSwitchingDirection SwitchingDirectionConfig
        {
            get { return (enSwitchingDirection)mDevice.Read(Def(ObjectTable.WIN_SWITCHING_DIRECTION)); }
            set { mDevice.Write(Def(ObjectTable.WIN_SWITCHING_DIRECTION), (ushort)value); }
        }

        public bool SwitchingIgnoreChatter
        {
            get { return mDevice.Read(Def(ObjectTable.WIN_SWITCHING_IGNORE_CHATTER)) != 0; }
            set { mDevice.Write(Def(ObjectTable.WIN_SWITCHING_IGNORE_CHATTER), (ushort)(value ? 1 : 0)); }
        }

        /// <summary>Number (1..) of the switch input a switch window watches.</summary>
        public short SwitchInputConfig
        {
            get { return mDevice.Conn.ReadSDO(Def(ObjectTable.WIN_SWITCH_INPUT)); }
            set { mDevice.Conn.WriteSDO(Def(ObjectTable.WIN_SWITCH_INPUT), value); }
        }

        private ushort Flags
        {
            get { return mDevice.Read(Def(ObjectTable.WIN_FLAGS)); }
            set { mDevice.Write(Def(ObjectTable.WIN_FLAGS), value); }
        }

        private bool Flag(ushort bit)
        {
            return (Flags & bit) != 0;
        }

        private void Flag(ushort bit, bool value)
        {
            ushort flags = Flags;
            Flags = value ? (ushort)(flags | bit) : (ushort)(flags & ~bit);
        }

        private float F(DefinitionFloat prototype)
        {
            return mDevice.Read(Def(prototype));
        }

        private void F(DefinitionFloat prototype, float value)
        {
            mDevice.Write(Def(prototype), value);
        }

        private static readonly enSides[] SideOrder = { enSides.LEFT, enSides.RIGHT, enSides.BOTTOM, enSides.TOP };
        private static readonly DefinitionUInt16[] SideObjects =
        {
            ObjectTable.WIN_SIDE_LEFT, ObjectTable.WIN_SIDE_RIGHT, ObjectTable.WIN_SIDE_BOTTOM, ObjectTable.WIN_SIDE_TOP
        };

        private enSides GetSides(ushort bit)
        {
            enSides sides = enSides.NONE;
            for (int i = 0; i < SideOrder.Length; i++)
                if ((mDevice.Read(Def(SideObjects[i])) & bit) != 0)
                    sides |= SideOrder[i];
            return sides;
        }

        private void SetSides(ushort bit, enSides sides)
        {
            for (int i = 0; i < SideOrder.Length; i++)
            {
                DefinitionUInt16 def = Def(SideObjects[i]);
                ushort v = mDevice.Read(def);
                ushort n = (sides & SideOrder[i]) != 0 ? (ushort)(v | bit) : (ushort)(v & ~bit);
                if (n != v)
                    mDevice.Write(def, n);
            }
        }
    }
}
