/*
 * Groups the evaluation settings of the device behind one Evaluation object, created with the MP85
 * it talks to, and each property reads or writes one device object at every access. The
 * constructor builds the numbered windows, the open and closed tolerance bands, and the
 * RelativeWindows reference settings, all sharing that device. The enums carry device codes as
 * ushort values.
 */
using System;
using SELDAVIK.Common.Types;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>How a curve is judged; the values are the device codes (result file 0x2950/50).</summary>
    public enum EvaluationModes : ushort
    {
        /// <summary>
        /// These codes are written as they are. Both band modes share the band point memory, so
        /// switching Mode converts no points: five open pairs store 10 in BAND_POINTS, and the
        /// closed band then reports a PointCount of 10.
        /// </summary>
        TOLERANCEWINDOW = 0,
        TOLERANCEBAND = 1,
        CLOSEDTOLERANCEBAND = 2
    }

    /// <summary>
    /// Implicit codes 0 and 1 are cast directly to the device word, so the member order is the
    /// encoding.
    /// </summary>
    public enum XRelStartDirections : ushort
    {
        RISING,
        FALLING
    }

    public enum XRelToPositions : ushort
    {
        START,
        END
    }

    public enum YRelToToleranceWindow2 : ushort
    {
        YMIN,
        YMAX,
        YMEAN
    }

    /// <summary>The evaluation configuration: mode, alarm/range windows, 9 tolerance windows and the bands.</summary>
    public class Evaluation
    {
        private readonly MP85 mDevice;

        internal Evaluation(MP85 device)
        {
            mDevice = device;
            // Windows are numbered with alarm as 0, range as 1 and the tolerance windows as 2 to
            // 10, so ToleranceWindows[i] is window i + 2; for example, ToleranceWindows[0] is
            // window 2.
            AlarmWindow = new Window(device, 0);
            RangeWindow = new Window(device, 1);
            ToleranceWindows = new ToleranceWindow[9];
            for (int i = 0; i < ToleranceWindows.Length; i++)
                ToleranceWindows[i] = new ToleranceWindow(device, i + 2);
            ToleranceBand = new ToleranceBand(device);
            ClosedToleranceBand = new ClosedToleranceBand(device);
            RelativeWindows = new RelativeWindows(device);
        }

        /// <summary>How the device judges a curve (object 0x2950/50).</summary>
        public EvaluationModes Mode
        {
            get { return (EvaluationModes)mDevice.Read(ObjectTable.EVALUATION_MODE); }
            set { mDevice.Write(ObjectTable.EVALUATION_MODE, (ushort)value); }
        }

        public Window AlarmWindow { get; private set; }
        public Window RangeWindow { get; private set; }
        public ToleranceWindow[] ToleranceWindows { get; private set; }
        public ToleranceBand ToleranceBand { get; private set; }
        public ClosedToleranceBand ClosedToleranceBand { get; private set; }
        public RelativeWindows RelativeWindows { get; private set; }
    }

    /// <summary>Reference settings of the windows with XRelative/YRelative.</summary>
    public class RelativeWindows
    {
        private readonly MP85 mDevice;

        internal RelativeWindows(MP85 device)
        {
            mDevice = device;
        }

        /// <summary>
        /// Each member of this class is one device object read or written with no channel or window
        /// index passed, so it is a single setting rather than one held per window.
        /// </summary>
        public float XRelativeToPositionOffset
        {
            get { return mDevice.Read(ObjectTable.REL_X_POSITION_OFFSET); }
            set { mDevice.Write(ObjectTable.REL_X_POSITION_OFFSET, value); }
        }

        public XRelStartDirections XRelativeToStartEdge
        {
            get { return (XRelStartDirections)mDevice.Read(ObjectTable.REL_X_START_EDGE); }
            set { mDevice.Write(ObjectTable.REL_X_START_EDGE, (ushort)value); }
        }

        public XRelToPositions XRelativeToStartOrEndPosition
        {
            get { return (XRelToPositions)mDevice.Read(ObjectTable.REL_X_START_OR_END); }
            set { mDevice.Write(ObjectTable.REL_X_START_OR_END, (ushort)value); }
        }

        public YRelToToleranceWindow2 YRelativeToToleranceWindow2
        {
            get { return (YRelToToleranceWindow2)mDevice.Read(ObjectTable.REL_Y_TO_WINDOW2); }
            set { mDevice.Write(ObjectTable.REL_Y_TO_WINDOW2, (ushort)value); }
        }

        public float YTriggerLevel
        {
            get { return mDevice.Read(ObjectTable.REL_Y_TRIGGER_LEVEL); }
            set { mDevice.Write(ObjectTable.REL_Y_TRIGGER_LEVEL, value); }
        }
    }
}
