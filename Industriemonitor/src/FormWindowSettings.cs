/*
 * Lets the operator edit the amplifier's nine tolerance window slots over reference curves drawn
 * in a ProEssentials chart. The constructor switches the device to tolerance-window evaluation,
 * takes a parameter set snapshot, copies the device windows into local parallel arrays through
 * GetToleranceWindows, and draws them with the alarm and range windows. Corner text boxes and the
 * side and move buttons change only those local copies, and SetToleranceWindows later writes them
 * into slots the device already holds as TOLERANCE. Create, delete and auto-generate act on the
 * device at once and then re-read it. Curves come from the device or from archive files named in a
 * settings string, and each grid row points at a chart plot by index. OK saves the settings and
 * uploads the windows, Cancel restores the snapshot, and both put back the saved navigation
 * timeout.
 */
#region Imports

using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;

using DevComponents.DotNetBar;

using SELDAVIK.Common.GraphImp.ProEssentials;
using SELDAVIK.Common.Types;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;
using SELDAVIK.UserControlsForMonitor;

using Industriemonitor.Properties;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Industriemonitor
{
    /// <summary>
    /// Screen for editing the nine tolerance window slots of the connected amplifier over reference
    /// curves. The local copies are indexed by device slot and written back by SetToleranceWindows.
    /// </summary>
    public class FormWindowSettings : Form
    {
        #region Constants

        /// <summary>
        /// Amplifier type codes compared with AmplifierType; only IDS_MP85AS and IDS_MP85ADPS
        /// enable the switch and haptic window types.
        /// </summary>
        private const ushort IDS_MP85A = 5088;
        private const ushort IDS_MP85ADP = 5089;
        private const ushort IDS_MP85AS = 5090;
        private const ushort IDS_MP85ADPS = 5091;
        /// <summary>
        /// Number of history plots. InitCurve adds one more for plot 0, and the grid accepts at
        /// most this many rows.
        /// </summary>
        private const uint CURVEHISTORYSIZE = 50;
        /// <summary>
        /// Point capacity per plot; longer curves are not drawn.
        /// </summary>
        private const uint MAXCURVEPOINTS = 4000;
        private const double UPDOWNSTEP = 0.025;
        private const string OutFormat = "0.000";

        #endregion

        #region Members

        /// <summary>
        /// Wraps pesgoCurve and is the only path to the chart: plots, annotations, axis ranges and
        /// labels all go through it. It is created in the constructor before InitCurve, which sizes
        /// its plots.
        /// </summary>
        private SELDAVIK.Common.GraphImp.ProEssentials.Diagram mDiagram;
        /// <summary>
        /// The evaluation window to be used for parameter limit checking.
        /// </summary>
        private SELDAVIK.Common.Types.Rectangle mAlarmWindow = new SELDAVIK.Common.Types.Rectangle();
        /// <summary>
        /// The evaluation window to be used for data display.
        /// </summary>
        private SELDAVIK.Common.Types.Rectangle mRangeWindow = new SELDAVIK.Common.Types.Rectangle();
        /// <summary>
        /// Refreshed from the device's process state each time DrawEvaluationWindows runs.
        /// </summary>
        private Process.enState mProcessState;
        /// <summary>
        /// One entry per device slot. mWindowType, mWindowMode and mXRelatives are parallel arrays
        /// with the same indexing.
        /// </summary>
        private Quadrangle[] mToleranceWindows = new Quadrangle[9];
        /// <summary>
        /// A single reader reused for every archive file that UpdateCurvesInGraph loads; its X and
        /// Y arrays are taken right after each Open.
        /// </summary>
        private CurveFile mCurveFile = new CurveFile();
        /// <summary>
        /// Overwritten from the device by every GetToleranceWindows and SetToleranceWindows call,
        /// and set to NOWINDOW for all nine slots by AutoGenerateWindows before it recreates
        /// windows. DrawAllToleranceWindows draws only slots marked TOLERANCE here.
        /// </summary>
        private WindowTypes[] mWindowType = new WindowTypes[9];
        /// <summary>
        /// Mode flags per slot. The Haptic, Switch and WIN1 bits are tested with masks when drawing
        /// and when filling cbWindowType, and SetSwitchHapticWinType edits them locally.
        /// </summary>
        private Window.enMode[] mWindowMode = new Window.enMode[9];
        /// <summary>
        /// Scratch arrays that point either at the device curve vectors or at the arrays of the
        /// last loaded file, and are handed by ref to SetData. AutoGenerateWindows replaces both
        /// with fresh arrays of MAXCURVEPOINTS.
        /// </summary>
        private float[] XData;
        private float[] YData;
        /// <summary>
        /// Number of file entries in Settings.Default.CurveBuffer.
        /// </summary>
        private int NumberOfCopyBufferCurves;
        /// <summary>
        /// Number of windows to create by auto generation.
        /// </summary>
        private int TolWindowCount;
        /// <summary>
        /// True for slots whose corners are drawn shifted by the process X offset, read from the
        /// device together with the corners.
        /// </summary>
        private bool[] mXRelatives = new bool[9];
        /// <summary>
        /// Turns on the X offset shift and the second, relative X axis in DrawAllToleranceWindows
        /// and ScaleGraphToRange.
        /// </summary>
        private bool mHasRelativeWindows;
        /// <summary>
        /// Width and height given to automatic and new windows: comboDeltaY percent of the range
        /// window. The corner increment and decrement buttons also derive their step from these two
        /// values.
        /// </summary>
        private float mRangeXDiff;
        private float mRangeYDiff;
        /// <summary>
        /// Step for the side and move buttons, in axis units; each of those click handlers
        /// recomputes it before use.
        /// </summary>
        private float mWinSideStepWidthX;
        private float mWinSideStepWidthY;
        /// <summary>
        /// Set once in the constructor from the channel scaling units.
        /// </summary>
        private string mXUnit;
        private string mYUnit;
        /// <summary>
        /// Slot that the corner, side, move and refresh handlers write to. ShowWindowProperties
        /// sets it from its argument, which callers take from the window combo.
        /// </summary>
        private int mToleranceWindowIndex;
        /// <summary>
        /// Number of TOLERANCE slots counted by the last GetToleranceWindows; the constructor
        /// copies it into TolWindowCount as the first automatic count.
        /// </summary>
        private int mNumberOfToleranceWindows;
        /// <summary>
        /// Per-axis number formats fetched from FormMain in ShowWindowProperties. The corner boxes
        /// are formatted with them, so the values parsed back from the boxes carry only that
        /// precision.
        /// </summary>
        private string FmtStr_X;
        private string FmtStr_Y;
        private string mCurrPSFilename;
        /// <summary>
        /// Replaced in the constructor by CurrDeviceWorker.Device; every tolerance window read,
        /// write, create and delete goes through this reference.
        /// </summary>
        private MP85 mDevice = new MP85();

        /// <summary>
        /// The touch keyboard and navigation controls belong to FormMain and are only borrowed; OK
        /// and Cancel hide the keyboard and restore the navigation timeout.
        /// </summary>
        private TouchKey TouchKey;
        private TouchNaviControl TouchNavi;
        /// <summary>
        /// CurrDevice comes from the monitor control and supplies the evaluation mode, alarm and
        /// range windows, channel units and the current curve. Slot data are read through mDevice
        /// or CurrDeviceWorker.Device.
        /// </summary>
        private MP85 CurrDevice;
        private DeviceWorker CurrDeviceWorker;
        /// <summary>
        /// Navigation timeout from before this screen; -1 until the constructor saves it.
        /// </summary>
        private int mTimeoutBuffer = -1;
        /// <summary>
        /// Read once in the constructor and compared with the IDS_ constants to decide whether
        /// cbWindowType is usable.
        /// </summary>
        private ushort AmplifierType;
        /// <summary>
        /// Host form that supplies the touch controls, the monitor, help, panel switching, timeouts
        /// and the parameter set backup and restore.
        /// </summary>
        private FormMain FormMainPanel;
        private ushort mSwitchingOperationsCount;
        /// <summary>
        /// Filled by GetSwitchingOperations; holds at most 16 entries.
        /// </summary>
        private SwitchingOperation[] mSwitchingOperations = new SwitchingOperation[16];

        #endregion

        #region Constructors

        /// <summary>
        /// Reads its device and touch controls from FormMain, so the monitor control must already
        /// have a current device and worker when this form is built. The window arrays, combos and
        /// chart are all filled before the constructor returns.
        /// </summary>
        public FormWindowSettings(FormMain FormMainPanel)
        {
            int i = 0;

            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            this.FormMainPanel = FormMainPanel;

            // Both references are taken once; the form keeps working on them even if the monitor
            // later switches device.
            CurrDevice = FormMainPanel.userControlMULTIMonitor1.CurrentDevice;
            CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;

            AmplifierType = (ushort)CurrDeviceWorker.Device.AmplifierType;

            // Shown while the device is read and the chart is prepared; set back to Default at the
            // end.
            Cursor.Current = Cursors.WaitCursor;

            // Must run before anything touches controls: pesgoCurve, the combos and the grid exist
            // only after it.
            InitializeComponent();

            // Stays disabled until a curve is added or a grid row is clicked.
            buttonDeleteSelectedCurve.Enabled = false;

            // Creating the graph display
            this.mDiagram = new SELDAVIK.Common.GraphImp.ProEssentials.Diagram(ref this.pesgoCurve);

            // Both axes show plain floating point numbers.
            this.pesgoCurve.PeGrid.Option.AxisNumericFormatX = AxisNumericFormat.Float;
            this.pesgoCurve.PeGrid.Option.AxisNumericFormatY = AxisNumericFormat.Float;

            // Sizes and colours the plots, so it must follow the Diagram construction and precede
            // any SetData call.
            InitCurve();

            // save time out
            mTimeoutBuffer = TouchNavi.TimeoutInMs;
            // The navigation timeout is set to -1 while this screen is open. The old value is kept
            // in mTimeoutBuffer and written back by OK and by Cancel.
            TouchNavi.TimeoutInMs = -1;

            // We need Tolerance windows. RangeWindow usage is transparent.
            // windows are needed for graph scaling.
            if (CurrDevice.Evaluation.Mode != EvaluationModes.TOLERANCEWINDOW)
            {
                // The mode is changed on the device before the parameter set backup further down
                // is taken, so that snapshot already holds tolerance-window mode.
                CurrDevice.Evaluation.Mode = EvaluationModes.TOLERANCEWINDOW;
            }

            EvaluationModes eval_mode = CurrDevice.Evaluation.Mode;

            // Every slot gets a fresh Quadrangle and neutral mode, flag and type, so slots that
            // GetToleranceWindows skips still hold defined values.
            for (int i1 = 0; i1 < 9; i1++)
            {
                mToleranceWindows[i1] = new SELDAVIK.Common.Types.Quadrangle();
                mWindowMode[i1] = Window.enMode.None;
                mXRelatives[i1] = false;
                mWindowType[i1] = WindowTypes.NOWINDOW;
            }

            // From here on mDevice and CurrDeviceWorker.Device are the same reference.
            mDevice = CurrDeviceWorker.Device;

            // The local copies must be filled before anything below reads mToleranceWindows,
            // mWindowMode or mWindowType.
            GetToleranceWindows();

            // Fills the window combo from the device; selecting its first entry raises the combo
            // handler, which shows that window's corners and type.
            RefreshTolWinListBox();

            mXUnit = CurrDevice.ChannelX.Scaling.PhysicalUnit.ToString();
            mYUnit = CurrDevice.ChannelY.Scaling.PhysicalUnit.ToString();

            // Returns early without touching the boxes when the combo is empty, that is when the
            // device holds no tolerance window.
            ShowWindowProperties(0);
            mToleranceWindowIndex = 0;

            // The setting holds an index into comboBoxNumAutoEvalWindows, not the count; int.Parse
            // throws if it is not a number.
            if (!string.IsNullOrEmpty(Settings.Default.NumAutoWindows))
            {
                comboBoxNumAutoEvalWindows.SelectedIndex = int.Parse(Settings.Default.NumAutoWindows);
            }
            else
            {
                // Default when the setting is empty: the second entry of the count list.
                comboBoxNumAutoEvalWindows.SelectedIndex = 1;
            }
            // Provisional selection; the DeltaY setting replaces it a few lines below.
            comboDeltaY.SelectedIndex = 0;

            // Starts equal to the number of windows read from the device; AutoGenerateWindows
            // overwrites it from the combo text.
            TolWindowCount = mNumberOfToleranceWindows;
            // Pairs with SetTimeOutLow in buttonOK_Click and buttonCancel_Click.
            FormMainPanel.SetTimeOutHigh();
            // DeltaY is stored as an index; values outside 0..8 fall back to index 3.
            i = 3;
            if (!string.IsNullOrEmpty(Settings.Default.DeltaY))
            {
                // int.Parse throws on text that is not a number, which would stop the constructor
                // here.
                i = int.Parse(Settings.Default.DeltaY);
            }
            if (i >= 0 && i < 9)
            {
                comboDeltaY.SelectedIndex = i;
            }
            else
            {
                comboDeltaY.SelectedIndex = 3;
            }
            // select button type
            ShowSwitchHapticWinType();
            // Copied early because the sizes and steps below need it; DrawEvaluationWindows reads
            // the range window again later.
            mRangeWindow.BottomRight = CurrDevice.Evaluation.RangeWindow.BottomRight;
            mRangeWindow.TopLeft = CurrDevice.Evaluation.RangeWindow.TopLeft;
            // Default auto-window size: comboDeltaY percent of the range window width and height.
            // The Y span is TopLeft.Y minus BottomRight.Y because the top has the larger value.
            mRangeXDiff = (float)((mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X) * float.Parse(comboDeltaY.Text, IFP.DecimalPoint) * 0.01);
            mRangeYDiff = (float)((mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y) * float.Parse(comboDeltaY.Text, IFP.DecimalPoint) * 0.01);

            if (!string.IsNullOrEmpty(Settings.Default.WinSideStepWidthIndex))
            {
                // The setting is an index; int.Parse throws on non-numeric text, and a ComboBox
                // throws ArgumentOutOfRangeException for an index outside its items.
                comboWinSideStepWidth.SelectedIndex = int.Parse(Settings.Default.WinSideStepWidthIndex);
            }
            else
            {
                // Default when the setting is empty: the fourth entry of the step list.
                comboWinSideStepWidth.SelectedIndex = 3;
            }
            // Step for the side and move buttons: comboWinSideStepWidth percent of the range
            // window size, e.g. "1" on a width of 200 gives 2.
            mWinSideStepWidthX = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X);
            mWinSideStepWidthY = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y);

            // get previous curves
            if (!string.IsNullOrEmpty(Settings.Default.CurveBuffer))
            {
                string curveBuffer = Settings.Default.CurveBuffer;
                // The count is the number of parts minus one, which matches a list ending in ';':
                // "a;b;" splits into three parts and gives 2.
                string[] curveFiles = curveBuffer.Split(';');
                NumberOfCopyBufferCurves = curveFiles.Length - 1;
                if (NumberOfCopyBufferCurves > 0)
                {
                    // The button shows how many files are waiting, e.g. two entries give the text
                    // followed by " (2)".
                    this.buttonGetCurvesFromArchive.Enabled = true;
                    this.buttonGetCurvesFromArchive.Text = Resources.txt_CurvesFromArchiveBuffer + " (" + NumberOfCopyBufferCurves.ToString() + ")";
                }
            }
            else
            {
                // No buffered files: the import button is disabled and shows the plain caption.
                this.buttonGetCurvesFromArchive.Enabled = false;
                this.buttonGetCurvesFromArchive.Text = Resources.txt_CurvesFromArchiveBuffer;
            }

            // Set again because the settings parsing above may have changed the cursor through
            // control events.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Snapshot of the current parameter set, which buttonCancel_Click restores. It is
                // needed because windows are created, deleted and applied on the device while this
                // screen is open. A failed backup is ignored.
                FormMainPanel.BackupParameterSetToPCCache();
            }
            catch (Exception)
            {
            }

            // DrawAllToleranceWindows starts with RemoveAllAnnotations, so every caller draws the
            // evaluation windows after it, not before.
            DrawAllToleranceWindows();
            DrawEvaluationWindows();

            // These run after DrawEvaluationWindows, so at opening the labels show the unit
            // Description; every later ScaleGraphToRange call replaces them with the unit's
            // ToString text.
            mDiagram.YAxisLabel = CurrDevice.ChannelY.Scaling.PhysicalUnit.Description;
            mDiagram.XAxisLabel = CurrDevice.ChannelX.Scaling.PhysicalUnit.Description;

            // Restores the normal cursor once the screen is fully drawn.
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region methods

        /// <summary>
        /// Displays the settings of the requested tolerance window.
        /// </summary>
        private void ShowWindowProperties(int WinNumber)
        {
            // Stored before the guards, so a negative index is also kept as mToleranceWindowIndex.
            mToleranceWindowIndex = WinNumber;

            // A negative index is what the combo reports when nothing is selected; the boxes keep
            // their previous text.
            if (WinNumber < 0)
            {
                return;
            }

            // An empty list means no tolerance window exists, so there is nothing to show.
            if (comboBoxEvalWinName.Items.Count == 0)
            {
                return;
            }

            // Fetched on every call, so a precision change in FormMain shows the next time a
            // window is displayed.
            FmtStr_X = FormMainPanel.GetMeasValPrecisionFormatString(0);
            FmtStr_Y = FormMainPanel.GetMeasValPrecisionFormatString(1);

            // fill form
            comboBoxEvalWinName.SelectedIndex = WinNumber;
            // The combo position is used as the slot index into mToleranceWindows.
            // RefreshTolWinListBox lists tolerance slots only, so the two agree only while those
            // slots run from 0 upward without gaps.
            ValTopLeft_x.Text = mToleranceWindows[WinNumber].TopLeft.X.ToString(FmtStr_X);
            // Each corner is shown with the precision of its axis: X with FmtStr_X, Y with
            // FmtStr_Y.
            ValTopLeft_y.Text = mToleranceWindows[WinNumber].TopLeft.Y.ToString(FmtStr_Y);
            ValTopRight_x.Text = mToleranceWindows[WinNumber].TopRight.X.ToString(FmtStr_X);
            ValTopRight_y.Text = mToleranceWindows[WinNumber].TopRight.Y.ToString(FmtStr_Y);
            ValBottomLeft_x.Text = mToleranceWindows[WinNumber].BottomLeft.X.ToString(FmtStr_X);
            ValBottomLeft_y.Text = mToleranceWindows[WinNumber].BottomLeft.Y.ToString(FmtStr_Y);
            ValBottomRight_x.Text = mToleranceWindows[WinNumber].BottomRight.X.ToString(FmtStr_X);
            ValBottomRight_y.Text = mToleranceWindows[WinNumber].BottomRight.Y.ToString(FmtStr_Y);

            // The text boxes show the corner picked by the radio buttons, and the edit handlers
            // write back to that same corner.
            if (radioTopLeft.Checked)
            {
                // Copies the already formatted label text, so both places show the same rounded
                // value.
                textBoxXPos.Text = ValTopLeft_x.Text;
                textBoxYPos.Text = ValTopLeft_y.Text;
            }
            else if (radioTopRight.Checked)
            {
                textBoxXPos.Text = ValTopRight_x.Text;
                textBoxYPos.Text = ValTopRight_y.Text;
            }
            else if (radioBottomLeft.Checked)
            {
                textBoxXPos.Text = ValBottomLeft_x.Text;
                textBoxYPos.Text = ValBottomLeft_y.Text;
            }
            else if (radioBottomRight.Checked)
            {
                textBoxXPos.Text = ValBottomRight_x.Text;
                textBoxYPos.Text = ValBottomRight_y.Text;
            }
        }

        /// <summary>
        /// makes a local copy of device windows
        /// </summary>
        private void GetToleranceWindows()
        {
            // The count restarts at zero. When the device is not connected it stays zero and the
            // local arrays keep their previous contents.
            mNumberOfToleranceWindows = 0;
            // Nothing is read from a disconnected device.
            if (mDevice.IsConnected)
            {
                // An exception stops the loop part way; slots read before it keep the new values,
                // and the count covers only those.
                try
                {
                    for (uint c = 0; c < 9; c++)
                    {
                        // Slots that are not TOLERANCE keep the corners, name and mode stored
                        // locally before.
                        mWindowType[c] = mDevice.Evaluation.ToleranceWindows[c].WindowType;
                        // Only TOLERANCE slots are copied; the type itself is stored for every
                        // slot.
                        if ((mWindowType[c] == WindowTypes.TOLERANCE))
                        {
                            mXRelatives[c] = mDevice.Evaluation.ToleranceWindows[c].XRelative;
                            mToleranceWindows[c].BottomLeft = mDevice.Evaluation.ToleranceWindows[c].BottomLeft;
                            mToleranceWindows[c].BottomRight = mDevice.Evaluation.ToleranceWindows[c].BottomRight;
                            mToleranceWindows[c].TopLeft = mDevice.Evaluation.ToleranceWindows[c].TopLeft;
                            mToleranceWindows[c].TopRight = mDevice.Evaluation.ToleranceWindows[c].TopRight;
                            mToleranceWindows[c].Name = mDevice.Evaluation.ToleranceWindows[c].Name;
                            // Entry and exit sides travel with the corners; DrawQuadrangle uses
                            // them to mark the sides.
                            mToleranceWindows[c].Entry = mDevice.Evaluation.ToleranceWindows[c].EntrySides;
                            mToleranceWindows[c].Exit = mDevice.Evaluation.ToleranceWindows[c].ExitSides;
                            mWindowMode[c] = mDevice.Evaluation.ToleranceWindows[c].Mode;
                            if (mXRelatives[c])
                            {
                                // mHasRelativeWindows is set only here, and nothing in this form
                                // clears it.
                                mHasRelativeWindows = true;
                            }
                            // Counts TOLERANCE slots only, in slot order, regardless of where gaps
                            // are.
                            mNumberOfToleranceWindows += 1;
                        }
                    }
                }
                catch (Exception E)
                {
                }
            }
        }

        /// <summary>
        /// Upload tolerance windows to device. A failed write is shown and gives false.
        /// </summary>
        private bool SetToleranceWindows()
        {
            // A disconnected device writes nothing and still reports success.
            if (mDevice.IsConnected)
            {
                try
                {
                    // Writes every TOLERANCE slot, including ones the user did not touch, from the
                    // local copies.
                    for (uint c = 0; c < 9; c++)
                    {
                        // The window type is read back from the device, so only slots the device
                        // already holds as TOLERANCE are written. A window must be created on the
                        // device before local edits can reach it.
                        mWindowType[c] = (WindowTypes)mDevice.Evaluation.ToleranceWindows[c].WindowType;
                        if ((mWindowType[c] == WindowTypes.TOLERANCE))
                        {
                            // The casts turn the local corner points into the device point type.
                            mDevice.Evaluation.ToleranceWindows[c].XRelative = mXRelatives[c];
                            mDevice.Evaluation.ToleranceWindows[c].BottomLeft = (MP85Point)mToleranceWindows[c].BottomLeft;
                            mDevice.Evaluation.ToleranceWindows[c].BottomRight = (MP85Point)mToleranceWindows[c].BottomRight;
                            mDevice.Evaluation.ToleranceWindows[c].TopLeft = (MP85Point)mToleranceWindows[c].TopLeft;
                            mDevice.Evaluation.ToleranceWindows[c].TopRight = (MP85Point)mToleranceWindows[c].TopRight;
                            mDevice.Evaluation.ToleranceWindows[c].Name = mToleranceWindows[c].Name;
                            mDevice.Evaluation.ToleranceWindows[c].EntrySides = mToleranceWindows[c].Entry;
                            mDevice.Evaluation.ToleranceWindows[c].ExitSides = mToleranceWindows[c].Exit;
                            mDevice.Evaluation.ToleranceWindows[c].Mode = mWindowMode[c];
                        }
                    }
                }
                catch (Exception E)
                {
                    // The first failing slot ends the upload; slots before it have already been
                    // written.
                    MessageBox.Show(E.Message);
                    return false;
                }
            }
            // Also reached when no slot is a tolerance window.
            return true;
        }

        /// <summary>
        /// Creates a new default tolerance window
        /// </summary>
        private void CreateNewDefaultToleranceWindow(int WindowIndex, float XPos, float YPos, float WinWidth, float WinHeight)
        {
            // XPos and YPos give the centre. Example: centre (50, 20), width 10 and height 4 give
            // TopLeft (45, 22), TopRight (55, 22), BottomLeft (45, 18) and BottomRight (55, 18).
            MP85Point currPoint = new MP85Point();
            // Does nothing on a disconnected device, and the caller is not told.
            if (mDevice.IsConnected)
            {
                try
                {
                    // Create is followed by a 100 ms pause before the properties are set.
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].Create();
                    Thread.Sleep(100);
                    // Slot 0 is named "W1".
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].Name = "W" + (WindowIndex + 1).ToString();
                    // New windows start in WIN1 mode with Left entry and Right exit;
                    // AutoGenerateWindows then changes the sides of the first and last window.
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].Mode = Window.enMode.WIN1;
                    currPoint.Y = YPos + WinHeight / 2;
                    currPoint.X = XPos - WinWidth / 2;
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].TopLeft = currPoint;
                    currPoint.Y = YPos + WinHeight / 2;
                    currPoint.X = XPos + WinWidth / 2;
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].TopRight = currPoint;
                    currPoint.Y = YPos - WinHeight / 2;
                    currPoint.X = XPos - WinWidth / 2;
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].BottomLeft = currPoint;
                    currPoint.Y = YPos - WinHeight / 2;
                    currPoint.X = XPos + WinWidth / 2;
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].BottomRight = currPoint;
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].EntrySides = enSides.Left;
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].ExitSides = enSides.Right;
                    // Marked active because DrawAllToleranceWindows draws only active slots.
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].Active = true;
                    // Apply sends the window, then GetToleranceWindows refreshes the local copies
                    // from the device. Errors are swallowed, so the caller gets no signal.
                    mDevice.Evaluation.ToleranceWindows[WindowIndex].Apply();

                    GetToleranceWindows();
                }
                catch (Exception E)
                {
                }
            }
        }

        #endregion

        #region event handler

        /// <summary>
        /// Tolerance windows are uploaded to the device.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The combo positions are stored as text; the constructor parses them back as indices
            // on the next opening.
            Settings.Default.NumAutoWindows = comboBoxNumAutoEvalWindows.SelectedIndex.ToString();
            int i = comboDeltaY.SelectedIndex;
            Settings.Default.DeltaY = i.ToString();
            i = comboWinSideStepWidth.SelectedIndex;
            Settings.Default.WinSideStepWidthIndex = i.ToString();

            // Settings are saved and the configuration file backed up before the upload.
            Settings.Default.Save();
            // Runs after Save, so the backed-up configuration file already contains the new
            // settings.
            ConfigurationIO.BackupConfigurationFile();
            Cursor.Current = Cursors.WaitCursor;
            // Local edits reach the device here, followed by AlarmWindow.Apply. A failed write
            // keeps the screen open.
            if (!SetToleranceWindows())
                return;
            // Reached only after a successful upload; the alarm window is applied even if no
            // tolerance window changed.
            CurrDevice.Evaluation.AlarmWindow.Apply();

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Redraws from the local copies; exceptions from drawing are ignored so the screen
                // still closes.
                DrawAllToleranceWindows();
            }
            catch (Exception EX)
            {
            }
            // Lets the other monitors pick up the windows just written to the device.
            FormMainPanel.UpdateAllMonitors();
            // The switching operation count on the easy monitor is reset before the operations are
            // read again.
            FormMainPanel.userControlMULTIMonitor1.EasyMonitor.mSwitchingOperationsCount = 0;
            FormMainPanel.userControlMULTIMonitor1.EasyMonitor.UpdateSwitchingOperations();

            Cursor.Current = Cursors.Default;
            // Undoes the SetTimeOutHigh call from the constructor before the screen is closed.
            FormMainPanel.SetTimeOutLow();
            // The touch keyboard is hidden so it does not stay over the next screen.
            TouchKey.Visible = false;
            // Restores the timeout saved in the constructor.
            TouchNavi.TimeoutInMs = (int)mTimeoutBuffer;
            Cursor.Current = Cursors.Default;
            // Closes only after the upload, monitor updates and timeout restore have finished.
            Close();
        }

        /// <summary>
        /// Retore previous parameter set from PC-cache.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // A failing restore is ignored; the screen closes in any case.
            try
            {
                // Returns the device to the snapshot taken in the constructor; local edits are
                // dropped with the form.
                FormMainPanel.RestoreParameterSetFromPCCache();
            }
            catch (Exception EX)
            {
            }
            // Same closing steps as OK, without saving settings or uploading windows.
            FormMainPanel.SetTimeOutLow();
            TouchKey.Visible = false;
            TouchNavi.TimeoutInMs = (int)mTimeoutBuffer;
            Close();
        }

        /// <summary>
        /// Opens the host's help for this screen.
        /// </summary>
        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            FormMainPanel.ShowHelp(this);
        }
        #endregion

        #region Graphics methods

        /// <summary>
        /// Draws the measuring and alarm windows.
        /// </summary>
        private void DrawEvaluationWindows()
        {
            // Without a current device nothing is drawn and the graph is not rescaled.
            if (this.CurrDevice != null)
            {
                mProcessState = CurrDevice.Process.State;
                // The alarm and range windows are read fresh from the device each time, so
                // mRangeWindow is current when ScaleGraphToRange uses it.
                mAlarmWindow.BottomRight = CurrDevice.Evaluation.AlarmWindow.BottomRight;
                mAlarmWindow.TopLeft = CurrDevice.Evaluation.AlarmWindow.TopLeft;

                mAlarmWindow.Name = Resources.ALARMWINDOW;

                mRangeWindow.BottomRight = CurrDevice.Evaluation.RangeWindow.BottomRight;
                mRangeWindow.TopLeft = CurrDevice.Evaluation.RangeWindow.TopLeft;
                mRangeWindow.Name = Resources.RANGEWINDOW;

                // Alarm window in red and range window in blue, each as a rectangle from its top
                // left to bottom right corner and labelled with the resource text.
                mDiagram.DrawRectangle(mAlarmWindow.TopLeft, mAlarmWindow.BottomRight, Color.Red, mAlarmWindow.Name);
                mDiagram.DrawRectangle(mRangeWindow.TopLeft, mRangeWindow.BottomRight, Color.Blue, mRangeWindow.Name);

                // Rescaling comes after drawing so the axes follow the range window just read.
                ScaleGraphToRange();
            }
        }

        /// <summary>
        /// Redraws every active TOLERANCE slot from the local copies, plus haptic force lines and
        /// the relative axis. Because it clears all annotations first, switching triangles and
        /// evaluation windows must be drawn again afterwards.
        /// </summary>
        private void DrawAllToleranceWindows()
        {
            mDiagram.RemoveAllAnnotations();

            uint i;

            // X-relative windows are drawn shifted by the process X offset; without relative
            // windows no shift is applied.
            float relativeOffsetX;
            if (mHasRelativeWindows)
            {
                // One offset read from the device serves all relative windows in this pass.
                relativeOffsetX = mDevice.Process.OffsetX;
            }
            else
            {
                relativeOffsetX = 0;
            }

            // Slots are checked by index 0 to 8, independent of the combo order.
            for (i = 0; i < 9; i++)
            {
                // Active and UseInTotalResult come from the device worker's windows, while the
                // type and corners come from the local copies.
                if ((CurrDeviceWorker.Device.Evaluation.ToleranceWindows[i].Active && mWindowType[i] == WindowTypes.TOLERANCE))
                {
                    System.Drawing.Color winColor;
                    // Works on a clone, so the offset shift never reaches mToleranceWindows.
                    Quadrangle currWin = (Quadrangle)mToleranceWindows[i].Clone();
                    if (mXRelatives[i])
                    {
                        winColor = Color.Green;
                        currWin.BottomLeft.X += relativeOffsetX;
                        currWin.BottomRight.X += relativeOffsetX;
                        currWin.TopLeft.X += relativeOffsetX;
                        currWin.TopRight.X += relativeOffsetX;
                    }
                    else
                    {
                        winColor = Color.Black;
                    }
                    // Grey for windows excluded from the total result overrides the green or black
                    // colour.
                    if (!CurrDeviceWorker.Device.Evaluation.ToleranceWindows[i].UseInTotalResult)
                    {
                        winColor = Color.LightGray;
                    }
                    // Labels show the 1-based slot and the name, e.g. slot 0 named W1 is labelled
                    // "1 - W1".
                    mDiagram.DrawQuadrangle(currWin.TopLeft, currWin.TopRight, currWin.BottomLeft, currWin.BottomRight, winColor, (i + 1) + " - " + currWin.Name, currWin.Entry, currWin.Exit);

                    // Haptic windows get two zigzag lines across the top edge's X span, at
                    // SwitchForceMin and SwitchBackForceMax read from the device.
                    if ((mWindowMode[i] & Window.enMode.Haptic) != 0)
                    {
                        SELDAVIK.Common.Types.Point[] switchLine = new SELDAVIK.Common.Types.Point[2];
                        // The force levels come from the device object, not from the local copy,
                        // so unsaved edits do not move them.
                        float switchforceMin = mDevice.Evaluation.ToleranceWindows[i].SwitchForceMin;
                        switchLine[0] = new SELDAVIK.Common.Types.Point(currWin.TopLeft.X, switchforceMin);
                        switchLine[1] = new SELDAVIK.Common.Types.Point(currWin.TopRight.X, switchforceMin);
                        mDiagram.DrawZigZagLine(ref switchLine, winColor);

                        float switchforceMax = mDevice.Evaluation.ToleranceWindows[i].SwitchBackForceMax;
                        switchLine[0] = new SELDAVIK.Common.Types.Point(currWin.TopLeft.X, switchforceMax);
                        switchLine[1] = new SELDAVIK.Common.Types.Point(currWin.TopRight.X, switchforceMax);
                        mDiagram.DrawZigZagLine(ref switchLine, winColor);
                    }
                }
            }

            // A second X axis shows the same range minus the offset, labelled as relative.
            if(mHasRelativeWindows)
            {
                // Uses the current chart X limits, so the relative axis must be set after the
                // range is known; ScaleGraphToRange sets it again after rescaling.
                mDiagram.SetTXAxis(mDiagram.XRangeMin - relativeOffsetX, mDiagram.XRangeMax - relativeOffsetX, mDevice.ChannelX.Scaling.PhysicalUnit.ToString() + "(" + Resources.RELATIVE + ")");
            }
        }

        /// <summary>
        /// Scales both axes to the range window plus a margin, resets the axis labels to the unit
        /// text, and adds the relative X axis when needed.
        /// </summary>
        private void ScaleGraphToRange()
        {
            try
            {
                double newo;
                double newu;
                double delta;

                // Adds 10 % of the range window on each side. Example: X 0..200 gives -20..220.
                delta = mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X;
                newu = mRangeWindow.TopLeft.X - delta * 0.1;
                newo = mRangeWindow.BottomRight.X + delta * 0.1;
                mDiagram.SetRangeX(newu, newo);

                // Y runs from BottomRight up to TopLeft. Example: Y 0..100 gives -10..110.
                delta = mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y;
                newu = mRangeWindow.BottomRight.Y - delta * 0.1;
                newo = mRangeWindow.TopLeft.Y + delta * 0.1;
                mDiagram.SetRangeY(newu, newo);
                // Overwrites the Description labels set at the end of the constructor.
                mDiagram.XAxisLabel = CurrDevice.ChannelX.Scaling.PhysicalUnit.ToString();
                mDiagram.YAxisLabel = CurrDevice.ChannelY.Scaling.PhysicalUnit.ToString();

                if (mHasRelativeWindows)
                {
                    // Same shift as DrawAllToleranceWindows, read again from the device.
                    double relativeOffsetX = mDevice.Process.OffsetX;
                    mDiagram.SetTXAxis(mDiagram.XRangeMin - relativeOffsetX, mDiagram.XRangeMax - relativeOffsetX, mDevice.ChannelX.Scaling.PhysicalUnit.ToString() + "(" + Resources.RELATIVE + ")");
                }
            }
            catch (System.Exception ex)
            {
                // Failures are shown to the user in a dialog rather than thrown.
                FormQuestionDialog QD;
                QD = new FormQuestionDialog(ex.Message);
                QD.ShowDialog(null);
            }
        }

        /// <summary>
        /// Lets the chart choose its own ranges and resets the axis labels to the unit text;
        /// exceptions are ignored.
        /// </summary>
        private void AutoscaleGraph()
        {
            try
            {
                mDiagram.AutoScale();
                mDiagram.XAxisLabel = CurrDevice.ChannelX.Scaling.PhysicalUnit.ToString();
                mDiagram.YAxisLabel = CurrDevice.ChannelY.Scaling.PhysicalUnit.ToString();
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds TolWindowCount windows from the listed curves: it finds the X span shared by all
        /// curves, resamples them, bins their points by X, places one window per bin at 20 % of its
        /// Y span, and rebuilds the device windows. The CreateNew argument is not read.
        /// </summary>
        private void AutoGenerateWindows(bool CreateNew)
        {
            uint p;
            int i, m, n, k, l;
            int j = 0, q = 0, r=0;
            double operatingForce;
            // The per-curve extremes start at the opposite limits so the first point sets both.
            float xMax = float.MinValue;
            float xMin = float.MaxValue;
            float x, y, x1, y1;
            // The common span starts wide open: the minimum at float.MinValue and the maximum at
            // float.MaxValue, so the first non-empty curve narrows both.
            float plotRangeXMin = float.MinValue;
            float plotRangeXMax = float.MaxValue;
            float windowPosX;
            float windowPosY;
            float winHeight;
            float[] minY;
            float[] maxY;
            float[,] newXPlotData;
            float[,] newYPlotData;
            int[] nc;
            // Bin width along X, and also the base of the resampling step.
            float deltaX = 0;
            SELDAVIK.Common.Types.Point pp, pp1;
            FormQuestionDialog QD;

            // Auto generation needs at least one curve in the grid.
            if (dataGridCurves.Rows.Count == 0)
            {
                // Shown on this form, and no device window is touched.
                QD = new FormQuestionDialog(Resources.txt_ERROR_AT_LEAST_ONE_CURVE);
                QD.ShowDialog(this);
                return;
            }

            // An empty count keeps the previous TolWindowCount, which the constructor set to the
            // number of tolerance windows read from the device.
            if (comboBoxNumAutoEvalWindows.Text != "")
            {
                // The displayed item text is parsed as the count, unlike the settings, which store
                // the position.
                TolWindowCount = int.Parse(comboBoxNumAutoEvalWindows.Text);
            }
            pp = new SELDAVIK.Common.Types.Point();
            pp1 = new SELDAVIK.Common.Types.Point();
            // find min and max y values in areas, scaled by area count

            XData = new float[MAXCURVEPOINTS];
            // Fresh arrays are created here; the Initialize calls further down leave their length
            // unchanged.
            YData = new float[MAXCURVEPOINTS];
            // comboDeltaY holds a percentage and d is the fraction, e.g. "5" gives 0.05.
            float d = float.Parse(comboDeltaY.Text, IFP.DecimalPoint) * 0.01f;
            mRangeXDiff = (float)((mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X) * d);
            mRangeYDiff = (float)((mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y) * d);

            // Narrows plotRangeXMin/Max to the X span covered by every curve: the largest
            // per-curve minimum and the smallest per-curve maximum. Empty plots are skipped so
            // they cannot collapse the span.
            for (i = 0; i < dataGridCurves.Rows.Count; i++)
            {
                xMin = float.MaxValue;
                xMax = float.MinValue;
                // The plot behind a row is found through cell 2.
                n = (int)dataGridCurves.Rows[i].Cells[2].Value;
                // Scans every point of the plot named by the row to find that curve's X extremes.
                for (m = 0; m < mDiagram.Plots[n].PointCount; m++)
                {
                    pp = mDiagram.Plots[n].GetPoint((uint)m);
                    x = (float)pp.X;

                    if (xMin > x)
                    {
                        xMin = x;
                    }
                    if (xMax < x)
                    {
                        xMax = x;
                    }
                }

                if(mDiagram.Plots[n].PointCount > 0)
                {
                    if (xMin > plotRangeXMin)
                    {
                        plotRangeXMin = xMin;
                    }
                    if (xMax < plotRangeXMax)
                    {
                        plotRangeXMax = xMax;
                    }
                }


            }
            // The first pass spaces TolWindowCount centres across the X span common to all curves.
            // The end is then pulled back by a tenth of that spacing, and the start is pushed in
            // by 2 % of the span. Example: a span of 0..100 with 5 windows gives deltaX 25, end
            // 97.5, start 2, and a final deltaX of (97.5 - 2) / 4 = 23.875. Math.Max(1, ...) keeps
            // a single window from dividing by zero.
            deltaX = (plotRangeXMax - plotRangeXMin) / Math.Max(1, TolWindowCount - 1);
            operatingForce = (double)plotRangeXMax - 0.1 * deltaX;
            plotRangeXMin = (float)(plotRangeXMin + (plotRangeXMax - plotRangeXMin) * 0.02);
            plotRangeXMax = (float)operatingForce;
            deltaX = (plotRangeXMax - plotRangeXMin) / Math.Max(1, TolWindowCount - 1);


            // q is the largest point count among the plots named in the grid's plot index column
            // (cell 2).
            for (i = 0; i < dataGridCurves.Rows.Count; i++)
            {
                n = (int)dataGridCurves.Rows[i].Cells[2].Value;
                // Runs over the same rows as the resampling below, so q bounds every curve it
                // reads.
                q = Math.Max((int)mDiagram.Plots[n].PointCount, q);
            }

            // Each row is sized for four times the longest listed curve plus eight entries per
            // window. Index 0 holds each curve's first point.
            newXPlotData = new float[dataGridCurves.Rows.Count + 1, q * 4 + 8 * TolWindowCount + 1];
            // One spare row beyond the number of curves; the arrays are indexed by grid row, not
            // by plot number.
            newYPlotData = new float[dataGridCurves.Rows.Count + 1, q * 4 + 8 * TolWindowCount + 1];
            // After the preceding loop, i equals dataGridCurves.Rows.Count, so nc has one entry
            // per listed curve.
            nc = new int[i];
            // Resamples each listed curve into newXPlotData/newYPlotData so that stored points lie
            // no more than deltaX / 4 apart in X. Each bin of width deltaX then receives points
            // even where the measured curve has wide gaps.
            for (i = 0; i < dataGridCurves.Rows.Count; i++)
            {
                r = 0;
                n = (int)dataGridCurves.Rows[i].Cells[2].Value;
                // The first point is stored at index 0 before the segment loop, which then stores
                // only segment end or interpolated points.
                pp = mDiagram.Plots[n].GetPoint(0);
                x = (float)pp.X;
                y = (float)pp.Y;
                newXPlotData[i, 0] = x;
                newYPlotData[i, 0] = y;
                // Walks the segments from point m to point m + 1; a plot with fewer than two
                // points has no segment.
                for (m = 0; m < System.Math.Max((int)mDiagram.Plots[n].PointCount - 1, 0); m++)
                {
                    pp = mDiagram.Plots[n].GetPoint(((uint)m));
                    pp1 = mDiagram.Plots[n].GetPoint(((uint)m) + 1);

                    x = (float)pp.X;
                    y = (float)pp.Y;
                    x1 = (float)pp1.X;
                    y1 = (float)pp1.Y;
                    // A segment shorter than a quarter bin is kept as measured, and only its end
                    // point is stored.
                    if (Math.Abs(x1 - x) < (deltaX / 4))
                    {
                        // r counts points stored for this curve after index 0.
                        r += 1;
                        newXPlotData[i, r] = x1;
                        newYPlotData[i, r] = y1;
                        continue;
                    }
                    float stepX;
                    if ((x1 - x) > 0)
                    {
                        stepX = deltaX / 4;
                    }
                    else
                    {
                        stepX = -deltaX / 4;
                    }
                    // Wider segments are replaced by linearly interpolated points at steps of
                    // deltaX / 4, and the segment end itself is not stored. Example: deltaX 20 and
                    // a segment from x 0 to 12 give stepX 5 and Truncate(12 / 5) = 2 points, at x
                    // 5 and 10. stepX carries the sign of the segment, so the quotient is positive
                    // for rising and falling segments alike.
                    for (k = 1; k <= (Math.Abs(Math.Truncate((x1 - x) / stepX))); k++)
                    {
                        r++;
                        newXPlotData[i, r] = x + stepX * k;
                        // Example: a segment from (0, 0) to (12, 24) with stepX 5 gives y 10 at x
                        // 5 and y 20 at x 10.
                        newYPlotData[i, r] = y + stepX * k * (y1 - y) / (x1 - x);
                    }
                }
                // nc[i] is the last index written for curve i. j keeps the largest value over all
                // curves and sizes minY/maxY.
                nc[i] = r;
                // j is the largest stored index over all curves and becomes the length of minY and
                // maxY.
                j = Math.Max(j, r);
            }

            // The arrays are sized by the resampled point count, while only bins 0 to
            // TolWindowCount - 1 are written.
            minY = new float[j];
            maxY = new float[j];
            XData.Initialize();
            YData.Initialize();
            // float.MaxValue and float.MinValue mark bins that no point has reached.
            for (p = 0; p < minY.Length; p++)
            {
                minY[p] = float.MaxValue;
                maxY[p] = float.MinValue;
            }

            for (i = 0; i < dataGridCurves.Rows.Count; i++)
            {
                n = (int)dataGridCurves.Rows[i].Cells[2].Value;
                // Each curve contributes its resampled points from index 0 up to but not including
                // nc[i].
                for (m = 0; m < nc[i]; m++)
                {
                    x = (float)newXPlotData[i, m];
                    y = (float)newYPlotData[i, m];
                    // Bin index of the point. The int cast truncates toward zero, so x values up
                    // to one deltaX left of plotRangeXMin also land in bin 0. Points further left,
                    // or in bin TolWindowCount and above, are ignored.
                    k = (int)((x - plotRangeXMin) / deltaX);
                    if ((k >= 0) && ((k < TolWindowCount)))
                    {
                        // Each bin keeps the highest and lowest Y seen across all curves.
                        maxY[k] = System.Math.Max(maxY[k], y);
                        minY[k] = System.Math.Min(minY[k], y);
                    }
                }
            }
            // Create new tolerance window

            for (l = 0; l < 1; l++)
            {
                // Existing device windows are removed first, so slots 0..TolWindowCount-1 are
                // created from scratch.
                DeleteAllTolWindows();
                // create default tolerance windows

                for (p = 0; p < 9; p++)
                {
                    // Local types are cleared; GetToleranceWindows later fills them again from the
                    // device.
                    mWindowType[p] = WindowTypes.NOWINDOW;
                }
                // Windows are created in slots 0 to TolWindowCount - 1, one per bin in the same
                // order.
                for (k = 0; k < TolWindowCount; k++)
                {
                    // Centres are spaced evenly from plotRangeXMin to plotRangeXMax, so the first
                    // window sits on the start and the last on the end. With the numbers above the
                    // centres are 2, 25.875, 49.75, 73.625 and 97.5.
                    windowPosX = (float)(plotRangeXMin + k * (plotRangeXMax - plotRangeXMin) / Math.Max(1, TolWindowCount - 1));
                    // The centre height is 20 % of the bin's Y span above its minimum. Example:
                    // minY 10 and maxY 60 give 20.
                    windowPosY = minY[k] + (maxY[k] - minY[k]) * 0.2f;
                    // Steps back through earlier bins, taking minY[k - m], until the value is
                    // neither of the two marker values.
                    for (m = 0; m < TolWindowCount; m++)
                    {
                        if ((windowPosY!=float.MinValue && windowPosY!=float.MaxValue))
	                    {
                    		break;
	                    }
                        windowPosY = minY[k - m];
                    }
                    // Every automatic window has the same size: comboDeltaY percent of the range
                    // window width and height. Example: a range of X 0..200 with "5" gives a width
                    // of 10.
                    CreateNewDefaultToleranceWindow(k, windowPosX, windowPosY, mRangeXDiff, mRangeYDiff);
                    // Set on the device objects after each creation, on top of what
                    // CreateNewDefaultToleranceWindow applied.
                    mDevice.Evaluation.ToleranceWindows[k].EntrySides = enSides.Left;
                    mDevice.Evaluation.ToleranceWindows[k].ExitSides = enSides.Right;
                }
                // The first window gets no entry side and the last no exit side. The windows in
                // between enter left and exit right.
                mDevice.Evaluation.ToleranceWindows[0].EntrySides = enSides.None;
                mDevice.Evaluation.ToleranceWindows[0].ExitSides = enSides.Right;
                mDevice.Evaluation.ToleranceWindows[TolWindowCount - 1].EntrySides = enSides.Left;
                mDevice.Evaluation.ToleranceWindows[TolWindowCount - 1].ExitSides = enSides.None;
                // GetToleranceWindows copies the side settings just made on the device objects
                // into the local arrays, and SetToleranceWindows writes the local arrays back to
                // the device.
                GetToleranceWindows();
                SetToleranceWindows();
            }
            // The new windows are drawn, then the evaluation windows, which also rescale the
            // graph.
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Generates the tolerance windows automatically from the listed curves.
        /// </summary>
        private void button_AutoGenerateWindows(object sender, EventArgs e)
        {
            // The wait cursor and animation stay on until generation and the list refresh have
            // finished.
            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
            AutoGenerateWindows(true);
            // Rebuilds the combo from the new device windows and selects the first entry.
            RefreshTolWinListBox();
            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
        }

        /// <summary>
        /// Shows the selected entry's corners first and then sets the window type combo from its
        /// mode bits.
        /// </summary>
        private void comboBoxEvalWinName_SelectedIndexChanged(object sender, EventArgs e)
        {
            int WinNumber = comboBoxEvalWinName.SelectedIndex;
            ShowWindowProperties(WinNumber);
            ShowSwitchHapticWinType();
        }

        /// <summary>
        /// Refreshes the position boxes to show the corner chosen by the radio buttons.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            int WinNumber = comboBoxEvalWinName.SelectedIndex;
            ShowWindowProperties(WinNumber);
        }

        /// <summary>
        /// Recalculates the adjustment parameters for
        /// upper and lower window sides.
        /// </summary>
        private void ChangeWinSideValues_Click(object sender, EventArgs e)
        {
            // The step is recomputed on every click from the current combo value. Each button
            // moves both corners of one side, and the change stays local until a refresh or OK
            // uploads it.
            mWinSideStepWidthX = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X);
            mWinSideStepWidthY = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y);

            // Y grows upward here, so Dec lowers a side and Inc raises it; on X, Dec moves a side
            // left and Inc moves it right.
            if (sender == WinTopDec)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y -= mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y -= mWinSideStepWidthY;
            }
            else if (sender == WinTopInc)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y += mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y += mWinSideStepWidthY;
            }
            else if (sender == WinBottomDec)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y -= mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y -= mWinSideStepWidthY;
            }
            else if (sender == WinBottomInc)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y += mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y += mWinSideStepWidthY;
            }
            else if (sender == WinLeftDec)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X -= mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X -= mWinSideStepWidthX;
            }
            else if (sender == WinLeftInc)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X += mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X += mWinSideStepWidthX;
            }
            else if (sender == WinRightDec)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.X -= mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X -= mWinSideStepWidthX;
            }
            else if (sender == WinRightInc)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.X += mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X += mWinSideStepWidthX;
            }
            // Shows the new corners and redraws, so the window moves on screen before anything
            // reaches the device.
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Recalculates the adjustment parameters for
        /// movement of window as whole.
        /// </summary>
        private void MoveWindow_Click(object sender, EventArgs e)
        {
            // Same step as the side buttons, applied to all four corners so the window keeps its
            // shape.
            mWinSideStepWidthX = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X);
            mWinSideStepWidthY = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y);

            // Down and Left subtract the step, Up and Right add it, on all four corners.
            if (sender == btWinMoveDown)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y -= mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y -= mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y -= mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y -= mWinSideStepWidthY;
            }
            else if (sender == btWinMoveUp)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y += mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y += mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y += mWinSideStepWidthY;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y += mWinSideStepWidthY;
            }
            else if (sender == btWinMoveLeft)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X -= mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].TopRight.X -= mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X -= mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X -= mWinSideStepWidthX;
            }
            else if (sender == btWinMoveRight)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X += mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].TopRight.X += mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X += mWinSideStepWidthX;
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X += mWinSideStepWidthX;
            }
            // Same refresh sequence as the side buttons.
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Generates a new tolerance window with
        /// a free position within the range window.
        /// There will be no window generated if there are
        /// already nine windows.
        /// </summary>
        private void btnGenerateNewEvalWindow_Click(object sender, EventArgs e)
        {
            // Starts the animation before any device access; it is turned off again at the end.
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
            int i, m, n;
            float plotRangeXMin = float.MaxValue;
            float plotRangeXMax = float.MinValue;
            float dataMax = float.MinValue;
            float dataMin = float.MaxValue;
            float x, y;
            float dataMinX = float.MaxValue;
            float dataMaxX = float.MinValue;
            float dataMaxY = float.MinValue;
            float dataMinY = float.MaxValue;
            SELDAVIK.Common.Types.Point pp;

            // Random centre inside the range window. It is replaced below by one inside the
            // curves' bounding box when any curve has points.
            Random r = new Random();
            // Each coordinate uses its own random fraction between 0 and 1, e.g. 0.5 puts the
            // centre in the middle of that axis.
            float rnd = (float)r.NextDouble();
            float windowPosX = (float)(mRangeWindow.TopLeft.X + ((mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X) * rnd));
            rnd = (float)r.NextDouble();
            float windowPosY = (float)(mRangeWindow.BottomRight.Y + ((mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y) * rnd));

            // Sizing fraction from comboDeltaY, e.g. "5" gives 0.05 of the range window width and
            // height.
            float d = (float.Parse(comboDeltaY.Text, IFP.DecimalPoint) * 0.01f);

            Cursor.Current = Cursors.WaitCursor;
            // Refreshes the local copies before the free slot is searched.
            GetToleranceWindows();

            dataMaxX = float.MinValue;
            dataMinX = float.MaxValue;
            dataMaxY = float.MinValue;
            dataMinY = float.MaxValue;
            // Collects the bounding box of all listed curves, skipping plots without points.
            for (i = 0; i < dataGridCurves.Rows.Count; i++)
            {
                plotRangeXMin = float.MaxValue;
                plotRangeXMax = float.MinValue;
                dataMin = float.MaxValue;
                dataMax = float.MinValue;
                n = (int)dataGridCurves.Rows[i].Cells[2].Value;
                for (m = 0; m < mDiagram.Plots[n].PointCount; m++)
                {
                    pp = mDiagram.Plots[n].GetPoint((uint)m);
                    x = (float)pp.X;
                    y = (float)pp.Y;
                    if (plotRangeXMin > x)
                    {
                        plotRangeXMin = x;
                    }
                    if (plotRangeXMax < x)
                    {
                        plotRangeXMax = x;
                    }
                    if (dataMin > y)
                    {
                        dataMin = y;
                    }
                    if (dataMax < y)
                    {
                        dataMax = y;
                    }
                }
                if(mDiagram.Plots[n].PointCount > 0)
                {
                    if (plotRangeXMin < dataMinX)
                    {
                        dataMinX = plotRangeXMin;
                    }
                    if (plotRangeXMax > dataMaxX)
                    {
                        dataMaxX = plotRangeXMax;
                    }
                    if (dataMin < dataMinY)
                    {
                        dataMinY = dataMin;
                    }
                    if (dataMax > dataMaxY)
                    {
                        dataMaxY = dataMax;
                    }
                }

            }

            // Both extremes unchanged means no curve had a point.
            if (dataMaxX != float.MinValue && dataMinX != float.MaxValue)
            {
                // Example: curves spanning X 10..90 and a fraction of 0.25 give a centre X of 30.
                rnd = (float)r.NextDouble();
                windowPosX = (float)(dataMinX + ((dataMaxX - dataMinX) * rnd));

                rnd = (float)r.NextDouble();
                windowPosY = (float)(dataMinY + ((dataMaxY - dataMinY) * rnd));
            }

            // max. number of tolerance windows
            for (m = 0; m < 9; m++)
            {
                // The first free slot is the first one that is not a tolerance window or has an
                // empty name. m reaches 9 only when all nine slots are taken.
                if (mDevice.Evaluation.ToleranceWindows[m].WindowType != SELDAVIK.MP85AToolkit.WindowTypes.TOLERANCE)
                {
                    break;
                }
                // A tolerance window with an empty name also counts as free.
                string TolName = mDevice.Evaluation.ToleranceWindows[m].Name;
                if (TolName == "")
                {
                    break;
                }
            }
            if (m >= 9)
            {
                FormQuestionDialog QD;
                QD = new FormQuestionDialog(Resources.txt_Warning, Resources.txt_TooManyWindows, System.Drawing.Color.Red);
                QD.ShowDialog();
                // Cancel on the warning aborts.
                if (QD.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Same sizing percentage as auto generation, applied to the range window.
            CreateNewDefaultToleranceWindow(m, windowPosX, windowPosY, d * (float)(mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X), d * (float)(mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y));

            // Re-reads the device and rebuilds the list, then draws; the list refresh selects the
            // first entry.
            GetToleranceWindows();
            RefreshTolWinListBox();
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
            RefreshTolWinListBox();
            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
        }

        /// <summary>
        /// Deletes the selected window on the device after a confirmation, then re-reads and
        /// redraws.
        /// </summary>
        private void btnDeleteTolWindow_Click(object sender, EventArgs e)
        {
            int WinNumber;
            FormQuestionDialog QD;
            // Only Cancel on the warning keeps the window.
            QD = new FormQuestionDialog(Resources.txt_Warning, Resources.txt_DeleteWarning, System.Drawing.Color.Red);
            QD.ShowDialog();
            if (QD.DialogResult == DialogResult.Cancel)
            {
                return;
            }
            // The combo position is used as the device slot index. The window is deleted on the
            // device at once, not on OK.
            WinNumber = comboBoxEvalWinName.SelectedIndex;
            if (WinNumber < 0)
            {
                return;
            }
            // Deleted on the device at once; Cancel on the screen can only bring it back through
            // the parameter set backup.
            mDevice.Evaluation.ToleranceWindows[WinNumber].Delete();
            GetToleranceWindows();
            RefreshTolWinListBox();
            // Clears the chart annotations before the device is read again and everything is
            // redrawn.
            mDiagram.RemoveAllAnnotations();

            GetToleranceWindows();
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
            RefreshTolWinListBox();
        }

        /// <summary>
        /// Removes every tolerance window on the device, first slot 1 in a loop and then the other
        /// slots from 8 down to 0.
        /// </summary>
        private void DeleteAllTolWindows()
        {
            // Slot 1 is deleted repeatedly for as long as the device still reports a tolerance
            // window there after Delete.
            while (mDevice.Evaluation.ToleranceWindows[1].WindowType == WindowTypes.TOLERANCE)
            {
                mDevice.Evaluation.ToleranceWindows[1].Delete();
            }
            // The remaining slots are then cleared from 8 down to 0, with a 50 ms pause after each
            // delete.
            for (int i = 8; i >= 0; i--)
            {
                if (mDevice.Evaluation.ToleranceWindows[i].WindowType == WindowTypes.TOLERANCE)
                {
                    mDevice.Evaluation.ToleranceWindows[i].Delete();
                    Thread.Sleep(50);
                }
            }
            // The combo is rebuilt from the now empty device list.
            RefreshTolWinListBox();
        }

        /// <summary>
        /// Rebuilds the window combo from the device, not from the local arrays, listing TOLERANCE
        /// slots in slot order.
        /// </summary>
        private void RefreshTolWinListBox()
        {
            string TolName = "";
            // Clearing the items resets the selection; the first entry is selected again below
            // when any exists.
            comboBoxEvalWinName.Items.Clear();
            for (uint i = 0; i < 9; i++)
            {
                if (mDevice.Evaluation.ToleranceWindows[i].WindowType == WindowTypes.TOLERANCE)
                {
                    TolName = mDevice.Evaluation.ToleranceWindows[i].Name;
                    // Unnamed tolerance windows are named on the device as "Window" plus the
                    // 0-based slot, which differs from the "W" plus 1-based slot used at creation.
                    if (TolName == "")
                    {
                        mDevice.Evaluation.ToleranceWindows[i].Name = "Window" + i.ToString();
                    }
                    comboBoxEvalWinName.Items.Add(mDevice.Evaluation.ToleranceWindows[i].Name);
                }
            }
            if (comboBoxEvalWinName.Items.Count > 0)
            {
                // Raises SelectedIndexChanged when the index changes, which loads the corners and
                // window type of the first entry.
                comboBoxEvalWinName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Opens the second settings panel for the selected window, after committing the current
        /// edits to the device.
        /// </summary>
        private void btnAdvancedSettings_Click(object sender, EventArgs e)
        {
            int WinNumber = comboBoxEvalWinName.SelectedIndex;

            // Commits the corner being edited to the device before FormWindowSettings2 reads the
            // window.
            buttonRefreshAll_Click(null, null);
            // The new panel receives this form and the combo position of the selected window.
            FormWindowSettings2 FormWindowSettingsPanel = new FormWindowSettings2(FormMainPanel, this, WinNumber);
            // cbWindowType index 1 is switch mode, 2 is haptic and anything else is plain, the
            // same mapping as SetSwitchHapticWinType.
            if (cbWindowType.SelectedIndex == 1)
            {
                FormWindowSettingsPanel.tabItemHaptic.Visible = false;
                FormWindowSettingsPanel.tabItemSwitch.Visible = true;
                FormWindowSettingsPanel.tabItem0.Visible = false;
                FormWindowSettingsPanel.btEntry_Top.Enabled = true;
                FormWindowSettingsPanel.btEntry_Bottom.Enabled = true;
            }
            else if (cbWindowType.SelectedIndex == 2)
            {
                FormWindowSettingsPanel.tabItemHaptic.Visible = true;
                FormWindowSettingsPanel.tabItemSwitch.Visible = false;
                FormWindowSettingsPanel.tabItem0.Visible = true;
                FormWindowSettingsPanel.btEntry_Top.Enabled = false;
                FormWindowSettingsPanel.btEntry_Bottom.Enabled = false;
            }
            else
            {
                FormWindowSettingsPanel.tabItemHaptic.Visible = false;
                FormWindowSettingsPanel.tabItemSwitch.Visible = false;
                FormWindowSettingsPanel.tabItem0.Visible = true;
                FormWindowSettingsPanel.btEntry_Top.Enabled = true;
                FormWindowSettingsPanel.btEntry_Bottom.Enabled = true;
            }
            // FormMain shows the panel; this form stays open behind it.
            FormMainPanel.ShowPanel(FormWindowSettingsPanel);
        }

        /// <summary>
        /// Public so other screens can ask this form to re-read the device windows, redraw them and
        /// rebuild the list. The list is rebuilt both before and after the re-read.
        /// </summary>
        public void RefreshForm()
        {
            RefreshTolWinListBox();
            GetToleranceWindows();
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
            RefreshTolWinListBox();
        }
        #endregion

        // Curve ########################################################
        #region curve methods

        /// <summary>
        /// Gets the current Curve from Device.
        /// </summary>
        private void buttonGetLastCurveFromDevice_Click(object sender, EventArgs e)
        {
            // i is the new grid row and j the plot that receives the curve.
            int i;
            int j = 0;

            // Both arrays come straight from the device's current curve.
            XData = CurrDevice.Process.Curve.VectorX;
            YData = CurrDevice.Process.Curve.VectorY;

            // Empty curves, and curves longer than the plot capacity set in InitCurve, are not
            // added.
            if (XData.Length > MAXCURVEPOINTS || (XData.Length == 0))
            {
                return;
            }
            // The row is added only after the length check, so rejected curves leave no empty row.
            i = dataGridCurves.Rows.Add();
            // Uses the first empty plot; if no plot is empty, j stays 0.
            for (int n = 0; n < mDiagram.Plots.Length; n++)
            {
                if (mDiagram.Plots[n].PointCount == 0)
                {
                    j = n;
                    break;
                }
            }

            // The current device curve is drawn in red, unlike archive curves in grey.
            mDiagram.Plots[j].SetData(ref XData, ref YData);
            mDiagram.Plots[j].LineColor = Color.Red;

            // Grid columns: 0 row, 1 description, 2 plot index, 3 source file, 4 time. The empty
            // cell 3 keeps UpdateCurvesInGraph from reloading this curve from a file. The
            // txt_CurrentCurve text in cell 1 keeps it from being cleared there.
            dataGridCurves.Rows[i].Cells[0].Value = i;
            dataGridCurves.Rows[i].Cells[1].Value = Resources.txt_CurrentCurve + " " + System.DateTime.Now.ToString();
            dataGridCurves.Rows[i].Cells[2].Value = j;
            dataGridCurves.Rows[i].Cells[3].Value = "";
            dataGridCurves.Rows[i].Cells[4].Value = System.DateTime.Now.ToString();
            buttonDeleteSelectedCurve.Enabled = true;
            // Reloads the file rows; rows with the current curve text keep their plot data.
            UpdateCurvesInGraph();
            // Switching operations are located on the device's current curve, so they are drawn
            // together with it.
            UpdateSwitchingOperations();
        }

        /// <summary>
        /// Opens the file browser panel; the curve buffer button reads the files chosen there from
        /// the settings.
        /// </summary>
        private void buttonCurvesFromArchive_Click(object sender, EventArgs e)
        {
            FormViewDataFiles FormDataFilesPanel = new FormViewDataFiles(FormMainPanel);
            FormMainPanel.ShowPanel(FormDataFilesPanel);
        }

        /// <summary>
        /// Adds each file named in Settings.Default.CurveBuffer as a grey curve, skipping files
        /// already in the grid, up to CURVEHISTORYSIZE rows.
        /// </summary>
        private void buttonGetCurvesFromArchive_Click(object sender, EventArgs e)
        {
            string filename;
            int i;
            int j = 0;
            // An empty buffer setting adds nothing.
            if (Settings.Default.CurveBuffer != "")
            {
                filename = Settings.Default.CurveBuffer;
                string[] CopyCurveFilenames = filename.Split(';');
                NumberOfCopyBufferCurves = CopyCurveFilenames.Length - 1;
                // Parts 0 to count - 1 are read, so the part after the last ';' is not used.
                for (i = 1; i <= NumberOfCopyBufferCurves; i++)
                {
                    filename = CopyCurveFilenames[i - 1];
                    bool found = false;
                    // A file already listed in cell 3 is not added twice.
                    for (int k = 1; k < dataGridCurves.Rows.Count; k++)
                    {
                        if (dataGridCurves.Rows[k].Cells[3].Value.ToString() == filename)
                        {
                            found = true;
                        }
                    }
                    if ((filename != null && filename != "" && !found))
                    {
                        // Once the grid holds CURVEHISTORYSIZE rows, no more curves are added; OK
                        // and Cancel both stop the import.
                        if (dataGridCurves.Rows.Count + 1 > CURVEHISTORYSIZE)
                        {
                            FormQuestionDialog QD = new FormQuestionDialog(Resources.txt_Error, Resources.txt_MaxCurvesReached, Color.Red);
                            QD.ShowDialog();
                            if (QD.DialogResult == DialogResult.Cancel || QD.DialogResult == DialogResult.OK)
                            {
                                return;
                            }
                        }
                        // Picks the first plot without points for this file.
                        for (int kk = 0; kk < mDiagram.Plots.Length; kk++)
                        {
                            if (mDiagram.Plots[kk].PointCount == 0)
                            {
                                j = kk;
                                break;
                            }
                        }
                        // Row 0 of a new grid gets row number 0 in cell 0.
                        int l = dataGridCurves.Rows.Add();
                        dataGridCurves.Rows[l].Cells[0].Value = l;
                        dataGridCurves.Rows[l].Cells[1].Value = Resources.txt_CurveFromArchive + Path.GetFileName(filename);
                        dataGridCurves.Rows[l].Cells[2].Value = j;
                        dataGridCurves.Rows[l].Cells[3].Value = filename;
                        // File names containing "MMC_" get "---" instead of a creation time.
                        if (!filename.Contains("MMC_"))
                        {
                            // Other files show their file system creation time.
                            dataGridCurves.Rows[l].Cells[4].Value = File.GetCreationTime(filename).ToString();
                        }
                        else
                        {
                            dataGridCurves.Rows[l].Cells[4].Value = "---";
                        }
                        // Each added file triggers a full reload of all file rows.
                        UpdateCurvesInGraph();
                    }
                }
                // A final reload after all parts have been processed.
                UpdateCurvesInGraph();
            }
        }

        /// <summary>
        /// Reloads every file-backed grid row into its plot, so the chart always matches the grid
        /// after rows are added or removed.
        /// </summary>
        private void UpdateCurvesInGraph()
        {
            // Clears the plots of all rows that do not mark the device's current curve, then
            // reloads every file-backed row from disk. This happens on each call.
            for (int k = 0; k < dataGridCurves.Rows.Count; k++)
            {
                if (dataGridCurves.Rows[k].Cells[1].Value.ToString().Contains(Resources.txt_CurrentCurve)==false)
                {
                    mDiagram.Plots[(int)dataGridCurves.Rows[k].Cells[2].Value].Clear();
                }
            }
            for (int k = 0; k < dataGridCurves.Rows.Count; k++)
            {
                // Rows from the device have an empty file name and are skipped here.
                string FileName = dataGridCurves.Rows[k].Cells[3].Value.ToString();
                int PlotNumber = (int)dataGridCurves.Rows[k].Cells[2].Value;
                if (FileName != null && FileName != "")
                {
                    XData = null;
                    YData = null;
                    // XData and YData are cleared first, so they never keep a previous file's
                    // arrays if the reader fails.
                    mCurveFile.Open(FileName);
                    XData = mCurveFile.X;
                    YData = mCurveFile.Y;
                    // Only curves with fewer than MAXCURVEPOINTS points and a plot index below
                    // CURVEHISTORYSIZE are drawn.
                    if ((XData.Length < MAXCURVEPOINTS) && (PlotNumber < CURVEHISTORYSIZE))
                    {
                        // Reloading sets each file curve back to solid grey, which removes the
                        // dotted highlight of a clicked row.
                        mDiagram.Plots[PlotNumber].LineColor = Color.Gray;
                        mDiagram.Plots[PlotNumber].LineType = enLineTypes.Solid;
                        mDiagram.Plots[PlotNumber].SetData(ref XData, ref YData);
                    }
                }

            }
        }

        /// <summary>
        /// Initializes the curves array and the backup array
        /// </summary>
        private void InitCurve()
        {
            // CURVEHISTORYSIZE + 1 plots: plot 0 in red and plots 1..50 in grey, each holding up
            // to MAXCURVEPOINTS points.
            mDiagram.init(CURVEHISTORYSIZE + 1, MAXCURVEPOINTS);
            // Plot 0 is red, matching the colour used for the device's current curve.
            mDiagram.Plots[0].LineColor = Color.Red;
            // Plots 1 to CURVEHISTORYSIZE start grey and solid.
            for (uint j = 1; j <= CURVEHISTORYSIZE; j++)
            {
                mDiagram.Plots[j].LineColor = Color.Gray;
                mDiagram.Plots[j].LineType = enLineTypes.Solid;
            }
        }

        /// <summary>
        /// Undoes setting of the zoomrange.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Returns the chart to the range set before any zoom.
            mDiagram.UnZoom();
        }

        /// <summary>
        /// Removes the selected grid row together with its plot data.
        /// </summary>
        private void buttonDeleteSelectedCurve_Click(object sender, EventArgs e)
        {
            int PlotNumber = 0;
            if (dataGridCurves.RowCount > 0)
            {
                // The plot index is read from cell 2 of the selected row.
                PlotNumber = int.Parse(dataGridCurves.SelectedRows[0].Cells[2].Value.ToString());
                // Cleared before the row is removed, so the reload below cannot draw it again.
                mDiagram.Plots[PlotNumber].Clear();
                dataGridCurves.Rows.Remove(dataGridCurves.SelectedRows[0]);
                UpdateCurvesInGraph();
            }
        }

        /// <summary>
        /// Wired to both CellClick and CellContentClick. The clicked curve is drawn dotted and all
        /// other non-empty plots solid.
        /// </summary>
        private void dataGridCurves_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Visits every plot; plots without points keep their line type.
            for (uint i = 0; i < mDiagram.Plots.Length; i++)
            {
                if (mDiagram.Plots[(int)i].PointCount > 0)
                {
                    if ((int)dataGridCurves.Rows[e.RowIndex].Cells[2].Value == i)
                    {
                        if (mDiagram.Plots[(int)i].PointCount > 0)
                        {
                            mDiagram.Plots[(int)i].LineType = enLineTypes.Dotted;
                        }
                    }
                    else
                    {
                        if (mDiagram.Plots[(int)i].PointCount > 0)
                        {
                            mDiagram.Plots[(int)i].LineType = enLineTypes.Solid;
                        }
                    }
                }
            }
            // One repaint after all line types have been set.
            mDiagram.Repaint();
            // A clicked row is available for deletion.
            buttonDeleteSelectedCurve.Enabled = true;
        }
        #endregion

        #region tolerance window methods

        /// <summary>
        /// Lowers the X value of the corner chosen by the radio buttons by one step and redraws.
        /// </summary>
        private void buttonXDecrement_Click(object sender, EventArgs e)
        {
            double y;
            double y1;

            // double.Parse uses the current culture and throws on text that is not a number.
            y = double.Parse(textBoxXPos.Text);
            // The step is mRangeXDiff times the side-step percentage, e.g. mRangeXDiff 10 and "1"
            // give 0.1. The value is formatted and parsed back, so the stored corner is rounded to
            // the displayed precision.
            y1 = y - mRangeXDiff * 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint);
            // The new value is formatted for display before it is parsed back into the corner.
            textBoxXPos.Text = y1.ToString(FmtStr_X);
            if (radioTopLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioTopRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioBottomLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioBottomRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X = double.Parse(textBoxXPos.Text);
            }
            // Refreshes the labels and boxes from the local copies, then redraws.
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Raises the X value of the chosen corner by one step; otherwise identical to
        /// buttonXDecrement_Click.
        /// </summary>
        private void buttonXIncrement_Click(object sender, EventArgs e)
        {
            double y;
            double y1;

            y = double.Parse(textBoxXPos.Text);
            // Example: mRangeXDiff 10 and "2" give a step of 0.2.
            y1 = y + mRangeXDiff * 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint);
            textBoxXPos.Text = y1.ToString(FmtStr_X);
            if (radioTopLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioTopRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioBottomLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioBottomRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X = double.Parse(textBoxXPos.Text);
            }
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Raises the Y value of the chosen corner by one step and redraws.
        /// </summary>
        private void buttonYIncrement_Click(object sender, EventArgs e)
        {
            double y;
            double y1;

            y = double.Parse(textBoxYPos.Text);
            // The Y step is based on mRangeYDiff, so X and Y steps differ when the range window is
            // not square.
            y1 = y + mRangeYDiff * 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint);
            textBoxYPos.Text = y1.ToString(FmtStr_Y);
            if (radioTopLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioTopRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y = double.Parse(textBoxYPos.Text);
            }
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Lowers the Y value of the chosen corner by one step and redraws.
        /// </summary>
        private void buttonYDecrement_Click(object sender, EventArgs e)
        {
            double y;
            double y1;

            y = double.Parse(textBoxYPos.Text);
            y1 = y - mRangeYDiff * 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint);
            textBoxYPos.Text = y1.ToString(FmtStr_Y);
            if (radioTopLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioTopRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y = double.Parse(textBoxYPos.Text);
            }
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Also runs on every tab change and from btnAdvancedSettings_Click. It commits the edited
        /// corner, uploads all windows, applies the selected slot and re-reads everything.
        /// </summary>
        private void buttonRefreshAll_Click(object sender, EventArgs e)
        {
            // t only receives the trial parse result and is not used afterwards.
            double t;

            // Nothing is written unless both position boxes parse as numbers.
            if (!double.TryParse(textBoxXPos.Text, out t))
            {
                return;
            }
            else if (!double.TryParse(textBoxYPos.Text, out t))
            {
                return;
            }
            // Commits the boxes into the chosen corner before the upload.
            if (radioTopLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X = double.Parse(textBoxXPos.Text);
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioTopRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.X = double.Parse(textBoxXPos.Text);
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X = double.Parse(textBoxXPos.Text);
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X = double.Parse(textBoxXPos.Text);
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y = double.Parse(textBoxYPos.Text);
            }
            // Its result is not checked here; a failure has already shown its message.
            SetToleranceWindows();
            // Apply is sent only for the slot being edited.
            mDevice.Evaluation.ToleranceWindows[mToleranceWindowIndex].Apply();
            // The local copies are then read back, so the display shows what the device holds.
            GetToleranceWindows();
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
            // Redraws the switching triangles that DrawAllToleranceWindows removed with the other
            // annotations.
            UpdateSwitchingOperations();
        }

        /// <summary>
        /// Repeats the constructor's buffer button logic on every paint, so files added from the
        /// archive panel show up when the form is painted again.
        /// </summary>
        private void FormWindowSettings_Paint(object sender, PaintEventArgs e)
        {
            // update the archive buffer button
            if (!string.IsNullOrEmpty(Settings.Default.CurveBuffer))
            {
                // Recomputed on every paint, so the button follows the current CurveBuffer
                // setting. A non-empty value with no entries leaves the button unchanged.
                string curveBuffer = Settings.Default.CurveBuffer;
                string[] curveFiles = curveBuffer.Split(';');
                NumberOfCopyBufferCurves = curveFiles.Length - 1;
                if (NumberOfCopyBufferCurves > 0)
                {
                    this.buttonGetCurvesFromArchive.Enabled = true;
                    this.buttonGetCurvesFromArchive.Text = Resources.txt_CurvesFromArchiveBuffer + " (" + NumberOfCopyBufferCurves.ToString() + ")";
                }
            }
            else
            {
                this.buttonGetCurvesFromArchive.Enabled = false;
                this.buttonGetCurvesFromArchive.Text = Resources.txt_CurvesFromArchiveBuffer;
            }

        }
        #endregion


        #region Touch keyboard

        /// <summary>
        /// Routes touch keyboard input to the tapped box.
        /// </summary>
        private void textBoxXPos_Click(object sender, EventArgs e)
        {
            // Routes touch keyboard input to the tapped text box.
            TouchKey.ActiveInput = (Control)sender;
        }

        private void textBoxYT_Click(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }

        private void textBoxYB_Click(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Same routing for the Y position box.
        /// </summary>
        private void textBoxYPos_Click(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }
        #endregion

        /// <summary>
        /// Sets cbWindowType from the selected window's mode bits, and enables it only for the two
        /// amplifier types that support switch and haptic windows.
        /// </summary>
        private void ShowSwitchHapticWinType()
        {
            // Disabled first. Only the two amplifier types below enable it again; for other types
            // it stays disabled and its index is left unchanged.
            cbWindowType.Enabled = false;

            // The combo position is used as the slot index into mWindowMode.
            int WinNumber = comboBoxEvalWinName.SelectedIndex;

            if (AmplifierType == IDS_MP85ADPS || AmplifierType == IDS_MP85AS)
            {
                // enable switch and haptic mode handling

                cbWindowType.Enabled = true;
                WinNumber = comboBoxEvalWinName.SelectedIndex;
                if (WinNumber < 0)
                {
                    return;
                }
                // Haptic is tested before Switch, so a window with both bits shows as haptic.
                if ((mWindowMode[WinNumber] & Window.enMode.Haptic) == Window.enMode.Haptic)
                {
                    // Setting SelectedIndex raises cbWindowType_SelectedIndexChanged when the
                    // index changes. That handler writes the mode bits back through
                    // SetSwitchHapticWinType, which is active because Enabled was set to true
                    // above.
                    cbWindowType.SelectedIndex = 2;
                }
                else if ((mWindowMode[WinNumber] & Window.enMode.Switch) == Window.enMode.Switch)
                {
                    cbWindowType.SelectedIndex = 1;
                }
                else
                {
                    cbWindowType.SelectedIndex = 0;
                }
                // Makes sure a valid entry is selected.
                if (cbWindowType.SelectedIndex < 0)
                {
                    cbWindowType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Writes the cbWindowType choice into the mode bits of the selected window, only while the
        /// combo is enabled and for the two supported amplifier types.
        /// </summary>
        private void SetSwitchHapticWinType()
        {
            // The combo position is used as the slot index into mWindowMode.
            int WinNumber = comboBoxEvalWinName.SelectedIndex;
            // Afterwards exactly one of Haptic, Switch and WIN1 is set, and other mode bits are
            // kept. The change is local until SetToleranceWindows uploads it.
            if (cbWindowType.Enabled)
            {
                // Repeats the amplifier check made in ShowSwitchHapticWinType.
                if (AmplifierType == IDS_MP85ADPS || AmplifierType == IDS_MP85AS)
                {
                    if (cbWindowType.SelectedIndex == 2)
                    {
                        // Example: a mode with Switch and WIN1 set becomes Haptic only, with other
                        // bits unchanged.
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] | Window.enMode.Haptic;
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] & ~Window.enMode.Switch;
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] & ~Window.enMode.WIN1;
                    }
                    else if (cbWindowType.SelectedIndex == 1)
                    {
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] | Window.enMode.Switch;
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] & ~Window.enMode.Haptic;
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] & ~Window.enMode.WIN1;
                    }
                    else if (cbWindowType.SelectedIndex == 0)
                    {
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] | Window.enMode.WIN1;
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] & ~Window.enMode.Switch;
                        mWindowMode[WinNumber] = mWindowMode[WinNumber] & ~Window.enMode.Haptic;
                    }
                }
            }
        }

        /// <summary>
        /// Also raised when ShowSwitchHapticWinType changes the index.
        /// </summary>
        private void cbWindowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSwitchHapticWinType();
        }
        /// <summary>
        /// Draws the switching operations read from the device as triangles, only on a connected
        /// device that supports switch checks.
        /// </summary>
        private void UpdateSwitchingOperations()
        {
            if (mDevice.IsConnected)
            {
                if (mDevice.SupportsSwitchCheck)
                {
                    // Temp is the number of entries filled in mSwitchingOperations.
                    ushort Temp = GetSwitchingOperations();
                    for (ushort i = 0; i < Temp; i++)
                    {
                        DrawSwitchingOperation(mSwitchingOperations[i]);
                    }
                    // One repaint after all triangles have been added.
                    mDiagram.Repaint();
                }
            }
        }

        /// <summary>
        /// Marks one switching operation on the device curve with a blue triangle labelled with its
        /// source.
        /// </summary>
        private void DrawSwitchingOperation(SwitchingOperation SwitchOp)
        {
            // PointIndex selects the measured point of the device's current curve.
            Triple PlotPoint = mDevice.Process.Curve.GetMeasuredPoint((uint)SwitchOp.PointIndex);
            // Downward switching is labelled ":1" with the triangle on the top side; any other
            // direction is labelled ":0" on the bottom side.
            if (SwitchOp.SwitchingDirection == enSwitchingDirection.Down)
            {
                mDiagram.DrawTriangle((double)PlotPoint.X, (double)PlotPoint.Y, Color.Blue, "I" + SwitchOp.Source + ":1", enSides.Top);
            }
            else
            {
                mDiagram.DrawTriangle((double)PlotPoint.X, (double)PlotPoint.Y, Color.Blue, "I" + SwitchOp.Source + ":0", enSides.Bottom);
            }
        }

        /// <summary>
        /// Reads the switching operation count and each operation from the device into
        /// mSwitchingOperations and returns the count.
        /// </summary>
        private ushort GetSwitchingOperations()
        {
            ushort Count = 0;
            if (mDevice.IsConnected)
            {
                // On a device without the feature, the count read so far is returned (0 if reading
                // the count failed). Other exceptions reach the caller.
                try
                {
                    Count = mDevice.Process.SwitchingOperationCount;
                    for (ushort i = 0; i < Count; i++)
                    {
                        // Entries 0 to Count - 1 are filled in order.
                        mSwitchingOperations[i] = mDevice.Process.GetSwitchingOperation(i);
                    }
                }
                catch (SELDAVIK.MP85AToolkit.MP85.FeatureNotSupportedException E)
                {
                    // Switching operations are not supported.
                }
            }
            return Count;
        }

        private void textBoxXPos_Leave(object sender, EventArgs e)
        {
            // Writes the text into the selected corner of the local copy only; the device receives
            // it on refresh or OK. double.Parse throws on text that is not a number.
            if (radioTopLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioTopRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioBottomLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.X = double.Parse(textBoxXPos.Text);
            }
            else if (radioBottomRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomRight.X = double.Parse(textBoxXPos.Text);
            }
            // Refreshes the display and redraws after the corner is changed.
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        /// <summary>
        /// Writes the Y text into the chosen corner of the local copy, then redisplays and redraws,
        /// like textBoxXPos_Leave.
        /// </summary>
        private void textBoxYPos_Leave(object sender, EventArgs e)
        {
            if (radioTopLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioTopRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].TopRight.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomLeft.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomLeft.Y = double.Parse(textBoxYPos.Text);
            }
            else if (radioBottomRight.Checked)
            {
                mToleranceWindows[mToleranceWindowIndex].BottomRight.Y = double.Parse(textBoxYPos.Text);
            }
            ShowWindowProperties(mToleranceWindowIndex);
            DrawAllToleranceWindows();
            DrawEvaluationWindows();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the tab items, which are created with this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container and its tab items, then the base form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers: both grid click events go to one handler,
        /// every tab change and the refresh button run buttonRefreshAll_Click, and radioTopLeft
        /// starts checked. Combo item texts come from the form resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWindowSettings));
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pesgoCurve = new Gigasoft.ProEssentials.Pesgo();
            this.comboBoxNumAutoEvalWindows = new System.Windows.Forms.ComboBox();
            this.buttonLastCurve = new DevComponents.DotNetBar.ButtonX();
            this.buttonCurvesFromArchive = new DevComponents.DotNetBar.ButtonX();
            this.btnGenerateAutoWindows = new DevComponents.DotNetBar.ButtonX();
            this.buttonGetCurvesFromArchive = new DevComponents.DotNetBar.ButtonX();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridCurves = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlotNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SourceFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonDeleteSelectedCurve = new DevComponents.DotNetBar.ButtonX();
            this.buttonXDecrement = new DevComponents.DotNetBar.ButtonX();
            this.buttonXIncrement = new DevComponents.DotNetBar.ButtonX();
            this.textBoxXPos = new System.Windows.Forms.TextBox();
            this.ValTopLeft_x = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboDeltaY = new System.Windows.Forms.ComboBox();
            this.EvalWinName = new System.Windows.Forms.Label();
            this.comboBoxEvalWinName = new System.Windows.Forms.ComboBox();
            this.buttonRefreshEnvelope = new DevComponents.DotNetBar.ButtonX();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.cbWindowType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboWinSideStepWidth = new System.Windows.Forms.ComboBox();
            this.btnDeleteTolWindow = new DevComponents.DotNetBar.ButtonX();
            this.WinBottomDec = new DevComponents.DotNetBar.ButtonX();
            this.WinBottomInc = new DevComponents.DotNetBar.ButtonX();
            this.WinTopDec = new DevComponents.DotNetBar.ButtonX();
            this.WinTopInc = new DevComponents.DotNetBar.ButtonX();
            this.WinLeftDec = new DevComponents.DotNetBar.ButtonX();
            this.WinLeftInc = new DevComponents.DotNetBar.ButtonX();
            this.WinRightDec = new DevComponents.DotNetBar.ButtonX();
            this.WinRightInc = new DevComponents.DotNetBar.ButtonX();
            this.btnAdvancedSettings = new DevComponents.DotNetBar.ButtonX();
            this.buttonYDecrement = new DevComponents.DotNetBar.ButtonX();
            this.textBoxYPos = new System.Windows.Forms.TextBox();
            this.buttonYIncrement = new DevComponents.DotNetBar.ButtonX();
            this.radioBottomRight = new System.Windows.Forms.RadioButton();
            this.ValBottomRight_y = new System.Windows.Forms.Label();
            this.radioBottomLeft = new System.Windows.Forms.RadioButton();
            this.ValTopRight_y = new System.Windows.Forms.Label();
            this.radioTopLeft = new System.Windows.Forms.RadioButton();
            this.radioTopRight = new System.Windows.Forms.RadioButton();
            this.ValBottomRight_x = new System.Windows.Forms.Label();
            this.ValTopRight_x = new System.Windows.Forms.Label();
            this.ValBottomLeft_y = new System.Windows.Forms.Label();
            this.ValBottomLeft_x = new System.Windows.Forms.Label();
            this.ValTopLeft_y = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btWinMoveDown = new DevComponents.DotNetBar.ButtonX();
            this.btWinMoveUp = new DevComponents.DotNetBar.ButtonX();
            this.btWinMoveLeft = new DevComponents.DotNetBar.ButtonX();
            this.btWinMoveRight = new DevComponents.DotNetBar.ButtonX();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnGenerateNewEvalWindow = new DevComponents.DotNetBar.ButtonX();
            this.label18 = new System.Windows.Forms.Label();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCurves)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.ImageFixedSize = new System.Drawing.Size(50, 50);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "0";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Tag = "0";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonXHelp
            // 
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.EvaluationWindows;
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // pesgoCurve
            // 
            resources.ApplyResources(this.pesgoCurve, "pesgoCurve");
            this.pesgoCurve.Name = "pesgoCurve";
            // 
            // comboBoxNumAutoEvalWindows
            // 
            this.comboBoxNumAutoEvalWindows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxNumAutoEvalWindows, "comboBoxNumAutoEvalWindows");
            this.comboBoxNumAutoEvalWindows.FormattingEnabled = true;
            this.comboBoxNumAutoEvalWindows.Items.AddRange(new object[] {
            resources.GetString("comboBoxNumAutoEvalWindows.Items"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items1"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items2"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items3"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items4"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items5"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items6"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items7"),
            resources.GetString("comboBoxNumAutoEvalWindows.Items8")});
            this.comboBoxNumAutoEvalWindows.Name = "comboBoxNumAutoEvalWindows";
            // 
            // buttonLastCurve
            // 
            this.buttonLastCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonLastCurve, "buttonLastCurve");
            this.buttonLastCurve.Name = "buttonLastCurve";
            this.buttonLastCurve.Click += new System.EventHandler(this.buttonGetLastCurveFromDevice_Click);
            // 
            // buttonCurvesFromArchive
            // 
            this.buttonCurvesFromArchive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCurvesFromArchive, "buttonCurvesFromArchive");
            this.buttonCurvesFromArchive.Name = "buttonCurvesFromArchive";
            this.buttonCurvesFromArchive.Click += new System.EventHandler(this.buttonCurvesFromArchive_Click);
            // 
            // btnGenerateAutoWindows
            // 
            this.btnGenerateAutoWindows.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnGenerateAutoWindows, "btnGenerateAutoWindows");
            this.btnGenerateAutoWindows.Name = "btnGenerateAutoWindows";
            this.btnGenerateAutoWindows.Click += new System.EventHandler(this.button_AutoGenerateWindows);
            // 
            // buttonGetCurvesFromArchive
            // 
            this.buttonGetCurvesFromArchive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonGetCurvesFromArchive, "buttonGetCurvesFromArchive");
            this.buttonGetCurvesFromArchive.Name = "buttonGetCurvesFromArchive";
            this.buttonGetCurvesFromArchive.Click += new System.EventHandler(this.buttonGetCurvesFromArchive_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = global::Industriemonitor.Properties.Resources._0027_zoom_out;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dataGridCurves
            // 
            this.dataGridCurves.AllowUserToAddRows = false;
            this.dataGridCurves.AllowUserToDeleteRows = false;
            this.dataGridCurves.AllowUserToOrderColumns = true;
            this.dataGridCurves.AllowUserToResizeColumns = false;
            this.dataGridCurves.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridCurves, "dataGridCurves");
            this.dataGridCurves.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridCurves.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridCurves.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridCurves.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCurves.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Description,
            this.PlotNumber,
            this.SourceFile,
            this.DateTime});
            this.dataGridCurves.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridCurves.MultiSelect = false;
            this.dataGridCurves.Name = "dataGridCurves";
            this.dataGridCurves.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridCurves.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridCurves.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCurves_CellContentClick);
            this.dataGridCurves.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCurves_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 101.5228F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.FillWeight = 98.47716F;
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            // 
            // PlotNumber
            // 
            resources.ApplyResources(this.PlotNumber, "PlotNumber");
            this.PlotNumber.Name = "PlotNumber";
            // 
            // SourceFile
            // 
            resources.ApplyResources(this.SourceFile, "SourceFile");
            this.SourceFile.Name = "SourceFile";
            // 
            // DateTime
            // 
            resources.ApplyResources(this.DateTime, "DateTime");
            this.DateTime.Name = "DateTime";
            // 
            // buttonDeleteSelectedCurve
            // 
            this.buttonDeleteSelectedCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonDeleteSelectedCurve, "buttonDeleteSelectedCurve");
            this.buttonDeleteSelectedCurve.Name = "buttonDeleteSelectedCurve";
            this.buttonDeleteSelectedCurve.Click += new System.EventHandler(this.buttonDeleteSelectedCurve_Click);
            // 
            // buttonXDecrement
            // 
            this.buttonXDecrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXDecrement, "buttonXDecrement");
            this.buttonXDecrement.Name = "buttonXDecrement";
            this.buttonXDecrement.Click += new System.EventHandler(this.buttonXDecrement_Click);
            // 
            // buttonXIncrement
            // 
            this.buttonXIncrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXIncrement, "buttonXIncrement");
            this.buttonXIncrement.Name = "buttonXIncrement";
            this.buttonXIncrement.Click += new System.EventHandler(this.buttonXIncrement_Click);
            // 
            // textBoxXPos
            // 
            resources.ApplyResources(this.textBoxXPos, "textBoxXPos");
            this.textBoxXPos.Name = "textBoxXPos";
            this.textBoxXPos.Click += new System.EventHandler(this.textBoxXPos_Click);
            this.textBoxXPos.Leave += new System.EventHandler(this.textBoxXPos_Leave);
            // 
            // ValTopLeft_x
            // 
            this.ValTopLeft_x.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValTopLeft_x, "ValTopLeft_x");
            this.ValTopLeft_x.Name = "ValTopLeft_x";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboDeltaY
            // 
            this.comboDeltaY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboDeltaY, "comboDeltaY");
            this.comboDeltaY.FormattingEnabled = true;
            this.comboDeltaY.Items.AddRange(new object[] {
            resources.GetString("comboDeltaY.Items"),
            resources.GetString("comboDeltaY.Items1"),
            resources.GetString("comboDeltaY.Items2"),
            resources.GetString("comboDeltaY.Items3"),
            resources.GetString("comboDeltaY.Items4"),
            resources.GetString("comboDeltaY.Items5"),
            resources.GetString("comboDeltaY.Items6"),
            resources.GetString("comboDeltaY.Items7")});
            this.comboDeltaY.Name = "comboDeltaY";
            // 
            // EvalWinName
            // 
            this.EvalWinName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.EvalWinName, "EvalWinName");
            this.EvalWinName.Name = "EvalWinName";
            // 
            // comboBoxEvalWinName
            // 
            this.comboBoxEvalWinName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxEvalWinName, "comboBoxEvalWinName");
            this.comboBoxEvalWinName.FormattingEnabled = true;
            this.comboBoxEvalWinName.Items.AddRange(new object[] {
            resources.GetString("comboBoxEvalWinName.Items")});
            this.comboBoxEvalWinName.Name = "comboBoxEvalWinName";
            this.comboBoxEvalWinName.SelectedIndexChanged += new System.EventHandler(this.comboBoxEvalWinName_SelectedIndexChanged);
            // 
            // buttonRefreshEnvelope
            // 
            this.buttonRefreshEnvelope.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonRefreshEnvelope, "buttonRefreshEnvelope");
            this.buttonRefreshEnvelope.Image = global::Industriemonitor.Properties.Resources.refreshCurve;
            this.buttonRefreshEnvelope.ImageFixedSize = new System.Drawing.Size(30, 30);
            this.buttonRefreshEnvelope.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonRefreshEnvelope.Name = "buttonRefreshEnvelope";
            this.buttonRefreshEnvelope.Click += new System.EventHandler(this.buttonRefreshAll_Click);
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.OneNote;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem3);
            this.tabControl2.Tabs.Add(this.tabItem2);
            this.tabControl2.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.buttonRefreshAll_Click);
            // 
            // tabControlPanel1
            // 
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Controls.Add(this.buttonDeleteSelectedCurve);
            this.tabControlPanel1.Controls.Add(this.dataGridCurves);
            this.tabControlPanel1.Controls.Add(this.buttonLastCurve);
            this.tabControlPanel1.Controls.Add(this.buttonCurvesFromArchive);
            this.tabControlPanel1.Controls.Add(this.buttonGetCurvesFromArchive);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0, 0, 128);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel2
            // 
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Controls.Add(this.cbWindowType);
            this.tabControlPanel2.Controls.Add(this.label4);
            this.tabControlPanel2.Controls.Add(this.label3);
            this.tabControlPanel2.Controls.Add(this.comboWinSideStepWidth);
            this.tabControlPanel2.Controls.Add(this.btnDeleteTolWindow);
            this.tabControlPanel2.Controls.Add(this.WinBottomDec);
            this.tabControlPanel2.Controls.Add(this.WinBottomInc);
            this.tabControlPanel2.Controls.Add(this.WinTopDec);
            this.tabControlPanel2.Controls.Add(this.WinTopInc);
            this.tabControlPanel2.Controls.Add(this.WinLeftDec);
            this.tabControlPanel2.Controls.Add(this.WinLeftInc);
            this.tabControlPanel2.Controls.Add(this.WinRightDec);
            this.tabControlPanel2.Controls.Add(this.WinRightInc);
            this.tabControlPanel2.Controls.Add(this.btnAdvancedSettings);
            this.tabControlPanel2.Controls.Add(this.buttonYDecrement);
            this.tabControlPanel2.Controls.Add(this.textBoxYPos);
            this.tabControlPanel2.Controls.Add(this.buttonYIncrement);
            this.tabControlPanel2.Controls.Add(this.radioBottomRight);
            this.tabControlPanel2.Controls.Add(this.ValBottomRight_y);
            this.tabControlPanel2.Controls.Add(this.radioBottomLeft);
            this.tabControlPanel2.Controls.Add(this.ValTopRight_y);
            this.tabControlPanel2.Controls.Add(this.radioTopLeft);
            this.tabControlPanel2.Controls.Add(this.radioTopRight);
            this.tabControlPanel2.Controls.Add(this.ValBottomRight_x);
            this.tabControlPanel2.Controls.Add(this.ValTopRight_x);
            this.tabControlPanel2.Controls.Add(this.ValBottomLeft_y);
            this.tabControlPanel2.Controls.Add(this.ValBottomLeft_x);
            this.tabControlPanel2.Controls.Add(this.ValTopLeft_y);
            this.tabControlPanel2.Controls.Add(this.panel2);
            this.tabControlPanel2.Controls.Add(this.comboBoxEvalWinName);
            this.tabControlPanel2.Controls.Add(this.EvalWinName);
            this.tabControlPanel2.Controls.Add(this.ValTopLeft_x);
            this.tabControlPanel2.Controls.Add(this.buttonXDecrement);
            this.tabControlPanel2.Controls.Add(this.textBoxXPos);
            this.tabControlPanel2.Controls.Add(this.buttonXIncrement);
            this.tabControlPanel2.Controls.Add(this.label15);
            this.tabControlPanel2.Controls.Add(this.label16);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0, 0, 128);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // cbWindowType
            // 
            this.cbWindowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbWindowType, "cbWindowType");
            this.cbWindowType.FormattingEnabled = true;
            this.cbWindowType.Items.AddRange(new object[] {
            resources.GetString("cbWindowType.Items"),
            resources.GetString("cbWindowType.Items1"),
            resources.GetString("cbWindowType.Items2")});
            this.cbWindowType.Name = "cbWindowType";
            this.cbWindowType.SelectedIndexChanged += new System.EventHandler(this.cbWindowType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboWinSideStepWidth
            // 
            this.comboWinSideStepWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboWinSideStepWidth, "comboWinSideStepWidth");
            this.comboWinSideStepWidth.FormattingEnabled = true;
            this.comboWinSideStepWidth.Items.AddRange(new object[] {
            resources.GetString("comboWinSideStepWidth.Items"),
            resources.GetString("comboWinSideStepWidth.Items1"),
            resources.GetString("comboWinSideStepWidth.Items2"),
            resources.GetString("comboWinSideStepWidth.Items3"),
            resources.GetString("comboWinSideStepWidth.Items4"),
            resources.GetString("comboWinSideStepWidth.Items5"),
            resources.GetString("comboWinSideStepWidth.Items6"),
            resources.GetString("comboWinSideStepWidth.Items7"),
            resources.GetString("comboWinSideStepWidth.Items8")});
            this.comboWinSideStepWidth.Name = "comboWinSideStepWidth";
            // 
            // btnDeleteTolWindow
            // 
            this.btnDeleteTolWindow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeleteTolWindow, "btnDeleteTolWindow");
            this.btnDeleteTolWindow.Image = global::Industriemonitor.Properties.Resources.Cross;
            this.btnDeleteTolWindow.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btnDeleteTolWindow.Name = "btnDeleteTolWindow";
            this.btnDeleteTolWindow.Click += new System.EventHandler(this.btnDeleteTolWindow_Click);
            // 
            // WinBottomDec
            // 
            this.WinBottomDec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinBottomDec.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinBottomDec, "WinBottomDec");
            this.WinBottomDec.Image = global::Industriemonitor.Properties.Resources._2040_arrow_down_blue;
            this.WinBottomDec.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinBottomDec.Name = "WinBottomDec";
            this.WinBottomDec.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // WinBottomInc
            // 
            this.WinBottomInc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinBottomInc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinBottomInc, "WinBottomInc");
            this.WinBottomInc.Image = global::Industriemonitor.Properties.Resources._2038_arrow_up_blue;
            this.WinBottomInc.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinBottomInc.Name = "WinBottomInc";
            this.WinBottomInc.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // WinTopDec
            // 
            this.WinTopDec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinTopDec.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinTopDec, "WinTopDec");
            this.WinTopDec.Image = global::Industriemonitor.Properties.Resources._2040_arrow_down_blue;
            this.WinTopDec.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinTopDec.Name = "WinTopDec";
            this.WinTopDec.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // WinTopInc
            // 
            this.WinTopInc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinTopInc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinTopInc, "WinTopInc");
            this.WinTopInc.Image = global::Industriemonitor.Properties.Resources._2038_arrow_up_blue;
            this.WinTopInc.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinTopInc.Name = "WinTopInc";
            this.WinTopInc.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // WinLeftDec
            // 
            this.WinLeftDec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinLeftDec.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinLeftDec, "WinLeftDec");
            this.WinLeftDec.Image = global::Industriemonitor.Properties.Resources._2041_arrow_left_blue;
            this.WinLeftDec.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinLeftDec.Name = "WinLeftDec";
            this.WinLeftDec.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // WinLeftInc
            // 
            this.WinLeftInc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinLeftInc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinLeftInc, "WinLeftInc");
            this.WinLeftInc.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.WinLeftInc.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinLeftInc.Name = "WinLeftInc";
            this.WinLeftInc.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // WinRightDec
            // 
            this.WinRightDec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinRightDec.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinRightDec, "WinRightDec");
            this.WinRightDec.Image = global::Industriemonitor.Properties.Resources._2041_arrow_left_blue;
            this.WinRightDec.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinRightDec.Name = "WinRightDec";
            this.WinRightDec.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // WinRightInc
            // 
            this.WinRightInc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.WinRightInc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WinRightInc, "WinRightInc");
            this.WinRightInc.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.WinRightInc.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.WinRightInc.Name = "WinRightInc";
            this.WinRightInc.Click += new System.EventHandler(this.ChangeWinSideValues_Click);
            // 
            // btnAdvancedSettings
            // 
            this.btnAdvancedSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnAdvancedSettings, "btnAdvancedSettings");
            this.btnAdvancedSettings.Name = "btnAdvancedSettings";
            this.btnAdvancedSettings.Click += new System.EventHandler(this.btnAdvancedSettings_Click);
            // 
            // buttonYDecrement
            // 
            this.buttonYDecrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonYDecrement, "buttonYDecrement");
            this.buttonYDecrement.Name = "buttonYDecrement";
            this.buttonYDecrement.Click += new System.EventHandler(this.buttonYDecrement_Click);
            // 
            // textBoxYPos
            // 
            resources.ApplyResources(this.textBoxYPos, "textBoxYPos");
            this.textBoxYPos.Name = "textBoxYPos";
            this.textBoxYPos.Click += new System.EventHandler(this.textBoxYPos_Click);
            this.textBoxYPos.Leave += new System.EventHandler(this.textBoxYPos_Leave);
            // 
            // buttonYIncrement
            // 
            this.buttonYIncrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonYIncrement, "buttonYIncrement");
            this.buttonYIncrement.Name = "buttonYIncrement";
            this.buttonYIncrement.Click += new System.EventHandler(this.buttonYIncrement_Click);
            // 
            // radioBottomRight
            // 
            resources.ApplyResources(this.radioBottomRight, "radioBottomRight");
            this.radioBottomRight.BackColor = System.Drawing.Color.Transparent;
            this.radioBottomRight.Name = "radioBottomRight";
            this.radioBottomRight.UseVisualStyleBackColor = false;
            this.radioBottomRight.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // ValBottomRight_y
            // 
            this.ValBottomRight_y.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValBottomRight_y, "ValBottomRight_y");
            this.ValBottomRight_y.Name = "ValBottomRight_y";
            // 
            // radioBottomLeft
            // 
            resources.ApplyResources(this.radioBottomLeft, "radioBottomLeft");
            this.radioBottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.radioBottomLeft.Name = "radioBottomLeft";
            this.radioBottomLeft.UseVisualStyleBackColor = false;
            this.radioBottomLeft.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // ValTopRight_y
            // 
            this.ValTopRight_y.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValTopRight_y, "ValTopRight_y");
            this.ValTopRight_y.Name = "ValTopRight_y";
            // 
            // radioTopLeft
            // 
            resources.ApplyResources(this.radioTopLeft, "radioTopLeft");
            this.radioTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.radioTopLeft.Checked = true;
            this.radioTopLeft.Name = "radioTopLeft";
            this.radioTopLeft.TabStop = true;
            this.radioTopLeft.UseVisualStyleBackColor = false;
            this.radioTopLeft.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioTopRight
            // 
            resources.ApplyResources(this.radioTopRight, "radioTopRight");
            this.radioTopRight.BackColor = System.Drawing.Color.Transparent;
            this.radioTopRight.Name = "radioTopRight";
            this.radioTopRight.UseVisualStyleBackColor = false;
            this.radioTopRight.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // ValBottomRight_x
            // 
            this.ValBottomRight_x.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValBottomRight_x, "ValBottomRight_x");
            this.ValBottomRight_x.Name = "ValBottomRight_x";
            // 
            // ValTopRight_x
            // 
            this.ValTopRight_x.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValTopRight_x, "ValTopRight_x");
            this.ValTopRight_x.Name = "ValTopRight_x";
            // 
            // ValBottomLeft_y
            // 
            this.ValBottomLeft_y.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValBottomLeft_y, "ValBottomLeft_y");
            this.ValBottomLeft_y.Name = "ValBottomLeft_y";
            // 
            // ValBottomLeft_x
            // 
            this.ValBottomLeft_x.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValBottomLeft_x, "ValBottomLeft_x");
            this.ValBottomLeft_x.Name = "ValBottomLeft_x";
            // 
            // ValTopLeft_y
            // 
            this.ValTopLeft_y.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ValTopLeft_y, "ValTopLeft_y");
            this.ValTopLeft_y.Name = "ValTopLeft_y";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btWinMoveDown);
            this.panel2.Controls.Add(this.btWinMoveUp);
            this.panel2.Controls.Add(this.btWinMoveLeft);
            this.panel2.Controls.Add(this.btWinMoveRight);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btWinMoveDown
            // 
            this.btWinMoveDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btWinMoveDown.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btWinMoveDown, "btWinMoveDown");
            this.btWinMoveDown.Image = global::Industriemonitor.Properties.Resources._2040_arrow_down_blue;
            this.btWinMoveDown.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btWinMoveDown.Name = "btWinMoveDown";
            this.btWinMoveDown.Click += new System.EventHandler(this.MoveWindow_Click);
            // 
            // btWinMoveUp
            // 
            this.btWinMoveUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btWinMoveUp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btWinMoveUp, "btWinMoveUp");
            this.btWinMoveUp.Image = global::Industriemonitor.Properties.Resources._2038_arrow_up_blue;
            this.btWinMoveUp.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btWinMoveUp.Name = "btWinMoveUp";
            this.btWinMoveUp.Click += new System.EventHandler(this.MoveWindow_Click);
            // 
            // btWinMoveLeft
            // 
            this.btWinMoveLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btWinMoveLeft.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btWinMoveLeft, "btWinMoveLeft");
            this.btWinMoveLeft.Image = global::Industriemonitor.Properties.Resources._2041_arrow_left_blue;
            this.btWinMoveLeft.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btWinMoveLeft.Name = "btWinMoveLeft";
            this.btWinMoveLeft.Click += new System.EventHandler(this.MoveWindow_Click);
            // 
            // btWinMoveRight
            // 
            this.btWinMoveRight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btWinMoveRight.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btWinMoveRight, "btWinMoveRight");
            this.btWinMoveRight.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.btWinMoveRight.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btWinMoveRight.Name = "btWinMoveRight";
            this.btWinMoveRight.Click += new System.EventHandler(this.MoveWindow_Click);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // tabControlPanel3
            // 
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Controls.Add(this.btnGenerateNewEvalWindow);
            this.tabControlPanel3.Controls.Add(this.label18);
            this.tabControlPanel3.Controls.Add(this.label8);
            this.tabControlPanel3.Controls.Add(this.btnGenerateAutoWindows);
            this.tabControlPanel3.Controls.Add(this.label7);
            this.tabControlPanel3.Controls.Add(this.comboBoxNumAutoEvalWindows);
            this.tabControlPanel3.Controls.Add(this.label1);
            this.tabControlPanel3.Controls.Add(this.comboDeltaY);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0, 0, 128);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // btnGenerateNewEvalWindow
            // 
            this.btnGenerateNewEvalWindow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnGenerateNewEvalWindow, "btnGenerateNewEvalWindow");
            this.btnGenerateNewEvalWindow.Name = "btnGenerateNewEvalWindow";
            this.btnGenerateNewEvalWindow.Click += new System.EventHandler(this.btnGenerateNewEvalWindow_Click);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // FormWindowSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pesgoCurve);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonRefreshEnvelope);
            this.DoubleBuffered = true;
            this.Name = "FormWindowSettings";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormWindowSettings_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCurves)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Passed by ref to the Diagram wrapper in the constructor; the code draws through
        /// mDiagram, not directly.
        /// </summary>
        private Gigasoft.ProEssentials.Pesgo pesgoCurve;
        /// <summary>
        /// Its item text is parsed as the automatic window count; its position is stored in the
        /// NumAutoWindows setting.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxNumAutoEvalWindows;
        private DevComponents.DotNetBar.ButtonX buttonLastCurve;
        private DevComponents.DotNetBar.ButtonX buttonCurvesFromArchive;
        private DevComponents.DotNetBar.ButtonX btnGenerateAutoWindows;
        private DevComponents.DotNetBar.ButtonX buttonGetCurvesFromArchive;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Columns in order: row number, description, plot index, source file and time; cell 2
        /// links a row to its plot.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridCurves;
        private DevComponents.DotNetBar.ButtonX buttonDeleteSelectedCurve;
        private DevComponents.DotNetBar.ButtonX buttonXDecrement;
        private DevComponents.DotNetBar.ButtonX buttonXIncrement;
        private System.Windows.Forms.TextBox textBoxXPos;
        private System.Windows.Forms.Label ValTopLeft_x;
        /// <summary>
        /// Runs buttonRefreshAll_Click, which uploads the windows and re-reads them.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonRefreshEnvelope;
        /// <summary>
        /// Its item text is parsed with IFP.DecimalPoint as a percentage of the range window; its
        /// position is stored as DeltaY.
        /// </summary>
        private System.Windows.Forms.ComboBox comboDeltaY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label EvalWinName;
        /// <summary>
        /// Lists the device's tolerance windows; its position is used as the slot index by the edit
        /// handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxEvalWinName;
        /// <summary>
        /// A tab change also commits and uploads the current window edits.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Checked at start, so the position boxes first show the top left corner.
        /// </summary>
        private System.Windows.Forms.RadioButton radioTopLeft;
        private System.Windows.Forms.Label ValBottomRight_y;
        private System.Windows.Forms.Label ValTopRight_y;
        private System.Windows.Forms.Label ValBottomRight_x;
        private System.Windows.Forms.Label ValTopRight_x;
        private System.Windows.Forms.Label ValBottomLeft_y;
        private System.Windows.Forms.Label ValBottomLeft_x;
        private System.Windows.Forms.Label ValTopLeft_y;
        private DevComponents.DotNetBar.ButtonX buttonYDecrement;
        private System.Windows.Forms.TextBox textBoxYPos;
        private DevComponents.DotNetBar.ButtonX buttonYIncrement;
        private System.Windows.Forms.RadioButton radioBottomRight;
        private System.Windows.Forms.RadioButton radioBottomLeft;
        private System.Windows.Forms.RadioButton radioTopRight;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private DevComponents.DotNetBar.ButtonX btnAdvancedSettings;
        private DevComponents.DotNetBar.ButtonX btnGenerateNewEvalWindow;
        private DevComponents.DotNetBar.ButtonX WinRightInc;
        private DevComponents.DotNetBar.ButtonX WinRightDec;
        private DevComponents.DotNetBar.ButtonX WinLeftDec;
        private DevComponents.DotNetBar.ButtonX WinLeftInc;
        private DevComponents.DotNetBar.ButtonX WinTopDec;
        private DevComponents.DotNetBar.ButtonX WinTopInc;
        private DevComponents.DotNetBar.ButtonX WinBottomDec;
        private DevComponents.DotNetBar.ButtonX WinBottomInc;
        private DevComponents.DotNetBar.ButtonX btWinMoveDown;
        private DevComponents.DotNetBar.ButtonX btWinMoveUp;
        private DevComponents.DotNetBar.ButtonX btWinMoveLeft;
        private DevComponents.DotNetBar.ButtonX btWinMoveRight;
        private DevComponents.DotNetBar.ButtonX btnDeleteTolWindow;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Its item text is parsed with IFP.DecimalPoint as the step percentage; its position is
        /// stored as WinSideStepWidthIndex.
        /// </summary>
        private System.Windows.Forms.ComboBox comboWinSideStepWidth;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Three entries: position 0 plain, 1 switch and 2 haptic.
        /// </summary>
        private System.Windows.Forms.ComboBox cbWindowType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        /// <summary>
        /// Holds the plot index that every curve handler reads.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PlotNumber;
        /// <summary>
        /// An empty value marks the device's current curve, which UpdateCurvesInGraph does not
        /// reload.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTime;

        #endregion
    }
}
