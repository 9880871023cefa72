/*
 * Edits the limit switches of the current device's X and Y channels, one limit slot at a time,
 * chosen in cbLimitValueNumber. The constructor takes the touch keyboard, navigation control and
 * device worker from the main form, loads slot 0 and backs up the parameter set to the PC cache.
 * ReadSettings copies one slot from the device model into the controls, and WriteSettings copies
 * the controls back into that slot. Changing slots writes the old slot when the combo box gains
 * focus, then reads the new one when its index changes. OK writes the shown slot and refreshes the
 * monitor; Cancel restores the cached set.
 */
using System;
using System.Windows.Forms;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.Common.Types;

namespace Industriemonitor
{
    public partial class FormLimitValues : Form
    {
        /// <summary>
        /// Format string for X channel values, fetched in ReadSettings with index 0 and used for
        /// both the level and hysteresis text.
        /// </summary>
        private string FormatX = "";
        private string FormatY = "";
        private SELDAVIK.TouchKey.TouchKey TouchKey;
        private SELDAVIK.UserControlsForMonitor.DeviceWorker CurrDeviceWorker;
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        private FormMain FormMainPanel;
        /// <summary>
        /// Set from the firmware text in ReadSettings; it stays 0 until a parse succeeds, and it
        /// decides whether the use-in-result controls are shown and written.
        /// </summary>
        private float DeviceVersion;
               
        public FormLimitValues(FormMain FormMainPanel)
        {
            InitializeComponent();
            this.TouchKey = FormMainPanel.touchKey1;
            this.TouchNavi = FormMainPanel.touchNaviControl1;
            this.CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            int iSelectedLimitNumber = 0;
            // Setting the index from -1 to 0 raises SelectedIndexChanged, which already reads slot
            // 0; the next call reads it a second time.
            cbLimitValueNumber.SelectedIndex = iSelectedLimitNumber;
            this.ReadSettings(iSelectedLimitNumber);
            // Taken after slot 0 is loaded; Cancel restores this copy, which also undoes slots
            // written while switching between them.
            this.FormMainPanel.BackupParameterSetToPCCache();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {            
            int iSelectedLimitNumber = cbLimitValueNumber.SelectedIndex;
            // On the first field that fails to parse, the dialog stays open so the user can
            // correct it.
            if (!this.WriteSettings(iSelectedLimitNumber))
            {
                return;
            }
            this.FormMainPanel.userControlMULTIMonitor1.EasyMonitor.UpdateUI(true);
            // The touch keyboard belongs to the main form, so it is hidden here before the dialog
            // closes.
            this.TouchKey.Visible = false;                   
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Einstellungen NICHT übernehmen
            this.FormMainPanel.RestoreParameterSetFromPCCache();
            this.TouchKey.Visible = false;                                                                   
            this.Close();
        }

        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            this.FormMainPanel.ShowHelp(this);
        }

        private void tb_clicked(object sender, EventArgs e)
        {
            // All four text boxes share this handler, so the clicked one becomes the keyboard's
            // ActiveInput.
            this.TouchKey.ActiveInput = sender as Control;           
        }
        
        #region Subroutinen
        /// <summary>
        /// Writes the controls into slot iSelectedLimit of both channels. A combo index of 1 means
        /// true or ABOVE; any other index, including -1, means false or BELOW.
        /// </summary>
        private bool WriteSettings(int iSelectedLimit)
        {
            if (cbLimitOnOffX.SelectedIndex == 1)
            {
                this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Enabled = true;
            }
            else
            {   this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Enabled = false;}
            if (cbLimitOnOffY.SelectedIndex == 1)
            {
                this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Enabled = true;
            }
            else
            {   this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Enabled = false;}
            if (cbDirectionX.SelectedIndex == 1)
            {   this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Direction = SwitchDirections.ABOVE; }
            else
            {   this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Direction = SwitchDirections.BELOW; }
            if (cbDirectionY.SelectedIndex == 1)
            {   this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Direction = SwitchDirections.ABOVE; }
            else
            {   this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Direction = SwitchDirections.BELOW; }
            // A version text of "2.22" parses to the float 2.22f, which is about 2.2200000286 when
            // compared with the double 2.22, so it passes. For older firmware the stored flags are
            // left unchanged.
            if (this.DeviceVersion >= 2.22)
            {
                if (this.cbUseInResult_X.SelectedIndex == 1)
                {
                    this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].UseInTotalResult = true;
                }
                else
                {
                    this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].UseInTotalResult = false;
                }
                if (this.cbUseInResult_Y.SelectedIndex == 1)
                {
                    this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].UseInTotalResult = true;
                }
                else
                {
                    this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].UseInTotalResult = false;
                }
            }

            // The text fields are parsed in this order. The first failure shows an error and
            // returns false, so values parsed before it stay written and later ones are skipped.
            // The flags above are written in any case.
            try
            {
                // float.Parse without a format provider uses the current culture, as does the
                // ToString in ReadSettings. Empty or non-numeric text throws and ends up in the
                // catch.
                this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Level = float.Parse(tbLevelX.Text);
            }
            catch (Exception ex)
            {
                this.FormMainPanel.ShowError(tbLevelX);
                return false;
            }
            try
            {
                this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Level = float.Parse(tbLevelY.Text);
            }
            catch (Exception ex)
            {
                this.FormMainPanel.ShowError(tbLevelY);
                return false;
            }
            try
            {
                this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Hysteresis = float.Parse(tbHysteresisX.Text);
            }
            catch (Exception ex)
            {
                this.FormMainPanel.ShowError(tbHysteresisX);
                return false;
            }
            try
            {
                this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Hysteresis = float.Parse(tbHysteresisY.Text);
            }
            catch (Exception ex)
            {
                this.FormMainPanel.ShowError(tbHysteresisY);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the controls from slot iSelectedLimit. The combo boxes are first reset to index 0
        /// and then set to 1 only where the device flag is set, so no selection from the previous
        /// slot remains.
        /// </summary>
        private void ReadSettings(int iSelectedLimit)
        {
            // Channelnamen in Label übertragen
            this.lblChannelXName.Text = this.CurrDeviceWorker.Device.ChannelX.Name;
            this.lblChannelYName.Text = this.CurrDeviceWorker.Device.ChannelY.Name;
            // Anzeigeformat holen
            this.FormatX = FormMainPanel.GetMeasValPrecisionFormatString(0);
            this.FormatY = FormMainPanel.GetMeasValPrecisionFormatString(1);
            // initialisieren
            cbLimitOnOffX.SelectedIndex = 0;
            cbLimitOnOffY.SelectedIndex = 0;
            cbDirectionX.SelectedIndex = 0;
            cbDirectionY.SelectedIndex = 0;
            // Level-Einheiten anzeigen
            this.lblUnitX1.Text = this.CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit.Description.ToString();
            // Level and hysteresis share one unit per channel, so both labels of a channel get the
            // same text.
            this.lblUnitX2.Text = this.lblUnitX1.Text;
            this.lblUnitY1.Text = this.CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit.Description.ToString();
            this.lblUnitY2.Text = this.lblUnitY1.Text;
            // Setting auslesen
            if (this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Enabled == true)
            { this.cbLimitOnOffX.SelectedIndex = 1; }
            if (this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Enabled == true)
            { this.cbLimitOnOffY.SelectedIndex = 1; }
            if (this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Direction == SwitchDirections.ABOVE)
            { this.cbDirectionX.SelectedIndex = 1; }
            if (this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Direction == SwitchDirections.ABOVE)
            { this.cbDirectionY.SelectedIndex = 1; }
            this.tbLevelX.Text = this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Level.ToString(this.FormatX);
            this.tbLevelY.Text = this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Level.ToString(this.FormatY);
            this.tbHysteresisX.Text = this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].Hysteresis.ToString(this.FormatX);
            this.tbHysteresisY.Text = this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].Hysteresis.ToString(this.FormatY);
            // Only the first four characters are parsed, so "2.22" is read from a longer version
            // string. Text shorter than four characters, or a null string, throws; the empty catch
            // swallows it and leaves DeviceVersion at its previous value.
            string strFwText = this.CurrDeviceWorker.Device.FirmWareVersion;
            // Neues Feature 'Ausgabe Grenzwertschalter' ist erst ab FW-Version V2.22 verfügbar
            try
            { this.DeviceVersion = float.Parse(strFwText.Substring(0, 4), IFP.DecimalPoint); }
            catch (Exception ex)
            { }
            // When the controls are hidden they keep their last selection, and WriteSettings skips
            // them under the same version check.
            if (this.DeviceVersion >= 2.22)
            {
                cbUseInResult_X.Visible = true;
                cbUseInResult_Y.Visible = true;
                label4.Visible = true;
                if (this.CurrDeviceWorker.Device.ChannelX.LimitSwitches[iSelectedLimit].UseInTotalResult == true)
                { this.cbUseInResult_X.SelectedIndex = 1; }
                else
                { this.cbUseInResult_X.SelectedIndex = 0; }
                if (this.CurrDeviceWorker.Device.ChannelY.LimitSwitches[iSelectedLimit].UseInTotalResult == true)
                { this.cbUseInResult_Y.SelectedIndex = 1; }
                else
                { this.cbUseInResult_Y.SelectedIndex = 0; }
            }
            else
            {
                cbUseInResult_X.Visible = false;
                cbUseInResult_Y.Visible = false;
                label4.Visible = false;
            }                       
        }
        #endregion        

        /// <summary>
        /// Enter runs when the combo box gains focus, before the user picks another slot, so the
        /// slot still shown is written back. The return value is ignored: if a field fails to
        /// parse, ShowError runs and the slot change still goes ahead.
        /// </summary>
        private void cbLimitValueNumber_Enter(object sender, EventArgs e)
        {           
            int iSelectedLimitOld = cbLimitValueNumber.SelectedIndex;
            this.WriteSettings(iSelectedLimitOld);
        }

        private void cbLimitValueNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // anderes Limit eingestellt
            int iSelectedLimitNew = cbLimitValueNumber.SelectedIndex;            
            // Loading the new slot replaces the text fields, so any edit not written by the Enter
            // handler is lost.
            this.ReadSettings(iSelectedLimitNew);         
        }

    }
}
