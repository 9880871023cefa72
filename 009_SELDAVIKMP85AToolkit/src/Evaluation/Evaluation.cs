using System;
using SELDAVIK.Common.Types;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>How a curve is judged; the values are the device codes (result file 0x2950/50).</summary>
    public enum EvaluationModes : ushort
    {
        TOLERANCEWINDOW = 0,
        TOLERANCEBAND = 1,
        CLOSEDTOLERANCEBAND = 2
    }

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
            AlarmWindow = new Window(device, 0);
            RangeWindow = new Window(device, 1);
            ToleranceWindows = new ToleranceWindow[9];
            for (int i = 0; i < ToleranceWindows.Length; i++)
                ToleranceWindows[i] = new ToleranceWindow(device, i + 2);
            ToleranceBand = new ToleranceBand(device);
            ClosedToleranceBand = new ClosedToleranceBand(device);
            RelativeWindows = new RelativeWindows(device);
        }

        public EvaluationModes Mode { get; set; }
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

        public float XRelativeToPositionOffset { get; set; }
        public XRelStartDirections XRelativeToStartEdge { get; set; }
        public XRelToPositions XRelativeToStartOrEndPosition { get; set; }
        public YRelToToleranceWindow2 YRelativeToToleranceWindow2 { get; set; }
        public float YTriggerLevel { get; set; }
    }
}
