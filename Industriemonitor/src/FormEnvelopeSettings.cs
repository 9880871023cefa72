/*
 * Provides a dialog that builds a tolerance band from recorded curves and then tunes it section by
 * section on the measuring device. A tolerance band is an upper and a lower chain of points split
 * into sections. Curves come either from the device's latest measurement or from archived curve
 * files named in the CurveBuffer setting, and column 2 of each dataGridCurves row maps that curve
 * to a plot slot of the Diagram. GenerateNewEnvelope derives a whole band from all listed curves,
 * while the arrow and edit controls change one section and all go through
 * buttonRefreshEnvelope_Click. Every change is written to the device at once through SetPair and
 * AlarmWindow.Apply, so the constructor backs up the parameter set first and Cancel restores it,
 * while OK only stores dialog settings and updates the monitors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SELDAVIK.Common.GraphImp.ProEssentials;
using SELDAVIK.MP85AToolkit;
using DevComponents.DotNetBar;
using Point = SELDAVIK.Common.Types.Point;
using Rectangle = SELDAVIK.Common.Types.Rectangle;
namespace Industriemonitor
{
  /// <summary>
  /// Form whose state lives in the fields below: mLowerBand and mUpperBand hold the working band,
  /// EntryCount is the last valid point index, and mNumberOfPointsInSection is how many consecutive
  /// points form one section.
  /// </summary>
  public class FormEnvelopeSettings
    : System.Windows.Forms.Form
  {
    #region Members

    // number of plots (history of maximal 50 curves)
    private const uint   CURVEHISTORYSIZE     = 50;
    // number of points for each curve
    private const uint   MAXCURVEPOINTS       = 4000;
    private const double UPDOWNSTEP           = 0.025; // Step by click on Up/Down-Button with the unit of the correspondig Y-Axis
    /// <summary>
    /// Three decimals; band values are shown with this format and later parsed back from the text
    /// boxes, so edits start from the rounded value.
    /// </summary>
    private const string OutFormat            = "0.000";

    // diagram object
    // to draw the curve
    private Diagram  mDiagram;

    // the process state
    Process.enState         mProcessState;

    // the alarm window
    private Rectangle       mAlarmWindow = new Rectangle();

    // the range window
    private Rectangle       mRangeWindow = new Rectangle();

    // access to curve files on HDD
    // the current curve file
    private string          CurveFileName;

    // old timeout time
    private uint            mOldTimeoutTime;

    // currentx data
    private float[]         XData;

    // current y data
    private float[]         YData;

    // destination buffer for envelope curves
    private CurveFile     mCurveFile = new CurveFile();

    // upper and lower point set of the envelope
    private Point[]    mLowerBand;
    /// <summary>
    /// Working copy of the device's band; index i of both arrays shares one X, and a section
    /// boundary is a pair of neighbouring points with equal X. Edits change these arrays first and
    /// are then pushed to the device.
    /// </summary>
    private Point[]    mUpperBand;
    /// <summary>
    /// Clones of the bands made by the constructor, reallocated at 32 entries once the point count
    /// has been read.
    /// </summary>
    private Point[]    mLowerBandBuffer;
    private Point[]    mUpperBandBuffer;
    private Point[]    mToleranceBand;
    private Point[]    EnvPts;
    /// <summary>
    /// Number of file names in the CurveBuffer setting, counted as the ';'-separated parts minus
    /// one.
    /// </summary>
    private int        NumberOfCopyBufferCurves = 0;

    /// <summary>
    /// Sections the band is split into; the constructor caps the counted value at 4.
    /// </summary>
    int              mNumberOfEnvelopeSections;
    /// <summary>
    /// Points per section, e.g. 32 points in 4 sections give 8; index k belongs to section k / this
    /// value.
    /// </summary>
    int              mNumberOfPointsInSection;
    /// <summary>
    /// Index of the last band point, i.e. the device's point count minus one (31 for 32 points).
    /// </summary>
    int              EntryCount = 0;
    // Increment of Y window size
    float            mRangeXDiff;
    /// <summary>
    /// Vertical margin added above each bin maximum and below each bin minimum when a band is
    /// generated; read from tbDeltaY.
    /// </summary>
    float            mRangeYDiff;
    /// <summary>
    /// Distance of one arrow click in X and Y: the percentage chosen in comboWinSideStepWidth,
    /// applied to the width and height of the range window.
    /// </summary>
    float            mWinSideStepWidthX;
    float            mWinSideStepWidthY;
    /// <summary>
    /// 1-based number of the section picked in comboBoxEnvelopeSection.
    /// </summary>
    int              ActiveEnvLimitButton = 1;
    int              mLimitVal          = 0;
    /// <summary>
    /// Band index of the first point of the selected section; the arrow and refresh handlers edit
    /// from here.
    /// </summary>
    int              mCurrentEnvelopePoint = 1;
    /// <summary>
    /// Band indices one section before and one section after the current point, clamped to 0 and
    /// EntryCount; an edge may not be moved past them.
    /// </summary>
    int              mPreviousEnvelopeLimitPoint;
    int              mNextEnvelopeLimitPoint;
    /// <summary>
    /// Set by the arrow buttons and by TextChanged of the edit boxes, cleared by
    /// buttonRefreshEnvelope_Click once it has applied the change.
    /// </summary>
    bool             Section_XVal_Modified;
    bool             Section_YVal_Modified;
    int              mTimeoutBuffer = -1;

    // touch screen
    SELDAVIK.TouchKey.TouchKey           TouchKey;
    /// <summary>
    /// Touch controls taken from the main form; TouchKey receives the active input box in
    /// textBox_Click and is hidden when the form closes.
    /// </summary>
    SELDAVIK.TouchNavi.TouchNaviControl  TouchNavi;
    /// <summary>
    /// Device whose evaluation settings are read and rewritten; taken from the main form's
    /// multi-monitor control.
    /// </summary>
    MP85                        CurrDevice;
    /// <summary>
    /// Main form; supplies the device and the touch controls, and provides the backup, restore,
    /// timeout, help and monitor-update calls.
    /// </summary>
    FormMain                    FormMainPanel;

    // controls
    private System.ComponentModel.IContainer components = null;
    private DevComponents.DotNetBar.ButtonX buttonCancel;
    private DevComponents.DotNetBar.ButtonX buttonOK;
    private DevComponents.DotNetBar.ButtonX buttonXHelp;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// Chart control that mDiagram draws on.
    /// </summary>
    private Gigasoft.ProEssentials.Pesgo pesgoCurve;
    private System.Windows.Forms.Button button2;
    /// <summary>
    /// Edit boxes for the upper (YT) and lower (YB) Y of the current section's first point.
    /// </summary>
    private System.Windows.Forms.TextBox textBoxYT;
    private System.Windows.Forms.TextBox textBoxYB;
    private DevComponents.DotNetBar.TabControl tabControl2;
    private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
    private DevComponents.DotNetBar.ButtonX buttonDeleteSelectedCurve;
    private DevComponents.DotNetBar.ButtonX buttonLastCurve;
    private DevComponents.DotNetBar.ButtonX buttonCurvesFromArchive;
    private DevComponents.DotNetBar.ButtonX buttonGetCurvesFromArchive;
    private DevComponents.DotNetBar.TabItem tabItem1;
    private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label9;
    private DevComponents.DotNetBar.ButtonX buttonX1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.ComboBox comboBoxNumEnvSections;
    private System.Windows.Forms.Label label11;
    private DevComponents.DotNetBar.TabItem tabItem3;
    private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.ComboBox comboWinSideStepWidth;
    private DevComponents.DotNetBar.ButtonX buttonYBDecrement;
    private DevComponents.DotNetBar.ButtonX buttonYBIncrement;
    private DevComponents.DotNetBar.ButtonX buttonYTDecrement;
    private DevComponents.DotNetBar.ButtonX buttonYTIncrement;
    private DevComponents.DotNetBar.ButtonX buttonXDecrement;
    private DevComponents.DotNetBar.ButtonX buttonXIncrement;
    private DevComponents.DotNetBar.ButtonX buttonXRDecrement;
    private DevComponents.DotNetBar.ButtonX buttonXRIncrement;
    private System.Windows.Forms.Panel panel2;
    private DevComponents.DotNetBar.ButtonX buttonRefreshEnvelope;
    /// <summary>
    /// Left edge X of the selected section; read from the lower band.
    /// </summary>
    private System.Windows.Forms.TextBox textBoxXPos;
    private DevComponents.DotNetBar.TabItem tabItem2;
    private System.Windows.Forms.ComboBox comboBoxEnvelopeSection;
    private System.Windows.Forms.Label EvalWinName;
    /// <summary>
    /// Right edge X, taken from the next limit point.
    /// </summary>
    private System.Windows.Forms.TextBox textBoxXRPos;
    private System.Windows.Forms.RadioButton radioRight;
    private System.Windows.Forms.RadioButton radioLeft;
    private System.Windows.Forms.RadioButton radioBottom;
    private System.Windows.Forms.RadioButton radioTop;
    /// <summary>
    /// Vertical margin used when a band is generated.
    /// </summary>
    private System.Windows.Forms.TextBox tbDeltaY;
    /// <summary>
    /// Curve table. Its columns are 0 row number, 1 description, 2 plot slot in the diagram, 3
    /// source file name (empty for the device's current curve), and 4 time.
    /// </summary>
    private System.Windows.Forms.DataGridView dataGridCurves;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Description;
    private System.Windows.Forms.DataGridViewTextBoxColumn PlotNumber;
    private System.Windows.Forms.DataGridViewTextBoxColumn SourceFile;
    private System.Windows.Forms.DataGridViewTextBoxColumn DateTime;

    #endregion

    #region Constructors

    /// <summary>
    /// Order matters here. The controls must exist before Diagram wraps pesgoCurve, and the plot
    /// slots must be set up before curves are added. The band must also be read before the section
    /// combos are filled, because their change handlers read mLowerBand and
    /// mNumberOfPointsInSection.
    /// </summary>
    public FormEnvelopeSettings( FormMain FormMainPanel )
    {
      float Yvalue = 1.0f;
      TouchKey = FormMainPanel.touchKey1;
      TouchNavi = FormMainPanel.touchNaviControl1;
      this.FormMainPanel = FormMainPanel;
      // Every band read and write in this form goes through this device.
      CurrDevice = FormMainPanel.userControlMULTIMonitor1.CurrentDevice;

      InitializeComponent();
      buttonDeleteSelectedCurve.Enabled = false;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

      mDiagram = new Diagram( ref pesgoCurve );

      // fuer die History
      InitCurve();

      // The dialog only edits tolerance bands, so any other evaluation mode on the device is
      // switched over before the band is read.
      if ( CurrDevice.Evaluation.Mode != SELDAVIK.MP85AToolkit.EvaluationModes.TOLERANCEBAND )
      {
        CurrDevice.Evaluation.Mode = SELDAVIK.MP85AToolkit.EvaluationModes.TOLERANCEBAND;
      }

      EvaluationModes ItemNumber = CurrDevice.Evaluation.Mode;

      int         tolBandEntrys = (int)CurrDevice.Evaluation.ToleranceBand.PointCount;
      int         envSection    = 1;

      mLowerBandBuffer = new Point[tolBandEntrys];
      mUpperBandBuffer = new Point[tolBandEntrys];

      // Reads the device's current band into the working arrays.
      CurrDevice.Evaluation.ToleranceBand.GetBands( out mLowerBand, out mUpperBand );

      // Counts sections: each time a lower point has the same X as its predecessor, a vertical
      // step, a new section starts. With 32 points and steps at 7/8, 15/16 and 23/24, envSection
      // ends at 4.
      for ( int i = 0; i < tolBandEntrys; i++ )
      {
        mLowerBandBuffer[i] = (Point)mLowerBand[i].Clone();
        mUpperBandBuffer[i] = (Point)mUpperBand[i].Clone();
        if ( i != 0 )
        {
          if ( mLowerBandBuffer[i].X == mLowerBandBuffer[i - 1].X )
            envSection++;
        }
      }
      if ( envSection > 4 )
        envSection = 4;
      EntryCount = (int)CurrDevice.Evaluation.ToleranceBand.PointCount - 1;
      // The buffers are reallocated at 32 entries and refilled with EntryCount + 1 clones.
      mLowerBandBuffer = new Point[32];
      mUpperBandBuffer = new Point[32];
      for ( int i = 0; i <= EntryCount; i++ )
      {
        mLowerBandBuffer[i] = ( Point )mLowerBand[i].Clone();
        mUpperBandBuffer[i] = ( Point )mUpperBand[i].Clone();
      }

      mNumberOfEnvelopeSections = envSection;
      // Example: 32 points and 4 sections give (31 + 1) / 4 = 8 points per section.
      mNumberOfPointsInSection  = (EntryCount+1) / mNumberOfEnvelopeSections;
      // The grid is still empty here, so the SelectedIndexChanged handler this may raise returns
      // at once and does not regenerate the band.
      comboBoxNumEnvSections.SelectedIndex = envSection - 1;

      Yvalue = 1.0f;
      // A stored DeltaYTol of 0 counts as unset; then 5 % of the range window height is offered,
      // e.g. a range window from Y 0 to 20 gives 1.
      if( Industriemonitor.Properties.Settings.Default.DeltaYTol != 0 )
      {
        Yvalue = Industriemonitor.Properties.Settings.Default.DeltaYTol;
        tbDeltaY.Text   = Yvalue.ToString();
      }
      else
      {
        // Only this branch fills mRangeWindow before DrawEvaluationWindows runs further down.
        mRangeWindow.BottomRight = CurrDevice.Evaluation.RangeWindow.BottomRight;
        mRangeWindow.TopLeft     = CurrDevice.Evaluation.RangeWindow.TopLeft;

        mRangeYDiff = (float) ((mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y) * 0.05);
        tbDeltaY.Text   = mRangeYDiff.ToString();
        Yvalue          = float.Parse(tbDeltaY.Text);
      }

      if (!string.IsNullOrEmpty(Industriemonitor.Properties.Settings.Default.CurveBuffer))
      {
        string strList = Industriemonitor.Properties.Settings.Default.CurveBuffer;
        string[] strParts = strList.Split(';');

        // Counted as parts minus one: "a;b;" splits into 3 parts and gives 2. When the count is 0,
        // the button keeps its designer state.
        NumberOfCopyBufferCurves = strParts.Length - 1;
        if (NumberOfCopyBufferCurves > 0)
        {
          buttonGetCurvesFromArchive.Enabled = true;
          buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer + " (" + NumberOfCopyBufferCurves.ToString() + ")";
        }
      }
      else
      {
        buttonGetCurvesFromArchive.Enabled = false;
        buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer;
      }

      // One entry per section, numbered from 1; the first section is selected.
      comboBoxEnvelopeSection.Items.Clear();
      for ( int i = 1; i <= mNumberOfEnvelopeSections; i++ )
        comboBoxEnvelopeSection.Items.Add( i.ToString() );
      comboBoxEnvelopeSection.SelectedIndex = 0;

      // The stored step index is used when present; otherwise index 2 is selected.
      if (!string.IsNullOrEmpty(Industriemonitor.Properties.Settings.Default.WinSideStepWidthIndex))
        comboWinSideStepWidth.SelectedIndex = int.Parse(Industriemonitor.Properties.Settings.Default.WinSideStepWidthIndex);
      else
        comboWinSideStepWidth.SelectedIndex = 2;
      // Example: a chosen value of 5 and a range window 200 wide give 0.01 * 5 * 200 = 10 per
      // click. When DeltaYTol was stored, mRangeWindow may still be unset here; the handler call
      // near the end recomputes both widths after DrawEvaluationWindows has read the window.
      mWinSideStepWidthX = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X);
      mWinSideStepWidthY = 0.01f * float.Parse(comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y);
      // Runs the section handler directly, so the edit boxes and neighbour indices are filled for
      // section 1 and its highlight is drawn.
      comboBoxEnvelopeSection_SelectedIndexChanged( null, null );
      ShowCurrentEnvelope();
      // Raised here and lowered again by both OK and Cancel.
      FormMainPanel.SetTimeOutHigh();
      try
      {
        // Snapshot of the device parameters, which Cancel restores, because every edit in this
        // dialog is written to the device immediately. A failed backup is ignored.
        FormMainPanel.BackupParameterSetToPCCache();
      }
      catch (System.Exception)
      {

      }
      // Draws the alarm and range windows and scales the axes to the range window.
      DrawEvaluationWindows();
      // Recomputes the step widths now that mRangeWindow holds the device's range window.
      comboWinSideStepWidth_SelectedIndexChanged( null, null );
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
    }
    #endregion Constructors

    #region Private methods

    /// <summary>
    /// Accepts the edits. The band is already on the device, so OK only stores dialog settings,
    /// refreshes the monitors and closes.
    /// </summary>
    private void buttonOK_Click( object sender, System.EventArgs e)
    {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

      Industriemonitor.Properties.Settings.Default.NumEnvAreas = comboBoxNumEnvSections.Text;
      try
      {
        // An unparsable delta leaves the stored DeltaYTol as it was.
        Industriemonitor.Properties.Settings.Default.DeltaYTol = float.Parse(tbDeltaY.Text);
      }
      catch (System.Exception)
      {

      }
      
      // save settings
      Industriemonitor.Properties.Settings.Default.Save();
      // The configuration file is backed up after the settings are saved.
      ConfigurationIO.BackupConfigurationFile();

      int index = comboWinSideStepWidth.SelectedIndex;
      // Remembers the chosen step width for the next opening of the dialog.
      Industriemonitor.Properties.Settings.Default.WinSideStepWidthIndex = index.ToString();

      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

      // update all monitors with new settings
      FormMainPanel.UpdateAllMonitors();

      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      TouchKey.Visible = false;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      // Lowers the timeout that the constructor raised.
      FormMainPanel.SetTimeOutLow();

      // update all parameters from main panel
      FormMainPanel.userControlMULTIMonitor1.UpdateOverview();
      Close();
    }

    /// <summary>
    /// Rolls the device back to the parameter set saved by the constructor, undoing all band
    /// changes written during the dialog; restore errors are ignored.
    /// </summary>
    private void buttonCancel_Click( object sender, System.EventArgs e)
    {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      try
      {
        FormMainPanel.RestoreParameterSetFromPCCache();
      }
      catch (System.Exception)
      {

      }

      FormMainPanel.SetTimeOutLow();
      TouchKey.Visible = false;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      Close();
    }

    private void buttonXHelp_Click( object sender, EventArgs e )
    {
      FormMainPanel.ShowHelp( this );
    }

    /// <summary>
    /// Re-reads the alarm and range windows from the device on each call, draws them in red and
    /// blue, and rescales the axes to the range window. It does nothing without a device.
    /// </summary>
    private void DrawEvaluationWindows()
    {
      if ( CurrDevice != null )
      {
        // Get Process State
        mProcessState = CurrDevice.Process.State;

        // Get AlarmWindow Point - Coordinates
        mAlarmWindow.BottomRight = CurrDevice.Evaluation.AlarmWindow.BottomRight;
        mAlarmWindow.TopLeft     = CurrDevice.Evaluation.AlarmWindow.TopLeft;
        mAlarmWindow.Name        = Industriemonitor.Properties.Resources.ALARMWINDOW;

        // Get RangWindow Point - Coordinates
        mRangeWindow.BottomRight = CurrDevice.Evaluation.RangeWindow.BottomRight;
        mRangeWindow.TopLeft     = CurrDevice.Evaluation.RangeWindow.TopLeft;
        mRangeWindow.Name        = Industriemonitor.Properties.Resources.RANGEWINDOW;

        // Draw Rectangles
        mDiagram.DrawRectangle( mAlarmWindow.TopLeft, mAlarmWindow.BottomRight, Color.Red, mAlarmWindow.Name );
        mDiagram.DrawRectangle( mRangeWindow.TopLeft, mRangeWindow.BottomRight, Color.Blue, mRangeWindow.Name );

        ScaleGraphToRange();
      }
    }  
    /// <summary>
    /// Adds a 10 % margin on each side: a range window X 0..100 and Y 0..50 gives axes -10..110 and
    /// -5..55. TopLeft.Y is the upper Y, so diffY is positive for a normal window. Errors are shown
    /// in a dialog.
    /// </summary>
    private void ScaleGraphToRange()
    {
      try
      {
        double diffX     = mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X;
        double diffY     = mRangeWindow.TopLeft.Y     - mRangeWindow.BottomRight.Y;
        // set wider scale for diagramm, to display cuve and windows
        double scaleXmin = mRangeWindow.TopLeft.X     - (diffX * 0.1);
        double scaleXmax = mRangeWindow.BottomRight.X + (diffX * 0.1);
        double scaleYmin = mRangeWindow.BottomRight.Y - (diffY * 0.1);
        double scaleYmax = mRangeWindow.TopLeft.Y     + (diffY * 0.1);

        mDiagram.SetRangeX(scaleXmin, scaleXmax);
        mDiagram.SetRangeY(scaleYmin, scaleYmax);
        mDiagram.XAxisLabel = CurrDevice.ChannelX.Scaling.PhysicalUnit.ToString();
        mDiagram.YAxisLabel = CurrDevice.ChannelY.Scaling.PhysicalUnit.ToString();
      }
      catch ( Exception e )
      {
        FormQuestionDialog dlg = new FormQuestionDialog( e.Message );
        dlg.ShowDialog();
      }
    } // end ScaleGraphToRange

    /// <summary>
    /// Lets the diagram choose its own ranges; exceptions are swallowed.
    /// </summary>
    private void AutoscaleGraph()
    {
      try
      {
        mDiagram.AutoScale();
        mDiagram.XAxisLabel = CurrDevice.ChannelX.Scaling.PhysicalUnit.ToString();
        mDiagram.XAxisLabel = CurrDevice.ChannelY.Scaling.PhysicalUnit.ToString();
      }
      catch ( Exception )
      {
      }
    }

    /// <summary>
    /// Draws the band as two black polylines. It adds a gray vertical line at the first point of
    /// every section and at the last point, and two green-yellow lines marking the selected
    /// section's start and end.
    /// </summary>
    private void ShowCurrentEnvelope()
    {
      Point[]   Points = new Point[2];
      Point[]   Points1 = new Point[2];
      uint      i;
      Int64     Value;

      // Re-reads the band from the device when the working arrays are empty or no longer hold
      // EntryCount + 1 points.
      if ( mLowerBand.Length == 0 || mLowerBand.Length != EntryCount + 1 )
      {
        CurrDevice.Evaluation.ToleranceBand.GetBands( out mLowerBand, out mUpperBand );
      }
      if ( mLowerBand.Length > 0 )
      {
        mDiagram.DrawZigZagLine( ref mLowerBand, Color.Black );
        mDiagram.DrawZigZagLine( ref mUpperBand, Color.Black );

        // Every index divisible by the section size is a section start; with 8 points per section
        // these are 0, 8, 16 and 24.
        for ( i = 0; i <= EntryCount; i++ )
        {
          Math.DivRem( i, mNumberOfPointsInSection, out Value );
          if ( Value == 0 )
          {
            if ( i < EntryCount + 1 )
            {
              Points[0] = mUpperBand[i];
              Points[1] = mLowerBand[i];
              mDiagram.DrawPolygon( ref Points, Color.Gray );
            }
            else
            {
              Points[0] = mUpperBand[i - 1];
              Points[1] = mLowerBand[i - 1];
              mDiagram.DrawPolygon( ref Points, Color.Gray );
            }
          }
        }

        // Closes the band with a gray line at its last point.
        Points[0] = mUpperBand[EntryCount];
        Points[1] = mLowerBand[EntryCount];
        mDiagram.DrawPolygon(ref Points, Color.Gray);

        // Marks the first point of the selected section.
        Points1[0] = mUpperBand[mCurrentEnvelopePoint];
        Points1[1] = mLowerBand[mCurrentEnvelopePoint];
        mDiagram.DrawPolygon(ref Points1, Color.GreenYellow);

        // Section end: with 32 points and 8 per section, current point 8 gives next limit 16, and
        // the marker goes on index 15, the last point before the step. For current point 24 the
        // limit is clamped to 31 and that point is used.
        mNextEnvelopeLimitPoint = Math.Min( EntryCount, mCurrentEnvelopePoint + mNumberOfPointsInSection );
        if ( (mNextEnvelopeLimitPoint+1) >= EntryCount )
        {
          Points1[0] = mLowerBand[mNextEnvelopeLimitPoint];
          Points1[1] = mUpperBand[mNextEnvelopeLimitPoint];
        }
        else
        {
          Points1[0] = mLowerBand[mNextEnvelopeLimitPoint-1];
          Points1[1] = mUpperBand[mNextEnvelopeLimitPoint-1];
        }
        mDiagram.DrawPolygon(ref Points1, Color.GreenYellow);
      }
    }

    /// <summary>
    /// Builds a band from all curves in the table. It finds the X range common to all curves,
    /// resamples each curve so every bin gets samples, records the minimum and maximum Y per bin,
    /// and writes one band point per index. With CreateNew false, the current working band is
    /// written back with its shape unchanged.
    /// </summary>
    private void GenerateNewEnvelope( bool CreateNew )
    {
      int                   i = 0;
      int                   j = 0;
      int                   k = 0;
      int                   CurveNr = 0;
      int                   n = 0;
      int                   NumberOfCurves = 0;
      int                   CurveLength = 0;
      int                   CurveCounter = 0;
      int                   YMinVal = 0;
      int                   YMaxVal = 0;
      int                   XMinVal = 0;
      int                   XMaxVal = 0;
      float                 MeasureMinVal = float.MaxValue;
      float                 MeasureMaxVal = float.MinValue;
      float                 MinimumOfMaxVal = float.MaxValue;
      float                 MaximumOfMinVal = float.MinValue;
      float                 x;
      float                 y;
      float                 x0;
      float                 y0;
      float                 YMin = float.MaxValue;
      float                 YMax = float.MinValue;
      float                 EnvelopeWidth;
      float[]               CurMinYVal;
      float[]               CurMaxYVal;
      float[,]              CurveData;         // X values
      float[,]              CurveYData;        // Y values
      double                dMax;
      int                   PointCount;        // number of points of current curve
      int                   MaxPointCount = 0; // maximum of number of Points for all curves
      Point                 xy = new Point();
      Point                 xy0 = new Point();
      Point[]               EnvLo = null;
      Point[]               EnvHi = null;

      // Fresh 4000-point buffers. The delta is read next and throws on non-numeric text;
      // buttonX1_Click checks it by parsing, while comboBoxNumEnvSections_SelectedIndexChanged
      // only rejects empty text.
      XData = new float[MAXCURVEPOINTS];
      YData = new float[MAXCURVEPOINTS];

      // aktuellen Curvenset aus Diagramm rausziehn
      mRangeYDiff = float.Parse(tbDeltaY.Text);
      YMin        = float.MaxValue;
      YMax        = float.MinValue;

      // Finds the smallest and largest X of each curve. MaximumOfMinVal ends as the latest start
      // and MinimumOfMaxVal as the earliest end, so every curve covers the range between them;
      // curves without points are left out.
      for ( CurveNr = 0; CurveNr < dataGridCurves.Rows.Count; CurveNr++ )
      {
        MeasureMinVal = float.MaxValue;
        MeasureMaxVal = float.MinValue;
        // The plot behind a row is found through cell 2.
        n = (int)dataGridCurves.Rows[CurveNr].Cells[2].Value;
        for ( j = 0; j < mDiagram.Plots[n].PointCount; j++ )
        {
          xy = mDiagram.Plots[n].GetPoint( (uint) j );
          x  = (float)xy.X;
          if( MeasureMinVal > x )
            MeasureMinVal = x;
          if( MeasureMaxVal < x )
            MeasureMaxVal = x;
        }

        if ( mDiagram.Plots[n].PointCount > 0 )
        {
          if ( MeasureMinVal > MaximumOfMinVal )
            MaximumOfMinVal = MeasureMinVal;
          if ( MeasureMaxVal < MinimumOfMaxVal )
            MinimumOfMaxVal = MeasureMaxVal;
          if ( MeasureMinVal < YMin )
            YMin = MeasureMinVal;
          if ( MeasureMaxVal > YMax )
            YMax = MeasureMaxVal;
        }
      }
      // Kuve skalieren
      dMax               = MinimumOfMaxVal - ((MinimumOfMaxVal - MaximumOfMinVal) * 0.05);
      // The common range is narrowed by 5 % of its width on each side, so 10..110 becomes 15..105.
      // dMax keeps the new upper end while the lower end is overwritten.
      MaximumOfMinVal    = (float)(MaximumOfMinVal + ((MinimumOfMaxVal - MaximumOfMinVal) * 0.05));
      MinimumOfMaxVal    = (float)dMax;
      // The divisor is the number of distinct X steps, because each of the sections - 1 inner
      // boundaries uses one X for two points. 32 points in 4 sections give 31 - 4 + 1 = 28 steps,
      // so a range of 15..105 yields a bin width of 90 / 28 ≈ 3.21.
      EnvelopeWidth      = ((MinimumOfMaxVal - MaximumOfMinVal) / (EntryCount - mNumberOfEnvelopeSections + 1));
      int tempCurveNr    = 0;

      // Werte in Array kopieren
      int MaxCurvePoints = 0;
      // Longest curve in the table, in points.
      for ( i = 0; i < dataGridCurves.Rows.Count; i++ )
      {
        // Get number of points for curr plot
        tempCurveNr = (int) dataGridCurves.Rows[i].Cells[2].Value;
        MaxCurvePoints = Math.Max( (int)mDiagram.Plots[tempCurveNr].PointCount, MaxCurvePoints );
      }

      // Column counts come from the longest curve (times 4) plus 8 per band point; row i of both
      // arrays holds the resampled curve of table row i.
      CurveData  = new float[dataGridCurves.Rows.Count + 1, MaxCurvePoints * 4 + (8 * EntryCount) + 1];
      CurveYData = new float[dataGridCurves.Rows.Count + 1, MaxCurvePoints * 4 + (8 * EntryCount) + 1];

      // i equals the row count here, left over from the loop above; yCount[i] receives the index
      // of the last sample written for row i.
      int[] yCount = new int[i];

      for ( i = 0; i < dataGridCurves.Rows.Count; i++ )
      {
        CurveCounter = 0;
        tempCurveNr = (int)dataGridCurves.Rows[i].Cells[2].Value;

        // The first raw point is stored unchanged at column 0.
        xy0 = mDiagram.Plots[tempCurveNr].GetPoint( 0 );
        x0  = (float)xy0.X;
        y0  = (float)xy0.Y;
        CurveData[i, 0]  = x0;
        CurveYData[i, 0] = y0;
        // Walks each segment between neighbouring points. A segment shorter than a quarter bin
        // adds just its end point; a longer one is filled with samples every quarter bin, with Y
        // linearly interpolated. Example: bin width 4 and a segment from x 0 to 3.5 with y 0 to 7
        // give samples at x 1, 2, 3 with y 2, 4, 6; the end point itself is then not stored.
        for ( k = 0; k < Math.Max( (int)mDiagram.Plots[tempCurveNr].PointCount - 1, 0 ); k++ )
        {
          xy0 = mDiagram.Plots[tempCurveNr].GetPoint( (uint)k );
          xy = mDiagram.Plots[tempCurveNr].GetPoint( (uint)(k+1) );
          x0 = (float) xy0.X;
          y0 = (float) xy0.Y;
          x = (float) xy.X;
          y = (float) xy.Y;
          // check if points are to close
          if ( Math.Abs( x - x0 ) < (EnvelopeWidth / 4) )
          {
            CurveCounter++;
            CurveData[i,CurveCounter]  = x;
            CurveYData[i,CurveCounter] = y;
          }
          else
          {
            // fill point array
            float dx1;
            // The step takes the direction of the segment, so parts running right to left are
            // filled as well.
            if
              (x - x0 > 0 ) dx1 = EnvelopeWidth / 4;
            else
              dx1 = -EnvelopeWidth / 4;
            for ( int j1 = 1; j1 <= (Math.Abs(Math.Truncate((x - x0) / dx1))); j1++ )
            {
              CurveCounter++;
              // calc X and Y Value
              CurveData[i,CurveCounter]  = x0 + (dx1 *  j1);
              CurveYData[i,CurveCounter] = y0 + (dx1 * j1 * (y - y0) / (x - x0));
            }
          }
        }
        // CurveLength becomes the largest last-sample index over all curves and sizes the bin
        // arrays.
        yCount[i] = CurveCounter;
        CurveLength = Math.Max( CurveLength, CurveCounter );
      }

      // One slot per bin, started at float.MaxValue and float.MinValue so the first sample of a
      // bin replaces them.
      CurMinYVal = new float[CurveLength];
      CurMaxYVal = new float[CurveLength];
      XData.Initialize();
      YData.Initialize();
      for (int index = 0; index < CurMinYVal.Length; index++)
      {
        CurMinYVal[index] = float.MaxValue;
        CurMaxYVal[index] = float.MinValue;
      }

      // Bins samples by X: n = (x - start) / width, truncated. With start 15 and width 3.21, x =
      // 20 falls into bin 1. n below 0 or above EntryCount is skipped; because the cast truncates
      // toward zero, samples up to one bin width left of the start still land in bin 0.
      for (i = 0; i < dataGridCurves.Rows.Count; i++)
      {
        tempCurveNr = (int)dataGridCurves.Rows[i].Cells[2].Value;
        for (k = 0; k < yCount[i]; k++)
        {
          x = (float)CurveData[i, k];
          y = (float)CurveYData[i, k];
          n = (int)((x - MaximumOfMinVal) / EnvelopeWidth);
          if (n >= 0 && n <= EntryCount)
          {
            CurMaxYVal[n] = Math.Max(CurMaxYVal[n], y);
            CurMinYVal[n] = Math.Min(CurMinYVal[n], y);
          }
        }
      }

      // EntryCount and the section size are derived again from the device, whose point count the
      // callers set to 30 or 32 just before.
      EntryCount = CurrDevice.Evaluation.ToleranceBand.PointCount-1;
      mNumberOfPointsInSection = (EntryCount+1) / mNumberOfEnvelopeSections;

      // Builds one point pair per index. i is the section number (index / section size), so index
      // - i is the bin: with 8 per section, indices 7 and 8 both map to bin 7 and share an X,
      // which forms the step between sections 1 and 2. Upper Y is the bin maximum plus the delta,
      // e.g. 2.0 + 0.1 = 2.1, and lower Y is the bin minimum minus it.
      EnvLo = new Point[EntryCount + 1];
      EnvHi = new Point[EntryCount + 1];
      for ( int index = 0; index < EnvLo.Length; index++ )
      {
        EnvLo[index] = new Point();
        EnvHi[index] = new Point();
        i = Math.DivRem( index, mNumberOfPointsInSection, out PointCount ); // PointCount contains the rest of the division
        if ( CreateNew == true )
        {
          EnvHi[index].Y = CurMaxYVal[index - i] + mRangeYDiff;
          EnvLo[index].Y = CurMinYVal[index - i] - mRangeYDiff;
          // X runs from the range start in bin-width steps; the last index 31 maps to bin 31 - 3 =
          // 28 and so lands exactly on the range end.
          EnvHi[index].X = MaximumOfMinVal + ((index-i)*(MinimumOfMaxVal - MaximumOfMinVal) / (EntryCount - mNumberOfEnvelopeSections+1));
          EnvLo[index].X = EnvHi[index].X;
        }
        else
        {
          // Keeps the working band; X is taken from the lower band for both edges.
          EnvHi[index].Y = (float)mUpperBand[index].Y;
          EnvLo[index].Y = (float)mLowerBand[index].Y;
          EnvHi[index].X = (float)mLowerBand[index].X;
          EnvLo[index].X = EnvHi[index].X;
        }
      }

      // The point count is set before the pairs are written; SetPair numbers pairs from 1, so
      // index 0 is written as pair 1.
      CurrDevice.Evaluation.ToleranceBand.PointCount = (ushort)EnvLo.Length;

      for ( int index = 0; index < EnvLo.Length; index++  )
      {
        CurrDevice.Evaluation.ToleranceBand.SetPair((byte)(index+1), EnvLo[index],EnvHi[index] );
      }
      // Apply is called on the alarm window after the pairs are set, and the band is then read
      // back so the working arrays hold the device's values.
      CurrDevice.Evaluation.AlarmWindow.Apply();
      CurrDevice.Evaluation.ToleranceBand.GetBands( out mLowerBand, out mUpperBand );

      // Curvenfenster podukt
      mDiagram.RemoveAllAnnotations();

      // Old annotations were removed just above; curves, band and windows are now drawn again in
      // that order.
      UpdateCurvesInGraph();
      ShowCurrentEnvelope();

      DrawEvaluationWindows();
    }

    /// <summary>
    /// Adds the device's latest measured curve to the table, and does nothing for an empty curve or
    /// one longer than 4000 points. The curve goes into the first plot slot that has no points;
    /// when none is free, slot 0 is reused.
    /// </summary>
    private void buttonLastCurve_Click(object sender, System.EventArgs e)
    {
      int CurveNr, IndexOfFreePlot = 0;

      XData = CurrDevice.Process.Curve.VectorX;
      YData = CurrDevice.Process.Curve.VectorY;

      if ( XData.Length > MAXCURVEPOINTS || XData.Length == 0 )
        return;

      // one more row in curve table
      CurveNr = dataGridCurves.Rows.Add();

      // use next free curve buffer
      for ( int i = 0; i < mDiagram.Plots.Length; i++ )
      {
        if ( mDiagram.Plots[i].PointCount == 0 )
        {
          IndexOfFreePlot = i;
          break;
        }
      }

      // set data to free curve buffer
      mDiagram.Plots[IndexOfFreePlot].SetData( ref XData, ref YData );
      // The device's curve is drawn in red; archived curves are gray.
      mDiagram.Plots[IndexOfFreePlot].LineColor = Color.Red;

      // save nember and source to table
      dataGridCurves.Rows[CurveNr].Cells[0].Value = CurveNr;
      // The description contains txt_CurrentCurve, which UpdateCurvesInGraph uses to keep this
      // plot. The empty file name in column 3 keeps it from being reloaded from disk.
      dataGridCurves.Rows[CurveNr].Cells[1].Value = Industriemonitor.Properties.Resources.txt_CurrentCurve + " " + System.DateTime.Now.ToString();
      dataGridCurves.Rows[CurveNr].Cells[2].Value = IndexOfFreePlot;
      dataGridCurves.Rows[CurveNr].Cells[3].Value = "";
      dataGridCurves.Rows[CurveNr].Cells[4].Value = System.DateTime.Now.ToString();
      buttonDeleteSelectedCurve.Enabled = true;

      // Redraws archived rows from their files; this row keeps the data just set.
      UpdateCurvesInGraph();
    }

    /// <summary>
    /// Changing the section count regenerates the band at once, but only when curves are listed and
    /// a delta is entered. 3 sections use 30 points (10 each), and 1, 2 or 4 sections use 32 points
    /// (32, 16 or 8 each), so all sections have the same size.
    /// </summary>
    private void comboBoxNumEnvSections_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if ( dataGridCurves.Rows.Count == 0 )
        return;

      if ( tbDeltaY.Text == "" )
        return;

      // Anzahl Hüllkurvensektionen aktualisieren
      mNumberOfEnvelopeSections = int.Parse(comboBoxNumEnvSections.Text);
      if ( mNumberOfEnvelopeSections == 3 )
        mNumberOfPointsInSection  = 30 / mNumberOfEnvelopeSections;
      else
        mNumberOfPointsInSection = 32 / mNumberOfEnvelopeSections;

      // The section selector is rebuilt for the new count, and section 1 is selected.
      comboBoxEnvelopeSection.Items.Clear();
      for ( int i = 1; i <= mNumberOfEnvelopeSections; i++ )
        comboBoxEnvelopeSection.Items.Add( i.ToString() );
      comboBoxEnvelopeSection.SelectedIndex = 0;

      // Werte entfernen
      mDiagram.RemoveAllAnnotations();

      // Anzahl Punkte aktualisieren und Hüllkurven berechnen
      if ( mNumberOfEnvelopeSections == 3 )
      {
        // The device point count is changed before GenerateNewEnvelope, which reads it back to
        // size the band.
        EntryCount = 29;
        CurrDevice.Evaluation.ToleranceBand.PointCount = 30;
        CurrDevice.Evaluation.AlarmWindow.Apply();
      }
      else
      {
        EntryCount = 31;
        CurrDevice.Evaluation.ToleranceBand.PointCount = 32;
        CurrDevice.Evaluation.AlarmWindow.Apply();
      }

      GenerateNewEnvelope( true );
    }

    /// <summary>
    /// Generates a band on request. It stores the delta and refuses to run without curves. It then
    /// sets 30 or 32 points as the section handler does and builds the band from the listed curves.
    /// </summary>
    private void buttonX1_Click( object sender, System.EventArgs e )
    {
      mNumberOfEnvelopeSections = int.Parse(comboBoxNumEnvSections.Text);

      // Delta Y
      try
      {
        // Parsing also serves as the input check; on failure the box is marked and nothing
        // changes.
        Industriemonitor.Properties.Settings.Default.DeltaYTol = float.Parse( tbDeltaY.Text );
      }
      catch ( System.Exception )
      {
        FormMainPanel.ShowError( tbDeltaY );
        return;
      }

      if ( dataGridCurves.Rows.Count == 0 )
      {
        // Without curves, an error dialog is shown and the method returns when the dialog closes
        // with OK or Cancel.
        FormQuestionDialog check = new FormQuestionDialog( Industriemonitor.Properties.Resources.txt_Error,
                                                           Industriemonitor.Properties.Resources.txt_ErrorNoCurve,
                                                           Color.Red );
        check.ShowDialog();
        if ( check.DialogResult == DialogResult.Cancel || check.DialogResult == DialogResult.OK )
          return;
      }

      if ( mNumberOfEnvelopeSections == 3 )
      {
        EntryCount = 29;
        CurrDevice.Evaluation.ToleranceBand.PointCount = 30;
        CurrDevice.Evaluation.AlarmWindow.Apply();
      }
      else
      {
        EntryCount = 31;
        CurrDevice.Evaluation.ToleranceBand.PointCount = 32;
        CurrDevice.Evaluation.AlarmWindow.Apply();
      }

      GenerateNewEnvelope( true );
      // Reloads the working arrays from the device after generation.
      CurrDevice.Evaluation.ToleranceBand.GetBands(out mLowerBand, out mUpperBand);
    }

    private void buttonCurvesFromArchive_Click(object sender, System.EventArgs e)
    {
      // Shows the archive file viewer as a panel of the main form.
      FormViewDataFiles OpenCurve = new FormViewDataFiles(FormMainPanel);
      FormMainPanel.ShowPanel(OpenCurve);
    }

    /// <summary>
    /// Loads the curve files listed in the CurveBuffer setting. Empty names and names already in
    /// column 3 are skipped, and at most 50 rows are allowed. Each new row gets the first free plot
    /// slot before the graph is redrawn.
    /// </summary>
    private void buttonGetCurvesFromArchive_Click( object sender, EventArgs e )
    {
      int i;
      int CurveNr = 0;
      int IndexOfFreePlot = 0;

      if (Industriemonitor.Properties.Settings.Default.CurveBuffer != "")
      {
        string strList = Industriemonitor.Properties.Settings.Default.CurveBuffer;
        string[] strParts = strList.Split(';');

        NumberOfCopyBufferCurves = strParts.Length - 1;

        for (i = 1; i <= NumberOfCopyBufferCurves; i++)
        {
          // Entries 0 to parts - 2 are used, so the text after the last ';' is not read.
          string FileName = strParts[i - 1];
          bool   AlreadyInTable = false;

          // checken ob Kurve bereits in Tabelle vorhanden
          for ( int n = 1; n < dataGridCurves.Rows.Count; n++ )
          {
            // Duplicate check on column 3, starting at row 1.
            if ( dataGridCurves.Rows[n].Cells[3].Value.ToString() == FileName )
            {
              AlreadyInTable = true;
            }
          }

          if ( FileName != string.Empty && AlreadyInTable == false )
          {
            // No more curves possible
            if ( dataGridCurves.Rows.Count + 1 > CURVEHISTORYSIZE )
            {
              // With 50 rows already listed, one more would exceed CURVEHISTORYSIZE; the dialog is
              // shown and loading stops, keeping the rows added so far.
              FormQuestionDialog check = new FormQuestionDialog( Industriemonitor.Properties.Resources.txt_Error,
                                                                 Industriemonitor.Properties.Resources.txt_MaxCurvesReached,
                                                                 Color.Red );
              check.ShowDialog();
              if ( check.DialogResult == DialogResult.Cancel || check.DialogResult == DialogResult.OK )
                return;
            }

            // use next free curve buffer
            for ( int n = 0; n < mDiagram.Plots.Length; n++ )
            {
              // First plot slot without points; slot 0 when none is free.
              if ( mDiagram.Plots[n].PointCount == 0 )
              {
                IndexOfFreePlot = n;
                break;
              }
            }

            // one more row in curve table
            CurveNr = dataGridCurves.Rows.Add();

            // save nember and source to table
            dataGridCurves.Rows[CurveNr].Cells[0].Value = CurveNr;
            dataGridCurves.Rows[CurveNr].Cells[1].Value = Industriemonitor.Properties.Resources.txt_CurveFromArchive + Path.GetFileName( FileName );
            dataGridCurves.Rows[CurveNr].Cells[2].Value = IndexOfFreePlot;
            dataGridCurves.Rows[CurveNr].Cells[3].Value = FileName;
            // Names containing "MMC_" get "---" instead of the file's creation time.
            if ( !FileName.Contains( "MMC_" ) )
            {
              dataGridCurves.Rows[CurveNr].Cells[4].Value = File.GetCreationTime( FileName ).ToString();
            }
            else
            {
              dataGridCurves.Rows[CurveNr].Cells[4].Value = "---";
            }

            // UpdateCurvesInGraph reads every file named in column 3, which includes the row just
            // added.
            UpdateCurvesInGraph();
          }
        }

        UpdateCurvesInGraph();
      }
    }

    /// <summary>
    /// Redraws the table's curves in two passes. It first clears the plot slots of all rows that
    /// are not a current device curve, then reloads every row with a file name from disk and plots
    /// it gray and solid. Current curves keep their data because they have no file name and are not
    /// cleared.
    /// </summary>
    private void UpdateCurvesInGraph()
    {
      bool CurveExists;
      int  CurveNr;
      uint PlotNr;

      // remove all curves from screen except the first curve (current curve)
      for ( PlotNr = 0; PlotNr < dataGridCurves.Rows.Count; PlotNr++ )
      {
        // A row counts as a current curve when its description contains txt_CurrentCurve.
        if (dataGridCurves.Rows[(int)PlotNr].Cells[1].Value.ToString().Contains(Industriemonitor.Properties.Resources.txt_CurrentCurve) == false )
        {
          // remove curve
          mDiagram.Plots[(int)dataGridCurves.Rows[(int)PlotNr].Cells[2].Value].Clear();
        }
      }

      // draw all curves
      for ( PlotNr = 0; PlotNr < dataGridCurves.Rows.Count; PlotNr++ )
      {
        string CurveFileName = (string) dataGridCurves.Rows[(int)PlotNr].Cells[3].Value;
        CurveNr        = (int) dataGridCurves.Rows[(int)PlotNr].Cells[2].Value;

        // get file name and read the curve
        if ( CurveFileName != null && CurveFileName != string.Empty )
        {
          // XData and YData are shared fields and are overwritten by each file read.
          XData = null;
          YData = null;
          mCurveFile.Open( CurveFileName );
          XData = mCurveFile.X;
          YData = mCurveFile.Y;
          
          // Files with 4000 or more points, or rows whose slot index is 50 or above, are opened
          // but not plotted.
          if (XData.Length < MAXCURVEPOINTS && CurveNr < CURVEHISTORYSIZE)
          {
            // set curv properties
            mDiagram.Plots[CurveNr].LineColor = Color.Gray;
            mDiagram.Plots[CurveNr].LineType = enLineTypes.Solid;

            // draw curve
            mDiagram.Plots[CurveNr].SetData( ref XData, ref YData );
          }
        }
      }
    }

    /// <summary>
    /// Creates 51 plot slots of up to 4000 points each: slot 0 red, slots 1 to 50 gray and solid.
    /// </summary>
    private void InitCurve()
    {
      mDiagram.init( CURVEHISTORYSIZE + 1, MAXCURVEPOINTS );
      mDiagram.Plots[0].LineColor = Color.Red;

      for ( uint CurveIndex = 1; CurveIndex <= CURVEHISTORYSIZE; CurveIndex++ )
      {
        mDiagram.Plots[CurveIndex].LineColor = Color.Gray;
        mDiagram.Plots[CurveIndex].LineType = enLineTypes.Solid;
      }
    }

    private void button2_Click(object sender, System.EventArgs e)
    {
      // Unzoom
      mDiagram.UnZoom();
    }

    /// <summary>
    /// Removes the selected curve: its plot slot is cleared, the row is deleted and the remaining
    /// curves are redrawn. With MultiSelect off and full-row selection, SelectedRows[0] is the one
    /// selected row.
    /// </summary>
    private void buttonDeleteSelectedCurve_Click(object sender, System.EventArgs e)
    {
      int CurveNr = 0;
      if ( dataGridCurves.RowCount > 0 )
      {
        CurveNr = (int)dataGridCurves.SelectedRows[0].Cells[2].Value;

        // remove curve from graph
        mDiagram.Plots[CurveNr].Clear();

        // remove curve from table
        dataGridCurves.Rows.Remove( dataGridCurves.SelectedRows[0] );

        // Disables the delete button once the table is empty.
        if ( dataGridCurves.RowCount == 0 )
        {
          UpdateGroupboxStates(0);
        }

        // update display
        UpdateCurvesInGraph();
      }
    }

    /// <summary>
    /// Marks the clicked row's curve dashed and returns all other non-empty plots to solid; clicks
    /// on the header row (index below 0) are ignored.
    /// </summary>
    private void dataGridCurves_CellContentClick( object sender, DataGridViewCellEventArgs e )
    {

      if ( e.RowIndex < 0 )
        return;

      // get current row cell selectioc
      for ( uint i = 0; i < mDiagram.Plots.Length; i++ )
      {
        if ( mDiagram.Plots[i].PointCount > 0 )
        {
          if ( (int)dataGridCurves.Rows[e.RowIndex].Cells[2].Value == i )
            {
            // select active curve
            if (mDiagram.Plots[i].PointCount > 0)
            {
              mDiagram.Plots[i].LineType = enLineTypes.Dashed;
            }
          }
          else
          {
            if (mDiagram.Plots[i].PointCount > 0)
            {
              mDiagram.Plots[i].LineType = enLineTypes.Solid;
            }
          }
        }
      }

      mDiagram.Repaint();
    }

    /// <summary>
    /// Fills the edit boxes for a 1-based section and sets the current, previous and next point
    /// indices used by the arrow buttons and the refresh. Example with 32 points and 8 per section:
    /// section 4 gives start 24, previous 16 and next 31; section 1 gives 0, 0 and 8.
    /// </summary>
    void ShowEnvelopeValues(int LimitVal)
    {
      int i = 1;

      // The start is (section - 1) * size, clamped to EntryCount; a product of 32 or more is
      // reduced by one first.
      if (((LimitVal - 1) * mNumberOfPointsInSection) < 32)
        i = Math.Min((LimitVal - 1) * mNumberOfPointsInSection, EntryCount);
      else
        i = Math.Min((LimitVal - 1) * mNumberOfPointsInSection - 1, EntryCount);

      // Left X comes from the lower band, which both bands share. Writing these boxes raises their
      // TextChanged handlers, so both modification flags end up set.
      textBoxXPos.Text = mLowerBand[i].X.ToString(OutFormat);
      textBoxYT.Text = mUpperBand[i].Y.ToString(OutFormat);
      textBoxYB.Text = mLowerBand[i].Y.ToString(OutFormat);

      mCurrentEnvelopePoint = i;
      mPreviousEnvelopeLimitPoint = Math.Max(i - mNumberOfPointsInSection, 0);
      mNextEnvelopeLimitPoint = Math.Min(i + mNumberOfPointsInSection, EntryCount);
      mLimitVal = LimitVal;
      textBoxXRPos.Text = mLowerBand[mNextEnvelopeLimitPoint].X.ToString(OutFormat);
    }

    /// <summary>
    /// Moves the section's left edge one step left. Except when the first section is selected, a
    /// value below the X of the previous limit point is refused; otherwise the box is updated and
    /// the refresh applies it.
    /// </summary>
    private void buttonXDecrement_Click(object sender, System.EventArgs e)
    {
      double dTemp = double.Parse(textBoxXPos.Text);
      double dNewValue;
      dNewValue = dTemp - mWinSideStepWidthX;

      // mCurrentEnvelopePoint briefly holds the selected section number;
      // buttonRefreshEnvelope_Click sets it to a point index before any edit uses it.
      mCurrentEnvelopePoint = comboBoxEnvelopeSection.SelectedIndex;
      Section_XVal_Modified           = true;
      radioLeft.Checked     = true;   

      if (mCurrentEnvelopePoint != 0)
      {
        if (dNewValue < mUpperBand[mPreviousEnvelopeLimitPoint].X)
          return;
      }
      textBoxXPos.Text = dNewValue.ToString(OutFormat);
      buttonRefreshEnvelope_Click(null, null);
    }

    /// <summary>
    /// Moves the left edge one step right; a value past the X of the next limit point is refused.
    /// </summary>
    private void buttonXIncrement_Click(object sender, System.EventArgs e)
    {
      double dTemp = double.Parse(textBoxXPos.Text);
      double dNewValue;
      dNewValue = dTemp + mWinSideStepWidthX;



      mCurrentEnvelopePoint = comboBoxEnvelopeSection.SelectedIndex;
      Section_XVal_Modified           = true;
      radioLeft.Checked     = true;   
      if (dNewValue > mUpperBand[mNextEnvelopeLimitPoint].X)
        return;

      textBoxXPos.Text = dNewValue.ToString(OutFormat);
      buttonRefreshEnvelope_Click(null, null);
    }

    /// <summary>
    /// Moves the right edge one step right. Unless the current point is the start of the last
    /// section (32 - 8 = 24 with 8 per section), the edge may not pass the X one section beyond the
    /// next limit point.
    /// </summary>
    private void buttonXRIncrement_Click(object sender, System.EventArgs e)
    {
      double dTemp = double.Parse(textBoxXRPos.Text);
      double dNewValue;
      dNewValue = dTemp + mWinSideStepWidthX;
      Section_XVal_Modified           = true;
      radioRight.Checked    = true;

      if (mCurrentEnvelopePoint != (EntryCount + 1 - mNumberOfPointsInSection))
      {
        if (dNewValue > mUpperBand[Math.Min(EntryCount, mNextEnvelopeLimitPoint + mNumberOfPointsInSection)].X)
          return;
      }
      textBoxXRPos.Text = dNewValue.ToString(OutFormat);

      buttonRefreshEnvelope_Click(null, null);
    }

    /// <summary>
    /// Moves the right edge one step left; a value below the previous limit point's X is refused.
    /// </summary>
    private void buttonXRDecrement_Click(object sender, System.EventArgs e)
    {
      double dTemp = double.Parse(textBoxXRPos.Text);
      double dNewValue;
      dNewValue = dTemp - mWinSideStepWidthX;
      Section_XVal_Modified           = true;
      radioRight.Checked    = true;

      if (dNewValue < mUpperBand[mPreviousEnvelopeLimitPoint].X)
        return;
      textBoxXRPos.Text = dNewValue.ToString(OutFormat);

      buttonRefreshEnvelope_Click(null, null);
    }

    /// <summary>
    /// Moves the right edge, which is the X at the next limit point, and spaces the points of the
    /// two sections around it evenly again. Nothing changes when the value equals the current X or
    /// lies outside the allowed neighbour range.
    /// </summary>
    void AdjustEnvelopeXRValues(double NewValue)
    {
      int i1;
      int EnvStart;
      int EnvEnd;
      double TempValue;

      // EnvStart and EnvEnd are one section before and after the edge, clamped to the band.
      i1 = mNextEnvelopeLimitPoint;
      EnvStart = Math.Max(i1 - mNumberOfPointsInSection, 0);
      EnvEnd = Math.Min(i1 + mNumberOfPointsInSection, EntryCount);

      if (mUpperBand[i1].X == NewValue)
        return;

      //Wenn Startpunkt groesser 0 ist sind die vorherigen Punkte zu justieren

      if (i1 == 0)
      {
        // Edge at index 0: the value must stay left of EnvEnd, and points 1 to EnvEnd - 1 are
        // spaced evenly between it and the old X at EnvEnd - 1.
        if (NewValue < mUpperBand[EnvEnd].X)
        {
          textBoxXRPos.Text = NewValue.ToString(OutFormat);
          mUpperBand[i1].X = NewValue;
          mLowerBand[i1].X = NewValue;
          TempValue = (mUpperBand[EnvEnd - 1].X - mUpperBand[i1].X) / (mNumberOfPointsInSection - 1);
          for (int i = 1; i < EnvEnd - i1; i++)
          {
            mUpperBand[i1 + i].X = mUpperBand[i1].X + (TempValue * i);
            mLowerBand[i1 + i].X = mLowerBand[i1].X + (TempValue * i);
          }
        }
      }
      else if (i1 == EntryCount)  // Endwert der Envelope
      {
        // Last point: with i1 31, 8 per section and X[23] = 80, a new value of 100 gives steps of
        // 20 / 8 = 2.5 and points 24 to 30 at 80, 82.5, ..., 95, so index 24 keeps the step X of
        // index 23.
        if (NewValue > mUpperBand[EnvStart].X)
        {
          textBoxXRPos.Text = NewValue.ToString(OutFormat);
          mUpperBand[i1].X = NewValue;
          mLowerBand[i1].X = NewValue;
          TempValue = (mUpperBand[i1].X - mUpperBand[EnvStart].X) / mNumberOfPointsInSection;
          for (int i = EnvStart - i1 + 1; i <= -1; i++)
          {
            mUpperBand[i1 + i].X = mUpperBand[i1].X + (TempValue * (i - 1));
            mLowerBand[i1 + i].X = mLowerBand[i1].X + (TempValue * (i - 1));
          }
        }
      }
      else //plot point (i1-1) needs adjustment as well
      {
        // Inner edge: the value must lie strictly between the X at EnvStart and at EnvEnd. Points
        // i1 - 1 and i1 both take it, keeping the vertical step. Points after i1 are spread toward
        // EnvEnd and points before i1 - 1 back toward EnvStart, over size - 1 steps each. Example:
        // i1 16, size 8, X[8] = 5, X[24] = 75, value 40 make points 17 to 23 run 45..75 and points
        // 9 to 14 run 10..35.
        if (NewValue < mUpperBand[Math.Min(EnvEnd, EntryCount)].X && NewValue > mUpperBand[EnvStart].X)
        {
          textBoxXRPos.Text = NewValue.ToString(OutFormat);
          mUpperBand[i1].X = NewValue;
          mLowerBand[i1].X = NewValue;
          mUpperBand[i1 - 1].X = NewValue;
          mLowerBand[i1 - 1].X = NewValue;
          TempValue = (mUpperBand[Math.Min(EnvEnd, EntryCount)].X - mUpperBand[i1].X) / (mNumberOfPointsInSection - 1);
          for (int i = 1; i < EnvEnd - i1; i++)
          {
            mUpperBand[i1 + i].X = mUpperBand[i1].X + (TempValue * i);
            mLowerBand[i1 + i].X = mLowerBand[i1].X + (TempValue * i);
          }

          TempValue = (mUpperBand[i1].X - mUpperBand[EnvStart].X) / (mNumberOfPointsInSection - 1);
          for (int i = EnvStart - i1 + 1; i < -1; i++)
          {
            mUpperBand[i1 + i].X = mUpperBand[i1].X + (TempValue * (i + 1));
            mLowerBand[i1 + i].X = mLowerBand[i1].X + (TempValue * (i + 1));
          }
        }

      }
    }
    /// <summary>
    /// Applies the same re-spacing to the left edge at mCurrentEnvelopePoint, with
    /// mPreviousEnvelopeLimitPoint and mNextEnvelopeLimitPoint as its neighbours.
    /// </summary>
    void AdjustEnvelopeXValues(double NewValue)
    {
      double TempValue;

      if (mUpperBand[mCurrentEnvelopePoint].X == NewValue)
        return;

      if (mCurrentEnvelopePoint == 0)
      {
        // First point: with next limit 8 and X[7] = 35, a new value of 0 spaces points 1 to 7 at
        // 5, 10, ..., 35.
        if (NewValue < mUpperBand[mNextEnvelopeLimitPoint].X)
        {
          textBoxXPos.Text = NewValue.ToString(OutFormat);
          mUpperBand[mCurrentEnvelopePoint].X = NewValue;
          mLowerBand[mCurrentEnvelopePoint].X = NewValue;
          TempValue = (mUpperBand[mNextEnvelopeLimitPoint - 1].X - mUpperBand[mCurrentEnvelopePoint].X) / (mNumberOfPointsInSection - 1);
          for (int i = 1; i < mNextEnvelopeLimitPoint - mCurrentEnvelopePoint; i++)
          {
            mUpperBand[mCurrentEnvelopePoint + i].X = mUpperBand[mCurrentEnvelopePoint].X + (TempValue * i);
            mLowerBand[mCurrentEnvelopePoint + i].X = mLowerBand[mCurrentEnvelopePoint].X + (TempValue * i);
          }
        }
      }
      else if (mCurrentEnvelopePoint == EntryCount)
      {
        // Last point: the points after the previous limit are spread over size steps up to the new
        // value.
        if (NewValue > mUpperBand[mPreviousEnvelopeLimitPoint].X)
        {
          textBoxXPos.Text = NewValue.ToString(OutFormat);
          mUpperBand[mCurrentEnvelopePoint].X = NewValue;
          mLowerBand[mCurrentEnvelopePoint].X = NewValue;
          TempValue = (mUpperBand[mCurrentEnvelopePoint].X - mUpperBand[mPreviousEnvelopeLimitPoint].X) / mNumberOfPointsInSection;
          for (int i = mPreviousEnvelopeLimitPoint - mCurrentEnvelopePoint + 1; i <= -1; i++)
          {
            mUpperBand[mCurrentEnvelopePoint + i].X = mUpperBand[mCurrentEnvelopePoint].X + (TempValue * i);
            mLowerBand[mCurrentEnvelopePoint + i].X = mLowerBand[mCurrentEnvelopePoint].X + (TempValue * i);
          }
        }
      }
      else //plot point (i1-1) needs adjustment as well
      {
        // Inner section start: the value must lie strictly between the neighbouring limits. Points
        // current - 1 and current share it, and the points on both sides are spaced again over
        // size - 1 steps.
        if (NewValue < mUpperBand[Math.Min(mNextEnvelopeLimitPoint, EntryCount)].X && NewValue > mUpperBand[mPreviousEnvelopeLimitPoint].X)
        {
          textBoxXPos.Text = NewValue.ToString(OutFormat);
          mUpperBand[mCurrentEnvelopePoint].X = NewValue;
          mLowerBand[mCurrentEnvelopePoint].X = NewValue;
          mUpperBand[mCurrentEnvelopePoint - 1].X = NewValue;
          mLowerBand[mCurrentEnvelopePoint - 1].X = NewValue;
          TempValue = (mUpperBand[Math.Min(mNextEnvelopeLimitPoint, EntryCount)].X - mUpperBand[mCurrentEnvelopePoint].X) / (mNumberOfPointsInSection - 1);
          for (int i = 1; i < mNextEnvelopeLimitPoint - mCurrentEnvelopePoint; i++)
          {
            mUpperBand[mCurrentEnvelopePoint + i].X = mUpperBand[mCurrentEnvelopePoint].X + (TempValue * i);
            mLowerBand[mCurrentEnvelopePoint + i].X = mLowerBand[mCurrentEnvelopePoint].X + (TempValue * i);
          }

          TempValue = (mUpperBand[mCurrentEnvelopePoint].X - mUpperBand[mPreviousEnvelopeLimitPoint].X) / (mNumberOfPointsInSection - 1);
          for (int i = mPreviousEnvelopeLimitPoint - mCurrentEnvelopePoint + 1; i < -1; i++)
          {
            mUpperBand[mCurrentEnvelopePoint + i].X = mUpperBand[mCurrentEnvelopePoint].X + (TempValue * (i + 1));
            mLowerBand[mCurrentEnvelopePoint + i].X = mLowerBand[mCurrentEnvelopePoint].X + (TempValue * (i + 1));
          }
        }
      }
    }

    /// <summary>
    /// Lowers the section's upper edge by one Y step; the refresh shifts the whole upper line of
    /// the section.
    /// </summary>
    private void buttonYTDecrement_Click(object sender, System.EventArgs e)
    {
      double dTemp        = double.Parse( textBoxYT.Text );
      double dNewValue    = dTemp - mWinSideStepWidthY;

      textBoxYT.Text = dNewValue.ToString(OutFormat);

      Section_YVal_Modified           = true;
      buttonRefreshEnvelope_Click( null, null );
    }

    /// <summary>
    /// Raises the section's upper edge by one Y step.
    /// </summary>
    private void buttonYTIncrement_Click(object sender, System.EventArgs e)
    {
      double dTemp = double.Parse(textBoxYT.Text);
      double dNewValue = dTemp + mWinSideStepWidthY;

      textBoxYT.Text = dNewValue.ToString(OutFormat);
      Section_YVal_Modified = true;
      buttonRefreshEnvelope_Click(null, null);
    }

    /// <summary>
    /// Lowers the section's lower edge by one Y step.
    /// </summary>
    private void buttonYBDecrement_Click(object sender, System.EventArgs e)
    {
      double dTemp     = double.Parse( textBoxYB.Text );
      double dNewValue = dTemp - mWinSideStepWidthY;

      textBoxYB.Text   = dNewValue.ToString( OutFormat );
      Section_YVal_Modified = true;
      buttonRefreshEnvelope_Click( null, null );
    }

    /// <summary>
    /// Raises the section's lower edge by one Y step.
    /// </summary>
    private void buttonYBIncrement_Click(object sender, System.EventArgs e)
    {
      double dTemp = double.Parse(textBoxYB.Text);
      double dNewValue = dTemp + mWinSideStepWidthY;
      textBoxYB.Text = dNewValue.ToString(OutFormat);
      Section_YVal_Modified = true;
      buttonRefreshEnvelope_Click(null, null);
    }

    /// <summary>
    /// Applies pending edits to the working band and writes the band to the device. It checks all
    /// four boxes and recomputes the section indices. It moves the X edges if the X flag is set and
    /// shifts the section vertically if the Y flag is set, then writes every pair and redraws.
    /// </summary>
    private void buttonRefreshEnvelope_Click(object sender, System.EventArgs e)
    {
      double TempValue;

      #region Check if all values are ok

      // Each box must parse as a number; the first failure marks that box and stops without
      // changes.
      try
      {
        float.Parse( textBoxXPos.Text );
      }
      catch ( System.Exception )
      {
        FormMainPanel.ShowError( textBoxXPos );
        return;
      }

      try
      {
        float.Parse( textBoxXRPos.Text );
      }
      catch ( System.Exception )
      {
        FormMainPanel.ShowError( textBoxXRPos );
        return;
      }

      try
      {
        float.Parse( textBoxYB.Text );
      }
      catch ( System.Exception )
      {
        FormMainPanel.ShowError( textBoxYB );
        return;
      }

      try
      {
        float.Parse( textBoxYT.Text );
      }
      catch ( System.Exception )
      {
        FormMainPanel.ShowError( textBoxYT );
        return;
      }

      #endregion

      // Current selected section
      int tmp = Math.Min( comboBoxEnvelopeSection.SelectedIndex * mNumberOfPointsInSection, EntryCount );

      // Section start as a point index: selected index 2 with 8 per section gives 16. The local
      // end may reach EntryCount + 1, so the Y loops below include the last point of the last
      // section.
      mCurrentEnvelopePoint       = tmp;
      mPreviousEnvelopeLimitPoint = Math.Max( tmp - mNumberOfPointsInSection, 0 );
      int nextLimitPoint          = Math.Min( tmp + mNumberOfPointsInSection, EntryCount + 1 );

      // XR Wert wurde manuel verändert
      // The left edge must lie left of the next limit; the adjust methods check the rest.
      if ( float.Parse( textBoxXPos.Text ) < mUpperBand[mNextEnvelopeLimitPoint].X 
           && Section_XVal_Modified == true )
      {
        // The limit compared above is mNextEnvelopeLimitPoint as last set by ShowEnvelopeValues or
        // ShowCurrentEnvelope, and this method does not recompute it. The left edge is moved
        // before the right one.
        Section_XVal_Modified = false;
        TempValue = double.Parse(textBoxXPos.Text);
        AdjustEnvelopeXValues(TempValue);

        // auch XR Wert einstellen
        TempValue = double.Parse(textBoxXRPos.Text);
        AdjustEnvelopeXRValues(TempValue);
      }

      // Y Wert wurde manuel verändert
      if ( Section_YVal_Modified == true )
      {
        // The whole section moves by the difference between the box and the section's first point,
        // so its shape is kept: upper Y 2.0 and a box value of 2.5 lift every upper point of the
        // section by 0.5. Upper and lower use separate differences.
        double tmpCorrect;
        Section_YVal_Modified = false;

        // Upper line correction
        tmpCorrect = double.Parse(textBoxYT.Text) - mUpperBand[mCurrentEnvelopePoint].Y;

        // Limit Upper band
        for (int loop = mCurrentEnvelopePoint; loop < nextLimitPoint; loop++ )
        {
          mUpperBand[loop].Y = mUpperBand[loop].Y + tmpCorrect;
        }

        // Lower line correction
        tmpCorrect = double.Parse(textBoxYB.Text) - mLowerBand[mCurrentEnvelopePoint].Y;

        // Limit Lower band
        for (int loop = mCurrentEnvelopePoint; loop < nextLimitPoint; loop++)
        {
          mLowerBand[loop].Y = mLowerBand[loop].Y + tmpCorrect;
        }
      }

      // update the tolerance band with the new values
      // first create a copy of the old values

      Point[] copyLower = new Point[EntryCount+1];
      Point[] copyUpper = new Point[EntryCount+1];
      // New Point objects are handed to the device, with X taken from the lower band for both
      // edges.
      for ( int index = 0; index < copyLower.Length; index++ )
      {
        copyLower[index] = new Point();
        copyUpper[index] = new Point();
        copyUpper[index].Y = (float)mUpperBand[index].Y;
        copyLower[index].Y = (float)mLowerBand[index].Y;
        copyUpper[index].X = (float)mLowerBand[index].X;
        copyLower[index].X = copyUpper[index].X;
      }

      // The point count is set before the pairs, which SetPair numbers from 1.
      CurrDevice.Evaluation.ToleranceBand.PointCount = (ushort)copyLower.Length;

      // set the values
      for ( int index = 0; index < copyLower.Length; index++ )
      {
        CurrDevice.Evaluation.ToleranceBand.SetPair((byte)(index + 1), copyLower[index], copyUpper[index]);
      }
      // Apply follows the pair writes, as in GenerateNewEnvelope.
      CurrDevice.Evaluation.AlarmWindow.Apply();

      // Curvenfenster podukt
      mDiagram.RemoveAllAnnotations();
      // Redraws curves, band and windows on the cleared chart.
      UpdateCurvesInGraph();
      ShowCurrentEnvelope();
      DrawEvaluationWindows();
    }

    /// <summary>
    /// Passes the number of rows added in this event, not the table's total.
    /// </summary>
    private void dataGridCurves_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      UpdateGroupboxStates(e.RowCount);
    }

    /// <summary>
    /// Passes the number of rows removed in this event, so any removal enables the delete button;
    /// buttonDeleteSelectedCurve_Click disables it itself when the table ends empty.
    /// </summary>
    private void dataGridCurves_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      UpdateGroupboxStates(e.RowCount);
    }

    private void UpdateGroupboxStates(int RowCount)
    {
      if (RowCount>0)
      {
        buttonDeleteSelectedCurve.Enabled = true;
      }
      else
      {
        buttonDeleteSelectedCurve.Enabled = false;
      }
    }

    /// <summary>
    /// Re-reads CurveBuffer on every repaint, so the archive button's caption and enabled state
    /// follow the setting.
    /// </summary>
    private void FormEnvelopeSettings_Paint(object sender, PaintEventArgs e)
    {
      if (!string.IsNullOrEmpty(Industriemonitor.Properties.Settings.Default.CurveBuffer))
      {
        string strList = Industriemonitor.Properties.Settings.Default.CurveBuffer;
        string[] strParts = strList.Split(';');

        NumberOfCopyBufferCurves = strParts.Length - 1;
        if (NumberOfCopyBufferCurves > 0)
        {
          buttonGetCurvesFromArchive.Enabled = true;
          buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer + " (" + NumberOfCopyBufferCurves.ToString() + ")";
        }
      }
      else
      {
        buttonGetCurvesFromArchive.Enabled = false;
        buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer;
      }
    }

    /// <summary>
    /// Shared Click handler of the edit boxes: the on-screen keyboard types into whichever box was
    /// clicked.
    /// </summary>
    private void textBox_Click( object sender, System.EventArgs e )
    {
      TouchKey.ActiveInput = (Control)sender;
    }

    /// <summary>
    /// Shows the chosen section's values and redraws the band with its markers.
    /// </summary>
    private void comboBoxEnvelopeSection_SelectedIndexChanged( object sender, System.EventArgs e )
    {
      ActiveEnvLimitButton = comboBoxEnvelopeSection.SelectedIndex + 1;
      ShowEnvelopeValues(ActiveEnvLimitButton);
      ShowCurrentEnvelope();
    }

    /// <summary>
    /// Recomputes both step widths from the new percentage and the current range window.
    /// </summary>
    private void comboWinSideStepWidth_SelectedIndexChanged( object sender, System.EventArgs e )
    {
      mWinSideStepWidthX = 0.01f * float.Parse( comboWinSideStepWidth.Text, IFP.DecimalPoint ) * (float)(mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X);
      mWinSideStepWidthY = 0.01f * float.Parse( comboWinSideStepWidth.Text, IFP.DecimalPoint ) * (float)( mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y );
    }

    /// <summary>
    /// Shared by textBoxYT and textBoxYB.
    /// </summary>
    private void textBoxYT_TextChanged( object sender, System.EventArgs e )
    {
      Section_YVal_Modified = true;
    }

    /// <summary>
    /// Shared by textBoxXPos and textBoxXRPos.
    /// </summary>
    private void textBoxXPos_TextChanged( object sender, System.EventArgs e )
    {
      Section_XVal_Modified = true;
    }

    /// <summary>
    /// Refreshes the edit boxes for the selected section when the editing tab is clicked.
    /// </summary>
    private void tabItem2_Click( object sender, System.EventArgs e )
    {
      ActiveEnvLimitButton = comboBoxEnvelopeSection.SelectedIndex+1;
      ShowEnvelopeValues(ActiveEnvLimitButton);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Releases the designer's component container before the base form is disposed.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer-built layout: three tabs for curve selection, band generation and section editing,
    /// with the chart, OK, Cancel and Help outside them. The grid's five columns give the cell
    /// indices 0 to 4 used in code, and its single full-row selection gives SelectedRows[0]. Cancel
    /// is also the form's CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnvelopeSettings));
      this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
      this.buttonOK = new DevComponents.DotNetBar.ButtonX();
      this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.pesgoCurve = new Gigasoft.ProEssentials.Pesgo();
      this.button2 = new System.Windows.Forms.Button();
      this.textBoxYT = new System.Windows.Forms.TextBox();
      this.textBoxYB = new System.Windows.Forms.TextBox();
      this.tabControl2 = new DevComponents.DotNetBar.TabControl();
      this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
      this.buttonDeleteSelectedCurve = new DevComponents.DotNetBar.ButtonX();
      this.buttonLastCurve = new DevComponents.DotNetBar.ButtonX();
      this.buttonCurvesFromArchive = new DevComponents.DotNetBar.ButtonX();
      this.buttonGetCurvesFromArchive = new DevComponents.DotNetBar.ButtonX();
      this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
      this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
      this.tbDeltaY = new System.Windows.Forms.TextBox();
      this.label18 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
      this.label10 = new System.Windows.Forms.Label();
      this.comboBoxNumEnvSections = new System.Windows.Forms.ComboBox();
      this.label11 = new System.Windows.Forms.Label();
      this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
      this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
      this.radioRight = new System.Windows.Forms.RadioButton();
      this.radioLeft = new System.Windows.Forms.RadioButton();
      this.radioBottom = new System.Windows.Forms.RadioButton();
      this.radioTop = new System.Windows.Forms.RadioButton();
      this.label12 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.comboWinSideStepWidth = new System.Windows.Forms.ComboBox();
      this.buttonYBDecrement = new DevComponents.DotNetBar.ButtonX();
      this.buttonYBIncrement = new DevComponents.DotNetBar.ButtonX();
      this.buttonYTDecrement = new DevComponents.DotNetBar.ButtonX();
      this.buttonYTIncrement = new DevComponents.DotNetBar.ButtonX();
      this.buttonXDecrement = new DevComponents.DotNetBar.ButtonX();
      this.buttonXIncrement = new DevComponents.DotNetBar.ButtonX();
      this.buttonXRDecrement = new DevComponents.DotNetBar.ButtonX();
      this.buttonXRIncrement = new DevComponents.DotNetBar.ButtonX();
      this.panel2 = new System.Windows.Forms.Panel();
      this.textBoxXRPos = new System.Windows.Forms.TextBox();
      this.textBoxXPos = new System.Windows.Forms.TextBox();
      this.buttonRefreshEnvelope = new DevComponents.DotNetBar.ButtonX();
      this.comboBoxEnvelopeSection = new System.Windows.Forms.ComboBox();
      this.EvalWinName = new System.Windows.Forms.Label();
      this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
      this.dataGridCurves = new System.Windows.Forms.DataGridView();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.PlotNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SourceFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
      this.tabControl2.SuspendLayout();
      this.tabControlPanel1.SuspendLayout();
      this.tabControlPanel3.SuspendLayout();
      this.tabControlPanel2.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridCurves)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Image = Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
      this.buttonCancel.ImageFixedSize = new System.Drawing.Size(50, 50);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Tag = "0";
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Image = Industriemonitor.Properties.Resources.SELDAVIK_OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Tag = "0";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonXHelp
      // 
      this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
      this.buttonXHelp.Image = Industriemonitor.Properties.Resources.SELDAVIK_Help;
      this.buttonXHelp.Name = "buttonXHelp";
      this.buttonXHelp.Tag = "0";
      this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.BackColor = System.Drawing.Color.Transparent;
      this.panel1.BackgroundImage = Industriemonitor.Properties.Resources._8002_profile_graph;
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
      // button2
      // 
      resources.ApplyResources(this.button2, "button2");
      this.button2.BackColor = System.Drawing.Color.Transparent;
      this.button2.BackgroundImage = Industriemonitor.Properties.Resources._0027_zoom_out;
      this.button2.Name = "button2";
      this.button2.UseVisualStyleBackColor = false;
      this.button2.Click += new System.EventHandler(this.button2_Click);
      // 
      // textBoxYT
      // 
      resources.ApplyResources(this.textBoxYT, "textBoxYT");
      this.textBoxYT.Name = "textBoxYT";
      this.textBoxYT.TextChanged += new System.EventHandler(this.textBoxYT_TextChanged);
      this.textBoxYT.Click += new System.EventHandler(this.textBox_Click);
      // 
      // textBoxYB
      // 
      resources.ApplyResources(this.textBoxYB, "textBoxYB");
      this.textBoxYB.Name = "textBoxYB";
      this.textBoxYB.TextChanged += new System.EventHandler(this.textBoxYT_TextChanged);
      this.textBoxYB.Click += new System.EventHandler(this.textBox_Click);
      // 
      // tabControl2
      // 
      resources.ApplyResources(this.tabControl2, "tabControl2");
      this.tabControl2.CanReorderTabs = true;
      this.tabControl2.Controls.Add(this.tabControlPanel1);
      this.tabControl2.Controls.Add(this.tabControlPanel3);
      this.tabControl2.Controls.Add(this.tabControlPanel2);
      this.tabControl2.Name = "tabControl2";
      this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControl2.SelectedTabIndex = 0;
      this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
      this.tabControl2.Tabs.Add(this.tabItem1);
      this.tabControl2.Tabs.Add(this.tabItem3);
      this.tabControl2.Tabs.Add(this.tabItem2);
      // 
      // tabControlPanel1
      // 
      resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
      this.tabControlPanel1.Controls.Add(this.dataGridCurves);
      this.tabControlPanel1.Controls.Add(this.buttonDeleteSelectedCurve);
      this.tabControlPanel1.Controls.Add(this.buttonLastCurve);
      this.tabControlPanel1.Controls.Add(this.buttonCurvesFromArchive);
      this.tabControlPanel1.Controls.Add(this.buttonGetCurvesFromArchive);
      this.tabControlPanel1.Name = "tabControlPanel1";
      this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
      this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
      this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
      this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
      this.tabControlPanel1.Style.GradientAngle = 90;
      this.tabControlPanel1.TabItem = this.tabItem1;
      // 
      // buttonDeleteSelectedCurve
      // 
      this.buttonDeleteSelectedCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonDeleteSelectedCurve, "buttonDeleteSelectedCurve");
      this.buttonDeleteSelectedCurve.Name = "buttonDeleteSelectedCurve";
      this.buttonDeleteSelectedCurve.Click += new System.EventHandler(this.buttonDeleteSelectedCurve_Click);
      // 
      // buttonLastCurve
      // 
      this.buttonLastCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonLastCurve, "buttonLastCurve");
      this.buttonLastCurve.Name = "buttonLastCurve";
      this.buttonLastCurve.Click += new System.EventHandler(this.buttonLastCurve_Click);
      // 
      // buttonCurvesFromArchive
      // 
      this.buttonCurvesFromArchive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonCurvesFromArchive, "buttonCurvesFromArchive");
      this.buttonCurvesFromArchive.Name = "buttonCurvesFromArchive";
      this.buttonCurvesFromArchive.Click += new System.EventHandler(this.buttonCurvesFromArchive_Click);
      // 
      // buttonGetCurvesFromArchive
      // 
      this.buttonGetCurvesFromArchive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonGetCurvesFromArchive, "buttonGetCurvesFromArchive");
      this.buttonGetCurvesFromArchive.Name = "buttonGetCurvesFromArchive";
      this.buttonGetCurvesFromArchive.Click += new System.EventHandler(this.buttonGetCurvesFromArchive_Click);
      // 
      // tabItem1
      // 
      this.tabItem1.AttachedControl = this.tabControlPanel1;
      this.tabItem1.Name = "tabItem1";
      resources.ApplyResources(this.tabItem1, "tabItem1");
      // 
      // tabControlPanel3
      // 
      resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
      this.tabControlPanel3.Controls.Add(this.tbDeltaY);
      this.tabControlPanel3.Controls.Add(this.label18);
      this.tabControlPanel3.Controls.Add(this.label9);
      this.tabControlPanel3.Controls.Add(this.buttonX1);
      this.tabControlPanel3.Controls.Add(this.label10);
      this.tabControlPanel3.Controls.Add(this.comboBoxNumEnvSections);
      this.tabControlPanel3.Controls.Add(this.label11);
      this.tabControlPanel3.Name = "tabControlPanel3";
      this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
      this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
      this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
      this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
      this.tabControlPanel3.Style.GradientAngle = 90;
      this.tabControlPanel3.TabItem = this.tabItem3;
      // 
      // tbDeltaY
      // 
      resources.ApplyResources(this.tbDeltaY, "tbDeltaY");
      this.tbDeltaY.Name = "tbDeltaY";
      this.tbDeltaY.Click += new System.EventHandler(this.textBox_Click);
      // 
      // label18
      // 
      this.label18.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // label9
      // 
      this.label9.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // buttonX1
      // 
      this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonX1, "buttonX1");
      this.buttonX1.Name = "buttonX1";
      this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
      // 
      // label10
      // 
      this.label10.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // comboBoxNumEnvSections
      // 
      this.comboBoxNumEnvSections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.comboBoxNumEnvSections, "comboBoxNumEnvSections");
      this.comboBoxNumEnvSections.FormattingEnabled = true;
      this.comboBoxNumEnvSections.Items.AddRange(new object[] {
            resources.GetString("comboBoxNumEnvSections.Items"),
            resources.GetString("comboBoxNumEnvSections.Items1"),
            resources.GetString("comboBoxNumEnvSections.Items2"),
            resources.GetString("comboBoxNumEnvSections.Items3")});
      this.comboBoxNumEnvSections.Name = "comboBoxNumEnvSections";
      this.comboBoxNumEnvSections.SelectedIndexChanged += new System.EventHandler(this.comboBoxNumEnvSections_SelectedIndexChanged);
      // 
      // label11
      // 
      this.label11.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // tabItem3
      // 
      this.tabItem3.AttachedControl = this.tabControlPanel3;
      this.tabItem3.Name = "tabItem3";
      resources.ApplyResources(this.tabItem3, "tabItem3");
      // 
      // tabControlPanel2
      // 
      resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
      this.tabControlPanel2.Controls.Add(this.radioRight);
      this.tabControlPanel2.Controls.Add(this.radioLeft);
      this.tabControlPanel2.Controls.Add(this.radioBottom);
      this.tabControlPanel2.Controls.Add(this.radioTop);
      this.tabControlPanel2.Controls.Add(this.label12);
      this.tabControlPanel2.Controls.Add(this.label13);
      this.tabControlPanel2.Controls.Add(this.comboWinSideStepWidth);
      this.tabControlPanel2.Controls.Add(this.buttonYBDecrement);
      this.tabControlPanel2.Controls.Add(this.buttonYBIncrement);
      this.tabControlPanel2.Controls.Add(this.buttonYTDecrement);
      this.tabControlPanel2.Controls.Add(this.buttonYTIncrement);
      this.tabControlPanel2.Controls.Add(this.buttonXDecrement);
      this.tabControlPanel2.Controls.Add(this.buttonXIncrement);
      this.tabControlPanel2.Controls.Add(this.buttonXRDecrement);
      this.tabControlPanel2.Controls.Add(this.buttonXRIncrement);
      this.tabControlPanel2.Controls.Add(this.panel2);
      this.tabControlPanel2.Controls.Add(this.buttonRefreshEnvelope);
      this.tabControlPanel2.Controls.Add(this.comboBoxEnvelopeSection);
      this.tabControlPanel2.Controls.Add(this.EvalWinName);
      this.tabControlPanel2.Name = "tabControlPanel2";
      this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
      this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
      this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
      this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
      this.tabControlPanel2.Style.GradientAngle = 90;
      this.tabControlPanel2.TabItem = this.tabItem2;
      // 
      // radioRight
      // 
      resources.ApplyResources(this.radioRight, "radioRight");
      this.radioRight.BackColor = System.Drawing.Color.Transparent;
      this.radioRight.Name = "radioRight";
      this.radioRight.TabStop = true;
      this.radioRight.UseVisualStyleBackColor = false;
      // 
      // radioLeft
      // 
      resources.ApplyResources(this.radioLeft, "radioLeft");
      this.radioLeft.BackColor = System.Drawing.Color.Transparent;
      this.radioLeft.Name = "radioLeft";
      this.radioLeft.TabStop = true;
      this.radioLeft.UseVisualStyleBackColor = false;
      // 
      // radioBottom
      // 
      resources.ApplyResources(this.radioBottom, "radioBottom");
      this.radioBottom.BackColor = System.Drawing.Color.Transparent;
      this.radioBottom.Name = "radioBottom";
      this.radioBottom.TabStop = true;
      this.radioBottom.UseVisualStyleBackColor = false;
      // 
      // radioTop
      // 
      resources.ApplyResources(this.radioTop, "radioTop");
      this.radioTop.BackColor = System.Drawing.Color.Transparent;
      this.radioTop.Name = "radioTop";
      this.radioTop.TabStop = true;
      this.radioTop.UseVisualStyleBackColor = false;
      // 
      // label12
      // 
      this.label12.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // label13
      // 
      this.label13.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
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
            resources.GetString("comboWinSideStepWidth.Items7")});
      this.comboWinSideStepWidth.Name = "comboWinSideStepWidth";
      this.comboWinSideStepWidth.SelectedIndexChanged += new System.EventHandler(this.comboWinSideStepWidth_SelectedIndexChanged);
      // 
      // buttonYBDecrement
      // 
      this.buttonYBDecrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonYBDecrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonYBDecrement, "buttonYBDecrement");
      this.buttonYBDecrement.Image = Industriemonitor.Properties.Resources._2040_arrow_down_blue;
      this.buttonYBDecrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonYBDecrement.Name = "buttonYBDecrement";
      this.buttonYBDecrement.Click += new System.EventHandler(this.buttonYBDecrement_Click);
      // 
      // buttonYBIncrement
      // 
      this.buttonYBIncrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonYBIncrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonYBIncrement, "buttonYBIncrement");
      this.buttonYBIncrement.Image = Industriemonitor.Properties.Resources._2038_arrow_up_blue;
      this.buttonYBIncrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonYBIncrement.Name = "buttonYBIncrement";
      this.buttonYBIncrement.Click += new System.EventHandler(this.buttonYBIncrement_Click);
      // 
      // buttonYTDecrement
      // 
      this.buttonYTDecrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonYTDecrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonYTDecrement, "buttonYTDecrement");
      this.buttonYTDecrement.Image = Industriemonitor.Properties.Resources._2040_arrow_down_blue;
      this.buttonYTDecrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonYTDecrement.Name = "buttonYTDecrement";
      this.buttonYTDecrement.Click += new System.EventHandler(this.buttonYTDecrement_Click);
      // 
      // buttonYTIncrement
      // 
      this.buttonYTIncrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonYTIncrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonYTIncrement, "buttonYTIncrement");
      this.buttonYTIncrement.Image = Industriemonitor.Properties.Resources._2038_arrow_up_blue;
      this.buttonYTIncrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonYTIncrement.Name = "buttonYTIncrement";
      this.buttonYTIncrement.Click += new System.EventHandler(this.buttonYTIncrement_Click);
      // 
      // buttonXDecrement
      // 
      this.buttonXDecrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonXDecrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonXDecrement, "buttonXDecrement");
      this.buttonXDecrement.Image = Industriemonitor.Properties.Resources._2041_arrow_left_blue;
      this.buttonXDecrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonXDecrement.Name = "buttonXDecrement";
      this.buttonXDecrement.Click += new System.EventHandler(this.buttonXDecrement_Click);
      // 
      // buttonXIncrement
      // 
      this.buttonXIncrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonXIncrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonXIncrement, "buttonXIncrement");
      this.buttonXIncrement.Image = Industriemonitor.Properties.Resources.arrow_right_blue;
      this.buttonXIncrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonXIncrement.Name = "buttonXIncrement";
      this.buttonXIncrement.Click += new System.EventHandler(this.buttonXIncrement_Click);
      // 
      // buttonXRDecrement
      // 
      this.buttonXRDecrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonXRDecrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonXRDecrement, "buttonXRDecrement");
      this.buttonXRDecrement.Image = Industriemonitor.Properties.Resources._2041_arrow_left_blue;
      this.buttonXRDecrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonXRDecrement.Name = "buttonXRDecrement";
      this.buttonXRDecrement.Click += new System.EventHandler(this.buttonXRDecrement_Click);
      // 
      // buttonXRIncrement
      // 
      this.buttonXRIncrement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonXRIncrement.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.buttonXRIncrement, "buttonXRIncrement");
      this.buttonXRIncrement.Image = Industriemonitor.Properties.Resources.arrow_right_blue;
      this.buttonXRIncrement.ImageFixedSize = new System.Drawing.Size(25, 25);
      this.buttonXRIncrement.Name = "buttonXRIncrement";
      this.buttonXRIncrement.Click += new System.EventHandler(this.buttonXRIncrement_Click);
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.Transparent;
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.textBoxXRPos);
      this.panel2.Controls.Add(this.textBoxYT);
      this.panel2.Controls.Add(this.textBoxYB);
      this.panel2.Controls.Add(this.textBoxXPos);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // textBoxXRPos
      // 
      resources.ApplyResources(this.textBoxXRPos, "textBoxXRPos");
      this.textBoxXRPos.Name = "textBoxXRPos";
      this.textBoxXRPos.TextChanged += new System.EventHandler(this.textBoxXPos_TextChanged);
      this.textBoxXRPos.Click += new System.EventHandler(this.textBox_Click);
      // 
      // textBoxXPos
      // 
      resources.ApplyResources(this.textBoxXPos, "textBoxXPos");
      this.textBoxXPos.Name = "textBoxXPos";
      this.textBoxXPos.TextChanged += new System.EventHandler(this.textBoxXPos_TextChanged);
      this.textBoxXPos.Click += new System.EventHandler(this.textBox_Click);
      // 
      // buttonRefreshEnvelope
      // 
      this.buttonRefreshEnvelope.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.buttonRefreshEnvelope, "buttonRefreshEnvelope");
      this.buttonRefreshEnvelope.Image = Industriemonitor.Properties.Resources.refreshCurve;
      this.buttonRefreshEnvelope.Name = "buttonRefreshEnvelope";
      this.buttonRefreshEnvelope.Click += new System.EventHandler(this.buttonRefreshEnvelope_Click);
      // 
      // comboBoxEnvelopeSection
      // 
      this.comboBoxEnvelopeSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.comboBoxEnvelopeSection, "comboBoxEnvelopeSection");
      this.comboBoxEnvelopeSection.FormattingEnabled = true;
      this.comboBoxEnvelopeSection.Items.AddRange(new object[] {
            resources.GetString("comboBoxEnvelopeSection.Items")});
      this.comboBoxEnvelopeSection.Name = "comboBoxEnvelopeSection";
      this.comboBoxEnvelopeSection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEnvelopeSection_SelectedIndexChanged);
      // 
      // EvalWinName
      // 
      this.EvalWinName.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.EvalWinName, "EvalWinName");
      this.EvalWinName.Name = "EvalWinName";
      // 
      // tabItem2
      // 
      this.tabItem2.AttachedControl = this.tabControlPanel2;
      this.tabItem2.Name = "tabItem2";
      resources.ApplyResources(this.tabItem2, "tabItem2");
      this.tabItem2.Click += new System.EventHandler(this.tabItem2_Click);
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
      // FormEnvelopeSettings
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.BackgroundImage = Industriemonitor.Properties.Resources.background_verlauf_blau;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.tabControl2);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.pesgoCurve);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.buttonXHelp);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.DoubleBuffered = true;
      this.Name = "FormEnvelopeSettings";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormEnvelopeSettings_Paint);
      ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
      this.tabControl2.ResumeLayout(false);
      this.tabControlPanel1.ResumeLayout(false);
      this.tabControlPanel3.ResumeLayout(false);
      this.tabControlPanel3.PerformLayout();
      this.tabControlPanel2.ResumeLayout(false);
      this.tabControlPanel2.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridCurves)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
