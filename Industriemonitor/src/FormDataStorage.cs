/*
 * Shows and edits how the current device stores process results, curves and statistics. The
 * constructor takes the touch keyboard and the current DeviceWorker from the main form, reads the
 * firmware version, and copies the device settings into combo boxes and text boxes, mapping enum
 * and integer values to list indexes. buttonOK_Click does the reverse mapping and writes the
 * values back, so the two index tables must stay in step with each other and with the designer's
 * item lists. Version-gated options use the same thresholds in both places, and a confirmed dialog
 * ends by refreshing the main form's monitors and closing.
 */
using System;
using System.Windows.Forms;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.UserControlsForMonitor;
using static SELDAVIK.MP85AToolkit.ProcessFiles;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;

namespace Industriemonitor
{
    public partial class FormDataStorage : Form
    {
        /// <summary>
        /// Touch keyboard owned by the main form; this dialog only points it at text boxes and
        /// hides it when closing.
        /// </summary>
        TouchKey TouchKey;
        TouchNaviControl TouchNavi;
        /// <summary>
        /// Worker whose Device is read in the constructor and written on OK; the reference is
        /// captured once at construction.
        /// </summary>
        private DeviceWorker CurrDeviceWorker;
        private FormMain FormMainPanel;
        /// <summary>
        /// Raw firmware string; only its first four characters are parsed.
        /// </summary>
        string FV = "0";
        /// <summary>
        /// Parsed firmware version; it stays 0 when parsing fails, so every version-gated branch is
        /// skipped and the older two-entry curve list is used.
        /// </summary>
        float DeviceVersion = 0F;
        public FormDataStorage(FormMain FormMainPanel)
        {
            // Holds the per-process result file flag read from the device.
            bool trueFalse = false;
            InitializeComponent();
            this.TouchKey = FormMainPanel.touchKey1;
            this.TouchNavi = FormMainPanel.touchNaviControl1;
            this.CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            // Tested below to decide whether the workpiece text boxes are shown.
            FormMain.Version seldavikVersion = FormMain.Version.seldavik;

            this.FV = CurrDeviceWorker.Device.FirmWareVersion;

            try
            {
                // Example: "2.30.1" gives "2.30" and 2.3, which passes both version gates, while
                // "2.10" passes neither. A null firmware string, fewer than four characters or
                // non-numeric text throws, the exception is swallowed, and DeviceVersion stays 0.
                this.DeviceVersion = float.Parse(this.FV.Substring(0, 4), IFP.DecimalPoint);
            }
            catch (Exception)
            {}

            // Firmware above this gate shows the option for a new result file per process; index 0
            // stands for false and index 1 for true, matching buttonOK_Click.
            if(this.DeviceVersion > 2.21)
            {
                this.cbResultfilePerProcess.Visible = true;
                this.lbResultfilePerProcess.Visible = true;

                trueFalse = CurrDeviceWorker.Device.ProcessFiles.NewResultfileForEachProcess;
                if(trueFalse == false)
                {
                    this.cbResultfilePerProcess.SelectedIndex = 0;
                }
                else
                {
                    this.cbResultfilePerProcess.SelectedIndex = 1;
                }
                if(this.DeviceVersion > 2.22)
                {
                    // Keeps the text of the designer's second entry and rebuilds the list as three
                    // entries, with that text at index 2: 10000, 20000, curve, the values that the
                    // switch below and buttonOK_Click map the indexes to.
                    string tmp = cbCurvesOnMMC.Items[1].ToString();
                    cbCurvesOnMMC.Items.Clear();
                    cbCurvesOnMMC.Items.Add("10000");
                    cbCurvesOnMMC.Items.Add("20000");
                    cbCurvesOnMMC.Items.Add(tmp);
                }
            }

            // Reads object 10417, sub-index 0, as a 16-bit value: a result of 0 selects index 1
            // and any other value selects index 0. buttonOK_Click writes the inverse, 1 for index
            // 0 and 0 for index 1.
            int res = CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM(10417, 0);
            if (res == 0)
                cbStatisticEnabled.SelectedIndex = 1;
            else
                cbStatisticEnabled.SelectedIndex = 0;

            // Minutes between automatically created date-time subdirectories. int.MaxValue and any
            // value outside the twelve listed ones show as index 0, which is saved back as
            // int.MaxValue; for example, 45 becomes int.MaxValue once OK is pressed.
            switch (CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan)
            {
                case int.MaxValue: this.cbAutoDirInMinutes.SelectedIndex = 0; break;
                case 1: this.cbAutoDirInMinutes.SelectedIndex = 1; break;
                case 5: this.cbAutoDirInMinutes.SelectedIndex = 2; break;
                case 10: this.cbAutoDirInMinutes.SelectedIndex = 3; break;
                case 15: this.cbAutoDirInMinutes.SelectedIndex = 4; break;
                case 30: this.cbAutoDirInMinutes.SelectedIndex = 5; break;
                case 60: this.cbAutoDirInMinutes.SelectedIndex = 6; break;
                case 120: this.cbAutoDirInMinutes.SelectedIndex = 7; break;
                case 240: this.cbAutoDirInMinutes.SelectedIndex = 8; break;
                case 480: this.cbAutoDirInMinutes.SelectedIndex = 9; break;
                case 960: this.cbAutoDirInMinutes.SelectedIndex = 10; break;
                case 1440: this.cbAutoDirInMinutes.SelectedIndex = 11; break;
                default: this.cbAutoDirInMinutes.SelectedIndex = 0; break;
            }
            // Setting cbStorageTarget.SelectedIndex here raises
            // cbStorageTarget_SelectedIndexChanged, which also sets the enabled state of
            // cbAutoDirInMinutes; the constructor does not set it directly. A target that is
            // neither EXTERNAL nor MMC leaves no selection, and OK then writes no target.
            if (CurrDeviceWorker.Device.ProcessFiles.Target ==ProcessFileTarget.EXTERNAL)
            {
                this.cbStorageTarget.SelectedIndex = 1;
                this.cbCurvesOnMMC.Enabled = false;
                this.tbTargetDir.Text = CurrDeviceWorker.Device.ProcessFiles.VolatileData.TargetDirectory;
                this.tbTargetDir.Enabled = true;
                this.btnChooseDir.Enabled = true;
            }
            else if (CurrDeviceWorker.Device.ProcessFiles.Target ==ProcessFileTarget.MMC)
            {
                this.tbTargetDir.Text = CurrDeviceWorker.Device.ProcessFiles.VolatileData.TargetDirectory;
                this.tbTargetDir.Enabled = false;
                this.btnChooseDir.Enabled = false;

                this.cbStorageTarget.SelectedIndex = 0;
                this.cbCurvesOnMMC.Enabled = true;
            }
            SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves nNumberOfPermanentCurves;

            // Newer list: 1000, 2000, 5000 and 10000 all show as index 0, so pressing OK stores
            // _10000 for any of them. 20000 is index 1 and _Curve is index 2. Any value not in the
            // switch leaves the selection unchanged.
            if(this.DeviceVersion > 2.22)
            {
                nNumberOfPermanentCurves = CurrDeviceWorker.Device.ProcessFiles.MMC.NumberOfPermanentCurves;
                switch(nNumberOfPermanentCurves)
                {
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._01000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._02000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._05000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._10000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._20000: cbCurvesOnMMC.SelectedIndex = 1; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._Curve: cbCurvesOnMMC.SelectedIndex = 2; break;
                }
            }
            else
            {
                // Older two-entry list: the counts up to 10000 show as index 0 and _Curve as index
                // 1. _20000 has no case here.
                switch (CurrDeviceWorker.Device.ProcessFiles.MMC.NumberOfPermanentCurves)
                {
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._01000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._02000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._05000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._10000: cbCurvesOnMMC.SelectedIndex = 0; break;
                    case SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._Curve: cbCurvesOnMMC.SelectedIndex = 1; break;
                }
            }



            // A save method other than these two leaves cbSaveMethod unselected, and OK then
            // writes no save method.
            if (CurrDeviceWorker.Device.ProcessFiles.SaveMethod == SaveMethods.LOSSLESS) cbSaveMethod.SelectedIndex = 0;
            if (CurrDeviceWorker.Device.ProcessFiles.SaveMethod == SaveMethods.OPTFORPROCESS) cbSaveMethod.SelectedIndex = 1;

            // Indexes 0 to 3 follow the order ALWAYS, ONLY_AT_IN_TOL, ONLY_AT_OUT_OF_TOL, NEVER.
            // The curve file switch below and both switches in buttonOK_Click use the same order.
            switch (CurrDeviceWorker.Device.ProcessFiles.SaveResultMode)
            {
                case ProcessFiles.enFileSelection.ALWAYS:
                    this.cbSaveResultsMode.SelectedIndex = 0;
                    break;
                case ProcessFiles.enFileSelection.ONLY_AT_IN_TOL:
                    this.cbSaveResultsMode.SelectedIndex = 1;
                    break;
                case ProcessFiles.enFileSelection.ONLY_AT_OUT_OF_TOL:
                    this.cbSaveResultsMode.SelectedIndex = 2;
                    break;
                case ProcessFiles.enFileSelection.NEVER:
                    this.cbSaveResultsMode.SelectedIndex = 3;
                    break;
            }


            switch (CurrDeviceWorker.Device.ProcessFiles.SaveCurveFileMode)
            {
                case ProcessFiles.enFileSelection.ALWAYS:
                    this.cbSaveCurvesMode.SelectedIndex = 0;
                    break;
                case ProcessFiles.enFileSelection.ONLY_AT_IN_TOL:
                    this.cbSaveCurvesMode.SelectedIndex = 1;
                    break;
                case ProcessFiles.enFileSelection.ONLY_AT_OUT_OF_TOL:
                    this.cbSaveCurvesMode.SelectedIndex = 2;
                    break;
                case ProcessFiles.enFileSelection.NEVER:
                    this.cbSaveCurvesMode.SelectedIndex = 3;
                    break;
            }

            // Free memory counters shown as text only; buttonOK_Click never reads these boxes
            // back.
            this.tbMMCFreeMemory.Text = CurrDeviceWorker.Device.ProcessFiles.MMC.FreeMemory.ToString();
            this.tbFreeTransferMemory.Text = CurrDeviceWorker.Device.ProcessFiles.VolatileData.MemFree.ToString();
            // Index 0 means automatic statistics saving is on, index 1 means it is off.
            if (CurrDeviceWorker.Device.Statistics.AutoSave == true)
                this.cbStatisticalDataStoring.SelectedIndex = 0;
            else
                this.cbStatisticalDataStoring.SelectedIndex = 1;

            // Every format other than ISO shows as index 1, and saving with index 1 writes the SELDAVIK
            // format.
            if(CurrDeviceWorker.Device.ProcessFiles.FileFormat ==  SELDAVIK.MP85AToolkit.ProcessFiles.enFileFormat.ISO)
            {
                this.cbFileFormat.SelectedIndex = 0;
            }
            else
                this.cbFileFormat.SelectedIndex = 1;

            // PartID and SubDirectory are written back from these boxes unchanged on OK, empty
            // text included.
            this.tbWorkpieceID.Text = CurrDeviceWorker.Device.Process.PartID;
            this.tbWorkpieceFolder.Text = CurrDeviceWorker.Device.Process.SubDirectory;

            // Both workpiece boxes are shown for the seldavik version and hidden otherwise. Hidden
            // boxes still have their text written back on OK.
            if (seldavikVersion == FormMain.Version.seldavik)
            {
                this.tbWorkpieceID.Visible = true;
                this.tbWorkpieceFolder.Visible = true;
            }
            else
            {
                this.tbWorkpieceID.Visible = false;
                this.tbWorkpieceFolder.Visible = false;
            }
        }
        /// <summary>
        /// Closes without writing anything to the device. The designer also sets this button as the
        /// form's CancelButton, so Escape ends up here. The touch keyboard is hidden first so it
        /// does not stay on screen after the dialog closes.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.TouchKey.Visible = false;

            this.Close();
        }

        /// <summary>
        /// An empty path is replaced with Application.CommonAppDataPath so the folder dialog has a
        /// starting point. That replacement stays in the box even if the dialog is cancelled.
        /// </summary>
        private void btnChooseDir_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            if (string.IsNullOrEmpty(tbTargetDir.Text))
            {
                tbTargetDir.Text = Application.CommonAppDataPath;
            }
            this.folderBrowserDialog1.SelectedPath = this.tbTargetDir.Text;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.tbTargetDir.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Shared Click handler for tbTargetDir, tbWorkpieceID and tbWorkpieceFolder; it directs
        /// the touch keyboard's input to whichever box was clicked.
        /// </summary>
        private void tbTargetDir_Click(object sender, EventArgs e)
        {
            this.TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Writes every setting in a fixed order. The only early exit is a target directory that
        /// cannot be created. By then the per-process flag and the object 10417 value are already
        /// written, and the dialog stays open with the error shown on tbTargetDir.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;

            // Same gate as in the constructor, so on older firmware the per-process combo is never
            // read.
            if (DeviceVersion > 2.21)
            {
                if (cbResultfilePerProcess.SelectedIndex == 0)
                {
                    CurrDeviceWorker.Device.ProcessFiles.NewResultfileForEachProcess = false;
                }
                else
                    CurrDeviceWorker.Device.ProcessFiles.NewResultfileForEachProcess = true;
            }

            if (cbStatisticEnabled.SelectedIndex == 0)
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(10417, 0, 1);
            else
                CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(10417, 0, 0);//(Int16)ComObjNum => 10417

            // External target: the directory must exist or be creatable before the target switches
            // to EXTERNAL and the worker starts storing into that path.
            if (this.cbStorageTarget.SelectedIndex == 1)
            {
                if (!System.IO.Directory.Exists(this.tbTargetDir.Text))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(this.tbTargetDir.Text);
                    }
                    catch (Exception)
                    {
                        this.FormMainPanel.ShowError(this.tbTargetDir);
                        return;
                    }
                }
                CurrDeviceWorker.Device.ProcessFiles.Target = SELDAVIK.MP85AToolkit.ProcessFileTarget.EXTERNAL;
                CurrDeviceWorker.StartStoring(this.tbTargetDir.Text,true);
            }
            // MMC target: storing of the volatile data starts on the device. The curve count is
            // then mapped back with the same index tables the constructor used.
            if (this.cbStorageTarget.SelectedIndex == 0)
            {
                CurrDeviceWorker.Device.ProcessFiles.Target = SELDAVIK.MP85AToolkit.ProcessFileTarget.MMC;

                CurrDeviceWorker.Device.ProcessFiles.VolatileData.StartStoring();

                if(DeviceVersion > 2.22)
                {
                    if (this.cbCurvesOnMMC.SelectedIndex == 0)
                        CurrDeviceWorker.Device.ProcessFiles.MMC.NumberOfPermanentCurves = SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._10000;
                    if (this.cbCurvesOnMMC.SelectedIndex == 1)
                        CurrDeviceWorker.Device.ProcessFiles.MMC.NumberOfPermanentCurves = SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._20000;
                    if (this.cbCurvesOnMMC.SelectedIndex == 2)
                        CurrDeviceWorker.Device.ProcessFiles.MMC.NumberOfPermanentCurves = SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._Curve;
                }
                else
                {
                    if (this.cbCurvesOnMMC.SelectedIndex == 0)
                        CurrDeviceWorker.Device.ProcessFiles.MMC.NumberOfPermanentCurves = SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._10000;
                    if (this.cbCurvesOnMMC.SelectedIndex == 1)
                        CurrDeviceWorker.Device.ProcessFiles.MMC.NumberOfPermanentCurves = SELDAVIK.MP85AToolkit.MMC.enNumberOfPermanentCurves._Curve;
                }
            }

            if (this.cbSaveMethod.SelectedIndex == 0) CurrDeviceWorker.Device.ProcessFiles.SaveMethod = SELDAVIK.MP85AToolkit.SaveMethods.LOSSLESS;
            if (this.cbSaveMethod.SelectedIndex == 1) CurrDeviceWorker.Device.ProcessFiles.SaveMethod = SELDAVIK.MP85AToolkit.SaveMethods.OPTFORPROCESS;

            switch (this.cbSaveResultsMode.SelectedIndex)
            {
                case 0:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveResultMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.ALWAYS;
                    break;
                case 1:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveResultMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.ONLY_AT_IN_TOL;
                    break;
                case 2:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveResultMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.ONLY_AT_OUT_OF_TOL;
                    break;
                case 3:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveResultMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.NEVER;
                    break;
            }
            switch (this.cbSaveCurvesMode.SelectedIndex)
            {
                case 0:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveCurveFileMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.ALWAYS;
                    break;
                case 1:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveCurveFileMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.ONLY_AT_IN_TOL;
                    break;
                case 2:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveCurveFileMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.ONLY_AT_OUT_OF_TOL;
                    break;
                case 3:
                    this.CurrDeviceWorker.Device.ProcessFiles.SaveCurveFileMode = SELDAVIK.MP85AToolkit.ProcessFiles.enFileSelection.NEVER;
                    break;
            }

            if(this.cbStatisticalDataStoring.SelectedIndex == 0)
                CurrDeviceWorker.Device.Statistics.AutoSave = true;
            else
                CurrDeviceWorker.Device.Statistics.AutoSave = false;

            // Index 0 writes ISO; any other index, including no selection, writes the SELDAVIK
            // format.
            if (this.cbFileFormat.SelectedIndex == 0)
            {
                CurrDeviceWorker.Device.ProcessFiles.FileFormat = SELDAVIK.MP85AToolkit.ProcessFiles.enFileFormat.ISO;
            }
            else
                CurrDeviceWorker.Device.ProcessFiles.FileFormat = SELDAVIK.MP85AToolkit.ProcessFiles.enFileFormat.SELDAVIK;


            // Index -1 (no selection) and index 0 both write int.MaxValue. Indexes 1 to 11 write
            // 1, 5, 10, 15, 30, 60, 120, 240, 480, 960 and 1440 minutes, the inverse of the
            // constructor's switch.
            switch (this.cbAutoDirInMinutes.SelectedIndex)
            {
                case -1: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = int.MaxValue; break;
                case 0: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = int.MaxValue; break;
                case 1: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 1; break;
                case 2: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 5; break;
                case 3: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 10; break;
                case 4: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 15; break;
                case 5: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 30; break;
                case 6: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 60; break;
                case 7: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 120; break;
                case 8: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 240; break;
                case 9: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 480; break;
                case 10: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 960; break;
                case 11: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = 1440; break;
                default: CurrDeviceWorker.Device.ProcessFiles.VolatileData.AutoCreate_DateTimeSubdir_TimeSpan = int.MaxValue; break;
            }

            CurrDeviceWorker.Device.Process.PartID = this.tbWorkpieceID.Text;
            CurrDeviceWorker.Device.Process.SubDirectory = this.tbWorkpieceFolder.Text;
            
            

            // Monitors are refreshed only after all writes, so they show the new settings.
            this.FormMainPanel.UpdateAllMonitors();

            this.TouchKey.Visible = false;

            Cursor.Current = Cursors.Default;

            this.Close();
        }

        /// <summary>
        /// Index 0 (MMC) disables the directory controls and the auto-directory interval and
        /// enables the curve count. Index 1 (external) does the opposite. With no selection,
        /// nothing changes.
        /// </summary>
        private void cbStorageTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbStorageTarget.SelectedIndex == 0)
            {
                this.tbTargetDir.Enabled = false;
                this.btnChooseDir.Enabled = false;
                this.cbAutoDirInMinutes.Enabled = false;
                this.cbCurvesOnMMC.Enabled = true;
            }
            if (cbStorageTarget.SelectedIndex == 1)
            {
                this.cbAutoDirInMinutes.Enabled = true;
                this.tbTargetDir.Enabled = true;
                this.btnChooseDir.Enabled = true;
                this.cbCurvesOnMMC.Enabled = false;
            }
        }

        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            this.FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// Saves the statistics at once, whether the dialog is later confirmed or cancelled.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            CurrDeviceWorker.Device.Statistics.Save();
        }

        private void tbWorkpieceID_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marks Enter as handled so the target directory box does not process it; other keys pass
        /// through.
        /// </summary>
        private void tbTargetDir_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
    }
}
