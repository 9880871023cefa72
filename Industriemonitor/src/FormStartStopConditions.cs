/*
 * Edits the start, stop and end conditions of the current device's measuring process on three
 * tabs, and shows live readings of both channels while the dialog is open. The constructor loads
 * the process values into the controls, backs up the parameter set in the main form's PC cache,
 * and borrows the main monitor's curve panel into this form. The three combo-box change handlers
 * only switch which input fields are visible. buttonOK_Click parses every text box, writes the
 * values and the chosen conditions to the device process, and closes unless its sender is null.
 * Cancel restores the backed-up parameter set, and closing in any way hands the curve panel back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Gigasoft.ProEssentials;
using SELDAVIK.Common.GraphImp.ProEssentials;
using SELDAVIK.Common.Types;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.UserControlsForMonitor;
using Industriemonitor.Properties;

namespace Industriemonitor
{
    public partial class FormStartStopConditions : Form
    {
        private SELDAVIK.Common.Types.Rectangle mAlarmWindow = new SELDAVIK.Common.Types.Rectangle();
        private SELDAVIK.Common.Types.Rectangle mRangeWindow = new SELDAVIK.Common.Types.Rectangle();
        /// <summary>
        /// On-screen keyboard taken from the main form. Clicking a text box points it at that box;
        /// the condition handlers and the closing paths clear its target.
        /// </summary>
        private SELDAVIK.TouchKey.TouchKey TouchKey;
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        /// <summary>
        /// Device worker that was current in the main monitor when the constructor ran. The
        /// reference is taken once, and every read and write of process parameters in this class
        /// goes through its Device.Process.
        /// </summary>
        private DeviceWorker CurrDeviceWorker;
        /// <summary>
        /// Main form that supplies the keyboard and the device worker, and offers the parameter
        /// backup and restore, error marking, help and panel display used here.
        /// </summary>
        private FormMain FormMainPanel;
        /// <summary>
        /// Physical unit of channel X as text via PhysicalUnit.ToString(), set once in the
        /// constructor. The unit labels on the tabs use PhysicalUnit.Description instead.
        /// </summary>
        private string UnitX;
        private string UnitY;
        /// <summary>
        /// Diagram that DrawActualCurve fills with the process curve.
        /// </summary>
        private Diagram mDiagram;
        private SELDAVIK.MP85AToolkit.Process.enState mProcessState;
        private string CurveFileName;
        CurveFile mCurveFile = new CurveFile();
        private float[] XData;
        private float[] YData;
        private SELDAVIK.Common.Types.Point[] mLowerBand;
        private SELDAVIK.Common.Types.Point[] mUpperBand;
        private SELDAVIK.Common.Types.Point[] mLowerBandBuffer;
        private SELDAVIK.Common.Types.Point[] mUpperBandBuffer;
        private SELDAVIK.Common.Types.Point[] mToleranceBand;
        private SELDAVIK.Common.Types.Point[] EnvPts;
        /// <summary>
        /// Parent that held the borrowed curve panel before the constructor moved it into
        /// OuterCurvePanel. FormClosing puts the panel back here.
        /// </summary>
        private Control OriginalPanelParent;
        /// <summary>
        /// Position of the borrowed panel within its original parent's Controls collection,
        /// restored by FormClosing.
        /// </summary>
        private int OriginalPanelIndex;

        /// <summary>
        /// Needs a main form whose monitor already has a current device worker. InitializeComponent
        /// must run first, because ShowStartStopEndConditions fills the combo boxes it creates.
        /// TouchKey must be assigned before that call, because setting SelectedIndex there raises
        /// the change handlers, and each of them uses TouchKey.
        /// </summary>
        public FormStartStopConditions(FormMain FormMainPanel)
        {
            InitializeComponent();
            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            ShowStartStopEndConditions(CurrDeviceWorker.Device.Process.StartCondition, CurrDeviceWorker.Device.Process.StopCondition, CurrDeviceWorker.Device.Process.EndCondition);
            lblMeasChannelNameX.Text = CurrDeviceWorker.Device.ChannelX.Name + " :";
            lblMeasChannelNameY.Text = CurrDeviceWorker.Device.ChannelY.Name + " :";
            UnitX = CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit.ToString();
            UnitY = CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit.ToString();
            // Snapshot of the parameter set, taken before anything is edited. buttonCancel_Click
            // restores it, which is how values already written by buttonOK_Click or the update
            // button get rolled back in this class.
            this.FormMainPanel.BackupParameterSetToPCCache();

            // The field now refers to the main monitor's curve panel rather than the one created
            // in InitializeComponent, so FormClosing returns this borrowed panel.
            InnerCurvePanel = this.FormMainPanel.userControlMULTIMonitor1.EasyMonitor.CurvePanel;
            OriginalPanelParent = InnerCurvePanel.Parent;
            // Read before the move. Once Parent changes, the panel is no longer in the old
            // collection, and GetChildIndex would throw an ArgumentException.
            OriginalPanelIndex = OriginalPanelParent.Controls.GetChildIndex(InnerCurvePanel);
            // Setting Parent removes the panel from its old parent and adds it to OuterCurvePanel,
            // since a control has one parent at a time.
            InnerCurvePanel.Parent = OuterCurvePanel;
        }

        /// <summary>
        /// The designer also sets this button as the form's CancelButton, so Escape ends here too.
        /// Restores the cached parameter set, hides the keyboard and stops the live-value timer
        /// before closing; FormClosing then returns the curve panel.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            FormMainPanel.RestoreParameterSetFromPCCache();
            TouchKey.Visible = false;
            timer1.Enabled = false;
            Close();
        }

        private void ShowStartStopEndConditions(StartConditions startcond, StopConditions stopcond, EndConditions endcond)
        {
            string ChannelX = CurrDeviceWorker.Device.ChannelX.Name;
            string ChannelY = CurrDeviceWorker.Device.ChannelY.Name;

            // Item texts from the resources may carry "@1" and "@2" as slots for the names of
            // channel X and channel Y. For example, an item "@1 and @2" becomes "Force and Path"
            // when the channels are named Force and Path.
            for (int i = 0; i < cbStartCondition.Items.Count; i++)
            {
                cbStartCondition.Items[i] = ((string)cbStartCondition.Items[i]).Replace("@1", ChannelX);
                cbStartCondition.Items[i] = ((string)cbStartCondition.Items[i]).Replace("@2", ChannelY);
            }
            for (int i = 0; i < cbStopCondition.Items.Count; i++)
            {
                cbStopCondition.Items[i] = ((string)cbStopCondition.Items[i]).Replace("@1", ChannelX);
                cbStopCondition.Items[i] = ((string)cbStopCondition.Items[i]).Replace("@2", ChannelY);
            }
            for (int i = 0; i < cbEndCondition.Items.Count; i++)
            {
                cbEndCondition.Items[i] = ((string)cbEndCondition.Items[i]).Replace("@1", ChannelX);
                cbEndCondition.Items[i] = ((string)cbEndCondition.Items[i]).Replace("@2", ChannelY);
            }

            // Name labels for each tab. The stop tab has two X labels: lbChannel1NameStop sits in
            // the standstill panel pStillstand, and lbChannel1NameStop2 sits beside tbStopX.
            lbChannel1NameEnd.Text = ChannelX;
            lbChannel1NameStart.Text = ChannelX;
            lbChannel1NameStop.Text = ChannelX;
            lbChannel1NameStop2.Text = ChannelX;

            lbChannel2NameEnd.Text = ChannelY;
            lbChannel2NameStart.Text = ChannelY;
            lbChannel2NameStop2.Text = ChannelY;

            //          Start-Bedingungen einstellen
            if (startcond == StartConditions.COND_EXTERNAL)
            {
                // The index-to-enum order here must match the nine start items in the resources
                // and the switch in buttonOK_Click. Setting SelectedIndex raises
                // cbStartCondition_SelectedIndexChanged, which shows the matching level fields. If
                // startcond matches no branch, the list keeps its default index of -1, no handler
                // runs, and OK later leaves StartCondition unchanged.
                this.cbStartCondition.SelectedIndex = 0;
            }
            else if (startcond == StartConditions.COND_FALLBELOW_X)
            {
                this.cbStartCondition.SelectedIndex = 1;
            }
            else if (startcond == StartConditions.COND_EXCEED_X)
            {
                this.cbStartCondition.SelectedIndex = 2;
            }
            else if (startcond == StartConditions.COND_FALLBELOW_Y)
            {
                this.cbStartCondition.SelectedIndex = 3;
            }
            else if (startcond == StartConditions.COND_EXCEED_Y)
            {
                this.cbStartCondition.SelectedIndex = 4;
            }
            else if (startcond == StartConditions.COND_FALLBELOW_X_FALLBELOW_Y)
            {
                this.cbStartCondition.SelectedIndex = 5;
            }
            else if (startcond == StartConditions.COND_FALLBELOW_X_EXCEED_Y)
            {
                this.cbStartCondition.SelectedIndex = 6;
            }
            else if (startcond == StartConditions.COND_EXCEED_X_FALLBELOW_Y)
            {
                this.cbStartCondition.SelectedIndex = 7;
            }
            else if (startcond == StartConditions.COND_EXCEED_X_EXCEED_Y)
            {
                this.cbStartCondition.SelectedIndex = 8;
            }
            // Both levels are loaded even when the chosen condition hides one of them.
            // buttonOK_Click parses both back, so a hidden box must still hold a number.
            this.tbStartX.Text = CurrDeviceWorker.Device.Process.StartTriggerLevelX.ToString();
            this.tbStartY.Text = CurrDeviceWorker.Device.Process.StartTriggerLevelY.ToString();
            // Unit labels use PhysicalUnit.Description. The stop and end tabs copy these two texts
            // further down, so these lines must run before those copies.
            this.lbChannel1Unit.Text = CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit.Description.ToString();
            this.lbChannel2Unit.Text = CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit.Description.ToString();

            // Stop - Bedingungen
            if (stopcond == StopConditions.COND_NONE)
            {
                // The eleven stop items map to indices 0 to 10 in the same way. Index 1,
                // standstill recognition, is the only one for which
                // cbStopCondition_SelectedIndexChanged shows the pStillstand panel.
                this.cbStopCondition.SelectedIndex = 0;
            }
            else if(stopcond == StopConditions.COND_STANDSTILLRECOGNITION)
            {
                this.cbStopCondition.SelectedIndex = 1;
            }
            else if (stopcond == StopConditions.COND_FALLBELOW_X_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 2;
            }
            else if (stopcond == StopConditions.COND_EXCEED_X_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 3;
            }
            else if (stopcond == StopConditions.COND_FALLBELOW_Y_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 4;
            }
            else if (stopcond == StopConditions.COND_EXCEED_Y_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 5;
            }
            else if (stopcond == StopConditions.COND_FALLBELOW_X_FALLBELOW_Y_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 6;
            }
            else if (stopcond == StopConditions.COND_FALLBELOW_X_EXCEED_Y_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 7;
            }
            else if (stopcond == StopConditions.COND_EXCEED_X_FALLBELOW_Y_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 8;
            }
            else if (stopcond == StopConditions.COND_EXCEED_X_EXCEED_Y_SETTLINGTIME)
            {
                this.cbStopCondition.SelectedIndex = 9;
            }
            else if (stopcond == StopConditions.COND_RUNBACK_X)
            {
                this.cbStopCondition.SelectedIndex = 10;
            }
            // Settling time appears only on the stop tab, in tbSettlingTime; no control on the end
            // tab holds it.
            this.tbSettlingTime.Text = CurrDeviceWorker.Device.Process.SettlingTime.ToString();
            this.tbStopX.Text = CurrDeviceWorker.Device.Process.StopTriggerLevelX.ToString();
            this.tbStopY.Text = CurrDeviceWorker.Device.Process.StopTriggerLevelY.ToString();
            // Copies the start tab's unit texts, which relies on lbChannel1Unit and lbChannel2Unit
            // having been set above.
            this.lblChannelUnit1Stop.Text = this.lbChannel1Unit.Text;
            this.lblChannelUnit2Stop.Text = this.lbChannel2Unit.Text;

            // Standstill identification
            this.tbMotionIdleValue.Text = CurrDeviceWorker.Device.Process.MotionIdleValue.ToString();
            // The standstill values live in pStillstand, which is visible only while stop item 1
            // is chosen. They are still loaded here and parsed back on OK regardless of the chosen
            // condition.
            this.tbMotionIdleTime.Text = CurrDeviceWorker.Device.Process.MotionIdleTime.ToString();

            // End - Bedingungen
            if (endcond == EndConditions.COND_END_EXTERNAL)
            {
                // Nine end items, indices 0 to 8. Index 0 is the external end, and its handler
                // hides every end level field.
                this.cbEndCondition.SelectedIndex = 0;
            }
            else if (endcond == EndConditions.COND_FALLBELOW_X_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 1;
            }
            else if (endcond == EndConditions.COND_EXCEED_X_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 2;
            }
            else if (endcond == EndConditions.COND_FALLBELOW_Y_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 3;
            }
            else if (endcond == EndConditions.COND_EXCEED_Y_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 4;
            }
            else if (endcond == EndConditions.COND_FALLBELOW_X_FALLBELOW_Y_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 5;
            }
            else if (endcond == EndConditions.COND_FALLBELOW_X_EXCEED_Y_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 6;
            }
            else if (endcond == EndConditions.COND_EXCEED_X_FALLBELOW_Y_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 7;
            }
            else if (endcond == EndConditions.COND_EXCEED_X_EXCEED_Y_SETTLINGTIME)
            {
                this.cbEndCondition.SelectedIndex = 8;
            }
            // Same unit copy as on the stop tab.
            this.lblChannelUnit1End.Text = this.lbChannel1Unit.Text;
            this.lblChannelUnit2End.Text = this.lbChannel2Unit.Text;
            this.tbEndX.Text = CurrDeviceWorker.Device.Process.EndTriggerLevelX.ToString();
            this.tbEndY.Text = CurrDeviceWorker.Device.Process.EndTriggerLevelY.ToString();
        }

        /// <summary>
        /// Validates and writes in a fixed order: start X and Y, stop X and Y, end X and Y,
        /// settling time, motion idle time, motion idle value. Each value goes to the process as
        /// soon as it parses. So if tbStopY fails, the start levels and StopTriggerLevelX are
        /// already written, while everything after it, including all three conditions, keeps its
        /// old value. The condition switches run only when all nine parses succeed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //checking Start-Bedingungs-Parameter
            try
            {
                // float.Parse follows the current culture and throws on empty or non-numeric text,
                // which lands in the catch. An empty box therefore blocks OK even when its field
                // is hidden.
                CurrDeviceWorker.Device.Process.StartTriggerLevelX = float.Parse(tbStartX.Text);
            }
            catch (Exception)
            {
                // Jumps to the tab that holds the bad box (0 start, 1 stop, 2 end) and lets
                // DoEvents paint it before ShowError points at the box. Returning keeps the dialog
                // open for correction.
                tabControl1.SelectedTabIndex = 0;
                Application.DoEvents();
                FormMainPanel.ShowError(tbStartX);
                return;
            }
            try
            {
                CurrDeviceWorker.Device.Process.StartTriggerLevelY = float.Parse(tbStartY.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 0;
                Application.DoEvents();
                FormMainPanel.ShowError(tbStartY);
                return;
            }

            // checking Stop-Bedingungs-Parameter
            try
            {
                CurrDeviceWorker.Device.Process.StopTriggerLevelX = float.Parse(tbStopX.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 1;
                Application.DoEvents();
                FormMainPanel.ShowError(tbStopX);
                return;
            }
            try
            {
                CurrDeviceWorker.Device.Process.StopTriggerLevelY = float.Parse(tbStopY.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 1;
                Application.DoEvents();
                FormMainPanel.ShowError(tbStopY);
                return;
            }

            // checking Ende-Bedingungs-Parameter
            try
            {
                CurrDeviceWorker.Device.Process.EndTriggerLevelX = float.Parse(tbEndX.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 2;
                Application.DoEvents();
                FormMainPanel.ShowError(tbEndX);
                return;
            }
            try
            {
                CurrDeviceWorker.Device.Process.EndTriggerLevelY = float.Parse(tbEndY.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 2;
                Application.DoEvents();
                FormMainPanel.ShowError(tbEndY);
                return;
            }

            // checking Parameter "SettlingTime" and "MotionIdleTime"
            try
            {
                // Settling time and both standstill values sit on the stop tab, so their failures
                // switch to tab 1.
                CurrDeviceWorker.Device.Process.SettlingTime = float.Parse(tbSettlingTime.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 1;
                Application.DoEvents();
                FormMainPanel.ShowError(tbSettlingTime);
                return;
            }
            try
            {
                CurrDeviceWorker.Device.Process.MotionIdleTime = float.Parse(tbMotionIdleTime.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 1;
                Application.DoEvents();
                FormMainPanel.ShowError(tbMotionIdleTime);
                return;
            }
            try
            {
                CurrDeviceWorker.Device.Process.MotionIdleValue = float.Parse(tbMotionIdleValue.Text);
            }
            catch (Exception)
            {
                tabControl1.SelectedTabIndex = 1;
                Application.DoEvents();
                FormMainPanel.ShowError(tbMotionIdleValue);
                return;
            }

            // Set Start-Bedingungen
            switch (this.cbStartCondition.SelectedIndex)
            {
                // Reverses the mapping in ShowStartStopEndConditions. An index of -1, meaning
                // nothing selected, matches no case and leaves StartCondition as it was.
                case 0:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_EXTERNAL;
                    break;
                case 1:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_FALLBELOW_X;
                    break;
                case 2:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_EXCEED_X;
                    break;
                case 3:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_FALLBELOW_Y;
                    break;
                case 4:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_EXCEED_Y;
                    break;
                case 5:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_FALLBELOW_X_FALLBELOW_Y;
                    break;
                case 6:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_FALLBELOW_X_EXCEED_Y;
                    break;
                case 7:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_EXCEED_X_FALLBELOW_Y;
                    break;
                case 8:
                    CurrDeviceWorker.Device.Process.StartCondition = StartConditions.COND_EXCEED_X_EXCEED_Y;
                    break;
            }

           
            // set Stop-Bedingungen
            switch (this.cbStopCondition.SelectedIndex)
            {
                // Index 10 maps to COND_RUNBACK_X, for which cbStopCondition_SelectedIndexChanged
                // shows no input field at all.
                case 0:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_NONE;
                    break;
                case 1:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_STANDSTILLRECOGNITION;
                    break;
                case 2:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_FALLBELOW_X_SETTLINGTIME;
                    break;
                case 3:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_EXCEED_X_SETTLINGTIME;
                    break;
                case 4:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_FALLBELOW_Y_SETTLINGTIME;
                    break;
                case 5:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_EXCEED_Y_SETTLINGTIME;
                    break;
                case 6:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_FALLBELOW_X_FALLBELOW_Y_SETTLINGTIME;
                    break;
                case 7:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_FALLBELOW_X_EXCEED_Y_SETTLINGTIME;
                    break;
                case 8:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_EXCEED_X_FALLBELOW_Y_SETTLINGTIME;
                    break;
                case 9:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_EXCEED_X_EXCEED_Y_SETTLINGTIME;
                    break;
                case 10:
                    CurrDeviceWorker.Device.Process.StopCondition = StopConditions.COND_RUNBACK_X;
                    break;
            }

            // Set End-Bedingungen
            switch (this.cbEndCondition.SelectedIndex)
            {
                // The end mapping has no NONE entry: index 0 is COND_END_EXTERNAL, and indices 1
                // to 8 follow the same X/Y order as the stop cases 2 to 9.
                case 0:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_END_EXTERNAL;
                    break;
                case 1:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_FALLBELOW_X_SETTLINGTIME;
                    break;
                case 2:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_EXCEED_X_SETTLINGTIME;
                    break;
                case 3:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_FALLBELOW_Y_SETTLINGTIME;
                    break;
                case 4:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_EXCEED_Y_SETTLINGTIME;
                    break;
                case 5:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_FALLBELOW_X_FALLBELOW_Y_SETTLINGTIME;
                    break;
                case 6:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_FALLBELOW_X_EXCEED_Y_SETTLINGTIME;
                    break;
                case 7:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_EXCEED_X_FALLBELOW_Y_SETTLINGTIME;
                    break;
                case 8:
                    CurrDeviceWorker.Device.Process.EndCondition = EndConditions.COND_EXCEED_X_EXCEED_Y_SETTLINGTIME;
                    break;
            }
            // btnUpdateConditions_Click passes a null sender to apply the values while keeping the
            // dialog open. Only a real click closes it, after first detaching and hiding the
            // keyboard and stopping the timer.
            if (sender != null)
            {
                TouchKey.ActiveInput = null;
                TouchKey.Visible = false;
                timer1.Enabled = false;
                Close();
            }
        }

        /// <summary>
        /// Shared Click handler of all nine text boxes. Points the on-screen keyboard at the
        /// clicked box so its keys type there; the cast holds because every subscriber in the
        /// designer is a TextBox.
        /// </summary>
        private void tb_Clicked(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Detaches the keyboard first, so no box stays its target while fields may be hidden, and
        /// lets pending messages run. label4 shows whenever any level is needed. The X row
        /// (tbStartX with name and unit) shows for conditions on X, and the Y row for conditions on
        /// Y. For example, index 3 shows only the Y row, and index 6 shows both rows.
        /// </summary>
        private void cbStartCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = null;
            Application.DoEvents();
            switch (this.cbStartCondition.SelectedIndex)
            {
                // Case 0 hides the whole level area, label4 included.
                case 0:     //Trigger Extern
                    label4.Visible = false;
                    tbStartX.Visible = false;
                    lbChannel1NameStart.Visible = false;
                    lbChannel1Unit.Visible = false;
                    tbStartY.Visible = false;
                    lbChannel2NameStart.Visible = false;
                    lbChannel2Unit.Visible = false;
                    break;
                case 1:     //Channel X fallbelow
                    label4.Visible = true;
                    tbStartX.Visible = true;
                    lbChannel1NameStart.Visible = true;
                    lbChannel1Unit.Visible = true;
                    tbStartY.Visible = false;
                    lbChannel2NameStart.Visible = false;
                    lbChannel2Unit.Visible = false;
                    break;
                case 2:     //Channel X exceed
                    label4.Visible = true;
                    tbStartX.Visible = true;
                    lbChannel1NameStart.Visible = true;
                    lbChannel1Unit.Visible = true;
                    tbStartY.Visible = false;
                    lbChannel2NameStart.Visible = false;
                    lbChannel2Unit.Visible = false;
                    break;
                case 3:     //Channel Y fallbelow
                    label4.Visible = true;
                    tbStartX.Visible = false;
                    lbChannel1NameStart.Visible = false;
                    lbChannel1Unit.Visible = false;
                    tbStartY.Visible = true;
                    lbChannel2NameStart.Visible = true;
                    lbChannel2Unit.Visible = true;
                    break;
                case 4:     //Channel Y exceed
                    label4.Visible = true;
                    tbStartX.Visible = false;
                    lbChannel1NameStart.Visible = false;
                    lbChannel1Unit.Visible = false;
                    tbStartY.Visible = true;
                    lbChannel2NameStart.Visible = true;
                    lbChannel2Unit.Visible = true;
                    break;
                case 5:     //Channel X fallbelow AND Channel Y fallbelow
                    label4.Visible = true;
                    tbStartX.Visible = true;
                    lbChannel1NameStart.Visible = true;
                    lbChannel1Unit.Visible = true;
                    tbStartY.Visible = true;
                    lbChannel2NameStart.Visible = true;
                    lbChannel2Unit.Visible = true;
                    break;
                case 6:     //Channel X fallbelow AND Channel Y exceed
                    label4.Visible = true;
                    tbStartX.Visible = true;
                    lbChannel1NameStart.Visible = true;
                    lbChannel1Unit.Visible = true;
                    tbStartY.Visible = true;
                    lbChannel2NameStart.Visible = true;
                    lbChannel2Unit.Visible = true;
                    break;
                case 7:     //Channel X exceed AND Channel Y fallbelow
                    label4.Visible = true;
                    tbStartX.Visible = true;
                    lbChannel1NameStart.Visible = true;
                    lbChannel1Unit.Visible = true;
                    tbStartY.Visible = true;
                    lbChannel2NameStart.Visible = true;
                    lbChannel2Unit.Visible = true;
                    break;
                case 8:     //Channel X exceed AND Channel Y exceed
                    label4.Visible = true;
                    tbStartX.Visible = true;
                    lbChannel1NameStart.Visible = true;
                    lbChannel1Unit.Visible = true;
                    tbStartY.Visible = true;
                    lbChannel2NameStart.Visible = true;
                    lbChannel2Unit.Visible = true;
                    break;
            }
        }

        private void cbStopCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // pStillstand is hidden up front and only case 1 turns it back on, so every other
            // index leaves it hidden.
            this.pStillstand.Visible = false;
            TouchKey.ActiveInput = null;
            Application.DoEvents();
            switch (this.cbStopCondition.SelectedIndex)
            {
                case 0:     //No Stop-Condition
                    this.lblSettlingTime.Visible = false;
                    this.tbSettlingTime.Visible = false;
                    this.lblSettlingTimeS.Visible = false;
                    this.lblValue.Visible = false;
                    this.lbChannel1NameStop2.Visible = false;
                    this.tbStopX.Visible = false;
                    this.lblChannelUnit1Stop.Visible = false;
                    this.lbChannel2NameStop2.Visible = false;
                    this.tbStopY.Visible = false;
                    this.lblChannelUnit2Stop.Visible = false;
                    break;
                case 1:     // Standstill identification
                    this.lblSettlingTime.Visible = false;
                    this.tbSettlingTime.Visible = false;
                    this.lblSettlingTimeS.Visible = false;
                    this.lblValue.Visible = false;
                    this.lbChannel1NameStop2.Visible = false;
                    this.tbStopX.Visible = false;
                    this.lblChannelUnit1Stop.Visible = false;
                    this.lbChannel2NameStop2.Visible = false;
                    this.tbStopY.Visible = false;
                    this.lblChannelUnit2Stop.Visible = false;
                    this.pStillstand.Visible = true;
                    break;
                case 2:     //Channel X fallbelow
                    // Cases 2 to 9 show the settling-time row and lblValue, plus the X row, the Y
                    // row or both, in the same X/Y pattern as the start tab.
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = true;
                    this.tbStopX.Visible = true;
                    this.lblChannelUnit1Stop.Visible = true;
                    this.lbChannel2NameStop2.Visible = false;
                    this.tbStopY.Visible = false;
                    this.lblChannelUnit2Stop.Visible = false;
                    break;
                case 3:     //Channel X exceed
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = true;
                    this.tbStopX.Visible = true;
                    this.lblChannelUnit1Stop.Visible = true;
                    this.lbChannel2NameStop2.Visible = false;
                    this.tbStopY.Visible = false;
                    this.lblChannelUnit2Stop.Visible = false;
                    break;
                case 4:     //Channel Y fallbelow
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = false;
                    this.tbStopX.Visible = false;
                    this.lblChannelUnit1Stop.Visible = false;
                    this.lbChannel2NameStop2.Visible = true;
                    this.tbStopY.Visible = true;
                    this.lblChannelUnit2Stop.Visible = true;
                    break;
                case 5:     //Channel Y exceed
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = false;
                    this.tbStopX.Visible = false;
                    this.lblChannelUnit1Stop.Visible = false;
                    this.lbChannel2NameStop2.Visible = true;
                    this.tbStopY.Visible = true;
                    this.lblChannelUnit2Stop.Visible = true;
                    break;
                case 6:     //Channel X fallbelow AND Channel Y fallbelow
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = true;
                    this.tbStopX.Visible = true;
                    this.lblChannelUnit1Stop.Visible = true;
                    this.lbChannel2NameStop2.Visible = true;
                    this.tbStopY.Visible = true;
                    this.lblChannelUnit2Stop.Visible = true;
                    break;
                case 7:     //Channel X fallbelow AND Channel Y exceed
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = true;
                    this.tbStopX.Visible = true;
                    this.lblChannelUnit1Stop.Visible = true;
                    this.lbChannel2NameStop2.Visible = true;
                    this.tbStopY.Visible = true;
                    this.lblChannelUnit2Stop.Visible = true;
                    break;
                case 8:     //Channel X exceed AND Channel Y fallbelow
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = true;
                    this.tbStopX.Visible = true;
                    this.lblChannelUnit1Stop.Visible = true;
                    this.lbChannel2NameStop2.Visible = true;
                    this.tbStopY.Visible = true;
                    this.lblChannelUnit2Stop.Visible = true;
                    break;
                case 9:     //Channel X exceed AND Channel Y exceed
                    this.lblSettlingTime.Visible = true;
                    this.tbSettlingTime.Visible = true;
                    this.lblSettlingTimeS.Visible = true;
                    this.lblValue.Visible = true;
                    this.lbChannel1NameStop2.Visible = true;
                    this.tbStopX.Visible = true;
                    this.lblChannelUnit1Stop.Visible = true;
                    this.lbChannel2NameStop2.Visible = true;
                    this.tbStopY.Visible = true;
                    this.lblChannelUnit2Stop.Visible = true;
                    break;

                case 10:    // Run-back with height X
                    // Run-back hides every stop field and leaves pStillstand hidden, the same as
                    // case 0.
                    this.lblSettlingTime.Visible = false;
                    this.tbSettlingTime.Visible = false;
                    this.lblSettlingTimeS.Visible = false;
                    this.lblValue.Visible = false;
                    this.lbChannel1NameStop2.Visible = false;
                    this.tbStopX.Visible = false;
                    this.lblChannelUnit1Stop.Visible = false;
                    this.lbChannel2NameStop2.Visible = false;
                    this.tbStopY.Visible = false;
                    this.lblChannelUnit2Stop.Visible = false;
                    break;
            }
        }

        private void cbEndCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as the start handler, with label14 as the caption row and case 0 hiding
            // all end fields.
            TouchKey.ActiveInput = null;
            Application.DoEvents();
            switch (this.cbEndCondition.SelectedIndex)
            {
                case 0:     //Trigger Extern
                    label14.Visible = false;
                    lbChannel1NameEnd.Visible = false;
                    tbEndX.Visible = false;
                    lblChannelUnit1End.Visible = false;
                    lbChannel2NameEnd.Visible = false;
                    tbEndY.Visible = false;
                    lblChannelUnit2End.Visible = false;
                    break;
                case 1:     //Channel X fallbelow
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = true;
                    tbEndX.Visible = true;
                    lblChannelUnit1End.Visible = true;
                    lbChannel2NameEnd.Visible = false;
                    tbEndY.Visible = false;
                    lblChannelUnit2End.Visible = false;
                    break;
                case 2:     //Channel X exceed
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = true;
                    tbEndX.Visible = true;
                    lblChannelUnit1End.Visible = true;
                    lbChannel2NameEnd.Visible = false;
                    tbEndY.Visible = false;
                    lblChannelUnit2End.Visible = false;
                    break;
                case 3:     //Channel Y fallbelow
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = false;
                    tbEndX.Visible = false;
                    lblChannelUnit1End.Visible = false;
                    lbChannel2NameEnd.Visible = true;
                    tbEndY.Visible = true;
                    lblChannelUnit2End.Visible = true;
                    break;
                case 4:     //Channel Y exceed
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = false;
                    tbEndX.Visible = false;
                    lblChannelUnit1End.Visible = false;
                    lbChannel2NameEnd.Visible = true;
                    tbEndY.Visible = true;
                    lblChannelUnit2End.Visible = true;
                    break;
                case 5:     //Channel X fallbelow AND Channel Y fallbelow
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = true;
                    tbEndX.Visible = true;
                    lblChannelUnit1End.Visible = true;
                    lbChannel2NameEnd.Visible = true;
                    tbEndY.Visible = true;
                    lblChannelUnit2End.Visible = true;
                    break;
                case 6:     //Channel X fallbelow AND Channel Y exceed
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = true;
                    tbEndX.Visible = true;
                    lblChannelUnit1End.Visible = true;
                    lbChannel2NameEnd.Visible = true;
                    tbEndY.Visible = true;
                    lblChannelUnit2End.Visible = true;
                    break;
                case 7:     //Channel X exceed AND Channel Y fallbelow
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = true;
                    tbEndX.Visible = true;
                    lblChannelUnit1End.Visible = true;
                    lbChannel2NameEnd.Visible = true;
                    tbEndY.Visible = true;
                    lblChannelUnit2End.Visible = true;
                    break;
                case 8:     //Channel X exceed AND Channel Y exceed
                    label14.Visible = true;
                    lbChannel1NameEnd.Visible = true;
                    tbEndX.Visible = true;
                    lblChannelUnit1End.Visible = true;
                    lbChannel2NameEnd.Visible = true;
                    tbEndY.Visible = true;
                    lblChannelUnit2End.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Plots the device process curve into mDiagram as one red line of Y against X. The
        /// subtitle comes from the resources, and the axis labels carry the channel names and
        /// units. Returns before touching the diagram when the curve has no X samples, so any
        /// earlier plot stays as it was.
        /// </summary>
        private void DrawActualCurve()
        {

            XData = CurrDeviceWorker.Device.Process.Curve.VectorX;
            YData = CurrDeviceWorker.Device.Process.Curve.VectorY;
            
            if(XData.Length <= 0)
            {
                return;
            }
            mDiagram.AutoScale();
            mDiagram.init(1, 4000);

            mDiagram.Plots[0].LineColor = Color.Red;
            mDiagram.Plots[0].LineType = enLineTypes.Normal;
            mDiagram.Plots[0].SetData(ref XData, ref YData);

            mDiagram.MainTitle = "";
            mDiagram.SubTitle = Resources.DiagramTitleStartStopEndConditions;
            // Axis labels read "Name [unit]", using the PhysicalUnit's own string conversion
            // rather than the Description shown on the tabs.
            mDiagram.XAxisLabel = CurrDeviceWorker.Device.ChannelX.Name + " [" + CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit + "]";
            mDiagram.YAxisLabel = CurrDeviceWorker.Device.ChannelY.Name + " [" + CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit + "]";
            
        }

        /// <summary>
        /// The designer enables the timer from creation with a 200 ms interval, so both reading
        /// labels refresh about five times a second until Cancel or OK stops it. Each channel
        /// status is masked to its overload, underload and outside bits. When the result equals
        /// enOK, the formatted sample shows in black; otherwise the masked status text shows in
        /// red.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            MeasuringChannel.enStatus StatusX = CurrDeviceWorker.Device.ChannelX.Status & (MeasuringChannel.enStatus.enOverload |
                MeasuringChannel.enStatus.enUnderload | MeasuringChannel.enStatus.enOutside);
            MeasuringChannel.enStatus StatusY = CurrDeviceWorker.Device.ChannelY.Status & (MeasuringChannel.enStatus.enOverload |
                MeasuringChannel.enStatus.enUnderload | MeasuringChannel.enStatus.enOutside);
            if (StatusX == MeasuringChannel.enStatus.enOK)
            {
                // ForeColor is assigned only when it differs, so a steady state costs just the
                // text update on each tick.
                if (MeasValX.ForeColor != System.Drawing.Color.Black)
                {
                    MeasValX.ForeColor = System.Drawing.Color.Black;
                }
                MeasValX.Text = CurrDeviceWorker.Device.ChannelX.SampleFormatted;
            }
            else
            {
                if (MeasValX.ForeColor != System.Drawing.Color.Red)
                    MeasValX.ForeColor = System.Drawing.Color.Red;
                MeasValX.Text = StatusX.ToString();
            }
            if (StatusY == MeasuringChannel.enStatus.enOK)
            {
                if (MeasValY.ForeColor != System.Drawing.Color.Black)
                {
                    MeasValY.ForeColor = System.Drawing.Color.Black;
                }
                MeasValY.Text = CurrDeviceWorker.Device.ChannelY.SampleFormatted;
            }
            else
            {
                if (MeasValY.ForeColor != System.Drawing.Color.Red)
                    MeasValY.ForeColor = System.Drawing.Color.Red;
                MeasValY.Text = StatusY.ToString();
            }
        }

        /// <summary>
        /// Creates a new FormDataReduction on each click and hands it to the main form's ShowPanel.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            FormDataReduction FormDataReductionPanel = new FormDataReduction(this.FormMainPanel);
            FormMainPanel.ShowPanel(FormDataReductionPanel);
        }

        /// <summary>
        /// Applies the current inputs without closing: the null sender makes buttonOK_Click skip
        /// its close block. Values written this way are still rolled back if the dialog is later
        /// cancelled.
        /// </summary>
        private void btnUpdateConditions_Click(object sender, EventArgs e)
        {
            buttonOK_Click(null, null);
        }

        /// <summary>
        /// Hands this form to the main form's help display.
        /// </summary>
        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// Runs however the form closes, whether by OK, Cancel or otherwise, and gives the borrowed
        /// curve panel back to the monitor. Without it, the panel would stay inside this form's
        /// OuterCurvePanel.
        /// </summary>
        private void FormStartStopConditions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting Parent removes the panel from OuterCurvePanel and appends it at the end of
            // the original parent's collection, which is why its old index has to be set again
            // next.
            InnerCurvePanel.Parent = OriginalPanelParent;
            // Back at its old place among its siblings, so that the docking lays it out as before.
            OriginalPanelParent.Controls.SetChildIndex(InnerCurvePanel, OriginalPanelIndex);
        }

    }
}
