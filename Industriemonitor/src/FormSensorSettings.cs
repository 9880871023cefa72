/*
 * Edits the sensor settings of the two channels, X and Y, of the device that the main form's
 * monitor is currently working on. The constructor takes the touch keyboard and the current device
 * worker from FormMain, fills the unit lists, copies the device's values into the controls and
 * then backs up the parameter set. Choosing a sensor type shows only the controls that apply to
 * it. The two SSI baud-rate lists mirror each other because the device holds a single baud rate.
 * OK checks the channel-name lengths, writes every control back to the device and refreshes the
 * monitors, while Cancel restores the backup; both hide the touch keyboard and close the form.
 */
using System;
using System.Windows.Forms;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;
using SELDAVIK.UserControlsForMonitor;
using SELDAVIK.MP85AToolkit;

namespace Industriemonitor
{
    public partial class FormSensorSettings : Form
    {
        /// <summary>
        /// On-screen keyboard shared with the main form; channel-name clicks point it at the
        /// clicked box, and OK and Cancel hide it again.
        /// </summary>
        private TouchKey TouchKey;
        private TouchNaviControl TouchNavi;
        /// <summary>
        /// Device worker taken from the main form's monitor when the form is built;
        /// DisplaySensorInformation reads from its Device and buttonOK_Click writes to it.
        /// </summary>
        private DeviceWorker CurrDeviceWorker;
        /// <summary>
        /// Main form that supplies the unit list, the unit lookups, the length check, help, the
        /// parameter backup and restore, and the monitor refresh.
        /// </summary>
        private FormMain FormMainPanel;

        /// <summary>
        /// All shared references are taken from FormMainPanel before InitializeComponent runs, so
        /// they are already set when loading the current values fires the designer-wired
        /// SelectedIndexChanged handlers.
        /// </summary>
        public FormSensorSettings(FormMain FormMainPanel)
        {
            this.TouchKey = FormMainPanel.touchKey1;
            this.TouchNavi = FormMainPanel.touchNaviControl1;
            this.CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            InitializeComponent();
            // The excitation list holds a single entry; it is selected here and then disabled, so
            // the user can see the value but never change it.
            cbExciteAmpX.SelectedIndex = 0;
            cbExciteAmpY.SelectedIndex = 0;
            cbExciteAmpX.Enabled = false;
            cbExciteAmpY.Enabled = false;
            // The unit lists come with no items from the designer, so they must be filled before
            // DisplaySensorInformation assigns them a SelectedIndex; assigning an index to an
            // empty ComboBox throws ArgumentOutOfRangeException.
            PrepareUnitComboBoxes();
            DisplaySensorInformation();
            // The backup is taken only after the controls are loaded; buttonCancel_Click later
            // restores this snapshot.
            FormMainPanel.BackupParameterSetToPCCache();
        }

        /// <summary>
        /// Shared Click handler for both channel-name boxes; the sender is the box that was tapped,
        /// and the touch keyboard then types into it.
        /// </summary>
        private void tbChannelName_Click(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Fires whenever cbSensorTypeX.SelectedIndex changes, including when
        /// DisplaySensorInformation loads it. Each branch sets the visibility of every
        /// type-specific X control, so the result depends only on the new index and not on the
        /// previous one. Index order follows DisplaySensorInformation: 0 full bridge, 1 half
        /// bridge, 2 poti, 3 LVDT, 4 DC10V, 5 counter, 6 SSI, 7 time.
        /// </summary>
        private void cbSensorTypeX_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbSensorTypeX.SelectedIndex)
            {
                // The four bridge-like types share one layout: excitation, electrical range,
                // decimal places and unit are shown, and the counter and SSI controls are hidden.
                case 0:
                case 1:
                case 2:
                case 3:
                    cbExciteAmpX.Visible = true;
                    cbRotationX.Visible = false;
                    cbZeroIndexX.Visible = false;
                    cbSSIResolutionX.Visible = false;
                    cbSSICodingX.Visible = false;
                    cbSSIBaudRateX.Visible = false;

                    cbExciteAmpX.Visible = true;
                    cbMaxElecX.Visible = true;
                    cbDecimalPointX.Visible = true;
                    cbPhysUnitX.Visible = true;
                    // Index 2 is the poti type. Its electrical range is forced to list entry 2,
                    // which DisplaySensorInformation and buttonOK_Click map to R1VPV, and the list
                    // is hidden so the value cannot be changed.
                    if (cbSensorTypeX.SelectedIndex == 2)
                    {
                        cbMaxElecX.SelectedIndex = 2;
                        cbMaxElecX.Visible = false;
                    }
                    break;
                // DC10V hides the excitation and range lists and keeps only decimal places and
                // unit.
                case 4:
                    cbExciteAmpX.Visible = false;
                    cbRotationX.Visible = false;
                    cbZeroIndexX.Visible = false;
                    cbSSIResolutionX.Visible = false;
                    cbSSICodingX.Visible = false;
                    cbSSIBaudRateX.Visible = false;

                    cbMaxElecX.Visible = false;
                    cbDecimalPointX.Visible = true;
                    cbPhysUnitX.Visible = true;
                    break;
                // Counter is the only type that shows the rotation and zero-index lists.
                case 5:
                    cbExciteAmpX.Visible = false;
                    cbRotationX.Visible = true;
                    cbZeroIndexX.Visible = true;
                    cbSSIResolutionX.Visible = false;
                    cbSSICodingX.Visible = false;
                    cbSSIBaudRateX.Visible = false;

                    cbMaxElecX.Visible = false;
                    cbDecimalPointX.Visible = true;
                    cbPhysUnitX.Visible = true;
                    break;
                // SSI is the only type that shows resolution, coding and baud rate.
                case 6:
                    cbExciteAmpX.Visible = false;
                    cbRotationX.Visible = false;
                    cbZeroIndexX.Visible = false;
                    cbSSIResolutionX.Visible = true;
                    cbSSICodingX.Visible = true;
                    cbSSIBaudRateX.Visible = true;

                    cbMaxElecX.Visible = false;
                    cbDecimalPointX.Visible = true;
                    cbPhysUnitX.Visible = true;
                    break;
                case 7:
                    cbExciteAmpX.Visible = false;
                    cbRotationX.Visible = false;
                    cbZeroIndexX.Visible = false;
                    cbSSIResolutionX.Visible = false;
                    cbSSICodingX.Visible = false;
                    cbSSIBaudRateX.Visible = false;

                    cbMaxElecX.Visible = false;
                    cbDecimalPointX.Visible = true;
                    cbPhysUnitX.Visible = true;
                    break;
                // Any index outside 0 to 7 lands here and throws, including -1, which means no
                // selection. The item list has exactly eight entries, so only setting
                // SelectedIndex to -1 in code can reach this branch.
                default:
                    throw new NotSupportedException("Sensortype number " + cbSensorTypeX.SelectedIndex.ToString() + " not supported!");
            }
        }

        /// <summary>
        /// Mirror of cbSensorTypeX_SelectedIndexChanged for the Y-channel controls, with the same
        /// index-to-layout rules, including the forced R1VPV range for index 2.
        /// </summary>
        private void cbSensorTypeY_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbSensorTypeY.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    cbExciteAmpY.Visible = true;
                    cbRotationY.Visible = false;
                    cbZeroIndexY.Visible = false;
                    cbSSIResolutionY.Visible = false;
                    cbSSICodingY.Visible = false;
                    cbSSIBaudRateY.Visible = false;

                    cbExciteAmpY.Visible = true;
                    cbMaxElecY.Visible = true;
                    cbDecimalPointY.Visible = true;
                    cbPhysUnitY.Visible = true;
                    if (cbSensorTypeY.SelectedIndex == 2)
                    {
                        cbMaxElecY.SelectedIndex = 2;
                        cbMaxElecY.Visible = false;
                    }
                    break;
                case 4:
                    cbExciteAmpY.Visible = false;
                    cbRotationY.Visible = false;
                    cbZeroIndexY.Visible = false;
                    cbSSIResolutionY.Visible = false;
                    cbSSICodingY.Visible = false;
                    cbSSIBaudRateY.Visible = false;

                    cbMaxElecY.Visible = false;
                    cbDecimalPointY.Visible = true;
                    cbPhysUnitY.Visible = true;
                    break;
                case 5:
                    cbExciteAmpY.Visible = false;
                    cbRotationY.Visible = true;
                    cbZeroIndexY.Visible = true;
                    cbSSIResolutionY.Visible = false;
                    cbSSICodingY.Visible = false;
                    cbSSIBaudRateY.Visible = false;

                    cbMaxElecY.Visible = false;
                    cbDecimalPointY.Visible = true;
                    cbPhysUnitY.Visible = true;
                    break;
                case 6:
                    cbExciteAmpY.Visible = false;
                    cbRotationY.Visible = false;
                    cbZeroIndexY.Visible = false;
                    cbSSIResolutionY.Visible = true;
                    cbSSICodingY.Visible = true;
                    cbSSIBaudRateY.Visible = true;

                    cbMaxElecY.Visible = false;
                    cbDecimalPointY.Visible = true;
                    cbPhysUnitY.Visible = true;
                    break;
                case 7:
                    cbExciteAmpY.Visible = false;
                    cbRotationY.Visible = false;
                    cbZeroIndexY.Visible = false;
                    cbSSIResolutionY.Visible = false;
                    cbSSICodingY.Visible = false;
                    cbSSIBaudRateY.Visible = false;

                    cbMaxElecY.Visible = false;
                    cbDecimalPointY.Visible = true;
                    cbPhysUnitY.Visible = true;
                    break;
                default:
                    throw new NotSupportedException("Sensortype number " + cbSensorTypeX.SelectedIndex.ToString() + " not supported!");
            }
        }

        /// <summary>
        /// Copies the device's current settings into the controls through a fixed mapping from enum
        /// value to list position; buttonOK_Click uses the same mapping in reverse. If a device
        /// value matches none of the tests, that list keeps whatever selection it already had.
        /// </summary>
        private void DisplaySensorInformation()
        {
            // read current settings and display them
            tbChannelNameX.Text = CurrDeviceWorker.Device.ChannelX.Name;
            tbChannelNameY.Text = CurrDeviceWorker.Device.ChannelY.Name;
            // Setting the sensor type first fires the visibility handler. For a poti that handler
            // forces cbMaxElecX to entry 2, but the electrical-range lines further down run later
            // and overwrite it with the device's stored range.
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.FULLBRIDGE) cbSensorTypeX.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.HALFBRIDGE) cbSensorTypeX.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.POTI) cbSensorTypeX.SelectedIndex = 2;
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.LVDT) cbSensorTypeX.SelectedIndex = 3;
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.DC10V) cbSensorTypeX.SelectedIndex = 4;
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.COUNTER) cbSensorTypeX.SelectedIndex = 5;
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.SSI) cbSensorTypeX.SelectedIndex = 6;
            if (CurrDeviceWorker.Device.ChannelX.SensorType == SensorTypes.TIME) cbSensorTypeX.SelectedIndex = 7;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.FULLBRIDGE) cbSensorTypeY.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.HALFBRIDGE) cbSensorTypeY.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.POTI) cbSensorTypeY.SelectedIndex = 2;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.LVDT) cbSensorTypeY.SelectedIndex = 3;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.DC10V) cbSensorTypeY.SelectedIndex = 4;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.COUNTER) cbSensorTypeY.SelectedIndex = 5;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.SSI) cbSensorTypeY.SelectedIndex = 6;
            if (CurrDeviceWorker.Device.ChannelY.SensorType == SensorTypes.TIME) cbSensorTypeY.SelectedIndex = 7;

            // The decimal-place count is used directly as a list position. With six entries it
            // must be 0 to 5, or SelectedIndex throws ArgumentOutOfRangeException; for example, 3
            // selects the fourth entry.
            cbDecimalPointX.SelectedIndex = CurrDeviceWorker.Device.ChannelX.PostDecimalplaces;
            cbDecimalPointY.SelectedIndex = CurrDeviceWorker.Device.ChannelY.PostDecimalplaces;
            if (CurrDeviceWorker.Device.ChannelX.ElectricalRange == ElectricalRanges.R0V004PV) cbMaxElecX.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelX.ElectricalRange == ElectricalRanges.R0V1PV) cbMaxElecX.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelX.ElectricalRange == ElectricalRanges.R1VPV) cbMaxElecX.SelectedIndex = 2;
            if (CurrDeviceWorker.Device.ChannelY.ElectricalRange == ElectricalRanges.R0V004PV) cbMaxElecY.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelY.ElectricalRange == ElectricalRanges.R0V1PV) cbMaxElecY.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelY.ElectricalRange == ElectricalRanges.R1VPV) cbMaxElecY.SelectedIndex = 2;

            if (CurrDeviceWorker.Device.ChannelX.TurnDirection == TurnDirection.OFF) cbRotationX.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelX.TurnDirection == TurnDirection.ON) cbRotationX.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelY.TurnDirection == TurnDirection.OFF) cbRotationY.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelY.TurnDirection == TurnDirection.ON) cbRotationY.SelectedIndex = 1;

            if (CurrDeviceWorker.Device.ChannelX.ZeroIndex == ZeroIndex.OFF) cbZeroIndexX.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelX.ZeroIndex == ZeroIndex.ON) cbZeroIndexX.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelY.ZeroIndex == ZeroIndex.OFF) cbZeroIndexY.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelY.ZeroIndex == ZeroIndex.ON) cbZeroIndexY.SelectedIndex = 1;

            if (CurrDeviceWorker.Device.ChannelX.SSIResolution == SSIResolutions.BIT12) cbSSIResolutionX.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelX.SSIResolution == SSIResolutions.BIT13) cbSSIResolutionX.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelX.SSIResolution == SSIResolutions.BIT24) cbSSIResolutionX.SelectedIndex = 2;
            if (CurrDeviceWorker.Device.ChannelX.SSIResolution == SSIResolutions.BIT25) cbSSIResolutionX.SelectedIndex = 3;
            if (CurrDeviceWorker.Device.ChannelY.SSIResolution == SSIResolutions.BIT12) cbSSIResolutionY.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelY.SSIResolution == SSIResolutions.BIT13) cbSSIResolutionY.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelY.SSIResolution == SSIResolutions.BIT24) cbSSIResolutionY.SelectedIndex = 2;
            if (CurrDeviceWorker.Device.ChannelY.SSIResolution == SSIResolutions.BIT25) cbSSIResolutionY.SelectedIndex = 3;

            if (CurrDeviceWorker.Device.ChannelX.SSICoding == SSICodings.GRAYCODE) cbSSICodingX.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelX.SSICoding == SSICodings.DUALCODE) cbSSICodingX.SelectedIndex = 1;
            if (CurrDeviceWorker.Device.ChannelY.SSICoding == SSICodings.GRAYCODE) cbSSICodingY.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ChannelY.SSICoding == SSICodings.DUALCODE) cbSSICodingY.SelectedIndex = 1;

            // The device keeps one SSI baud rate for both channels, so each branch selects the
            // same position in both lists. Setting X first fires
            // cbSSIBaudRateX_SelectedIndexChanged, which has already aligned Y by the time Y is
            // set.
            if (CurrDeviceWorker.Device.SSIBaudrate == SSIBaudrates.KB100)
            {
                cbSSIBaudRateX.SelectedIndex = 0;
                cbSSIBaudRateY.SelectedIndex = 0;
            }
            if (CurrDeviceWorker.Device.SSIBaudrate == SSIBaudrates.KB200)
            {
                cbSSIBaudRateX.SelectedIndex = 1;
                cbSSIBaudRateY.SelectedIndex = 1;
            }
            if (CurrDeviceWorker.Device.SSIBaudrate == SSIBaudrates.KB500)
            {
                cbSSIBaudRateX.SelectedIndex = 2;
                cbSSIBaudRateY.SelectedIndex = 2;
            }
            if (CurrDeviceWorker.Device.SSIBaudrate == SSIBaudrates.KB1000)
            {
                cbSSIBaudRateX.SelectedIndex = 3;
                cbSSIBaudRateY.SelectedIndex = 3;
            }
            // GetUnitIndexFromCode turns the unit code into a position in the list that
            // PrepareUnitComboBoxes filled from FormMainPanel.UnitStrings. The returned index must
            // lie within that list's length.
            cbPhysUnitX.SelectedIndex = FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit.Code);
            cbPhysUnitY.SelectedIndex = FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit.Code);
        }

        /// <summary>
        /// Keeps both baud-rate lists on the same entry. Changing X sets Y, which fires
        /// cbSSIBaudRateY_SelectedIndexChanged; that handler finds the two equal and stops. Without
        /// the inequality test, the two handlers would keep calling each other.
        /// </summary>
        private void cbSSIBaudRateX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSSIBaudRateY.SelectedIndex != cbSSIBaudRateX.SelectedIndex)
            {
                cbSSIBaudRateY.SelectedIndex = cbSSIBaudRateX.SelectedIndex;
            }
        }

        /// <summary>
        /// Counterpart of cbSSIBaudRateX_SelectedIndexChanged for changes made in the Y list; the
        /// same equality test ends the round trip after one step.
        /// </summary>
        private void cbSSIBaudRateY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSSIBaudRateX.SelectedIndex != cbSSIBaudRateY.SelectedIndex)
            {
                cbSSIBaudRateX.SelectedIndex = cbSSIBaudRateY.SelectedIndex;
            }
        }

        /// <summary>
        /// Also reached with the Escape key, because the designer assigns this button as the form's
        /// CancelButton. It restores the parameter set backed up in the constructor, so the
        /// device's parameters return to the snapshot taken when the form opened.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            FormMainPanel.RestoreParameterSetFromPCCache();
            TouchKey.Visible = false;
            this.Close();
        }

        /// <summary>
        /// Help is shown by the main form, which receives this form as its argument.
        /// </summary>
        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// Writes every control back to the device, whether the control is visible or not. Hidden
        /// lists therefore save whatever selection they hold; for example, a counter channel still
        /// writes its SSI resolution and coding.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The 15-character limit is checked through FormMainPanel.CheckTextLen for both names
            // before anything is written. If either check returns false, the handler returns with
            // the device untouched and the form still open.
            if (!FormMainPanel.CheckTextLen(tbChannelNameX, 15)) return;
            if (!FormMainPanel.CheckTextLen(tbChannelNameY, 15)) return;

            // save new settings
            CurrDeviceWorker.Device.ChannelX.Name = tbChannelNameX.Text;
            CurrDeviceWorker.Device.ChannelY.Name = tbChannelNameY.Text;
            // These switches have no default branch, so a list with index -1 leaves the device's
            // existing value in place instead of failing. The mapping mirrors
            // DisplaySensorInformation, so any reordering of list items must change both methods.
            switch (cbSensorTypeX.SelectedIndex)
            {
                case 0:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.FULLBRIDGE;
                    break;
                case 1:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.HALFBRIDGE;
                    break;
                case 2:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.POTI;
                    break;
                case 3:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.LVDT;
                    break;
                case 4:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.DC10V;
                    break;
                case 5:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.COUNTER;
                    break;
                case 6:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.SSI;
                    break;
                case 7:
                    CurrDeviceWorker.Device.ChannelX.SensorType = SensorTypes.TIME;
                    break;
            }
            switch (cbSensorTypeY.SelectedIndex)
            {
                case 0:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.FULLBRIDGE;
                    break;
                case 1:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.HALFBRIDGE;
                    break;
                case 2:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.POTI;
                    break;
                case 3:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.LVDT;
                    break;
                case 4:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.DC10V;
                    break;
                case 5:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.COUNTER;
                    break;
                case 6:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.SSI;
                    break;
                case 7:
                    CurrDeviceWorker.Device.ChannelY.SensorType = SensorTypes.TIME;
                    break;
            }
            // The list position is stored as the decimal-place count, so entry 0 means no decimals
            // and entry 5 means five. The cast is safe here because a DropDownList index is at
            // least -1, and -1 would only occur with no selection.
            CurrDeviceWorker.Device.ChannelX.PostDecimalplaces = (ushort)cbDecimalPointX.SelectedIndex;
            CurrDeviceWorker.Device.ChannelY.PostDecimalplaces = (ushort)cbDecimalPointY.SelectedIndex;
            switch (cbMaxElecX.SelectedIndex)
            {
                case 0:
                    CurrDeviceWorker.Device.ChannelX.ElectricalRange = ElectricalRanges.R0V004PV;
                    break;
                case 1:
                    CurrDeviceWorker.Device.ChannelX.ElectricalRange = ElectricalRanges.R0V1PV;
                    break;
                case 2:
                    CurrDeviceWorker.Device.ChannelX.ElectricalRange = ElectricalRanges.R1VPV;
                    break;
            }
            switch (cbMaxElecY.SelectedIndex)
            {
                case 0:
                    CurrDeviceWorker.Device.ChannelY.ElectricalRange = ElectricalRanges.R0V004PV;
                    break;
                case 1:
                    CurrDeviceWorker.Device.ChannelY.ElectricalRange = ElectricalRanges.R0V1PV;
                    break;
                case 2:
                    CurrDeviceWorker.Device.ChannelY.ElectricalRange = ElectricalRanges.R1VPV;
                    break;
            }

            if (cbRotationX.SelectedIndex == 0) CurrDeviceWorker.Device.ChannelX.TurnDirection = TurnDirection.OFF;
            if (cbRotationX.SelectedIndex == 1) CurrDeviceWorker.Device.ChannelX.TurnDirection = TurnDirection.ON;
            if (cbRotationY.SelectedIndex == 0) CurrDeviceWorker.Device.ChannelY.TurnDirection = TurnDirection.OFF;
            if (cbRotationY.SelectedIndex == 1) CurrDeviceWorker.Device.ChannelY.TurnDirection = TurnDirection.ON;

            if (cbZeroIndexX.SelectedIndex == 0) CurrDeviceWorker.Device.ChannelX.ZeroIndex = ZeroIndex.OFF;
            if (cbZeroIndexX.SelectedIndex == 1) CurrDeviceWorker.Device.ChannelX.ZeroIndex = ZeroIndex.ON;
            if (cbZeroIndexY.SelectedIndex == 0) CurrDeviceWorker.Device.ChannelY.ZeroIndex = ZeroIndex.OFF;
            if (cbZeroIndexY.SelectedIndex == 1) CurrDeviceWorker.Device.ChannelY.ZeroIndex = ZeroIndex.ON;

            switch (cbSSIResolutionX.SelectedIndex)
            {
                case 0:
                    CurrDeviceWorker.Device.ChannelX.SSIResolution = SSIResolutions.BIT12;
                    break;
                case 1:
                    CurrDeviceWorker.Device.ChannelX.SSIResolution = SSIResolutions.BIT13;
                    break;
                case 2:
                    CurrDeviceWorker.Device.ChannelX.SSIResolution = SSIResolutions.BIT24;
                    break;
                case 3:
                    CurrDeviceWorker.Device.ChannelX.SSIResolution = SSIResolutions.BIT25;
                    break;
            }
            switch (cbSSIResolutionY.SelectedIndex)
            {
                case 0:
                    CurrDeviceWorker.Device.ChannelY.SSIResolution = SSIResolutions.BIT12;
                    break;
                case 1:
                    CurrDeviceWorker.Device.ChannelY.SSIResolution = SSIResolutions.BIT13;
                    break;
                case 2:
                    CurrDeviceWorker.Device.ChannelY.SSIResolution = SSIResolutions.BIT24;
                    break;
                case 3:
                    CurrDeviceWorker.Device.ChannelY.SSIResolution = SSIResolutions.BIT25;
                    break;
            }

            if (cbSSICodingX.SelectedIndex == 0) CurrDeviceWorker.Device.ChannelX.SSICoding = SSICodings.GRAYCODE;
            if (cbSSICodingX.SelectedIndex == 1) CurrDeviceWorker.Device.ChannelX.SSICoding = SSICodings.DUALCODE;
            if (cbSSICodingY.SelectedIndex == 0) CurrDeviceWorker.Device.ChannelY.SSICoding = SSICodings.GRAYCODE;
            if (cbSSICodingY.SelectedIndex == 1) CurrDeviceWorker.Device.ChannelY.SSICoding = SSICodings.DUALCODE;

            // Only the X list is read, because the baud-rate handlers keep the Y list on the same
            // entry and the device stores a single rate.
            switch (cbSSIBaudRateX.SelectedIndex)
            {
                case 0:
                    CurrDeviceWorker.Device.SSIBaudrate = SSIBaudrates.KB100;
                    break;
                case 1:
                    CurrDeviceWorker.Device.SSIBaudrate = SSIBaudrates.KB200;
                    break;
                case 2:
                    CurrDeviceWorker.Device.SSIBaudrate = SSIBaudrates.KB500;
                    break;
                case 3:
                    CurrDeviceWorker.Device.SSIBaudrate = SSIBaudrates.KB1000;
                    break;
            }
            // The selected unit text is turned into a unit code by
            // FormMainPanel.GetUnitCodeFromString, and that code into the Units enum. SelectedItem
            // must not be null here; with no unit selected, ToString would throw a
            // NullReferenceException.
            CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit = SELDAVIK.Common.Types.DescriptiveEnum<SELDAVIK.MP85AToolkit.Units, ushort>.GetEnumFromCode(FormMainPanel.GetUnitCodeFromString(cbPhysUnitX.SelectedItem.ToString()));
            CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit = SELDAVIK.Common.Types.DescriptiveEnum<SELDAVIK.MP85AToolkit.Units, ushort>.GetEnumFromCode(FormMainPanel.GetUnitCodeFromString(cbPhysUnitY.SelectedItem.ToString()));
            // The monitors are refreshed only after all values are written, so they redraw with
            // the complete new configuration rather than a partly updated one.
            FormMainPanel.UpdateAllMonitors();
            FormMainPanel.userControlMULTIMonitor1.EasyMonitor.UpdateUI(true);
            FormMainPanel.userControlMULTIMonitor1.EasyMonitor.UpdateScaling();
            TouchKey.Visible = false;
            this.Close();
        }

        private void tbChannelNameX_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears both unit lists and fills them in the same order from FormMainPanel.UnitStrings,
        /// so position i in either list holds UnitStrings[i]. Clearing first means calling this
        /// again does not duplicate entries.
        /// </summary>
        private void PrepareUnitComboBoxes()
        {
            cbPhysUnitX.Items.Clear();
            cbPhysUnitY.Items.Clear();
            for (int i = 0; i < FormMainPanel.UnitStrings.Length; i++)
            {
                cbPhysUnitX.Items.Add(FormMainPanel.UnitStrings[i]);
                cbPhysUnitY.Items.Add(FormMainPanel.UnitStrings[i]);
            }
        }
    }
}
