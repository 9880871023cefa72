/*
 * Manages the current device's parameter sets in three places: a checked list of numbered sets on
 * the memory card, numbered slots in the device's flash, and backup files in a PC folder shown in
 * a grid. The constructor takes the shared touch controls and device worker from the main form,
 * then hides tabs and groups according to a three-letter permission string. Load reads the set
 * names from the card into a ClsParamSetManager and the list, and scans the saved PC folder. The
 * count of checked items decides which card buttons are enabled. Renaming and deleting first
 * change the device, then write the name table to the PC and back to the card through the same
 * manager.
 */
using SELDAVIK.MP85AToolkit;
using SELDAVIK.Communication;
using SELDAVIK.Communication.SDOOverX;
using Industriemonitor.Properties;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using SELDAVIK.UserControlsForMonitor;

namespace Industriemonitor
{
    public partial class FormManageDeviceSettings : Form
    {
        // Time needed to write parameterset in seconds.
        const int TimeToWriteOneParameterSetInSeconds = 6;

        /// <summary>
        /// Touch input control shared with the main form; tb_Click sets its ActiveInput, and both
        /// Cancel and OK hide it before closing.
        /// </summary>
        SELDAVIK.TouchKey.TouchKey TouchKey;
        /// <summary>
        /// Navigation control whose TimeoutInMs is set to -1 while names are being written and then
        /// restored from lastTouchNaviTimeout; its UserLevel also goes into the error log when
        /// loading a set fails.
        /// </summary>
        SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        /// <summary>
        /// Device worker of the monitor that was current when the dialog was built; every device
        /// call in the form goes through its Device.
        /// </summary>
        DeviceWorker CurrDeviceWorker;
        FormMain FormMainPanel;
        /// <summary>
        /// Timeout read from TouchNavi in Load and written back after a rename, so Load must have
        /// run before any rename.
        /// </summary>
        int lastTouchNaviTimeout;
        /// <summary>
        /// Holds the per-index name and fitting data for the card's sets; it is created only in
        /// Load when the card is usable, otherwise the card tab is disabled and its handlers cannot
        /// be reached.
        /// </summary>
        ClsParamSetManager pm;
        /// <summary>
        /// Set by every edit of the name box and cleared after a rename or a successful load; OK
        /// asks for confirmation while it is true.
        /// </summary>
        bool PSNameChanged;

        /// <summary>
        /// Parametersetverwaltung
        /// </summary>
        public FormManageDeviceSettings(FormMain FormMainPanel, string HeaderName,string DevicePermissons)
        {
            // These references are read before InitializeComponent because they come from the main
            // form, not from this form's controls.
            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            // Must run before label4 is set and before AdjustPermissions, since both use controls
            // it creates.
            InitializeComponent();

            label4.Text = HeaderName;

            AdjustPermissions(DevicePermissons);
        }

        /// <summary>
        /// Each of the three characters controls one tab: first the card, second the flash, third
        /// the PC. N hides the whole tab, R hides the writing controls, W hides the loading
        /// controls. For example "RWN" keeps card loading but hides rename and delete, hides the
        /// flash load group, and hides the PC tab.
        /// </summary>
        private void AdjustPermissions(string DevicePermissons)
        {
            // A missing or empty string leaves every control visible.
            if (string.IsNullOrEmpty(DevicePermissons))
                return;
            // Any length other than three is ignored as a whole, so "RW" changes nothing.
            if (DevicePermissons.Length != 3)
                return;

            // Upper-casing lets "rwn" act like "RWN"; any letter other than N, R or W leaves its
            // position unchanged.
            DevicePermissons = DevicePermissons.ToUpper();
            if(DevicePermissons.StartsWith("N"))
            {
                tiSDMMC.Visible = false;
            }
            if (DevicePermissons.StartsWith("R"))
            {
                btnDeleteSelectedParamSettings.Visible = false;
                btnAssignNameToSelectedParamSettings.Visible = false;
                label17.Visible = false;
                tbParamsetName.Visible = false;

            }
            if(DevicePermissons.StartsWith("W"))
            {
                btnLoadSelectedSettings.Visible = false;
            }

            // Position 1 is the flash permission; Substring(1, 1) returns it as a one-character
            // string for the comparisons below.
            string FlashPermissons = DevicePermissons.Substring(1, 1);
            if (FlashPermissons == "N")
            {
                tiFlash.Visible = false;
            }
            if (FlashPermissons == "R")
            {
                gbSavePS.Visible = false;
            }
            if(FlashPermissons == "W")
            {
                gbLoadPS.Visible = false;
            }

            // Position 2 is the PC permission; here W hides the load group and R hides the save
            // group.
            string PCPermissons = DevicePermissons.Substring(2, 1);
            if (PCPermissons == "N")
            {
                tiPC.Visible = false;
            }
            if(PCPermissons =="W")
            {
                gbLoadFromPC.Visible = false;
            }
            if (PCPermissons == "R")
            {
                gbSaveToPC.Visible = false;
            }
        }
        
        /// <summary>
        /// Closes without saving the PC folder to the settings, unlike OK.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            TouchKey.Visible = false;
            Close();
        }

        #region Select functions
        /// <summary>
        /// Each select and deselect handler calls clbParamSettings_MouseUp afterwards with null
        /// arguments; that handler ignores them and only updates the buttons and the checked count.
        /// </summary>
        void SelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbParamSettings.Items.Count; i++)
            {
                clbParamSettings.SetItemChecked(i, true);
            }
            clbParamSettings_MouseUp(null, null);
        }

        void DeselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbParamSettings.Items.Count; i++)
            {
                clbParamSettings.SetItemChecked(i, false);
            }
            clbParamSettings_MouseUp(null, null);
        }

        /// <summary>
        /// The range starts at the highlighted item, not at a checked one; with nothing highlighted
        /// (index -1) the handler does nothing.
        /// </summary>
        private void btnSelectUntilEnd_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex == -1)
                return;

            for (int i = clbParamSettings.SelectedIndex; i < clbParamSettings.Items.Count; i++)
            {
                clbParamSettings.SetItemChecked(i, true);
            }
            clbParamSettings_MouseUp(null, null);
        }

        private void btnDeselctUntilEnd_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex == -1)
                return;

            for (int i = clbParamSettings.SelectedIndex; i < clbParamSettings.Items.Count; i++)
            {
                clbParamSettings.SetItemChecked(i, false);
            }
            clbParamSettings_MouseUp(null, null);
        }

        /// <summary>
        /// Counts down to index 0, so with index 3 highlighted items 3, 2, 1 and 0 are checked.
        /// </summary>
        private void btnSelectUntilStart_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex == -1)
                return;

            for (int i = clbParamSettings.SelectedIndex; i >= 0; i--)
            {
                clbParamSettings.SetItemChecked(i, true);
            }
            clbParamSettings_MouseUp(null, null);
        }

        private void btnDeselectUntilStart_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex == -1)
                return;

            for (int i = clbParamSettings.SelectedIndex; i >= 0; i--)
            {
                clbParamSettings.SetItemChecked(i, false);
            }
            clbParamSettings_MouseUp(null, null);
        }
        #endregion

        #region Scroll functions
        private void btnScrollToFirst_Click(object sender, EventArgs e)
        {
            clbParamSettings.SelectedIndex = 0;
        }

        private void btnScrollToLast_Click(object sender, EventArgs e)
        {
            // On an empty list this sets -1, which clears the highlight.
            clbParamSettings.SelectedIndex = clbParamSettings.Items.Count - 1;
        }

        private void btnScrollUp1_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex > 0)
                clbParamSettings.SelectedIndex--;

        }
        /// <summary>
        /// From no highlight (-1) in a non-empty list this moves to the first item.
        /// </summary>
        private void btnScrollDown1_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex < clbParamSettings.Items.Count - 1)
                clbParamSettings.SelectedIndex++;
        }

        /// <summary>
        /// Clamps to the first item: index 25 goes to 15, while index 10 or lower goes to 0.
        /// </summary>
        private void bntScrollUp10_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex > 10)
                clbParamSettings.SelectedIndex -= 10;
            else
                clbParamSettings.SelectedIndex = 0;
        }

        private void btnScrollUp100_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex > 100)
                clbParamSettings.SelectedIndex -= 100;
            else
                clbParamSettings.SelectedIndex = 0;
        }
        /// <summary>
        /// Clamps to the last item: with 25 items, index 12 goes to 22 because 12 &lt; 14, and
        /// index 14 goes straight to 24.
        /// </summary>
        private void btnScrollDown10_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex < clbParamSettings.Items.Count - 11)
                clbParamSettings.SelectedIndex += 10;
            else
                clbParamSettings.SelectedIndex = clbParamSettings.Items.Count - 1;
        }
        /// <summary>
        /// Same rule with a step of 100: with 250 items, index 100 goes to 200, index 149 goes to
        /// 249.
        /// </summary>
        private void btnScrollDown100_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex < clbParamSettings.Items.Count - 101)
                clbParamSettings.SelectedIndex += 100;
            else
                clbParamSettings.SelectedIndex = clbParamSettings.Items.Count - 1;
        }
        #endregion Scroll

        /// <summary>
        /// Shared by the name boxes so the touch input writes into whichever box was clicked last.
        /// </summary>
        void tb_Click(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Asks up to three questions (time estimate, overwrite of named sets, and for one
        /// customized version the fitting update), then writes the typed name into each checked set
        /// on the card. The form is disabled during the work and the finally block restores cursor,
        /// animation, navigation timeout and Enabled even when an exception leaves the method.
        /// </summary>
        private void btnAssignNameToSelectedParamSettings_Click(object sender, EventArgs e)
        {
            // Estimate only: six seconds per checked set, so 5 checked sets show 00:00:30 in the
            // question.
            TimeSpan timeNeeded = new TimeSpan(0, 0, 0, clbParamSettings.CheckedIndices.Count * TimeToWriteOneParameterSetInSeconds);
            FormQuestionDialog dlg = new FormQuestionDialog(Resources.DIALOG_SavePSTitle, Resources.DIALOG_SavePSMessage1 + timeNeeded.ToString() + Resources.DIALOG_SavePSMessage2, System.Drawing.Color.LightBlue);
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.Cancel)
                return;

            // A checked set counts as existing when its stored name is not empty; only then is the
            // red overwrite question shown.
            bool PSRessourceWillBechanged = false;
            foreach (int i in clbParamSettings.CheckedIndices)
            {
                if (pm.ParamSetInfos[i].ParamSetName != "")
                {
                    PSRessourceWillBechanged = true;
                    break;
                }
            }

            if (PSRessourceWillBechanged)
            {
                FormQuestionDialog dlg2 = new FormQuestionDialog(Resources.DIALOG_OverwriteExistingPSTitle, Resources.DIALOG_OverwriteExistingPSMessage, System.Drawing.Color.Red);
                dlg2.ShowDialog();
                if (dlg2.DialogResult == DialogResult.Cancel)
                    return;
            }

            int CountFPUpdate = 0;
            bool bFPUpdate = false;
            // Counts checked sets that already have both a name and a fitting number; the update
            // runs only if the user confirms with OK.
            if(FormMainPanel.CustomizedVersion == FormMain.Version.prisatix)
            {
                foreach (int i in clbParamSettings.CheckedIndices)
                {
                    if (pm.ParamSetInfos[i].ParamSetName != "" && pm.ParamSetInfos[i].FittingNumber != "")
                        CountFPUpdate++;
                }
                if(CountFPUpdate > 0)
                {
                    FormQuestionDialog dlg3 = new FormQuestionDialog(Resources.DIALOGHEADER_FPUPDATE, CountFPUpdate.ToString() + Resources.DIALOG_FPUPDATE_QUEST, System.Drawing.Color.Red);
                    dlg3.ShowDialog();
                    if (dlg3.DialogResult == DialogResult.OK)
                        bFPUpdate = true;
                }
            }

            Enabled = false;
            try
            {

            tbLastLoadedParamSettings.Text = tbParamsetName.Text;
            lbProgress.Text = "";
            lbProgress.Visible = true;
            progressBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            progressBar1.Minimum = 0;
            // The bar runs from 0 to the number of checked sets and is advanced before each write,
            // so it shows sets already finished.
            progressBar1.Maximum = clbParamSettings.CheckedIndices.Count;
            progressBar1.Value =0;
            progressBar1.Visible = true;
            progressBar1.Text = "";

            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
            // -1 is written here and the value saved in Load is put back in the finally block.
            TouchNavi.TimeoutInMs = -1;


            int i2 = 0;
            // Fixed start time; start plus the estimate minus now gives the remaining time shown
            // on the bar.
            DateTime timeToStopWaiting = DateTime.Now;
            // Enumerates a copy of the checked indices because the loop body replaces item texts
            // in the same list.
            foreach (int i in new System.Collections.ArrayList(clbParamSettings.CheckedIndices))
            {
                // Wait hourglass
                Cursor.Current = Cursors.WaitCursor;

                // List index i maps to card set number i + 1, so index 6 shows as "007" followed
                // by five spaces and the name, and is saved as set 7.
                pm.ParamSetInfos[i].ParamSetName = tbParamsetName.Text;
                clbParamSettings.Items[i] = (i + 1).ToString("000") + "     " + tbParamsetName.Text;
                clbParamSettings.SelectedIndex = i;
                clbParamSettings.Refresh();

                // Substring(0, 8) keeps the hh:mm:ss part of the remaining TimeSpan, for example
                // 00:00:24 from 00:00:24.1234567.
                progressBar1.Text = Resources.txt_WaitNSeconds1 + (timeToStopWaiting + timeNeeded - DateTime.Now).ToString().Substring(0, 8) + Resources.txt_WaitNSeconds2;
                progressBar1.Value = i2;
                lbProgress.Text = i2.ToString() + "/" + clbParamSettings.CheckedIndices.Count.ToString();
                i2++;

                // Lets the list, bar and label repaint before the blocking save call.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
          

                // The name is set on the device before each save so the binary written for that
                // set carries it.
                CurrDeviceWorker.Device.CurrentParametersetName = tbParamsetName.Text;
                CurrDeviceWorker.Device.ProcessFiles.MMC.SaveParametersetBinary((short)(i + 1));
            }

            // Store the PSs in the config file for backup in case the file on the device is wrong
            pm.WriteParamSettingsToPC();

            // Read all parameter set names from mmc and write to pc
            // (= Make a known state for comparison)
            pm.WriteParamSettingsToMMC();

            // Handle fitting parameters
            if (bFPUpdate && FormMainPanel.CustomizedVersion == FormMain.Version.prisatix)
            {
                // The fitting update saves the full device state to PS.xml, writes a copy without
                // the PressFit block to PS_mod.xml, and for each checked set with a fitting number
                // restores that fitting, restores the copy, then saves the fitting again; finally
                // PS.xml is restored.
                string strPS = "";
                int posi = 0, pose = 0;
                try
                {
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = clbParamSettings.CheckedIndices.Count;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    progressBar1.Text = "";

                    // Get current structure
                    CurrDeviceWorker.Device.SaveToXML(pm.DefaultParamSetDirName + "PS.xml");
                    // Each device step below is followed by a one-second pause before the next
                    // call.
                    System.Threading.Thread.Sleep(1000);

                    // Load settings from file (full Format)
                    strPS = pm.LoadFileToString(pm.DefaultParamSetDirName + "PS.xml");

                    // Remove Pressfit for recover procedure
                    posi = 0;
                    pose = 0;
                    // "</PressFit>" has 11 characters, so pose points just past the closing tag:
                    // with the opening tag at 100 and the closing tag at 150, 61 characters from
                    // 100 are removed. If either tag is absent, Remove throws and the catch shows
                    // the message.
                    posi = strPS.IndexOf("<PressFit>");
                    pose = strPS.IndexOf("</PressFit>")+11;
                    strPS = strPS.Remove(posi, pose - posi);

                    // Write string withouth Pressfit to file
                    pm.SaveStringToFile(strPS, pm.DefaultParamSetDirName + "PS_mod.xml");
                    

                    // Loop through all selected PS
                    // steps there: 1. recover to # , 2. read full config, 3. save to # 
                    foreach (int i in clbParamSettings.CheckedIndices)
                    {
                        // Sets without a fitting number are skipped, but the bar position still
                        // uses their place among the checked indices.
                        if (!string.IsNullOrEmpty(pm.ParamSetInfos[i].FittingNumber))
                        {
                            // Set FP number, recover to defaults for selected
                            CurrDeviceWorker.Device.RestoreParameterSetFP(uint.Parse(pm.ParamSetInfos[i].FittingNumber));
                            // IndexOf gives the set's position among the checked items, so the bar
                            // shows how many of them have been passed.
                            progressBar1.Value = clbParamSettings.CheckedIndices.IndexOf(i);
                            progressBar1.Text = Resources.DIALOG_FPUPDATE_ROGRESS + pm.ParamSetInfos[i].FittingNumber + ". Step 1";
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);

                            // Recover without Pressfit
                            CurrDeviceWorker.Device.RestoreFromXML(pm.DefaultParamSetDirName + "PS_mod.xml");
                            progressBar1.Text = Resources.DIALOG_FPUPDATE_ROGRESS + pm.ParamSetInfos[i].FittingNumber + ". Step 2";
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);

                            // Set FP number, save fitting parameters to selected
                            CurrDeviceWorker.Device.SaveParameterSetFP(uint.Parse(pm.ParamSetInfos[i].FittingNumber));
                            progressBar1.Text = Resources.DIALOG_FPUPDATE_ROGRESS + pm.ParamSetInfos[i].FittingNumber + ". Step 3";
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure in any step, such as a fitting number that uint.Parse rejects,
                    // ends the loop; the finally block still restores the full state.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Recover settings from file (full Format)
                    progressBar1.Text = "";
                    // Runs whether or not the loop finished, putting back the state saved to
                    // PS.xml before the first step.
                    CurrDeviceWorker.Device.RestoreFromXML(pm.DefaultParamSetDirName + "PS.xml");
                    System.Threading.Thread.Sleep(1000);
                }
            }

            DateTime timeNeededReal = DateTime.Now;
            progressBar1.Visible = false;
            lbProgress.Visible = false;
            // Cleared after the rename because the typed name has now been written.
            PSNameChanged = false;
            }
            finally
            {

            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
            TouchNavi.TimeoutInMs = lastTouchNaviTimeout;
            Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the list from the manager in index order; each entry is the set number, five
        /// spaces and the name.
        /// </summary>
        private void UpdateParamSettingsListBox()
        {
            clbParamSettings.Items.Clear();

            for (int i = 0; i < pm.ParamSetInfos.Length; i++)
            {
                clbParamSettings.Items.Add(pm.ParamSetInfos[i].ParamSetNumber + "     " + pm.ParamSetInfos[i].ParamSetName);
            }
        }
        /// <summary>
        /// Works only with exactly one checked set; with none or several it does nothing.
        /// </summary>
        private void btnLoadSelectedSettings_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.CheckedItems.Count == 1)
            {
                // OK stays disabled until every path of this handler has finished.
                buttonOK.Enabled = false;
                // Highlights the checked item so the restore and the name lookup below both use
                // its index.
                clbParamSettings.SelectedIndex = clbParamSettings.CheckedIndices[0];


                FormQuestionDialog dlg = new FormQuestionDialog(Resources.DIALOG_LoadParameterSet_Title, Resources.DIALOG_LoadParameterSet_Message, System.Drawing.Color.Red);
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.Cancel)
                {
                    buttonOK.Enabled = true;
                    return;
                }

                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);


                // Loads card set index + 1; a false result is logged and reported, and the method
                // returns without changing the displayed names.
                if (!CurrDeviceWorker.Device.ProcessFiles.MMC.RestoreParametersetBinary((short)(clbParamSettings.SelectedIndex + 1)))
                {
                    Logger.WriteLogEntry(this, "Error reading parameterset number " + (clbParamSettings.SelectedIndex + 1).ToString(), Logger.LoggingType.Error, "Error while reading parameterset occurred!  Userlevel: " + TouchNavi.UserLevel.ToString());
                    
                    FormQuestionDialog dlg2 = new FormQuestionDialog(Resources.DIALOG_ErrorLoadingPS_Title, Resources.DIALOG_ErrorLoadingPS_Message, System.Drawing.Color.Red);
                    // The error dialog shows only one button.
                    dlg2.buttonCancel.Visible = false;
                    dlg2.ShowDialog();
                    
                    Cursor.Current = Cursors.Default;
                    FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                    buttonOK.Enabled = true;
                    return;
                }


                tbLastLoadedParamSettings.Text = pm.ParamSetInfos[clbParamSettings.SelectedIndex].ParamSetName;
                // Setting the name box fires TextChanged, which sets PSNameChanged; it is cleared
                // again further down, so this order must be kept.
                tbParamsetName.Text = tbLastLoadedParamSettings.Text;

                // Read all monitors. Needed, because reading the last parameter set does not trigger event.
                FormMainPanel.UpdateAllMonitors();

                Cursor.Current = Cursors.Default;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                Application.DoEvents();

                PSNameChanged = false;
                buttonOK.Enabled = true;
            }

        }

        /// <summary>
        /// Asks only when at least one checked set has a name; unnamed sets are cleared without a
        /// question.
        /// </summary>
        private void btnDeleteSelectedParamSettings_Click(object sender, EventArgs e)
        {
            bool DataRessourceWillBeDeleted = false;
            foreach (int i in clbParamSettings.CheckedIndices)
            {
                if (pm.ParamSetInfos[i].ParamSetName != "")
                {
                    DataRessourceWillBeDeleted = true;
                    break;
                }
            }

            if (DataRessourceWillBeDeleted)
            {
                FormQuestionDialog dlg = new FormQuestionDialog(Resources.DIALOG_DeletePSTitle, Resources.DIALOG_DeletePSMessage, System.Drawing.Color.Red);
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.Cancel)
                    return;
            }


            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);

            // Works on a copy of the checked indices because item texts are replaced inside the
            // loop.
            foreach (int i in new System.Collections.ArrayList(clbParamSettings.CheckedIndices))
            {
                pm.ParamSetInfos[i].ParamSetName = "";
                pm.ParamSetInfos[i].FittingName = "";
                pm.ParamSetInfos[i].FittingNumber = "";
                // Without a name the item shows only its three-digit number, for example "012" for
                // index 11.
                clbParamSettings.Items[i] = (i + 1).ToString("000");

                try
                {
                    // The card file name uses the same three-digit number as the list: index 11
                    // gives the file ending in 012.BIN.
                    CurrDeviceWorker.Device.ProcessFiles.MMC.DeleteFile("\\MP85\\" + "BIN_PAR\\" + "MP85P" + (i + 1).ToString("000") + ".BIN");
                }
                catch (Exception ex)
                {
                    // A failed delete is shown and the loop goes on with the next checked set.
                    MessageBox.Show(ex.Message);
                }
            }

            // Store the PSs in the config file for backup in case the file on the device is wrong
            pm.WriteParamSettingsToPC();

            // Read all parameter set names from mmc and write to pc
            // (= Make a known state for comparison)
            pm.WriteParamSettingsToMMC();

            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
        }

        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// Confirms only when the name box was edited without a later rename or load, then persists
        /// the current PC folder and backs up the configuration before closing.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool PsResourceUsed = CurrDeviceWorker.Device.IsConnected;

            if (PSNameChanged)
            {
                FormQuestionDialog dlg = new FormQuestionDialog(Resources.DIALOG_EndPSAssignTitle, Resources.DIALOG_EndPSAssignMessage, System.Drawing.Color.Red);
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.Cancel)
                    return;
            }

            TouchKey.Visible = false;

            // Save PS directoy
            Properties.Settings.Default.PCBackupDirForPS = lbPCPath.Text;
            Properties.Settings.Default.Save();

            // Backup config file to PC - preventing from loss of data
            ConfigurationIO.BackupConfigurationFile();

            Close();
        }

        /// <summary>
        /// The rename button needs at least one checked set and a non-empty name.
        /// </summary>
        private void tbParamsetName_TextChanged(object sender, EventArgs e)
        {
            PSNameChanged = true;

            if (clbParamSettings.CheckedItems.Count > 0 && tbParamsetName.Text != "")
                btnAssignNameToSelectedParamSettings.Enabled = true;
            else
                btnAssignNameToSelectedParamSettings.Enabled = false;
        }

        /// <summary>
        /// Sets the card buttons from the checked count: with 0 all three are disabled, with 1 load
        /// and delete are enabled, with 2 or more delete is enabled and load disabled. Rename is
        /// enabled with one or more checked only if a name is typed; otherwise its state is left as
        /// it was.
        /// </summary>
        private void clbParamSettings_MouseUp(object sender, MouseEventArgs e)
        {
            if (clbParamSettings.CheckedItems.Count == 0)
            {
                btnLoadSelectedSettings.Enabled = false;
                btnAssignNameToSelectedParamSettings.Enabled = false;
                btnDeleteSelectedParamSettings.Enabled = false;
            }
            if (clbParamSettings.CheckedItems.Count == 1)
            {
                btnLoadSelectedSettings.Enabled = true;
                btnDeleteSelectedParamSettings.Enabled = true;
                if (tbParamsetName.Text != "")
                    btnAssignNameToSelectedParamSettings.Enabled = true;
            }
            if (clbParamSettings.CheckedItems.Count > 1)
            {
                btnLoadSelectedSettings.Enabled = false;
                btnDeleteSelectedParamSettings.Enabled = true;
                if (tbParamsetName.Text != "")
                    btnAssignNameToSelectedParamSettings.Enabled = true;
            }

            lbNumberOfSelectedPS.Text = clbParamSettings.CheckedItems.Count.ToString();
        }

        /// <summary>
        /// Reads the card only when its state is none of NOMMC, STOPPED or NOTINUSE; in those
        /// states the card tab is disabled and pm stays unset.
        /// </summary>
        private void FormManageDeviceSettings_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);

            if (CurrDeviceWorker.Device.ProcessFiles.MMC.State == MMCStates.NOMMC || CurrDeviceWorker.Device.ProcessFiles.MMC.State == MMCStates.STOPPED || CurrDeviceWorker.Device.ProcessFiles.MMC.State == MMCStates.NOTINUSE)
            {
                tcpSDMMC.Enabled = false;
            }
            else
            {
                // Find out what is (still) stored on the mmc
                pm = new ClsParamSetManager(CurrDeviceWorker);
                pm.LoadParamSettingsFromMMC();

                // Display parameter settings
                UpdateParamSettingsListBox();
            }

            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
            // Captured here so that a rename can restore it after setting -1.
            lastTouchNaviTimeout = TouchNavi.TimeoutInMs;

            // Selects the first slot in both flash lists so the flash buttons always have a valid
            // index.
            cbPSToLoadFromFlash.SelectedIndex = 0;
            cbPSToSaveToFlash.SelectedIndex = 0;

            //////// Read PC dir
            // Check PC path
            if (string.IsNullOrEmpty(Properties.Settings.Default.PCBackupDirForPS))
            {
                Properties.Settings.Default.PCBackupDirForPS = Application.CommonAppDataPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();
            }
            else
            {
                if (Directory.Exists(Properties.Settings.Default.PCBackupDirForPS) == false)
                {
                    Properties.Settings.Default.PCBackupDirForPS = Application.CommonAppDataPath;
                    Properties.Settings.Default.Save();
                    ConfigurationIO.BackupConfigurationFile();
                }
            }

            // Must be set before the file type is selected, because selecting it fires
            // cbFiletypes_SelectedIndexChanged, which scans this path.
            lbPCPath.Text = Properties.Settings.Default.PCBackupDirForPS;
            cbFiletypes.SelectedIndex = 0;
            // The selected file type string is passed to Directory.GetFiles as its search pattern.
            ReadPC(lbPCPath.Text, cbFiletypes.SelectedItem.ToString());


        }

        private void btnLoadPSFromFlash_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);


            // The load list's first entry maps to slot 0, while the save handler adds 1 so its
            // first entry maps to slot 1; the load list has one entry more than the save list.
            CurrDeviceWorker.Device.RestoreParameterSet((ushort)cbPSToLoadFromFlash.SelectedIndex);
            // Shows the name the device reports after the restore.
            lblLastLoadedPSFromFlash.Text = CurrDeviceWorker.Device.CurrentParametersetName;

            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
        }

        private void btnSavePSToFlash_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);

            // The typed name is set on the device before saving so the slot stores it.
            CurrDeviceWorker.Device.CurrentParametersetName = tbLastSavedPSNameToFlash.Text;
            CurrDeviceWorker.Device.SaveParameterSet((ushort)(cbPSToSaveToFlash.SelectedIndex + 1));

            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
        }

        /// <summary>
        /// Opens the folder dialog at the stored folder; on OK the new folder is saved, the
        /// configuration backed up and the grid rescanned.
        /// </summary>
        private void btnChooseDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Properties.Settings.Default.PCBackupDirForPS;
            folderBrowserDialog1.Description = "";
            folderBrowserDialog1.ShowNewFolderButton = true;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                lbPCPath.Text = folderBrowserDialog1.SelectedPath;

                Properties.Settings.Default.PCBackupDirForPS = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();

                ReadPC(lbPCPath.Text, cbFiletypes.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Fills the grid with an optional ".." row, then folders, then files matching Filter.
        /// Returns the number of rows filled. On any exception it returns 0 and leaves the grid
        /// empty, because RowCount was cleared first. Also stores the path in PCBackupDirForPS.
        /// </summary>
        private int ReadPC(string PCPath, string Filter)
        {
            int i = 0;
            try
            {
                // Cleared first so a failed scan leaves an empty grid.
                dataGridViewPCFiles.RowCount = 0;

                string[] Dirs = Directory.GetDirectories(PCPath, "*.*", SearchOption.TopDirectoryOnly);
                string[] Files = Directory.GetFiles(PCPath, Filter, SearchOption.TopDirectoryOnly);
                lbPCPath.Text = PCPath;
                try
                {
                    // Rows for folders and files are created first; the ".." row, when added,
                    // raises the count by one more.
                    dataGridViewPCFiles.RowCount = Dirs.Length + Files.Length;
                }
                catch (Exception ex)
                {
                }

                Cursor.Current = Cursors.WaitCursor;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);

                // No ".." row for a two-character path ending in "\" or a drive root such as
                // "C:\"; "C:\Data" gets one.
                if (!((PCPath.LastIndexOf(@"\") == 1) && (PCPath.Length == 2)))
                {
                    if (!((PCPath.LastIndexOf(@"\") == 2) && (PCPath.Length == 3)))
                    {
                        // With 2 folders and 3 files in C:\Data the grid has 5 rows, grows to 6
                        // here, and row 0 is "..", rows 1-2 the folders, rows 3-5 the files; the
                        // method returns 6.
                        dataGridViewPCFiles.RowCount = dataGridViewPCFiles.RowCount + 1;
                        dataGridViewPCFiles.Rows[i].Cells[0].Value = Resources.db_previous;
                        dataGridViewPCFiles.Rows[i].Cells[1].Value = "..";
                        dataGridViewPCFiles.Rows[i].Tag = "up";
                        i++;
                    }
                }

                for (int j = 0; j < Dirs.Length; j++)
                {
                    dataGridViewPCFiles.Rows[i].Cells[0].Value = Resources.Folder_Closed;
                    dataGridViewPCFiles.Rows[i].Cells[1].Value = Path.GetFileName(Dirs[j]);
                    // The Tag marks each row's kind so clicks keep working after the grid is
                    // sorted.
                    dataGridViewPCFiles.Rows[i].Tag = "dir";
                    i++;
                }
                for (int j = 0; j < Files.Length; j++)
                {
                    dataGridViewPCFiles.Rows[i].Cells[0].Value = Resources.pme_file;
                    dataGridViewPCFiles.Rows[i].Cells[1].Value = Path.GetFileName(Files[j]);
                    dataGridViewPCFiles.Rows[i].Tag = "file";
                    i++;
                }
                Application.DoEvents();

                Cursor.Current = Cursors.Default;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                // Save PC backup directory
                Properties.Settings.Default.PCBackupDirForPS = PCPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();

                return i;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Header double-clicks (row -1) are ignored; ".." goes up a level, a folder goes down into
        /// it, a file only becomes the selected file.
        /// </summary>
        private void dataGridViewPCFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if ((string)dataGridViewPCFiles.Rows[e.RowIndex].Tag == "up")
            {
                lblSelectedFileFromPC.Text = "";

                // Go to parent directory: "C:\Data" becomes "C:\", "/tmp/x" becomes "/tmp"; a root stays.
                lbPCPath.Text = Path.GetDirectoryName(lbPCPath.Text) ?? lbPCPath.Text;
                ReadPC(lbPCPath.Text, cbFiletypes.SelectedItem.ToString());
            }
            else if ((string)dataGridViewPCFiles.Rows[e.RowIndex].Tag == "dir")
            {
                lblSelectedFileFromPC.Text = "";
                // Avoids a doubled backslash: "C:\" plus "Data" gives "C:\Data", and "C:\Data"
                // plus "Sub" gives "C:\Data\Sub".
                if (!(lbPCPath.Text.EndsWith(@"\")))
                    lbPCPath.Text = lbPCPath.Text + @"\" + (string)dataGridViewPCFiles.Rows[e.RowIndex].Cells[1].Value;
                else
                    lbPCPath.Text = lbPCPath.Text + (string)dataGridViewPCFiles.Rows[e.RowIndex].Cells[1].Value;
                ReadPC(lbPCPath.Text, cbFiletypes.SelectedItem.ToString());
            }
            else if ((string)dataGridViewPCFiles.Rows[e.RowIndex].Tag == "file")
            {
                lblSelectedFileFromPC.Text = dataGridViewPCFiles.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// A header click toggles the name sort, descending first; the ".." and folder rows are
        /// sorted together with the files.
        /// </summary>
        private void dataGridViewPCFiles_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                // User clicked on columnheader
                if (dataGridViewPCFiles.SortOrder == SortOrder.Ascending || dataGridViewPCFiles.SortOrder == SortOrder.None)
                    dataGridViewPCFiles.Sort(dataGridViewPCFiles.Columns[1], System.ComponentModel.ListSortDirection.Descending);
                else
                    dataGridViewPCFiles.Sort(dataGridViewPCFiles.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                dataGridViewPCFiles.Refresh();
            }
            else if ((string)dataGridViewPCFiles.Rows[e.RowIndex].Tag == "file")
            {
                lblSelectedFileFromPC.Text = dataGridViewPCFiles.Rows[e.RowIndex].Cells[1].Value.ToString();
                // Prefills the save name with the clicked file's name without its extension, so
                // "set1.xml" gives "set1".
                tbSetFilename.Text = Path.GetFileNameWithoutExtension(lblSelectedFileFromPC.Text);
            }
            else
            {
                lblSelectedFileFromPC.Text = "";
            }
        }
        /// <summary>
        /// A different filter can hide the selected file, so the selection is cleared after the
        /// rescan.
        /// </summary>
        private void cbFiletypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadPC(lbPCPath.Text, cbFiletypes.SelectedItem.ToString());
            lblSelectedFileFromPC.Text = "";

        }

        /// <summary>
        /// The file path is the current folder plus the selected name; only names ending in ".xml"
        /// or ".bin" start a restore, and the comparison is case-sensitive.
        /// </summary>
        private void btnLoadPSFromPC_Click(object sender, EventArgs e)
        {
            if (lblSelectedFileFromPC.Text == "")
            {
                FormMainPanel.ShowError(lblSelectedFileFromPC);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);

            buttonOK.Enabled = false;
            string s = lbPCPath.Text + @"\" + lblSelectedFileFromPC.Text;
            // The main form's high timeout is used for the restore and set back to low afterwards.
            FormMainPanel.SetTimeOutHigh();
            Cursor.Current = Cursors.WaitCursor;
            if (s.EndsWith(".xml"))
            {
                CurrDeviceWorker.Device.RestoreFromXML(s);
            }
            if (s.EndsWith(".bin"))
            {
                CurrDeviceWorker.Device.RestoreFromBinary(s);
            }
            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);

            // Shows the name the device reports after the restore.
            tbLastLoadedPSNameFromPC.Text = CurrDeviceWorker.Device.CurrentParametersetName;
            FormMainPanel.SetTimeOutLow();

            buttonOK.Enabled = true;
        }

        /// <summary>
        /// Builds the target from the current folder and typed name, replaces any extension with
        /// the one chosen by the radio buttons, asks before overwriting, and rescans the folder in
        /// every case.
        /// </summary>
        private void btnSavePSToPC_Click(object sender, EventArgs e)
        {
            if (tbSetFilename.Text == "")
            {
                FormMainPanel.ShowError(tbSetFilename);
                return;
            }

            string FilePathName = lbPCPath.Text + @"\" + tbSetFilename.Text;
            // "recipe.xml" with binary chosen becomes "recipe.bin"; for "a.b.c" only ".c" is
            // removed, giving "a.b.bin".
            string oldExtension = Path.GetExtension(FilePathName);
            if (!string.IsNullOrEmpty(oldExtension))
            {
                FilePathName = FilePathName.Substring(0, FilePathName.Length - oldExtension.Length);
            }

            if (rbtnBinaryFormatted.Checked)
                FilePathName = FilePathName + ".bin";
            else
                FilePathName = FilePathName + ".xml";

            if (File.Exists(FilePathName) == true)
            {
                FormQuestionDialog dlg = new FormQuestionDialog(Resources.DIALOG_OverwriteExistingPCTitle, Resources.DIALOG_OverwriteExistingPCMessage, System.Drawing.Color.Red);
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.Cancel)
                    return;
            }

            Application.DoEvents();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
                bool fok = false;
                buttonOK.Enabled = false;
                FormMainPanel.SetTimeOutHigh();
                if (Path.GetExtension(FilePathName) == ".xml")
                {
                    CurrDeviceWorker.Device.SaveToXML(FilePathName);
                    fok = true;
                }
                if (Path.GetExtension(FilePathName) == ".bin")
                {
                    CurrDeviceWorker.Device.SaveToBinary(FilePathName);
                    fok = true;
                }
                FormMainPanel.SetTimeOutLow();
                if (!fok)
                {
                    // Reaches the catch and its error display when neither save branch matched.
                    throw new ArgumentException();
                }
            }
            catch (Exception ex)
            {
                FormMainPanel.ShowError(tbSetFilename);
            }
            finally
            {
                // Rescans so a newly written file appears in the grid.
                ReadPC(lbPCPath.Text, cbFiletypes.SelectedItem.ToString());
                Cursor.Current = Cursors.Default;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                buttonOK.Enabled = true;

            }
        }
    }
}
