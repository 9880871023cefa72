/*
 * Shows and edits the current device's digital input settings, one combo box per entry, for the X
 * and Y channels and, on some amplifier types, five switches. The constructor fills every box from
 * one of two template item lists chosen by amplifier type and preselects index 0. It then calls
 * ReadSettings and backs up the parameter set in the main form's PC cache. Combo index and device
 * value differ by 100, with an extra mapping for switch entries on the ADPS type. OK writes
 * through WriteSettings and closes only if writing succeeds; Cancel restores the cached parameter
 * set and closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;
using SELDAVIK.UserControlsForMonitor;



namespace Industriemonitor
{
    public partial class FormDigitalInputs : Form
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Amplifier type codes compared with Device.AmplifierType; only the AS and ADPS codes show
        /// the switch tab and read or write the switch entries.
        /// </summary>
        private const ushort IDS_MP85A = 5088;
        private const ushort IDS_MP85ADP = 5089;
        private const ushort IDS_MP85AS = 5090;
        private const ushort IDS_MP85ADPS = 5091;

        /// <summary>
        /// References taken from the main form in the constructor; TouchKey is hidden again before
        /// this dialog closes.
        /// </summary>
        private TouchKey TouchKey;
        private TouchNaviControl TouchNavi;
        /// <summary>
        /// Fetched once in the constructor; every read and write in this form goes through its
        /// Device.
        /// </summary>
        private DeviceWorker CurrDeviceWorker;
        private FormMain FormMainPanel;

        private string FormatX = "";
        private string FormatY = "";
        /// <summary>
        /// True until the constructor's last line, so change handlers can ignore selections made
        /// while filling and reading.
        /// </summary>
        private Boolean IsLoading = true;
        /// <summary>
        /// Set only by the catch in ReadSettings and checked by OK before writing.
        /// </summary>
        private Boolean ReadFailed = false;

        /// <summary>
        /// Cached from the device once; it picks the item list, the switch tab visibility and how
        /// switch entries are encoded.
        /// </summary>
        private ushort AmplifierType;

        #endregion

        #region CTORS

        /// <summary>
        /// The main form must already have a current device worker with a device, since its channel
        /// names and amplifier type are read here without checks.
        /// </summary>
        public FormDigitalInputs(FormMain FormMainPanel)
        {
            InitializeComponent();
            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            
            lblChannelXName.Text = CurrDeviceWorker.Device.ChannelX.Name;
            lblChannelYName.Text = CurrDeviceWorker.Device.ChannelY.Name;

            AmplifierType = CurrDeviceWorker.Device.AmplifierType;

            // Seventeen X boxes and three Y boxes; the switch boxes are filled and preselected
            // even when their tab is hidden. Only zero, shunt and test have a Y box.
            ComboBox[] cbs_X = { cbZero_X, cbShunt_X, cbParSetBit0_X, cbParSetBit1_X, cbParSetBit2_X, cbParSetBit3_X, cbParSetBit4_X, cblStartEnd_X, cbTest_X, cbClearStatistics_X, cbClearTotalStatistics_X, cbSaveStatistics_X, cb_Switch1_x, cb_Switch2_x, cb_Switch3_x, cb_Switch4_x, cb_Switch5_x };
            ComboBox[] cbs_Y = { cbZero_Y, cbShunt_Y, cbTest_Y};

            // clear combobox items
            for (int j = 0; j < cbs_X.Length; j++)
                cbs_X[j].Items.Clear();

            for (int j = 0; j < cbs_Y.Length; j++)
                cbs_Y[j].Items.Clear();

            // hide the switch settings if no switch is installed
            if (AmplifierType == IDS_MP85ADPS || AmplifierType == IDS_MP85AS)
            {
                tiSwitchSettings.Visible = true;
            }
            else
            {
                tiSwitchSettings.Visible = false;
            }

            // fill the combo boxes according to the amplifier type
            if (AmplifierType == IDS_MP85A || AmplifierType == IDS_MP85AS)
            {
                    // Each template item is added to every box in both arrays, so all boxes share
                    // one list and a box's index equals its list position in the template.
                    for (int i = 0; i < cb_MP85ADP.Items.Count; i++)
                {
                    for (int j = 0; j < cbs_X.Length; j++)
                        cbs_X[j].Items.Add(cb_MP85A.Items[i]);
                    for (int j = 0; j < cbs_Y.Length; j++)
                        cbs_Y[j].Items.Add(cb_MP85A.Items[i]);
                }
            }
            else
            {
                // Every other amplifier code, including MP85ADP, MP85ADPS and any code not listed,
                // gets the cb_MP85ADP items.
                for (int i = 0; i < cb_MP85ADP.Items.Count; i++)
                {
                    for (int j = 0; j < cbs_X.Length; j++)
                        cbs_X[j].Items.Add(cb_MP85ADP.Items[i]);
                    for (int j = 0; j < cbs_Y.Length; j++)
                        cbs_Y[j].Items.Add(cb_MP85ADP.Items[i]);
                }
            }

            // Index 0 is preselected so that a box left unread, whether skipped or after a failed
            // read, still shows a choice and writes 100.
            for (int j = 0; j < cbs_X.Length; j++)
            { 
                cbs_X[j].SelectedIndex = 0;
            }

            for (int j = 0; j < cbs_Y.Length; j++)
            {
                cbs_Y[j].SelectedIndex = 0;
            }

            // Must run after the lists are filled, because it sets SelectedIndex against their
            // item counts.
            ReadSettings();

            // This backup holds the parameter set as it was on opening, before any write from OK;
            // Cancel restores it.
            FormMainPanel.BackupParameterSetToPCCache();
            IsLoading = false;
        }

        #endregion

        #region PRIVATE METHODS

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The question is asked only when reading stopped early, because the boxes after the
            // failed one still show index 0 rather than the device's values.
            if (ReadFailed && MessageBox.Show(this, "Not all settings could be read from the device. Write the displayed settings anyway?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!WriteSettings())
                return;
            // TouchKey is the main form's control, so closing this dialog alone would leave it
            // shown.
            TouchKey.Visible = false;
            Close();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Restores the backup taken in the constructor; OK never restores it, so values it
            // wrote remain in effect.
            FormMainPanel.RestoreParameterSetFromPCCache();
            TouchKey.Visible = false;
            Close();
        }
        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            // Passes this form so the main form can show help for this dialog.
            FormMainPanel.ShowHelp(this);
        }
        private void tb_clicked(object sender, EventArgs e)
        {
            // The sender must be a TextBox; any other control throws InvalidCastException on this
            // cast.
            TouchKey.ActiveInput = (TextBox)sender;
        }
        /// <summary>
        /// Writes the displayed settings to the device
        /// </summary>
        private bool WriteSettings()
        {
            // Writing stops at the first exception, which is shown; the result is then false and
            // the dialog stays open. Entries written before it stay on the device.
            try
            {
                // Each entry goes to a device object given by index and subindex, as the list
                // index plus 100; for example the third item, index 2, is written as 102. Zero,
                // shunt and test use subindex 1 for X and 2 for Y, the rest subindex 0.
                Int16 value;

                value = (Int16)(cbZero_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(8998, 1, value);

                value = (Int16)(cbZero_Y.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(8998, 2, value);

                value = (Int16)(cbShunt_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9001, 1, value);

                value = (Int16)(cbShunt_Y.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9001, 2, value);

                value = (Int16)(cblStartEnd_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9002, 0, value);

                value = (Int16)(cbTest_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9003, 1, value);

                value = (Int16)(cbTest_Y.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9003, 2, value);

                value = (Int16)(cbClearStatistics_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9004, 0, value);

                value = (Int16)(cbSaveStatistics_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9005, 0, value);

                value = (Int16)(cbClearTotalStatistics_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9006, 0, value);

                value = (Int16)(cbParSetBit0_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9009, 0, value);

                value = (Int16)(cbParSetBit1_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9010, 0, value);

                value = (Int16)(cbParSetBit2_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9011, 0, value);

                value = (Int16)(cbParSetBit3_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9012, 0, value);

                value = (Int16)(cbParSetBit4_X.SelectedIndex + 100);
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9013, 0, value);

                // The AS and ADPS branches exclude each other; for every other amplifier type the
                // switch entries are not written at all.
                if (AmplifierType == IDS_MP85AS)
                {
                    value = (Int16)(cb_Switch1_x.SelectedIndex + 100);
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9024, 0, value);

                    value = (Int16)(cb_Switch2_x.SelectedIndex + 100);
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9025, 0, value);

                    value = (Int16)(cb_Switch3_x.SelectedIndex + 100);
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9026, 0, value);

                    value = (Int16)(cb_Switch4_x.SelectedIndex + 100);
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9027, 0, value);

                    value = (Int16)(cb_Switch5_x.SelectedIndex + 100);
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9028, 0, value);
                }
                if (AmplifierType == IDS_MP85ADPS)  //MP85A has to be mapped
                {
                    // Indexes 0 and 1 map to 100 and 101, and from 2 on the value is index plus
                    // 104, so index 2 becomes 106 and index 5 becomes 109; values 102 to 105 are
                    // never written here.
                    value = (Int16)(cb_Switch1_x.SelectedIndex);
                    if (value == 0) { value += 100; }
                    else if (value == 1) { value += 100; }
                    else if (value >= 2) { value += 104; }
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9024, 0, value);

                    value = (Int16)(cb_Switch2_x.SelectedIndex);
                    if (value == 0) { value += 100; }
                    else if (value == 1) { value += 100; }
                    else if (value >= 2) { value += 104; }
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9025, 0, value);

                    value = (Int16)(cb_Switch3_x.SelectedIndex);
                    if (value == 0) { value += 100; }
                    else if (value == 1) { value += 100; }
                    else if (value >= 2) { value += 104; }
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9026, 0, value);

                    value = (Int16)(cb_Switch4_x.SelectedIndex);
                    if (value == 0) { value += 100; }
                    else if (value == 1) { value += 100; }
                    else if (value >= 2) { value += 104; }
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9027, 0, value);

                    value = (Int16)(cb_Switch5_x.SelectedIndex);
                    if (value == 0) { value += 100; }
                    else if (value == 1) { value += 100; }
                    else if (value >= 2) { value += 104; }
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(9028, 0, value);

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads and shows the settings from the device
        /// </summary>
        private void ReadSettings()
        {
            // A read value below 99 or above 99 plus the item count makes SelectedIndex throw. The
            // catch then ends reading, so that combo box and all later ones keep the index 0 set
            // in the constructor, and OK asks before writing them.
            try
            {
                // Reads the same objects in the same order as WriteSettings and subtracts 100; a
                // stored 103, for example, selects index 3.
                Int16 value;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(8998, 1);
                cbZero_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(8998, 2);
                cbZero_Y.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9001, 1);
                cbShunt_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9001, 2);
                cbShunt_Y.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9002, 0);
                cblStartEnd_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9003, 1);
                cbTest_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9003, 2);
                cbTest_Y.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9004, 0);
                cbClearStatistics_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9005, 0);
                cbSaveStatistics_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9006, 0);
                cbClearTotalStatistics_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9009, 0);
                cbParSetBit0_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9010, 0);
                cbParSetBit1_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9011, 0);
                cbParSetBit2_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9012, 0);
                cbParSetBit3_X.SelectedIndex = value - 100;

                value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9013, 0);
                cbParSetBit4_X.SelectedIndex = value - 100;

                // The AS switches use the plain offset, like the entries above.
                if (AmplifierType == IDS_MP85AS)
                {
                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9024, 0);
                    cb_Switch1_x.SelectedIndex = value - 100;

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9025, 0);
                    cb_Switch2_x.SelectedIndex = value - 100;

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9026, 0);
                    cb_Switch3_x.SelectedIndex = value - 100;

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9027, 0);
                    cb_Switch4_x.SelectedIndex = value - 100;

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9028, 0);
                    cb_Switch5_x.SelectedIndex = value - 100;

                }
                if (AmplifierType == IDS_MP85ADPS)  // MP85A has to be mapped
                {
                    // Reverses the write mapping: 100 gives 0, 101 gives 1, 106 gives 2, 109 gives
                    // 5. A value from 102 to 105 or below 100 matches no branch and leaves the box
                    // at index 0 without setting ReadFailed; 110 or more gives an index past the
                    // six items and throws.
                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9024, 0);
                    if (value == 100) { cb_Switch1_x.SelectedIndex = 0; }
                    else if (value == 101) { cb_Switch1_x.SelectedIndex = 1; }
                    else if (value > 105) { cb_Switch1_x.SelectedIndex = value - 104; }

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9025, 0);
                    if (value == 100) { cb_Switch2_x.SelectedIndex = 0; }
                    else if (value == 101) { cb_Switch2_x.SelectedIndex = 1; }
                    else if (value > 105) { cb_Switch2_x.SelectedIndex = value - 104; }

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9026, 0);
                    if (value == 100) { cb_Switch3_x.SelectedIndex = 0; }
                    else if (value == 101) { cb_Switch3_x.SelectedIndex = 1; }
                    else if (value > 105) { cb_Switch3_x.SelectedIndex = value - 104; }

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9027, 0);
                    if (value == 100) { cb_Switch4_x.SelectedIndex = 0; }
                    else if (value == 101) { cb_Switch4_x.SelectedIndex = 1; }
                    else if (value > 105) { cb_Switch4_x.SelectedIndex = value - 104; }

                    value = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(9028, 0);
                    if (value == 100) { cb_Switch5_x.SelectedIndex = 0; }
                    else if (value == 101) { cb_Switch5_x.SelectedIndex = 1; }
                    else if (value > 105) { cb_Switch5_x.SelectedIndex = value - 104; }

                }

            }
            catch (Exception)
            {
                // The exception is dropped; only the flag remains.
                ReadFailed = true;
            }
        }

        private void cbZero_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while the constructor fills and reads the boxes; after loading, nothing
            // further runs here.
            if (IsLoading == true) return;
        }
        #endregion




    }
}
