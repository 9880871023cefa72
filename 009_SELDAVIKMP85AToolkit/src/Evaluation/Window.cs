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
    /// window (2..10). Its objects are at index 10561 + number.
    /// </summary>
    public class Window
    {
        [Flags]
        public enum enMode : ushort
        {
            None = 0,
            WIN1 = 0x0001,
            SWITCHING = 0x0100,
            HAPTIKSWITCH = 0x1000,
            Switch = SWITCHING,
            Haptic = HAPTIKSWITCH
        }

        public const ushort BASE_INDEX = 10561;

        public static readonly DefinitionUInt16 SDO_TYPE_1 = new DefinitionUInt16(BASE_INDEX, 1, Access.ReadOnly);
        public static readonly DefinitionString SDO_NAME_1 = new DefinitionString(BASE_INDEX, 2, Access.ReadWrite);
        public static readonly DefinitionFloat SDOXBOTTOMLEFT_ABS_1 = new DefinitionFloat(BASE_INDEX, 18, Access.ReadWrite);
        public static readonly DefinitionFloat SDOYBOTTOMLEFT_ABS_1 = new DefinitionFloat(BASE_INDEX, 19, Access.ReadWrite);
        public static readonly DefinitionFloat SDOXBOTTOMRIGHT_ABS_1 = new DefinitionFloat(BASE_INDEX, 20, Access.ReadWrite);
        public static readonly DefinitionFloat SDOYBOTTOMRIGHT_ABS_1 = new DefinitionFloat(BASE_INDEX, 21, Access.ReadWrite);
        public static readonly DefinitionFloat SDOXTOPLEFT_ABS_1 = new DefinitionFloat(BASE_INDEX, 22, Access.ReadWrite);
        public static readonly DefinitionFloat SDOYTOPLEFT_ABS_1 = new DefinitionFloat(BASE_INDEX, 23, Access.ReadWrite);
        public static readonly DefinitionFloat SDOXTOPRIGHT_ABS_1 = new DefinitionFloat(BASE_INDEX, 24, Access.ReadWrite);
        public static readonly DefinitionFloat SDOYTOPRIGHT_ABS_1 = new DefinitionFloat(BASE_INDEX, 25, Access.ReadWrite);

        protected readonly MP85 mDevice;
        protected readonly int mNumber;
        private MP85Point mTopLeft = new MP85Point();
        private MP85Point mTopRight = new MP85Point();
        private MP85Point mBottomLeft = new MP85Point();
        private MP85Point mBottomRight = new MP85Point();

        internal Window(MP85 device, int number)
        {
            mDevice = device;
            mNumber = number;
            Name = "";
        }

        public string Name { get; set; }

        // The setters copy the point: callers reuse one instance for all corners.
        public MP85Point TopLeft { get { return Copy(mTopLeft); } set { mTopLeft = Copy(value); } }
        public MP85Point TopRight { get { return Copy(mTopRight); } set { mTopRight = Copy(value); } }
        public MP85Point BottomLeft { get { return Copy(mBottomLeft); } set { mBottomLeft = Copy(value); } }
        public MP85Point BottomRight { get { return Copy(mBottomRight); } set { mBottomRight = Copy(value); } }

        /// <summary>Commits the window settings.</summary>
        public virtual void Apply()
        {
        }

        private static MP85Point Copy(Point p)
        {
            return p == null ? new MP85Point() : new MP85Point(p.X, p.Y);
        }
    }

    /// <summary>One of the 9 tolerance window slots.</summary>
    public class ToleranceWindow : Window
    {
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

        private WindowTypes mWindowType = WindowTypes.NOWINDOW;

        internal ToleranceWindow(MP85 device, int number) : base(device, number)
        {
        }

        public WindowTypes WindowType { get { return mWindowType; } }

        /// <summary>Turns the slot into a tolerance window.</summary>
        public void Create()
        {
            mWindowType = WindowTypes.TOLERANCE;
        }

        /// <summary>Frees the slot.</summary>
        public void Delete()
        {
            mWindowType = WindowTypes.NOWINDOW;
            Name = "";
        }

        public bool Active { get; set; }
        public enSides EntrySides { get; set; }
        public enSides ExitSides { get; set; }
        public enMode Mode { get; set; }
        public bool NoEvaluationForExit { get; set; }
        public bool RealtimeEvaluation { get; set; }
        public bool RespectSequence { get; set; }
        public bool Sequence_ActivateNextOnExitOfPreviousWindow { get; set; }
        public bool UseInTotalResult { get; set; }
        public bool XRelative { get; set; }
        public bool YRelative { get; set; }
        public float SwitchForceMin { get; set; }
        public float SwitchBackForceMax { get; set; }
        public float SwitchDiffForceMin { get; set; }
        public float SwitchDiffForceMax { get; set; }
        public float SwitchDiffDistanceMin { get; set; }
        public float SwitchDiffDistanceMax { get; set; }
        public float SwitchForceDistanceRatioMin { get; set; }
        public float SwitchForceDistanceRatioMax { get; set; }
        public float SwitchClickRatioMin { get; set; }
        public float SwitchClickRatioMax { get; set; }
        public enSwitchEvaluationType SwitchEvaluationType { get; set; }
        public enSwitchingDirection SwitchingDirectionConfig { get; set; }
        public bool SwitchingIgnoreChatter { get; set; }
        public short SwitchInputConfig { get; set; }
    }
}
