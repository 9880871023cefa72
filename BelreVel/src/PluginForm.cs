/*
 * Runs the plug-in window that copies the files on the MMC card of each MP85 device into a
 * timestamped folder under a chosen backup path, and keeps its own settings. Once Shown has
 * started it, a 2-second timer polls: in SPS mode it backs up any device whose start bit (port
 * Out1) is set, in Time mode it runs all devices once CurrBackupDateTime is reached, and in manual
 * mode only the button starts a run. A run goes DoMmcBackup → BackupMMC → ReadMMC (list files) →
 * BackupMmcFiles (copy files, set creation times), with the running bit (port Out2) raised
 * meanwhile and the lamps, status text and progress bar reporting. Settings live in
 * generalSettings and controlMode, are loaded on Shown, edited through handlers guarded by
 * formLoading and ignoreEvents, and are committed or reverted with the accept and discard buttons.
 * The host's user level, rechecked each tick, enables or hides the window and blocks closing below
 * level 2.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Industriemonitor;
using DigitalOutputBit = SELDAVIK.MP85AToolkit.DigitalOutputBit;
using System.Threading;
using System.IO;
using System.Globalization;

namespace BelreVel
{
    public partial class PluginForm : Form
    {
        #region Private: Variables & Constants

        private bool RunAsPlugin;
        /// <summary>
        /// Set when Load finds a second open window with the same title; FormClosing then skips
        /// stopping the timer and saving settings, so the duplicate closes without writing its
        /// values over the stored ones.
        /// </summary>
        private bool doCancelApplication;
        private const string LogFileName = "ImPlugin_MmcBackup.log";
        /// <summary>
        /// Last level applied by SetUserlevel; below 2 the form is hidden and FormClosing refuses
        /// to close. Each timer tick compares it with the host's current level.
        /// </summary>
        private int currUserLevel;
        /// <summary>
        /// While true, the combo-box, check-box and text handlers return early, so filling or
        /// redrawing controls from the settings objects does not count as a user edit.
        /// </summary>
        private bool ignoreEvents;
        /// <summary>
        /// True from the start of Load until the start of Shown; handlers and the select helpers
        /// test it alongside ignoreEvents.
        /// </summary>
        private bool formLoading;

        private int processErrCounter;   //Error sollen nur gezählt werden die bei der MMC Sicherung anfallen.

        /// <summary>
        /// Incremented once per line written by WriteStatusText.
        /// </summary>
        private int _StatusLinesCount;
        private SELDAVIK.TouchKey.TouchKey TouchKey;
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        private SELDAVIK.UserControlsForMonitor.DeviceWorker CurrDeviceWorker;
        /// <summary>
        /// The host main form; null when the parameterless constructor is used, and most methods
        /// branch on that null to choose between the host's devices and the single Device.
        /// </summary>
        private FormMain FormMainPanel;
        /// <summary>
        /// Used only without a host form; UpdateDeviceList then puts it alone into DeviceList.
        /// </summary>
        private SELDAVIK.MP85AToolkit.MP85 Device;
        private string DefaultDeviceIP = "172.19.160.88";
        /// <summary>
        /// Replaced by a new instance each time logging is switched on; error and info messages go
        /// to whichever instance is current.
        /// </summary>
        private cLogFile logFile = new cLogFile();
        /// <summary>
        /// Backup path, the two output ports and the start-minimized flag; edits are written here
        /// at once and then committed or reverted with the accept and discard buttons.
        /// </summary>
        private cGeneralSettings generalSettings = new cGeneralSettings();
        /// <summary>
        /// Control mode, time mode, weekday, time of day, and CurrBackupDateTime, the next
        /// scheduled run that CheckForBackup compares with the clock.
        /// </summary>
        private cControlMode controlMode = new cControlMode();
        /// <summary>
        /// Time of the last finished run at minute precision; the initial value holds only until a
        /// saved one is read, and it is saved with the other settings.
        /// </summary>
        private DateTime lastBackupDateTime = new DateTime(2000, 1, 1, 23, 0, 0);
        /// <summary>
        /// Devices of the next run; UpdateDeviceList rebuilds it before each run so devices the
        /// host has added or removed are picked up.
        /// </summary>
        private List<SELDAVIK.MP85AToolkit.MP85> DeviceList = new List<SELDAVIK.MP85AToolkit.MP85>();
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Drag state for the collapsed window: startMoving is set on mouse down, isMoving once the
        /// pointer has moved more than 10 pixels, and the offsets hold the press point inside the
        /// button.
        /// </summary>
        private bool isMoving;
        private bool startMoving;
        private int XOffset;
        private int YOffset;

        #endregion

        #region Constructor...

        /// <summary>
        /// Constructor without a host form: marks the title, creates its own device and tries to
        /// connect to the default address. A failed connect is dropped, leaving the device
        /// unconnected; the device methods below check IsConnected before any access.
        /// </summary>
        public PluginForm()
        {
            InitializeComponent();
            this.Text = this.Text + " * !DEBUG MODE! *";
            Device = new SELDAVIK.MP85AToolkit.MP85();
            try
            {
                Device.Connect(DefaultDeviceIP);
                // Reached only when Connect returned; otherwise the level stays 0 until Load calls
                // SetUserlevel(5).
                currUserLevel = 5;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Host constructor: keeps the host form plus its on-screen keyboard and navigation
        /// control, whose UserLevel decides what may be done here.
        /// </summary>
        public PluginForm(FormMain FormMainPanelOfRunningIndustryMonitor)
        {
            InitializeComponent();
            try
            {
                FormMainPanel = FormMainPanelOfRunningIndustryMonitor;

                TouchKey = FormMainPanelOfRunningIndustryMonitor.touchKey1;     // NICHT IN DEN DESIGNER REINLADEN!
                TouchNavi = FormMainPanelOfRunningIndustryMonitor.touchNaviControl1;

                if (FormMainPanel == null)
                    MessageBox.Show("There is no device connected!" + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region Private: Load & Closing Event

        /// <summary>
        /// Runs before the window shows: restores a saved size when the form has a border, applies
        /// the host's user level, and closes this window if another open form carries the same
        /// title. Both event flags stay set until Shown.
        /// </summary>
        private void PluginForm_Load(object sender, EventArgs e)
        {
            string formName = "Open forms:  ";
            int formCount = 0;
            doCancelApplication = false;    //Default for DoCancel
            formLoading = true;
            ignoreEvents = true;

            // The shrink/expand button is offered only on a bordered window; the saved size is
            // used only after an expand has marked it valid.
            if (this.FormBorderStyle != FormBorderStyle.None)
            {
                btnShrinkExpand.Visible = true;
                if (Properties.Settings.Default.SavedPositionsAndSizesAreValid)
                {
                    this.Top = Properties.Settings.Default.WindowTop;
                    this.Left = Properties.Settings.Default.WindowLeft;
                    this.Height = Properties.Settings.Default.WindowHeight;
                    this.Width = Properties.Settings.Default.WindowWidth;
                }
            }

            // The bar is made visible only while a run is in progress.
            progressBarBackup.Visible = false;

            if(FormMainPanel != null)
            {
                SetUserlevel(FormMainPanel.touchNaviControl1.UserLevel);

                // The count includes this form itself, so a count above one means a second
                // instance is open.
                foreach (Form openform in Application.OpenForms)
                {
                    if (openform.Text == this.Text)
                    {
                        formCount++;
                    }
                    formName += openform.Text + " --- ";
                }
                if (formCount > 1)
                {
                    // Set before Close so FormClosing skips stopping and saving for this
                    // duplicate.
                    doCancelApplication = true;
                    Close();
                }
            }
            else
            {
                SetUserlevel(5);
            }
            // Filled here so Shown can clear the running bit on each device.
            UpdateDeviceList();
        }

        /// <summary>
        /// Finishes setup with the window visible: clears both event flags, loads stored settings
        /// into the settings objects, fills the controls, clears stale running bits on the devices,
        /// computes the next due time and starts polling.
        /// </summary>
        private void PluginForm_Shown(object sender, EventArgs e)
        {
            // The flags are cleared before InitControls, so filling the combo boxes and radio
            // buttons does run the change handlers; the accept and discard buttons are disabled
            // again below for that reason.
            formLoading = false;
            ignoreEvents = false;
            ReadPropertiesSettings();
            InitControls();

            try
            {
                // Reads the time InitControls displayed back into controlMode.Time, so the
                // schedule below uses the same hour and minute.
                ChangeTime();

                foreach (SELDAVIK.MP85AToolkit.MP85 dev in DeviceList)
                {
                    // A running bit left set by an interrupted run is cleared at start.
                    SetDigitalOut_BackupRunningFlag(dev, enumDigitalOut_SetMode.ResetOutputBit);
                }
                SetNextBackupDateTime();
                StartBackupTimer();
                // Done after all setup steps, because handlers triggered during InitControls call
                // DoSettingsChanged.
                btSetChanges.Enabled = false;
                btCancel.Enabled = false;

                if (generalSettings.StartMinimized)
                {
                    // PerformClick runs the same collapse path as a user click.
                    btnShrinkExpand.PerformClick();
                }

                // Applied again after the controls are filled, since InitControls and the radio
                // handlers change which controls are enabled.
                CheckUserlevel();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in PluginForm_Shown:\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies stored application settings into generalSettings and controlMode, range-checking
        /// each number before casting it to its enum. stapIndex counts steps passed, so the message
        /// names the step that threw; e.g. ID: 3 means reading the second output port failed.
        /// </summary>
        private void ReadPropertiesSettings()
        {
            int intvar;
            int stapIndex = 0;
            try
            {
                stapIndex++;
                // An empty stored path keeps whatever path generalSettings already holds.
                if (Properties.Settings.Default.BackupPath.Length > 0)
                {
                    generalSettings.BackupPath = Properties.Settings.Default.BackupPath;
                }

                stapIndex++;
                intvar = Properties.Settings.Default.DigitalOut1;
                // Only ports 1 to 4 are taken, the ones the combo boxes list. Any other stored value
                // keeps the current port.
                if (intvar > 0 && intvar < 5)
                {
                    generalSettings.Out1 = (cGeneralSettings.eDigitalOutPort)intvar;
                }

                stapIndex++;
                intvar = Properties.Settings.Default.DigitalOut2;
                if (intvar > 0 && intvar < 5)
                {
                    generalSettings.Out2 = (cGeneralSettings.eDigitalOutPort)intvar;
                }

                stapIndex++;
                generalSettings.StartMinimized = Properties.Settings.Default.MinimizePluginForm;

                stapIndex++;
                // The same commit call btSetChanges_Click uses after edits, made once all general
                // values are loaded.
                generalSettings.AcceptChanges(true);

                stapIndex++;
                intvar = Properties.Settings.Default.ControlMode;
                // Stored modes 0 to 2 are taken; anything else falls back to manual, in which the
                // timer starts no run.
                if (intvar > -1 && intvar < 3)
                {
                    controlMode.Mode = (cControlMode.eMode)intvar;
                }
                else
                {
                    controlMode.Mode = cControlMode.eMode.Manually;
                }

                stapIndex++;
                intvar = Properties.Settings.Default.TimeMode;
                // Values 1 to 3 match the Ids of the time-mode combo box; other values keep the
                // current time mode.
                if (intvar > 0 && intvar < 4)
                {
                    controlMode.TimeMode = (cControlMode.eTimeMode)intvar;
                }

                stapIndex++;
                intvar = Properties.Settings.Default.BackupDay;
                // 0 to 6 is the DayOfWeek range, Sunday being 0.
                if (intvar >= 0 && intvar < 7)
                {
                    controlMode.Day = (DayOfWeek)intvar;
                }

                stapIndex++;
                // DateTime.MinValue marks a time never saved; only the hour and minute are used
                // later.
                if (Properties.Settings.Default.BackupTime != DateTime.MinValue)
                {
                    controlMode.Time = Properties.Settings.Default.BackupTime;
                }

                stapIndex++;
                controlMode.AcceptChanges(true);

                stapIndex++;
                if (Properties.Settings.Default.LastBackupDateTime != DateTime.MinValue)
                {
                    lastBackupDateTime = Properties.Settings.Default.LastBackupDateTime;
                }

                stapIndex++;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in ReadPropertiesSettings ID: " + stapIndex.ToString() + "\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes the settings objects back and saves; enums are stored as their numbers, which
        /// ReadPropertiesSettings range-checks on the next start. Save also stores the window and
        /// logging values other methods put on Properties.Settings.Default.
        /// </summary>
        private void SavePropertiesSettings()
        {
            Properties.Settings.Default.BackupPath = generalSettings.BackupPath;
            Properties.Settings.Default.DigitalOut1 = (int)generalSettings.Out1;
            Properties.Settings.Default.DigitalOut2 = (int)generalSettings.Out2;
            Properties.Settings.Default.ControlMode = (byte)controlMode.Mode;
            Properties.Settings.Default.TimeMode = (byte)controlMode.TimeMode;
            Properties.Settings.Default.BackupDay = (int)controlMode.Day;
            Properties.Settings.Default.BackupTime = controlMode.Time;
            Properties.Settings.Default.LastBackupDateTime = lastBackupDateTime;
            Properties.Settings.Default.MinimizePluginForm = generalSettings.StartMinimized;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Fills and selects every settings control from generalSettings and controlMode. The
        /// time-mode box is filled before a radio button is checked, because checking rbTime runs
        /// EnableTimeModeControls, which casts cbTimeMode.SelectedItem.
        /// </summary>
        private void InitControls()
        {
            try
            {
                btSetChanges.Enabled = false;
                btCancel.Enabled = false;
                // The test buttons stay visible only without a host form.
                if (FormMainPanel != null)
                {
                    button1.Visible = false;
                    button2.Visible = false;
                }
                // Logging starts off; this runs chkDoLogging_CheckedChanged only if the box was
                // checked.
                chkDoLogging.CheckState = CheckState.Unchecked;

                // CutPathLen shortens the path to fit; the full path appears as a tooltip on
                // hover.
                lbBackupPath.Text = CutPathLen(generalSettings.BackupPath, lbBackupPath);   
                Fill_CbDigiOut1();
                Fill_CbDigiOut2();
                Fill_CbTimeMode();
                Fill_CbDay();
                DisplayTime(controlMode.Time);
                if (controlMode.Mode == cControlMode.eMode.SPS)
                {
                    rbSPS.Checked = true;
                }
                else if (controlMode.Mode == cControlMode.eMode.Time)
                {
                    rbTime.Checked = true;
                }
                else
                {
                    rbManuell.Checked = true;
                }

                if(generalSettings.StartMinimized)
                {
                    chkStartMinimized.CheckState = CheckState.Checked;
                }
                else
                {
                    chkStartMinimized.CheckState = CheckState.Unchecked;
                }
                ResetStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in ReadPropertiesSettings:\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion



        #region Private: Functions & Events

        /// <summary>
        /// Refuses to close below user level 2. On a normal close it stops polling and saves
        /// settings; a duplicate instance skips both so the stored values of the first one stay as
        /// they are.
        /// </summary>
        private void PluginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (currUserLevel < 2)
            {
                e.Cancel = true;
                return;
            }

            if (doCancelApplication == false)
            {
                StopBackupTimer();
                SavePropertiesSettings();
            }

            if (TouchKey != null)
            {
                TouchKey.Visible = false;
            }

            e.Cancel = false;
        }

        /// <summary>
        /// Shows the host's help; does nothing without a host form.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            if (FormMainPanel != null)
            {
                FormMainPanel.ShowHelp(this);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Asks before closing, since closing ends the scheduled and SPS-started runs until the
        /// plug-in is started again; any answer other than Yes keeps the window open.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Soll das Plug-In wirklich beendet werden?" +
                "\r\n" + "Die MMC Kartensicherung (Sicherungskopie aller auf der MMC-Karte vorhandenen binären Fügepunktdateien)" +
                " " + "wird dann abgeschaltet." + "\r\n" + "Zum Einschalten muss das Plug - In erst wieder neu gestartet werden.", this.Text, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // FormClosing still runs and cancels the close below level 2.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Toggles between the full window and a borderless window the size of the button. The
        /// window counts as expanded when its height exceeds the button height plus 50, i.e. 98
        /// pixels with the 48-pixel button. A click while isMoving is set does nothing.
        /// </summary>
        private void btnShrinkExpand_Click(object sender, EventArgs e)
        {
            if (isMoving == true)
                return;

            // Hidden while border style, size and position change, and shown again at the end.
            this.Visible = false;

            //Collapse the window
            if (this.Height > btnShrinkExpand.Height + 50)
            {
                //Save the previous settings
                Properties.Settings.Default.WindowWidth = Width;
                Properties.Settings.Default.WindowHeight = Height;
                Properties.Settings.Default.WindowLeft = Left;
                Properties.Settings.Default.WindowTop = Top;
                Properties.Settings.Default.ShrinkButtonTopInPluginForm = btnShrinkExpand.Top;
                Properties.Settings.Default.MinimizePluginForm = true;

                // Reduce size
                FormBorderStyle = FormBorderStyle.None;
                // Width and height equal the button's, so only the button remains visible.
                Height = btnShrinkExpand.Height;
                Width = btnShrinkExpand.Width;

                // Set position to Top Left
                if (Properties.Settings.Default.SavedPositionsAndSizesAreValid == false)
                {
                    // Until an expand has stored valid positions, the collapsed window is placed
                    // where the button sat on screen: window top plus button top plus caption
                    // height and border width, e.g. 100 + 634 + 30 + 4 = 768. Without a host,
                    // fixed offsets of 30 and 4 pixels are added.
                    if (FormMainPanel != null)
                    {
                        Top = Properties.Settings.Default.WindowTop + Properties.Settings.Default.ShrinkButtonTopInPluginForm + FormMainPanel.SystemPars.CaptionHeight + FormMainPanel.SystemPars.BorderWidth;
                        Left = Properties.Settings.Default.WindowLeft + FormMainPanel.SystemPars.BorderWidth;
                    }
                    else     //For Debug
                    {
                        Top = Properties.Settings.Default.WindowTop + Properties.Settings.Default.ShrinkButtonTopInPluginForm + 30;
                        Left = Properties.Settings.Default.WindowLeft + 4;
                    }
                    // Stored so a later collapse can reuse this spot once positions are marked
                    // valid.
                    Properties.Settings.Default.MinimizedTop = Top;
                    Properties.Settings.Default.MinimizedLeft = Left;
                }
                else
                {
                    // Once positions are valid, the collapsed window returns to where it last was,
                    // including after a drag.
                    this.Top = Properties.Settings.Default.MinimizedTop;
                    this.Left = Properties.Settings.Default.MinimizedLeft;
                }
            }
            // Expand the window
            else
            {
                // The collapsed spot is saved before expanding, so the next collapse returns
                // there.
                Properties.Settings.Default.MinimizedTop = this.Top;
                Properties.Settings.Default.MinimizedLeft = this.Left;

                this.FormBorderStyle = FormBorderStyle.Sizable;
                // Set postion and size to previous values
                this.Top = Properties.Settings.Default.WindowTop;
                this.Left = Properties.Settings.Default.WindowLeft;
                this.Width = Properties.Settings.Default.WindowWidth;
                this.Height = Properties.Settings.Default.WindowHeight;
                // Restores the button's position inside the expanded form.
                btnShrinkExpand.Top = Properties.Settings.Default.ShrinkButtonTopInPluginForm;

                // From now on a collapse uses MinimizedTop and MinimizedLeft, and Load restores
                // the saved window size.
                Properties.Settings.Default.SavedPositionsAndSizesAreValid = true;
                Properties.Settings.Default.MinimizePluginForm = false;

            }
            this.Visible = true;
        }
        private void btnShrinkExpand_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Height > btnShrinkExpand.Height + 50)  //Only if the window is in collapse mode, else don't move when button is pressed
                return;

            // isMoving stays false until MouseMove sees more than 10 pixels of travel, so a plain
            // click still toggles.
            isMoving = false;
            startMoving = true;

            XOffset = e.X;
            YOffset = e.Y;
        }

        private void btnShrinkExpand_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears both drag flags.
            isMoving = false;
            startMoving = false;
        }

        /// <summary>
        /// Moves the window by the pointer's travel from the press point. Coordinates are relative
        /// to the button, which moves with the window, so each event adds only a delta; e.g. press
        /// at X 20, pointer now at X 35: Left grows by 15 and the pointer sits at X 20 of the
        /// button again.
        /// </summary>
        private void btnShrinkExpand_MouseMove(object sender, MouseEventArgs e)
        {
            //Only moved when position was changed more than 10 pixel
            if ((Math.Abs(e.X - XOffset) > 10 && startMoving) || (Math.Abs(e.Y - YOffset) > 10 && startMoving))
            {
                isMoving = true;
            }

            if (isMoving == false)
                return;

            this.Left = Left + e.X - XOffset;
            this.Top = Top + e.Y - YOffset;
        }
        private void lbBackupPath_MouseHover(object sender, EventArgs e)
        {
            // The label may show a shortened path; the tooltip gives the full one.
            tooltip.Show(generalSettings.BackupPath, lbBackupPath);
        }

        private void lbBackupPath_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(lbBackupPath);
        }

        /// <summary>
        /// Points the host's on-screen keyboard at the clicked text box so its keys type there.
        /// </summary>
        private void textBox_Clicked(object sender, EventArgs e)
        {
            if (TouchKey != null)
            {
                TouchKey.ActiveInput = (TextBox)sender;
            }
        }

        /// <summary>
        /// Re-reads the host's user level; without a host, holds the level at 5.
        /// </summary>
        private void CheckUserlevel()
        {
            if (FormMainPanel != null)
            {
                SetUserlevel(FormMainPanel.touchNaviControl1.UserLevel);
            }
            else
            {
                if (currUserLevel != 5)
                {
                    SetUserlevel(5);
                }
            }
        }

        /// <summary>
        /// Below level 2 every settings control is disabled, the form is hidden, and FormClosing
        /// will refuse to close. At 2 or above the controls are enabled, the schedule controls only
        /// when rbTime is checked; the accept and discard buttons are left alone there because they
        /// follow pending edits. The logging box is enabled in both cases.
        /// </summary>
        private void SetUserlevel(int userLevel)
        {
            if (userLevel < 2)
            {
                btBackupNow.Enabled = false;
                btSelectBackupPath.Enabled = false;
                cbDigiOut1.Enabled = false;
                cbDigiOut2.Enabled = false;
                chkDoLogging.Enabled = true;
                rbManuell.Enabled = false;
                rbSPS.Enabled = false;
                rbTime.Enabled = false;
                cbTimeMode.Enabled = false;
                cbDay.Enabled = false;
                tbTime.Enabled = false;
                chkStartMinimized.Enabled = false;
                buttonCancel.Enabled = false;
                btSetChanges.Enabled = false;
                btCancel.Enabled = false;
                // Only the window is hidden; the timer keeps running, so scheduled and SPS-started
                // runs continue.
                Visible = false;
            }
            else
            {
                btBackupNow.Enabled = true;
                btSelectBackupPath.Enabled = true;
                cbDigiOut1.Enabled = true;
                cbDigiOut2.Enabled = true;
                chkDoLogging.Enabled = true;
                rbManuell.Enabled = true;
                rbSPS.Enabled = true;
                rbTime.Enabled = true;
                if (rbTime.Checked == true)
                {
                    cbTimeMode.Enabled = true;
                    cbDay.Enabled = true;
                    tbTime.Enabled = true;
                }
                else
                {
                    cbTimeMode.Enabled = false;
                    cbDay.Enabled = false;
                    tbTime.Enabled = false;
                }
                chkStartMinimized.Enabled = true;
                buttonCancel.Enabled = true;
                Visible = true;
            }
            // Stored last, so the timer stops calling CheckUserlevel until the host's level
            // changes again.
            currUserLevel = userLevel;
        }

        /// <summary>
        /// Rebuilds DeviceList from the host's device workers, or from the single Device without a
        /// host. Returns 0 on success and -1 after logging and counting an error; the run methods
        /// skip copying on -1.
        /// </summary>
        private int UpdateDeviceList()
        //Aktualisiert die MP85 Geräteliste
        {
            try
            {
                DeviceList.Clear();
                if (FormMainPanel == null)
                {
                    DeviceList.Add(Device);
                }
                else
                {
                    for (int devIndex = 0; devIndex < FormMainPanel.userControlMULTIMonitor1.DeviceWorkers.Count; devIndex++)
                    {
                        DeviceList.Add(FormMainPanel.userControlMULTIMonitor1.DeviceWorkers[devIndex].Device);
                    }    
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Counted so a failed refresh turns the error lamp red after the run.
                processErrCounter++;
                logFile.SetErrorMsg(this.Name, "UpdateDeviceList", ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Appends one colored line: text inserted as the selection at the caret takes
        /// SelectionColor and the caret moves past it, so successive calls add lines in order.
        /// Refresh repaints at once because runs execute on the UI thread.
        /// </summary>
        private void WriteStatusText(string text, Color color)
        {
            rtbStatus.SelectionColor = color;
            rtbStatus.SelectedText = text + Environment.NewLine;
            _StatusLinesCount++;
            rtbStatus.ScrollToCaret();
            rtbStatus.Refresh();
        }

        /// <summary>
        /// Clears the log text and sets the lamps to idle; the active lamp stays red until
        /// StartBackupTimer turns it green. DoEvents lets the colors paint at once.
        /// </summary>
        private void ResetStatus()
        {
            rtbStatus.Clear();
            plStatus_Active.BackColor = Color.Red;
            plStatus_Backup.BackColor = Color.Lime;
            plStatus_Error.BackColor = Color.Lime;
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the text and both lamps and zeroes processErrCounter at the start of each run, so
        /// the error lamp afterwards reflects only that run.
        /// </summary>
        private void ClearBackupStatus()
        {
            rtbStatus.Clear();
            plStatus_Backup.BackColor = Color.Lime;
            plStatus_Error.BackColor = Color.Lime;
            processErrCounter = 0;
            Application.DoEvents();
        }

        /// <summary>
        /// Steps the bar by one and draws the percentage onto it, e.g. value 3 of maximum 12 gives
        /// (3/12)*100 = 25%. The text is drawn straight onto the bar's surface, which its next
        /// repaint replaces.
        /// </summary>
        private void ProgressBarBackup_INCpercent()
        {
            if (progressBarBackup.Value + 1 <= progressBarBackup.Maximum)
            {
                progressBarBackup.Value++;
                int percent = (int)(((double)progressBarBackup.Value / (double)progressBarBackup.Maximum) * 100);
                progressBarBackup.CreateGraphics().DrawString(percent.ToString()+"%", new Font("Arial", (float)8.25, FontStyle.Regular), Brushes.Black, new PointF(progressBarBackup.Width / 2 - 10, progressBarBackup.Height / 2 - 7));
            }

        }
        /// <summary>
        /// Steps the bar by one without passing Maximum; BackupMmcFiles sets Maximum to the file
        /// count, so the last file fills the bar.
        /// </summary>
        private void ProgressBarBackup_INC()
        {
            if (progressBarBackup.Value + 1 <= progressBarBackup.Maximum)
            {
                progressBarBackup.Value++;
            }
        }


        /// <summary>
        /// Commits pending edits. A bad time text aborts with a warning and leaves the edits
        /// pending; otherwise both settings objects are accepted, the controls redrawn, the buttons
        /// disabled, the next due time recomputed and the settings saved.
        /// </summary>
        private void btSetChanges_Click(object sender, EventArgs e)
        {
            if (CheckTbTimeInput() == false)
                return;

            ChangeTime();
            generalSettings.AcceptChanges(true);
            controlMode.AcceptChanges(true);
            // Runs before the buttons are disabled, because CbSelectTimeMode and CbSelectDay
            // inside it call DoSettingsChanged.
            RefreshSettings();
            btSetChanges.Enabled = false;
            btCancel.Enabled = false;
            SetNextBackupDateTime();
            if (TouchKey != null)
            {
                TouchKey.Visible = false;
            }
            SavePropertiesSettings();
        }

        /// <summary>
        /// Reverts pending edits with AcceptChanges(false) on both settings objects and redraws the
        /// controls from them; the buttons are disabled after RefreshSettings for the same reason
        /// as in btSetChanges_Click.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            generalSettings.AcceptChanges(false);
            controlMode.AcceptChanges(false);
            RefreshSettings();
            btSetChanges.Enabled = false;
            btCancel.Enabled = false;
            if (TouchKey != null)
            {
                TouchKey.Visible = false;
            }
        }

        /// <summary>
        /// Marks pending edits by enabling accept and discard.
        /// </summary>
        private void DoSettingsChanged()
        {
            btSetChanges.Enabled = true;
            btCancel.Enabled = true;
        }

        /// <summary>
        /// Redraws all settings controls from the settings objects with ignoreEvents set, so the
        /// combo-box, text and check-box handlers do not write back. The radio handlers do not test
        /// ignoreEvents; they read which button is checked and set controlMode.Mode from it.
        /// </summary>
        private void RefreshSettings()
        {
            ignoreEvents = true;
            lbBackupPath.Text = CutPathLen(generalSettings.BackupPath, lbBackupPath);
            // Index is the port number minus 1, matching the four items of Fill_CbDigiOut1.
            cbDigiOut1.SelectedIndex = (int)generalSettings.Out1 -1;
            cbDigiOut2.SelectedIndex = (int)generalSettings.Out2 -1;
            DisplayTime(controlMode.Time);
            if (controlMode.Mode == cControlMode.eMode.SPS)
            {
                rbSPS.Checked = true;
            }
            else if (controlMode.Mode == cControlMode.eMode.Time)
            {
                rbTime.Checked = true;
            }
            else
            {
                rbManuell.Checked = true;
            }
            CbSelectTimeMode(controlMode.TimeMode);
            CbSelectDay(controlMode.Day);
            DisplayTime(controlMode.Time);

            if (generalSettings.StartMinimized)
            {
                chkStartMinimized.CheckState = CheckState.Checked;
            }
            else
            {
                chkStartMinimized.CheckState = CheckState.Unchecked;
            }
            ignoreEvents = false;
        }

        /// <summary>
        /// Copies the box into generalSettings.StartMinimized; Shown collapses the window only
        /// after the value has been accepted and saved.
        /// </summary>
        private void chkStartMinimized_CheckedChanged(object sender, EventArgs e)
        {
            if (formLoading || ignoreEvents)
                return;

            if (chkStartMinimized.CheckState == CheckState.Checked)
            {
                generalSettings.StartMinimized = true;
            }
            else
            {
                generalSettings.StartMinimized = false;
            }
            DoSettingsChanged();
        }

        /// <summary>
        /// Lets generalSettings pick a folder; an empty return counts as no new choice and the
        /// current path is shown again. The label is updated in every case, but only a user action
        /// marks a pending edit.
        /// </summary>
        private void btSelectBackupPath_Click(object sender, EventArgs e)
        {
            string s = generalSettings.SetBackupFolder();
            if (s.Length > 0)
            {
                lbBackupPath.Text = CutPathLen(s, lbBackupPath);
            }
            else
            {
                lbBackupPath.Text = CutPathLen(generalSettings.BackupPath, lbBackupPath);
            }
            if (formLoading || ignoreEvents)
                return;
            DoSettingsChanged();
        }

        /// <summary>
        /// Shared by both port boxes: the sender's Name decides whether Out1 (start bit) or Out2
        /// (running bit) takes the selected item's Id as port number.
        /// </summary>
        private void cbDigiOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoading || ignoreEvents)
                return;

            ComboBox cb = ((ComboBox)sender);
            cboItem item = (cboItem)cb.SelectedItem;

            switch (cb.Name)
            {
                case "cbDigiOut1":
                    generalSettings.Out1 = (cGeneralSettings.eDigitalOutPort)item.Id;
                    break;
                case "cbDigiOut2":
                    generalSettings.Out2 = (cGeneralSettings.eDigitalOutPort)item.Id;
                    break;
                default:
                    break;
            }
            DoSettingsChanged();
        }

        private void Fill_CbDigiOut1()
        {
            cbDigiOut1.Items.Clear();
            cbDigiOut1.Items.Add(new cboItem(1, "OUT 1"));
            cbDigiOut1.Items.Add(new cboItem(2, "OUT 2"));
            cbDigiOut1.Items.Add(new cboItem(3, "OUT 3"));
            cbDigiOut1.Items.Add(new cboItem(4, "OUT 4"));
            // The list index is the port number - 1. OUT5 to OUT8 have no entry, and
            // ReadPropertiesSettings takes only ports 1 to 4.
            cbDigiOut1.SelectedIndex = (int)generalSettings.Out1 -1;
        }
        /// <summary>
        /// Same four ports as Fill_CbDigiOut1, selected from Out2.
        /// </summary>
        private void Fill_CbDigiOut2()
        {
            cbDigiOut2.Items.Clear();
            cbDigiOut2.Items.Add(new cboItem(1, "OUT 1"));
            cbDigiOut2.Items.Add(new cboItem(2, "OUT 2"));
            cbDigiOut2.Items.Add(new cboItem(3, "OUT 3"));
            cbDigiOut2.Items.Add(new cboItem(4, "OUT 4"));
            cbDigiOut2.SelectedIndex = (int)generalSettings.Out2 -1;
        }

        /// <summary>
        /// Shared by the three mode buttons. It runs for the button being unchecked as well as the
        /// one being checked and reads all three states, so each call sets the mode of the button
        /// currently checked.
        /// </summary>
        private void rbControlMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rbManuell.Checked)
            {
                SwitchControlMode(cControlMode.eMode.Manually);
            }
            else if (rbSPS.Checked)
            {
                SwitchControlMode(cControlMode.eMode.SPS);
            }
            else if (rbTime.Checked)
            {
                SwitchControlMode(cControlMode.eMode.Time);
            }
        }

        /// <summary>
        /// Stores the mode, enables the schedule controls only for Time, and marks a pending edit
        /// except while loading. The stored mode takes effect at once: the next tick checks
        /// controlMode.Mode even before the change is accepted.
        /// </summary>
        private void SwitchControlMode(cControlMode.eMode cMode)
        {
            switch (cMode)
            {
                case cControlMode.eMode.Manually:
                    controlMode.Mode = cControlMode.eMode.Manually;
                    EnableTimeModeControls(false);
                    break;
                case cControlMode.eMode.SPS:
                    controlMode.Mode = cControlMode.eMode.SPS;
                    EnableTimeModeControls(false);
                    break;
                case cControlMode.eMode.Time:
                    controlMode.Mode = cControlMode.eMode.Time;
                    EnableTimeModeControls(true);
                    break;
                default:
                    break;
            }
            if(!formLoading)
            {
                DoSettingsChanged();
            }
        }

        /// <summary>
        /// Enables or disables the schedule controls and shows the next-run label only in Time
        /// mode. The weekday box stays off for Id 1, the daily mode, which needs no day. cbTimeMode
        /// must hold a selection before this runs with true, since its SelectedItem is cast and
        /// read.
        /// </summary>
        private void EnableTimeModeControls(bool mode)
        {
            cbTimeMode.Enabled = mode;
            tbTime.Enabled = mode;
            if (mode)
            {
                if (((cboItem)(cbTimeMode.SelectedItem)).Id == 1)
                {
                    cbDay.Enabled = false;
                }
                else
                {
                    cbDay.Enabled = true;
                }
            }
            else
            {
                cbDay.Enabled = mode;
            }
            if(mode)
            {
                lbNextBackup.Visible = true;
            }
            else
            {
                lbNextBackup.Visible = false;
            }
        }

        /// <summary>
        /// Monday comes first and Sunday last, each with its DayOfWeek number as Id (Sunday = 0),
        /// so cbDay_SelectedIndexChanged casts the Id straight to DayOfWeek and list positions
        /// differ from Ids.
        /// </summary>
        private void Fill_CbDay()
        {
            cbDay.Items.Clear();
            cbDay.Items.Add(new cboItem(1, "Montag"));
            cbDay.Items.Add(new cboItem(2, "Dienstag"));
            cbDay.Items.Add(new cboItem(3, "Mittwoch"));
            cbDay.Items.Add(new cboItem(4, "Donnerstag"));
            cbDay.Items.Add(new cboItem(5, "Freitag"));
            cbDay.Items.Add(new cboItem(6, "Samstag"));
            cbDay.Items.Add(new cboItem(0, "Sonntag"));
            CbSelectDay(controlMode.Day);
        }
        /// <summary>
        /// Finds the item whose Id equals controlMode.Day and selects it, e.g. Sunday (0) is at
        /// index 6 and Monday (1) at index 0; with no match index 0 is used. Outside loading it
        /// also marks a pending edit.
        /// </summary>
        private void CbSelectDay(DayOfWeek wday)
        {
            int idx = 0;
            foreach (cboItem item in cbDay.Items)
            {
                if (item.Id == (int)controlMode.Day)
                {
                    idx = cbDay.Items.IndexOf(item);
                }

            }
            if (idx < 0)
            {
                idx = 0;
            }
            cbDay.SelectedIndex = idx;
            if (formLoading == false)
            {
                DoSettingsChanged();
            }
        }

        /// <summary>
        /// Ids 1 to 3 are cast straight to eTimeMode by cbTimeMode_SelectedIndexChanged.
        /// </summary>
        private void Fill_CbTimeMode()
        {
            cbTimeMode.Items.Clear();
            cbTimeMode.Items.Add(new cboItem(1, "Täglich"));
            cbTimeMode.Items.Add(new cboItem(2, "Wöchentlich"));
            cbTimeMode.Items.Add(new cboItem(3, "Monatlich"));
            CbSelectTimeMode(controlMode.TimeMode);
        }
        /// <summary>
        /// Selects the item whose Id equals controlMode.TimeMode, index 0 when none matches, and
        /// marks a pending edit outside loading.
        /// </summary>
        private void CbSelectTimeMode(cControlMode.eTimeMode tMode)
        {
            int idx = 0;
            foreach (cboItem item in cbTimeMode.Items)
            {
                if (item.Id == (byte)controlMode.TimeMode)
                {
                    idx = cbTimeMode.Items.IndexOf(item);
                }

            }
            if (idx < 0)
            {
                idx = 0;
            }
            cbTimeMode.SelectedIndex = idx;
            if (formLoading == false)
            {
                DoSettingsChanged();
            }
        }

        /// <summary>
        /// Stores the chosen time mode and enables the weekday box for every Id but 1 (daily). The
        /// due time itself is recomputed only on accept.
        /// </summary>
        private void cbTimeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoading || ignoreEvents)
                return;

            cboItem item = (cboItem)cbTimeMode.SelectedItem;
            controlMode.TimeMode = (cControlMode.eTimeMode)(byte)item.Id;
            if (item.Id == 1)
            {
                cbDay.Enabled = false;
            }
            else
            {
                cbDay.Enabled = true;
            }
            DoSettingsChanged();
        }

        private void cbDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoading || ignoreEvents)
                return;

            // The Id is the DayOfWeek number, so the cast needs no lookup.
            cboItem item = (cboItem)cbDay.SelectedItem;
            controlMode.Day = (DayOfWeek)item.Id;
            DoSettingsChanged();
        }

        private void tbTime_Click(object sender, EventArgs e)
        {
            if (TouchKey != null)
            {
                TouchKey.ActiveInput = (TextBox)sender;
            }
        }
        /// <summary>
        /// Lets through character codes 48 to 58, the digits 0-9 and the colon, plus Backspace;
        /// every other typed key is swallowed. KeyPress sees typed characters only, and
        /// CheckTbTimeInput validates the whole text before it is used.
        /// </summary>
        private void tbTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txBox = ((TextBox)sender);
            int kpa = (int)e.KeyChar;
            if ((kpa >= 48) && (kpa <= 58))
            {
                e.Handled = false;
            }
            else if (kpa == (int)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any edit of the time marks a pending change; the text is validated only on accept.
        /// </summary>
        private void tbTime_TextChanged(object sender, EventArgs e)
        {
            if (formLoading == true || ignoreEvents == true)
            {
                return;
            }
            DoSettingsChanged();
        }

        /// <summary>
        /// Accepts text split at ':' whose first two parts convert to hours 0-23 and minutes 0-59,
        /// e.g. "7:05" passes and "24:00" fails. Text with no colon fails when sline[1] is read,
        /// caught as a failure; parts after a second colon are ignored. On failure a warning is
        /// shown and false returned.
        /// </summary>
        private bool CheckTbTimeInput()
        {
            bool retBool = false;
            try
            {
                string[] sline = tbTime.Text.Split(":".ToArray());
                int TbHrs = Convert.ToInt32(sline[0]);
                int TbMin = Convert.ToInt32(sline[1]);

                if (TbHrs < 0 || TbHrs > 23 || TbMin < 0 || TbMin > 59)
                {
                    retBool = false;
                }
                else
                {
                    retBool = true;
                }
            }
            catch (Exception)
            {
                retBool = false;
            }

            if(retBool == false)
            {
                MessageBox.Show("Üngültige Zeiteingabe", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return retBool;
        }

        /// <summary>
        /// Puts the hour and minute from the text box into controlMode.Time, keeping its date part,
        /// then redraws the box, e.g. "7:5" becomes 07:05. Text that fails to parse shows an error
        /// and leaves the stored time unchanged.
        /// </summary>
        private void ChangeTime()
        {
            try
            {
                string[] sline = tbTime.Text.Split(":".ToArray());
                int TbHrs = Convert.ToInt32(sline[0]);
                int TbMin = Convert.ToInt32(sline[1]);
                controlMode.Time = new DateTime(controlMode.Time.Year, controlMode.Time.Month, controlMode.Time.Day, TbHrs, TbMin, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in ChangeTime:\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DisplayTime(controlMode.Time);
        }
        private void DisplayTime(DateTime dtime)
        {
            // Two-digit 24-hour form, the same shape CheckTbTimeInput parses.
            string s = dtime.ToString("HH:mm");
            tbTime.Text = s;
        }

        /// <summary>
        /// Sets the poll interval to 2000 ms, replacing the 200 ms set in InitializeComponent,
        /// starts the timer and turns the active lamp green.
        /// </summary>
        private void StartBackupTimer()
        {
            Application.DoEvents();
            timer1.Interval = 2000;
            timer1.Enabled = true;
            plStatus_Active.BackColor = Color.Lime;
            plStatus_Backup.BackColor = Color.Lime;
        }
       
        /// <summary>
        /// Stops polling; the active lamp turns red and the grey backup lamp shows that no run can
        /// start.
        /// </summary>
        private void StopBackupTimer()
        {
            timer1.Enabled = false;
            plStatus_Active.BackColor = Color.Red;
            plStatus_Backup.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Poll step: follows the host's user level and, except in manual mode, checks for a due
        /// run. The timer is off during the work because runs call Application.DoEvents, which
        /// could otherwise deliver another Tick and start a second run inside the first. Exceptions
        /// are dropped so the timer is re-enabled in every case.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            try
            {
                if (FormMainPanel != null && FormMainPanel.touchNaviControl1.UserLevel != currUserLevel)
                {
                    CheckUserlevel();
                }

                if (controlMode.Mode != cControlMode.eMode.Manually)
                {
                    CheckForBackup();
                }
            }
            catch (Exception)
            {
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Lists the files on the device's card below the configured MMC path, one folder level
        /// deep. Returns 0 with files; 1 when not connected (not counted) or when nothing was found
        /// (counted as an error); -1 on an exception, also counted.
        /// </summary>
        private int ReadMMC(SELDAVIK.MP85AToolkit.MP85 device, out List<string> fileList)
        {
            string mmcPath = Properties.Settings.Default.DefMMCPath;
            string[] mmcFolders, mmcFiles;
            string strpth = String.Empty;
            fileList = new List<string>();    //for the file list what's returned by this methode
            string curFile = String.Empty;

            try
            {
                WriteStatusText("Lese Backup informationen!", Color.Black);
                if(!device.IsConnected)
                {
                    return 1;       //geräet nicht verbunden
                }
                strpth = mmcPath;

                device.ProcessFiles.MMC.ListDirectory(strpth + "\\*.*", out mmcFolders);
                foreach (string fldr in mmcFolders)
                {
                    // The path is reset per entry, so one folder's path does not carry into the
                    // next entry.
                    strpth = mmcPath;
                    if (String.Compare(fldr, "..") != 0 && String.Compare(fldr, ".") != 0 && fldr.Length > 0 && fldr.IndexOf("\0") < 0)
                    {
                        // A top-level name with a dot is taken as a file, one without as a folder
                        // whose entries are all added; "." , "..", empty names and names holding a
                        // NUL are skipped at both levels.
                        if (fldr.Contains("."))
                        {
                            logFile.SetInfoMsg("Read MMC Folders: ", fldr);
                            curFile = Path.Combine(strpth, fldr);
                            fileList.Add(curFile);
                        }
                        else
                        {
                            strpth = Path.Combine(strpth, fldr);
                            device.ProcessFiles.MMC.ListDirectory(strpth + "\\*.*", out mmcFiles);
                            foreach (string pth in mmcFiles)
                            {
                                if (String.Compare(pth, "..") != 0 && String.Compare(pth, ".") != 0 && pth.Length > 0 && pth.IndexOf("\0") < 0)
                                {
                                    logFile.SetInfoMsg("Read MMC Files: ", pth);
                                    curFile = Path.Combine(strpth, pth);
                                    fileList.Add(curFile);
                                }
                            }
                        }
                    }
                }

                // An empty card counts as an error, unlike an unconnected device.
                if (fileList.Count == 0)
                {
                    processErrCounter++;
                    logFile.SetErrorMsg(this.Name, "Read MMC > Device: " + device.IPAddress.ToString(), "Keine daten auf MMC nicht gefunden!");
                    return 1;   //Dateien nicht gefunden!
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                processErrCounter++;
                logFile.SetErrorMsg(this.Name, "Read MMC > Device: " + device.IPAddress.ToString(), ex.Message);
                return -1;
            }

        }

        /// <summary>
        /// Copies each listed file into a folder below the run's target directory that mirrors the
        /// file's folder, then sets the copy's creation time from the file date the device reports.
        /// Returns 0 on success, 1 when not connected, 2 when the target directory could not be
        /// made, and -1 on the first exception, which ends the loop.
        /// </summary>
        private int BackupMmcFiles(SELDAVIK.MP85AToolkit.MP85 device, List<string> fileList)
        {
            string dupth = String.Empty;
            progressBarBackup.Maximum = fileList.Count;
            progressBarBackup.Minimum = 0;
            progressBarBackup.Value = 0;
            try
            {
                WriteStatusText("Sichere MMC Daten!", Color.Black);
                if (!device.IsConnected)
                {
                    return 1;       //geräet nicht verbunden
                }
                // Made once per device and run; every file of this run goes below it.
                string baseDestinationPath = GetTargetDir(device.Name, device.IPAddress.ToString());
                if (baseDestinationPath.Length <= 0)
                {
                    processErrCounter++;
                    logFile.SetErrorMsg(this.Name, "Backup MMC files > Device: " + device.IPAddress.ToString(), "Sicherungsverzeichnis konnte nicht erstellt werden!");
                    return 2;  //Sicherungsverzeichnis konnte nicht erstellt werden!
                }

                foreach (string pth in fileList)
                {
                    ProgressBarBackup_INC();
                    // Plain concatenation: the base directory is followed directly by the file's
                    // folder path as the list holds it.
                    dupth = baseDestinationPath + Path.GetDirectoryName(pth);
                    if(!Directory.Exists(dupth))
                    {
                        // Made per file folder when missing; CreateDirectory also creates missing
                        // parent folders.
                        Directory.CreateDirectory(dupth);
                    }

                    if (String.Compare(pth, "..") != 0 && String.Compare(pth, ".") != 0)
                    {
                        logFile.SetInfoMsg(this.Name, "Backup MMC file: " + pth + " >> Path: " + dupth);
                        device.ProcessFiles.MMC.GetFile(dupth, pth);

                        // The device's file-date value is read right after the transfer and
                        // decoded as a DOS date and time.
                        uint dateTime = device.Connection.ReadSDO(SELDAVIK.MP85AToolkit.MMC.SDO_FILEDATE); 
                        DateTime origDateTime = getDateTimeFormSDO_FILEDATE(dateTime);
                        File.SetCreationTime(dupth + "\\" + Path.GetFileName(pth), origDateTime);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                processErrCounter++;
                logFile.SetErrorMsg(this.Name, "Backup MMC files > Device: " + device.IPAddress.ToString(), ex.Message);
                return -1;
            }

        }

        /// <summary>
        /// Builds and creates BackupPath\&lt;device name&gt;_[nnn]\&lt;current time as
        /// yyyyMMddHHmm&gt;, where nnn is the last IP octet padded to three digits, e.g. a device
        /// "Press" at an address ending in .12 gives Press_[012]. Any failure is counted and logged
        /// and returns an empty string, which BackupMmcFiles turns into code 2.
        /// </summary>
        private string GetTargetDir(string deviceName, string IPAdrr)
        {
            DateTime dt = DateTime.Now;
            try
            {
                string devIP = IPAdrr.Split('.')[3];
                switch (devIP.Length)
                {
                    case 1:
                        devIP = "[00" + devIP + "]";
                        break;
                    case 2:
                        devIP = "[0" + devIP + "]";
                        break;
                    default:
                        devIP = "[" + devIP + "]";
                        break;
                }

                string subFolderName = deviceName + "_" + devIP;
                string pth = Path.Combine(generalSettings.BackupPath, subFolderName);
                pth = pth + "\\" + dt.ToString("yyyyMMddHHmm");
                // File.Exists is false for a directory, so CreateDirectory runs each time; it
                // leaves an existing folder as is, so two runs in the same minute share one
                // folder.
                if (!File.Exists(pth))
                {
                    Directory.CreateDirectory(pth);
                }
                return pth;
            }
            catch (Exception ex)
            {
                processErrCounter++;
                logFile.SetErrorMsg(this.Name, "GetTargetDir", ex.Message);
                return String.Empty;
            }
        }

        /// <summary>
        /// Splits the 32-bit value into a DOS date word and time word and builds a DateTime from
        /// their fields. Field values outside DateTime's range, such as month 0, make the
        /// constructor throw, which BackupMmcFiles catches.
        /// </summary>
        DateTime getDateTimeFormSDO_FILEDATE(UInt32 FILEDATETIME)
        {
            UInt16 dos_date;
            UInt16 dos_time;
            UInt16 year, month, day, hours, minutes, seconds;

            // Division by 65536 is a shift right by 16; the subtraction keeps the low 16 bits,
            // e.g. 0x12346410 gives date word 0x1234 and time word 0x6410.
            dos_date = (UInt16)(FILEDATETIME / 65536);
            dos_time = (UInt16)(FILEDATETIME - ((Int32)dos_date * 65536));

            // The year counts from 1980 in bits 15-9, the month is in bits 8-5 and the day in bits
            // 4-0.
            year = (UInt16)(1980 + ((dos_date & 0xFE00) >> 9));
            month = (UInt16)(((dos_date & 0x01E0) >> 5) & 0x0F);
            day = (UInt16)((dos_date & 0x001F) >> 0);

            // Bits 15-11 are the hour and bits 10-5 the minute. The five low bits count
            // two-second steps.
            hours = (UInt16)(((dos_time & 0xF800) >> 11) & 0x1F);
            minutes = (UInt16)(((dos_time & 0x07E0) >> 5) & 0x3F);
            // E.g. time word 0x6410 gives hour 12, minute 32 and 16 steps, so 12:32:32.
            seconds = (UInt16)((dos_time & 0x001F) * 2);

            return new DateTime(year, month, day, hours, minutes, seconds);
        }
        #endregion

        /// <summary>
        /// Runs all devices on the UI thread with polling paused, sets the error lamp from
        /// processErrCounter, then returns the timer to its earlier state.
        /// </summary>
        private void btBackupNow_Click(object sender, EventArgs e)
        {
            bool tReset = timer1.Enabled;
            timer1.Enabled = false;
            logFile.SetInfoMsg("MMC Backup", " Sicherung manuell gestartet ");
            RunMmcBackup_Manualy();
            if (processErrCounter != 0)
            {
                plStatus_Error.BackColor = Color.Red;
            }
            else
            {
                plStatus_Error.BackColor = Color.Lime;
            }
            plStatus_Backup.BackColor = Color.Lime;
            Application.DoEvents();
            timer1.Enabled = tReset;
        }

        #region MMC Backup: Functions

        /// <summary>
        /// SPS mode backs up each device whose start bit is set. Time mode runs all devices once
        /// the clock, cut to whole minutes, reaches CurrBackupDateTime; that run moves
        /// CurrBackupDateTime forward, so the following ticks do not repeat it.
        /// </summary>
        private void CheckForBackup()
        {
            if (controlMode.Mode == cControlMode.eMode.SPS)
            {
                foreach(SELDAVIK.MP85AToolkit.MP85 dev in DeviceList)
                {
                    // The start bit is cleared when its backup starts, so one request gives one
                    // backup. Negative results (not connected, no valid port) count as no start.
                    if (GetDigitalOut_BackupStartFlag(dev) > 0)
                    {
                        SetDigitalOut_SPSBackupFlag(dev, enumDigitalOut_SetMode.ResetOutputBit);
                        RunMmcBackup_SPScontrolled(dev);
                        if (processErrCounter != 0)
                        {
                            plStatus_Error.BackColor = Color.Red;
                        }
                        else
                        {
                            plStatus_Error.BackColor = Color.Lime;
                        }
                        plStatus_Backup.BackColor = Color.Lime;
                        this.Refresh();
                        Application.DoEvents();
                    }
                }
            }
            else   //Timer controlmode
            {
                // The test is <= rather than ==, so a tick that comes late, past the due minute,
                // still starts the run.
                DateTime dt = ResetDateTimeSeconds(DateTime.Now);   //Set to actually time
                if (controlMode.CurrBackupDateTime.CompareTo(dt) <= 0)
                {
                    RunMmcBackup_TimeControlled();
                    if (processErrCounter != 0)
                    {
                        plStatus_Error.BackColor = Color.Red;
                    }
                    else
                    {
                        plStatus_Error.BackColor = Color.Lime;
                    }
                    plStatus_Backup.BackColor = Color.Lime;
                    this.Refresh();
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Backs up one device: returns 1 if not connected and 2 unless its state has the StandBy
        /// or Run bit, in both cases leaving its outputs alone. Otherwise it raises the running bit
        /// (Out2), runs BackupMMC, writes success or failure with the start time, lowers the bit
        /// again and returns BackupMMC's code.
        /// </summary>
        private int DoMmcBackup(SELDAVIK.MP85AToolkit.MP85 device)
        {
            progressBarBackup.Value = 0;
            if (!device.IsConnected)
            {
                WriteStatusText("MP85: nicht verbunden!", Color.Red);
                logFile.SetInfoMsg("MMC Backup", " MP85: ?? nicht verbunden!");
                return 1;
            }

            // State is a bit set; either StandBy or Run alone is enough to go on.
            if ((device.Process.State & SELDAVIK.MP85AToolkit.enState.StandBy) != SELDAVIK.MP85AToolkit.enState.StandBy && (device.Process.State & SELDAVIK.MP85AToolkit.enState.Run) != SELDAVIK.MP85AToolkit.enState.Run)
            {
                WriteStatusText("MP85: " + device.IPAddress.ToString() + " nicht bereit!", Color.Red);
                logFile.SetInfoMsg("MMC Backup", " MP85: " + device.IPAddress.ToString() + " nicht bereit!");
                return 2;
            }

            DateTime dt = DateTime.Now;
            SetDigitalOut_BackupRunningFlag(device, enumDigitalOut_SetMode.SetOutputBit);
            WriteStatusText("MP85: "+device.IPAddress.ToString()+" MMC Sicherung aktiv. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
            logFile.SetInfoMsg("MMC Backup", "MP85: " + device.IPAddress.ToString() + " MMC Sicherung aktiv. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
            int retval = BackupMMC(device);
            if(retval != 0)
            {
                WriteStatusText("MP85: " + device.IPAddress.ToString() + " MMC Sicherung fehlgeschlagen. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Red);
                logFile.SetInfoMsg("MMC Backup", "MP85: " + device.IPAddress.ToString() + " MMC Sicherung fehlgeschlagen. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
            }
            else
            {
                WriteStatusText("MP85: " + device.IPAddress.ToString() + " MMC Sicherung erfolgreich beendet. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
                logFile.SetInfoMsg("MMC Backup", "MP85: " + device.IPAddress.ToString() + " MMC Sicherung erfolgreich beendet " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
            }
            SetDigitalOut_BackupRunningFlag(device, enumDigitalOut_SetMode.ResetOutputBit);

            return retval;
        }

        /// <summary>
        /// Manual run for all devices: raises each device's running bit, waits 3 seconds, backs up
        /// each device in turn and finally clears all running bits. Thread.Sleep blocks the UI
        /// thread for those 3 seconds.
        /// </summary>
        private void RunMmcBackup_Manualy()
        {
            ClearBackupStatus();
            plStatus_Backup.BackColor = Color.Yellow;
            progressBarBackup.Visible = true;
            Refresh();
            DateTime dt = DateTime.Now;
            WriteStatusText("MMC Sicherung aller MP85 gestartet. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
            logFile.SetInfoMsg("MMC Backup", "Sicherung aller MP85 gestartet. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));

            if (UpdateDeviceList() == 0)
            {
                foreach (SELDAVIK.MP85AToolkit.MP85 dev in DeviceList)
                {
                    SetDigitalOut_BackupRunningFlag(dev, enumDigitalOut_SetMode.SetOutputBit);
                }
                Application.DoEvents();
                // The wait lies between raising all running bits and the first copy; DoEvents
                // first lets the status paint.
                Thread.Sleep(3000);

                foreach (SELDAVIK.MP85AToolkit.MP85 dev in DeviceList)
                {
                    // Return codes are not checked here; failures appear in the status text and in
                    // processErrCounter.
                    DoMmcBackup(dev);
                }

                // DoMmcBackup already lowers each device's bit when it finishes; this pass clears
                // any left set.
                foreach(SELDAVIK.MP85AToolkit.MP85 dev in DeviceList)
                {
                    SetDigitalOut_BackupRunningFlag(dev, enumDigitalOut_SetMode.ResetOutputBit);
                }
                Application.DoEvents();
            }
            // Set once the loop ends, at minute precision, and stored with the settings on the
            // next save.
            lastBackupDateTime = ResetDateTimeSeconds(DateTime.Now);
            progressBarBackup.Visible = false;
            WriteStatusText("MMC Sicherung beendet. " + lastBackupDateTime.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
            logFile.SetInfoMsg("MMC Backup", "Sicherung beendet. " + lastBackupDateTime.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
        }

        /// <summary>
        /// Run started from the start bit of one device; the list refresh must succeed before that
        /// device is copied.
        /// </summary>
        private void RunMmcBackup_SPScontrolled(SELDAVIK.MP85AToolkit.MP85 device)
        {
            ClearBackupStatus();
            plStatus_Backup.BackColor = Color.Yellow;
            progressBarBackup.Visible = true;
            Refresh();
            DateTime dt = DateTime.Now;
            WriteStatusText("MP85: "+ device.IPAddress.ToString() + " MMC Sicherung von SPS gestartet. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
            logFile.SetInfoMsg("MMC Backup", "MP85: "+device.IPAddress.ToString()+ " > MMC Sicherung von SPS gestartet. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
            if (UpdateDeviceList() == 0)
            {
                DoMmcBackup(device);
            }
            lastBackupDateTime = ResetDateTimeSeconds(DateTime.Now);
            progressBarBackup.Visible = false;
            WriteStatusText("MMC Sicherung beendet. " + lastBackupDateTime.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
            logFile.SetInfoMsg("MMC Backup", "Sicherung beendet. " + lastBackupDateTime.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
        }

        /// <summary>
        /// Scheduled run for all devices; SetNextBackupDateTime then moves the due time forward
        /// before the next tick compares it.
        /// </summary>
        private void RunMmcBackup_TimeControlled()
        {
            ClearBackupStatus();
            plStatus_Backup.BackColor = Color.Yellow;
            progressBarBackup.Visible = true;
            Refresh();
            DateTime dt = DateTime.Now;
            WriteStatusText("MMC Sicherung aller MP85 gestartet. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
            logFile.SetInfoMsg("MMC Backup", "Sicherung aller MP85 gestartet. " + dt.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
            if (UpdateDeviceList() == 0)
            {
                foreach (SELDAVIK.MP85AToolkit.MP85 dev in DeviceList)
                {
                    DoMmcBackup(dev);
                }
            }
            lastBackupDateTime = ResetDateTimeSeconds(DateTime.Now);
            SetNextBackupDateTime();
            progressBarBackup.Visible = false;
            WriteStatusText("MMC Sicherung beendet. " + lastBackupDateTime.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")), Color.Black);
            logFile.SetInfoMsg("MMC Backup", "Sicherung beendet. " + lastBackupDateTime.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
            logFile.SetInfoMsg("MMC Backup", "Nächste Sicherung am " + controlMode.CurrBackupDateTime.ToString("f", CultureInfo.CreateSpecificCulture("de-DE")));
        }

        /// <summary>
        /// Lists, then copies; copying runs only when listing returned 0, so the code returned is
        /// the first non-zero one, or 0.
        /// </summary>
        private int BackupMMC(SELDAVIK.MP85AToolkit.MP85 device)
        {
            int result = 0;
            List<string> fileList;
            result = ReadMMC(device, out fileList);
            if (result == 0)
            {
                result = BackupMmcFiles(device, fileList);
            }
            return result;
        }

        /// <summary>
        /// Computes the next due time from the current minute. Daily: today at the set time, or
        /// tomorrow if that is not later than now. Weekly: the next set weekday, a week on if today
        /// is that day and the time has passed. Monthly: the first set weekday of the next month.
        /// Other time modes leave CurrBackupDateTime as it was; the label shows it in de-DE short
        /// form.
        /// </summary>
        private void SetNextBackupDateTime()
        {
            DateTime dt = ResetDateTimeSeconds(DateTime.Now);

            switch (controlMode.TimeMode)
            {
                case cControlMode.eTimeMode.Day:
                    dt = new DateTime(dt.Year, dt.Month, dt.Day, controlMode.Time.Hour,  controlMode.Time.Minute, 0);
                    if(dt <= ResetDateTimeSeconds(DateTime.Now))
                    {
                        dt = dt.AddDays(1);
                    }
                    controlMode.CurrBackupDateTime = new DateTime(dt.Year,dt.Month, dt.Day, controlMode.Time.Hour, controlMode.Time.Minute, 0);
                    break;
                case cControlMode.eTimeMode.Week:
                    if (dt.DayOfWeek != controlMode.Day)
                    {
                        // Days forward to the set weekday, e.g. today Friday (5) and set Monday
                        // (1): 1 - 5 = -4, plus 7 gives 3.
                        int d = (int)controlMode.Day - (int)dt.DayOfWeek;
                        if (d < 0)
                        {
                            d += 7;
                        }
                        dt = dt.AddDays(d);
                    }
                    dt = new DateTime(dt.Year, dt.Month, dt.Day, controlMode.Time.Hour, controlMode.Time.Minute, 0);
                    // Covers today being the set weekday with the time passed, e.g. Monday 15:00
                    // for a Monday 14:00 setting gives the Monday after.
                    if (dt <= ResetDateTimeSeconds(DateTime.Now))
                    {
                        dt = dt.AddDays(7);
                    }
                    controlMode.CurrBackupDateTime = new DateTime(dt.Year, dt.Month, dt.Day, controlMode.Time.Hour, controlMode.Time.Minute, 0);
                    break;
                case cControlMode.eTimeMode.Month:
                    // The current month is not considered, so any day of one month leads to the
                    // set weekday's first date in the following month.
                    dt = dt.AddMonths(1);
                    dt = GetFirstWeekdayOfMonth(dt, controlMode.Day);
                    controlMode.CurrBackupDateTime = new DateTime(dt.Year, dt.Month, dt.Day, controlMode.Time.Hour, controlMode.Time.Minute, 0);
                    break;
                default:
                    break;
            }
            lbNextBackup.Text = "Nächste Sicherung am: " + controlMode.CurrBackupDateTime.ToString("g", CultureInfo.CreateSpecificCulture("de-DE"));
        }

        /// <summary>
        /// Reads the output word and tests the bit of the Out1 port, OUTn being mask 1 &lt;&lt;
        /// (n-1). Returns 1 when set, 0 when clear, -1 when not connected and -2 for a port outside
        /// OUT1 to OUT8. E.g. Out1 = OUT3 and word 0x0C: 0x0C &amp; 0x04 = 0x04, so 1.
        /// </summary>
        private int GetDigitalOut_BackupStartFlag(SELDAVIK.MP85AToolkit.MP85 device)
        {
            int MmcBakupStartFlag = 0;
            if (!device.IsConnected)
            {
                return -1;
            }

            ushort outByte = device.DigitalIO.OutputStateWord;
            switch (generalSettings.Out1)
            {
                case cGeneralSettings.eDigitalOutPort.OUT1:
                    if ((outByte & 0x01) == 0x01)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT2:
                    if ((outByte & 0x02) == 0x02)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT3:
                    if ((outByte & 0x04) == 0x04)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT4:
                    if ((outByte & 0x08) == 0x08)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT5:
                    if ((outByte & 0x10) == 0x10)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT6:
                    if ((outByte & 0x20) == 0x20)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT7:
                    if ((outByte & 0x40) == 0x40)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT8:
                    if ((outByte & 0x80) == 0x80)
                    {
                        MmcBakupStartFlag = 1;
                    }
                    break;
                default:
                    MmcBakupStartFlag = -2;
                    break;
            }
            return MmcBakupStartFlag;
        }

        /// <summary>
        /// Sets or clears the Out2 port's bit in the output word just read and writes it back,
        /// other bits as read. E.g. word 0x05, Out2 = OUT2 (mask 0x02): set gives 0x07, reset gives
        /// 0x05 &amp; ~0x02 = 0x05. An unknown port gives mask 0, so the word is rewritten
        /// unchanged; nothing is written when not connected.
        /// </summary>
        private void SetDigitalOut_BackupRunningFlag(SELDAVIK.MP85AToolkit.MP85 device, enumDigitalOut_SetMode setMode)
        {
            if (!device.IsConnected)
            {
                return;
            }

            uint MmcBakupRunFlag = 0;
            uint MmcBakupSetFlag = 0;
            uint outByte = device.DigitalIO.OutputStateWord;
            switch (generalSettings.Out2)
            {
                case cGeneralSettings.eDigitalOutPort.OUT1:
                    MmcBakupRunFlag = 0x01;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT2:
                    MmcBakupRunFlag = 0x02;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT3:
                    MmcBakupRunFlag = 0x04;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT4:
                    MmcBakupRunFlag = 0x08;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT5:
                    MmcBakupRunFlag = 0x10;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT6:
                    MmcBakupRunFlag = 0x20;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT7:
                    MmcBakupRunFlag = 0x40;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT8:
                    MmcBakupRunFlag = 0x80;
                    break;
                default:
                    MmcBakupRunFlag = 0x00;
                    break;
            }

            switch (setMode)
            {
                case enumDigitalOut_SetMode.ResetOutputBit:
                    // ~ on a uint also sets bits 8-31, but the AND with the word read keeps only
                    // the word's own bits.
                    MmcBakupRunFlag = ~MmcBakupRunFlag;
                    MmcBakupSetFlag = outByte & MmcBakupRunFlag;
                    break;
                case enumDigitalOut_SetMode.SetOutputBit:
                    MmcBakupSetFlag = outByte | MmcBakupRunFlag;
                    break;
                default:
                    MmcBakupSetFlag = device.DigitalIO.OutputStateWord;
                    break;
            }
            // Convert.ToByte throws OverflowException if the word read has any bit above bit 7
            // set.
            SetDigitalOut(device, Convert.ToByte(MmcBakupSetFlag));
        }

        /// <summary>
        /// Same read-modify-write as SetDigitalOut_BackupRunningFlag, but on the start bit chosen
        /// by Out1. The test buttons and the PLC start in CheckForBackup call it.
        /// </summary>
        private void SetDigitalOut_SPSBackupFlag(SELDAVIK.MP85AToolkit.MP85 device, enumDigitalOut_SetMode setMode)
        {
            if (!device.IsConnected)
            {
                return;
            }
            uint MmcSPSBakupFlag = 0;
            uint MmcSPSBakupSetFlag = 0;
            uint outByte = device.DigitalIO.OutputStateWord;
            // Same mask rule as GetDigitalOut_BackupStartFlag, so the bit tested there is the one
            // set or cleared here.
            switch (generalSettings.Out1)
            {
                case cGeneralSettings.eDigitalOutPort.OUT1:
                    MmcSPSBakupFlag = 0x01;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT2:
                    MmcSPSBakupFlag = 0x02;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT3:
                    MmcSPSBakupFlag = 0x04;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT4:
                    MmcSPSBakupFlag = 0x08;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT5:
                    MmcSPSBakupFlag = 0x10;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT6:
                    MmcSPSBakupFlag = 0x20;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT7:
                    MmcSPSBakupFlag = 0x40;
                    break;
                case cGeneralSettings.eDigitalOutPort.OUT8:
                    MmcSPSBakupFlag = 0x80;
                    break;
                default:
                    MmcSPSBakupFlag = 0x00;
                    break;
            }

            switch (setMode)
            {
                case enumDigitalOut_SetMode.ResetOutputBit:
                    MmcSPSBakupFlag = ~MmcSPSBakupFlag;
                    MmcSPSBakupSetFlag = outByte & MmcSPSBakupFlag;
                    break;
                case enumDigitalOut_SetMode.SetOutputBit:
                    MmcSPSBakupSetFlag = outByte | MmcSPSBakupFlag;
                    break;
                default:
                    MmcSPSBakupSetFlag = device.DigitalIO.OutputStateWord;
                    break;
            }
            SetDigitalOut(device, Convert.ToByte(MmcSPSBakupSetFlag));
        }

        /// <summary>
        /// Writes the byte as the data word, then assigns functions DigitalIO1 to DigitalIO4 to
        /// output bits 0 to 3. Nothing is written when the device is not connected.
        /// </summary>
        private void SetDigitalOut(SELDAVIK.MP85AToolkit.MP85 device, byte bData)
        {
            if (!device.IsConnected)
            {
                return;
            }
            
            device.DigitalIO.DataWord = bData;
            device.DigitalIO.OutputBits[0].Function = DigitalOutputBit.enFunction.DigitalIO1;
            device.DigitalIO.OutputBits[1].Function = DigitalOutputBit.enFunction.DigitalIO2;
            device.DigitalIO.OutputBits[2].Function = DigitalOutputBit.enFunction.DigitalIO3;
            device.DigitalIO.OutputBits[3].Function = DigitalOutputBit.enFunction.DigitalIO4;
            int outByte = device.DigitalIO.OutputStateWord;
        }

        #endregion

        #region Cuntrol: Events & Functions

        /// <summary>
        /// Runs on every change of the box, including one made by InitControls, and switches
        /// logging at once without waiting for accept.
        /// </summary>
        private void chkDoLogging_CheckedChanged(object sender, EventArgs e)
        {
            LoggingOnOff();
        }

        /// <summary>
        /// The flag on Properties.Settings.Default is stored with the next Save; the log file is
        /// opened or closed immediately.
        /// </summary>
        private void LoggingOnOff()
        {
            if (chkDoLogging.CheckState == CheckState.Checked)
            {
                Properties.Settings.Default.LoggingOnOff = true;
                OpenLogFile();
            }
            else
            {
                Properties.Settings.Default.LoggingOnOff = false;
                CloseLogFile();
            }
        }

        private void OpenLogFile()
        {
            // An open log is closed first, so switching on again does not leave the earlier file
            // open.
            if (logFile.State != cLogFile.enumLogFileState.closed)
            {
                CloseLogFile();
            }

            logFile = new cLogFile();
            // The log goes to the Personal folder under SELDAVIK\INDUSTRYmonitor. A new cLogFile
            // replaces the old one each time logging is switched on.
            logFile.Open(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SELDAVIK\INDUSTRYmonitor" + @"\" + LogFileName);
        }

        /// <summary>
        /// Closes only a log not already closed; the instance stays in logFile afterwards.
        /// </summary>
        private void CloseLogFile()
        {
            if (logFile.State != cLogFile.enumLogFileState.closed)
            {
                logFile.Close();
            }
        }

        #endregion


        #region Additional: Events Functions

        /// <summary>
        /// Drops seconds and milliseconds so schedule comparisons work in whole minutes, e.g.
        /// 14:03:47.512 becomes 14:03:00.
        /// </summary>
        private DateTime ResetDateTimeSeconds(DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0, 0);
        }

        /// <summary>
        /// Returns the first day of the given month that falls on the weekday, with no time of day.
        /// E.g. a month starting on Wednesday (3) and weekday Monday (1): 1 - 3 = -2, plus 7 = 5
        /// days on, so the 6th.
        /// </summary>
        private DateTime GetFirstWeekdayOfMonth(DateTime dateTime, DayOfWeek WeekDay)
        {
            DateTime retdt = new DateTime(dateTime.Year, dateTime.Month, 1);
            if (retdt.DayOfWeek != WeekDay)
            {
                int d = (int)WeekDay - (int)retdt.DayOfWeek;
                if (d < 0)
                {
                    d += 7;
                }
                retdt = retdt.AddDays(d);
            }
            return retdt;
        }

        /// <summary>
        /// Shortens a path wider than the label by keeping leading folders and the last part with
        /// "...\" between them. Folders are added one at a time while the text still fits, and the
        /// last fitting form is returned, e.g. C:\A\B\file may become C:\A\...\file. If even the
        /// first folder with "...\" and the last part does not fit, an empty string is returned.
        /// </summary>
        public string CutPathLen(string path, Label label)
        {
            String ret = String.Empty;
            try
            {
                ret = path;
                if (TextRenderer.MeasureText(path, label.Font).Width > label.Width)
                {
                    StringBuilder sb = new StringBuilder(path.Length);
                    String[] chunk = ret.Split('\\'); //dir separator
                    String minFile = chunk[chunk.GetUpperBound(0)]; //the last element of the path, aka file name

                    String pathnow = String.Empty; //minimum path, use your best setting
                    for (int i = 0; i < chunk.Length - 1; i++)
                    {  //skip last chunk
                        sb.Append(chunk[i] + "\\"); //old-chunks,the appended omits the file name
                        if (TextRenderer.MeasureText(sb.ToString() + "...\\" + minFile, label.Font).Width < label.Width)
                        {
                            pathnow = sb.ToString() + "...\\" + minFile; //more names will be appended now
                        }
                        else
                        { //it no longer fits the label
                            return pathnow; //the previous iteration is the solution
                        }
                    }
                    return pathnow;
                }
                else
                {
                    return path; //the entire file name+path fits, return it
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in CutPathLen:\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }

        }

        #endregion

        #region Test Events

        /// <summary>
        /// Test button: raises the start bit (Out1) on the first device, so the next poll in SPS
        /// mode starts a run for it. Hidden when a host form exists.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SetDigitalOut_SPSBackupFlag(DeviceList[0],enumDigitalOut_SetMode.SetOutputBit);
        }

        /// <summary>
        /// Test button: clears the same start bit on the first device.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            SetDigitalOut_SPSBackupFlag(DeviceList[0], enumDigitalOut_SetMode.ResetOutputBit);
        }

        #endregion

        #region Additional: Structure & Enumerations

        /// <summary>
        /// Combo-box entry pairing a numeric Id with display text; ToString supplies the text the
        /// combo box shows.
        /// </summary>
        private class cboItem
        {
            public int Id;
            public string Name;
            public cboItem(int id, string name)
            {
                this.Id = id;
                this.Name = name;
            }
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Picks set or clear in the two output-bit helpers; any other value rewrites the output
        /// word unchanged.
        /// </summary>
        private enum enumDigitalOut_SetMode : byte
        {
            ResetOutputBit = 0,
            SetOutputBit = 1
        }
        #endregion
    }
}
