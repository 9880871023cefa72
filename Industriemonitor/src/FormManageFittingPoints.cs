/*
 * Lets the user attach fitting-point numbers and names to the parameter sets stored on the
 * device's MMC, and writes those assignments back to the device. The constructor loads
 * pm.ParamSetInfos and builds one list row per set with FormatParams, and row i of
 * clbParamSettings stands for ParamSetInfos[i] in every handler. Selecting a row fills the two
 * text boxes. Typing in them writes straight into ParamSetInfos, rebuilds the row text and marks
 * the row Indeterminate as unsaved. ItemCheck and MouseUp work as a pair through two flags so that
 * a click cannot undo that mark, and code that changes check states in bulk lowers
 * ObeyIntermediateStatus first. Saving applies a trimmed export of the device's current settings
 * to every checked set under its fitting number, then stores the assignments on the PC and the
 * MMC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SELDAVIK.Communication.SDO;
using SELDAVIK.Common.Types;


namespace Industriemonitor
{
    /// <summary>
    /// Dialog for giving stored parameter sets fitting-point numbers and names. A row's check state
    /// carries meaning: Indeterminate means edited but not yet saved to the device.
    /// </summary>
    public class FormManageFittingPoints : Form 
    {

        /// <summary>
        /// Shared with the main form. Setting ActiveInput to a text box sends on-screen keyboard
        /// input there, and setting it to null detaches the keyboard, as list clicks and closing
        /// do.
        /// </summary>
        private SELDAVIK.TouchKey.TouchKey TouchKey;
        /// <summary>
        /// Its TimeoutInMs is switched off during the save transfer and put back from
        /// lastTouchNaviTimeout afterwards and when the dialog is closed with OK.
        /// </summary>
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        /// <summary>
        /// Device connection used for every MMC and SDO call. The save transfer stops it and
        /// restarts it in a finally block.
        /// </summary>
        private SELDAVIK.UserControlsForMonitor.DeviceWorker CurrDeviceWorker;
        private FormMain FormMainPanel;
        /// <summary>
        /// Holds ParamSetInfos. After the constructor, list rows are only replaced in place, never
        /// added or removed, so list index and array index stay aligned.
        /// </summary>
        private ClsParamSetManager pm;
        /// <summary>
        /// The row whose values the text boxes are treated as editing. TextChanged compares it with
        /// SelectedIndex to tell user typing from programmatic fills. It is updated by
        /// SelectedIndexChanged after filling and by MouseUp.
        /// </summary>
        private int lastSelectedIndex;
        /// <summary>
        /// Timeout value restored to TouchNavi after a save and when OK closes the dialog.
        /// </summary>
        private int lastTouchNaviTimeout;
        /// <summary>
        /// While false, clbParamSettings_ItemCheck records nothing. It is lowered around loops that
        /// set check states in code, and raised again afterwards.
        /// </summary>
        private bool ObeyIntermediateStatus = true;
        /// <summary>
        /// Captured in ItemCheck from the selected row's old state, then applied and reset in
        /// MouseUp.
        /// </summary>
        private bool SetItemToIntermediateStatus;
        /// <summary>
        /// Set in ItemCheck when the selected row has no parameter set name. MouseUp then forces
        /// that row back to Unchecked and resets the flag.
        /// </summary>
        private bool SetItemToUncheckedStatus;
        /// <summary>
        /// Raised while a handler fills the text boxes or selects rows in code, so
        /// SelectedIndexChanged returns at once.
        /// </summary>
        private bool IgnoreSelectedIndexChanging;

        /// <summary>
        /// Takes the touch keyboard, touch navigation control and current device worker from fields
        /// of the main form instead of creating its own.
        /// </summary>
        public FormManageFittingPoints(FormMain FormMainPanel)
        {
            // The current parameter set is backed up to the PC cache before anything here reads or
            // changes the device.
            FormMainPanel.BackupParameterSetToPCCache();
            // Wait cursor during loading, reset to Default at the end of the constructor.
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            this.TouchKey = FormMainPanel.touchKey1;
            this.TouchNavi = FormMainPanel.touchNaviControl1;
            this.CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            // The manager is bound to the current device worker, and LoadParamSettingsFromMMC
            // fills ParamSetInfos, which the rows below are built from.
            pm = new ClsParamSetManager(CurrDeviceWorker);
            Cursor.Current = Cursors.WaitCursor;
            pm.LoadParamSettingsFromMMC();
            // Removes the placeholder entries InitializeComponent adds from resources, so the row
            // count equals ParamSetInfos.Length.
            clbParamSettings.Items.Clear();
            for (int i = 0; i < pm.ParamSetInfos.Length; i++)
            {
                clbParamSettings.Items.Add(FormatParams(pm.ParamSetInfos[i]));
            }
            // Selecting row 1 and then row 0 makes SelectedIndexChanged fire for row 0 and fill
            // the text boxes. This needs at least two rows.
            clbParamSettings.SelectedIndex = 1;
            lastSelectedIndex = -1;
            // Row 0 starts unchecked. Any ItemCheck flags this raises are cleared on the next two
            // lines before MouseUp reads them.
            clbParamSettings.SetItemCheckState(0, CheckState.Unchecked);
            this.SetItemToIntermediateStatus = false;
            this.SetItemToUncheckedStatus = false;
            // Called directly, not by a click. It records the selected row in lastSelectedIndex,
            // writes the checked count and sets the button states.
            clbParamSettings_MouseUp(null, null);
            // These three are then disabled regardless of what MouseUp enabled, so nothing can be
            // loaded, saved or deleted until the user checks rows.
            btnSaveCurrentFPInSelectedParametersets.Enabled = false;
            btnDeleteSelectedParamSettings.Enabled = false;
            btnLoadSelectedSettings.Enabled = false;
            clbParamSettings.SelectedIndex = 0;
            Cursor.Current = Cursors.Default;
            // Remembers the navigation timeout in effect when the dialog opened.
            lastTouchNaviTimeout = TouchNavi.TimeoutInMs;
        }

        #region Manage Button Pressed
        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// Closes without looking for Indeterminate rows. Edits held only in pm are not written
        /// anywhere.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            FormMainPanel.UpdateAllMonitors();
            TouchKey.ActiveInput = null;
            TouchKey.Visible = false;
            Close();
        }

        /// <summary>
        /// Example: from row 150 the jump goes to 50. From row 100 or any lower row it goes to 0.
        /// </summary>
        private void btnScrollUp100_Click(object sender, EventArgs e)
        {
            // Jumps clamp at the first and last row instead of going out of range.
            if (clbParamSettings.SelectedIndex > 100) clbParamSettings.SelectedIndex -= 100;
            else clbParamSettings.SelectedIndex = 0;
        }

        private void btnScrollDown100_Click(object sender, EventArgs e)
        {
            // Example with 250 rows: from 148 the jump goes to 248; from 149 it goes straight to
            // the last row, 249.
            if (clbParamSettings.SelectedIndex < clbParamSettings.Items.Count - 101) clbParamSettings.SelectedIndex += 100;
            else clbParamSettings.SelectedIndex = clbParamSettings.Items.Count - 1;
        }

        /// <summary>
        /// Example: from row 25 to 15. From row 10 or lower to row 0.
        /// </summary>
        private void bntScrollUp10_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex > 10) clbParamSettings.SelectedIndex -= 10;
            else clbParamSettings.SelectedIndex = 0;
        }

        /// <summary>
        /// Example with 50 rows: from 38 the jump goes to 48. From 39 it goes straight to the last
        /// row, 49.
        /// </summary>
        private void btnScrollDown10_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex < clbParamSettings.Items.Count - 11) clbParamSettings.SelectedIndex += 10;
            else clbParamSettings.SelectedIndex = clbParamSettings.Items.Count - 1;
        }

        /// <summary>
        /// Checks all named rows in the list.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbParamSettings.Items.Count; i++)
            {
                // Rows without a parameter set name and Indeterminate rows are skipped.
                // SetItemChecked(true) would replace the unsaved marker with a plain check.
                if ((!string.IsNullOrEmpty(pm.ParamSetInfos[i].ParamSetName)) && (clbParamSettings.GetItemCheckState(i) != CheckState.Indeterminate)) clbParamSettings.SetItemChecked(i, true);
            }
            // ItemCheck fires for each SetItemChecked above and sets its flags from the selected
            // row. This call applies them to that row and refreshes the count and buttons.
            clbParamSettings_MouseUp(null, null);
        }

        /// <summary>
        /// Checks the selected row and every row after it, inclusive. It does nothing when no row
        /// is selected.
        /// </summary>
        private void btnSelectUntilEnd_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex == -1) return;
            for (int i = clbParamSettings.SelectedIndex; i < clbParamSettings.Items.Count; i++)
            {
                if ((!string.IsNullOrEmpty(pm.ParamSetInfos[i].ParamSetName)) && (clbParamSettings.GetItemCheckState(i) != CheckState.Indeterminate)) clbParamSettings.SetItemChecked(i, true);
            }
            clbParamSettings_MouseUp(null, null);
        }

        /// <summary>
        /// Unchecks every row except Indeterminate ones, then refreshes the count and buttons.
        /// </summary>
        private void buttonX8_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbParamSettings.Items.Count; i++)
            {
                // Indeterminate rows keep their state, so unsaved edits stay marked.
                if (clbParamSettings.GetItemCheckState(i) != CheckState.Indeterminate) clbParamSettings.SetItemChecked(i, false);
            }
            clbParamSettings_MouseUp(null, null);
        }

        /// <summary>
        /// Unchecks from the selected row to the last one, inclusive, leaving Indeterminate rows as
        /// they are.
        /// </summary>
        private void btnDeselctUntilEnd_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndex == -1) return;
            for (int i = clbParamSettings.SelectedIndex; i < clbParamSettings.Items.Count; i++)
            {
                if (clbParamSettings.GetItemCheckState(i) != CheckState.Indeterminate) clbParamSettings.SetItemChecked(i, false);
            }
            clbParamSettings_MouseUp(null, null);
        }

        /// <summary>
        /// Validates all checked rows and rejects duplicates, then asks for confirmation. It
        /// exports the device's current settings, trims them into a parameter file and uploads it.
        /// Then, for each checked row, it restores that slot, applies the uploaded XML and saves
        /// the result under the slot and under the fitting number. Every early return happens
        /// before the try block, so nothing on the device changes when validation fails or the user
        /// cancels.
        /// </summary>
        private void btnSaveCurrentFPInSelectedParametersets_Click(object sender, EventArgs e)
        {
            int fittingNrInt;
            for (int i = 0; i < clbParamSettings.CheckedIndices.Count; i++)
            {
                // Each checked number must parse as an int of at least 0. Examples: "abc" and "-3"
                // stop here, while "0" passes. The first failing row is selected and the error is
                // shown at the number box.
                if( (!int.TryParse(pm.ParamSetInfos[clbParamSettings.CheckedIndices[i]].FittingNumber, out fittingNrInt)) || fittingNrInt < 0 || string.IsNullOrEmpty(pm.ParamSetInfos[clbParamSettings.CheckedIndices[i]].FittingNumber) )
                {
                    clbParamSettings.SelectedIndex = clbParamSettings.CheckedIndices[i];
                    FormMainPanel.ShowError(tbFittingPointNumber);
                    return;
                }
            }
            // Duplicate check over all sets, not only checked ones, using a space-delimited list.
            // Each number is wrapped in spaces so "12" does not match inside "112". Example: after
            // "5" and "12" the list is " 5 12 ", and a later "12" finds " 12 ". Empty numbers are
            // skipped.
            string FittingNumber = " ";
            // Stays -1 unless a duplicate is found.
            int ErrorIndex = -1;
            for (int i = 0; i < pm.ParamSetInfos.Length; i++)
            {
                if (pm.ParamSetInfos[i].FittingNumber != "")
                {
                    if (FittingNumber.Contains(" " + pm.ParamSetInfos[i].FittingNumber + " "))
                    {
                        ErrorIndex = i;
                        // The later of the two equal rows is selected. Example: if rows 2 and 7
                        // both hold "12", row 7 is selected.
                        clbParamSettings.SelectedIndex = i;
                        // Lets the list repaint the offending row before the error is shown.
                        Application.DoEvents();
                        FormMainPanel.ShowError(tbFittingPointNumber);
                        break;
                    }
                    FittingNumber = FittingNumber + pm.ParamSetInfos[i].FittingNumber + " ";
                }
            }
            // Returns after the first duplicate, before anything is sent to the device.
            if (ErrorIndex >= 0) return;

            // Estimated duration: 8 s lead-in, 23 s per checked set, 4 s wrap-up. Example: 3
            // checked sets give 8 + 69 + 4 = 81 s, shown as 00:01:21.
            TimeSpan TimeSave = new TimeSpan(0, 0, 0, 8 + clbParamSettings.CheckedIndices.Count * 23 + 4);
            // The estimate is placed between two resource texts. Cancel returns before the device
            // is touched.
            FormQuestionDialog dlg2 = new FormQuestionDialog(global::Industriemonitor.Properties.Resources.DIALOG_SaveFPTitle, global::Industriemonitor.Properties.Resources.DIALOG_SaveFPMessage1 + TimeSave.ToString() + global::Industriemonitor.Properties.Resources.DIALOG_SaveFPMessage2, Color.LightBlue);
            dlg2.ShowDialog();
            if (dlg2.DialogResult == DialogResult.Cancel) return;

            // The touch navigation timeout is disabled (-1) and the form disabled for the whole
            // transfer. The Application.DoEvents calls below would otherwise let input through.
            // Both are restored at the end.
            try
            {
            // Paired with SetTimeOutLow in the finally block.
            FormMainPanel.SetTimeOutHigh();
            Enabled = false;
            // Start time for the countdown. The text shown is the estimate minus the time elapsed
            // since this moment.
            DateTime cmdStartTime = DateTime.Now;
            lastTouchNaviTimeout = TouchNavi.TimeoutInMs;
            TouchNavi.TimeoutInMs = -1;
            // The last-loaded box takes the text currently in the name box.
            tbLastLoadedParamSettings.Text = tbFittingPointtName.Text;
            lbProgress.Text = "";
            lbProgress.Visible = true;
            progressBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            progressBar1.Minimum = 0;
            // One tick per progress step: three before the loop (the XML export, trim and upload),
            // four per set inside it, one after. Example: 3 sets give 3 + 12 + 1 = 16.
            progressBar1.Maximum = 3 + clbParamSettings.CheckedIndices.Count * 4 + 1;
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            // The first eight characters of a TimeSpan string are hh:mm:ss of the remaining
            // estimate.
            progressBar1.Text = global::Industriemonitor.Properties.Resources.txt_WaitNSeconds1 + (cmdStartTime + TimeSave - DateTime.Now).ToString().Substring(0, 8) + global::Industriemonitor.Properties.Resources.txt_WaitNSeconds2;

            Application.DoEvents();
            // The worker is stopped here and restarted only in the finally block, so it stays
            // stopped across every transfer below, even when one throws.
            CurrDeviceWorker.Stop();
            System.Threading.Thread.Sleep(1000);
            Cursor.Current = Cursors.WaitCursor;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
            // Exports the device's full current configuration to PS.xml in the manager's default
            // directory, then reads it back as one string for cutting.
            CurrDeviceWorker.Device.SaveToXML(pm.DefaultParamSetDirName + "PS.xml");
            string str = pm.LoadFileToString(pm.DefaultParamSetDirName + "PS.xml");
            progressBar1.Value += 1;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            // Keeps the text from <PressFit> up to just before <FileStor>. Each tag must exist in
            // the export, or IndexOf returns -1 and Remove or Substring throws.
            str = str.Remove(0, str.IndexOf("<PressFit>"));
            str = str.Substring(0, str.IndexOf("<FileStor>"));
            // Wraps the cut-out block in an XML declaration and AmpSettings/Channel elements so it
            // forms a standalone parameter file.
            str = "<?xml version=\"1.0\" encoding=\"iso-8859-1\" ?>" + Environment.NewLine + "<AmpSettings xmlns=\"http://seldavik.com/xmlproperties/amplifiers/1.1\">" + Environment.NewLine + "<Channel>" + Environment.NewLine + str;
            str = str + "</Channel>" + Environment.NewLine + "</AmpSettings>" + Environment.NewLine;
            // Drops everything from <Alarm> up to the first tolerance instance. This must run
            // after the wrapping above, since the indexes refer to the wrapped string.
            str = str.Substring(0, str.IndexOf("<Alarm>")) + str.Substring(str.IndexOf("<Tolerance Instance=\"1\">"));
            progressBar1.Value += 1;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            // The cut-down text is saved locally as MP85_P01.XML, then that file is written into
            // the \MP85\ folder on the MMC.
            pm.SaveStringToFile(str, pm.DefaultParamSetDirName + "MP85_P01.XML");
            CurrDeviceWorker.Device.ProcessFiles.MMC.WriteFile("\\MP85\\", pm.DefaultParamSetDirName + "MP85_P01.XML", null);
            progressBar1.Value += 1;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            // Number of sets finished so far. It is shown before each set as done/total, so three
            // sets read 0/3, 1/3 and 2/3.
            int Count = 0;
            // Stops clbParamSettings_ItemCheck from recording flags while the loop sets check
            // states in code. Otherwise the next MouseUp would apply those flags to whatever row
            // is selected.
            ObeyIntermediateStatus = false;
            // CheckedIndices also contains Indeterminate rows. Setting them to Checked below
            // clears the unsaved marker without changing which rows are in the collection.
            foreach (int i in new System.Collections.ArrayList(clbParamSettings.CheckedIndices))
            {
                // Selecting the row raises SelectedIndexChanged, which loads its values into the
                // text boxes. lastSelectedIndex still holds the previous row during that fill, so
                // the row is not marked Indeterminate again.
                clbParamSettings.SelectedIndex = i;
                clbParamSettings.Refresh();
                lbProgress.Text = Count.ToString() + "/" + clbParamSettings.CheckedIndices.Count.ToString();
                Count++;

                //Save param set to MP85
                progressBar1.Text = global::Industriemonitor.Properties.Resources.txt_WaitNSeconds1 + (cmdStartTime + TimeSave - DateTime.Now).ToString().Substring(0, 8) + global::Industriemonitor.Properties.Resources.txt_WaitNSeconds2;
                clbParamSettings.SetItemCheckState(i, CheckState.Checked);
                // List index i maps to device slot i + 1. The slot is restored, the XML from slot
                // 1 is applied, and the result is saved back to the same slot and then under its
                // fitting number. The steps run in this order.
                CurrDeviceWorker.Device.ProcessFiles.MMC.RestoreParametersetBinary((short)(i + 1));
                progressBar1.Value += 1;
                progressBar1.Text = global::Industriemonitor.Properties.Resources.txt_WaitNSeconds1 + (cmdStartTime + TimeSave - DateTime.Now).ToString().Substring(0, 8) + global::Industriemonitor.Properties.Resources.txt_WaitNSeconds2;
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                CurrDeviceWorker.Device.ProcessFiles.MMC.RestoreParametersetXML((short)1);
                progressBar1.Value += 1;
                progressBar1.Text = global::Industriemonitor.Properties.Resources.txt_WaitNSeconds1 + (cmdStartTime + TimeSave - DateTime.Now).ToString().Substring(0, 8) + global::Industriemonitor.Properties.Resources.txt_WaitNSeconds2;
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                // The device's current set name is set to the row's fitting name before each of
                // the two saves.
                CurrDeviceWorker.Device.CurrentParametersetName = pm.ParamSetInfos[i].FittingName;
                CurrDeviceWorker.Device.ProcessFiles.MMC.SaveParametersetBinary((Int16)(i + 1));
                progressBar1.Value += 1;
                progressBar1.Text = global::Industriemonitor.Properties.Resources.txt_WaitNSeconds1 + (cmdStartTime + TimeSave - DateTime.Now).ToString().Substring(0, 8) + global::Industriemonitor.Properties.Resources.txt_WaitNSeconds2;
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                CurrDeviceWorker.Device.CurrentParametersetName = pm.ParamSetInfos[i].FittingName;
                // The number was checked with int.TryParse at the top of this method.
                CurrDeviceWorker.Device.SaveParameterSetFP(uint.Parse(pm.ParamSetInfos[i].FittingNumber));
                progressBar1.Value += 1;
                progressBar1.Text = global::Industriemonitor.Properties.Resources.txt_WaitNSeconds1 + (cmdStartTime + TimeSave - DateTime.Now).ToString().Substring(0, 8) + global::Industriemonitor.Properties.Resources.txt_WaitNSeconds2;
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
            }
            // Raised here on success. The finally block raises it again in case a device call
            // threw inside the loop.
            ObeyIntermediateStatus = true;

            // Assignments are stored on the PC first, then on the memory card.
            pm.WriteParamSettingsToPC();
            pm.WriteParamSettingsToMMC();
            // Final tick, bringing the bar to its maximum.
            progressBar1.Value += 1;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            }
            finally
            {
            // Runs after success and after any exception in the transfer. It re-enables input,
            // restarts the worker and puts back both timeouts.
            ObeyIntermediateStatus = true;
            progressBar1.Visible = false;
            lbProgress.Visible = false;

            CurrDeviceWorker.Start();
            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);

            // Restores the value saved just before the timeout was switched off.
            TouchNavi.TimeoutInMs = lastTouchNaviTimeout;
            FormMainPanel.SetTimeOutLow();
            Enabled = true;
            }
        }

        /// <summary>
        /// Loads the highlighted row's set into the device, then shows its fitting name and
        /// refreshes the monitors. The row's check state plays no part.
        /// </summary>
        private void btnLoadSelectedSettings_Click(object sender, EventArgs e)
        {
            int FittingNumber = 0;
            int i = 0;
            int rdPS = 0;
            int rd = 0;

            // Acts on the highlighted row, not on the check marks, and only when exactly one row
            // is selected.
            if (clbParamSettings.SelectedIndices.Count == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
                // Without a fitting number the set is loaded by slot (index + 1). Otherwise the
                // number is written to the device, and a non-numeric value falls back to 0.
                if (string.IsNullOrEmpty(pm.ParamSetInfos[clbParamSettings.SelectedIndices[0]].FittingNumber))
                {
                    // Example: row 4 is restored from slot 5.
                    i = clbParamSettings.SelectedIndices[0] + 1;
                    CurrDeviceWorker.Device.ProcessFiles.MMC.RestoreParametersetBinary((Int16)i);
                    rd = 0;
                    rd = CurrDeviceWorker.Device.Connection.ReadSDO(new DefinitionUInt16(0x20FC, 2, Access.ReadOnly));
                }
                else
                {
                    // Example: "42" writes 42, and "4x" writes 0.
                    if (!int.TryParse(pm.ParamSetInfos[clbParamSettings.SelectedIndices[0]].FittingNumber, out FittingNumber)) FittingNumber = 0;
                    CurrDeviceWorker.Device.Connection.WriteSDO(new DefinitionUInt32(0x21FB, 0, Access.ReadWrite), (UInt32)FittingNumber);
                    rdPS = 0;
                    rdPS = (int)CurrDeviceWorker.Device.Connection.ReadSDO(new DefinitionUInt32(0x21FC, 2, Access.ReadWrite));
                }
                // Both the last-loaded box and the name box are set to the row's fitting name.
                tbLastLoadedParamSettings.Text = pm.ParamSetInfos[clbParamSettings.SelectedIndices[0]].FittingName;
                tbFittingPointtName.Text = this.tbLastLoadedParamSettings.Text;
                FormMainPanel.UpdateAllMonitors();
            }
            // Cursor and animation are reset even when no row was selected.
            Cursor.Current = Cursors.Default;
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
        }

        /// <summary>
        /// Clears the fitting name and number of every checked row. For each number that parses,
        /// the matching .BIN file is deleted from the MMC. The assignments are then stored on the
        /// PC and the MMC, while the parameter set names stay as they are.
        /// </summary>
        private void btnDeleteSelectedParamSettings_Click(object sender, EventArgs e)
        {
            long itemp;
            bool TestLabels = false;

            //Test if there with labels to delete
            foreach (int i in clbParamSettings.CheckedIndices)
            {
                // Confirmation is asked only if some checked set still has a name or number.
                if ((pm.ParamSetInfos[i].FittingName != "") || (pm.ParamSetInfos[i].FittingNumber != ""))
                {
                    TestLabels = true;
                    break;
                }
            }

            // No dialog appears when every checked row is already blank.
            if (TestLabels)
            {
                FormQuestionDialog dlg2 = new FormQuestionDialog(global::Industriemonitor.Properties.Resources.DIALOG_DeleteFPTitle, global::Industriemonitor.Properties.Resources.DIALOG_DeleteFPMessage, Color.Red);
                dlg2.ShowDialog();
                if (dlg2.DialogResult == DialogResult.Cancel) return;
            }

            // OK is unavailable while rows are being cleared and is enabled again at the end.
            buttonOK.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // Stops ItemCheck from recording flags for the check-state changes made inside the
            // loop.
            ObeyIntermediateStatus = false;
            foreach (int i in new System.Collections.ArrayList(clbParamSettings.CheckedIndices))
            {
                // Rows whose number does not parse, including empty ones, have no file to delete,
                // but their labels are still cleared below.
                if (long.TryParse(pm.ParamSetInfos[i].FittingNumber, out itemp))
                {
                    try
                    {
                        // File name is the number zero-padded to eight digits, e.g. 42 gives
                        // 00000042.BIN. A failed delete is reported and the loop goes on. The
                        // labels are still cleared below.
                        CurrDeviceWorker.Device.ProcessFiles.MMC.DeleteFile("\\MP85\\" + "JOIN_PAR\\" + itemp.ToString("00000000") + ".BIN");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                pm.ParamSetInfos[i].FittingName = "";
                pm.ParamSetInfos[i].FittingNumber = "";
                // The row text is rebuilt from the cleared info, so the number and name columns
                // become blank.
                clbParamSettings.Items[i] = FormatParams(pm.ParamSetInfos[i]);
                // Cleared rows become plain Checked, so they no longer count as unsaved when
                // leaving the dialog.
                clbParamSettings.SetItemCheckState(i, CheckState.Checked);
            }
            ObeyIntermediateStatus = true;
            pm.WriteParamSettingsToPC();
            pm.WriteParamSettingsToMMC();
            Cursor.Current = Cursors.Default;
            buttonOK.Enabled = true;
        }
        #endregion

        #region Event is triggered when a textbox is clicked
        /// <summary>
        /// Event is triggered when a textbox is clicked
        /// Use this event to "forward" the focus from the textbox to the TouchKey input
        /// </summary>
        private void tb_Click(object sender, EventArgs e)
        {
            // Both the number box and the name box are wired to this handler.
            TouchKey.ActiveInput = (Control)sender;
        }

        #region Textbox Changed Event
        /// <summary>
        /// Runs both for user typing and for fills by SelectedIndexChanged. Rows without a
        /// parameter set name are ignored. Example: the user taps row 3, so MouseUp sets
        /// lastSelectedIndex to 3, and then types a name, which marks row 3 Indeterminate.
        /// </summary>
        private void tbFittingPointName_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(pm.ParamSetInfos[clbParamSettings.SelectedIndex].ParamSetName))
            {
                // The row is marked Indeterminate (unsaved) only when lastSelectedIndex equals the
                // current row. When SelectedIndexChanged fills the box, lastSelectedIndex still
                // holds the old row, so programmatic fills do not mark rows.
                if (this.lastSelectedIndex == clbParamSettings.SelectedIndex) clbParamSettings.SetItemCheckState(clbParamSettings.SelectedIndex, CheckState.Indeterminate);
                pm.ParamSetInfos[clbParamSettings.SelectedIndex].FittingName = this.tbFittingPointtName.Text;
                // Read after the possible Indeterminate mark, so the mark survives the item
                // replacement below.
                CheckState state = clbParamSettings.GetItemCheckState(clbParamSettings.SelectedIndex);
                clbParamSettings.Items[clbParamSettings.SelectedIndex] = FormatParams(pm.ParamSetInfos[clbParamSettings.SelectedIndex]);
                // Mono drops the check state of a replaced item, so the tick is set back.
                clbParamSettings.SetItemCheckState(clbParamSettings.SelectedIndex, state);
            }
        }

        /// <summary>
        /// Same flow as the name box. The text is stored unchecked, and its validity is tested only
        /// when saving.
        /// </summary>
        private void tbFittingPointNumber_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(pm.ParamSetInfos[clbParamSettings.SelectedIndex].ParamSetName))
            {
                if (this.lastSelectedIndex == clbParamSettings.SelectedIndex) clbParamSettings.SetItemCheckState(clbParamSettings.SelectedIndex, CheckState.Indeterminate);
                pm.ParamSetInfos[clbParamSettings.SelectedIndex].FittingNumber = this.tbFittingPointNumber.Text;
                CheckState state = clbParamSettings.GetItemCheckState(clbParamSettings.SelectedIndex);
                clbParamSettings.Items[clbParamSettings.SelectedIndex] = FormatParams(pm.ParamSetInfos[clbParamSettings.SelectedIndex]);
                // Mono drops the check state of a replaced item, so the tick is set back.
                clbParamSettings.SetItemCheckState(clbParamSettings.SelectedIndex, state);
                // With exactly one checked row, any edit of the number enables Save.
                if (clbParamSettings.CheckedIndices.Count == 1) btnSaveCurrentFPInSelectedParametersets.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Only records flags; it never changes a check state itself.
        /// </summary>
        private void clbParamSettings_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!ObeyIntermediateStatus) return;
            // ItemCheck fires before the state changes, so the state read here is the old one. The
            // flags are applied afterwards in clbParamSettings_MouseUp. A click therefore cannot
            // clear an Indeterminate row or check a row without a parameter set name. This relies
            // on the clicked row already being the selected one.
            if (clbParamSettings.GetItemCheckState(clbParamSettings.SelectedIndex) == CheckState.Indeterminate) SetItemToIntermediateStatus = true;
            else this.SetItemToIntermediateStatus = false;
            if (string.IsNullOrEmpty(pm.ParamSetInfos[clbParamSettings.SelectedIndex].ParamSetName))
            {
                this.SetItemToUncheckedStatus = true;
            }
            else this.SetItemToUncheckedStatus = false;
        }

        private void clbParamSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-entry guard. Setting the text boxes below raises TextChanged, and other handlers
            // set SelectedIndex in code while this flag is raised.
            if (IgnoreSelectedIndexChanging) return;
            // Reselecting the row already shown leaves the text boxes as they are.
            if (this.lastSelectedIndex == clbParamSettings.SelectedIndex) return;
            if (clbParamSettings.SelectedIndex > -1)
            {
                this.IgnoreSelectedIndexChanging = true;
                this.tbFittingPointNumber.Text = pm.ParamSetInfos[clbParamSettings.SelectedIndex].FittingNumber;
                this.tbFittingPointtName.Text = pm.ParamSetInfos[clbParamSettings.SelectedIndex].FittingName;
                // Rows without a parameter set name cannot be edited: the keyboard is detached and
                // both boxes are disabled and greyed.
                if (string.IsNullOrEmpty(pm.ParamSetInfos[clbParamSettings.SelectedIndex].ParamSetName))
                {
                    TouchKey.ActiveInput = null;
                    this.tbFittingPointNumber.Enabled = false;
                    this.tbFittingPointtName.Enabled = false;
                    this.tbFittingPointNumber.BackColor = Color.LightGray;
                    this.tbFittingPointtName.BackColor = Color.LightGray;
                }
                else
                {
                    this.tbFittingPointtName.Enabled = true;
                    this.tbFittingPointNumber.Enabled = true;
                    this.tbFittingPointNumber.BackColor = Color.White;
                    this.tbFittingPointtName.BackColor = Color.White;
                }
                // Recorded after the fill, so the TextChanged events raised during the fill still
                // saw the previous index.
                this.lastSelectedIndex = clbParamSettings.SelectedIndex;
            }
            this.IgnoreSelectedIndexChanging = false;
        }

        private void clbParamSettings_MouseUp(object sender, MouseEventArgs e)
        {
            // From here on, typing in the boxes counts as an edit of this row and marks it
            // Indeterminate.
            lastSelectedIndex = clbParamSettings.SelectedIndex;
            TouchKey.ActiveInput = null;
            // Reapplies the state captured in ItemCheck, overriding the toggle the click just
            // made.
            if (this.SetItemToIntermediateStatus) clbParamSettings.SetItemCheckState(clbParamSettings.SelectedIndex, CheckState.Indeterminate);
            this.SetItemToIntermediateStatus = false;
            if (this.SetItemToUncheckedStatus) clbParamSettings.SetItemCheckState(clbParamSettings.SelectedIndex, CheckState.Unchecked);
            this.SetItemToUncheckedStatus = false;
            // Also called with null arguments to refresh the count and button states after code
            // changes check marks. No selection: all actions are off. One: load and delete are on.
            // More: load is off, delete and assign are on. Save is enabled only if the first
            // checked row has a number; it is never disabled here except when nothing is checked.
            this.lbNumberOfSelectedPS.Text = clbParamSettings.CheckedItems.Count.ToString();
            if (clbParamSettings.CheckedItems.Count == 0)
            {
                btnLoadSelectedSettings.Enabled = false;
                btnSaveCurrentFPInSelectedParametersets.Enabled = false;
                btnDeleteSelectedParamSettings.Enabled = false;
                // Assign is enabled only when more than one row is checked. With exactly one
                // checked row it keeps its previous state.
                btnAssignLabesToSelectedPS.Enabled = false;
            }
            if (clbParamSettings.CheckedItems.Count == 1)
            {
                btnLoadSelectedSettings.Enabled = true;
                btnDeleteSelectedParamSettings.Enabled = true;
                if (pm.ParamSetInfos[clbParamSettings.CheckedIndices[0]].FittingNumber != "")btnSaveCurrentFPInSelectedParametersets.Enabled = true;
            }
            if (clbParamSettings.CheckedItems.Count > 1)
            {
                btnLoadSelectedSettings.Enabled = false;
                btnDeleteSelectedParamSettings.Enabled = true;
                btnAssignLabesToSelectedPS.Enabled = true;
                if (pm.ParamSetInfos[clbParamSettings.CheckedIndices[0]].FittingNumber != "") btnSaveCurrentFPInSelectedParametersets.Enabled = true;
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>Checks if FP number is valid and not used</summary>
        /// <param name="FPNumberString">FP number</param>
        /// <returns>True if unique. False if not unique or FPNumberString is not valid</returns>
        bool IsFPNumberUnique(string FPNumberString)
        {
            int FPNumberInt;
            // Examples: "1000000" and "0" fail the range test, and "12" fails if any row already
            // holds exactly "12".
            if (int.TryParse(FPNumberString, out FPNumberInt))
            {
                // Valid range is 1 to 999999. Uniqueness is compared as text, so "007" and "7"
                // count as different.
                if ((FPNumberInt > 999999) || (FPNumberInt <= 0)) return false;
                for (int i = 0; i < pm.ParamSetInfos.Length; i++)
                {
                    if (FPNumberString == pm.ParamSetInfos[i].FittingNumber) return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>Formats Fitting Point Infos to output the infos on a specific position in an checkbox item</summary>
        /// <param name="PSInfo">Fitting point info.</param>
        /// <returns>Formatted string</returns>
        string FormatParams(ClsParamSetManager.ParamSetInfo PSInfo)
        {
            // Builds a fixed-column line: set number at 0, eight-digit fitting number at 4
            // (non-numeric shows 00000000), name at 13 cut to 17 characters, set name at 31.
            // Inserting into blanks keeps the columns only while the set number has at most four
            // characters. The 45-character cut leaves at most 14 characters of the set name.
            // Example: "12", 42, "Press A" gives "12  00000042 Press A".
            string s = "                                                                          ";
            s = s.Insert(0, PSInfo.ParamSetNumber);
            if (!string.IsNullOrEmpty(PSInfo.FittingNumber))
            {
                int temp;
                if (int.TryParse(PSInfo.FittingNumber, out temp))
                {
                    // Example: "7" is inserted as "00000007 ".
                    s = s.Insert(4, temp.ToString("00000000") + " ");
                }
                else s = s.Insert(4, ((int)0).ToString("00000000") + " ");
            }
            else s = s.Insert(4, "         ");
            if (!string.IsNullOrEmpty(PSInfo.FittingName))
            {
                if (PSInfo.FittingName.Length >= 17) s = s.Insert(13, PSInfo.FittingName.Substring(0, 17) + " ");
                else s = s.Insert(13, PSInfo.FittingName);
            }
            if (!string.IsNullOrEmpty(PSInfo.ParamSetName))
            {
                if (PSInfo.ParamSetName.Length >= 30) s = s.Insert(31, PSInfo.ParamSetName.Substring(0, 30));
                else s = s.Insert(31, PSInfo.ParamSetName);
            }
            return s.Substring(0, 45);
        }

        /// <summary>
        /// Unchecks rows without a parameter set name and keeps the current selection.
        /// </summary>
        void CheckSelectionStatus()
        {
            // Remembered so the selection can be restored after the unchecking.
            int index = clbParamSettings.SelectedIndex;
            foreach (int i in clbParamSettings.CheckedIndices)
            {
                if (string.IsNullOrEmpty(pm.ParamSetInfos[i].ParamSetName))
                {
                    clbParamSettings.SetItemChecked(i, false);
                }
            }
            clbParamSettings.SelectedIndex = index;
        }

        /// <summary>
        /// Copies the name box text into the FittingName of every checked row, including rows
        /// already Indeterminate. Fitting numbers are left unchanged.
        /// </summary>
        private void btnAssignLabesToSelectedPS_Click(object sender, EventArgs e)
        {
            // Iterates over a copy, so the check-state changes inside the loop do not disturb the
            // enumeration.
            foreach (int i in new System.Collections.ArrayList(clbParamSettings.CheckedIndices))
            {
                Cursor.Current = Cursors.WaitCursor;
                // Keeps SelectedIndexChanged from loading each row's own values into the text
                // boxes. That way the same name goes to every checked row. Each row is marked
                // Indeterminate as unsaved.
                this.IgnoreSelectedIndexChanging = true;
                clbParamSettings.SelectedIndex = i;
                pm.ParamSetInfos[i].FittingName = this.tbFittingPointtName.Text;
                clbParamSettings.Items[i] = FormatParams(pm.ParamSetInfos[i]);
                clbParamSettings.SetItemCheckState(i, CheckState.Indeterminate);
                // Lets each row repaint as it is updated.
                Application.DoEvents();
                this.IgnoreSelectedIndexChanging = false;
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Close button is clickes
        /// <summary>
        /// Closes at once when no row is Indeterminate. Otherwise it closes only after
        /// confirmation. Either way nothing is written, and only the main form's monitors are
        /// refreshed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            bool MMCConnected = CurrDeviceWorker.Device.IsConnected;

            bool Unsaved = false;
            // Indeterminate rows hold edits not yet written to the device. Only they trigger the
            // leave warning.
            foreach (int i in clbParamSettings.CheckedIndices)
            {
                if (clbParamSettings.GetItemCheckState(i) == CheckState.Indeterminate)
                {
                    Unsaved = true;
                    break;
                }
            }
            if (!Unsaved)
            {
                FormMainPanel.UpdateAllMonitors();
                TouchKey.ActiveInput = null;
                TouchKey.Visible = false;
                TouchNavi.TimeoutInMs = lastTouchNaviTimeout;
                Close();
                this.Cursor = Cursors.Default;
                return;
            }

            FormQuestionDialog dlg2 = new FormQuestionDialog(global::Industriemonitor.Properties.Resources.DIALOG_LeaveFPTitle, global::Industriemonitor.Properties.Resources.DIALOG_LeaveFPMessage, Color.Red);
            // Cancel keeps the dialog open with its edits. Any other result closes it without
            // writing them.
            if (dlg2.ShowDialog() == DialogResult.Cancel) return;

            // Same closing steps as the path without unsaved rows.
            FormMainPanel.UpdateAllMonitors();
            TouchKey.ActiveInput = null;
            TouchKey.Visible = false;
            TouchNavi.TimeoutInMs = lastTouchNaviTimeout;
            Close();
            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Numbers the checked rows consecutively, starting from the number of the first selected
        /// row. Example: start 100 and three checked rows give 100, 101, 102. Duplicates are caught
        /// only when saving. The button is shown by double-clicking the selection count.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            if (clbParamSettings.SelectedIndices.Count == 0) return;
            int start;
            // If the highlighted row's number does not parse, no row is changed.
            if (!int.TryParse(pm.ParamSetInfos[clbParamSettings.SelectedIndices[0]].FittingNumber, out start)) return;
            int cnt = 0;
            foreach (int i in new System.Collections.ArrayList(clbParamSettings.CheckedIndices))
            {
                clbParamSettings.SelectedIndex = i;
                // The first checked row gets start + 0 even if it is not the highlighted row that
                // supplied start.
                pm.ParamSetInfos[i].FittingNumber = (start + cnt).ToString();
                clbParamSettings.Items[i] = FormatParams(pm.ParamSetInfos[i]);
                Application.DoEvents();
                cnt++;
            }
        }

        private void lbNumberOfSelectedPS_DoubleClick(object sender, EventArgs e)
        {
            // Nothing in this class hides the button again.
            this.buttonX2.Visible = true;
        }







        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it. The
        /// controls themselves are disposed by base.Dispose through the form's Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized layout and texts from the resource manager, and
        /// wires the event handlers. It fills the list with placeholder resource strings, which the
        /// constructor clears. It also makes buttonCancel the form's CancelButton, so Escape
        /// triggers buttonCancel_Click. It must run before the constructor touches any control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageFittingPoints));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.lbNumberOfSelectedPS = new System.Windows.Forms.Label();
            this.clbParamSettings = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDeselectUntilStart = new DevComponents.DotNetBar.ButtonX();
            this.btnDeselctUntilEnd = new DevComponents.DotNetBar.ButtonX();
            this.buttonX8 = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectUntilStart = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectUntilEnd = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbFittingPointNumber = new System.Windows.Forms.TextBox();
            this.tbFittingPointtName = new System.Windows.Forms.TextBox();
            this.btnScrollDown100 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollUp100 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollDown10 = new DevComponents.DotNetBar.ButtonX();
            this.bntScrollUp10 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollDown1 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollUp1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDeleteSelectedParamSettings = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadSelectedSettings = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveCurrentFPInSelectedParametersets = new DevComponents.DotNetBar.ButtonX();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLastLoadedParamSettings = new System.Windows.Forms.TextBox();
            this.lbProgress = new System.Windows.Forms.Label();
            this.btnAssignLabesToSelectedPS = new DevComponents.DotNetBar.ButtonX();
            this.progressBar1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.DeviceManager;
            this.panel1.Name = "panel1";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // lbNumberOfSelectedPS
            // 
            this.lbNumberOfSelectedPS.BackColor = System.Drawing.SystemColors.Window;
            this.lbNumberOfSelectedPS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbNumberOfSelectedPS, "lbNumberOfSelectedPS");
            this.lbNumberOfSelectedPS.Name = "lbNumberOfSelectedPS";
            this.lbNumberOfSelectedPS.DoubleClick += new System.EventHandler(this.lbNumberOfSelectedPS_DoubleClick);
            // 
            // clbParamSettings
            // 
            resources.ApplyResources(this.clbParamSettings, "clbParamSettings");
            this.clbParamSettings.FormattingEnabled = true;
            this.clbParamSettings.Items.AddRange(new object[] {
            resources.GetString("clbParamSettings.Items"),
            resources.GetString("clbParamSettings.Items1"),
            resources.GetString("clbParamSettings.Items2"),
            resources.GetString("clbParamSettings.Items3"),
            resources.GetString("clbParamSettings.Items4"),
            resources.GetString("clbParamSettings.Items5"),
            resources.GetString("clbParamSettings.Items6"),
            resources.GetString("clbParamSettings.Items7"),
            resources.GetString("clbParamSettings.Items8"),
            resources.GetString("clbParamSettings.Items9"),
            resources.GetString("clbParamSettings.Items10"),
            resources.GetString("clbParamSettings.Items11"),
            resources.GetString("clbParamSettings.Items12"),
            resources.GetString("clbParamSettings.Items13"),
            resources.GetString("clbParamSettings.Items14"),
            resources.GetString("clbParamSettings.Items15"),
            resources.GetString("clbParamSettings.Items16"),
            resources.GetString("clbParamSettings.Items17")});
            this.clbParamSettings.Name = "clbParamSettings";
            this.clbParamSettings.ThreeDCheckBoxes = true;
            this.clbParamSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbParamSettings_MouseUp);
            this.clbParamSettings.SelectedIndexChanged += new System.EventHandler(this.clbParamSettings_SelectedIndexChanged);
            this.clbParamSettings.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbParamSettings_ItemCheck);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnDeselectUntilStart
            // 
            this.btnDeselectUntilStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeselectUntilStart, "btnDeselectUntilStart");
            this.btnDeselectUntilStart.Image = global::Industriemonitor.Properties.Resources.deselect_up;
            this.btnDeselectUntilStart.Name = "btnDeselectUntilStart";
            // 
            // btnDeselctUntilEnd
            // 
            this.btnDeselctUntilEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeselctUntilEnd, "btnDeselctUntilEnd");
            this.btnDeselctUntilEnd.Image = global::Industriemonitor.Properties.Resources.deselect_to_end1;
            this.btnDeselctUntilEnd.Name = "btnDeselctUntilEnd";
            this.btnDeselctUntilEnd.Click += new System.EventHandler(this.btnDeselctUntilEnd_Click);
            // 
            // buttonX8
            // 
            this.buttonX8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX8, "buttonX8");
            this.buttonX8.Image = global::Industriemonitor.Properties.Resources.deselect_all2;
            this.buttonX8.Name = "buttonX8";
            this.buttonX8.Click += new System.EventHandler(this.buttonX8_Click);
            // 
            // btnSelectUntilStart
            // 
            this.btnSelectUntilStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSelectUntilStart, "btnSelectUntilStart");
            this.btnSelectUntilStart.Image = global::Industriemonitor.Properties.Resources.select_up;
            this.btnSelectUntilStart.Name = "btnSelectUntilStart";
            // 
            // btnSelectUntilEnd
            // 
            this.btnSelectUntilEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSelectUntilEnd, "btnSelectUntilEnd");
            this.btnSelectUntilEnd.Image = global::Industriemonitor.Properties.Resources.select_down;
            this.btnSelectUntilEnd.Name = "btnSelectUntilEnd";
            this.btnSelectUntilEnd.Click += new System.EventHandler(this.btnSelectUntilEnd_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Image = global::Industriemonitor.Properties.Resources.select_all;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.Window;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Window;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbFittingPointNumber
            // 
            resources.ApplyResources(this.tbFittingPointNumber, "tbFittingPointNumber");
            this.tbFittingPointNumber.Name = "tbFittingPointNumber";
            this.tbFittingPointNumber.TextChanged += new System.EventHandler(this.tbFittingPointNumber_TextChanged);
            this.tbFittingPointNumber.Click += new System.EventHandler(this.tb_Click);
            // 
            // tbFittingPointtName
            // 
            resources.ApplyResources(this.tbFittingPointtName, "tbFittingPointtName");
            this.tbFittingPointtName.Name = "tbFittingPointtName";
            this.tbFittingPointtName.TextChanged += new System.EventHandler(this.tbFittingPointName_TextChanged);
            this.tbFittingPointtName.Click += new System.EventHandler(this.tb_Click);
            // 
            // btnScrollDown100
            // 
            this.btnScrollDown100.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollDown100, "btnScrollDown100");
            this.btnScrollDown100.Image = global::Industriemonitor.Properties.Resources.ScrollDown100;
            this.btnScrollDown100.Name = "btnScrollDown100";
            this.btnScrollDown100.Click += new System.EventHandler(this.btnScrollDown100_Click);
            // 
            // btnScrollUp100
            // 
            this.btnScrollUp100.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollUp100, "btnScrollUp100");
            this.btnScrollUp100.Image = global::Industriemonitor.Properties.Resources.ScrollUp100;
            this.btnScrollUp100.Name = "btnScrollUp100";
            this.btnScrollUp100.Click += new System.EventHandler(this.btnScrollUp100_Click);
            // 
            // btnScrollDown10
            // 
            this.btnScrollDown10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollDown10, "btnScrollDown10");
            this.btnScrollDown10.Image = global::Industriemonitor.Properties.Resources.ScrollDown10;
            this.btnScrollDown10.Name = "btnScrollDown10";
            this.btnScrollDown10.Click += new System.EventHandler(this.btnScrollDown10_Click);
            // 
            // bntScrollUp10
            // 
            this.bntScrollUp10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.bntScrollUp10, "bntScrollUp10");
            this.bntScrollUp10.Image = global::Industriemonitor.Properties.Resources.ScrollUp10;
            this.bntScrollUp10.Name = "bntScrollUp10";
            this.bntScrollUp10.Click += new System.EventHandler(this.bntScrollUp10_Click);
            // 
            // btnScrollDown1
            // 
            this.btnScrollDown1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollDown1, "btnScrollDown1");
            this.btnScrollDown1.Image = global::Industriemonitor.Properties.Resources.ScrollDown1;
            this.btnScrollDown1.Name = "btnScrollDown1";
            // 
            // btnScrollUp1
            // 
            this.btnScrollUp1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollUp1, "btnScrollUp1");
            this.btnScrollUp1.Image = global::Industriemonitor.Properties.Resources.ScrollUp1;
            this.btnScrollUp1.Name = "btnScrollUp1";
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
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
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
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnDeleteSelectedParamSettings
            // 
            this.btnDeleteSelectedParamSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeleteSelectedParamSettings, "btnDeleteSelectedParamSettings");
            this.btnDeleteSelectedParamSettings.Image = global::Industriemonitor.Properties.Resources.remove_device;
            this.btnDeleteSelectedParamSettings.Name = "btnDeleteSelectedParamSettings";
            this.btnDeleteSelectedParamSettings.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnDeleteSelectedParamSettings.Click += new System.EventHandler(this.btnDeleteSelectedParamSettings_Click);
            // 
            // btnLoadSelectedSettings
            // 
            this.btnLoadSelectedSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnLoadSelectedSettings, "btnLoadSelectedSettings");
            this.btnLoadSelectedSettings.Image = global::Industriemonitor.Properties.Resources.MP85_out;
            this.btnLoadSelectedSettings.Name = "btnLoadSelectedSettings";
            this.btnLoadSelectedSettings.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnLoadSelectedSettings.Click += new System.EventHandler(this.btnLoadSelectedSettings_Click);
            // 
            // btnSaveCurrentFPInSelectedParametersets
            // 
            this.btnSaveCurrentFPInSelectedParametersets.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSaveCurrentFPInSelectedParametersets, "btnSaveCurrentFPInSelectedParametersets");
            this.btnSaveCurrentFPInSelectedParametersets.Image = global::Industriemonitor.Properties.Resources.MP85_in;
            this.btnSaveCurrentFPInSelectedParametersets.Name = "btnSaveCurrentFPInSelectedParametersets";
            this.btnSaveCurrentFPInSelectedParametersets.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnSaveCurrentFPInSelectedParametersets.Click += new System.EventHandler(this.btnSaveCurrentFPInSelectedParametersets_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbLastLoadedParamSettings
            // 
            resources.ApplyResources(this.tbLastLoadedParamSettings, "tbLastLoadedParamSettings");
            this.tbLastLoadedParamSettings.Name = "tbLastLoadedParamSettings";
            // 
            // lbProgress
            // 
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbProgress, "lbProgress");
            this.lbProgress.Name = "lbProgress";
            // 
            // btnAssignLabesToSelectedPS
            // 
            this.btnAssignLabesToSelectedPS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnAssignLabesToSelectedPS, "btnAssignLabesToSelectedPS");
            this.btnAssignLabesToSelectedPS.Image = global::Industriemonitor.Properties.Resources._6023_layer_edit;
            this.btnAssignLabesToSelectedPS.ImageFixedSize = new System.Drawing.Size(48, 48);
            this.btnAssignLabesToSelectedPS.Name = "btnAssignLabesToSelectedPS";
            this.btnAssignLabesToSelectedPS.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnAssignLabesToSelectedPS.Click += new System.EventHandler(this.btnAssignLabesToSelectedPS_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.TextVisible = true;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX2, "buttonX2");
            this.buttonX2.Image = global::Industriemonitor.Properties.Resources._6023_layer_edit;
            this.buttonX2.ImageFixedSize = new System.Drawing.Size(48, 48);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // FormManageFittingPoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnAssignLabesToSelectedPS);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbLastLoadedParamSettings);
            this.Controls.Add(this.btnDeleteSelectedParamSettings);
            this.Controls.Add(this.btnLoadSelectedSettings);
            this.Controls.Add(this.btnSaveCurrentFPInSelectedParametersets);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.btnScrollDown100);
            this.Controls.Add(this.btnScrollUp100);
            this.Controls.Add(this.btnScrollDown10);
            this.Controls.Add(this.bntScrollUp10);
            this.Controls.Add(this.btnScrollDown1);
            this.Controls.Add(this.btnScrollUp1);
            this.Controls.Add(this.tbFittingPointtName);
            this.Controls.Add(this.tbFittingPointNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbNumberOfSelectedPS);
            this.Controls.Add(this.clbParamSettings);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDeselectUntilStart);
            this.Controls.Add(this.btnDeselctUntilEnd);
            this.Controls.Add(this.buttonX8);
            this.Controls.Add(this.btnSelectUntilStart);
            this.Controls.Add(this.btnSelectUntilEnd);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label11);
            this.Name = "FormManageFittingPoints";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Panel panel1;
        private Label label11;
        /// <summary>
        /// Shows the checked-row count written by MouseUp. Double-clicking it reveals buttonX2.
        /// </summary>
        private Label lbNumberOfSelectedPS;
        /// <summary>
        /// Three-state list: Checked marks rows chosen for an action, and Indeterminate marks
        /// edited but unsaved rows, which also count as checked. Row i describes
        /// pm.ParamSetInfos[i].
        /// </summary>
        private CheckedListBox clbParamSettings;
        private Label label1;
        private Label label2;
        private DevComponents.DotNetBar.ButtonX btnDeselectUntilStart;
        private DevComponents.DotNetBar.ButtonX btnDeselctUntilEnd;
        private DevComponents.DotNetBar.ButtonX buttonX8;
        private DevComponents.DotNetBar.ButtonX btnSelectUntilStart;
        private DevComponents.DotNetBar.ButtonX btnSelectUntilEnd;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Edits the FittingNumber of the selected row. It is disabled for rows without a parameter
        /// set name.
        /// </summary>
        private TextBox tbFittingPointNumber;
        /// <summary>
        /// Edits the FittingName of the selected row. btnAssignLabesToSelectedPS copies its text to
        /// all checked rows.
        /// </summary>
        private TextBox tbFittingPointtName;
        private DevComponents.DotNetBar.ButtonX btnScrollDown100;
        private DevComponents.DotNetBar.ButtonX btnScrollUp100;
        private DevComponents.DotNetBar.ButtonX btnScrollDown10;
        private DevComponents.DotNetBar.ButtonX bntScrollUp10;
        private DevComponents.DotNetBar.ButtonX btnScrollDown1;
        private DevComponents.DotNetBar.ButtonX btnScrollUp1;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        /// <summary>
        /// Disabled while the delete loop runs.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private Label label5;
        private Label label6;
        private DevComponents.DotNetBar.ButtonX btnDeleteSelectedParamSettings;
        private DevComponents.DotNetBar.ButtonX btnLoadSelectedSettings;
        private DevComponents.DotNetBar.ButtonX btnSaveCurrentFPInSelectedParametersets;
        private Label label7;
        /// <summary>
        /// Shows the name of the set most recently loaded or saved from this dialog.
        /// </summary>
        private TextBox tbLastLoadedParamSettings;
        /// <summary>
        /// Shows done/total during the save loop and is hidden again in the finally block.
        /// </summary>
        private Label lbProgress;
        private DevComponents.DotNetBar.ButtonX btnAssignLabesToSelectedPS;
        /// <summary>
        /// Visible only during a save. Its maximum is set from the number of checked sets before
        /// each transfer.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar1;
        /// <summary>
        /// Made visible by lbNumberOfSelectedPS_DoubleClick. It numbers the checked rows
        /// consecutively.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonX2;
        #endregion
    }
}
