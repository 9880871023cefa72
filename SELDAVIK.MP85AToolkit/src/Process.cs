/*
 * Wraps the device's measuring-process objects. Each Process property reads or writes one
 * ObjectTable entry through the owning MP85 at the moment it is used, so nothing is cached here.
 * The state word comes back as a StateWord that converts to either state enum, and the last curve
 * is built from two block reads. Switching operations are read object by object, only after a
 * check that the amplifier supports switch check. The condition enums reach the device as their
 * plain numeric values.
 */
using System;
using SELDAVIK.Common.Types;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>State word of the device (object 0x2950/2); 0x1000 and 0x2000 are the result of the last process.</summary>
    [Flags]
    public enum enState : ushort
    {
        None = 0,
        StandBy = 0x0001,
        Run = 0x0002,
        /// <summary>
        /// The result bits sit beside the mode bits in the same word, so a word of 0x1001 reads as
        /// StandBy | OK.
        /// </summary>
        OK = 0x1000,
        NOK = 0x2000
    }

    /// <summary>
    /// Members are numbered by position from 0 (COND_EXTERNAL = 0, COND_EXCEED_X_EXCEED_Y = 8) and
    /// are written to the device as ushort, so reordering or inserting members changes the number
    /// the device receives.
    /// </summary>
    public enum StartConditions : ushort
    {
        COND_EXTERNAL,
        COND_EXCEED_X,
        COND_FALLBELOW_X,
        COND_EXCEED_Y,
        COND_FALLBELOW_Y,
        COND_FALLBELOW_X_FALLBELOW_Y,
        COND_FALLBELOW_X_EXCEED_Y,
        COND_EXCEED_X_FALLBELOW_Y,
        COND_EXCEED_X_EXCEED_Y
    }

    /// <summary>
    /// Numbered by position like StartConditions: COND_NONE = 0 up to COND_RUNBACK_X = 10.
    /// </summary>
    public enum StopConditions : ushort
    {
        COND_NONE,
        COND_EXCEED_X_SETTLINGTIME,
        COND_FALLBELOW_X_SETTLINGTIME,
        COND_EXCEED_Y_SETTLINGTIME,
        COND_FALLBELOW_Y_SETTLINGTIME,
        COND_FALLBELOW_X_FALLBELOW_Y_SETTLINGTIME,
        COND_FALLBELOW_X_EXCEED_Y_SETTLINGTIME,
        COND_EXCEED_X_FALLBELOW_Y_SETTLINGTIME,
        COND_EXCEED_X_EXCEED_Y_SETTLINGTIME,
        COND_STANDSTILLRECOGNITION,
        COND_RUNBACK_X
    }

    /// <summary>
    /// Numbered by position: COND_END_EXTERNAL = 0 up to COND_EXCEED_X_EXCEED_Y_SETTLINGTIME = 8.
    /// </summary>
    public enum EndConditions : ushort
    {
        COND_END_EXTERNAL,
        COND_EXCEED_X_SETTLINGTIME,
        COND_FALLBELOW_X_SETTLINGTIME,
        COND_EXCEED_Y_SETTLINGTIME,
        COND_FALLBELOW_Y_SETTLINGTIME,
        COND_FALLBELOW_X_FALLBELOW_Y_SETTLINGTIME,
        COND_FALLBELOW_X_EXCEED_Y_SETTLINGTIME,
        COND_EXCEED_X_FALLBELOW_Y_SETTLINGTIME,
        COND_EXCEED_X_EXCEED_Y_SETTLINGTIME
    }

    /// <summary>Direction of a switch window (left to right or back) and of a detected switching operation (Down = pressed).</summary>
    public enum enSwitchingDirection : ushort
    {
        LEFT_TO_RIGHT = 0,
        RIGHT_TO_LEFT = 1,
        /// <summary>
        /// Down shares the value 1 with RIGHT_TO_LEFT, so a read direction of 1 compares equal to
        /// both members, and its ToString may show either name.
        /// </summary>
        Down = 1
    }

    /// <summary>The measuring cycle: start/stop/end conditions, live state and the last curve.</summary>
    public class Process
    {
        /// <summary>Same bits as the namespace-level enState.</summary>
        [Flags]
        public enum enState : ushort
        {
            None = 0,
            StandBy = 0x0001,
            Run = 0x0002,
            OK = 0x1000,
            NOK = 0x2000
        }

        /// <summary>The state word as read; converts to both state enums.</summary>
        public struct StateWord
        {
            private readonly ushort mValue;

            public StateWord(ushort value)
            {
                mValue = value;
            }

            /// <summary>
            /// The implicit conversions let State be assigned straight to either enum, for example
            /// Process.enState s = process.State; the bits are passed through unchanged.
            /// </summary>
            public static implicit operator Process.enState(StateWord s) { return (Process.enState)s.mValue; }
            public static implicit operator SELDAVIK.MP85AToolkit.enState(StateWord s) { return (SELDAVIK.MP85AToolkit.enState)s.mValue; }

            /// <summary>
            /// Formats through the flags enum, so a word of 0x1001 prints as "StandBy, OK".
            /// </summary>
            public override string ToString() { return ((Process.enState)mValue).ToString(); }
        }

        /// <summary>
        /// Clones of the ObjectTable definitions, created once when the Process type is first used.
        /// </summary>
        public static readonly DefinitionUInt16 SDO_STATE = (DefinitionUInt16)ObjectTable.PROCESS_STATE.Clone();
        public static readonly DefinitionFloat SDO_OFFSETX = (DefinitionFloat)ObjectTable.OFFSET_X.Clone();

        private readonly MP85 mDevice;

        /// <summary>
        /// Can only be built inside the assembly, and every property goes through the given device.
        /// </summary>
        internal Process(MP85 device)
        {
            mDevice = device;
        }

        public StateWord State
        {
            // A new StateWord is built on each get, so every read sends a new request to the
            // device.
            get { return new StateWord(mDevice.Read(ObjectTable.PROCESS_STATE)); }
        }

        public StartConditions StartCondition
        {
            // The raw number is cast without a range check, so a value outside the members comes
            // back as that bare number.
            get { return (StartConditions)mDevice.Read(ObjectTable.START_CONDITION); }
            set { mDevice.Write(ObjectTable.START_CONDITION, (ushort)value); }
        }

        public StopConditions StopCondition
        {
            get { return (StopConditions)mDevice.Read(ObjectTable.STOP_CONDITION); }
            set { mDevice.Write(ObjectTable.STOP_CONDITION, (ushort)value); }
        }

        public EndConditions EndCondition
        {
            get { return (EndConditions)mDevice.Read(ObjectTable.END_CONDITION); }
            set { mDevice.Write(ObjectTable.END_CONDITION, (ushort)value); }
        }

        /// <summary>
        /// Each of these accessors makes one request to the device, so reading the same property
        /// twice sends two requests.
        /// </summary>
        public float StartTriggerLevelX { get { return mDevice.Read(ObjectTable.START_TRIGGER_X); } set { mDevice.Write(ObjectTable.START_TRIGGER_X, value); } }
        public float StartTriggerLevelY { get { return mDevice.Read(ObjectTable.START_TRIGGER_Y); } set { mDevice.Write(ObjectTable.START_TRIGGER_Y, value); } }
        public float StopTriggerLevelX { get { return mDevice.Read(ObjectTable.STOP_TRIGGER_X); } set { mDevice.Write(ObjectTable.STOP_TRIGGER_X, value); } }
        public float StopTriggerLevelY { get { return mDevice.Read(ObjectTable.STOP_TRIGGER_Y); } set { mDevice.Write(ObjectTable.STOP_TRIGGER_Y, value); } }
        public float EndTriggerLevelX { get { return mDevice.Read(ObjectTable.END_TRIGGER_X); } set { mDevice.Write(ObjectTable.END_TRIGGER_X, value); } }
        public float EndTriggerLevelY { get { return mDevice.Read(ObjectTable.END_TRIGGER_Y); } set { mDevice.Write(ObjectTable.END_TRIGGER_Y, value); } }
        public float SettlingTime { get { return mDevice.Read(ObjectTable.SETTLING_TIME); } set { mDevice.Write(ObjectTable.SETTLING_TIME, value); } }
        public float MotionIdleTime { get { return mDevice.Read(ObjectTable.MOTION_IDLE_TIME); } set { mDevice.Write(ObjectTable.MOTION_IDLE_TIME, value); } }
        public float MotionIdleValue { get { return mDevice.Read(ObjectTable.MOTION_IDLE_VALUE); } set { mDevice.Write(ObjectTable.MOTION_IDLE_VALUE, value); } }
        public float MaxProcessDuration { get { return mDevice.Read(ObjectTable.MAX_PROCESS_DURATION); } set { mDevice.Write(ObjectTable.MAX_PROCESS_DURATION, value); } }
        public float StepSizeX { get { return mDevice.Read(ObjectTable.STEP_SIZE_X); } set { mDevice.Write(ObjectTable.STEP_SIZE_X, value); } }
        public float StepSizeY { get { return mDevice.Read(ObjectTable.STEP_SIZE_Y); } set { mDevice.Write(ObjectTable.STEP_SIZE_Y, value); } }
        public string PartID { get { return mDevice.Read(ObjectTable.PART_ID); } set { mDevice.Write(ObjectTable.PART_ID, value); } }
        public string SubDirectory { get { return mDevice.Read(ObjectTable.SUB_DIRECTORY); } set { mDevice.Write(ObjectTable.SUB_DIRECTORY, value); } }

        /// <summary>X offset of the last process (relative windows).</summary>
        public float OffsetX { get { return mDevice.Read(ObjectTable.OFFSET_X); } }

        /// <summary>The last measured curve, read from the device.</summary>
        public Curve Curve
        {
            get
            {
                // X and Y come from two sub-indexes of the same block object, read one after the
                // other, and nothing checks that the two arrays have equal length.
                return new Curve(
                    ToFloats(mDevice.Conn.ReadBlock(ObjectTable.CURVE, ObjectTable.CURVE_X)),
                    ToFloats(mDevice.Conn.ReadBlock(ObjectTable.CURVE, ObjectTable.CURVE_Y)));
            }
        }

        /// <summary>Number of switching operations of the last process.</summary>
        public ushort SwitchingOperationCount
        {
            get
            {
                // Throws before any request is sent when the amplifier lacks switch check.
                CheckSwitchCheck();
                return mDevice.Read(ObjectTable.SWITCHING_COUNT);
            }
        }

        /// <summary>Switching operation i (0-based) of the last process.</summary>
        public SwitchingOperation GetSwitchingOperation(ushort i)
        {
            CheckSwitchCheck();
            // Each switching operation has its own object at SWITCHING_OPERATION plus i, and
            // nothing here checks i against SwitchingOperationCount.
            ushort index = (ushort)(ObjectTable.SWITCHING_OPERATION + i);
            SDOOverX c = mDevice.Conn;
            // Sub-index 5 holds the curve point index, 3 the direction and 4 the source number, in
            // the order the SwitchingOperation constructor takes them.
            return new SwitchingOperation(
                c.ReadSDO(new DefinitionUInt32(index, 5, Access.ReadOnly)),
                (enSwitchingDirection)c.ReadSDO(new DefinitionUInt16(index, 3, Access.ReadOnly)),
                c.ReadSDO(new DefinitionInt16(index, 4, Access.ReadOnly)));
        }

        private void CheckSwitchCheck()
        {
            if (!mDevice.SupportsSwitchCheck)
                throw new MP85.FeatureNotSupportedException("Amplifier type " + mDevice.AmplifierType + " has no switch check");
        }

        private static float[] ToFloats(byte[] data)
        {
            // Four bytes make one float, and a trailing partial group is dropped: 10 bytes give 2
            // floats taken from bytes 0 to 7. BlockCopy copies the raw bytes in the machine's byte
            // order.
            float[] values = new float[data.Length / 4];
            Buffer.BlockCopy(data, 0, values, 0, values.Length * 4);
            return values;
        }
    }

    /// <summary>A measured curve: X (displacement) and Y (force) values.</summary>
    public class Curve
    {
        public Curve(float[] x, float[] y)
        {
            VectorX = x;
            VectorY = y;
        }

        public float[] VectorX { get; private set; }
        public float[] VectorY { get; private set; }

        public Triple GetMeasuredPoint(uint index)
        {
            // Z is always 0, and an index past the end of either vector throws
            // IndexOutOfRangeException.
            return new Triple(VectorX[index], VectorY[index], 0);
        }
    }

    /// <summary>One detected switching point of the last process.</summary>
    public class SwitchingOperation
    {
        public SwitchingOperation(uint pointIndex, enSwitchingDirection direction, short source)
        {
            PointIndex = pointIndex;
            SwitchingDirection = direction;
            Source = source;
        }

        /// <summary>Index of the point in the curve.</summary>
        public uint PointIndex { get; private set; }
        public enSwitchingDirection SwitchingDirection { get; private set; }
        /// <summary>Number of the switch input.</summary>
        public short Source { get; private set; }
    }
}
