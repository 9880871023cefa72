/*
 * Lets the operator build and edit the closed tolerance band of the current device on a touch
 * screen. The constructor switches the device to closed-tolerance-band mode, reads its band and
 * windows, and caches its parameter set. Reference curves come from the device's last curve or
 * from files listed in the curve buffer setting. Each curve is recorded as a grid row that names
 * its plot and source file. From those curves and up to four sections, each with a start X and X/Y
 * deltas, the envelope generator builds a 64-point band, and single points of it can then be
 * nudged by percentage steps of the range window. OK writes the band into the device and saves the
 * section settings, while Cancel restores the cached parameter set; handlers that change the band
 * redraw in a fixed order: clear annotations, reload curves, draw band, windows, section lines.
 */
using System;
using System.Collections.Generic;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;
using SELDAVIK.Common.Types;
using System.Drawing;
using System.Windows.Forms;
using SELDAVIK.Communication;
using SELDAVIK.Communication.SDOOverX;
using SELDAVIK.Common.GraphImp.ProEssentials;
using Enums = Gigasoft.ProEssentials.Enums;
using System.IO;

namespace Industriemonitor
{
    /// <summary>
    /// Dialog for creating and editing the closed tolerance band.
    /// </summary>
    public partial class FormToleranceBandSettings : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Matches the four start/delta box triples and the four entries of comboBoxNumEnvSections.
        /// </summary>
        private const int MAXECGSECTIONS = 4;
        /// <summary>
        /// Point count of every generated band. It matches the 64 entries of
        /// comboBoxEnvelopeSection.
        /// </summary>
        private const int NUMPOINTSTOLERANCEBAND = 64;
        /// <summary>
        /// Generator that turns the collected plot data and the section list into a band. Only
        /// btnGenerateNewToleranceBand_Click calls it.
        /// </summary>
        private EnvelopeCurveGenerator ECG = new EnvelopeCurveGenerator();
        private EnvelopeCurveGenerator.Section[] ECGSections = new EnvelopeCurveGenerator.Section[MAXECGSECTIONS];
        /// <summary>
        /// Raw generator output as PointF values. It is copied point by point into mToleranceBand,
        /// which is the array that drawing, nudging and OK work on.
        /// </summary>
        private PointF[] NewToleranceBand;
        /// <summary>
        /// Number of history plots and maximum number of rows in the curve grid.
        /// </summary>
        private const uint CURVEHISTORYSIZE = 50;
        /// <summary>
        /// Largest number of points accepted for one curve.
        /// </summary>
        private const uint MAXCURVEPOINTS = 4000;
        /// <summary>
        /// Local copies of the device's alarm and range windows, refilled by DrawEvaluationWindows.
        /// The range window also fixes the chart scale and the size of one nudge step.
        /// </summary>
        private SELDAVIK.Common.Types.Rectangle mAlarmWindow = new SELDAVIK.Common.Types.Rectangle();
        private SELDAVIK.Common.Types.Rectangle mRangeWindow = new SELDAVIK.Common.Types.Rectangle();
        /// <summary>
        /// The working band. The constructor reads it from the device, generation replaces it, and
        /// the move buttons change its points in place. Only the OK handler writes it back to the
        /// device. Its index is the same as the index of comboBoxEnvelopeSection.
        /// </summary>
        private SELDAVIK.Common.Types.Point[] mToleranceBand;
        /// <summary>
        /// Wrapper around pesgoCurve that holds CURVEHISTORYSIZE + 1 plots. Column 2 of a grid row
        /// is an index into its Plots.
        /// </summary>
        private Diagram mDiagram;
        /// <summary>
        /// Reused for every file reload in UpdateCurvesInGraph. Its X and Y are read right after
        /// each Open.
        /// </summary>
        private CurveFile mCurveFile = new CurveFile();
        /// <summary>
        /// Refreshed from the device every time DrawEvaluationWindows runs.
        /// </summary>
        private SELDAVIK.MP85AToolkit.Process.enState mProcessState;
        private string CurveFileName;
        /// <summary>
        /// Scratch arrays shared by buttonLastCurve_Click and UpdateCurvesInGraph. Each method
        /// fills them just before handing them to a plot.
        /// </summary>
        private float[] XData;
        private float[] YData;
        private SELDAVIK.Common.Types.Point[] mBand;
        /// <summary>
        /// Count of ';'-ended entries in the curve buffer setting. The constructor, the Paint
        /// handler and the archive import recompute it.
        /// </summary>
        private int NumberOfCopyBufferCurves;
        private uint mOldTimeoutTime;
        private const double UPDOWNSTEP = 0.025;
        private int mNumberOfEnvelopeSections;
        private int mNumberOfPointsInSection;
        private int EntryCount;
        private float mRangeXDiff;
        private float mRangeYDiff;
        private float mWinSideStepWidthX;
        private float mWinSideStepWidthY;
        private int mLimitVal;
        private int mPreviousEnvelopeLimitPoint;
        private int mNextEnvelopeLimitPoint;
        int ActiveEnvLimitButton = 1;
        private bool Section_XVal_Modified;
        private bool Section_YVal_Modified;
        int mCurrentEnvelopePoint = 1;
        /// <summary>
        /// Every section box is written through this three-decimal format, and all of them are
        /// parsed back with the same decimal-point setting.
        /// </summary>
        private const string OutFormat = "0.000";
        /// <summary>
        /// The OK handler writes this value into the touch navigation timeout.
        /// </summary>
        int mTimeoutBuffer = -1;

        /// <summary>
        /// Taken from the main form in the constructor. TouchKey.ActiveInput decides which text box
        /// receives input from the touch keyboard.
        /// </summary>
        TouchKey TouchKey;
        TouchNaviControl TouchNavi;
        /// <summary>
        /// Device whose evaluation settings the dialog reads and, on OK, writes.
        /// </summary>
        MP85 CurrDevice;
        /// <summary>
        /// Filled from the text boxes by ValidToleranceBandSettings or
        /// CalculateDefaultSectionSettings, with one entry per active section, and passed to the
        /// generator.
        /// </summary>
        EnvelopeCurveGenerator.Section[] Sections;
        FormMain FormMainPanel;

        /// <summary>
        /// Point last marked by comboBoxEnvelopeSection_SelectedIndexChanged, so the next selection
        /// can paint over the old marker.
        /// </summary>
        private static SELDAVIK.Common.Types.Point LastPoint = null;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private Gigasoft.ProEssentials.Pesgo pesgoCurve;
        private Button button2;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ButtonX buttonDeleteSelectedCurve;
        private DevComponents.DotNetBar.ButtonX buttonLastCurve;
        private DevComponents.DotNetBar.ButtonX buttonCurvesFromArchive;
        private DevComponents.DotNetBar.ButtonX buttonGetCurvesFromArchive;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private Label label9;
        private DevComponents.DotNetBar.ButtonX btnGenerateNewToleranceBand;
        private ComboBox comboBoxNumEnvSections;
        private Label label11;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private TextBox TB0;
        private Label label3;
        private Label label1;
        private TextBox TB11;
        private TextBox TB8;
        private TextBox TB5;
        private TextBox TB2;
        private TextBox TB10;
        private TextBox TB7;
        private TextBox TB4;
        private TextBox TB1;
        private Label label7;
        private TextBox TB9;
        private Label label6;
        private TextBox TB6;
        private Label label5;
        private TextBox TB3;
        private Label label4;
        private Label label8;
        private Label lblYUnit;
        private Label lblXUnit2;
        private Label lblXUnit;
        private System.Windows.Forms.GroupBox gbChoosePoint;
        private DevComponents.DotNetBar.ButtonX btnNextPoint;
        private DevComponents.DotNetBar.ButtonX btnPreviousPoint;
        private Label label13;
        private ComboBox comboWinSideStepWidth;
        private ComboBox comboBoxEnvelopeSection;
        private Label EvalWinName;
        private System.Windows.Forms.GroupBox gbMovePoint;
        private TextBox tbXRIGHT;
        private TextBox tbYDOWN;
        private TextBox tbYUP;
        private TextBox tbXLEFT;
        private DevComponents.DotNetBar.ButtonX btnMovePointUp;
        private DevComponents.DotNetBar.ButtonX btnMovePointDown;
        private DevComponents.DotNetBar.ButtonX bntMovePointLeft;
        private DevComponents.DotNetBar.ButtonX btnMovePointRight;
        private DevComponents.DotNetBar.ButtonX btnNextPoint5;
        private DevComponents.DotNetBar.ButtonX btnPreviousPoint5;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonRefreshEnvelope;
        private DataGridView dataGridCurves;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn PlotNumber;
        private DataGridViewTextBoxColumn SourceFile;
        private DataGridViewTextBoxColumn DateTime;
        /// <summary>
        /// Guards tabItem3_Click, so the stored section starts are copied into the boxes once per
        /// dialog instance.
        /// </summary>
        private bool FunctionAlreadyCalled;

        /// <summary>
        /// Standardcontaienr für Clienten-Designunterstützung.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Reads the current band and windows from the device, restores the section deltas from
        /// settings and caches the parameter set for Cancel.
        /// </summary>
        public FormToleranceBandSettings(FormMain FormMainPanel)
        {
            // The touch controls and the current device come from the main form, and every later
            // handler relies on these references.
            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            this.FormMainPanel = FormMainPanel;
            CurrDevice = FormMainPanel.userControlMULTIMonitor1.CurrentDevice;
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            // Delete-Button deaktivieren
            this.buttonDeleteSelectedCurve.Enabled = false;

            // Shows a wait cursor while the chart is set up and the device is read.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The diagram must exist before InitCurve, because InitCurve creates the plots on it.
            mDiagram = new Diagram(ref this.pesgoCurve);
            InitCurve();

            // The dialog always switches the device to closed-tolerance-band mode before reading
            // the band, because the later band, window and OK logic apply only to that mode.
            if (this.CurrDevice.Evaluation.Mode != SELDAVIK.MP85AToolkit.EvaluationModes.CLOSEDTOLERANCEBAND)
            {
                this.CurrDevice.Evaluation.Mode = SELDAVIK.MP85AToolkit.EvaluationModes.CLOSEDTOLERANCEBAND;
            }
            EvaluationModes EvalMode = CurrDevice.Evaluation.Mode;

            // An empty array here means the device holds no band yet.
            mToleranceBand = CurrDevice.Evaluation.ClosedToleranceBand.GetPoints();
            if (mToleranceBand.Length > 0)
            {
                // The device band is drawn as a black zig-zag line over the curves.
                mDiagram.DrawZigZagLine(ref mToleranceBand, Color.Black);
            }
            else
            {
                // With no band in the device there is nothing to nudge, so the point-editing tab
                // stays hidden until a band is generated.
                tabItem2.Visible = false;
            }

            // Range holen
            mRangeWindow.BottomRight = CurrDevice.Evaluation.RangeWindow.BottomRight;
            mRangeWindow.TopLeft = CurrDevice.Evaluation.RangeWindow.TopLeft;

            // Draws both windows and scales the axes to the range window before any curve is
            // loaded.
            DrawEvaluationWindows();

            // The setting holds a section count from 1 to 4, while the combo index is 0-based.
            this.comboBoxNumEnvSections.SelectedIndex = Properties.Settings.Default.NumSections - 1;
            // These Description texts overwrite the axis labels that ScaleGraphToRange set just
            // before. Any later rescale sets them back to PhysicalUnit.ToString().
            this.lblXUnit.Text = CurrDevice.ChannelX.Scaling.PhysicalUnit.Description;
            this.lblXUnit2.Text = this.lblXUnit.Text;
            this.lblYUnit.Text = CurrDevice.ChannelY.Scaling.PhysicalUnit.Description;
            mDiagram.YAxisLabel = this.lblYUnit.Text;
            mDiagram.XAxisLabel = this.lblXUnit.Text;

            // The same buffer check as the Paint handler. It runs once here so the archive button
            // has its state before the first paint.
            if ((Properties.Settings.Default.CurveBuffer != null) && (Properties.Settings.Default.CurveBuffer != ""))
            {
                string CopyBuffer = Properties.Settings.Default.CurveBuffer;
                // The count is the number of pieces minus one, so the buffer is read as entries
                // each ended by ';'. "a;b;" splits into three pieces and counts 2 curves. Without
                // a trailing ';' the last entry is not counted.
                string[] crvs = CopyBuffer.Split(';');
                NumberOfCopyBufferCurves = crvs.Length - 1;
                if (NumberOfCopyBufferCurves > 0)
                {
                    // The button text carries the entry count in parentheses, for example " (2)"
                    // for two buffered files.
                    this.buttonGetCurvesFromArchive.Enabled = true;
                    this.buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer + " (" + NumberOfCopyBufferCurves.ToString() + ")";
                }
            }
            else
            {
                this.buttonGetCurvesFromArchive.Enabled = false;
                this.buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer;
            }

            // The eight delta boxes are filled from settings with three decimals. The start boxes
            // are filled later, in tabItem3_Click or by the equal-split button.
            TB1.Text = Properties.Settings.Default.Section1DeltaX.ToString(OutFormat, IFP.DecimalPoint);
            TB2.Text = Properties.Settings.Default.Section1DeltaY.ToString(OutFormat, IFP.DecimalPoint);

            TB4.Text = Properties.Settings.Default.Section2DeltaX.ToString(OutFormat, IFP.DecimalPoint);
            TB5.Text = Properties.Settings.Default.Section2DeltaY.ToString(OutFormat, IFP.DecimalPoint);

            TB7.Text = Properties.Settings.Default.Section3DeltaX.ToString(OutFormat, IFP.DecimalPoint);
            TB8.Text = Properties.Settings.Default.Section3DeltaY.ToString(OutFormat, IFP.DecimalPoint);

            TB10.Text = Properties.Settings.Default.Section4DeltaX.ToString(OutFormat, IFP.DecimalPoint);
            TB11.Text = Properties.Settings.Default.Section4DeltaY.ToString(OutFormat, IFP.DecimalPoint);

            // Paired with SetTimeOutLow in both the OK and Cancel handlers.
            FormMainPanel.SetTimeOutHigh();
            // Parametersatz in Gerätecache sichern
            try
            {
                // The parameter set is cached here so Cancel can restore it. Failures are
                // swallowed, and the dialog opens anyway.
                FormMainPanel.BackupParameterSetToPCCache();
            }
            catch (Exception)
            {
            }
            // Tab "Simulationsdaten" deaktivieren
            tabControlPanel3.Enabled = false;
        }

        /// <summary>
        /// Writes the working band into the device, saves the section settings if they parse,
        /// refreshes the monitors and closes. Without a band nothing is written to the device, but
        /// the monitors are still refreshed and the dialog still closes.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (mToleranceBand != null && mToleranceBand.Length > 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Jetzt das Band ins Gerät laden
                CurrDevice.Evaluation.ClosedToleranceBand.PointCount = (ushort)(mToleranceBand.Length);
                // Writes every point from device index 1 up to mToleranceBand.Length, after
                // PointCount has been set to that length.
                for (int i = 0; i < mToleranceBand.Length; i++)
                {
                    // Device point indices start at 1. The byte cast limits the band to 255
                    // points, which the 64-point band stays well within.
                    CurrDevice.Evaluation.ClosedToleranceBand.SetPoint((byte)(i + 1), mToleranceBand[i]);
                }

                CurrDevice.Evaluation.AlarmWindow.Apply();               

                // The band has already been written to the device above. The section settings are
                // saved only if every relevant text box parses.
                if (ValidToleranceBandSettings(ref Sections))
                {
                    // The deltas of all four sections are stored, including the boxes of sections
                    // that are not active.
                    Properties.Settings.Default.Section1DeltaX = float.Parse(TB1.Text, IFP.DecimalPoint);
                    Properties.Settings.Default.Section1DeltaY = float.Parse(TB2.Text, IFP.DecimalPoint);

                    Properties.Settings.Default.Section2DeltaX = float.Parse(TB4.Text, IFP.DecimalPoint);
                    Properties.Settings.Default.Section2DeltaY = float.Parse(TB5.Text, IFP.DecimalPoint);

                    Properties.Settings.Default.Section3DeltaX = float.Parse(TB7.Text, IFP.DecimalPoint);
                    Properties.Settings.Default.Section3DeltaY = float.Parse(TB8.Text, IFP.DecimalPoint);

                    Properties.Settings.Default.Section4DeltaX = float.Parse(TB10.Text, IFP.DecimalPoint);
                    Properties.Settings.Default.Section4DeltaY = float.Parse(TB11.Text, IFP.DecimalPoint);

                    // Stored 1-based. The constructor subtracts 1 to restore the combo index.
                    Properties.Settings.Default.NumSections = this.comboBoxNumEnvSections.SelectedIndex + 1;

                    //X-Wert im Graphen Anfang
                    float p1X = float.MaxValue;
                    //X-Wert im Graphen Ende
                    float p2X = float.MinValue;
                    // Finds the X span over all filled plots. The stored section offsets are
                    // relative to it.
                    for (int j = 0; j < mDiagram.Plots.Length; ++j)
                    {
                        for (uint i = 0; i < mDiagram.Plots[j].PointCount; ++i)
                        {
                            p1X = Math.Min(p1X, (float)mDiagram.Plots[j].GetPoint(i).X);
                            p2X = Math.Max(p2X, (float)mDiagram.Plots[j].GetPoint(i).X);
                        }
                    }
                    // If no plot holds points, p1X and p2X keep their start values, so the stored
                    // offsets rest on no curve. If all X values are equal, Xrange is 0 and the
                    // float divisions give infinity or NaN instead of throwing.
                    float Xrange = p2X - p1X;
                    // Section starts are stored as a fraction of the X span of all loaded curves,
                    // not in absolute units, so they scale to other curves later. Example: curves
                    // span 10..110 and TB0 = 10, TB3 = 40, which stores (40 - 10) / 100 = 0.3.
                    Properties.Settings.Default.Section2StartOffsetInPercent = (float.Parse(this.TB3.Text, IFP.DecimalPoint) - float.Parse(this.TB0.Text, IFP.DecimalPoint)) / Xrange;
                    Properties.Settings.Default.Section3StartOffsetInPercent = (float.Parse(this.TB6.Text, IFP.DecimalPoint) - float.Parse(this.TB0.Text, IFP.DecimalPoint)) / Xrange;
                    Properties.Settings.Default.Section4StartOffsetInPercent = (float.Parse(this.TB9.Text, IFP.DecimalPoint) - float.Parse(this.TB0.Text, IFP.DecimalPoint)) / Xrange;


                    // Settings are saved first, so the configuration backup contains the new
                    // values.
                    Properties.Settings.Default.Save();

                    ConfigurationIO.BackupConfigurationFile();
                }

            }
            // Monitoransicht aktualisieren
            FormMainPanel.UpdateAllMonitors();
            // Restores the touch navigation timeout and lowers the main timeout raised in the
            // constructor.
            TouchKey.Visible = false;
            this.TouchNavi.TimeoutInMs = mTimeoutBuffer;
            this.FormMainPanel.SetTimeOutLow();
            // The overview is refreshed after the monitors and after the timeouts are reset.
            this.FormMainPanel.userControlMULTIMonitor1.UpdateOverview();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            this.Close();
        }

        /// <summary>
        /// Restores the parameter set that the constructor cached and closes. Band edits held in
        /// mToleranceBand and changed section boxes are dropped, because nothing is written to the
        /// device or to the settings here.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Parametersatz aus Gerätecache, ohne Upload, zurückspielen
            try
            {
                // Errors while restoring are swallowed, and the dialog closes regardless.
                FormMainPanel.RestoreParameterSetFromPCCache();
            }
            catch (Exception)
            {
            }

            // Lowers the main timeout raised in the constructor, as the OK handler does.
            this.FormMainPanel.SetTimeOutLow();
            TouchKey.Visible = false;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.Close();
        }

        private void buttonXHelp_Click(object sender, System.EventArgs e)
        {
            // Passes this form to the main form's help display.
            this.FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// Draws the alarm window in red and the range window in blue, then scales the chart to the
        /// range window.
        /// </summary>
        private void DrawEvaluationWindows()
        {
            // Without a device, nothing is drawn and the axes keep their current scale.
            if (CurrDevice != null)
            {
                // Windows are read from the device each time, so the chart shows the device state
                // rather than a local copy.
                mProcessState = CurrDevice.Process.State;

                mAlarmWindow.BottomRight = CurrDevice.Evaluation.AlarmWindow.BottomRight;
                mAlarmWindow.TopLeft = CurrDevice.Evaluation.AlarmWindow.TopLeft;
                // The resource names become the rectangle labels in the chart.
                mAlarmWindow.Name = Industriemonitor.Properties.Resources.ALARMWINDOW;
                mRangeWindow.BottomRight = CurrDevice.Evaluation.RangeWindow.BottomRight;
                mRangeWindow.TopLeft = CurrDevice.Evaluation.RangeWindow.TopLeft;
                mRangeWindow.Name = Industriemonitor.Properties.Resources.RANGEWINDOW;

                //Warnfenster zeichnen
                mDiagram.DrawRectangle(mAlarmWindow.TopLeft, mAlarmWindow.BottomRight, Color.Red, mAlarmWindow.Name);
                //Bereichsfenster zeichnen
                mDiagram.DrawRectangle(mRangeWindow.TopLeft, mRangeWindow.BottomRight, Color.Blue, mRangeWindow.Name);

                // Resets the axes to the range window, which drops any zoom.
                ScaleGraphToRange();
            }
        }

        /// <summary>
        /// Sets both axes to the range window plus a margin and resets the axis labels. Errors
        /// appear in a question dialog instead of being thrown.
        /// </summary>
        private void ScaleGraphToRange()
        {
            try
            {
                // Adds a 10 % margin on each side of the range window. Example: X 0..100 and Y
                // from 10 (bottom) to 50 (top) give an X axis of -10..110 and a Y axis of 6..54.
                double YValRange = mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X;
                double XValRange = mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y;

                // The names stand as they are: YValRange holds the X width and XValRange the Y
                // height of the range window.
                double LeftX = mRangeWindow.TopLeft.X - YValRange * 0.1;
                double RightX = mRangeWindow.BottomRight.X + YValRange * 0.1;

                double BottomY = mRangeWindow.BottomRight.Y - XValRange * 0.1;
                double TopY = mRangeWindow.TopLeft.Y + XValRange * 0.1;

                // Skalierung XY setzen
                mDiagram.SetRangeX(LeftX, RightX);
                mDiagram.SetRangeY(BottomY, TopY);
                // Label setzen
                mDiagram.XAxisLabel = CurrDevice.ChannelX.Scaling.PhysicalUnit.ToString();
                mDiagram.YAxisLabel = CurrDevice.ChannelY.Scaling.PhysicalUnit.ToString();
            }
            catch (Exception ex)
            {
                FormQuestionDialog d = new FormQuestionDialog(ex.Message);
                d.ShowDialog(null);
            }
        }

        /// <summary>
        /// Lets the chart fit all of its data, then resets the axis labels. Any error is ignored.
        /// </summary>
        private void AutoscaleGraph()
        {
            // Skalieren ohen TW
            try
            {
                mDiagram.AutoScale();

                // Label setzen
                mDiagram.XAxisLabel = CurrDevice.ChannelX.Scaling.PhysicalUnit.ToString();
                mDiagram.YAxisLabel = CurrDevice.ChannelY.Scaling.PhysicalUnit.ToString();
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Adds the device's most recent curve as a red plot and a grid row.
        /// </summary>
        private void buttonLastCurve_Click(object sender, System.EventArgs e)
        {
            int i = 0;
            int RowID = 0;

            // The device's latest curve vectors are taken as they are. The length check below
            // looks at X only.
            XData = CurrDevice.Process.Curve.VectorX;
            YData = CurrDevice.Process.Curve.VectorY;

            // Curves with no points or more than MAXCURVEPOINTS are ignored without a message.
            if (XData.Length > MAXCURVEPOINTS || XData.Length == 0) { return; }

            // The row is added before the plot is chosen. Adding it raises RowsAdded, which
            // enables the Delete button.
            RowID = this.dataGridCurves.Rows.Add();
            // Neue Kurve
            for (int k = 0; k < mDiagram.Plots.Length; ++k)
            {
                if (mDiagram.Plots[k].PointCount == 0)
                {
                    i = k;
                    break;
                }
            }
            // If no plot is empty, i stays 0 and the curve goes into plot 0, replacing what was
            // there.
            mDiagram.Plots[i].SetData(ref XData, ref YData);
            // Red marks a live device curve. UpdateCurvesInGraph draws file curves in grey.
            mDiagram.Plots[i].LineColor = Color.Red;

            // Curve Information schreiben
            this.dataGridCurves.Rows[RowID].Cells[0].Value = RowID;  //ID
            // The txt_CurrentCurve text in the description marks this row as the live curve for
            // UpdateCurvesInGraph.
            this.dataGridCurves.Rows[RowID].Cells[1].Value = Industriemonitor.Properties.Resources.txt_CurrentCurve + " " + System.DateTime.Now.ToString();  //Description
            // Stored as a boxed int, because UpdateCurvesInGraph and the delete and click handlers
            // read it back with an (int) cast.
            this.dataGridCurves.Rows[RowID].Cells[2].Value = i;   //plot number
            // An empty source file means the curve is never reloaded from disk.
            this.dataGridCurves.Rows[RowID].Cells[3].Value = "";   //source file
            this.dataGridCurves.Rows[RowID].Cells[4].Value = System.DateTime.Now.ToString();   //date

            //Delete-Btn aktivieren
            this.buttonDeleteSelectedCurve.Enabled = true;

            // UpdateCurvesInGraph clears and reloads only the file rows, so the plot filled above
            // keeps its data.
            UpdateCurvesInGraph();
        }
        private void buttonCurvesFromArchive_Click(object sender, System.EventArgs e)
        {
            // This dialog sees archive curves only through the curve buffer setting, which the
            // Paint handler reads again on every paint.
            FormViewDataFiles panel = new FormViewDataFiles(FormMainPanel);
            FormMainPanel.ShowPanel(panel);
        }

        /// <summary>
        /// Loads the files listed in the curve buffer, skipping empty names and files already in
        /// the grid.
        /// </summary>
        private void buttonGetCurvesFromArchive_Click(object sender, System.EventArgs e)
        {
            if (Properties.Settings.Default.CurveBuffer != "")
            {
                string CopyBuffer = Properties.Settings.Default.CurveBuffer;
                // Only pieces before the last ';' are read, so text after the final ';' is never
                // loaded.
                string[] crvs = CopyBuffer.Split(';');
                NumberOfCopyBufferCurves = crvs.Length - 1;
                string file;
                float val;
                int i = 0;
                int ctr = 0;
                int plotCnt = 0;
                bool duplicate;
                int RowID = 0;

                // i runs from 1, so crvs[i - 1] walks the pieces from the first one.
                for (i = 1; i <= NumberOfCopyBufferCurves; i++)
                {
                    file = crvs[i - 1];
                    duplicate = false;
                    // prüfen ob die Dateinamen bereits existiert
                    for (ctr = 1; ctr < this.dataGridCurves.Rows.Count; ++ctr)
                    {
                        // A match in column 3, the source file, marks the entry as already loaded.
                        if (this.dataGridCurves.Rows[ctr].Cells[3].Value.ToString() == file)
                        {
                            duplicate = true;
                        }
                    }

                    // Empty pieces, as from ";;", and files already in the grid are skipped
                    // without a message.
                    if ((file != null) && (file != "") && (duplicate == false))
                    {

                        // The grid holds at most CURVEHISTORYSIZE rows, one per history plot.
                        if ((this.dataGridCurves.Rows.Count + 1) > CURVEHISTORYSIZE)
                        {
                            FormQuestionDialog d = new FormQuestionDialog(
                                Industriemonitor.Properties.Resources.txt_Error, 
                                Industriemonitor.Properties.Resources.txt_MaxCurvesReached, System.Drawing.Color.Red);
                            d.ShowDialog();
                            // Any answer ends the import, so buffer entries after this one are not
                            // loaded.
                            if (d.DialogResult == DialogResult.Cancel || d.DialogResult == DialogResult.OK)
                            {
                                return;
                            }
                        }
                        // The free slot is the first plot with no points. A plot is only filled
                        // later by UpdateCurvesInGraph, so that call runs inside this loop after
                        // each added row. Without it, every file in one batch would get the same
                        // plot number.
                        for (int k = 0; k < mDiagram.Plots.Length; ++k)
                        {
                            if (mDiagram.Plots[k].PointCount == 0)
                            {
                                plotCnt = k;
                                break;
                            }
                        }

                        // Adding the row raises RowsAdded, which enables Delete.
                        RowID = this.dataGridCurves.Rows.Add();
                        // Curve Information schreiben
                        this.dataGridCurves.Rows[RowID].Cells[0].Value = RowID;  //ID
                        // The description lacks the txt_CurrentCurve text, so UpdateCurvesInGraph
                        // treats this row as a file curve and reloads it from column 3.
                        this.dataGridCurves.Rows[RowID].Cells[1].Value = Industriemonitor.Properties.Resources.txt_CurveFromArchive + Path.GetFileName(file);  //Description
                        this.dataGridCurves.Rows[RowID].Cells[2].Value = plotCnt;   //plot number
                        this.dataGridCurves.Rows[RowID].Cells[3].Value = file;   //source file

                        // Creation Time fix
                        if (!file.Contains("MMC_"))
                        {
                            // The creation time is read from the file system for ordinary paths.
                            this.dataGridCurves.Rows[RowID].Cells[4].Value = File.GetCreationTime(file).ToString();

                        }
                        else
                        {
                            // Paths containing "MMC_" show "---" instead of a file creation time.
                            this.dataGridCurves.Rows[RowID].Cells[4].Value = "---";
                        }


                        // Kurve aktualisieren
                        UpdateCurvesInGraph();

                    }
                }
                // Kurve aktualisieren
                UpdateCurvesInGraph();
            }
        }

        /// <summary>
        /// Rebuilds the file curves from the grid rows. The plot number in each row decides where
        /// its data goes.
        /// </summary>
        private void UpdateCurvesInGraph()
        {
            // The first pass clears the plot of every file row. The second pass reopens each file
            // and fills its plot in grey, so every call reads all listed files from disk again.
            int i = 0;

            for (i = 0; i < this.dataGridCurves.Rows.Count; ++i)
            {
                // Rows describing the live device curve keep their plot. Their source file is
                // empty, so the second pass could not reload them.
                if (!this.dataGridCurves.Rows[i].Cells[1].Value.ToString().Contains(Industriemonitor.Properties.Resources.txt_CurrentCurve))
                {
                    mDiagram.Plots[(int)this.dataGridCurves.Rows[i].Cells[2].Value].Clear();
                }
            }
            //Elemente in die zugehörige Linie schreiben
            for (i = 0; i < this.dataGridCurves.Rows.Count; ++i)
            {
                string filename = this.dataGridCurves.Rows[i].Cells[3].Value.ToString();
                // The plot number was stored as an int, and this cast depends on that.
                int plotnr = (int)this.dataGridCurves.Rows[i].Cells[2].Value;

                if ((filename != null) && (filename != ""))
                {
                    XData = null;
                    YData = null;

                    // X and Y are taken from mCurveFile right after Open, before the next row
                    // opens another file.
                    mCurveFile.Open(filename);

                    XData = mCurveFile.X;
                    YData = mCurveFile.Y;

                    // Only files with fewer than MAXCURVEPOINTS points that target plots 0 to 49
                    // are drawn. Any other file leaves its plot empty after the first pass.
                    if (XData.Length < MAXCURVEPOINTS && plotnr < CURVEHISTORYSIZE)
                    {
                        mDiagram.Plots[plotnr].LineColor = Color.Gray;
                        mDiagram.Plots[plotnr].LineType = enLineTypes.Normal;
                        mDiagram.Plots[plotnr].SetData(ref XData, ref YData);                        
                    }
                }
            }
        }

        /// <summary>
        /// Reformats the section start boxes to three decimals and draws their positions in the
        /// chart. A box that does not parse is flagged and stops the update.
        /// </summary>
        public void UpdateSectionLines()
        {
            int i = 0;
            int j = 0;
            // These are the start-X boxes of sections 1 to 4.
            TextBox[] TBs = {TB0, TB3, TB6, TB9};
            // Only the start boxes of active sections are checked and reformatted. Example:
            // SelectedIndex 2 covers TB0, TB3 and TB6.
            for (i = 0; i <= this.comboBoxNumEnvSections.SelectedIndex; ++i)
            {
                try
                {
                    TBs[i].Text = float.Parse(TBs[i].Text, IFP.DecimalPoint).ToString(OutFormat, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    // ShowError receives the failing box, and the chart's section lines stay as
                    // they were, because the return comes before the clear.
                    FormMainPanel.ShowError(TBs[i]);
                    return;
                }
            }
            // The old positions are cleared before the new ones are written.
            pesgoCurve.PeAnnotation.Line.XAxis.Clear();
            // Draws one dashed vertical line per active section at its start X, labelled 1 to n.
            for (j=0; j <= this.comboBoxNumEnvSections.SelectedIndex; j++)
            {
                // The position is parsed from the text that was just reformatted to three
                // decimals.
                pesgoCurve.PeAnnotation.Line.XAxis[j] = float.Parse(TBs[j].Text, IFP.DecimalPoint);
                pesgoCurve.PeAnnotation.Line.XAxisType[j] = Gigasoft.ProEssentials.Enums.LineAnnotationType.Dash;
                pesgoCurve.PeAnnotation.Line.XAxisText[j] = " " + (j + 1).ToString();
                pesgoCurve.PeAnnotation.Line.XAxisColor[j] = Color.CornflowerBlue;
            }
            
            pesgoCurve.PeAnnotation.Line.XAxisShow = true;
            this.pesgoCurve.Refresh();
        }

        /// <summary>
        /// Sets up the chart with one plot per history slot plus the live curve.
        /// </summary>
        private void InitCurve()
        {
            // One plot more than the history size: plot 0 is drawn in red, and plots 1..50 hold
            // history curves.
            mDiagram.init(CURVEHISTORYSIZE + 1, MAXCURVEPOINTS);

            // Die erste Plotlinie in Rot, alle anderen in grau
            mDiagram.Plots[0].LineColor = Color.Red;
            // The bound is inclusive because init created CURVEHISTORYSIZE + 1 plots, indices 0 to
            // 50.
            for (uint k = 1; k <= CURVEHISTORYSIZE; ++k)
            {
                mDiagram.Plots[k].LineColor = Color.Gray;
                mDiagram.Plots[k].LineType = enLineTypes.Normal;                
            }
        }
        private void button2_Click(object sender, System.EventArgs e)
        {
            // The zoom-out button undoes any chart zoom.
            mDiagram.UnZoom();
        }

        /// <summary>
        /// Clears the selected row's plot, removes the row, and reloads the remaining file curves.
        /// </summary>
        private void buttonDeleteSelectedCurve_Click(object sender, System.EventArgs e)
        {
            int plotIndex = 0;
            if (this.dataGridCurves.RowCount > 0)
            {
                // The plot number comes from column 2. MultiSelect is off and rows are selected
                // whole, so there is at most one selected row.
                plotIndex = (int)this.dataGridCurves.SelectedRows[0].Cells[2].Value;
                mDiagram.Plots[plotIndex].Clear();

                // Removing the row raises RowsRemoved before the count check below.
                this.dataGridCurves.Rows.Remove(this.dataGridCurves.SelectedRows[0]);
                // RowsRemoved passes the number of removed rows, here 1, so it enables Delete.
                // This check disables Delete again once the grid is empty.
                if (this.dataGridCurves.RowCount == 0)
                {
                    this.UpdateGroupboxStates(0);
                }
                UpdateCurvesInGraph();
            }
        }

        /// <summary>
        /// Draws the clicked row's plot thick and all other filled plots normal, then repaints the
        /// chart.
        /// </summary>
        private void dataGridCurves_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                //Zunächst alle Plotlinien auf normal setzen
                for (uint i = 0; i < mDiagram.Plots.Length; ++i)
                {
                    if (mDiagram.Plots[i].PointCount > 0)
                    {
                        // Only the plot referenced by the clicked row is drawn thick, and all
                        // other filled plots are drawn normal.
                        if ((int)this.dataGridCurves.Rows[e.RowIndex].Cells[2].Value == i)
                        {
                            //Die ausgewählte Plotlinie dicker darstellen
                            if (mDiagram.Plots[i].PointCount > 0)
                            {
                                mDiagram.Plots[i].LineType = enLineTypes.Thick;
                            }
                        }
                        else
                        {
                            if (mDiagram.Plots[i].PointCount > 0)
                            {
                                mDiagram.Plots[i].LineType = enLineTypes.Normal;
                            }
                        }
                    }
                }
                mDiagram.Repaint();
            }
        }

        private void dataGridCurves_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Enables Delete when rows are added.
            this.UpdateGroupboxStates(e.RowCount);
        }

        private void dataGridCurves_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // e.RowCount is the number of rows removed, not the number left, so any removal
            // enables Delete here.
            this.UpdateGroupboxStates(e.RowCount);
        }

        /// <summary>
        /// Delete is enabled for a positive count and disabled for zero or less.
        /// </summary>
        private void UpdateGroupboxStates(int RowCount)
        {
            if (RowCount > 0)
            {
                this.buttonDeleteSelectedCurve.Enabled = true; 
            }
            else
            {
                this.buttonDeleteSelectedCurve.Enabled = false; 
            }
        }

        /// <summary>
        /// The archive button is refreshed on every paint, so its label and count follow changes to
        /// the curve buffer made while this dialog is open.
        /// </summary>
        private void FormToleranceBandSettings_Paint(object sender, PaintEventArgs e)
        {
            // A buffer without any ';', such as a single file name, counts 0 curves and leaves the
            // button unchanged.
            if ((Properties.Settings.Default.CurveBuffer != null) && (Properties.Settings.Default.CurveBuffer != ""))
            {
                string CopyBuffer = Properties.Settings.Default.CurveBuffer;
                string[] crvs = CopyBuffer.Split(';');
                NumberOfCopyBufferCurves = crvs.Length - 1;
                if (NumberOfCopyBufferCurves > 0)
                {
                    this.buttonGetCurvesFromArchive.Enabled = true;
                    this.buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer + " (" + NumberOfCopyBufferCurves.ToString() + ")";
                }
            }
            else
            {
                this.buttonGetCurvesFromArchive.Enabled = false;
                this.buttonGetCurvesFromArchive.Text = Industriemonitor.Properties.Resources.txt_CurvesFromArchiveBuffer;
            }
        }

        private void textBox_Click(object sender, EventArgs e)
        {
            // Routes touch keyboard input to the tapped step box.
            this.TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Redraws the band and marks the selected point with a blue triangle. The move and tab
        /// handlers also call it directly with null arguments.
        /// </summary>
        private void comboBoxEnvelopeSection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                SELDAVIK.Common.Types.Point selectedPoint;

                // LastPoint is static, so it is shared by all instances of this dialog. The
                // previous marker is erased by drawing it over in white.
                if (LastPoint != null)
                {
                    // The band is drawn again on the next line, over the white marker.
                    mDiagram.DrawTriangle(LastPoint.X, LastPoint.Y, Color.White, "O", SELDAVIK.Common.Types.enSides.Both);
                }

                mDiagram.DrawZigZagLine(ref mToleranceBand, Color.Black);
                // Combo index equals band point index. An index beyond the band length throws, and
                // the catch below falls back to point 0.
                selectedPoint = mToleranceBand[this.comboBoxEnvelopeSection.SelectedIndex];

                mDiagram.DrawTriangle(selectedPoint.X, selectedPoint.Y, Color.Blue, "O", SELDAVIK.Common.Types.enSides.Both);

                // LastPoint refers to the same Point object as the band entry, so after a move it
                // already carries the new coordinates.
                LastPoint = selectedPoint;
            }
            catch (Exception)
            {
                // Setting index 0 raises this handler again. If point 0 is also missing, that call
                // fails and sets 0 again, which no longer changes the index and so ends the chain.
                this.comboBoxEnvelopeSection.SelectedIndex = 0;
            }
        }

        private void comboWinSideStepWidth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The step is a percentage of the range window's size, taken separately for each axis.
            // Example: entry "5" and a range window X 0..200 give a step of 10. The left box then
            // shows "-010.000", because the format pads to three integer digits.
            mWinSideStepWidthX = 0.01f * float.Parse(this.comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X);
            mWinSideStepWidthY = 0.01f * float.Parse(this.comboWinSideStepWidth.Text, IFP.DecimalPoint) * (float)(mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y);

            // The move handlers parse these texts back, so the value shown, sign included, is the
            // step that gets applied.
            this.tbXLEFT.Text = ((float)(mWinSideStepWidthX * -1)).ToString("000.000", IFP.DecimalPoint);
            this.tbXRIGHT.Text = ((float)(mWinSideStepWidthX)).ToString("000.000", IFP.DecimalPoint);
            this.tbYUP.Text = ((float)(mWinSideStepWidthY)).ToString("000.000", IFP.DecimalPoint);
            this.tbYDOWN.Text = ((float)(mWinSideStepWidthY * -1)).ToString("000.000", IFP.DecimalPoint);
        }

        private void textBoxYT_TextChanged(object sender, System.EventArgs e)
        {
            Section_YVal_Modified = true;
        }

        private void textBoxXPos_TextChanged(object sender, System.EventArgs e)
        {
            Section_XVal_Modified = true;
        }

        /// <summary>
        /// Routes touch keyboard input to the tapped section box.
        /// </summary>
        private void TB_Click(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Fills in equally spaced section starts from the loaded curves and builds Sections from
        /// the boxes.
        /// </summary>
        private void CalculateDefaultSectionSettings()
        {
            //X-Wert im Graphen Anfang
            float p1X = float.MaxValue;
            //X-Wert im Graphen Ende
            float p2X = float.MinValue;
            //Y-Wert im Graphen Anfang
            float p1Y = float.MaxValue;
            //Y-Wert im Graphen Ende
            float p2Y = float.MinValue;
            // Scans every filled plot, the live curve included, for the extremes of all points.
            for (int j = 0; j < mDiagram.Plots.Length; ++j)
            {
                for (uint i = 0; i < mDiagram.Plots[j].PointCount; ++i)
                {
                    p1X = Math.Min(p1X, (float)mDiagram.Plots[j].GetPoint(i).X);
                    p2X = Math.Max(p2X, (float)mDiagram.Plots[j].GetPoint(i).X);
                    p1Y = Math.Min(p1Y, (float)mDiagram.Plots[j].GetPoint(i).Y);
                    p2Y = Math.Max(p2Y, (float)mDiagram.Plots[j].GetPoint(i).Y);
                }
            }

            // Section 1 always starts at the smallest X of all curves.
            this.TB0.Text = p1X.ToString(OutFormat, IFP.DecimalPoint);
            // Splits the X span of all curves into equal sections. Example: a span of 0..120 with
            // 3 sections gives a width of 40 and starts at 0, 40 and 80.
            float SectionWidth = (p2X - p1X) / (this.comboBoxNumEnvSections.SelectedIndex + 1);
            // Only the start boxes of active sections 2 to n are overwritten. Inactive start boxes
            // keep their text.
            for (int i = 1; i < this.comboBoxNumEnvSections.SelectedIndex + 1; ++i)
            {
                if (i == 1)
                {
                    this.TB3.Text = (p1X + SectionWidth * i).ToString(OutFormat, IFP.DecimalPoint);
                }
                if (i == 2)
                {
                    this.TB6.Text = (p1X + SectionWidth * i).ToString(OutFormat, IFP.DecimalPoint);
                }
                if (i == 3)
                {
                    this.TB9.Text = (p1X + SectionWidth * i).ToString(OutFormat, IFP.DecimalPoint);
                }
            }
            // Boxes are ordered start X, delta X, delta Y for each section, the same layout that
            // ValidToleranceBandSettings uses.
            TextBox[] TBs = { TB0, TB1, TB2, TB3, TB4, TB5, TB6, TB7, TB8, TB9, TB10, TB11 };
            int n; 
            Sections = new EnvelopeCurveGenerator.Section[comboBoxNumEnvSections.SelectedIndex + 1];
            for (n = 0; n <= comboBoxNumEnvSections.SelectedIndex; n++)
            {
                // Each entry starts at zero and is then filled field by field.
                Sections[n] = new EnvelopeCurveGenerator.Section(0, 0, 0);
                try
                {
                    Sections[n].xStartPosition = float.Parse(TBs[n * 3].Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    FormMainPanel.ShowError(TBs[n * 3]);
                    // A parse error stops the loop, leaving the later entries of Sections null.
                    break;
                }
                try
                {
                    Sections[n].xDelta = float.Parse(TBs[n * 3 + 1].Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    FormMainPanel.ShowError(TBs[n * 3 + 1]);
                    break;
                }
                try
                {
                    Sections[n].yDelta = float.Parse(TBs[n * 3 + 2].Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    FormMainPanel.ShowError(TBs[n * 3 + 2]);
                    break;
                }
            }
        }

        private void comboBoxNumEnvSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the touch keyboard target, so it never writes into a box that the code below
            // disables.
            this.TouchKey.ActiveInput = null;
            // Index k enables the three boxes of sections 2..k+1. The boxes of section 1
            // (TB0..TB2) are always enabled.
            if (this.comboBoxNumEnvSections.SelectedIndex > 0)
            {
                // Example: index 1, two sections, enables TB3 to TB5 and greys TB6 to TB11.
                TB3.Enabled = true;
                TB3.BackColor = Color.White;
            }
            else
            {
                TB3.Enabled = false;
                TB3.BackColor = Color.LightGray;
            }
            if (this.comboBoxNumEnvSections.SelectedIndex > 0)
            {
                TB4.Enabled = true;
                TB4.BackColor = Color.White;
            }
            else
            {
                TB4.Enabled = false;
                TB4.BackColor = Color.LightGray;
            }
            if (this.comboBoxNumEnvSections.SelectedIndex > 0)
            {
                TB5.Enabled = true;
                TB5.BackColor = Color.White;
            }
            else
            {
                TB5.Enabled = false;
                TB5.BackColor = Color.LightGray;
            }
            // The section 3 boxes, TB6 to TB8, need index 2 or more.
            if (this.comboBoxNumEnvSections.SelectedIndex > 1)
            {
                TB6.Enabled = true;
                TB6.BackColor = Color.White;
            }
            else
            {
                TB6.Enabled = false;
                TB6.BackColor = Color.LightGray;
            }
            if (this.comboBoxNumEnvSections.SelectedIndex > 1)
            {
                TB7.Enabled = true;
                TB7.BackColor = Color.White;
            }
            else
            {
                TB7.Enabled = false;
                TB7.BackColor = Color.LightGray;
            }
            if (this.comboBoxNumEnvSections.SelectedIndex > 1)
            {
                TB8.Enabled = true;
                TB8.BackColor = Color.White;
            }
            else
            {
                TB8.Enabled = false;
                TB8.BackColor = Color.LightGray;
            }
            // The section 4 boxes, TB9 to TB11, need index 3.
            if (this.comboBoxNumEnvSections.SelectedIndex > 2)
            {
                TB9.Enabled = true;
                TB9.BackColor = Color.White;
            }
            else
            {
                TB9.Enabled = false;
                TB9.BackColor = Color.LightGray;
            }
            if (this.comboBoxNumEnvSections.SelectedIndex > 2)
            {
                TB10.Enabled = true;
                TB10.BackColor = Color.White;
            }
            else
            {
                TB10.Enabled = false;
                TB10.BackColor = Color.LightGray;
            }
            if (this.comboBoxNumEnvSections.SelectedIndex > 2)
            {
                TB11.Enabled = true;
                TB11.BackColor = Color.White;
            }
            else
            {
                TB11.Enabled = false;
                TB11.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Any click on the tab strip hides the section lines. The next UpdateSectionLines call
        /// draws them again.
        /// </summary>
        private void tabControl2_Click(object sender, EventArgs e)
        {
            // Alte Linien ausblenden
            this.pesgoCurve.PeAnnotation.Line.XAxis = new Gigasoft.ProEssentials.OneDimensionalDoubleArray(40);
            // The annotation arrays are replaced by fresh, empty ones. UpdateSectionLines fills
            // them again.
            this.pesgoCurve.PeAnnotation.Line.XAxisType = new Gigasoft.ProEssentials.OneDimensionalLineAnnotationTypeArray(2);
            this.pesgoCurve.PeAnnotation.Line.XAxisColor = new Gigasoft.ProEssentials.OneDimensionalColorArray(4);
            this.pesgoCurve.Refresh();
        }

        #region Tab "Simulationsdaten"
        private void tabItem3_Click(object sender, EventArgs e)
        {
            // Without any curve row, the simulation tab stays disabled and a message explains why.
            if (this.dataGridCurves.Rows.Count <= 0)
            {
                this.tabControlPanel3.Enabled = false;
                FormQuestionDialog d = new FormQuestionDialog(
                    Industriemonitor.Properties.Resources.DIALOG_NoCurveAvailableTitle,
                    Industriemonitor.Properties.Resources.DIALOG_NoCurveAvailableMessage, Color.Red);
                // Only the OK button is offered in the message.
                d.buttonCancel.Visible = false;
                d.ShowDialog();
            }
            else
            {
                this.tabControlPanel3.Enabled = true;

                // Section starts are restored from settings only on the first visit of this tab.
                // Later visits keep what the operator typed.
                if (!FunctionAlreadyCalled)
                {
                    // The flag is set before the boxes are filled, so even an error in
                    // UpdateSectionLines does not trigger a second restore.
                    FunctionAlreadyCalled = true;
                    //X-Wert im Graphen Anfang
                    float p1X = float.MaxValue;
                    //X-Wert im Graphen Ende
                    float p2X = float.MinValue;
                    // The same X scan as in the OK handler, which stored the fractions relative to
                    // this span.
                    for (int j = 0; j < mDiagram.Plots.Length; ++j)
                    {
                        for (uint i = 0; i < mDiagram.Plots[j].PointCount; ++i)
                        {
                            p1X = Math.Min(p1X, (float)mDiagram.Plots[j].GetPoint(i).X);
                            p2X = Math.Max(p2X, (float)mDiagram.Plots[j].GetPoint(i).X);
                        }
                    }
                    float Xrange = p2X - p1X;

                    this.TB0.Text = p1X.ToString(OutFormat, IFP.DecimalPoint);
                    // Rebuilds the section starts from the stored fractions. Example: a curve span
                    // of 0..200 and a stored 0.25 put section 2 at 0 + 200 * 0.25 = 50.
                    this.TB3.Text = (p1X + Xrange * Properties.Settings.Default.Section2StartOffsetInPercent).ToString(OutFormat, IFP.DecimalPoint);
                    this.TB6.Text = (p1X + Xrange * Properties.Settings.Default.Section3StartOffsetInPercent).ToString(OutFormat, IFP.DecimalPoint);
                    this.TB9.Text = (p1X + Xrange * Properties.Settings.Default.Section4StartOffsetInPercent).ToString(OutFormat, IFP.DecimalPoint);

                    // Reformats the boxes and draws the restored section lines.
                    this.UpdateSectionLines();
                }
            }
        }

        /// <summary>
        /// Parses the boxes of the active sections into Sections. Returns false after flagging the
        /// first box that does not parse.
        /// </summary>
        private bool ValidToleranceBandSettings(ref EnvelopeCurveGenerator.Section[] Sections)
        {
            TextBox[] TBs = { TB0, TB1, TB2, TB3, TB4, TB5, TB6, TB7, TB8, TB9, TB10, TB11 };
            int n;
            // Each section uses three boxes in order: start X, delta X, delta Y, at TBs[n*3],
            // TBs[n*3+1] and TBs[n*3+2]. Sections is replaced even on failure, with only the
            // entries up to the bad box filled.
            Sections = new EnvelopeCurveGenerator.Section[comboBoxNumEnvSections.SelectedIndex + 1];
            for (n = 0; n <= comboBoxNumEnvSections.SelectedIndex; n++)
            {
                // Each entry starts at zero and is then filled field by field.
                Sections[n] = new EnvelopeCurveGenerator.Section(0, 0, 0);
                try
                {
                    Sections[n].xStartPosition = float.Parse(TBs[n * 3].Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    FormMainPanel.ShowError(TBs[n * 3]);
                    return false;
                }
                try
                {
                    Sections[n].xDelta = float.Parse(TBs[n * 3 + 1].Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    FormMainPanel.ShowError(TBs[n * 3 + 1]);
                    return false;
                }
                try
                {
                    Sections[n].yDelta = float.Parse(TBs[n * 3 + 2].Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    FormMainPanel.ShowError(TBs[n * 3 + 2]);
                    return false;
                }
            }           
            // Returns true only when every active box parsed, and the caller then uses Sections.
            return true;
        }

        /// <summary>
        /// Generates a new band from all loaded curves and the section settings, then redraws the
        /// chart.
        /// </summary>
        private void btnGenerateNewToleranceBand_Click(object sender, EventArgs e)
        {
            /* Neues Band über Parameter in den Textfeldern erzeugen */

            List<PointF[]> Plotdata = new List<PointF[]>();            
            int i;
            uint m;

            // Parameter gültig?
            if (!ValidToleranceBandSettings(ref Sections))
            {
                return;
            }

            // Plot-Daten holen            
            for (i = 0; i < mDiagram.Plots.Length; ++i)
            {
                // Every plot that holds points goes into the generator, including the live curve
                // in plot 0.
                if (mDiagram.Plots[i].PointCount > 0)
                {
                    // Each filled plot becomes one PointF array, because the generator takes a
                    // list of such arrays.
                    PointF[] PlotPoints = new PointF[mDiagram.Plots[i].PointCount];
                    for (m = 0; m < PlotPoints.Length; ++m)
                    {
                        PlotPoints[m].X = (float)mDiagram.Plots[i].GetPoint(m).X;
                        PlotPoints[m].Y = (float)mDiagram.Plots[i].GetPoint(m).Y;
                    }
                    Plotdata.Add(PlotPoints);
                }
            }

            // With no curve loaded, a message appears and the band stays as it was.
            if (Plotdata.Count <= 0)
            {
                FormQuestionDialog d = new FormQuestionDialog(
                        Industriemonitor.Properties.Resources.DIALOG_NoCurveAvailableTitle,
                        Industriemonitor.Properties.Resources.DIALOG_NoCurveAvailableMessage, Color.Red);
                d.buttonCancel.Visible = false;
                d.ShowDialog();
                return;
            }

            // Generierung des Bandes anstoßen
            try
            {
                // Any generator exception leaves the previous band untouched and is only logged.
                NewToleranceBand = ECG.GenerateEnvelopeCurve(Plotdata, Sections, NUMPOINTSTOLERANCEBAND);
            }
            catch (System.Exception e1)
            {
                // The exception message is logged at debug level with a fixed description.
                Logger.WriteLogEntry(this, e1.Message, Logger.LoggingType.Debug, "Error generating envelope curve: No points available.");
                return;
            }
            // Tab "Toleranzbandeinstellungen" einblenden
            if (NewToleranceBand.Length > 0)
            { 
                // Shows the point tab, which the constructor hides when the device had no band.
                tabItem2.Visible = true; 
            }
            // Neue Punkte kopieren
            mToleranceBand = new SELDAVIK.Common.Types.Point[NUMPOINTSTOLERANCEBAND];
            // Copies NUMPOINTSTOLERANCEBAND points, the count the generator was asked for. The new
            // band reaches the device only when OK is pressed.
            for (i = 0; i < NUMPOINTSTOLERANCEBAND; ++i)
            {
                mToleranceBand[i] = new SELDAVIK.Common.Types.Point();
                mToleranceBand[i].X = NewToleranceBand[i].X;
                mToleranceBand[i].Y = NewToleranceBand[i].Y;
            }

            // Plot zeichnen
            mDiagram.RemoveAllAnnotations();

            // RemoveAllAnnotations also removes the window rectangles and section lines. The
            // redraw therefore restores curves, then the band, then the windows, then the section
            // lines.
            UpdateCurvesInGraph();
           
            // The new band is drawn in black, like the device band in the constructor.
            mDiagram.DrawZigZagLine(ref mToleranceBand, Color.Black);
            DrawEvaluationWindows();
            UpdateSectionLines();
        }
        #endregion Tab "Simulationsdaten"

        #region Tab "Toleranzbandeinstellungen"
        private void hsSelectPoint_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Opening the point tab marks a point and fills the step boxes, so the move buttons have a
        /// target and a step.
        /// </summary>
        private void tabItem2_Click(object sender, EventArgs e)
        {
            if (this.comboBoxEnvelopeSection.SelectedIndex == -1)
            {
                // Setting the index from -1 raises SelectedIndexChanged, which draws the marker.
                // Otherwise the handler is called directly to redraw it.
                this.comboBoxEnvelopeSection.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxEnvelopeSection_SelectedIndexChanged(null, null);
            }

            if (this.comboWinSideStepWidth.SelectedIndex == -1)
            {
                // Selecting the first step width fills the four step boxes.
                this.comboWinSideStepWidth.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selects the next point of the tolerance band.
        /// </summary>
        private void btnNextPoint_Click(object sender, EventArgs e)
        {
            // Steps forward one point and wraps from the last point to the first.
            if (this.comboBoxEnvelopeSection.SelectedIndex < this.comboBoxEnvelopeSection.Items.Count - 1)
            {
                // Each change of SelectedIndex raises SelectedIndexChanged, which moves the blue
                // marker.
                this.comboBoxEnvelopeSection.SelectedIndex = this.comboBoxEnvelopeSection.SelectedIndex + 1;
            }
            else
            {
                this.comboBoxEnvelopeSection.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selects the point 5 positions further on the tolerance band.
        /// </summary>
        private void btnNextPoint5_Click(object sender, EventArgs e)
        {
            if (this.comboBoxEnvelopeSection.SelectedIndex < this.comboBoxEnvelopeSection.Items.Count - 5)
            {
                this.comboBoxEnvelopeSection.SelectedIndex = this.comboBoxEnvelopeSection.SelectedIndex + 5;
            }
            else
            {
                // Wraps around the 64 entries. At index 60 the new index is 5 - (64 - 60) = 1, and
                // at index 59 it is 0. Below index 59 the index simply advances by 5, so index 58
                // becomes 63.
                this.comboBoxEnvelopeSection.SelectedIndex = 5 - (this.comboBoxEnvelopeSection.Items.Count - this.comboBoxEnvelopeSection.SelectedIndex);
            }
        }

        /// <summary>
        /// Selects the previous point of the tolerance band.
        /// </summary>
        private void btnPreviousPoint_Click(object sender, EventArgs e)
        {
            // Steps back one point and wraps from the first point to the last.
            if (this.comboBoxEnvelopeSection.SelectedIndex > 0)
            {
                this.comboBoxEnvelopeSection.SelectedIndex = this.comboBoxEnvelopeSection.SelectedIndex - 1;
            }
            else
            {
                this.comboBoxEnvelopeSection.SelectedIndex = this.comboBoxEnvelopeSection.Items.Count - 1;
            }
        }

        /// <summary>
        /// Selects the point 5 positions back on the tolerance band.
        /// </summary>
        private void btnPreviousPoint5_Click(object sender, EventArgs e)
        {
            if (this.comboBoxEnvelopeSection.SelectedIndex > 4)
            {
                this.comboBoxEnvelopeSection.SelectedIndex = this.comboBoxEnvelopeSection.SelectedIndex - 5;
            }
            else
            {
                // Wraps backwards around the list. Index 3 becomes 64 - (5 - 3) = 62 and index 0
                // becomes 59. From index 5 upwards the index simply drops by 5.
                this.comboBoxEnvelopeSection.SelectedIndex = this.comboBoxEnvelopeSection.Items.Count - (5 - this.comboBoxEnvelopeSection.SelectedIndex);
            }
        }

        /// <summary>
        /// Move selected point up
        /// </summary>
        private void btnMovePointUp_Click(object sender, EventArgs e)
        {
            // The move handlers share one pattern: parse the step, shift the selected point,
            // redraw everything, then re-mark the point.
            float delta = 0;
            // Nothing moves until a point is selected. tabItem2_Click selects point 0.
            if (this.comboBoxEnvelopeSection.SelectedIndex >= 0)
            {
                try
                {
                    // The step comes from tbYUP as it stands, which may also be a value typed on
                    // the touch keyboard.
                    delta = float.Parse(tbYUP.Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    this.FormMainPanel.ShowError(tbYUP);
                    return;
                }
                
                // The delta is added with its sign, as it stands in the text box. The down and
                // left boxes are filled with negative values by the step-width combo.
                mToleranceBand[this.comboBoxEnvelopeSection.SelectedIndex].Y += delta;

                // Clearing all annotations removes the windows, the band and the marker. The
                // following calls draw them again in order.
                mDiagram.RemoveAllAnnotations();

                // The curves are reloaded from their files on every move.
                UpdateCurvesInGraph();

                mDiagram.DrawZigZagLine(ref mToleranceBand, Color.Black);
                // This also rescales to the range window, so any zoom is lost after each move.
                DrawEvaluationWindows();
                // Calling the handler directly marks the moved point again.
                this.comboBoxEnvelopeSection_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Move selected point down
        /// </summary>
        private void btnMovePointDown_Click(object sender, EventArgs e)
        {
            float delta = 0;
            if (this.comboBoxEnvelopeSection.SelectedIndex >= 0)
            {
                try
                {
                    delta = float.Parse(tbYDOWN.Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    this.FormMainPanel.ShowError(tbYDOWN);
                    return;
                }

                // tbYDOWN holds a negative value once the step combo has filled it, so adding it
                // lowers the point.
                mToleranceBand[this.comboBoxEnvelopeSection.SelectedIndex].Y += delta;

                mDiagram.RemoveAllAnnotations();

                UpdateCurvesInGraph();

                mDiagram.DrawZigZagLine(ref mToleranceBand, Color.Black);
                DrawEvaluationWindows();
                this.comboBoxEnvelopeSection_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Move selected point right
        /// </summary>
        private void btnMovePointRight_Click(object sender, EventArgs e)
        {
            float delta = 0;
            if (this.comboBoxEnvelopeSection.SelectedIndex >= 0)
            {
                try
                {
                    delta = float.Parse(tbXRIGHT.Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    this.FormMainPanel.ShowError(tbXRIGHT);
                    return;
                }

                // A positive tbXRIGHT value moves the point to larger X.
                mToleranceBand[this.comboBoxEnvelopeSection.SelectedIndex].X += delta;

                mDiagram.RemoveAllAnnotations();

                UpdateCurvesInGraph();

                mDiagram.DrawZigZagLine(ref mToleranceBand, Color.Black);
                DrawEvaluationWindows();
                this.comboBoxEnvelopeSection_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Move selected point left
        /// </summary>
        private void bntMovePointLeft_Click(object sender, EventArgs e)
        {
            float delta = 0;
            if (this.comboBoxEnvelopeSection.SelectedIndex >= 0)
            {
                try
                {
                    delta = float.Parse(tbXLEFT.Text, IFP.DecimalPoint);
                }
                catch (System.Exception)
                {
                    this.FormMainPanel.ShowError(tbXLEFT);
                    return;
                }

                // The negative tbXLEFT value moves the point to smaller X. Nothing here keeps the
                // band points in X order.
                mToleranceBand[this.comboBoxEnvelopeSection.SelectedIndex].X += delta;

                mDiagram.RemoveAllAnnotations();

                UpdateCurvesInGraph();

                mDiagram.DrawZigZagLine(ref mToleranceBand, Color.Black);
                DrawEvaluationWindows();
                this.comboBoxEnvelopeSection_SelectedIndexChanged(null, null);
            }
        }

        #endregion Tab "Toleranzbandeinstellungen"

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The equal split replaces whatever section starts were typed in.
            this.CalculateDefaultSectionSettings();
            // Draws lines at the new, equally spaced starts.
            this.UpdateSectionLines();
        }

        /// <summary>
        /// Reformats the start boxes and redraws the section lines after the boxes were edited by
        /// hand.
        /// </summary>
        private void buttonRefreshEnvelope_Click(object sender, EventArgs e)
        {
            this.UpdateSectionLines();
        }  
        
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormToleranceBandSettings));
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pesgoCurve = new Gigasoft.ProEssentials.Pesgo();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonDeleteSelectedCurve = new DevComponents.DotNetBar.ButtonX();
            this.buttonLastCurve = new DevComponents.DotNetBar.ButtonX();
            this.buttonCurvesFromArchive = new DevComponents.DotNetBar.ButtonX();
            this.buttonGetCurvesFromArchive = new DevComponents.DotNetBar.ButtonX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonRefreshEnvelope = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.lblYUnit = new System.Windows.Forms.Label();
            this.lblXUnit2 = new System.Windows.Forms.Label();
            this.lblXUnit = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TB11 = new System.Windows.Forms.TextBox();
            this.TB8 = new System.Windows.Forms.TextBox();
            this.TB5 = new System.Windows.Forms.TextBox();
            this.TB2 = new System.Windows.Forms.TextBox();
            this.TB10 = new System.Windows.Forms.TextBox();
            this.TB7 = new System.Windows.Forms.TextBox();
            this.TB4 = new System.Windows.Forms.TextBox();
            this.TB1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TB9 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TB6 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TB0 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnGenerateNewToleranceBand = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxNumEnvSections = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.gbChoosePoint = new System.Windows.Forms.GroupBox();
            this.btnNextPoint5 = new DevComponents.DotNetBar.ButtonX();
            this.btnPreviousPoint5 = new DevComponents.DotNetBar.ButtonX();
            this.btnNextPoint = new DevComponents.DotNetBar.ButtonX();
            this.btnPreviousPoint = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxEnvelopeSection = new System.Windows.Forms.ComboBox();
            this.EvalWinName = new System.Windows.Forms.Label();
            this.gbMovePoint = new System.Windows.Forms.GroupBox();
            this.tbXRIGHT = new System.Windows.Forms.TextBox();
            this.tbYDOWN = new System.Windows.Forms.TextBox();
            this.tbYUP = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboWinSideStepWidth = new System.Windows.Forms.ComboBox();
            this.tbXLEFT = new System.Windows.Forms.TextBox();
            this.btnMovePointUp = new DevComponents.DotNetBar.ButtonX();
            this.btnMovePointDown = new DevComponents.DotNetBar.ButtonX();
            this.bntMovePointLeft = new DevComponents.DotNetBar.ButtonX();
            this.btnMovePointRight = new DevComponents.DotNetBar.ButtonX();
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
            this.gbChoosePoint.SuspendLayout();
            this.gbMovePoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCurves)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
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
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Tag = "0";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonXHelp
            // 
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources._8002_profile_graph;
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
            this.button2.BackgroundImage = global::Industriemonitor.Properties.Resources._0027_zoom_out;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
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
            this.tabControl2.Click += new System.EventHandler(this.tabControl2_Click);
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
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // buttonDeleteSelectedCurve
            // 
            resources.ApplyResources(this.buttonDeleteSelectedCurve, "buttonDeleteSelectedCurve");
            this.buttonDeleteSelectedCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDeleteSelectedCurve.Name = "buttonDeleteSelectedCurve";
            this.buttonDeleteSelectedCurve.Click += new System.EventHandler(this.buttonDeleteSelectedCurve_Click);
            // 
            // buttonLastCurve
            // 
            resources.ApplyResources(this.buttonLastCurve, "buttonLastCurve");
            this.buttonLastCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonLastCurve.Name = "buttonLastCurve";
            this.buttonLastCurve.Click += new System.EventHandler(this.buttonLastCurve_Click);
            // 
            // buttonCurvesFromArchive
            // 
            resources.ApplyResources(this.buttonCurvesFromArchive, "buttonCurvesFromArchive");
            this.buttonCurvesFromArchive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCurvesFromArchive.Name = "buttonCurvesFromArchive";
            this.buttonCurvesFromArchive.Click += new System.EventHandler(this.buttonCurvesFromArchive_Click);
            // 
            // buttonGetCurvesFromArchive
            // 
            resources.ApplyResources(this.buttonGetCurvesFromArchive, "buttonGetCurvesFromArchive");
            this.buttonGetCurvesFromArchive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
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
            this.tabControlPanel3.Controls.Add(this.buttonRefreshEnvelope);
            this.tabControlPanel3.Controls.Add(this.buttonX1);
            this.tabControlPanel3.Controls.Add(this.lblYUnit);
            this.tabControlPanel3.Controls.Add(this.lblXUnit2);
            this.tabControlPanel3.Controls.Add(this.lblXUnit);
            this.tabControlPanel3.Controls.Add(this.label8);
            this.tabControlPanel3.Controls.Add(this.TB11);
            this.tabControlPanel3.Controls.Add(this.TB8);
            this.tabControlPanel3.Controls.Add(this.TB5);
            this.tabControlPanel3.Controls.Add(this.TB2);
            this.tabControlPanel3.Controls.Add(this.TB10);
            this.tabControlPanel3.Controls.Add(this.TB7);
            this.tabControlPanel3.Controls.Add(this.TB4);
            this.tabControlPanel3.Controls.Add(this.TB1);
            this.tabControlPanel3.Controls.Add(this.label7);
            this.tabControlPanel3.Controls.Add(this.TB9);
            this.tabControlPanel3.Controls.Add(this.label6);
            this.tabControlPanel3.Controls.Add(this.TB6);
            this.tabControlPanel3.Controls.Add(this.label5);
            this.tabControlPanel3.Controls.Add(this.TB3);
            this.tabControlPanel3.Controls.Add(this.label4);
            this.tabControlPanel3.Controls.Add(this.label3);
            this.tabControlPanel3.Controls.Add(this.label1);
            this.tabControlPanel3.Controls.Add(this.TB0);
            this.tabControlPanel3.Controls.Add(this.label9);
            this.tabControlPanel3.Controls.Add(this.btnGenerateNewToleranceBand);
            this.tabControlPanel3.Controls.Add(this.comboBoxNumEnvSections);
            this.tabControlPanel3.Controls.Add(this.label11);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // buttonRefreshEnvelope
            // 
            resources.ApplyResources(this.buttonRefreshEnvelope, "buttonRefreshEnvelope");
            this.buttonRefreshEnvelope.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonRefreshEnvelope.Image = global::Industriemonitor.Properties.Resources.refreshCurve;
            this.buttonRefreshEnvelope.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.buttonRefreshEnvelope.Name = "buttonRefreshEnvelope";
            this.buttonRefreshEnvelope.Click += new System.EventHandler(this.buttonRefreshEnvelope_Click);
            // 
            // buttonX1
            // 
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // lblYUnit
            // 
            this.lblYUnit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblYUnit, "lblYUnit");
            this.lblYUnit.Name = "lblYUnit";
            // 
            // lblXUnit2
            // 
            this.lblXUnit2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblXUnit2, "lblXUnit2");
            this.lblXUnit2.Name = "lblXUnit2";
            // 
            // lblXUnit
            // 
            this.lblXUnit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblXUnit, "lblXUnit");
            this.lblXUnit.Name = "lblXUnit";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // TB11
            // 
            resources.ApplyResources(this.TB11, "TB11");
            this.TB11.Name = "TB11";
            this.TB11.Click += new System.EventHandler(this.TB_Click);
            // 
            // TB8
            // 
            resources.ApplyResources(this.TB8, "TB8");
            this.TB8.Name = "TB8";
            this.TB8.Click += new System.EventHandler(this.TB_Click);
            // 
            // TB5
            // 
            resources.ApplyResources(this.TB5, "TB5");
            this.TB5.Name = "TB5";
            this.TB5.Click += new System.EventHandler(this.TB_Click);
            // 
            // TB2
            // 
            resources.ApplyResources(this.TB2, "TB2");
            this.TB2.Name = "TB2";
            this.TB2.Click += new System.EventHandler(this.TB_Click);
            // 
            // TB10
            // 
            resources.ApplyResources(this.TB10, "TB10");
            this.TB10.Name = "TB10";
            this.TB10.Click += new System.EventHandler(this.TB_Click);
            // 
            // TB7
            // 
            resources.ApplyResources(this.TB7, "TB7");
            this.TB7.Name = "TB7";
            this.TB7.Click += new System.EventHandler(this.TB_Click);
            // 
            // TB4
            // 
            resources.ApplyResources(this.TB4, "TB4");
            this.TB4.Name = "TB4";
            this.TB4.Click += new System.EventHandler(this.TB_Click);
            // 
            // TB1
            // 
            resources.ApplyResources(this.TB1, "TB1");
            this.TB1.Name = "TB1";
            this.TB1.Click += new System.EventHandler(this.TB_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // TB9
            // 
            resources.ApplyResources(this.TB9, "TB9");
            this.TB9.Name = "TB9";
            this.TB9.Click += new System.EventHandler(this.TB_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // TB6
            // 
            resources.ApplyResources(this.TB6, "TB6");
            this.TB6.Name = "TB6";
            this.TB6.Click += new System.EventHandler(this.TB_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // TB3
            // 
            resources.ApplyResources(this.TB3, "TB3");
            this.TB3.Name = "TB3";
            this.TB3.Click += new System.EventHandler(this.TB_Click);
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
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TB0
            // 
            resources.ApplyResources(this.TB0, "TB0");
            this.TB0.Name = "TB0";
            this.TB0.Click += new System.EventHandler(this.TB_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnGenerateNewToleranceBand
            // 
            resources.ApplyResources(this.btnGenerateNewToleranceBand, "btnGenerateNewToleranceBand");
            this.btnGenerateNewToleranceBand.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGenerateNewToleranceBand.Name = "btnGenerateNewToleranceBand";
            this.btnGenerateNewToleranceBand.Click += new System.EventHandler(this.btnGenerateNewToleranceBand_Click);
            // 
            // comboBoxNumEnvSections
            // 
            resources.ApplyResources(this.comboBoxNumEnvSections, "comboBoxNumEnvSections");
            this.comboBoxNumEnvSections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.tabItem3.Click += new System.EventHandler(this.tabItem3_Click);
            // 
            // tabControlPanel2
            // 
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Controls.Add(this.gbChoosePoint);
            this.tabControlPanel2.Controls.Add(this.gbMovePoint);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // gbChoosePoint
            // 
            this.gbChoosePoint.BackColor = System.Drawing.Color.Transparent;
            this.gbChoosePoint.Controls.Add(this.btnNextPoint5);
            this.gbChoosePoint.Controls.Add(this.btnPreviousPoint5);
            this.gbChoosePoint.Controls.Add(this.btnNextPoint);
            this.gbChoosePoint.Controls.Add(this.btnPreviousPoint);
            this.gbChoosePoint.Controls.Add(this.comboBoxEnvelopeSection);
            this.gbChoosePoint.Controls.Add(this.EvalWinName);
            resources.ApplyResources(this.gbChoosePoint, "gbChoosePoint");
            this.gbChoosePoint.Name = "gbChoosePoint";
            this.gbChoosePoint.TabStop = false;
            // 
            // btnNextPoint5
            // 
            resources.ApplyResources(this.btnNextPoint5, "btnNextPoint5");
            this.btnNextPoint5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextPoint5.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPoint5.Image = global::Industriemonitor.Properties.Resources.TurnLeft5;
            this.btnNextPoint5.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btnNextPoint5.Name = "btnNextPoint5";
            this.btnNextPoint5.Click += new System.EventHandler(this.btnNextPoint5_Click);
            // 
            // btnPreviousPoint5
            // 
            resources.ApplyResources(this.btnPreviousPoint5, "btnPreviousPoint5");
            this.btnPreviousPoint5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreviousPoint5.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviousPoint5.Image = global::Industriemonitor.Properties.Resources.TurnRight5;
            this.btnPreviousPoint5.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btnPreviousPoint5.Name = "btnPreviousPoint5";
            this.btnPreviousPoint5.Click += new System.EventHandler(this.btnPreviousPoint5_Click);
            // 
            // btnNextPoint
            // 
            resources.ApplyResources(this.btnNextPoint, "btnNextPoint");
            this.btnNextPoint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPoint.Image = global::Industriemonitor.Properties.Resources.TurnLeft1;
            this.btnNextPoint.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btnNextPoint.Name = "btnNextPoint";
            this.btnNextPoint.Click += new System.EventHandler(this.btnNextPoint_Click);
            // 
            // btnPreviousPoint
            // 
            resources.ApplyResources(this.btnPreviousPoint, "btnPreviousPoint");
            this.btnPreviousPoint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPreviousPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviousPoint.Image = global::Industriemonitor.Properties.Resources.TurnRight1;
            this.btnPreviousPoint.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btnPreviousPoint.Name = "btnPreviousPoint";
            this.btnPreviousPoint.Click += new System.EventHandler(this.btnPreviousPoint_Click);
            // 
            // comboBoxEnvelopeSection
            // 
            resources.ApplyResources(this.comboBoxEnvelopeSection, "comboBoxEnvelopeSection");
            this.comboBoxEnvelopeSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnvelopeSection.FormattingEnabled = true;
            this.comboBoxEnvelopeSection.Items.AddRange(new object[] {
            resources.GetString("comboBoxEnvelopeSection.Items"),
            resources.GetString("comboBoxEnvelopeSection.Items1"),
            resources.GetString("comboBoxEnvelopeSection.Items2"),
            resources.GetString("comboBoxEnvelopeSection.Items3"),
            resources.GetString("comboBoxEnvelopeSection.Items4"),
            resources.GetString("comboBoxEnvelopeSection.Items5"),
            resources.GetString("comboBoxEnvelopeSection.Items6"),
            resources.GetString("comboBoxEnvelopeSection.Items7"),
            resources.GetString("comboBoxEnvelopeSection.Items8"),
            resources.GetString("comboBoxEnvelopeSection.Items9"),
            resources.GetString("comboBoxEnvelopeSection.Items10"),
            resources.GetString("comboBoxEnvelopeSection.Items11"),
            resources.GetString("comboBoxEnvelopeSection.Items12"),
            resources.GetString("comboBoxEnvelopeSection.Items13"),
            resources.GetString("comboBoxEnvelopeSection.Items14"),
            resources.GetString("comboBoxEnvelopeSection.Items15"),
            resources.GetString("comboBoxEnvelopeSection.Items16"),
            resources.GetString("comboBoxEnvelopeSection.Items17"),
            resources.GetString("comboBoxEnvelopeSection.Items18"),
            resources.GetString("comboBoxEnvelopeSection.Items19"),
            resources.GetString("comboBoxEnvelopeSection.Items20"),
            resources.GetString("comboBoxEnvelopeSection.Items21"),
            resources.GetString("comboBoxEnvelopeSection.Items22"),
            resources.GetString("comboBoxEnvelopeSection.Items23"),
            resources.GetString("comboBoxEnvelopeSection.Items24"),
            resources.GetString("comboBoxEnvelopeSection.Items25"),
            resources.GetString("comboBoxEnvelopeSection.Items26"),
            resources.GetString("comboBoxEnvelopeSection.Items27"),
            resources.GetString("comboBoxEnvelopeSection.Items28"),
            resources.GetString("comboBoxEnvelopeSection.Items29"),
            resources.GetString("comboBoxEnvelopeSection.Items30"),
            resources.GetString("comboBoxEnvelopeSection.Items31"),
            resources.GetString("comboBoxEnvelopeSection.Items32"),
            resources.GetString("comboBoxEnvelopeSection.Items33"),
            resources.GetString("comboBoxEnvelopeSection.Items34"),
            resources.GetString("comboBoxEnvelopeSection.Items35"),
            resources.GetString("comboBoxEnvelopeSection.Items36"),
            resources.GetString("comboBoxEnvelopeSection.Items37"),
            resources.GetString("comboBoxEnvelopeSection.Items38"),
            resources.GetString("comboBoxEnvelopeSection.Items39"),
            resources.GetString("comboBoxEnvelopeSection.Items40"),
            resources.GetString("comboBoxEnvelopeSection.Items41"),
            resources.GetString("comboBoxEnvelopeSection.Items42"),
            resources.GetString("comboBoxEnvelopeSection.Items43"),
            resources.GetString("comboBoxEnvelopeSection.Items44"),
            resources.GetString("comboBoxEnvelopeSection.Items45"),
            resources.GetString("comboBoxEnvelopeSection.Items46"),
            resources.GetString("comboBoxEnvelopeSection.Items47"),
            resources.GetString("comboBoxEnvelopeSection.Items48"),
            resources.GetString("comboBoxEnvelopeSection.Items49"),
            resources.GetString("comboBoxEnvelopeSection.Items50"),
            resources.GetString("comboBoxEnvelopeSection.Items51"),
            resources.GetString("comboBoxEnvelopeSection.Items52"),
            resources.GetString("comboBoxEnvelopeSection.Items53"),
            resources.GetString("comboBoxEnvelopeSection.Items54"),
            resources.GetString("comboBoxEnvelopeSection.Items55"),
            resources.GetString("comboBoxEnvelopeSection.Items56"),
            resources.GetString("comboBoxEnvelopeSection.Items57"),
            resources.GetString("comboBoxEnvelopeSection.Items58"),
            resources.GetString("comboBoxEnvelopeSection.Items59"),
            resources.GetString("comboBoxEnvelopeSection.Items60"),
            resources.GetString("comboBoxEnvelopeSection.Items61"),
            resources.GetString("comboBoxEnvelopeSection.Items62"),
            resources.GetString("comboBoxEnvelopeSection.Items63")});
            this.comboBoxEnvelopeSection.Name = "comboBoxEnvelopeSection";
            this.comboBoxEnvelopeSection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEnvelopeSection_SelectedIndexChanged);
            // 
            // EvalWinName
            // 
            resources.ApplyResources(this.EvalWinName, "EvalWinName");
            this.EvalWinName.BackColor = System.Drawing.Color.Transparent;
            this.EvalWinName.Name = "EvalWinName";
            // 
            // gbMovePoint
            // 
            resources.ApplyResources(this.gbMovePoint, "gbMovePoint");
            this.gbMovePoint.BackColor = System.Drawing.Color.Transparent;
            this.gbMovePoint.Controls.Add(this.tbXRIGHT);
            this.gbMovePoint.Controls.Add(this.tbYDOWN);
            this.gbMovePoint.Controls.Add(this.tbYUP);
            this.gbMovePoint.Controls.Add(this.label13);
            this.gbMovePoint.Controls.Add(this.comboWinSideStepWidth);
            this.gbMovePoint.Controls.Add(this.tbXLEFT);
            this.gbMovePoint.Controls.Add(this.btnMovePointUp);
            this.gbMovePoint.Controls.Add(this.btnMovePointDown);
            this.gbMovePoint.Controls.Add(this.bntMovePointLeft);
            this.gbMovePoint.Controls.Add(this.btnMovePointRight);
            this.gbMovePoint.Name = "gbMovePoint";
            this.gbMovePoint.TabStop = false;
            // 
            // tbXRIGHT
            // 
            resources.ApplyResources(this.tbXRIGHT, "tbXRIGHT");
            this.tbXRIGHT.Name = "tbXRIGHT";
            this.tbXRIGHT.Click += new System.EventHandler(this.textBox_Click);
            // 
            // tbYDOWN
            // 
            resources.ApplyResources(this.tbYDOWN, "tbYDOWN");
            this.tbYDOWN.Name = "tbYDOWN";
            this.tbYDOWN.Click += new System.EventHandler(this.textBox_Click);
            // 
            // tbYUP
            // 
            resources.ApplyResources(this.tbYUP, "tbYUP");
            this.tbYUP.Name = "tbYUP";
            this.tbYUP.Click += new System.EventHandler(this.textBox_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // comboWinSideStepWidth
            // 
            resources.ApplyResources(this.comboWinSideStepWidth, "comboWinSideStepWidth");
            this.comboWinSideStepWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            // tbXLEFT
            // 
            resources.ApplyResources(this.tbXLEFT, "tbXLEFT");
            this.tbXLEFT.Name = "tbXLEFT";
            this.tbXLEFT.Click += new System.EventHandler(this.textBox_Click);
            // 
            // btnMovePointUp
            // 
            resources.ApplyResources(this.btnMovePointUp, "btnMovePointUp");
            this.btnMovePointUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMovePointUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMovePointUp.Image = global::Industriemonitor.Properties.Resources._2038_arrow_up_blue;
            this.btnMovePointUp.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btnMovePointUp.Name = "btnMovePointUp";
            this.btnMovePointUp.Click += new System.EventHandler(this.btnMovePointUp_Click);
            // 
            // btnMovePointDown
            // 
            resources.ApplyResources(this.btnMovePointDown, "btnMovePointDown");
            this.btnMovePointDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMovePointDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMovePointDown.Image = global::Industriemonitor.Properties.Resources._2040_arrow_down_blue;
            this.btnMovePointDown.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btnMovePointDown.Name = "btnMovePointDown";
            this.btnMovePointDown.Click += new System.EventHandler(this.btnMovePointDown_Click);
            // 
            // bntMovePointLeft
            // 
            resources.ApplyResources(this.bntMovePointLeft, "bntMovePointLeft");
            this.bntMovePointLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bntMovePointLeft.BackColor = System.Drawing.Color.Transparent;
            this.bntMovePointLeft.Image = global::Industriemonitor.Properties.Resources._2041_arrow_left_blue;
            this.bntMovePointLeft.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.bntMovePointLeft.Name = "bntMovePointLeft";
            this.bntMovePointLeft.Click += new System.EventHandler(this.bntMovePointLeft_Click);
            // 
            // btnMovePointRight
            // 
            resources.ApplyResources(this.btnMovePointRight, "btnMovePointRight");
            this.btnMovePointRight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMovePointRight.BackColor = System.Drawing.Color.Transparent;
            this.btnMovePointRight.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.btnMovePointRight.ImageFixedSize = new System.Drawing.Size(25, 25);
            this.btnMovePointRight.Name = "btnMovePointRight";
            this.btnMovePointRight.Click += new System.EventHandler(this.btnMovePointRight_Click);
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
            // FormToleranceBandSettings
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
            this.DoubleBuffered = true;
            this.Name = "FormToleranceBandSettings";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormToleranceBandSettings_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.gbChoosePoint.ResumeLayout(false);
            this.gbMovePoint.ResumeLayout(false);
            this.gbMovePoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCurves)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 
        
        #endregion
    }
}
