/*
 * Edits the settings of one tolerance window on the current device. The constructor takes the
 * device from the main panel and copies the mode flags of all nine windows. It then fills the tabs
 * from the device's evaluation objects in a fixed order. The entry/exit buttons keep their state
 * in their Tag values, and the "change" buttons write the general and relative settings back at
 * once. OK writes, in order, the entry/exit sides (with Apply), the general and relative settings,
 * and the switch/haptic limits, then refreshes the monitors and closes. Every close restores the
 * touch-navigation timeout that the constructor saved and hides the touch keyboard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using Industriemonitor.Properties;

using SELDAVIK.Common.Types;

using SELDAVIK.MP85AToolkit;

using SELDAVIK.Common.GraphImp.ProEssentials;



namespace Industriemonitor
{
	public partial class FormWindowSettings2 : Form
	{

  const uint CURVEHISTORYSIZE = 50;
  const uint MAXCURVEPOINTS = 4000;
  const double UPDOWNSTEP = 0.025;

  private Diagram mDiagram;
  private enState mProcessState;

  private SELDAVIK.Common.Types.Rectangle mAlarmWindow = new SELDAVIK.Common.Types.Rectangle(); 
  private SELDAVIK.Common.Types.Rectangle mRangeWindow = new SELDAVIK.Common.Types.Rectangle(); 

  private CurveFile mCurveFile = new CurveFile(); 
  /// <summary>
  /// Replaced in the constructor by the current device worker's device. Most reads and writes of
  /// evaluation settings in this form go through it.
  /// </summary>
  private MP85 mDevice = new MP85(); 

  private Quadrangle[] mToleranceWindows;
  private WindowTypes[] mWindowType;
  /// <summary>
  /// Mode flags per window, copied from the device in the constructor. The SWITCHING and
  /// HAPTIKSWITCH bits for the current window decide which tabs and fields are shown and which
  /// settings WriteSwitchAndHaptikSettings writes.
  /// </summary>
  private Window.enMode[] mWindowMode;
  bool[] mXRelatives;

  bool mHasRelativeWindows;

  private float[] XData;
  private float[] YData;
  private int NumberOfCopyBufferCurves;

  private int TolWindowCount;

  /// <summary>
  /// Holds the touch-navigation timeout in milliseconds saved by the constructor. It is written
  /// back both by buttonOK_Click and by FormWindowSettings2_FormClosing, so any way of closing
  /// restores it.
  /// </summary>
  private int mTimeoutBuffer = -1;

  private float mRangeXDiff;
  private float mRangeYDiff;
  private float mWinSideStepWidthX;
  private float mWinSideStepWidthY;
  private string mXUnit;
  private string mYUnit;

  private int mToleranceWindowIndex;
  private int mNumberOfToleranceWindows;

  /// <summary>
  /// Index into the device's ToleranceWindows and into the nine-element arrays below, so it has to
  /// lie in 0..8.
  /// </summary>
  private int mCurrentWindowNumber;

  private const string OutFormat = "0.000";

    /// <summary>
    /// Number formats from the main panel for measurement precision. Index 0 gives the X format and
    /// index 1 the Y format. All switch and haptic values shown in DisplaySwitchAndHaptikSettings
    /// use the Y format.
    /// </summary>
    private string FmtStr_X;
    private string FmtStr_Y;

    /// <summary>
    /// These values equal the entry/exit Tag codes 1, 2 and 3 that the side buttons use.
    /// </summary>
    const int INTO_WINDOW = 1;
    const int OUTOF_WINDOW = 2;
    const int IN_AND_OUT = 3;

		private string mCurrPSFilename;

    FormWindowSettings FormWSettings;

    SELDAVIK.TouchKey.TouchKey TouchKey;
    SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;

    /// <summary>
    /// Taken from the main panel's multi-monitor control. The window name and the alarm-window
    /// Apply go through this reference, while the other settings go through mDevice.
    /// </summary>
    MP85 CurrDevice ;
    SELDAVIK.UserControlsForMonitor.DeviceWorker   CurrDeviceWorker;

    FormMain FormMainPanel;



  /// <summary>
  /// The caller passes the main form, the parent settings form to refresh after OK, and the index
  /// of the window to edit.
  /// </summary>
  public FormWindowSettings2(
    FormMain FormMainPanel,
    FormWindowSettings FormWSettings, 
    int CurrentWindowNumber)
  {

      SELDAVIK.TouchKey.TouchKey touchKey = FormMainPanel.touchKey1;
      SELDAVIK.TouchNavi.TouchNaviControl touchNavi = FormMainPanel.touchNaviControl1;

      this.FormMainPanel = FormMainPanel;

      TouchKey = touchKey;
      TouchNavi = touchNavi;

      // Device and worker are read from the main panel's multi-monitor control at construction
      // time. Later changes of the current device there do not affect this dialog.
      CurrDevice = FormMainPanel.userControlMULTIMonitor1.CurrentDevice;
      CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
      this.FormWSettings = FormWSettings;
      mCurrentWindowNumber = CurrentWindowNumber;

        // From here on, mDevice is the worker's device. The placeholder created by the field
        // initializer is no longer used.
        mDevice = CurrDeviceWorker.Device;

        // The wait cursor covers the control creation and the loading of all tabs. It is reset to
        // the default at the end of the constructor.
        Cursor.Current = Cursors.WaitCursor;

      InitializeComponent();

        // The navigation timeout is turned off (-1) while the dialog is open. The saved value is
        // written back when the dialog closes.
        mTimeoutBuffer = TouchNavi.TimeoutInMs;
        TouchNavi.TimeoutInMs = -1;

        // Nine slots for nine windows. The loop below reads ToleranceWindows[0] to [8], so the
        // device must expose at least nine tolerance windows.
        mToleranceWindows = new Quadrangle[9];
        mWindowType = new WindowTypes[9];
        mWindowMode = new Window.enMode[9];
        mXRelatives = new bool[9];

        for (int i = 0; i < 9; i++)
        {
          mToleranceWindows[i] = new Quadrangle();
          mWindowMode[i] = 0;
          // Only the mode is taken from the device. The other three arrays are filled with neutral
          // defaults.
          mWindowMode[i] = mDevice.Evaluation.ToleranceWindows[i].Mode;
          mXRelatives[i] = false;
          mWindowType[i] = WindowTypes.NOWINDOW;
        }


      // The unit text is looked up from the unit code of each channel's scaling. The Y unit labels
      // the force fields and the X unit labels the displacement fields.
      PhysUnitX0.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit.Code)];
      PhysUnitY0.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit.Code)];

      PhysUnitX1.Text = PhysUnitX0.Text;
      PhysUnitX2.Text = PhysUnitX0.Text;

      lblForce1.Text = PhysUnitY0.Text;
      lblForce2.Text = PhysUnitY0.Text;
      lblForce3.Text = PhysUnitY0.Text;
      lblForce4.Text = PhysUnitY0.Text;
      lblForce5.Text = PhysUnitY0.Text;
      lblForce6.Text = PhysUnitY0.Text;
      PhysUnitY1.Text = PhysUnitY0.Text;

      lblDispl1.Text = PhysUnitX0.Text;
      lblDispl2.Text = PhysUnitX0.Text;

      // The ratio label combines both units. For example, a Y unit "N" and an X unit "mm" give
      // "N/mm" on both ratio rows.
      lblForce_Displ1.Text = PhysUnitY0.Text + "/" + PhysUnitX0.Text;
      lblForce_Displ2.Text = lblForce_Displ1.Text;

      // Must be set before AdjustSwitchAndHaptikSettings runs, because the haptic values are
      // formatted with FmtStr_Y.
      this.FmtStr_X = FormMainPanel.GetMeasValPrecisionFormatString(0);
      this.FmtStr_Y = FormMainPanel.GetMeasValPrecisionFormatString(1);


      // Zeigen der Zusatzinformationen an:
			lblWindowName.Text = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Name;
			// The header label and the edit box both start from the device's stored name.
			// SetAdditionalWindowSettings later writes the edit box back.
			txtWindowname.Text = lblWindowName.Text;

      // Order matters. AdjustSwitchAndHaptikSettings needs mWindowMode and may clear and disable
      // chkOnlineWindow. ShowAdditionalWindowSettings runs afterwards and reloads
      // chkOnlineWindow.Checked from the device, so only the Enabled state set earlier persists.
      AdjustSwitchAndHaptikSettings();
      ShowWindowEntryExitSides();
      ShowAdditionalWindowSettings();  

        Cursor.Current = Cursors.Default;
    }

//========================= Methoden ========================= 




    #region set and display additional Window Settings

    private void ShowAdditionalWindowSettings()
    {
			// Loads the general-tab and relative-window controls from the device. It runs in the
			// constructor and again after each "change" button, so the controls show the stored
			// values again.
			chkWindowActive.Checked = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Active;
			chkEvaluateInTotalResult.Checked = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].UseInTotalResult;
			chkOnlineWindow.Checked = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].RealtimeEvaluation;
			chkWindowOrder.Checked = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].RespectSequence;
			cbNoExitEvaluation.Checked = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].NoEvaluationForExit;

      // The order radios and their labels are only visible while "respect sequence" is checked.
      // chkWindowOrder_CheckedChanged keeps the same rule during editing.
      radioWindowOrder1.Visible = chkWindowOrder.Checked;
      radioWindowOrder2.Visible = chkWindowOrder.Checked;
      labelWindowOrder1.Visible = chkWindowOrder.Checked;
      labelWindowOrder2.Visible = chkWindowOrder.Checked;

      // Radio 1 stands for the flag false and radio 2 for the flag true. Exactly one of the two is
      // checked after loading.
      if (!mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Sequence_ActivateNextOnExitOfPreviousWindow)
      {
        radioWindowOrder1.Checked = true;
        radioWindowOrder2.Checked = false;
      }
      else
      {
        radioWindowOrder1.Checked = false;
        radioWindowOrder2.Checked = true;
      }

      // The X and Y relative panels are enabled only while their checkbox is checked. The two
      // CheckedChanged handlers keep this in sync later.
      chkRelWindow_X.Checked = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].XRelative;
      if (chkRelWindow_X.Checked)
        panel_XRelative.Enabled = true;
      else
        panel_XRelative.Enabled = false;

      chkRelWindow_Y.Checked = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].YRelative;
      if (chkRelWindow_Y.Checked)
        panel_YRelative.Enabled = true;
      else
        panel_YRelative.Enabled = false;


     
      // All three are cleared first, so a stored value other than YMIN, YMAX or YMEAN leaves none
      // selected.
      radioYMinWin2.Checked = false;
      radioYMaxWin2.Checked = false;
      radioYMeanWin2.Checked = false;
      if(mDevice.Evaluation.RelativeWindows.YRelativeToToleranceWindow2 == YRelToToleranceWindow2.YMIN)
        radioYMinWin2.Checked = true;
      else if(mDevice.Evaluation.RelativeWindows.YRelativeToToleranceWindow2 == YRelToToleranceWindow2.YMAX)
        radioYMaxWin2.Checked = true;
      else if(mDevice.Evaluation.RelativeWindows.YRelativeToToleranceWindow2 == YRelToToleranceWindow2.YMEAN)
        radioYMeanWin2.Checked = true;


      // All three offset boxes show the same stored offset, because each relative mode has its own
      // box but only one offset is stored. The same holds for the two trigger-level boxes below.
      Positionvalue0.Text = mDevice.Evaluation.RelativeWindows.XRelativeToPositionOffset.ToString();
      Positionvalue1.Text = Positionvalue0.Text;
      Positionvalue2.Text = Positionvalue0.Text;

      YThreshRelativeStartValue0.Text = mDevice.Evaluation.RelativeWindows.YTriggerLevel.ToString();
      YThreshRelativeStartValue1.Text = YThreshRelativeStartValue0.Text;

      // Radio 2 is rising edge, radio 3 is falling edge, and radio 1 is position END. Radio 1 is
      // set last, so when the position is END it ends up checked in place of an edge radio. When
      // the position is not END and the edge is neither RISING nor FALLING, none is checked.
      if (mDevice.Evaluation.RelativeWindows.XRelativeToStartEdge == XRelStartDirections.RISING)
        radioRelStartOrEnd2.Checked = true;
      else
        radioRelStartOrEnd2.Checked = false;

      if (mDevice.Evaluation.RelativeWindows.XRelativeToStartEdge == XRelStartDirections.FALLING)
        radioRelStartOrEnd3.Checked = true;
      else
        radioRelStartOrEnd3.Checked = false;

      if (mDevice.Evaluation.RelativeWindows.XRelativeToStartOrEndPosition == XRelToPositions.END)
        radioRelStartOrEnd1.Checked = true;
      else
        radioRelStartOrEnd1.Checked = false;

      // Setting Checked to the value it already has raises no CheckedChanged event. Calling the
      // handler directly makes the enabled state of the boxes match the radios. The handler
      // ignores sender and e, so nulls are acceptable.
      radioRelStartOrEnd1_CheckedChanged(null, null);
    }

    /// <summary>
    /// Writes the sequence, Y-relative and X-relative choices to the device. Only the text boxes of
    /// the checked X-relative radio are read. A box that does not parse shows an error on that box
    /// and is skipped, but the method continues and does not report failure.
    /// </summary>
    private void ActivateAdditionalWindowSettings()
    {
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Active = chkWindowActive.Checked;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].UseInTotalResult = chkEvaluateInTotalResult.Checked;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].RealtimeEvaluation = chkOnlineWindow.Checked;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].RespectSequence = chkWindowOrder.Checked;

      // If neither order radio is checked, the stored sequence flag stays as it was.
      if(radioWindowOrder1.Checked)
      {
        mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Sequence_ActivateNextOnExitOfPreviousWindow = false;
      }
      if(radioWindowOrder2.Checked)
      {
        mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Sequence_ActivateNextOnExitOfPreviousWindow = true;
      }

      // If no Y-relative radio is checked, the stored choice stays unchanged.
      if(radioYMinWin2.Checked)
        mDevice.Evaluation.RelativeWindows.YRelativeToToleranceWindow2 = YRelToToleranceWindow2.YMIN;
      if(radioYMaxWin2.Checked)
        mDevice.Evaluation.RelativeWindows.YRelativeToToleranceWindow2 = YRelToToleranceWindow2.YMAX;
      if(radioYMeanWin2.Checked)
        mDevice.Evaluation.RelativeWindows.YRelativeToToleranceWindow2 = YRelToToleranceWindow2.YMEAN;

        float tmpVal;

      // TryParse guards the Parse call, so a bad value never throws here; it only leaves the
      // stored offset as it was.
      if (radioRelStartOrEnd1.Checked)
      {
        if (float.TryParse(Positionvalue0.Text, out tmpVal))
        {
          mDevice.Evaluation.RelativeWindows.XRelativeToPositionOffset = float.Parse(Positionvalue0.Text);
        }
        else
        {
          FormMainPanel.ShowError(Positionvalue0);
        }

      }
      // Example: radio 2 checked, Positionvalue1 = "12.5" and YThreshRelativeStartValue0 = "abc".
      // The offset becomes 12.5, the trigger level keeps its old value, and the error is shown on
      // the threshold box.
      if (radioRelStartOrEnd2.Checked)
      {
        if (float.TryParse(Positionvalue1.Text, out tmpVal))
        {
          mDevice.Evaluation.RelativeWindows.XRelativeToPositionOffset = float.Parse(Positionvalue1.Text);
        }
        else
        {
          FormMainPanel.ShowError(Positionvalue1);
        }

        if (float.TryParse(YThreshRelativeStartValue0.Text, out tmpVal))
        {
          mDevice.Evaluation.RelativeWindows.YTriggerLevel = float.Parse(YThreshRelativeStartValue0.Text);
        }
        else
        {
          FormMainPanel.ShowError(YThreshRelativeStartValue0);
        }
      }
      if (radioRelStartOrEnd3.Checked)
      {
        if (float.TryParse(Positionvalue2.Text, out tmpVal))
        {
          mDevice.Evaluation.RelativeWindows.XRelativeToPositionOffset = float.Parse(Positionvalue2.Text);
        }
        else
        {
          FormMainPanel.ShowError(Positionvalue2);
        }

        if (float.TryParse(YThreshRelativeStartValue1.Text, out tmpVal))
        {
          mDevice.Evaluation.RelativeWindows.YTriggerLevel = float.Parse(YThreshRelativeStartValue1.Text);
        }
        else
        {
          FormMainPanel.ShowError(YThreshRelativeStartValue1);
        }
      }
      
      // Position is END only for radio 1. Any other state, including no radio checked, stores
      // START.
      if (radioRelStartOrEnd1.Checked)
        mDevice.Evaluation.RelativeWindows.XRelativeToStartOrEndPosition = XRelToPositions.END;
      else
        mDevice.Evaluation.RelativeWindows.XRelativeToStartOrEndPosition = XRelToPositions.START;

      // The edge is written only when radio 2 or 3 is checked. With radio 1 the previous edge
      // stays stored.
      if (radioRelStartOrEnd2.Checked)
        mDevice.Evaluation.RelativeWindows.XRelativeToStartEdge = XRelStartDirections.RISING;
      if (radioRelStartOrEnd3.Checked)
        mDevice.Evaluation.RelativeWindows.XRelativeToStartEdge = XRelStartDirections.FALLING;
    }

    /// <summary>
    /// Writes the name, the general flags and the relative flags, then calls
    /// ActivateAdditionalWindowSettings for the remaining fields. It is used by OK and by both
    /// "change" buttons.
    /// </summary>
    private void SetAdditionalWindowSettings()
    {
      // LabeltextWindowname auslesen:
			txtWindowname.Text = txtWindowname.Text.Substring(0, Math.Min(txtWindowname.Text.Length, 16)); // Länge des Strings zwischen 0 und 16 Zeichen

      txtWindowname.Text.Replace("\r", "");
      txtWindowname.Text.Replace("\n", "");

			// The text is first cut to at most 16 characters and then trimmed. For example,
			// "Tolerance window A1" (19 characters) becomes "Tolerance window".
			CurrDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Name = txtWindowname.Text.Trim();

			// The edit box is refreshed from the stored name so it shows the cut and trimmed text.
			txtWindowname.Text = CurrDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Name;

      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Active = chkWindowActive.Checked;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].UseInTotalResult = chkEvaluateInTotalResult.Checked;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].RealtimeEvaluation = chkOnlineWindow.Checked;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].RespectSequence = chkWindowOrder.Checked;

      // Unlike ActivateAdditionalWindowSettings, any state other than radio 1 stores true here.
      if (radioWindowOrder1.Checked)
        mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Sequence_ActivateNextOnExitOfPreviousWindow = false;
      else
        mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Sequence_ActivateNextOnExitOfPreviousWindow = true;


      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].XRelative = chkRelWindow_X.Checked;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].YRelative = chkRelWindow_Y.Checked;

      // Runs after the flags above, so the sequence, relative and offset fields are written from
      // the same control state in one pass.
      ActivateAdditionalWindowSettings();
    }

    #endregion set and display additional Window Settings


    #region set and display Window Entry/Exit Sides
    // Tags: 0 = n/a, 1 = Entry, 2 = Exit, 3 = Entry and Exit

    private void ShowWindowEntryExitSides()
    {
      // Maps the stored entry and exit side flags to Tag codes and arrow images on the four side
      // buttons. Bit 1 of a Tag means entry and bit 2 means exit, which is how
      // SetWindowEntryExitSides reads them back.
      btEntry_Left.Tag = 0;
      btEntry_Right.Tag = 0;
      btEntry_Top.Tag = 0;
      btEntry_Bottom.Tag = 0;

      // In switching mode all Tags stay 0 and the images are left as they are. The entry/exit tab
      // is hidden in that mode by AdjustSwitchAndHaptikSettings.
      if ((mWindowMode[mCurrentWindowNumber] & Window.enMode.SWITCHING) != 0)
        return;

      enSides entrySides = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].EntrySides;
      enSides exitSides = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].ExitSides;




      // Sides left/right:
      btEntry_Left.Tag = 0;
      btEntry_Left.Image = null;

      // The three checks overwrite each other in order: entry gives 1, exit gives 2, and both give
      // 3. A side with neither flag keeps Tag 0 and no image.
      if ((entrySides & enSides.LEFT) == enSides.LEFT)
      {
        btEntry_Left.Tag = 1;
        btEntry_Left.Image = Resources.arrow_right_blue;
      }
      if ((exitSides & enSides.LEFT) == enSides.LEFT)
      {
        btEntry_Left.Tag = 2;
        btEntry_Left.Image = Resources._2041_arrow_left_blue;
      }
      if (((entrySides & enSides.LEFT) == enSides.LEFT) &&
          ((exitSides & enSides.LEFT) == enSides.LEFT))
      {
        btEntry_Left.Tag = 3;
        btEntry_Left.Image = Resources.arrow_left_right;
      }



      btEntry_Right.Tag = 0;
      btEntry_Right.Image = null;

      // The right side uses the mirrored images of the left side. A Tag of 1 shows the left arrow
      // and a Tag of 2 shows the right arrow.
      if ((entrySides & enSides.RIGHT) == enSides.RIGHT)
      {
        btEntry_Right.Tag = 1;
        btEntry_Right.Image = Resources._2041_arrow_left_blue;
      }
      if ((exitSides & enSides.RIGHT) == enSides.RIGHT)
      {
        btEntry_Right.Tag = 2;
        btEntry_Right.Image = Resources.arrow_right_blue;
      }
      if (((entrySides & enSides.RIGHT) == enSides.RIGHT) &&
          ((exitSides & enSides.RIGHT) == enSides.RIGHT))
      {
        btEntry_Right.Tag = 3;
        btEntry_Right.Image = Resources.arrow_left_right;
      }

      // Sides top/bottom:
      btEntry_Top.Tag = 0;
      btEntry_Top.Image = null;

      // Top and bottom follow the same pattern as left and right, with down and up arrows mirrored
      // between the two buttons.
      if ((entrySides & enSides.TOP) == enSides.TOP)
      {
        btEntry_Top.Tag = 1;
        btEntry_Top.Image = Resources._2040_arrow_down_blue;
      }
      if ((exitSides & enSides.TOP) == enSides.TOP)
      {
        btEntry_Top.Tag = 2;
        btEntry_Top.Image = Resources._2038_arrow_up_blue;
      }
      if (((entrySides & enSides.TOP) == enSides.TOP) &&
          ((exitSides & enSides.TOP) == enSides.TOP))
      {
        btEntry_Top.Tag = 3;
        btEntry_Top.Image = Resources.arrow_up_down;
      }



      btEntry_Bottom.Tag = 0;
      btEntry_Bottom.Image = null;

      if ((entrySides & enSides.BOTTOM) == enSides.BOTTOM)
      {
        btEntry_Bottom.Tag = 1;
        btEntry_Bottom.Image = Resources._2038_arrow_up_blue;
      }
      if ((exitSides & enSides.BOTTOM) == enSides.BOTTOM)
      {
        btEntry_Bottom.Tag = 2;
        btEntry_Bottom.Image = Resources._2040_arrow_down_blue;
      }
      if (((entrySides & enSides.BOTTOM) == enSides.BOTTOM) &&
          ((exitSides & enSides.BOTTOM) == enSides.BOTTOM))
      {
        btEntry_Bottom.Tag = 3;
        btEntry_Bottom.Image = Resources.arrow_up_down;
      }

    }

    /// <summary>
    /// Builds the entry and exit flag sets from the four button Tags, stores them together with the
    /// no-exit-evaluation flag, and calls Apply on the window. Tags may hold an int (set at load)
    /// or a string (set by the click handlers); int.Parse(Tag.ToString()) reads both.
    /// </summary>
    private void SetWindowEntryExitSides()
    {
      // Example: Left Tag 3 and Top Tag 2, the others 0. This gives Entry = LEFT and Exit = LEFT |
      // TOP.
      enSides EntrySides = 0;
      enSides ExitSides = 0;

      // Sides left/right:
      if (((int.Parse(btEntry_Left.Tag.ToString()) & 1) == 1)) EntrySides |= enSides.LEFT;
      if (((int.Parse(btEntry_Left.Tag.ToString()) & 2) == 2)) ExitSides |= enSides.LEFT;

      if (((int.Parse(btEntry_Right.Tag.ToString()) & 1) == 1)) EntrySides |= enSides.RIGHT;
      if (((int.Parse(btEntry_Right.Tag.ToString()) & 2) == 2)) ExitSides |= enSides.RIGHT;

      // Sides top/bottom:
      if (((int.Parse(btEntry_Top.Tag.ToString()) & 1) == 1)) EntrySides |= enSides.TOP;
      if (((int.Parse(btEntry_Top.Tag.ToString()) & 2) == 2)) ExitSides |= enSides.TOP;

      if (((int.Parse(btEntry_Bottom.Tag.ToString()) & 1) == 1)) EntrySides |= enSides.BOTTOM;
      if (((int.Parse(btEntry_Bottom.Tag.ToString()) & 2) == 2)) ExitSides |= enSides.BOTTOM;

      // activate EntrySides/ExitSides
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].NoEvaluationForExit = cbNoExitEvaluation.Checked;
      // With "no exit evaluation" checked, all four sides are added to the exit set, whatever the
      // buttons show.
      if (cbNoExitEvaluation.Checked)
      {
        ExitSides |= enSides.LEFT;
        ExitSides |= enSides.RIGHT;
        ExitSides |= enSides.TOP;
        ExitSides |= enSides.BOTTOM;
      }

      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].EntrySides = EntrySides;
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].ExitSides = ExitSides;
      
      // Apply runs only after both side sets and the flag are assigned.
      mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].Apply();
    }
    #endregion set and display Window Entry/Exit Sides



    // OK-Button
    private void buttonOK_Click(object sender, EventArgs e)
    {
        // Saves all tabs to the device and refreshes the displays. If the switch or haptic values
        // fail to parse, the dialog stays open.
        Cursor.Current = Cursors.WaitCursor;

        // Entry/exit sides come first because they end with Apply on the window. Then the general
        // and relative settings are written, and the switch/haptic limits come last.
        SetWindowEntryExitSides();
        SetAdditionalWindowSettings();

        // On this early return the entry/exit sides and general settings are already written to
        // the device objects; only the steps below are skipped.
        if (!WriteSwitchAndHaptikSettings())
          return;

        // Applies the alarm window through CurrDevice before the monitors redraw.
        CurrDevice.Evaluation.AlarmWindow.Apply();

        Cursor.Current = Cursors.WaitCursor;

        FormMainPanel.UpdateAllMonitors();

        TouchKey.Visible = false;

        // This restores the timeout before Close. FormClosing restores it again, which gives the
        // same value.
        TouchNavi.TimeoutInMs = mTimeoutBuffer;

        FormWSettings.RefreshForm();

        Cursor.Current = Cursors.Default;

        FormMainPanel.SetTimeOutLow();


      // Close raises FormWindowSettings2_FormClosing.
      this.Close();
    }

    // Cancel-Button
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Nothing is written here. Values already saved by the "change" buttons stay in the device
      // objects.
      this.Close();
    }

    // Help-Button
    private void buttonXHelp_Click(object sender, EventArgs e)
    {
        // The main panel shows help for this form.
        FormMainPanel.ShowHelp(this);
    }

    
    private void txtWindowname_Click(object sender, EventArgs e)
    {
        // Shared by the name box and all numeric boxes. The control that was clicked becomes the
        // target of the touch keyboard, so sender must be a Control.
        TouchKey.ActiveInput = (Control)sender;
    }

    private void btChangeEntryExitSide_LeftRight_Click(object sender, EventArgs e)
    {
      // Cycles a left or right side button through the Tag codes 0, 1, 2, 3 and back to 0. It uses
      // the same images as ShowWindowEntryExitSides, so the display matches what a reload would
      // show.
      int tempVal = 0;

      if (((DevComponents.DotNetBar.ButtonX)sender).Tag == null)
      {
        ((DevComponents.DotNetBar.ButtonX)sender).Tag = "0";
      }

      // Example: Tag "3" gives 4, which wraps to 0. The Tag is stored as "0" and the image is
      // cleared.
      tempVal = int.Parse(((DevComponents.DotNetBar.ButtonX)sender).Tag.ToString()) + 1;

      if (tempVal > 3) tempVal = 0;
      ((DevComponents.DotNetBar.ButtonX)sender).Tag = tempVal.ToString();

      // For 1 and 2 the image depends on which button was clicked, because the left and right
      // buttons show mirrored arrows. Code 3 shows the same double arrow on both.
      if (tempVal == 1)
        if (sender == btEntry_Left)
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources.arrow_right_blue;
        else
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources._2041_arrow_left_blue;
      else if (tempVal == 2)
        if (sender == btEntry_Left)
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources._2041_arrow_left_blue;
        else
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources.arrow_right_blue;
      else if (tempVal == 3)
        ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources.arrow_left_right;
      else
        ((DevComponents.DotNetBar.ButtonX)sender).Image = null;
    }

    private void btChangeEntryExitSide_UpDown_Click(object sender, EventArgs e)
    {
      int tempVal = 0;

      if (((DevComponents.DotNetBar.ButtonX)sender).Tag == null)
      {
        ((DevComponents.DotNetBar.ButtonX)sender).Tag = "0";
      }

      // Same cycle and wrap as the left/right handler, for the top and bottom buttons.
      tempVal = int.Parse(((DevComponents.DotNetBar.ButtonX)sender).Tag.ToString()) + 1;

      if (tempVal > 3) tempVal = 0;
      ((DevComponents.DotNetBar.ButtonX)sender).Tag = tempVal.ToString();

      // Top shows down for entry and up for exit, and bottom shows the reverse, matching
      // ShowWindowEntryExitSides.
      if (tempVal == 1)
        if (sender == btEntry_Top)
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources._2040_arrow_down_blue;
        else
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources._2038_arrow_up_blue;
      else if (tempVal == 2)
        if (sender == btEntry_Top)
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources._2038_arrow_up_blue;
        else
          ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources._2040_arrow_down_blue;
      else if (tempVal == 3)
        ((DevComponents.DotNetBar.ButtonX)sender).Image = Resources.arrow_up_down;
      else
        ((DevComponents.DotNetBar.ButtonX)sender).Image = null;
    }

    
    private void btnChangeRelativeWindowSettings_Click(object sender, EventArgs e)
    {
      // Writes the current general and relative settings to the device at once, then reloads the
      // controls so they show what was stored.
      SetAdditionalWindowSettings();
      ShowAdditionalWindowSettings();
    }



    private void btnChangeWindowSettings_Click(object sender, EventArgs e)
    {
      // Same write-then-reload step as the relative-settings button.
      SetAdditionalWindowSettings();
      ShowAdditionalWindowSettings();
    }


    private void chkWindowOrder_CheckedChanged(object sender, EventArgs e)
    {
      // Same visibility rule as the one used when loading.
      radioWindowOrder1.Visible = chkWindowOrder.Checked;
      radioWindowOrder2.Visible = chkWindowOrder.Checked;
      labelWindowOrder1.Visible = chkWindowOrder.Checked;
      labelWindowOrder2.Visible = chkWindowOrder.Checked;
    }

    private void chkRelWindow_X_CheckedChanged(object sender, EventArgs e)
    {
      // Disabling the panel disables every control inside it.
      if(chkRelWindow_X.Checked)
        panel_XRelative.Enabled = true;
      else
        panel_XRelative.Enabled = false;
    }

    private void chkRelWindow_Y_CheckedChanged(object sender, EventArgs e)
    {
      if (chkRelWindow_Y.Checked)
        panel_YRelative.Enabled = true;
      else
        panel_YRelative.Enabled = false; 
    }

    private void radioRelStartOrEnd1_CheckedChanged(object sender, EventArgs e)
    {
      // Wired to all three relative radios. A change raises the event for both the radio being
      // cleared and the one being checked. Recomputing all five boxes from the three radios gives
      // the same result in either order. Radio 1 enables Positionvalue0, radio 2 enables
      // YThreshRelativeStartValue0 and Positionvalue1, and radio 3 enables
      // YThreshRelativeStartValue1 and Positionvalue2.
      Positionvalue0.Enabled = radioRelStartOrEnd1.Checked;
      YThreshRelativeStartValue0.Enabled = radioRelStartOrEnd2.Checked;
      Positionvalue1.Enabled = radioRelStartOrEnd2.Checked;
      YThreshRelativeStartValue1.Enabled = radioRelStartOrEnd3.Checked;
      Positionvalue2.Enabled = radioRelStartOrEnd3.Checked;
    }

#region Haptik and switch settings
    
    private void AdjustSwitchAndHaptikSettings()
    {
        // HAPTIKSWITCH is tested first, so a window with both flags set is treated as haptic.
        // Haptic and switching windows clear and disable online evaluation and hide the no-exit
        // option. Only switching hides the entry/exit tab.
        if ((mWindowMode[mCurrentWindowNumber] & Window.enMode.HAPTIKSWITCH) != 0)
        {
          chkOnlineWindow.Checked = false;
          chkOnlineWindow.Enabled = false;
          tabItem0.Visible = true;
          cbNoExitEvaluation.Visible = false;
        }
        else if ((mWindowMode[mCurrentWindowNumber] & Window.enMode.SWITCHING) != 0) 
        {
			      chkOnlineWindow.Checked = false;
			      chkOnlineWindow.Enabled = false;
			      tabItem0.Visible = false;
            cbNoExitEvaluation.Visible = false;
        }
        else
        {
          // Plain windows keep the online checkbox checked or unchecked as before and make it
          // editable.
          chkOnlineWindow.Enabled = true;
          tabItem0.Visible = true;
          cbNoExitEvaluation.Visible = true;
        }

      // display what is displayed
      DisplaySwitchAndHaptikSettings();

    }

    private void DisplaySwitchAndHaptikSettings()
    {
      try
      {
        // Fills the haptic limit boxes and check boxes and the switch settings from the current
        // window. Any exception stops the filling, and the catch swallows it, so the remaining
        // controls keep their designer defaults.
        float value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchForceMin;
        tbFa_Min.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchBackForceMax;
        tbFr_Max.Text = value.ToString(this.FmtStr_Y);

        // The Fa maximum and Fr minimum show the window's top-right and bottom-left Y corners.
        // WriteSwitchAndHaptikSettings does not parse these two boxes.
        value = (float)((Window)this.mDevice.Evaluation.ToleranceWindows[this.mCurrentWindowNumber]).TopRight.Y;
        tbFa_Max.Text = value.ToString(this.FmtStr_Y);


        value = (float)((Window)this.mDevice.Evaluation.ToleranceWindows[this.mCurrentWindowNumber]).BottomLeft.Y;
        tbFr_Min.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffForceMin;
        tbFaFr_Min.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffForceMax;
        tbFaFr_Max.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffDistanceMin;
        tbSrSa_Min.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffDistanceMax;
        tbSrSa_Max.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchForceDistanceRatioMin;
        tbForceRatio_Min.Text = value.ToString(this.FmtStr_Y);



        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchForceDistanceRatioMax;
        tbForceRatio_Max.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchClickRatioMin;
        tbClickRatio_Min.Text = value.ToString(this.FmtStr_Y);


        value = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchClickRatioMax;
        tbClickRatio_Max.Text = value.ToString(this.FmtStr_Y);




        // All six are cleared first, then each is checked only if its flag bit is set in
        // SwitchEvaluationType.
        cb_Fa.Checked = false;
        cb_Fr.Checked = false;
        cb_FaFr.Checked = false;
        cb_SrSa.Checked = false;
        cb_ForceRatio.Checked = false;
        cb_ClickRatio.Checked = false;

        ToleranceWindow.enSwitchEvaluationType tk = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchEvaluationType;
        if ((tk & ToleranceWindow.enSwitchEvaluationType.BACK_FORCE_SWITCHPOINT) == ToleranceWindow.enSwitchEvaluationType.BACK_FORCE_SWITCHPOINT)
          cb_Fr.Checked = true;
        if ((tk & ToleranceWindow.enSwitchEvaluationType.FORCE_SWITCHPOINT) == ToleranceWindow.enSwitchEvaluationType.FORCE_SWITCHPOINT)
          cb_Fa.Checked = true;
        if ((tk & ToleranceWindow.enSwitchEvaluationType.DIFF_FORCE_SWITCHPOINT) == ToleranceWindow.enSwitchEvaluationType.DIFF_FORCE_SWITCHPOINT)
          cb_FaFr.Checked = true;
        if ((tk & ToleranceWindow.enSwitchEvaluationType.DIFF_DISTANCE_SWITCHPOINT) == ToleranceWindow.enSwitchEvaluationType.DIFF_DISTANCE_SWITCHPOINT)
          cb_SrSa.Checked = true;
        if ((tk & ToleranceWindow.enSwitchEvaluationType.FORCE_DISTANCE_RATIO_SWITCHPOINT) == ToleranceWindow.enSwitchEvaluationType.FORCE_DISTANCE_RATIO_SWITCHPOINT)
          cb_ForceRatio.Checked = true;
        if ((tk & ToleranceWindow.enSwitchEvaluationType.CLICK_RATIO_SWITCHPOINT) == ToleranceWindow.enSwitchEvaluationType.CLICK_RATIO_SWITCHPOINT)
          cb_ClickRatio.Checked = true;

        // The stored input number is 1-based and the list is 0-based, so stored 3 selects index 2.
        // The list has five items, so only 1 to 5 select an entry. A value outside that range
        // makes SelectedIndex throw, which ends the method early.
        cbSwitchInput.SelectedIndex = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchInputConfig - 1;

        // Only LEFT_TO_RIGHT maps to index 0. Every other direction shows index 1.
        if (mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchingDirectionConfig == enSwitchingDirection.LEFT_TO_RIGHT)
          this.cbSwitchDirection.SelectedIndex = 0;
        else
          this.cbSwitchDirection.SelectedIndex = 1;

        this.cbIgnoreChatter.Checked = this.mDevice.Evaluation.ToleranceWindows[this.mCurrentWindowNumber].SwitchingIgnoreChatter;


      }
      catch (Exception ex)
      {                 
      }
    }

    private bool WriteSwitchAndHaptikSettings()
    {
      try
      {

        // Switch settings are written only for switching windows. The input number is the list
        // index plus 1, so index 2 stores 3, and no selection (-1) stores 0.
        if ((mWindowMode[mCurrentWindowNumber] & Window.enMode.SWITCHING) == Window.enMode.SWITCHING)
        {
            mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchInputConfig = (short)(cbSwitchInput.SelectedIndex + 1);

            if (this.cbSwitchDirection.SelectedIndex == 0)
                mDevice.Evaluation.ToleranceWindows[this.mCurrentWindowNumber].SwitchingDirectionConfig = enSwitchingDirection.LEFT_TO_RIGHT;
            else
                mDevice.Evaluation.ToleranceWindows[this.mCurrentWindowNumber].SwitchingDirectionConfig = enSwitchingDirection.RIGHT_TO_LEFT;

            mDevice.Evaluation.ToleranceWindows[this.mCurrentWindowNumber].SwitchingIgnoreChatter = this.cbIgnoreChatter.Checked;
        }


        // Haptic limits are written only for haptic windows. A window with both mode bits gets
        // both blocks.
        if ((mWindowMode[mCurrentWindowNumber] & Window.enMode.HAPTIKSWITCH) == Window.enMode.HAPTIKSWITCH)
        {

            // Each limit is parsed in order. The first bad box shows an error and returns false,
            // so later limits and the evaluation-type flags keep their previous values, and
            // buttonOK_Click keeps the dialog open.
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchForceMin = float.Parse(tbFa_Min.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbFa_Min);
                return false;
            }


            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchBackForceMax = float.Parse(tbFr_Max.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbFr_Max);
                return false;
            }

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffForceMin = float.Parse(tbFaFr_Min.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbFaFr_Min);
                return false;
            }

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffForceMax = float.Parse(tbFaFr_Max.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbFaFr_Max);
                return false;
            }
            

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffDistanceMin = float.Parse(tbSrSa_Min.Text);
            }
            catch (Exception ex)
            {
	            FormMainPanel.ShowError(tbSrSa_Min);
                return false;
            }

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchDiffDistanceMax = float.Parse(tbSrSa_Max.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbSrSa_Max);
                return false;
            }
           

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchForceDistanceRatioMin = float.Parse(tbForceRatio_Min.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbForceRatio_Min);
                return false;
            }

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchForceDistanceRatioMax = float.Parse(tbForceRatio_Max.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbForceRatio_Max);
                return false;
            }
            

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchClickRatioMin = float.Parse(tbClickRatio_Min.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbClickRatio_Min);
                return false;
            }

            
            try
            {
                mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchClickRatioMax = float.Parse(tbClickRatio_Max.Text);
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbClickRatio_Max);
                return false;
            }
            


            ToleranceWindow.enSwitchEvaluationType tk = mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchEvaluationType;

            // The flag set is rebuilt from NONE, so any bit whose box is unchecked is cleared.
            // Example: with only cb_Fa and cb_ClickRatio checked, the result is FORCE_SWITCHPOINT
            // | CLICK_RATIO_SWITCHPOINT.
            tk = ToleranceWindow.enSwitchEvaluationType.NONE;
            if (cb_Fr.Checked == true)
              tk |= ToleranceWindow.enSwitchEvaluationType.BACK_FORCE_SWITCHPOINT;
            if (cb_Fa.Checked == true)
              tk |= ToleranceWindow.enSwitchEvaluationType.FORCE_SWITCHPOINT;
            if (cb_FaFr.Checked == true)
              tk |= ToleranceWindow.enSwitchEvaluationType.DIFF_FORCE_SWITCHPOINT;
            if (cb_SrSa.Checked == true)
              tk |= ToleranceWindow.enSwitchEvaluationType.DIFF_DISTANCE_SWITCHPOINT;
            if (cb_ForceRatio.Checked == true)
              tk |= ToleranceWindow.enSwitchEvaluationType.FORCE_DISTANCE_RATIO_SWITCHPOINT;
            if (cb_ClickRatio.Checked == true)
              tk |= ToleranceWindow.enSwitchEvaluationType.CLICK_RATIO_SWITCHPOINT;

            mDevice.Evaluation.ToleranceWindows[mCurrentWindowNumber].SwitchEvaluationType = tk;
        }


      }
      catch (Exception ex)
      {
        // Any other exception, for example from a property setter, is shown as a message. The
        // method then returns false, so buttonOK_Click keeps the dialog open.
        MessageBox.Show(ex.Message);
        return false;
      }
      return true;
    }

    #endregion Haptik and switch settings

    private void FormWindowSettings2_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Runs on every close, whether from OK, Cancel or the window frame. It hides the touch
      // keyboard and writes back the navigation timeout saved in the constructor.
      TouchKey.Visible = false;
      TouchNavi.TimeoutInMs = mTimeoutBuffer;
    }

    private void cbNoExitEvaluation_CheckedChanged(object sender, EventArgs e)
    {
      
    }
  }
}
