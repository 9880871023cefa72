/*
 * Two browsing paths feed one viewer. The PC path fills a virtual-mode grid from DirectoryInfo
 * arrays that CellValueNeeded serves, while the card path writes rows directly from the device's
 * folder listing and moves between folders by rewriting mMMCPath. Both paths end in the same load
 * sequence: open a curve into mCurveFile, copy its points into XData and YData, hand them to plot
 * 0 of mDiagram, locate the matching entry in mResFile, then call DrawComplete. DrawComplete runs
 * DrawScaling, DrawAllToleranceWindows and UpdateProcessInfos, which read the result file by
 * object index and sub-index and fill the graph, the detail text boxes and the window, haptic and
 * limit tables. The fields mResFile, mCurveFile, CurveFileName, XData and YData carry the current
 * selection between handlers, so every load path sets them before drawing. The card helpers share
 * cached listings in mMMCFiles, mMMCFolder and mMMCMainFiles, and the order in which they run
 * decides which listing is reused.
 */
namespace Industriemonitor
{
    using DevComponents.DotNetBar;
    using Gigasoft.ProEssentials;
    using Gigasoft.ProEssentials.Enums;
    using SELDAVIK.Common.GraphImp.ProEssentials;
    using SELDAVIK.Common.Types;
    using SELDAVIK.Communication;
    using SELDAVIK.MP85AToolkit;
    using SELDAVIK.UserControlsForMonitor;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that browses result (.R85) and curve (.C85/.D85) files, either in a PC folder or on
    /// the device card. It plots one curve with the windows or bands read from its result file and
    /// keeps a list of chosen curves. Card files are copied into a local cache folder before they
    /// are opened, so every open ends on a local file.
    /// </summary>
    public class FormViewDataFiles : Form
    {
        /// <summary>
        /// Current filter. ReadDirectoryContent passes its pattern to GetFiles, and ReadMMC
        /// compares it with the four instances below.
        /// </summary>
        private Industriemonitor.FormViewDataFiles.FileFilter mFilter;
        /// <summary>
        /// The four filters are struct values, so each readonly field holds its own copy of the
        /// pattern and the resource description. Init adds them to comboBoxFilters in the order
        /// results, OK curves, NOK curves, all. ReadMMC compares mFilter with these fields by
        /// value, so a filter built elsewhere with the same pattern and text would count as the
        /// same filter.
        /// </summary>
        public readonly FormViewDataFiles.FileFilter FFIL_ALL = new FormViewDataFiles.FileFilter("*.*", Industriemonitor.Properties.Resources.FileFilter_All);
        public readonly FormViewDataFiles.FileFilter FFIL_RESULT = new FormViewDataFiles.FileFilter("*.R85", Industriemonitor.Properties.Resources.FileFilter_Results);
        public readonly FormViewDataFiles.FileFilter FFIL_CURVES_OK = new FormViewDataFiles.FileFilter("*.C85", Industriemonitor.Properties.Resources.FileFilter_CurvesOK);
        public readonly FormViewDataFiles.FileFilter FFIL_CURVES_NOK = new FormViewDataFiles.FileFilter("*.D85", Industriemonitor.Properties.Resources.FileFilter_CurvesNOK);
        /// <summary>
        /// Column positions in dataGridViewFiles, matching the order in which ColumnType,
        /// ColumnName and ColumnDateTime are added in InitializeComponent. CellValueNeeded switches
        /// on these values, and the click handlers read the file name through COL_NAME, so a change
        /// to the designer column order has to be made here as well.
        /// </summary>
        private const int COL_TYPE = 0;
        private const int COL_NAME = 1;
        private const int COL_DATETIME = 2;
        /// <summary>
        /// Filled only when mPath is empty. CellValueNeeded then takes each row's name from this
        /// array instead of the directory arrays, and a click on such a row turns the drive name
        /// into the new mPath.
        /// </summary>
        private DriveInfo[] mDrives;
        /// <summary>
        /// Subdirectories of mPath from the last ReadDirectoryContent. In a folder listing they
        /// form the first rows of the virtual grid, and their count is the split point between
        /// folder rows and file rows.
        /// </summary>
        private DirectoryInfo[] mSubDirectories;
        /// <summary>
        /// Files of mPath that passed the extension filter, the search text and the date range, in
        /// the order GetFiles returned them. Grid row r shows entry r minus the number of
        /// subdirectories.
        /// </summary>
        private FileInfo[] mFileInfos;
        /// <summary>
        /// Current PC folder; the empty string stands for the drive list. File paths are built as
        /// mPath, a backslash and the row's name. OK saves tbTargetDir, which UpdateComplete sets
        /// to this value on each reload.
        /// </summary>
        private string mPath = "";
        private string mPattern;
        /// <summary>
        /// Card folder currently listed. From the moment MMC_Access starts card browsing it holds a
        /// pattern ending in *.*, beginning at the main folder, and MMCItemClick rewrites it to
        /// step into a subfolder or back up.
        /// </summary>
        private string mMMCPath = "";
        /// <summary>
        /// Result file that belongs to the curve on display, or null when none was found.
        /// DrawComplete, DrawScaling, UpdateProcessInfos and the process handlers branch on null,
        /// and UpdateProcessView lists the entries of this file.
        /// </summary>
        private ResultFile mResFile = null;
        /// <summary>
        /// Graph wrapper around pesgoCurve, set up with one plot. Every curve goes into Plots[0],
        /// and windows, bands, limit lines and switching markers are drawn on top of it through the
        /// Draw methods.
        /// </summary>
        private Diagram mDiagram;
        /// <summary>
        /// A single curve object reopened for each load. XData and YData are taken from its X and Y
        /// after every Open, and its header fields (device address, parameter set, workpiece,
        /// process ID) feed the result file search by FindByProcessID.
        /// </summary>
        private CurveFile mCurveFile = new CurveFile();
        /// <summary>
        /// Of the corners only TopLeft and BottomRight are read or written; DrawRectangle takes
        /// just those two.
        /// </summary>
        private SELDAVIK.Common.Types.Rectangle mAlarmWindow = new SELDAVIK.Common.Types.Rectangle();
        /// <summary>
        /// DrawScaling(0) sizes the axes from this window, so DrawComplete fills it before each
        /// DrawScaling(0); a window of zero width and height lets the curve alone decide the
        /// ranges.
        /// </summary>
        private SELDAVIK.Common.Types.Rectangle mRangeWindow = new SELDAVIK.Common.Types.Rectangle();
        private Process.enState mProcessState;
        /// <summary>
        /// Upper and lower halves of an open tolerance band, reallocated by DrawAllToleranceWindows
        /// on each call and filled only in band mode.
        /// </summary>
        private SELDAVIK.Common.Types.Point[] mLowerBand;
        private SELDAVIK.Common.Types.Point[] mUpperBand;
        /// <summary>
        /// Device shown on the main form's monitor control when the dialog opened. The card radio
        /// button is enabled only when it is non-null, and the card helpers reach the card through
        /// its ProcessFiles.MMC.
        /// </summary>
        private MP85 CurrDevice;
        private DeviceWorker mDeviceWorker;
        private bool IsLoading = true;
        /// <summary>
        /// Full path of the curve last opened. DrawComplete picks the background colour and,
        /// without a result file, the verdict from its extension, and buttonX2_Click adds it to the
        /// curve list.
        /// </summary>
        private string CurveFileName;
        private string CurveFileNameOnly;
        private string ResultFilePath;
        /// <summary>
        /// Local folder that receives card files. Card curves and results are opened from here by
        /// the same CurveFile and ResultFile calls that open PC files.
        /// </summary>
        private string mMMC_CachePath;
        private string mDisplayPath;
        /// <summary>
        /// The listing pattern that mMMCFiles currently belongs to. FileIsInMMCFolder compares the
        /// requested pattern with it before asking the card again.
        /// </summary>
        private string mMMCFolder;
        /// <summary>
        /// Entries of the last card folder listed. ReadMMC and FileIsInMMCFolder both write it, and
        /// whichever ran last decides what the other finds when it reuses the array.
        /// </summary>
        private string[] mMMCFiles;
        /// <summary>
        /// Listing of the card's main folder, read on first need by FileIsInMMCMainfolder and
        /// reused afterwards.
        /// </summary>
        private string[] mMMCMainFiles;
        private Diagram mDiagramImplementation;
        private uint mAnnotationIndex;
        /// <summary>
        /// Points of the current curve. They are passed by ref to plot 0 and read by DrawScaling,
        /// which indexes YData with XData's counter, so the two arrays must have the same length.
        /// </summary>
        private float[] XData;
        private float[] YData;
        private string mRangeWindowName;
        private string[] mToleranceWindowNames;
        private MP85 mDevice;
        private ushort mParameterset;
        /// <summary>
        /// Mode word of each of the nine tolerance windows, filled by UpdateDataGridHaptic from sub
        /// 13 of the window objects.
        /// </summary>
        private Window.enMode[] mWindowMode;
        /// <summary>
        /// Backing list for the FileNames property; only a click on a PC file row fills it.
        /// </summary>
        private List<string> mSelectedFileNames = new List<string>();
        private ushort AmplifierType;
        /// <summary>
        /// Columns of the haptic table, recreated on every UpdateDataGridHaptic call. Row filling
        /// and InitRow address cells through these objects, so they must belong to the table
        /// currently being built.
        /// </summary>
        private DataColumn Haptic_NameCol;
        private DataColumn Haptic_ResultCol;
        private DataColumn Haptic_ActuationForce;
        private DataColumn Haptic_ReverseForce;
        private DataColumn Haptic_DifferenceForce;
        private DataColumn Haptic_DifferenceDisplacement;
        private DataColumn Haptic_ForceDisplRatio;
        private DataColumn Haptic_ClickRatio;
        private DataColumn Haptic_SwitchPos;
        /// <summary>
        /// Scratch row reused while the haptic table is built; each NewRow call replaces it.
        /// </summary>
        private DataRow Row;
        /// <summary>
        /// On-screen keyboard of the main form. tbTargetDir_Click points it at the clicked box, and
        /// OK and Cancel hide it before closing, because its visibility is not tied to this dialog.
        /// </summary>
        private SELDAVIK.TouchKey.TouchKey TouchKey;
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        /// <summary>
        /// Owner form; it supplies the current device, the busy animation, the help call and the
        /// timeout calls.
        /// </summary>
        private FormMain FormMainPanel;
        private IContainer components = null;
        private ButtonX buttonOK;
        private ButtonX buttonXHelp;
        private Pesgo pesgoCurve;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlPanel2;
        private TabItem Prozessgrafik;
        private TabControlPanel tabControlPanel1;
        private TabItem tabItem1;
        private TabControlPanel tabControlPanel3;
        private TabItem tabItem2;
        private GroupBox groupBoxFileType;
        private ComboBox comboBoxFilters;
        private GroupBox groupBoxTimeSpan;
        private DateTimePicker dateTimePickerMinTime;
        private DateTimePicker dateTimePickerMaxTime;
        private ButtonX btnChooseDir;
        private TextBox tbTargetDir;
        public ImageList imgList;
        private DataGridView dataGridViewFiles;
        private DataGridViewImageColumn ColumnType;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnDateTime;
        private FolderBrowserDialog folderBrowserDialogDataDirectory;
        private DataGridView dataGridViewProcesses;
        private TabControlPanel tabControlPanel4;
        private DataGridView dataGridView1;
        private TabItem Details;
        private TextBox txtTotalResult;
        private Label label2;
        private TextBox txtCurrentName;
        private Label labelCurrentName;
        private TextBox txtWorkpiece;
        private Label label6;
        private TextBox txtDateTime;
        private Label label5;
        private TextBox txtAlarmReason;
        private Label label4;
        private TextBox txtEndReason;
        private Label label3;
        /// <summary>
        /// Column positions in dataGridViewProcesses. UpdateProcessView writes the icon and the ID
        /// through them, while the click handlers read the ID through the literal index 1, which
        /// equals COL_PROCESSID.
        /// </summary>
        private const int COL_PROCESSSTATE = 0;
        private const int COL_PROCESSID = 1;
        private DataGrid dataGridHaptic;
        private DataGridViewTextBoxColumn Fenster;
        private DataGridViewTextBoxColumn Result;
        private DataGridViewTextBoxColumn Entry;
        private DataGridViewTextBoxColumn Exit;
        private DataGridViewTextBoxColumn Miny_x;
        private DataGridViewTextBoxColumn Miny_y;
        private DataGridViewTextBoxColumn Maxy_x;
        private DataGridViewTextBoxColumn Maxy_y;
        private DataGridViewTextBoxColumn Minx_x;
        private DataGridViewTextBoxColumn Minx_y;
        private DataGridViewTextBoxColumn Maxx_x;
        private DataGridViewTextBoxColumn Maxx_y;
        private DataGridViewTextBoxColumn Mean_x;
        private DataGridViewTextBoxColumn Mean_y;
        private const ushort IDS_MP85A = 0x13e0;
        private const ushort IDS_MP85ADP = 0x13e1;
        private const ushort IDS_MP85AS = 0x13e2;
        private const ushort IDS_MP85ADPS = 0x13e3;
        private Panel panel1;
        private Label label8;
        private Button button2;
        private ButtonX buttonX1;
        private GroupBox groupBox1;
        private ButtonX buttonCancel;
        private DataGridViewImageColumn ColumnProcessState;
        private DataGridViewTextBoxColumn ColumnPrcessID;
        private TabControlPanel tabControlPanel5;
        private DataGridView dataGridCurveSelection;
        private TabItem CurveBuffer;
        private ButtonX buttonX2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn FullFilename;
        private ButtonX buttonX3;
        private GroupBox groupBox2;
        private TextBox textBoxSearchPattern;
        private ButtonX buttonX4;
        private Button button1;
        private RadioButton radioButton_PC;
        private RadioButton radioButton_MMC;
        private Panel panel2;
        private ButtonX btnUpDir;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private TabControlPanel tabControlPanel6;
        private TabItem tabItemWindows;
        private TabControlPanel tabControlPanel7;
        private TabItem tabItemHaptic;
        private TabControlPanel tabControlPanel8;
        private TableLayoutPanel tableLayoutPanelLimitTrigger;
        private Label label1;
        private Label label7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox7;
        private Label label9;
        private PictureBox pictureBox6;
        private Label label10;
        private PictureBox pictureBox5;
        private Label label11;
        private PictureBox pictureBox4;
        private Label label12;
        private PictureBox pictureBox3;
        private Label label13;
        private PictureBox pictureBox2;
        private Label label14;
        private PictureBox pictureBox1;
        private Label label15;
        private TabItem tabItemLimits;

        /// <summary>
        /// The main form must be fully built: the touch keyboard, the navigation control and the
        /// current device are read from it first, and CurrDevice decides further down whether card
        /// browsing is offered.
        /// </summary>
        public FormViewDataFiles(FormMain FormMainPanel)
        {
            // InitializeComponent has to run first, because every later step touches the controls
            // and resources it creates.
            this.InitializeComponent();
            this.TouchKey = FormMainPanel.touchKey1;
            this.TouchNavi = FormMainPanel.touchNaviControl1;
            this.FormMainPanel = FormMainPanel;
            this.CurrDevice = FormMainPanel.userControlMULTIMonitor1.CurrentDevice;
            // Nine slots, one per tolerance window. The window loops also run 0..8 and add 2 to
            // reach the index offset, because offsets 0 and 1 are the alarm and range windows read
            // in DrawComplete.
            this.mWindowMode = new Window.enMode[9];
            this.mToleranceWindowNames = new string[9];
            this.mDiagramImplementation = new Diagram(ref this.pesgoCurve);
            // The start filter is all files; Init selects the same entry in the combo box, so the
            // first listing shows every file type.
            this.mFilter = this.FFIL_ALL;
            // GetDefaultDataPath gives the folder used while no DataFolder setting has been saved.
            this.mPath = SELDAVIK.Common.Types.Common.GetDefaultDataPath();
            // A saved data folder, when set, takes precedence over the default path.
            if (Industriemonitor.Properties.Settings.Default.DataFolder != "")
            {
                this.mPath = Industriemonitor.Properties.Settings.Default.DataFolder;
            }
            // The cache is emptied each time the dialog opens, so every file in it was copied from
            // the card during this session. The File.Exists checks in CopyMMCFilesToCache rely on
            // this to skip files already fetched.
            this.mMMC_CachePath = Application.UserAppDataPath.ToString() + @"\MMC_Cache";
            // The cache folder is created on first use; CreateDirectory also creates any missing
            // parent folders.
            if (!Directory.Exists(mMMC_CachePath))
            {
                Directory.CreateDirectory(mMMC_CachePath);
            }
            // GetFiles lists only the top level of the cache, and every file found there is
            // deleted.
            string[] fl = Directory.GetFiles(mMMC_CachePath, "*.*");
            foreach (string f in fl)
            {
                File.Delete(f);
            }
            // One-element arrays whose only entry is null. FileIsInMMCMainfolder sees the empty
            // first entry and lists the card's main folder on first use. A null array instead of
            // these would throw on the first index access.
            this.mMMCFiles = new string[1];
            this.mMMCMainFiles = new string[1];
            // Card browsing is offered only when a device is connected. SetTimeOutHigh here is
            // undone by SetTimeOutLow in both the OK and Cancel handlers.
            if (CurrDevice != null)
            {
                FormMainPanel.SetTimeOutHigh();
                radioButton_MMC.Enabled = true;
            }
            else
            {
                radioButton_MMC.Enabled = false;
            }

            // Init loads the filter list and fills the file grid once. It does not use mDiagram,
            // which is only created below.
            Init();
            // Index 0 is tabItem1, the settings tab with folder, search text, file type and time
            // span; the tab indices are fixed by the order of the Tabs.Add calls in
            // InitializeComponent.
            tabControl1.SelectedTabIndex = 0;
            // One plot. The same 4000 appears as the point limit in the process-click handlers,
            // which skip longer curves.
            this.mDiagram = new Diagram(ref this.pesgoCurve);
            this.mDiagram.init(1, 4000);
            // Both axes use plain decimal numbers for their tick labels.
            this.pesgoCurve.PeGrid.Option.AxisNumericFormatX = Gigasoft.ProEssentials.Enums.AxisNumericFormat.Decimal;
            this.pesgoCurve.PeGrid.Option.AxisNumericFormatY = Gigasoft.ProEssentials.Enums.AxisNumericFormat.Decimal;
        }

        /// <summary>
        /// Copies one process's curve and result files from the card into the local cache. MMCFile
        /// must start with eight digits: two for the process state, six for the process number.
        /// Int64.Parse throws on anything else, and the exception reaches the caller. The MMCPath
        /// argument is not read; the card folders are derived from the file name alone.
        /// </summary>
        private void CopyMMCFilesToCache(string MMCPath, string MMCFile)
        {
            string lPath;
            string Mes85FileC;
            string Mes85FileD;
            string Mes85FileR;
            string Path85;
            string PathMain;
            string tmpRMes85FileR;
            // Local target with a trailing separator. GetFile receives this folder together with
            // the card path, and the File.Exists tests below look for lPath plus the bare file
            // name.
            lPath = mMMC_CachePath + @"\";
            // Example: "01123456.C85" gives state 1 and process number 123456. The "00" and
            // "000000" formats below restore the leading zeros, so the rebuilt names match the
            // card's eight-digit names again.
            Int64 ProcessState = Int64.Parse(MMCFile.Substring(0, 2));
            Int64 ProzessNumber = Int64.Parse(MMCFile.Substring(2, 6));
            // The three names differ only by extension: .C85 and .D85 are the two curve kinds that
            // the file grid shows with the OK and NOK icons, and .R85 is the result file.
            Mes85FileC = ProcessState.ToString("00") + ProzessNumber.ToString("000000") + ".C85";
            Mes85FileD = ProcessState.ToString("00") + ProzessNumber.ToString("000000") + ".D85";
            Mes85FileR = ProcessState.ToString("00") + ProzessNumber.ToString("000000") + ".R85";
            // Result files sit directly in the card's main folder. Curve files sit in the numbered
            // subfolders below it.
            PathMain = @"\MP85\";
            // Each card subfolder holds a block of 500 process numbers. The folder name keeps the
            // first five characters and replaces the last three digits with 000 or 500. Example:
            // "01123456" has 456 < 500 and goes to subfolder 01123000, while "01123789" goes to
            // 01123500.
            if (int.Parse(MMCFile.Substring(5, 3)) >= 500)
            {
                Path85 = @"\MP85\" + MMCFile.Substring(0, 5) + "500" + @"\";
            }
            else
            {
                Path85 = @"\MP85\" + MMCFile.Substring(0, 5) + "000" + @"\";
            }

            // fullPath and fullPath2 point into the numbered subfolder and fullPath3 into the main
            // folder; the search loops below build their own main-folder paths for lower-numbered
            // result files.
            string fullPath = Path85 + Mes85FileC;
            string fullPath2 = Path85 + Mes85FileD;
            string fullPath3 = PathMain + Mes85FileR;

            // The whole C85 branch is skipped when a copy is already cached, so a repeated click
            // on the same process needs no card access.
            if (!File.Exists(lPath + Mes85FileC))/*C-Datei wird vereinzelt abgefragt*/
            {
                // The subfolder listing is checked first, so GetFile is only asked for a file the
                // card reports.
                if (FileIsInMMCFolder(Mes85FileC, Path85))
                {
                    CurrDevice.ProcessFiles.MMC.GetFile(lPath, fullPath, null);
                    // The nearest result file at or below this process number holds its entry.
                    for (Int64 ProzessNumber2 = ProzessNumber; ProzessNumber2 > 0; ProzessNumber2--)
                    {
                        tmpRMes85FileR = ProcessState.ToString("00") + ProzessNumber2.ToString("000000") + ".R85";
                        // Each step asks the main listing, which FileIsInMMCFolder has already
                        // loaded, so the countdown itself costs no card access. Example: for
                        // process 123456 with result files for 123400 and 123500 on the card, the
                        // search tries 123456, 123455 and so on and stops at 123400; with none
                        // down to 1, no result file is copied.
                        if (FileIsInMMCMainfolder(tmpRMes85FileR))
                        {
                            // An earlier call may already have cached this result file while
                            // fetching a neighbouring process.
                            if (!File.Exists(lPath + tmpRMes85FileR))
                            {
                                CurrDevice.ProcessFiles.MMC.GetFile(lPath, PathMain + tmpRMes85FileR, null);
                            }
                            // Only the first hit is copied; lower numbers are not searched any
                            // further.
                            break;
                        }
                    }
                }
            }

            // Mirrors the C85 branch for the D85 name, so whichever curve kind the card holds for
            // this process ends up in the cache.
            if (!File.Exists(lPath + Mes85FileD))
            {
                if (FileIsInMMCFolder(Mes85FileD, Path85))
                {
                    CurrDevice.ProcessFiles.MMC.GetFile(lPath, fullPath2, null);
                    for (Int64 ProzessNumber2 = ProzessNumber; ProzessNumber2 > 0; ProzessNumber2--)
                    {
                        tmpRMes85FileR =
                            ProcessState.ToString("00") + ProzessNumber2.ToString("000000") + ".R85";
                        if (FileIsInMMCMainfolder(tmpRMes85FileR))
                        {
                            if (!File.Exists(lPath + tmpRMes85FileR))
                            {
                                CurrDevice.ProcessFiles.MMC.GetFile(lPath, PathMain + tmpRMes85FileR, null);
                            }
                            break;
                        }
                    }
                }
            }

            // If the result file is not yet cached, it is fetched together with whichever of the
            // OK and NOK curve files exist, so the result file and its curves arrive together.
            if (!File.Exists(lPath + Mes85FileR))
            {
                if (FileIsInMMCMainfolder(Mes85FileR))
                {
                    CurrDevice.ProcessFiles.MMC.GetFile(lPath, fullPath3, null);
                    // These two curve copies have no File.Exists guard; they run whenever this
                    // branch copies the result file.
                    if (FileIsInMMCFolder(Mes85FileC, Path85))
                    {
                        CurrDevice.ProcessFiles.MMC.GetFile(lPath, fullPath, null);
                    }
                    if (FileIsInMMCFolder(Mes85FileD, Path85))
                    {
                        CurrDevice.ProcessFiles.MMC.GetFile(lPath, fullPath2, null);
                    }
                }
            }
        }

        private DateTime getDateTimeFormSDO_FILEDATE(uint FILEDATETIME)
        {
            var Date = (UInt16)(FILEDATETIME / 0x10000);
            var Time = (UInt16)(FILEDATETIME - Date * 0x10000);
            DateTime retVal =
                new DateTime(1980 + (Date & 0x1FE00) / 0x200, (Date & 0x1E0) / 0x20,
                             Date & 0x1F, (Time & 0xF800) / 0x800,
                             (Time & 0x7E0) / 0x20, Time & 0x1F);
            return retVal;
        }

        /// <summary>
        /// Returns true when the file name occurs in the listing of the given card subfolder. The
        /// subfolder is normalised to end in "\*.*" and is first checked against the main folder
        /// listing, so a subfolder the card does not have is never listed. The match is a substring
        /// test, so a partial name also counts.
        /// </summary>
        private bool FileIsInMMCFolder(string MMCFilename, string MMCSubFolder)
        {
            bool blnERG = false;
            string tmpPath;
            // Example: CopyMMCFilesToCache passes "\MP85\01123000\", which becomes
            // "\MP85\01123000\*.*" after the append and the Replace below, while patterns from
            // MMCItemClick already end in \*.* and are taken as they are.
            if (MMCSubFolder.EndsWith(@"\*.*"))
            {
                tmpPath = MMCSubFolder;
            }
            else
            {
                // A folder given with a trailing backslash plus "\*.*" yields a double backslash,
                // which Replace folds into a single separator.
                tmpPath = MMCSubFolder + @"\*.*";
                tmpPath = tmpPath.Replace(@"\\", @"\");
            }
            string DirectoryToProve;
            // Strips the pattern, the main-folder prefix and the remaining separators, leaving the
            // bare folder name (e.g. 01123000) to look up in the main listing.
            DirectoryToProve = tmpPath.Replace(@"\*.*", "");
            DirectoryToProve = DirectoryToProve.Replace(@"\MP85\", "");
            DirectoryToProve = DirectoryToProve.Replace(@"\", "");
            if (FileIsInMMCMainfolder(DirectoryToProve))
            {
                // The last listing is kept in mMMCFiles, with its pattern in mMMCFolder. The card
                // is asked again only when a different folder is requested or the kept list is
                // empty.
                if ((tmpPath != mMMCFolder) || mMMCFiles.Length == 0)
                {
                    // ListDirectory replaces mMMCFiles through its out parameter, and mMMCFolder
                    // is updated to match, so the next request for the same folder reuses this
                    // listing.
                    CurrDevice.ProcessFiles.MMC.ListDirectory(tmpPath, out mMMCFiles);
                    mMMCFolder = tmpPath;
                }
                // The scan stops at the first entry that contains the name.
                for (Int64 i = 0; i < mMMCFiles.Length; i++)
                {
                    if (mMMCFiles[i].Contains(MMCFilename))
                    {
                        blnERG = true;
                        break;
                    }
                }
            }
            if (blnERG) return true; else return false;
        }

        /// <summary>
        /// Returns true when the name occurs as a substring of any entry in the card's main folder.
        /// Once a non-empty listing has been read, it is reused for the rest of the dialog.
        /// </summary>
        private bool FileIsInMMCMainfolder(string MMCFilename)
        {
            bool blnERG = false;
            // Fixed pattern for the card's main folder, the same folder MMC_Access lists when card
            // browsing starts.
            string tmpPath = @"\MP85\*.*";

            // Covers the first call, where the constructor left a single null entry.
            if (String.IsNullOrEmpty(mMMCMainFiles[0]))
            {
                CurrDevice.ProcessFiles.MMC.ListDirectory(tmpPath, out mMMCMainFiles);
            }
            // Covers a listing that came back empty; the card is listed again on each call until
            // it returns something.
            if (mMMCMainFiles.Length == 0)
            {
                CurrDevice.ProcessFiles.MMC.ListDirectory(tmpPath, out mMMCMainFiles);
            }

            // Because the test is Contains, a subfolder name such as 01123000 is found here too,
            // which is how FileIsInMMCFolder checks that a subfolder exists.
            for (Int64 i = 0; i < mMMCMainFiles.Length; i++)
            {
                if (mMMCMainFiles[i].Contains(MMCFilename))
                {
                    blnERG = true;
                    break;
                }
            }
            if (blnERG) return true; else return false;
        }

        /// <summary>
        /// Saves the curve list and data folder and closes with OK. The curve list is stored as
        /// full paths, each followed by ";", e.g. "C:\d\a.C85;C:\d\b.D85;". Rows with no path in
        /// column 1 are left out.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Collects the paths; an empty curve list stores an empty string.
            string s = string.Empty;
            foreach (DataGridViewRow r in dataGridCurveSelection.Rows)
            {
                if (r.Cells[1].Value != null)
                {
                    s += r.Cells[1].Value.ToString() + ";";
                }
            }
            Industriemonitor.Properties.Settings.Default.CurveBuffer = s;



            // Carriage returns and line feeds are removed so the stored folder is a single line.
            // The same two Replace calls precede every read of tbTargetDir.
            tbTargetDir.Text = tbTargetDir.Text.Replace("\r", "");
            tbTargetDir.Text = tbTargetDir.Text.Replace("\n", "");
            // The data folder is taken from the text box, not from mPath. UpdateComplete sets the
            // box to mPath on each reload, but a path typed and never loaded is saved as typed.
            Industriemonitor.Properties.Settings.Default.DataFolder = tbTargetDir.Text;
            // Save runs before BackupConfigurationFile, so the backup is taken after the new
            // values are saved.
            Industriemonitor.Properties.Settings.Default.Save();
            ConfigurationIO.BackupConfigurationFile();
            // The touch keyboard is a control of the main form, so its visibility would otherwise
            // persist after this dialog closes.
            this.TouchKey.Visible = false;
            // ShowDialog hands this value to the caller; the timeout is lowered again before
            // Close.
            base.DialogResult = DialogResult.OK;
            this.FormMainPanel.SetTimeOutLow();
            base.Close();
        }

        /// <summary>
        /// Leaves the settings untouched, so changes to the curve list and data folder are dropped.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is not set in code here; buttonCancel carries DialogResult.Cancel from
            // InitializeComponent and is also the form's CancelButton, so the Esc key ends up in
            // this handler as well.
            this.TouchKey.Visible = false;
            this.FormMainPanel.SetTimeOutLow();
            base.Close();
        }

        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            this.FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// The folder browser starts at the typed path. A confirmed choice replaces mPath and
        /// reloads the listing.
        /// </summary>
        private void btnChooseDir_Click(object sender, EventArgs e)
        {
            tbTargetDir.Text = tbTargetDir.Text.Replace("\r", "");
            tbTargetDir.Text = tbTargetDir.Text.Replace("\n", "");
            // Trim drops surrounding blanks so the browser opens at the bare folder.
            folderBrowserDialogDataDirectory.SelectedPath = tbTargetDir.Text.Trim();

            if (folderBrowserDialogDataDirectory.ShowDialog() == DialogResult.OK)
            {
                // Only a confirmed choice changes mPath; UpdateComplete then writes it back into
                // tbTargetDir and rereads the listing.
                this.mPath = folderBrowserDialogDataDirectory.SelectedPath;
                this.UpdateComplete();
            }
        }

        /// <summary>
        /// Reloads the file listing for mPath with the current search text, filter and time span.
        /// </summary>
        private void UpdateComplete()
        {
            // Both date pickers are enabled on every reload.
            this.UpdateDateTimePicker();
            // From here on the text box shows the folder that is being listed.
            this.tbTargetDir.Text = this.mPath;
            // mPattern only decides whether the name filter applies. ReadDirectoryContent matches
            // the raw search text, not this wildcard form.
            if (textBoxSearchPattern.Text != "")
                this.mPattern = "*" + textBoxSearchPattern.Text + "*";
            else
            {
                // Only an empty search re-enables the filter combo; a non-empty search leaves its
                // enabled state as it was.
                mPattern = "";
                comboBoxFilters.Enabled = true;
            }
            // UpdateFileView picks the PC or the card listing by radioButton_MMC, so this one
            // reload serves both modes.
            this.UpdateFileView(this.mPath);
        }

        private void UpdateDateTimePicker()
        {
            this.dateTimePickerMinTime.Enabled = true;
            this.dateTimePickerMaxTime.Enabled = true;
        }

        /// <summary>
        /// Fills the virtual-mode file grid for a PC folder and returns the row count, or 0 on any
        /// failure. An empty path lists the drives instead. Otherwise subdirectories come first,
        /// then the files that pass the extension filter, the search text and the time span.
        /// CellValueNeeded reads mDrives, mSubDirectories and mFileInfos, so RowCount must always
        /// match the arrays filled here.
        /// </summary>
        private int ReadDirectoryContent(string Path)
        {
            int NrOfSubItems;
            // UpdateFileView, the usual caller, also turns the animation off after this returns.
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
            try
            {
                // A failure while clearing the grid does not stop the reread.
                try
                {
                    // Rows are dropped before the arrays change, so the grid cannot ask
                    // CellValueNeeded for a row that the new arrays lack.
                    dataGridViewFiles.RowCount = 0;
                }
                catch (Exception)
                {
                }
                if (Path.Length == 0)
                {
                    // Each logical drive becomes one row; CellValueNeeded shows its Name, such as
                    // "C:\".
                    this.mDrives = DriveInfo.GetDrives();
                    NrOfSubItems = this.mDrives.Length;
                }
                else
                {
                    // A bare drive such as "C:" gets a trailing backslash. DirectoryInfo("C:")
                    // refers to the current directory on that drive, not its root.
                    if (Path.IndexOf('\\') == -1)
                    {
                        Path += '\\';
                    }
                    DirectoryInfo dirInfo = new DirectoryInfo(Path);
                    // A folder that does not exist gives an empty grid rather than an error.
                    if (dirInfo.Exists)
                    {
                        // Subdirectories are not filtered, so they show under any file type,
                        // search text or date range.
                        this.mSubDirectories = dirInfo.GetDirectories();
                        // The filter's extension pattern, e.g. "*.R85", is applied by the file
                        // system.
                        FileInfo[] fis = dirInfo.GetFiles(this.mFilter.Filter);
                        // FileInfoList is reused: first for the name pass, then, after Clear, for
                        // the date pass.
                        List<FileInfo> FileInfoList = new List<FileInfo>();
                        List<FileInfo> FileInfoList2 = new List<FileInfo>();
                        if (mPattern != "")
                        {
                            // The raw search text is compared, not mPattern, so typing *.R85 looks
                            // for that literal text including the star; only paths containing a
                            // star would match it.
                            string pattern = this.textBoxSearchPattern.Text;

                            foreach (FileInfo fileInfo in fis)
                            {
                                // Plain substring test on the full path. It is case-sensitive and
                                // also matches text in the folder names along the path.
                                if (fileInfo.FullName.Contains(pattern))
                                {
                                    FileInfoList.Add(fileInfo);
                                }
                            }
                        }
                        else
                        {
                            foreach (FileInfo fileInfo in fis)
                            {
                                FileInfoList.Add(fileInfo);
                            }
                        }
                        // fis now holds only the name matches, and the date pass below reads from
                        // it.
                        fis = FileInfoList.ToArray();
                        FileInfoList.Clear();
                        FileInfoList2.Clear();
 
                        if (this.mPattern != "")
                        {
                            string[] fnames = Directory.GetFiles(Path, this.mPattern);
                        }
                        foreach (FileInfo fileInfo in fis)
                        {
                            DateTime creationDate = fileInfo.CreationTime;
                            DateTime minDate = this.dateTimePickerMinTime.Value;
                            DateTime maxDate = this.dateTimePickerMaxTime.Value;
                            // The upper bound is widened by one day. With a maximum of 10:00 on
                            // the chosen day, files created up to 10:00 on the following day still
                            // pass.
                            DateTime maxDate2 = maxDate.AddDays(1);
                            // Creation time is compared, so a copied file counts by the moment it
                            // was copied.
                            if ((creationDate >= minDate) && (creationDate <= maxDate2))
                            {
                                FileInfoList.Add(fileInfo);
                            }
                        }
                        // Only files that pass all three tests get rows, in the order GetFiles
                        // returned them.
                        this.mFileInfos = FileInfoList.ToArray();

                        // Row order is all subdirectories, then files. CellValueNeeded uses
                        // mSubDirectories.Length as the split point.
                        NrOfSubItems = mSubDirectories.Length + this.mFileInfos.Length;
                    }
                    else
                        NrOfSubItems = 0;
                }
                // In virtual mode RowCount alone creates the rows; their contents arrive through
                // CellValueNeeded as they are displayed.
                dataGridViewFiles.RowCount = NrOfSubItems;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                // DoEvents lets the grid repaint with the new rows before the caller continues.
                Application.DoEvents();
                return NrOfSubItems;
            }
            catch (Exception)
            {
                // Access errors from GetDirectories or GetFiles land here and return 0; the rows
                // were removed at the start, so the grid stays empty.
                return 0;
            }
        }

        /// <summary>
        /// Fills the grid from a card folder listing in non-virtual mode and returns the number of
        /// rows kept. Only "..", folders (entries without a dot) and the process file types allowed
        /// by the current filter are shown; everything else is dropped.
        /// </summary>
        private int ReadMMC(string MPath)
        {
            int NrOfSubItems = 0;
            // xcll counts the rows written so far and is also the index of the next row to fill.
            int xcll = 0;
            try
            {
                try
                {
                    dataGridViewFiles.RowCount = 0;
                }
                catch (Exception)
                {
                }

                if (MPath.Length != 0)
                {
                    if (MPath.IndexOf('\\') == -1)
                    {
                        MPath += '\\';
                    }
                    xcll = 0;
                    // The listing uses the pattern form, e.g. \MP85\*.*, and replaces mMMCFiles.
                    CurrDevice.ProcessFiles.MMC.ListDirectory(MPath, out mMMCFiles);
                    // mMMCFiles is shared with FileIsInMMCFolder, which keys it by mMMCFolder.
                    mMMCFolder = MPath;
                    this.mDisplayPath = MPath;
                    // The grid is first sized for every entry. Rows are filled from the top, and
                    // the unused tail is cut off once the loop ends.
                    dataGridViewFiles.RowCount = mMMCFiles.Length;
                    NrOfSubItems = mMMCFiles.Length;
                    for (int i = 0; i < NrOfSubItems - 1; i++)
                    {
                        // Each entry is classified by substring, so an entry such as 01123456.C85
                        // takes the .C85 branch.
                        string toChange = mMMCFiles[i].ToString();
                        if (!String.IsNullOrEmpty(toChange))
                        {
                            // The ".." row gets the back icon but no Tag; MMCItemClick recognises
                            // it by its text.
                            if (toChange == "..")
                            {
                                // The ".." branch has no continue, but ".." contains a dot and
                                // none of the file extensions, so none of the later tests writes a
                                // second row for it.
                                dataGridViewFiles.Rows[xcll].Cells[COL_TYPE].Value = Industriemonitor.Properties.Resources.db_previous;
                                dataGridViewFiles.Rows[xcll].Cells[COL_NAME].Value = toChange;
                                xcll++;
                            }
                            if (toChange.Contains(".C85"))
                            {
                                // FileFilter is a struct, so Equals compares the Filter and
                                // Description fields by value rather than by identity.
                                if (this.mFilter.Equals(FFIL_ALL) || this.mFilter.Equals(this.FFIL_CURVES_OK))
                                {
                                    dataGridViewFiles.Rows[xcll].Cells[COL_TYPE].Value = Industriemonitor.Properties.Resources.pme_ok;
                                    dataGridViewFiles.Rows[xcll].Tag = typeof(CurveFile);
                                    dataGridViewFiles.Rows[xcll].Cells[COL_NAME].Value = toChange;
                                    xcll++;
                                    continue;
                                }
                            }
                            // A .C85 entry that the filter rejects falls through to here; every
                            // later test fails for it too, so it gets no row.
                            if (toChange.Contains(".D85"))
                            {
                                if (this.mFilter.Equals(FFIL_ALL) || this.mFilter.Equals(this.FFIL_CURVES_NOK))
                                {
                                    dataGridViewFiles.Rows[xcll].Cells[COL_TYPE].Value = Industriemonitor.Properties.Resources.pme_nok;
                                    dataGridViewFiles.Rows[xcll].Tag = typeof(CurveFile);
                                    dataGridViewFiles.Rows[xcll].Cells[COL_NAME].Value = toChange;
                                    xcll++;
                                    continue;
                                }
                            }
                            if (toChange.Contains(".R85"))
                            {
                                if (this.mFilter.Equals(FFIL_ALL) || this.mFilter.Equals(this.FFIL_RESULT))
                                {
                                    dataGridViewFiles.Rows[xcll].Cells[COL_TYPE].Value = Industriemonitor.Properties.Resources.pme_res;
                                    dataGridViewFiles.Rows[xcll].Tag = typeof(ResultFile);
                                    dataGridViewFiles.Rows[xcll].Cells[COL_NAME].Value = toChange;
                                    xcll++;
                                    continue;
                                }
                            }

                            // A name with no dot at all is taken as a subfolder. MMCItemClick goes
                            // by the text, not by this Tag.
                            if ((!toChange.Contains(".R85")) && (!toChange.Contains(".C85")) && (!toChange.Contains(".D85")) && (!toChange.Contains(".")))
                            {
                                dataGridViewFiles.Rows[xcll].Cells[COL_TYPE].Value = Industriemonitor.Properties.Resources.Folder_Closed;
                                dataGridViewFiles.Rows[xcll].Tag = typeof(System.IO.File);
                                dataGridViewFiles.Rows[xcll].Cells[COL_NAME].Value = toChange;
                                xcll++;
                            }
                        }
                    }
                }
                // Example: 20 listed entries of which 12 were kept leave RowCount at 12.
                dataGridViewFiles.RowCount = xcll;
                Application.DoEvents();
                return xcll;
            }
            catch (Exception)
            {
                // A listing or grid error returns 0 and skips the final RowCount trim.
                return 0;
            }
        }

        /// <summary>
        /// When browsing the card, the argument is ignored and the current card path mMMCPath is
        /// listed instead.
        /// </summary>
        private void UpdateFileView(string MPath)
        {
            // The animation brackets both listings; ReadMMC does not toggle it itself.
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
            if (radioButton_MMC.Checked == false)
            {
                ReadDirectoryContent(MPath);
            }
            else
            {
                ReadMMC(mMMCPath);
            }
            FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
        }

        /// <summary>
        /// Changing the filter rereads the listing at once.
        /// </summary>
        private void comboBoxFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo holds only the FileFilter values added by Init, so the unboxing cast finds
            // the type it expects.
            this.mFilter = (FormViewDataFiles.FileFilter)this.comboBoxFilters.SelectedItem;
            this.UpdateComplete();
        }

        /// <summary>
        /// Also used to return from card browsing. It restores the virtual mode that MMC_Access
        /// switches off and reloads the PC listing.
        /// </summary>
        public void Init()
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            string dateFormat = ci.DateTimeFormat.ShortDatePattern + " " + ci.DateTimeFormat.ShortTimePattern;
            this.dateTimePickerMinTime.CustomFormat = dateFormat;
            this.dateTimePickerMaxTime.CustomFormat = dateFormat;

            // Clearing first matters because Init also runs on every return from card mode and
            // would otherwise add the four filters again.
            this.comboBoxFilters.Items.Clear();
            this.comboBoxFilters.Items.Add(this.FFIL_RESULT);
            this.comboBoxFilters.Items.Add(this.FFIL_CURVES_OK);
            this.comboBoxFilters.Items.Add(this.FFIL_CURVES_NOK);
            this.comboBoxFilters.Items.Add(this.FFIL_ALL);
            // When the selection actually changes, SelectedIndexChanged fires and reloads the
            // listing before the explicit UpdateComplete at the end.
            this.comboBoxFilters.SelectedItem = this.FFIL_ALL;

            this.dataGridViewFiles.VirtualMode = true;
            this.dataGridViewFiles.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridViewFiles_CellValueNeeded);

            this.UpdateComplete();
        }
        /// <summary>
        /// Supplies the cells of the virtual file grid. With an empty mPath the rows are drives.
        /// Otherwise row r is subdirectory r while r &lt; mSubDirectories.Length, and file r -
        /// mSubDirectories.Length after that; e.g. with 3 subdirectories, row 5 shows
        /// mFileInfos[2]. The row Tag set here is what the click handler uses to tell folders,
        /// curve files and result files apart.
        /// </summary>
        private void dataGridViewFiles_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Mono also raises CellValueNeeded for empty cells outside virtual mode (the card
            // listing); only the virtual PC listing is served from the arrays.
            if (!this.dataGridViewFiles.VirtualMode) return;
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            // An empty mPath means ReadDirectoryContent listed drives, so mDrives backs the rows.
            if (mPath.Length > 0)
            {
                if (row < this.mSubDirectories.Length)
                {
                    switch (col)
                    {
                        case COL_TYPE:
                            e.Value = Industriemonitor.Properties.Resources.Folder_Closed;
                            // Tags are set while the type column is painted, so only rows whose
                            // type cell has been requested carry one.
                            this.dataGridViewFiles.Rows[e.RowIndex].Tag = typeof(System.IO.Directory);
                            break;
                        case COL_NAME:
                            e.Value = this.mSubDirectories[row].Name;
                            break;
                        case COL_DATETIME:
                            break;
                    }
                }
                else
                {
                    int i = e.RowIndex - this.mSubDirectories.Length;
                    // Extension includes the dot, for example ".R85".
                    string ext = this.mFileInfos[i].Extension;
                    switch (col)
                    {
                        case COL_TYPE:
                            // Extension tests are case-sensitive, so a ".c85" file falls to the
                            // last branch and is treated as a plain file.
                            if (ext == ".C85")
                            {
                                e.Value = Industriemonitor.Properties.Resources.pme_ok;
                                this.dataGridViewFiles.Rows[e.RowIndex].Tag = typeof(CurveFile);
                            }
                            else if (ext == ".D85")
                            {
                                e.Value = Industriemonitor.Properties.Resources.pme_nok;
                                this.dataGridViewFiles.Rows[e.RowIndex].Tag = typeof(CurveFile);
                            }
                            else if (ext == ".R85")
                            {
                                e.Value = Industriemonitor.Properties.Resources.pme_res;
                                this.dataGridViewFiles.Rows[e.RowIndex].Tag = typeof(ResultFile);
                            }

                            else
                            {
                                this.dataGridViewFiles.Rows[e.RowIndex].Tag = typeof(System.IO.File);
                                e.Value = Industriemonitor.Properties.Resources.Document;
                            }

                            break;
                        case COL_NAME:
                            e.Value = this.mFileInfos[i].Name;
                            break;
                        case COL_DATETIME:
                            // The grid shows CreationTime, the same time the date filter compares.
                            e.Value = this.mFileInfos[i].CreationTime;
                            break;
                    }
                }
            }
            else
                switch (col)
                {
                    case COL_TYPE:
                        e.Value = Industriemonitor.Properties.Resources.Folder_Closed;
                        this.dataGridViewFiles.Rows[e.RowIndex].Tag = typeof(System.IO.Directory);
                        break;
                    case COL_NAME:
                        e.Value = this.mDrives[row].Name;
                        break;
                    case COL_DATETIME:
                        break;
                }
        }

        /// <summary>
        /// Despite its name, this handler is wired to CellMouseClick, so a single click opens a
        /// folder or file. The grid is disabled while loading so further clicks cannot start a
        /// second load.
        /// </summary>
        private void dataGridViewFiles_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.dataGridViewFiles.Enabled = false;
            // Used to trim the trailing backslash from a drive name.
            char[] anyOf = new char[] { '\\' };

            if (radioButton_MMC.Checked)
            {
                // A return of 1 means a process file was cached and is opened next; 0 means the
                // card view was navigated and already reread.
                if (MMCItemClick(sender, e) == 1)
                {
                    MMCOpenCurveFile(sender, e);
                }
                // Cursor and grid are restored here because the card branch returns before the
                // common end of the method.
                Cursor.Current = Cursors.Default;
                this.dataGridViewFiles.Enabled = true;
                return;
            }

            // Clicks on the column header give RowIndex -1 and do nothing.
            if (e.RowIndex >= 0)
            {
                // Tags hold Type objects, and each type has exactly one Type instance, so ==
                // compares them correctly.
                if (this.dataGridViewFiles.Rows[e.RowIndex].Tag == typeof(System.IO.Directory))
                {
                    // At the drive list, a drive name such as "C:\" is trimmed to "C:", and
                    // ReadDirectoryContent adds the backslash back. Deeper levels append "\name",
                    // e.g. "C:" and "Data" give "C:\Data".
                    if (this.mPath.Length == 0)
                    {
                        this.mPath = dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString().Trim(anyOf);
                    }
                    else
                    {
                        this.mPath = this.mPath + @"\" + dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString();
                    }
                    this.UpdateComplete();
                }
                else
                {
                    // FileNames exposes this list; it holds only the last file clicked.
                    mSelectedFileNames.Clear();
                    mSelectedFileNames.Add(this.mPath + @"\" + this.dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString());
                    // The reload clears the rows' tags (CellValueNeeded sets them again only for
                    // the rows it paints), so the clicked row's tag is taken before it.
                    object RowTag = this.dataGridViewFiles.Rows[e.RowIndex].Tag;
                    // The reload lists the same folder with the same settings, so the row at
                    // e.RowIndex still names the clicked file in the reads below.
                    UpdateComplete();
                    if (RowTag == typeof(CurveFile))
                    {
                        this.mDiagram.RemoveAll();
                        CurveFileName = this.mPath + @"\" + this.dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString();
                        this.mCurveFile.Open(CurveFileName);
                        this.XData = this.mCurveFile.X;
                        this.YData = this.mCurveFile.Y;
                        ((SELDAVIK.Common.GraphImp.ProEssentials.Plot)this.mDiagram.Plots[0]).SetData(ref this.XData, ref this.YData);
                        // The matching result file is looked up in the same folder by device
                        // address, parameter set, workpiece and process ID. Without one, the curve
                        // is still drawn, but DrawComplete falls back to zeroed windows and an
                        // OK/NOK verdict taken from the extension.
                        this.mResFile = ResultFile.FindByProcessID(this.mPath, this.mCurveFile.IPAddress, this.mCurveFile.ParameterSetNumber, this.mCurveFile.WorkpieceID, this.mCurveFile.ProcessID);
                        if (mResFile != null)
                        {
                            this.DrawComplete();
                            // The process list comes from the result file, so the user can step to
                            // the other curves recorded in it.
                            this.UpdateProcessView();
                            // Index 2 is the Prozessgrafik tab, the third tab added to
                            // tabControl1.
                            this.tabControl1.SelectedTabIndex = 2;
                            // Highlights the process row of the opened curve; Cells[1] is the
                            // process-ID column.
                            for (int i = 0; i < this.dataGridViewProcesses.Rows.Count; i++)
                            {
                                // Convert.ToUInt32 accepts the boxed uint that UpdateProcessView
                                // stored in this cell.
                                if (Convert.ToUInt32(this.dataGridViewProcesses.Rows[i].Cells[1].Value) == mCurveFile.ProcessID)
                                {
                                    this.dataGridViewProcesses.Rows[i].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            this.DrawComplete();
                            // Without a result file there is no process list, so the previous rows
                            // are removed.
                            dataGridViewProcesses.Rows.Clear();
                            this.tabControl1.SelectedTabIndex = 2;
                        }
                    }
                    else if (RowTag == typeof(ResultFile))
                    {
                        // A result file row is opened by its path directly; no search is needed.
                        this.mResFile = new ResultFile(this.mPath + @"\" + this.dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString());
                        if (mResFile != null)
                        {
                            // The previous curve is removed first; the first process's curve is
                            // then loaded below when the file has entries.
                            this.mDiagram.RemoveAll();
                            this.UpdateProcessView();
                            this.tabControl1.SelectedTabIndex = 2;
                            if (this.dataGridViewProcesses.RowCount > 0)
                            {
                                // Loads the first process's curve at once by calling the click
                                // handler directly. Only RowIndex is read from the event
                                // arguments.
                                this.dataGridViewProcesses_CellContentClick(this.dataGridViewProcesses.Rows[0], new DataGridViewCellEventArgs(0, 0));
                            }
                        }
                    }
                }
            }
            // Reached after the PC handling; the card branch returned earlier with the same reset.
            this.dataGridViewFiles.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns 1 when the clicked entry is a process file, which has then been copied into the
        /// cache. Returns 0 after navigating, with the grid reread. Errors while navigating are
        /// ignored, and the current folder is listed again.
        /// </summary>
        private int MMCItemClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                try
                {
                    // The name cell holds the card entry text exactly as ReadMMC wrote it.
                    string newDir = dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString();
                    // This is a substring test, so any name containing R85, C85 or D85 is taken as
                    // a process file.
                    if ((newDir.Contains("R85") || newDir.Contains("C85") || newDir.Contains("D85")))
                    {
                        CopyMMCFilesToCache(mMMCPath.Replace("*.*", ""), newDir);
                        return 1;
                    }

                    // Goes one level up: with main folder M, "\M\01123000\*.*" becomes "\M\*.*".
                    if (newDir.Contains(".."))
                    {
                        mMMCPath = mMMCPath.Replace(@"\*.*", "");
                        mMMCPath = mMMCPath.Remove(mMMCPath.LastIndexOf(@"\"));
                        mMMCPath = mMMCPath + @"\*.*";
                    }
                    else if (!newDir.Contains("."))
                    {
                        // Goes one level down: "\MP85\*.*" with entry 01123000 gives
                        // "\MP85\01123000\*.*".
                        mMMCPath = mMMCPath.Replace(@"*.*", "");
                        mMMCPath = mMMCPath + newDir + @"\*.*";
                    }
                }
                catch (Exception)
                {
                }
            }
            // Reached for navigation and for entries that are neither process files nor folders;
            // both reread the current card folder.
            ReadMMC(mMMCPath);
            return 0;
        }

        /// <summary>
        /// Opens the cached copy of the clicked card file. For a curve, the result file is searched
        /// in the cache folder, where CopyMMCFilesToCache puts the matching R85 when the card has
        /// one.
        /// </summary>
        private void MMCOpenCurveFile(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The cached copy is looked up under the card entry's bare name in the cache
                // folder.
                CurveFileName = mMMC_CachePath + @"\" + dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString();

                // Both curve kinds load the same way; only DrawComplete's colour and verdict
                // differ between them.
                if (CurveFileName.Contains(".C85") || CurveFileName.Contains(".D85"))
                {
                    mCurveFile.Open(CurveFileName);
                    // XData and YData are set before DrawComplete because DrawScaling reads them
                    // to size the axes.
                    XData = mCurveFile.X;
                    YData = mCurveFile.Y;
                    mResFile =
                        ResultFile.FindByProcessID(mMMC_CachePath + @"\", mCurveFile.IPAddress,
                                                             mCurveFile.ParameterSetNumber,
                                                             mCurveFile.WorkpieceID, mCurveFile.ProcessID);
                    if (mResFile != null)
                    {
                        DrawComplete();
                        UpdateProcessView();
                        tabControl1.SelectedTabIndex = 2;
                    }
                    else
                    {
                        DrawComplete();
                        dataGridViewProcesses.Rows.Clear();
                        tabControl1.SelectedTabIndex = 2;
                    }
                    ((SELDAVIK.Common.GraphImp.ProEssentials.Plot)mDiagram.Plots[0]).SetData(ref XData, ref YData);

                }
                else if (CurveFileName.Contains(".R85"))
                {
                    // A result file from the card only fills the process list; the curve is loaded
                    // when a process row is clicked.
                    mResFile =
                        new ResultFile(mMMC_CachePath + @"\" + dataGridViewFiles.Rows[e.RowIndex].Cells[COL_NAME].Value.ToString());
                    if (mResFile != null)
                    {
                        this.UpdateProcessView();
                        this.tabControl1.SelectedTabIndex = 2;
                    }
                }
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            tbTargetDir.Text = tbTargetDir.Text.Replace("\r", "");
            tbTargetDir.Text = tbTargetDir.Text.Replace("\n", "");
            this.mPath = tbTargetDir.Text;
            this.UpdateComplete();
            tabControl1.SelectedTabIndex = 1;
        }

        /// <summary>
        /// Draws the evaluation geometry stored in the result file. The evaluation mode comes from
        /// object 10576 sub 50 and defaults to the tolerance band when it cannot be read. Tolerance
        /// windows 1–9 sit at index offsets 2–10, after the alarm and range windows. Any exception
        /// while drawing is swallowed, so a partly drawn set can remain on the plot.
        /// </summary>
        private void DrawAllToleranceWindows()
        {
            uint i;
            float OffsetX;
            System.Drawing.Color displaycolor;


            // One quadrangle object is reused; each window overwrites its corners and name before
            // it is drawn.
            Quadrangle myquad = new Quadrangle();
            WindowTypes wt;
            ushort WindowCode;
            int Evaluation;
            // Room for at most 64 band points, split into two halves of at most 32.
            SELDAVIK.Common.Types.Point[] BandPoints = new SELDAVIK.Common.Types.Point[64];
            mLowerBand = new SELDAVIK.Common.Types.Point[32];
            mUpperBand = new SELDAVIK.Common.Types.Point[32];
            // A missing result file stops here, before any value is read.
            if (mResFile == null) return;

            // Read before the mode branches and outside their try, so the relative X axis at the
            // end is set even when drawing a window fails.
            OffsetX = mResFile.GetValue(Process.SDO_OFFSETX);

            Evaluation = (ushort)EvaluationModes.TOLERANCEBAND;
            try
            {
                // The two-argument GetValue returns text, hence the Parse; any parse error keeps
                // the default set just above.
                Evaluation = int.Parse(mResFile.GetValue((ushort)10576, (byte)50));

            }
            catch { }

            try
            {
                // Three evaluation modes are handled: tolerance windows, open tolerance band and
                // closed tolerance band; any other code draws no geometry here.
                if (Evaluation == (ushort)EvaluationModes.TOLERANCEWINDOW)
                {
                    tabItemHaptic.Visible = false;
                    for (i = 0; i < 9; ++i)
                    {
                        // Example: i = 0 reads offset 2 and i = 8 reads offset 10.
                        ushort ToleranceWindowIndex = (ushort)(2 + i);
                        // Cloning keeps the shared Window definition unchanged; only the copy's
                        // Index is moved to this window.
                        SDO.DefinitionUInt16 __SDO_TYPE_1 = ((SDO.DefinitionUInt16) Window.SDO_TYPE_1.Clone());
                        __SDO_TYPE_1.Index += ToleranceWindowIndex;

                        WindowCode = mResFile.GetValue(__SDO_TYPE_1);
                        // Slots whose type code is not TOLERANCE are skipped, so the numbers in
                        // the labels can have gaps.
                        wt = DescriptiveEnum<WindowTypes, ushort>.GetEnumFromCode(WindowCode);
                        if (wt == WindowTypes.TOLERANCE)
                        {
                            SDO.DefinitionFloat __SDOXBOTTOMLEFT_ABS_1 = (SDO.DefinitionFloat) Window.SDOXBOTTOMLEFT_ABS_1.Clone();
                            __SDOXBOTTOMLEFT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.BottomLeft.X = mResFile.GetValue(__SDOXBOTTOMLEFT_ABS_1);
                            SDO.DefinitionFloat __SDOYBOTTOMLEFT_ABS_1 = (SDO.DefinitionFloat) Window.SDOYBOTTOMLEFT_ABS_1.Clone();
                            __SDOYBOTTOMLEFT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.BottomLeft.Y = mResFile.GetValue(__SDOYBOTTOMLEFT_ABS_1);

                            SDO.DefinitionFloat __SDOXBOTTOMRIGHT_ABS_1 = (SDO.DefinitionFloat) Window.SDOXBOTTOMRIGHT_ABS_1.Clone();
                            __SDOXBOTTOMRIGHT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.BottomRight.X = mResFile.GetValue(__SDOXBOTTOMRIGHT_ABS_1);
                            SDO.DefinitionFloat __SDOYBOTTOMRIGHT_ABS_1 = (SDO.DefinitionFloat) Window.SDOYBOTTOMRIGHT_ABS_1.Clone();
                            __SDOYBOTTOMRIGHT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.BottomRight.Y = mResFile.GetValue(__SDOYBOTTOMRIGHT_ABS_1);

                            SDO.DefinitionFloat __SDOXTOPLEFT_ABS_1 = (SDO.DefinitionFloat) Window.SDOXTOPLEFT_ABS_1.Clone();
                            __SDOXTOPLEFT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.TopLeft.X = mResFile.GetValue(__SDOXTOPLEFT_ABS_1);
                            SDO.DefinitionFloat __SDOYTOPLEFT_ABS_1 = (SDO.DefinitionFloat) Window.SDOYTOPLEFT_ABS_1.Clone();
                            __SDOYTOPLEFT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.TopLeft.Y = mResFile.GetValue(__SDOYTOPLEFT_ABS_1);

                            SDO.DefinitionFloat __SDOXTOPRIGHT_ABS_1 = (SDO.DefinitionFloat) Window.SDOXTOPRIGHT_ABS_1.Clone();
                            __SDOXTOPRIGHT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.TopRight.X = mResFile.GetValue(__SDOXTOPRIGHT_ABS_1);
                            SDO.DefinitionFloat __SDOYTOPRIGHT_ABS_1 = (SDO.DefinitionFloat) Window.SDOYTOPRIGHT_ABS_1.Clone();
                            __SDOYTOPRIGHT_ABS_1.Index += ToleranceWindowIndex;
                            myquad.TopRight.Y = mResFile.GetValue(__SDOYTOPRIGHT_ABS_1);

                            SDO.DefinitionString __SDO_NAME_1 = (SDO.DefinitionString) Window.SDO_NAME_1.Clone();
                            __SDO_NAME_1.Index += ToleranceWindowIndex;
                            myquad.Name = mResFile.GetValue(__SDO_NAME_1);

                            // The same object and sub-index that UpdateDataGridHaptic reads as the
                            // window mode.
                            ushort ENABLE = ushort.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)13));

                            // Bits 0x0010 or 0x0020 draw the window green. A window with 0x2000
                            // set or 0x0001 clear is drawn light gray regardless; these are the
                            // bits the window table reports as not in the total result and not
                            // active.
                            if ((ENABLE & 0x0010) == 0x0010 || (ENABLE & 0x0020) == 0x0020)
                                displaycolor = Color.Green;
                            else
                                displaycolor = Color.Black;

                            //ignore windows
                            if ((ENABLE & 0x2000) == 0x2000 || (ENABLE & 0x0001) != 0x0001)
                                displaycolor = Color.LightGray;

                            // Windows are labelled with their 1-based number and name, e.g. "3 -
                            // <name>".
                            mDiagram.DrawQuadrangle(myquad.TopLeft, myquad.TopRight, myquad.BottomLeft, myquad.BottomRight, displaycolor, (i + 1) + " - " + myquad.Name, myquad.Entry,
                                                       myquad.Exit);

                            // Bit 0x1000 marks a window that also appears in the haptic table. Its
                            // limits from subs 43 and 44 are drawn as horizontal lines across the
                            // window's top-edge span, and the haptic tab is shown and refilled.
                            // The tab is hidden at the start of this branch, so it stays hidden
                            // unless some window has this bit.
                            if ((ENABLE & 0x1000) != 0)
                            {
                                // pkts is reused for both limit lines and handed to DrawZigZagLine
                                // by ref each time.
                                var pkts = new SELDAVIK.Common.Types.Point[2];
                                // IFP.DecimalPoint supplies the number format of the text in the
                                // file; both limit lines take the window's colour.
                                float limUp = float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)43), SELDAVIK.MP85AToolkit.IFP.DecimalPoint);
                                pkts[0] = new SELDAVIK.Common.Types.Point(myquad.TopLeft.X, limUp);
                                pkts[1] = new SELDAVIK.Common.Types.Point(myquad.TopRight.X, limUp);
                                mDiagram.DrawZigZagLine(ref pkts, displaycolor);

                                float limLow = float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)44), SELDAVIK.MP85AToolkit.IFP.DecimalPoint);
                                pkts[0] = new SELDAVIK.Common.Types.Point(myquad.TopLeft.X, limLow);
                                pkts[1] = new SELDAVIK.Common.Types.Point(myquad.TopRight.X, limLow);
                                mDiagram.DrawZigZagLine(ref pkts, displaycolor);
                                tabItemHaptic.Visible = true;
                                // The haptic table is rebuilt in full, so with several such
                                // windows it is built once per window and the last build stands.
                                this.UpdateDataGridHaptic(true);
                            }
                        }
                    }
                    // Switching points are drawn only in tolerance-window mode.
                    UpdateSwitchingOperations();
                }
                else if (Evaluation == (ushort)EvaluationModes.TOLERANCEBAND)
                {
                    // Band points use 1-based sub-indices.
                    SDO.DefinitionUInt16 __SDO_TOLBANDPOINTS = (SDO.DefinitionUInt16) ClosedToleranceBand.SDO_TOLBANDPOINTS.Clone();
                    int tolBandPointCnt = mResFile.GetValue(__SDO_TOLBANDPOINTS);
                    for (int ix = 0;ix < tolBandPointCnt;ix++)
                    {
                        BandPoints[ix] = new SELDAVIK.Common.Types.Point();
                        SDO.DefinitionFloat __SDO_XVALUE_1 = ((SDO.DefinitionFloat) ClosedToleranceBand.SDO_XVALUE_1.Clone());
                        __SDO_XVALUE_1.SubIndex = (byte) (ix + 1);
                        BandPoints[ix].X = mResFile.GetValue(__SDO_XVALUE_1);
                        SDO.DefinitionFloat __SDO_YVALUE_1 = ((SDO.DefinitionFloat) ClosedToleranceBand.SDO_YVALUE_1.Clone());
                        __SDO_YVALUE_1.SubIndex = (byte) (ix + 1);
                        BandPoints[ix].Y = mResFile.GetValue(__SDO_YVALUE_1);
                    }
                    // The stored outline runs along the upper edge and back along the lower one.
                    // So the first half is the upper band and the second half, reversed, is the
                    // lower band. Example with 6 points P0..P5: upper is P0, P1, P2 and lower is
                    // P5, P4, P3. An odd count leaves the middle point in neither band.
                    for (int ix = 0; ix < tolBandPointCnt / 2; ix++)
                    {
                        mUpperBand[ix] = new SELDAVIK.Common.Types.Point();
                        mLowerBand[ix] = new SELDAVIK.Common.Types.Point();
                        mUpperBand[ix] = BandPoints[ix];
                        mLowerBand[ix] = BandPoints [(tolBandPointCnt - ix) - 1];
                    }
                    mDiagram.DrawZigZagLine(ref mLowerBand, System.Drawing.Color.Black);
                    mDiagram.DrawZigZagLine(ref mUpperBand, System.Drawing.Color.Black);

                    SELDAVIK.Common.Types.Point pTop = mUpperBand[0];
                    SELDAVIK.Common.Types.Point pBottom = mLowerBand[0];
                    // With both top corners at pTop and both bottom corners at pBottom, the
                    // quadrangle collapses to a vertical line joining the band's first upper and
                    // lower points.
                    mDiagram.DrawQuadrangle(pTop, pTop, pBottom, pBottom, Color.LightBlue, "", enSides.LEFT, enSides.NONE);
                    // The second line joins the last points of both halves and closes the band's
                    // right end; with 6 points it joins P2 and P3, while the first line joins P0
                    // and P5.
                    pTop = mUpperBand[tolBandPointCnt / 2 - 1];
                    pBottom = mLowerBand[tolBandPointCnt / 2 - 1];
                    mDiagram.DrawQuadrangle(pTop, pTop, pBottom, pBottom, Color.LightBlue, "", enSides.NONE, enSides.RIGHT);
                }
                else if (Evaluation == (ushort)EvaluationModes.CLOSEDTOLERANCEBAND)
                {
                    // The points are read exactly as for the open band.
                    SDO.DefinitionUInt16 __SDO_TOLBANDPOINTS = (SDO.DefinitionUInt16) ClosedToleranceBand.SDO_TOLBANDPOINTS.Clone();
                    int tolBandPointCnt = mResFile.GetValue(__SDO_TOLBANDPOINTS);
                    for (int ix = 0; ix < tolBandPointCnt; ix++)
                    {
                        BandPoints[ix] = new SELDAVIK.Common.Types.Point();
                        SDO.DefinitionFloat __SDO_XVALUE_1 = ((SDO.DefinitionFloat) ClosedToleranceBand.SDO_XVALUE_1.Clone());
                        __SDO_XVALUE_1.SubIndex = (byte) (ix + 1);
                        BandPoints[ix].X = mResFile.GetValue(__SDO_XVALUE_1);
                        SDO.DefinitionFloat __SDO_YVALUE_1 = ((SDO.DefinitionFloat) ClosedToleranceBand.SDO_YVALUE_1.Clone());
                        __SDO_YVALUE_1.SubIndex = (byte) (ix + 1);
                        BandPoints[ix].Y = mResFile.GetValue(__SDO_YVALUE_1);
                    }

                    // A closed band is drawn as one polyline in stored order.
                    mDiagram.DrawZigZagLine(ref BandPoints, System.Drawing.Color.Black);
                }
            }
            catch (Exception)
            {
            }

            // With a positive X offset, a second X scale relative to the offset is shown. Example:
            // a range of 10..50 with offset 10 is labelled 0..40, with the unit plus the
            // "relative" text.
            if (OffsetX > 0)
            {

                // Unlike the window definitions, this one is not cloned, so the SubIndex written
                // here stays on the shared Scaling definition. DrawScaling also writes it and
                // leaves 2, which is why it is set to 1 right before this read.
                SDO.Definition __SDO_PHYSICALUNIT_1 = Scaling.SDO_PHYSICALUNIT_1;
                __SDO_PHYSICALUNIT_1.SubIndex = 0x1;
                string xUnit = mResFile.GetValue(__SDO_PHYSICALUNIT_1);
                // XRangeMin and XRangeMax are the limits DrawScaling has just set, so the relative
                // axis follows them.
                mDiagram.SetTXAxis(mDiagram.XRangeMin - OffsetX, mDiagram.XRangeMax - OffsetX, xUnit + "(" + Properties.Resources.RELATIVE + ")");
            }
           
        }

        /// <summary>
        /// Draws everything from the result file around the current curve. The alarm and range
        /// windows are read before DrawScaling(0) because it sizes the axes from the range window.
        /// </summary>
        private void DrawComplete()
        {
            if (mResFile != null)
            {
                // Drawings from the previously shown result are removed before the new ones are
                // added.
                this.mDiagram.RemoveAllAnnotations();
                ushort state = mResFile.GetValue(Process.SDO_STATE);
                mProcessState = (Process.enState)state;
                string sValue;
                // The alarm window is read at the base index of each corner definition; the range
                // window below uses the next index.
                SDO.Definition __SDOXBOTTOMRIGHT_ABS_1 = (SDO.DefinitionFloat) Window.SDOXBOTTOMRIGHT_ABS_1.Clone();
                // The alarm corners are read as text and parsed with IFP.DecimalPoint, while the
                // range window below uses the typed float overload of GetValue.
                sValue = mResFile.GetValue(__SDOXBOTTOMRIGHT_ABS_1);
                mAlarmWindow.BottomRight.X = double.Parse(sValue, IFP.DecimalPoint);
                SDO.Definition __SDOYBOTTOMRIGHT_ABS_1 = (SDO.DefinitionFloat) Window.SDOYBOTTOMRIGHT_ABS_1.Clone();
                sValue = mResFile.GetValue(__SDOYBOTTOMRIGHT_ABS_1);
                mAlarmWindow.BottomRight.Y = double.Parse(sValue, IFP.DecimalPoint);
                SDO.Definition __SDOXTOPLEFT_ABS_1 = (SDO.DefinitionFloat) Window.SDOXTOPLEFT_ABS_1.Clone();
                sValue = mResFile.GetValue(__SDOXTOPLEFT_ABS_1);
                mAlarmWindow.TopLeft.X = double.Parse(sValue, IFP.DecimalPoint);
                SDO.Definition __SDOYTOPLEFT_ABS_1 = (SDO.DefinitionFloat) Window.SDOYTOPLEFT_ABS_1.Clone();
                sValue = mResFile.GetValue(__SDOYTOPLEFT_ABS_1);
                mAlarmWindow.TopLeft.Y = double.Parse(sValue, IFP.DecimalPoint);
                mAlarmWindow.Name = Industriemonitor.Properties.Resources.ALARMWINDOW;
                SDO.DefinitionFloat rangeDefinition = (SDO.DefinitionFloat) Window.SDOXBOTTOMRIGHT_ABS_1.Clone();
                rangeDefinition.Index++;
                mRangeWindow.BottomRight.X = mResFile.GetValue(rangeDefinition);
                rangeDefinition = (SDO.DefinitionFloat) Window.SDOYBOTTOMRIGHT_ABS_1.Clone();
                rangeDefinition.Index++;
                mRangeWindow.BottomRight.Y = mResFile.GetValue(rangeDefinition);
                rangeDefinition = (SDO.DefinitionFloat) Window.SDOXTOPLEFT_ABS_1.Clone();
                rangeDefinition.Index++;
                mRangeWindow.TopLeft.X = mResFile.GetValue(rangeDefinition);
                rangeDefinition = (SDO.DefinitionFloat) Window.SDOYTOPLEFT_ABS_1.Clone();
                rangeDefinition.Index++;
                mRangeWindow.TopLeft.Y = mResFile.GetValue(rangeDefinition);
                mRangeWindow.Name = Industriemonitor.Properties.Resources.RANGEWINDOW;

                // The red alarm and blue range rectangles are drawn from their TopLeft and
                // BottomRight corners, labelled with their resource names.
                mDiagram.DrawRectangle(mAlarmWindow.TopLeft, mAlarmWindow.BottomRight,
                                       Color.Red, mAlarmWindow.Name);
                mDiagram.DrawRectangle(mRangeWindow.TopLeft, mRangeWindow.BottomRight,
                                       Color.Blue, mRangeWindow.Name);

                // The plot background follows the curve file type: light green for .C85, red for
                // .D85. Any other name keeps the previous colour.
                if (CurveFileName.Contains(".C85"))
                {
                    this.mDiagram.BackColor = Color.LightGreen;
                }
                else if (CurveFileName.Contains(".D85"))
                {
                    this.mDiagram.BackColor = Color.Red;
                }

                this.DrawScaling(0);

                DrawAllToleranceWindows();

                // false means fill the fields, not clear them.
                this.UpdateProcessInfos(false);
            }
            else
            {

                // Without a result file, both windows are zeroed so DrawScaling(0) falls back to
                // the curve's own extent, and the verdict comes from the file extension.
                this.mProcessState = 0;
                mAlarmWindow.BottomRight.X = 0;
                mAlarmWindow.BottomRight.Y = 0;
                mAlarmWindow.TopLeft.X = 0;
                mAlarmWindow.TopLeft.Y = 0;
                mAlarmWindow.Name = Industriemonitor.Properties.Resources.ALARMWINDOW;

                mRangeWindow.BottomRight.X = 0;
                mRangeWindow.BottomRight.Y = 0;
                mRangeWindow.TopLeft.X = 0;
                mRangeWindow.TopLeft.Y = 0;
                mRangeWindow.Name = Industriemonitor.Properties.Resources.RANGEWINDOW;

                if (CurveFileName.Contains(".C85"))
                {
                    this.txtTotalResult.Text = Industriemonitor.Properties.Resources.txt_OK;
                    this.mDiagram.BackColor = Color.LightGreen;
                }
                else if (this.CurveFileName.Contains(".D85"))
                {
                    this.txtTotalResult.Text = Industriemonitor.Properties.Resources.txt_NOK;
                    this.mDiagram.BackColor = Color.Red;
                }

                // In this case the date and workpiece come from the curve file itself.
                this.txtDateTime.Text = this.mCurveFile.ProcessDateTime;
                this.txtWorkpiece.Text = this.mCurveFile.WorkpieceID;
                
                if (mResFile != null)
                {
                    this.txtCurrentName.Text = this.mResFile.GetValue((ushort)10576, (byte)27);
                }
                this.txtAlarmReason.Text = "";
                this.txtEndReason.Text = "";
                dataGridView1.Rows.Clear();
                this.mDiagram.RemoveAllAnnotations();
                // With mResFile null, UpdateProcessInfos(false) changes nothing, so the fields
                // keep the values set just above.
                this.UpdateProcessInfos(false);
                // DrawScaling(0) sees the zeroed range window and scales from the curve alone.
                this.DrawScaling(0);
            }
        }

        /// <summary>
        /// Fills the text fields and the window table from the current result file entry.
        /// </summary>
        private void UpdateProcessInfos(bool ClearAll)
        {
            if (ClearAll)
            {
                this.txtWorkpiece.Text = "";
                this.txtCurrentName.Text = "";
                this.txtTotalResult.Text = "";
                this.txtDateTime.Text = "";

                this.txtAlarmReason.Text = "";
                this.txtEndReason.Text = "";
                this.dataGridView1.Rows.Clear();

                // Clearing also removes every plot and annotation from the graph.
                this.mDiagram.ClearAllPlots();
                this.mDiagram.RemoveAllAnnotations();
                this.mDiagram.RemoveAllPlots();
            }
            else
            {
                if (this.mResFile != null)
                {
                    // Workpiece, verdict, name and date all come from the result file's current
                    // entry.
                    this.txtWorkpiece.Text = this.mResFile.WorkpieceID.ToString();
                    // This text is replaced below when bit 0x1000 or 0x2000 of sub 2 is set. If
                    // neither bit is set, or sub 2 cannot be parsed, it remains.
                    this.txtTotalResult.Text = this.mResFile.ProcessState.ToString();
                    this.txtCurrentName.Text = this.mResFile.GetValue((ushort)10576, (byte)27);

                    string sValue;
                    // The text of object 18193 sub 1 is shown as it is, without parsing.
                    sValue = this.mResFile.GetValue((ushort)18193, (byte)1);
                    this.txtDateTime.Text = sValue;

                    ushort state = 0;
                    sValue =
                           mResFile.GetValue((ushort)10576, (byte)2);
                    try
                    {
                        state = ushort.Parse(sValue);
                    }
                    catch
                    { }

                    // 0x1000 is tested first, so a value with both bits set shows OK.
                    if ((state & 0x1000) == 0x1000)
                    {
                        this.txtTotalResult.Text = Industriemonitor.Properties.Resources.txt_OK;
                    }
                    else if ((state & 0x2000) == 0x2000)
                    {
                        this.txtTotalResult.Text = Industriemonitor.Properties.Resources.txt_NOK;
                    }

                    sValue =
                        mResFile.GetValue((ushort)10576, (byte)5);
                    // Unlike sub 2, subs 5 and 6 are parsed without a try, so text that is not a
                    // number throws out of this method to its caller.
                    state = ushort.Parse(sValue);

                    // Only codes 0 and 11–14 are mapped; any other value leaves the text from the
                    // previously shown file.
                    switch (state)
                    {
                        case 11:
                            this.txtAlarmReason.Text = Industriemonitor.Properties.Resources.txt_xValueTooBig;
                            break;

                        case 12:
                            this.txtAlarmReason.Text = Industriemonitor.Properties.Resources.txt_xValueTooSmall;
                            break;

                        case 13:
                            this.txtAlarmReason.Text = Industriemonitor.Properties.Resources.txt_yValueTooBig;
                            break;

                        case 14:
                            this.txtAlarmReason.Text = Industriemonitor.Properties.Resources.txt_yValueTooSmall;
                            break;

                        case 0:
                            this.txtAlarmReason.Text = "-";
                            break;
                    }


                    sValue = this.mResFile.GetValue((ushort)10576, (byte)6);
                    state = ushort.Parse(sValue);

                    // Codes map in order to EndReason0..11, skipping 5 and 10; e.g. code 6 shows
                    // txt_EndReason3. Unlisted codes leave the previous text.
                    switch (state)
                    {
                        case 2:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason0;
                            break;

                        case 3:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason1;
                            break;

                        case 4:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason2;
                            break;

                        case 6:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason3;
                            break;

                        case 7:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason4;
                            break;

                        case 8:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason5;
                            break;

                        case 9:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason6;
                            break;

                        case 11:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason7;
                            break;

                        case 12:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason8;
                            break;

                        case 13:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason9;
                            break;

                        case 14:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason10;
                            break;

                        case 15:
                            this.txtEndReason.Text = Industriemonitor.Properties.Resources.txt_EndReason11;
                            break;

                        case 0:
                            this.txtEndReason.Text = "-";
                            break;
                    }

                    // Rows for objects 10561 + 1 to 10561 + 10. i = 1 is the range window, and i =
                    // 2..10 are tolerance windows 1–9.
                    dataGridView1.Rows.Clear();
                    for (UInt32 i = 1; i < 11; i++)
                    {
                        int hdr, mdr;
                        float wvalue;
                        hdr = 0; mdr = 0;
                        wvalue = Single.MaxValue;
                        try
                        {
                            // Both reads share one try: if sub 13 fails after sub 1 succeeded, hdr
                            // keeps its value and mdr stays 0.
                            hdr = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)1));
                            mdr = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)13));
                        }
                        catch (Exception)
                        {

                        }
                        // A window gets a row only when bit 2 or bit 4 of sub 1 is set. When sub 1
                        // cannot be read, hdr stays 0 and the window is skipped.
                        if (((hdr & 4) == 4) | ((hdr & 2) == 2))
                        {
                            // Rows are added in object order, so the range window, when shown, is
                            // the first row.
                            int rw = dataGridView1.Rows.Add();
                            try
                            {
                                sValue = this.mResFile.GetValue((ushort)(10561 + i), (byte)2);
                                // The window's name from sub 2 fills the first cell; for i = 1 it
                                // is replaced by the range window text.
                                dataGridView1.Rows[rw].Cells[0].Value = sValue;
                                if (i == 1)
                                {
                                    dataGridView1.Rows[rw].Cells[0].Value = Industriemonitor.Properties.Resources.RANGEWINDOW;
                                }
                                if (i > 1)
                                {
                                    if ((mdr & 0x2000) == 0x2000)
                                    {
                                        // Suffixes are appended to the name, first the
                                        // not-in-total text and then the not-active text when both
                                        // bits apply.
                                        dataGridView1.Rows[rw].Cells[0].Value = dataGridView1.Rows[rw].Cells[0].Value + Industriemonitor.Properties.Resources.txt_NotInTotalResults;
                                    }
                                    if ((mdr & 0x0001) != 0x0001)
                                    {
                                        dataGridView1.Rows[rw].Cells[0].Value = dataGridView1.Rows[rw].Cells[0].Value + Industriemonitor.Properties.Resources.txt_WindowNotActive;
                                    }
                                }


                                sValue = "";
                                if (i != 1)
                                {
                                    // Each set bit of sub 30 adds one line of result text. The
                                    // first line starts without a line break only when bit 0x0001
                                    // is set.
                                    hdr = int.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)30));

                                    // Example: sub 30 = 0x8001 gives the entry-failed text, a line
                                    // break and the OK text.
                                    if ((hdr & 0x0001) == 0x0001)
                                    {
                                        sValue = Industriemonitor.Properties.Resources.txt_EntryNotSuccessfull;
                                    }
                                    if ((hdr & 0x0002) == 0x0002)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_ExitNotSuccessfull;
                                    }
                                    if ((hdr & 0x1000) == 0x1000)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_ExitBeforeEntry;
                                    }
                                    // Bits are tested in the order 0x0001, 0x0002, 0x1000, 0x0010
                                    // up to 0x0200, then 0x8000, which is the line order of the
                                    // text rather than the bit order.
                                    if ((hdr & 0x0010) == 0x0010)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_MinX;
                                    }
                                    if ((hdr & 0x0020) == 0x0020)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_MaxX;
                                    }
                                    if ((hdr & 0x0040) == 0x0040)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_MinY;
                                    }
                                    if ((hdr & 0x0080) == 0x0080)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_MaxY;
                                    }
                                    if ((hdr & 0x0100) == 0x0100)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_Repetition;
                                    }
                                    if ((hdr & 0x0200) == 0x0200)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_NoSwitching;
                                    }
                                    if ((hdr & 0x8000) == 0x8000)
                                    {
                                        sValue = sValue + Environment.NewLine + Industriemonitor.Properties.Resources.txt_OK;
                                    }
                                }
                                // The Result column's cell style wraps text, so the line breaks
                                // show as separate lines.
                                dataGridView1.Rows[rw].Cells[1].Value = sValue;


                                // Entry column: bit 0 of subs 14, 15, 16 and 17 adds Left, Right,
                                // Bottom and Top, in that order. The exit column below uses bit 1
                                // of the same subs. Example: sub 14 = 1 and sub 17 = 3 give entry
                                // "Left" + "Top" and exit "Top".
                                sValue = "";
                                if (i != 1)
                                {
                                    int esin, eso = 0, xsin, xso;

                                    // These four parses have no try of their own; a failure jumps
                                    // to the catch below and leaves the entry and exit cells
                                    // empty, while the value columns are still filled afterwards.
                                    esin = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)14));
                                    eso = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)15));
                                    xsin = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)16));
                                    xso = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)17));

                                    // Example: esin = 1 and eso = 1 give the left text followed
                                    // directly by the right text, with no separator.
                                    if ((esin & 1) == 1)
                                    {
                                        sValue = Industriemonitor.Properties.Resources.txt_Left;
                                    }
                                    if ((eso & 1) == 1)
                                    {
                                        sValue += Industriemonitor.Properties.Resources.txt_Right;
                                    }
                                    if ((xsin & 1) == 1)
                                    {
                                        sValue += Industriemonitor.Properties.Resources.txt_Bottom;
                                    }
                                    if ((xso & 1) == 1)
                                    {
                                        sValue += Industriemonitor.Properties.Resources.txt_Top;
                                    }

                                }
                                dataGridView1.Rows[rw].Cells[2].Value = sValue;

                                sValue = "";
                                if (i != 1)
                                {
                                    int esin, eso = 0, xsin, xso;

                                    // The same four subs are read a second time for the exit
                                    // column.
                                    esin = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)14));
                                    eso = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)15));
                                    xsin = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)16));
                                    xso = ushort.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)17));

                                    if ((esin & 2) == 2)
                                    {
                                        sValue = Industriemonitor.Properties.Resources.txt_Left;
                                    }
                                    if ((eso & 2) == 2)
                                    {
                                        sValue += Industriemonitor.Properties.Resources.txt_Right;
                                    }
                                    if ((xsin & 2) == 2)
                                    {
                                        sValue += Industriemonitor.Properties.Resources.txt_Bottom;
                                    }
                                    if ((xso & 2) == 2)
                                    {
                                        sValue += Industriemonitor.Properties.Resources.txt_Top;
                                    }
                                }
                                dataGridView1.Rows[rw].Cells[3].Value = sValue;
                            }
                            catch (Exception)
                            {
                            }

                            // Miny
                            wvalue = 0; wvalue = Single.MaxValue;
                            try
                            {
                                // The value is reset to Single.MaxValue before each parse, so a
                                // failed read shows "-" rather than the previous column's value.
                                // The finally block also turns values above 1e9 into "-".
                                wvalue = 0; wvalue = Single.MaxValue;
                                // Columns 4–13 read subs 35, 34, 37, 36, 38, 39, 40, 41, 32 and
                                // 33, in that order.
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)35)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                // The catch writes "-" first; the finally then writes "-" again
                                // because wvalue still holds the marker.
                                dataGridView1.Rows[rw].Cells[4].Value = "-";
                            }
                            finally
                            {
                                // | on bools evaluates both sides and gives the same result as ||
                                // here.
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[4].Value = "-";
                                }
                                else
                                {
                                    // The cell holds the float itself, so the grid formats it with
                                    // the current culture.
                                    dataGridView1.Rows[rw].Cells[4].Value = wvalue;
                                }
                            }

                            // Miny_y
                            wvalue = 0; wvalue = Single.MaxValue;
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)34)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[5].Value = "-";
                            }
                            finally
                            {
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[5].Value = "-";
                                }
                                else
                                {
                                    dataGridView1.Rows[rw].Cells[5].Value = wvalue;
                                }
                            }

                            // Maxy
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)37)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[6].Value = "-";
                            }
                            finally
                            {
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[6].Value = "-";
                                }
                                else
                                {
                                    dataGridView1.Rows[rw].Cells[6].Value = wvalue;
                                }
                            }

                            // Maxy_y
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)36)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[7].Value = "-";
                            }
                            finally
                            {
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[7].Value = "-";
                                }
                                else
                                {
                                    dataGridView1.Rows[rw].Cells[7].Value = wvalue;
                                }
                            }

                            // Minx
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)38)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[8].Value = "-";
                            }
                            finally
                            {
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[8].Value = "-";
                                }
                                else
                                {
                                    dataGridView1.Rows[rw].Cells[8].Value = wvalue;
                                }
                            }

                            // Minx_y
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)39)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[9].Value = "-";
                            }
                            finally
                            {
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[9].Value = "-";
                                }
                                else
                                {
                                    dataGridView1.Rows[rw].Cells[9].Value = wvalue;
                                }
                            }

                            // Maxx
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)40)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[10].Value = "-";
                            }
                            finally
                            {
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[10].Value = "-";
                                }
                                else
                                {
                                    dataGridView1.Rows[rw].Cells[10].Value = wvalue;
                                }
                            }

                            // Maxx_y
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)41)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[11].Value = "-";
                            }
                            finally
                            {
                                if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                {
                                    dataGridView1.Rows[rw].Cells[11].Value = "-";
                                }
                                else
                                {
                                    dataGridView1.Rows[rw].Cells[11].Value = wvalue;
                                }
                            }


                            // Mean_x
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)32)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[12].Value = "-";
                            }
                            finally
                            {
                                // The mean columns are not filled from the value for the range
                                // window.
                                if (i != 1)
                                {
                                    if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                    {
                                        dataGridView1.Rows[rw].Cells[12].Value = "-";
                                    }
                                    else
                                    {
                                        dataGridView1.Rows[rw].Cells[12].Value = wvalue;
                                    }
                                }
                            }



                            // Mean_y
                            try
                            {
                                wvalue = 0; wvalue = Single.MaxValue;
                                wvalue = float.Parse(this.mResFile.GetValue((ushort)(10561 + i), (byte)33)
                                                        , IFP.DecimalPoint);
                            }
                            catch (Exception)
                            {
                                dataGridView1.Rows[rw].Cells[13].Value = "-";
                            }
                            finally
                            {
                                // For the range window a failed read still shows "-" through the
                                // catch, while a successful read leaves the cell empty.
                                if (i != 1)
                                {
                                    if (wvalue == Single.MaxValue | wvalue > 1000000000)
                                    {
                                        dataGridView1.Rows[rw].Cells[13].Value = "-";
                                    }
                                    else
                                    {
                                        dataGridView1.Rows[rw].Cells[13].Value = wvalue;
                                    }
                                }
                            }

                        }
                    } // for
                    // Limit states are refreshed with every result file shown.
                    UpdateLimitTriggerState();
                } // mResFile != null

            }
        }

        /// <summary>
        /// Sets the axis ranges. Mode 0 starts from the range window widened by 10 % on each side,
        /// then stretches to include every curve point; e.g. a window from x = 10 to 60 gives
        /// 5..65, and a curve reaching 70 moves the maximum to 70. Mode 1 uses the curve alone plus
        /// a margin. XData and YData must be set before the call. Errors are shown in a dialog
        /// rather than thrown.
        /// </summary>
        private void DrawScaling(int Mode)
        {
            double rWidthX, rWidthY;
            // Start values are the opposite extremes, so the first curve point replaces each of
            // them.
            double yMax = Double.MinValue;
            double yMin = Double.MaxValue;
            double xMax = Double.MinValue;
            double xMin = Double.MaxValue;

            try
            {
                // Mode 0 is used by DrawComplete and button2_Click; mode 1 only by
                // button1_Click_1.
                if (Mode == 0)
                {
                    // Example for the Y side: TopLeft.Y = 80 and BottomRight.Y = 20 give a height
                    // of 60 and a start range of 14..86.
                    rWidthX = mRangeWindow.BottomRight.X - mRangeWindow.TopLeft.X;
                    // TopLeft holds the larger Y, so the height is top minus bottom.
                    rWidthY = mRangeWindow.TopLeft.Y - mRangeWindow.BottomRight.Y;
                    // A zero-size range window, as left by DrawComplete when there is no result
                    // file, starts from the extreme sentinels so only the curve sets the range.
                    if (rWidthX == 0 && rWidthY == 0)
                    {
                        xMin = Double.MaxValue;
                        xMax = Double.MinValue;
                        yMin = Double.MaxValue;
                        yMax = Double.MinValue;
                    }
                    else
                    {
                        xMin = mRangeWindow.TopLeft.X - (rWidthX * 0.1);
                        xMax = mRangeWindow.BottomRight.X + (rWidthX * 0.1);
                        yMin = mRangeWindow.BottomRight.Y - (rWidthY * 0.1);
                        yMax = mRangeWindow.TopLeft.Y + (rWidthY * 0.1);
                    }
                    // The loop runs over XData.Length and also indexes YData, so YData must be at
                    // least as long.
                    for (int i = 0; i < XData.Length; i++)
                    {
                        xMax = Math.Max(XData[i], xMax);
                        yMax = Math.Max(YData[i], yMax);
                        xMin = Math.Min(XData[i], xMin);
                        yMin = Math.Min(YData[i], yMin);
                    }
                    mDiagram.SetRangeX(xMin, xMax);
                    mDiagram.SetRangeY(yMin, yMax);
                }
                else
                {
                    for (int i = 0; i < XData.Length; i++)
                    {
                        xMax = Math.Max(XData[i], xMax);
                        yMax = Math.Max(YData[i], yMax);
                        xMin = Math.Min(XData[i], xMin);
                        yMin = Math.Min(YData[i], yMin);
                    }
                    // The upper ends are widened first, so the lower margin is 10 % of the already
                    // widened span. Example: data from 0 to 100 becomes -11..110.
                    xMax += ((xMax - xMin) * 0.1);
                    yMax += ((yMax - yMin) * 0.1);
                    xMin -= ((xMax - xMin) * 0.1);
                    yMin -= ((yMax - yMin) * 0.1);
                    mDiagram.SetRangeX(xMin, xMax);
                    mDiagram.SetRangeY(yMin, yMax);
                }
                // Axis labels are set only when a result file exists; otherwise the previous
                // labels stay.
                if (mResFile != null)
                {
                    // Sub-index 1 is the X unit and 2 the Y unit. This definition is shared with
                    // DrawAllToleranceWindows.
                    SDO.Definition __SDO_PHYSICALUNIT_1 = Scaling.SDO_PHYSICALUNIT_1;
                    __SDO_PHYSICALUNIT_1.SubIndex = (byte) 0x1;
                    mDiagram.XAxisLabel = mResFile.GetValue(__SDO_PHYSICALUNIT_1);
                    __SDO_PHYSICALUNIT_1.SubIndex = (byte) 0x2;
                    mDiagram.YAxisLabel = mResFile.GetValue(__SDO_PHYSICALUNIT_1);
                }
            }
            catch (Exception ex)
            {
                // A null XData fails before SetRangeX and lands here, so the previous ranges stay
                // on the graph.
                FormQuestionDialog dlg = new FormQuestionDialog(ex.Message);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Adds one row per entry in the result file, with its process ID. The ID is stored as a
        /// uint, and the click handlers unbox Cells[1].Value with a (uint) cast, which throws for
        /// any other type.
        /// </summary>
        private void UpdateProcessView()
        {
            // EntryCount is the number of process entries in the result file; a file with none
            // leaves the grid empty.
            uint count = mResFile.EntryCount;
            this.dataGridViewProcesses.Rows.Clear();
            for (uint i = 0; i < count; i++)
            {
                // FindEntryByIndex gives the process ID at position i.
                uint processId = mResFile.FindEntryByIndex(i);
                int row = this.dataGridViewProcesses.Rows.Add();
                // The icon follows bit 0x2000 of mResFile.ProcessState.
                if (((int)mResFile.ProcessState & 0x2000) != 0)
                {
                    this.dataGridViewProcesses.Rows[row].Cells[COL_PROCESSSTATE].Value = Industriemonitor.Properties.Resources.pme_nok;
                }
                else
                {
                    this.dataGridViewProcesses.Rows[row].Cells[COL_PROCESSSTATE].Value = Industriemonitor.Properties.Resources.pme_ok;
                }
                this.dataGridViewProcesses.Rows[row].Cells[COL_PROCESSID].Value = processId;
            }
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateComplete();
        }

        /// <summary>
        /// Loads and draws the clicked process's curve. The result file is first positioned on that
        /// process, then the curve file name is composed from its entry. For the card, the files
        /// are copied into the cache first.
        /// </summary>
        private void dataGridViewProcesses_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            // The grid is disabled during the load so that a second click cannot start another
            // one.
            Cursor.Current = Cursors.WaitCursor;
            this.dataGridViewProcesses.Enabled = false;

            uint processId = (uint)this.dataGridViewProcesses.Rows[e.RowIndex].Cells[1].Value;
            
            
            if (mResFile == null) return;
            
            // Positions mResFile on the chosen entry, so DeviceID, WorkpieceID, ParametersetNumber
            // and ProcessState below describe that process.
            mResFile.FindEntryByProcessID(processId);

            if (radioButton_MMC.Checked)
            {
                // this.Name is the form's own Name property, reused here to carry the curve path
                // into Open and into CurveFileName.
                this.Name = CurveFile.ComposeFileName(mResFile.DeviceID, mResFile.WorkpieceID,
                                                           mResFile.ParametersetNumber, processId,
                                                           mResFile.ProcessState);
                // The curve and its result file are copied into the cache before the bare name is
                // turned into a cache path.
                CopyMMCFilesToCache(mMMCPath.Replace("*.*", ""), this.Name);
                this.Name = mMMC_CachePath + @"\" + this.Name;
            }
            else
            {
                // On the PC the curve is expected in the folder currently listed, under the
                // composed name.
                this.Name = this.mPath + @"\" + CurveFile.ComposeFileName(mResFile.DeviceID, mResFile.WorkpieceID,
                                                           mResFile.ParametersetNumber, processId,
                                                           mResFile.ProcessState);
            }
            // The old plot is removed before loading, so a curve rejected below leaves the graph
            // empty.
            this.mDiagram.RemoveAllPlots();
            this.mDiagram.RemoveAllAnnotations();
            try
            {
                mCurveFile.Open(this.Name);
            }
            catch (Exception)
            {
            }
            finally
            {
                CurveFileName = this.Name;
                mCurveFile.X.Initialize();
                mCurveFile.Y.Initialize();
                mCurveFile.Open(this.Name);
            }

            // XData and YData are rebound to the arrays of the newly opened curve.
            this.XData = null;
            this.YData = null;
            this.XData = this.mCurveFile.X;
            this.YData = this.mCurveFile.Y;
            // Curves with more than 4000 points are not plotted, matching the 4000 passed to
            // mDiagram.init in the constructor.
            if (this.XData.Length > 4000)
            {
                // The grid is re-enabled before this early return, as at the normal end.
                Cursor.Current = Cursors.Default;
                this.dataGridViewProcesses.Enabled = true;
                return;
            }
            ((SELDAVIK.Common.GraphImp.ProEssentials.Plot)this.mDiagram.Plots[0]).SetData(ref this.XData, ref this.YData);
            DrawComplete();
            Cursor.Current = Cursors.Default;
            this.dataGridViewProcesses.Enabled = true;
        }

        private void tbTargetDir_Click(object sender, EventArgs e)
        {
            // Shared by tbTargetDir and textBoxSearchPattern in InitializeComponent, so the
            // keyboard types into whichever box was clicked.
            this.TouchKey.ActiveInput = (Control)sender;
        }

        /// <summary>
        /// Resets the zoom and fits the range window and curve (mode 0); button1_Click_1 fits the
        /// curve alone (mode 1).
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            mDiagram.UnZoom();
            this.DrawScaling(0);
            mDiagram.UnZoom();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            mDiagram.UnZoom();
            this.DrawScaling(1);
            mDiagram.UnZoom();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            tbTargetDir.Text = tbTargetDir.Text.Replace("\r", "");
            tbTargetDir.Text = tbTargetDir.Text.Replace("\n", "");
            // Index 1 is tabItem2, the file list tab.
            this.mPath = tbTargetDir.Text;
            this.UpdateComplete();
            tabControl1.SelectedTabIndex = 1;
        }

        /// <summary>
        /// Appends the current curve to the curve list: file name in column 0, full path in column
        /// 1, which buttonOK_Click saves. The same curve can be added more than once.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            int idx = dataGridCurveSelection.Rows.Add();
            // GetFileName gives the short name for display, e.g. C:\d\a.C85 gives a.C85.
            dataGridCurveSelection.Rows[idx].Cells[0].Value = System.IO.Path.GetFileName(CurveFileName);
            dataGridCurveSelection.Rows[idx].Cells[1].Value = CurveFileName;
        }

        private void dataGridCurveSelection_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void buttonX3_Click(object sender, EventArgs e)
        {
            // The cleared list reaches the settings only when OK is pressed.
            dataGridCurveSelection.Rows.Clear();
        }

        private void textBoxSearchPattern_TextChanged(object sender, EventArgs e)
        {

        }

        private void buttonX4_Click(object sender, EventArgs e)
        {
            // Switches to the file list tab, index 1.
            tabControl1.SelectedTabIndex = 1;
        }

        private void radioButton_PC_CheckedChanged(object sender, EventArgs e)
        {
            MMC_Access();
        }

        private void radioButton_MMC_CheckedChanged(object sender, EventArgs e)
        {
            MMC_Access();
        }
        /// <summary>
        /// Both radio buttons call this, so it runs for the button turned on and for the one turned
        /// off; it therefore checks radioButton_MMC.Checked instead of the sender. Card mode
        /// disables the path, search and time controls, because the card listing uses none of them.
        /// </summary>
        private void MMC_Access()
        {
            // Card mode needs both a device and a card reported by IsPresent; without a card the
            // method falls back to the PC listing.
            if (radioButton_MMC.Checked)
            {
                if (CurrDevice == null) return;
                if (CurrDevice.ProcessFiles.MMC.IsPresent())
                {
                    tbTargetDir.Enabled = false;
                    btnChooseDir.Enabled = false;
                    textBoxSearchPattern.Enabled = false;
                    // Disabling the group box also disables both date pickers inside it.
                    groupBoxTimeSpan.Enabled = false;
                    // The card listing fills rows directly, so virtual mode is switched off here;
                    // Init turns it back on.
                    dataGridViewFiles.VirtualMode = false;
                    // Card browsing always starts at the main folder pattern.
                    mMMCPath = @"\MP85\" + @"*.*";
                    ReadMMC(mMMCPath);
                }
                else
                {
                    tbTargetDir.Enabled = true;
                    btnChooseDir.Enabled = true;
                    textBoxSearchPattern.Enabled = true;
                    groupBoxTimeSpan.Enabled = true;
                    // The saved folder is shown again in the text box before the PC button is
                    // checked.
                    tbTargetDir.Text = Industriemonitor.Properties.Settings.Default.DataFolder;
                    // With no card present, the PC button is checked again, which re-enters this
                    // method through its CheckedChanged handler and restores the PC listing.
                    radioButton_PC.Checked = true;
                }
            }
            else
            {
                tbTargetDir.Enabled = true;
                btnChooseDir.Enabled = true;
                groupBoxTimeSpan.Enabled = true;
                textBoxSearchPattern.Enabled = true;
                // The text box shows the saved folder, while Init lists mPath, which this branch
                // does not change.
                tbTargetDir.Text = Industriemonitor.Properties.Settings.Default.DataFolder;
                this.Init();
            }
        }

        /// <summary>
        /// Clicking the file tab rereads the typed folder if it exists; otherwise the text box
        /// reverts to the saved data folder.
        /// </summary>
        private void tabItem2_Click(object sender, EventArgs e)
        {
            tbTargetDir.Text = tbTargetDir.Text.Replace("\r", "");
            tbTargetDir.Text = tbTargetDir.Text.Replace("\n", "");
            try
            {
                // Malformed paths make DirectoryInfo throw, and the catch ignores that.
                DirectoryInfo dirInfo = new DirectoryInfo(tbTargetDir.Text);
                if (dirInfo.Exists)
                {
                    this.mPath = tbTargetDir.Text;
                    // UpdateFileView is called directly, so mPattern and the date pickers are not
                    // refreshed as UpdateComplete would do.
                    this.UpdateFileView(this.mPath);
                }
                else
                    tbTargetDir.Text = Industriemonitor.Properties.Settings.Default.DataFolder;

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Same loading steps as dataGridViewProcesses_CellContentClick, run for a click anywhere
        /// in the row.
        /// </summary>
        private void dataGridViewProcesses_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The process grid wires both this handler and dataGridViewProcesses_CellContentClick
            // in InitializeComponent.
            if (e.RowIndex < 0)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            this.dataGridViewProcesses.Enabled = false;

            uint processId = (uint)this.dataGridViewProcesses.Rows[e.RowIndex].Cells[1].Value;
            

            if (mResFile == null) return;

            // Positions the result file on the clicked process before its curve name is composed.
            mResFile.FindEntryByProcessID(processId);

            if (radioButton_MMC.Checked)
            {
                this.Name = CurveFile.ComposeFileName(mResFile.DeviceID, mResFile.WorkpieceID,
                                                           mResFile.ParametersetNumber, processId,
                                                           mResFile.ProcessState);
                CopyMMCFilesToCache(mMMCPath.Replace("*.*", ""), this.Name);
                this.Name = mMMC_CachePath + @"\" + this.Name;
            }
            else
            {
                this.Name = this.mPath + @"\" + CurveFile.ComposeFileName(mResFile.DeviceID, mResFile.WorkpieceID,
                                                           mResFile.ParametersetNumber, processId,
                                                           mResFile.ProcessState);
            }
            this.mDiagram.RemoveAllPlots();
            this.mDiagram.RemoveAllAnnotations();
            try
            {
                mCurveFile.Open(this.Name);
            }
            catch (Exception)
            {
            }
            finally
            {
                CurveFileName = this.Name;
                mCurveFile.X.Initialize();
                mCurveFile.Y.Initialize();
                mCurveFile.Open(this.Name);
            }

            this.XData = null;
            this.YData = null;
            this.XData = this.mCurveFile.X;
            this.YData = this.mCurveFile.Y;
            if (this.XData.Length > 4000)
            {
                Cursor.Current = Cursors.Default;
                this.dataGridViewProcesses.Enabled = true;
                return;
            }
            ((SELDAVIK.Common.GraphImp.ProEssentials.Plot)this.mDiagram.Plots[0]).SetData(ref this.XData, ref this.YData);
            DrawComplete();
            Cursor.Current = Cursors.Default;
            this.dataGridViewProcesses.Enabled = true;
        }

        /// <summary>
        /// Goes one folder up from the typed path: "C:\Data\Run1" becomes "C:\Data", then "C:", and
        /// "/tmp/x" becomes "/tmp". A path with no separator of the platform, or whose only one is
        /// at position 0, is left unchanged.
        /// </summary>
        private void btnUpDir_Click(object sender, EventArgs e)
        {
            tbTargetDir.Text = tbTargetDir.Text.Replace("\r", "");
            tbTargetDir.Text = tbTargetDir.Text.Replace("\n", "");
            tbTargetDir.Text = tbTargetDir.Text.Trim();
            mPath = tbTargetDir.Text;
            // LastIndexOfAny finds the rightmost separator of either kind.
            int sep = mPath.LastIndexOfAny(new[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar });
            if (sep > 0)
            {
                mPath = mPath.Remove(sep);
            }
            tbTargetDir.Text = mPath;
            this.UpdateComplete();
        }

        /// <summary>
        /// Draws markers for up to 15 switching points at objects 10592 to 10606. Sub 3 is the
        /// direction; for 0 or an unreadable value nothing is drawn. Subs 1 and 2 are the marker's
        /// x and y, and sub 4 is the number in its label. Direction 2 draws "I&lt;n&gt;:1" with TOP
        /// and direction 1 draws "I&lt;n&gt;:0" with BOTTOM; e.g. sub 4 = 3 with direction 2 gives
        /// "I3:1". The first failing read after the direction shows a message and ends the loop.
        /// </summary>
        private void UpdateSwitchingOperations()
        {
            UInt16 linecnt;

            try
            {
                int soDirection;
                float markpos;
                float markwert;
                int Linecnt;

                // Example: linecnt 3 reads object 10594.
                for (linecnt = 1; linecnt < 16; linecnt++)
                {
                    soDirection = 0;
                    try
                    {
                        soDirection = int.Parse(mResFile.GetValue((ushort)(10592 + linecnt - 1), (byte)3));
                    }
                    catch (Exception)
                    {
                    }
                    // Direction values other than 1 and 2 still read the three subs but draw
                    // nothing.
                    if (soDirection > 0)
                    {
                        markpos = float.Parse(mResFile.GetValue((ushort)(10592 + linecnt - 1), (byte)1), IFP.DecimalPoint);
                        markwert = float.Parse(mResFile.GetValue((ushort)(10592 + linecnt - 1), (byte)2), IFP.DecimalPoint);
                        Linecnt = int.Parse(mResFile.GetValue((ushort)(10592 + linecnt - 1), (byte)4));
                        if (soDirection == 2)
                        {
                            mDiagram.DrawTriangle(markpos, markwert, Color.Blue, "I" + Linecnt.ToString() + ":1", enSides.TOP);
                        }
                        else if (soDirection == 1)
                        {
                            mDiagram.DrawTriangle(markpos, markwert, Color.Blue, "I" + Linecnt.ToString() + ":0", enSides.BOTTOM);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the haptic table from scratch: one row per named window whose mode has bit 4096
        /// (0x1000, the same bit that draws the limit lines), then a blank row and six legend rows.
        /// It does nothing while the haptic tab is hidden, so the caller must make the tab visible
        /// first.
        /// </summary>
        private void UpdateDataGridHaptic(bool FillValues)
        {
            Cursor orcr;
            string szErgBit;
            orcr = Cursor;
            if (tabItemHaptic.Visible == false) return;
            try
            {
                DataTable table;
                // A new table style is added on every call; the loop below gives its second and
                // ninth column styles width 150 and the others 100.
                DataGridTableStyle sty = new DataGridTableStyle();
                int fw;
                table = new DataTable();
                Haptic_NameCol = new DataColumn(Industriemonitor.Properties.Resources.HAPTICNAME, typeof(string));
                Haptic_ResultCol = new DataColumn(Industriemonitor.Properties.Resources.HAPTICRESULT, typeof(string));
                Haptic_ActuationForce = new DataColumn(Industriemonitor.Properties.Resources.ACTUATIONFORCE, typeof(string));
                Haptic_ReverseForce = new DataColumn(Industriemonitor.Properties.Resources.REVERSEFORCEHEADER, typeof(string));
                Haptic_DifferenceForce = new DataColumn(Industriemonitor.Properties.Resources.DIFFERENCEFORCE, typeof(string));
                Haptic_DifferenceDisplacement = new DataColumn(Industriemonitor.Properties.Resources.DifferenceDisplacement, typeof(string));
                Haptic_ForceDisplRatio = new DataColumn(Industriemonitor.Properties.Resources.ForceDisplRatio, typeof(string));
                Haptic_ClickRatio = new DataColumn(Industriemonitor.Properties.Resources.ClickRatio, typeof(string));
                Haptic_SwitchPos = new DataColumn(Industriemonitor.Properties.Resources.SwitchPos, typeof(string));
                table.Columns.Add(Haptic_NameCol);
                table.Columns.Add(Haptic_ResultCol);
                table.Columns.Add(Haptic_ActuationForce);
                table.Columns.Add(Haptic_ReverseForce);
                table.Columns.Add(Haptic_DifferenceForce);
                table.Columns.Add(Haptic_DifferenceDisplacement);
                table.Columns.Add(Haptic_ForceDisplRatio);
                table.Columns.Add(Haptic_ClickRatio);
                table.Columns.Add(Haptic_SwitchPos);
                // The new table replaces the previous one as data source, so rows from an earlier
                // result vanish.
                dataGridHaptic.DataSource = table;
                dataGridHaptic.TableStyles.Add(sty);
                fw = 0;
                foreach (DataGridColumnStyle dsy in sty.GridColumnStyles)
                {
                    fw++;
                    if ((fw == 2) | (fw == 9))
                    {
                        dsy.Width = 150;
                    }
                    else
                    {
                        dsy.Width = 100;
                    }
                }

                Cursor = Cursors.WaitCursor;
                // DoEvents lets the wait cursor show before the reads start.
                Application.DoEvents();
                SDO.DefinitionString __SDO_NAME_1;
                // Nine windows at offsets 2 to 10, the same range DrawAllToleranceWindows walks.
                for (int ix = 0; ix < 9; ix++)
                {
                    ushort ToleranceWindowIndex = (ushort)(2 + ix);
                    // Modes are kept for all nine windows, including those that get no row.
                    mWindowMode[ix] = ((Window.enMode)(ushort.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)13))));
                    __SDO_NAME_1 = ((SDO.DefinitionString) Window.SDO_NAME_1.Clone());
                    __SDO_NAME_1.Index += ToleranceWindowIndex;
                    String lblText = mResFile.GetValue(__SDO_NAME_1);
                    // & on bools evaluates both sides; a row needs a non-empty name and bit 4096.
                    if ((lblText != "") & (((int)mWindowMode[ix] & 4096) == 4096))
                    {
                        Row = table.NewRow();
                        Row[Haptic_NameCol] = lblText;
                        szErgBit = "";
                        // Casting to the flags enum keeps every bit of sub 60, including bits the
                        // enum does not name.
                        ToleranceWindow.enSwitchEvaluationResult result = (ToleranceWindow.enSwitchEvaluationResult)ushort.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)60));
                        // NONE gives "Haptic OK"; otherwise the abbreviation of each set flag is
                        // appended.
                        if (result == ToleranceWindow.enSwitchEvaluationResult.NONE)
                        {
                            szErgBit = "Haptic OK";
                        }
                        else
                        {
                            // Example: FR and DD set give "FR DD ".
                            if ((result & ToleranceWindow.enSwitchEvaluationResult.FA) == ToleranceWindow.enSwitchEvaluationResult.FA)
                            {
                                szErgBit += "FA";
                            }
                            if ((result & ToleranceWindow.enSwitchEvaluationResult.FR) == ToleranceWindow.enSwitchEvaluationResult.FR)
                            {
                                szErgBit += "FR ";
                            }
                            if ((result & ToleranceWindow.enSwitchEvaluationResult.DF) == ToleranceWindow.enSwitchEvaluationResult.DF)
                            {
                                szErgBit += "DF ";
                            }
                            if ((result & ToleranceWindow.enSwitchEvaluationResult.DD) == ToleranceWindow.enSwitchEvaluationResult.DD)
                            {
                                szErgBit += "DD ";
                            }
                            if ((result & ToleranceWindow.enSwitchEvaluationResult.FDR) == ToleranceWindow.enSwitchEvaluationResult.FDR)
                            {
                                szErgBit += "FDR";
                            }
                            if ((result & ToleranceWindow.enSwitchEvaluationResult.CR) == ToleranceWindow.enSwitchEvaluationResult.CR)
                            {
                                szErgBit += "CR ";
                            }
                        }
                        Row[Haptic_ResultCol] = szErgBit;
                        // Subs 54–59 hold the six values; FmtOutRes turns the values it rejects
                        // into "-".
                        Row[Haptic_ActuationForce] = FmtOutRes(float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)54), SELDAVIK.MP85AToolkit.IFP.DecimalPoint));
                        Row[Haptic_ReverseForce] = FmtOutRes(float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)55), SELDAVIK.MP85AToolkit.IFP.DecimalPoint));
                        Row[Haptic_DifferenceForce] = FmtOutRes(float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)56), SELDAVIK.MP85AToolkit.IFP.DecimalPoint));
                        Row[Haptic_DifferenceDisplacement] = FmtOutRes(float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)57), SELDAVIK.MP85AToolkit.IFP.DecimalPoint));
                        Row[Haptic_ForceDisplRatio] = FmtOutRes(float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)58), SELDAVIK.MP85AToolkit.IFP.DecimalPoint));
                        Row[Haptic_ClickRatio] = FmtOutRes(float.Parse(mResFile.GetValue((ushort)(10561 + ToleranceWindowIndex), (byte)59), SELDAVIK.MP85AToolkit.IFP.DecimalPoint));
                        try
                        {
                            // The switch position column always shows " - "; no value is read for
                            // it.
                            Row[Haptic_SwitchPos] = " - ";
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show(Ex.Message);
                        }
                        table.Rows.Add(Row);
                    }
                }
                // A blank row, then one legend row per abbreviation.
                Row = table.NewRow();
                InitRow(Row);
                table.Rows.Add(Row);
                Row = table.NewRow();
                InitRow(Row);
                // Legend texts follow the order in which the flags are tested above.
                Row[Haptic_ResultCol] = Industriemonitor.Properties.Resources.F;
                table.Rows.Add(Row);
                Row = table.NewRow();
                InitRow(Row);
                Row[Haptic_ResultCol] = Industriemonitor.Properties.Resources.RF;
                table.Rows.Add(Row);
                Row = table.NewRow();
                InitRow(Row);
                Row[Haptic_ResultCol] = Industriemonitor.Properties.Resources.DF;
                table.Rows.Add(Row);
                Row = table.NewRow();
                InitRow(Row);
                Row[Haptic_ResultCol] = Industriemonitor.Properties.Resources.DD;
                table.Rows.Add(Row);
                Row = table.NewRow();
                InitRow(Row);
                Row[Haptic_ResultCol] = Industriemonitor.Properties.Resources.FDR;
                table.Rows.Add(Row);
                Row = table.NewRow();
                InitRow(Row);
                Row[Haptic_ResultCol] = Industriemonitor.Properties.Resources.CR;
                table.Rows.Add(Row);
            }
            catch (Exception Ex)
            {
                // Rows added before an error stay, since the table is already bound to the grid.
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                // The cursor saved on entry is restored even after an error.
                Cursor = orcr;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns the text for one haptic value. It returns "-" when the value is at least
        /// 4294967295, above 1e9, or when its digits without a decimal separator read ±999999.
        /// Examples: 12.5 gives "12.5", while 9999.99 and -99.9999 both give "-" because their
        /// digits read 999999 and -999999. Text that does not parse as an integer, such as exponent
        /// notation, leaves the digit test at 0.
        /// </summary>
        private string FmtOutRes(float res)
        {
            uint pSV = 4294967295;
            int ires;
            string tSev;
            ires = 0;
            try
            {
                // Both "." and "," are removed so the digit test works with whatever decimal
                // separator the current culture uses.
                tSev = res.ToString();
                tSev = tSev.Replace(".", "");
                tSev = tSev.Replace(",", "");
                ires = int.Parse(tSev);
            }
            catch (Exception)
            {

            }
            if ((res >= pSV) | (res > 1000000000))
            {
                return "-";
            }
            else
            {
                if ((ires == -999999) | (ires == 999999))
                {
                    return "-";
                }
                else
                {
                    return res.ToString();
                }
            }
        }

        /// <summary>
        /// NewRow leaves every column DBNull; this writes empty strings so the legend rows show
        /// blanks.
        /// </summary>
        private void InitRow(DataRow Row)
        {
            Row[Haptic_ResultCol] = "";
            Row[Haptic_NameCol] = "";
            Row[Haptic_ResultCol] = "";
            Row[Haptic_ActuationForce] = "";
            Row[Haptic_ReverseForce] = "";
            Row[Haptic_DifferenceForce] = "";
            Row[Haptic_DifferenceDisplacement] = "";
            Row[Haptic_ForceDisplRatio] = "";
            Row[Haptic_ClickRatio] = "";
            Row[Haptic_SwitchPos] = "";
        }

        private void tabControl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows eight limit states from object 8713 sub 0. Bits 0–7 pick the ok or nok icon for
        /// pictureBox1–8, and bits 8–15 decide whether each is visible. Example: 0x0301 shows box 1
        /// as ok and box 2 as nok, and hides boxes 3–8. An unparsable value counts as 0 and hides
        /// all boxes; an exception hides the whole tab.
        /// </summary>
        public void UpdateLimitTriggerState()
        {
            // state stays 0 when reading fails before TryParse.
            int state = 0;
            string ret;
            tabItemLimits.Visible = true;
            try
            {
                // "ok" and "nok" are the keys set on imgList in InitializeComponent.
                ret = mResFile.GetValue((ushort)8713, (byte)0);
                int.TryParse(ret, out state);
                if ((state & (1 << 0)) != 0) this.pictureBox1.Image = imgList.Images["ok"]; else this.pictureBox1.Image = imgList.Images["nok"];
                if ((state & (1 << 1)) != 0) this.pictureBox2.Image = imgList.Images["ok"]; else this.pictureBox2.Image = imgList.Images["nok"];
                if ((state & (1 << 2)) != 0) this.pictureBox3.Image = imgList.Images["ok"]; else this.pictureBox3.Image = imgList.Images["nok"];
                if ((state & (1 << 3)) != 0) this.pictureBox4.Image = imgList.Images["ok"]; else this.pictureBox4.Image = imgList.Images["nok"];
                if ((state & (1 << 4)) != 0) this.pictureBox5.Image = imgList.Images["ok"]; else this.pictureBox5.Image = imgList.Images["nok"];
                if ((state & (1 << 5)) != 0) this.pictureBox6.Image = imgList.Images["ok"]; else this.pictureBox6.Image = imgList.Images["nok"];
                if ((state & (1 << 6)) != 0) this.pictureBox7.Image = imgList.Images["ok"]; else this.pictureBox7.Image = imgList.Images["nok"];
                if ((state & (1 << 7)) != 0) this.pictureBox8.Image = imgList.Images["ok"]; else this.pictureBox8.Image = imgList.Images["nok"];
                // Visibility of pictureBox n comes from bit n + 7, independent of the icon chosen
                // above.
                this.pictureBox1.Visible = ((state & (1 << 8)) == (1 << 8)) ? true : false;
                this.pictureBox2.Visible = ((state & (1 << 9)) == (1 << 9)) ? true : false;
                this.pictureBox3.Visible = ((state & (1 << 10)) == (1 << 10)) ? true : false;
                this.pictureBox4.Visible = ((state & (1 << 11)) == (1 << 11)) ? true : false;
                this.pictureBox5.Visible = ((state & (1 << 12)) == (1 << 12)) ? true : false;
                this.pictureBox6.Visible = ((state & (1 << 13)) == (1 << 13)) ? true : false;
                this.pictureBox7.Visible = ((state & (1 << 14)) == (1 << 14)) ? true : false;
                this.pictureBox8.Visible = ((state & (1 << 15)) == (1 << 15)) ? true : false;
            }
            catch(Exception)
            {
                tabItemLimits.Visible = false;
            }
        }

        /// <summary>
        /// Combo box entry for a file filter. Filter is the pattern given to the file system;
        /// Description is the text shown, since ToString returns it.
        /// </summary>
        public struct FileFilter
        {
            /// <summary>
            /// File system pattern such as "*.R85", passed unchanged to GetFiles.
            /// </summary>
            public string Filter;
            public string Description;

            public FileFilter(string Fil, string Desc)
            {
                this.Filter = Fil;
                this.Description = Desc;
            }

            public override string ToString()
            {
                return this.Description;
            }
        }

        /// <summary>
        /// Folder last listed on the PC side; card browsing leaves it unchanged.
        /// </summary>
        public string Path
        {
            get
            {
                return mPath;
            }
        }

        /// <summary>
        /// A copy of the selection; it holds at most the one file last clicked.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                return mSelectedFileNames.ToArray();
            }
        }

        /// <summary>
        /// After Init the combo always has a selection; with none selected, this unboxing cast
        /// throws.
        /// </summary>
        public FileFilter FileType
        {
            get
            {
                return (FileFilter)comboBoxFilters.SelectedItem;
            }
        }

        /// <summary>
        /// components owns the components created with it in InitializeComponent, such as the tab
        /// items and the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized resources from the form's resource file and
        /// wires the event handlers. The Tabs.Add order tabItem1, tabItem2, Prozessgrafik, Details,
        /// CurveBuffer fixes the indices 0 to 4 that SelectedTabIndex uses elsewhere, and the
        /// imgList keys "ok" and "nok" set here are the ones UpdateLimitTriggerState looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewDataFiles));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.pesgoCurve = new Gigasoft.ProEssentials.Pesgo();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnUpDir = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewFiles = new System.Windows.Forms.DataGridView();
            this.ColumnType = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxSearchPattern = new System.Windows.Forms.TextBox();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_PC = new System.Windows.Forms.RadioButton();
            this.radioButton_MMC = new System.Windows.Forms.RadioButton();
            this.tbTargetDir = new System.Windows.Forms.TextBox();
            this.btnChooseDir = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxFileType = new System.Windows.Forms.GroupBox();
            this.comboBoxFilters = new System.Windows.Forms.ComboBox();
            this.groupBoxTimeSpan = new System.Windows.Forms.GroupBox();
            this.dateTimePickerMinTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerMaxTime = new System.Windows.Forms.DateTimePicker();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Fenster = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Entry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Exit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Miny_x = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Miny_y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Maxy_x = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Maxy_y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Minx_x = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Minx_y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Maxx_x = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Maxx_y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mean_x = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mean_y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabItemWindows = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.tableLayoutPanelLimitTrigger = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabItemLimits = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            this.dataGridHaptic = new System.Windows.Forms.DataGrid();
            this.tabItemHaptic = new DevComponents.DotNetBar.TabItem(this.components);
            this.Details = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.button2 = new System.Windows.Forms.Button();
            this.txtCurrentName = new System.Windows.Forms.TextBox();
            this.labelCurrentName = new System.Windows.Forms.Label();
            this.txtWorkpiece = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDateTime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAlarmReason = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEndReason = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTotalResult = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewProcesses = new System.Windows.Forms.DataGridView();
            this.ColumnProcessState = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnPrcessID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prozessgrafik = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.dataGridCurveSelection = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurveBuffer = new DevComponents.DotNetBar.TabItem(this.components);
            this.folderBrowserDialogDataDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxFileType.SuspendLayout();
            this.groupBoxTimeSpan.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControlPanel8.SuspendLayout();
            this.tableLayoutPanelLimitTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControlPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHaptic)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcesses)).BeginInit();
            this.tabControlPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCurveSelection)).BeginInit();
            this.SuspendLayout();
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
            // buttonXHelp
            // 
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // pesgoCurve
            // 
            resources.ApplyResources(this.pesgoCurve, "pesgoCurve");
            this.pesgoCurve.Name = "pesgoCurve";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(249))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(210)))), ((int)(((byte)(245))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(170)))), ((int)(((byte)(230))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(231)))), ((int)(((byte)(250))))), 1F)});
            this.tabControl1.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(232)))), ((int)(((byte)(250))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(217)))), ((int)(((byte)(246))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(223)))), ((int)(((byte)(248))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(253))))), 1F)});
            this.tabControl1.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(232)))), ((int)(((byte)(255))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(223)))), ((int)(((byte)(248))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(253))))), 1F)});
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 2;
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.Prozessgrafik);
            this.tabControl1.Tabs.Add(this.Details);
            this.tabControl1.Tabs.Add(this.CurveBuffer);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabControlPanel3
            // 
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Controls.Add(this.btnUpDir);
            this.tabControlPanel3.Controls.Add(this.dataGridViewFiles);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem2;
            // 
            // btnUpDir
            // 
            this.btnUpDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUpDir, "btnUpDir");
            this.btnUpDir.Name = "btnUpDir";
            this.btnUpDir.Click += new System.EventHandler(this.btnUpDir_Click);
            // 
            // dataGridViewFiles
            // 
            this.dataGridViewFiles.AllowUserToAddRows = false;
            this.dataGridViewFiles.AllowUserToDeleteRows = false;
            this.dataGridViewFiles.AllowUserToResizeColumns = false;
            this.dataGridViewFiles.AllowUserToResizeRows = false;
            this.dataGridViewFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnType,
            this.ColumnName,
            this.ColumnDateTime});
            resources.ApplyResources(this.dataGridViewFiles, "dataGridViewFiles");
            this.dataGridViewFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewFiles.MultiSelect = false;
            this.dataGridViewFiles.Name = "dataGridViewFiles";
            this.dataGridViewFiles.ReadOnly = true;
            this.dataGridViewFiles.RowHeadersVisible = false;
            this.dataGridViewFiles.RowTemplate.Height = 24;
            this.dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiles.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFiles_CellMouseDoubleClick);
            // 
            // ColumnType
            // 
            this.ColumnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnType.HeaderText = global::Industriemonitor.Properties.Resources.String1;
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            this.ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.ColumnType, "ColumnType");
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnDateTime
            // 
            this.ColumnDateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnDateTime, "ColumnDateTime");
            this.ColumnDateTime.Name = "ColumnDateTime";
            this.ColumnDateTime.ReadOnly = true;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel3;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            this.tabItem2.Click += new System.EventHandler(this.tabItem2_Click);
            // 
            // tabControlPanel1
            // 
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Controls.Add(this.groupBox2);
            this.tabControlPanel1.Controls.Add(this.buttonX1);
            this.tabControlPanel1.Controls.Add(this.groupBox1);
            this.tabControlPanel1.Controls.Add(this.panel1);
            this.tabControlPanel1.Controls.Add(this.label8);
            this.tabControlPanel1.Controls.Add(this.groupBoxFileType);
            this.tabControlPanel1.Controls.Add(this.groupBoxTimeSpan);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.textBoxSearchPattern);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // textBoxSearchPattern
            // 
            resources.ApplyResources(this.textBoxSearchPattern, "textBoxSearchPattern");
            this.textBoxSearchPattern.Name = "textBoxSearchPattern";
            this.textBoxSearchPattern.TextChanged += new System.EventHandler(this.textBoxSearchPattern_TextChanged);
            this.textBoxSearchPattern.Click += new System.EventHandler(this.tbTargetDir_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.tbTargetDir);
            this.groupBox1.Controls.Add(this.btnChooseDir);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_PC);
            this.panel2.Controls.Add(this.radioButton_MMC);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // radioButton_PC
            // 
            resources.ApplyResources(this.radioButton_PC, "radioButton_PC");
            this.radioButton_PC.Checked = true;
            this.radioButton_PC.Name = "radioButton_PC";
            this.radioButton_PC.TabStop = true;
            this.radioButton_PC.UseVisualStyleBackColor = true;
            this.radioButton_PC.CheckedChanged += new System.EventHandler(this.radioButton_PC_CheckedChanged);
            // 
            // radioButton_MMC
            // 
            resources.ApplyResources(this.radioButton_MMC, "radioButton_MMC");
            this.radioButton_MMC.Name = "radioButton_MMC";
            this.radioButton_MMC.UseVisualStyleBackColor = true;
            this.radioButton_MMC.CheckedChanged += new System.EventHandler(this.radioButton_MMC_CheckedChanged);
            // 
            // tbTargetDir
            // 
            resources.ApplyResources(this.tbTargetDir, "tbTargetDir");
            this.tbTargetDir.Name = "tbTargetDir";
            this.tbTargetDir.Click += new System.EventHandler(this.tbTargetDir_Click);
            // 
            // btnChooseDir
            // 
            this.btnChooseDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChooseDir, "btnChooseDir");
            this.btnChooseDir.Image = global::Industriemonitor.Properties.Resources.Open;
            this.btnChooseDir.Name = "btnChooseDir";
            this.btnChooseDir.Click += new System.EventHandler(this.btnChooseDir_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.ChooseDevices;
            this.panel1.Name = "panel1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // groupBoxFileType
            // 
            this.groupBoxFileType.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFileType.Controls.Add(this.comboBoxFilters);
            resources.ApplyResources(this.groupBoxFileType, "groupBoxFileType");
            this.groupBoxFileType.Name = "groupBoxFileType";
            this.groupBoxFileType.TabStop = false;
            // 
            // comboBoxFilters
            // 
            resources.ApplyResources(this.comboBoxFilters, "comboBoxFilters");
            this.comboBoxFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilters.FormattingEnabled = true;
            this.comboBoxFilters.Name = "comboBoxFilters";
            this.comboBoxFilters.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilters_SelectedIndexChanged);
            // 
            // groupBoxTimeSpan
            // 
            resources.ApplyResources(this.groupBoxTimeSpan, "groupBoxTimeSpan");
            this.groupBoxTimeSpan.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTimeSpan.Controls.Add(this.dateTimePickerMinTime);
            this.groupBoxTimeSpan.Controls.Add(this.dateTimePickerMaxTime);
            this.groupBoxTimeSpan.Name = "groupBoxTimeSpan";
            this.groupBoxTimeSpan.TabStop = false;
            // 
            // dateTimePickerMinTime
            // 
            resources.ApplyResources(this.dateTimePickerMinTime, "dateTimePickerMinTime");
            this.dateTimePickerMinTime.CustomFormat = global::Industriemonitor.Properties.Resources.String1;
            this.dateTimePickerMinTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerMinTime.Name = "dateTimePickerMinTime";
            this.dateTimePickerMinTime.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            // 
            // dateTimePickerMaxTime
            // 
            resources.ApplyResources(this.dateTimePickerMaxTime, "dateTimePickerMaxTime");
            this.dateTimePickerMaxTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerMaxTime.Name = "dateTimePickerMaxTime";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel4
            // 
            resources.ApplyResources(this.tabControlPanel4, "tabControlPanel4");
            this.tabControlPanel4.Controls.Add(this.tabControl2);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabItem = this.Details;
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel6);
            this.tabControl2.Controls.Add(this.tabControlPanel8);
            this.tabControl2.Controls.Add(this.tabControlPanel7);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 1;
            this.tabControl2.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItemWindows);
            this.tabControl2.Tabs.Add(this.tabItemHaptic);
            this.tabControl2.Tabs.Add(this.tabItemLimits);
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.tabControlPanel6, "tabControlPanel6");
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel6.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel6.Style.GradientAngle = 180;
            this.tabControlPanel6.TabItem = this.tabItemWindows;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fenster,
            this.Result,
            this.Entry,
            this.Exit,
            this.Miny_x,
            this.Miny_y,
            this.Maxy_x,
            this.Maxy_y,
            this.Minx_x,
            this.Minx_y,
            this.Maxx_x,
            this.Maxx_y,
            this.Mean_x,
            this.Mean_y});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Fenster
            // 
            this.Fenster.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Fenster, "Fenster");
            this.Fenster.Name = "Fenster";
            this.Fenster.ReadOnly = true;
            // 
            // Result
            // 
            this.Result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Result.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Result, "Result");
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            this.Result.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Entry
            // 
            this.Entry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Entry, "Entry");
            this.Entry.Name = "Entry";
            this.Entry.ReadOnly = true;
            // 
            // Exit
            // 
            this.Exit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Exit, "Exit");
            this.Exit.Name = "Exit";
            this.Exit.ReadOnly = true;
            // 
            // Miny_x
            // 
            this.Miny_x.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Miny_x, "Miny_x");
            this.Miny_x.Name = "Miny_x";
            this.Miny_x.ReadOnly = true;
            // 
            // Miny_y
            // 
            this.Miny_y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Miny_y, "Miny_y");
            this.Miny_y.Name = "Miny_y";
            this.Miny_y.ReadOnly = true;
            // 
            // Maxy_x
            // 
            this.Maxy_x.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Maxy_x, "Maxy_x");
            this.Maxy_x.Name = "Maxy_x";
            this.Maxy_x.ReadOnly = true;
            // 
            // Maxy_y
            // 
            this.Maxy_y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Maxy_y, "Maxy_y");
            this.Maxy_y.Name = "Maxy_y";
            this.Maxy_y.ReadOnly = true;
            // 
            // Minx_x
            // 
            this.Minx_x.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Minx_x, "Minx_x");
            this.Minx_x.Name = "Minx_x";
            this.Minx_x.ReadOnly = true;
            // 
            // Minx_y
            // 
            this.Minx_y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Minx_y, "Minx_y");
            this.Minx_y.Name = "Minx_y";
            this.Minx_y.ReadOnly = true;
            // 
            // Maxx_x
            // 
            this.Maxx_x.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Maxx_x, "Maxx_x");
            this.Maxx_x.Name = "Maxx_x";
            this.Maxx_x.ReadOnly = true;
            // 
            // Maxx_y
            // 
            this.Maxx_y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Maxx_y, "Maxx_y");
            this.Maxx_y.Name = "Maxx_y";
            this.Maxx_y.ReadOnly = true;
            // 
            // Mean_x
            // 
            this.Mean_x.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Mean_x, "Mean_x");
            this.Mean_x.Name = "Mean_x";
            this.Mean_x.ReadOnly = true;
            // 
            // Mean_y
            // 
            resources.ApplyResources(this.Mean_y, "Mean_y");
            this.Mean_y.Name = "Mean_y";
            this.Mean_y.ReadOnly = true;
            // 
            // tabItemWindows
            // 
            this.tabItemWindows.AttachedControl = this.tabControlPanel6;
            this.tabItemWindows.Name = "tabItemWindows";
            resources.ApplyResources(this.tabItemWindows, "tabItemWindows");
            // 
            // tabControlPanel8
            // 
            this.tabControlPanel8.Controls.Add(this.tableLayoutPanelLimitTrigger);
            resources.ApplyResources(this.tabControlPanel8, "tabControlPanel8");
            this.tabControlPanel8.Name = "tabControlPanel8";
            this.tabControlPanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel8.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel8.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel8.Style.GradientAngle = 180;
            this.tabControlPanel8.TabItem = this.tabItemLimits;
            // 
            // tableLayoutPanelLimitTrigger
            // 
            this.tableLayoutPanelLimitTrigger.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.tableLayoutPanelLimitTrigger, "tableLayoutPanelLimitTrigger");
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox8, 8, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox7, 7, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox6, 6, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox5, 5, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label11, 4, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox4, 4, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox3, 3, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label13, 2, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox2, 2, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.pictureBox1, 1, 1);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label14, 1, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label9, 5, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label12, 3, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label10, 5, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label1, 8, 0);
            this.tableLayoutPanelLimitTrigger.Controls.Add(this.label7, 7, 0);
            this.tableLayoutPanelLimitTrigger.Name = "tableLayoutPanelLimitTrigger";
            // 
            // pictureBox8
            // 
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.SystemColors.Control;
            this.label11.Name = "label11";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.SystemColors.Control;
            this.label13.Name = "label13";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.SystemColors.Control;
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.SystemColors.Control;
            this.label14.Name = "label14";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.SystemColors.Control;
            this.label9.Name = "label9";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.SystemColors.Control;
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.SystemColors.Control;
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.Name = "label7";
            // 
            // tabItemLimits
            // 
            this.tabItemLimits.AttachedControl = this.tabControlPanel8;
            this.tabItemLimits.Name = "tabItemLimits";
            resources.ApplyResources(this.tabItemLimits, "tabItemLimits");
            // 
            // tabControlPanel7
            // 
            this.tabControlPanel7.Controls.Add(this.dataGridHaptic);
            resources.ApplyResources(this.tabControlPanel7, "tabControlPanel7");
            this.tabControlPanel7.Name = "tabControlPanel7";
            this.tabControlPanel7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel7.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel7.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel7.Style.GradientAngle = 180;
            this.tabControlPanel7.TabItem = this.tabItemHaptic;
            // 
            // dataGridHaptic
            // 
            this.dataGridHaptic.CaptionVisible = false;
            this.dataGridHaptic.DataMember = global::Industriemonitor.Properties.Resources.String1;
            resources.ApplyResources(this.dataGridHaptic, "dataGridHaptic");
            this.dataGridHaptic.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridHaptic.Name = "dataGridHaptic";
            this.dataGridHaptic.ReadOnly = true;
            // 
            // tabItemHaptic
            // 
            this.tabItemHaptic.AttachedControl = this.tabControlPanel7;
            this.tabItemHaptic.Name = "tabItemHaptic";
            resources.ApplyResources(this.tabItemHaptic, "tabItemHaptic");
            // 
            // Details
            // 
            this.Details.AttachedControl = this.tabControlPanel4;
            this.Details.Name = "Details";
            resources.ApplyResources(this.Details, "Details");
            // 
            // tabControlPanel2
            // 
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Controls.Add(this.button1);
            this.tabControlPanel2.Controls.Add(this.buttonX2);
            this.tabControlPanel2.Controls.Add(this.button2);
            this.tabControlPanel2.Controls.Add(this.txtCurrentName);
            this.tabControlPanel2.Controls.Add(this.labelCurrentName);
            this.tabControlPanel2.Controls.Add(this.txtWorkpiece);
            this.tabControlPanel2.Controls.Add(this.label6);
            this.tabControlPanel2.Controls.Add(this.txtDateTime);
            this.tabControlPanel2.Controls.Add(this.label5);
            this.tabControlPanel2.Controls.Add(this.txtAlarmReason);
            this.tabControlPanel2.Controls.Add(this.label4);
            this.tabControlPanel2.Controls.Add(this.txtEndReason);
            this.tabControlPanel2.Controls.Add(this.label3);
            this.tabControlPanel2.Controls.Add(this.txtTotalResult);
            this.tabControlPanel2.Controls.Add(this.label2);
            this.tabControlPanel2.Controls.Add(this.dataGridViewProcesses);
            this.tabControlPanel2.Controls.Add(this.pesgoCurve);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.Prozessgrafik;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::Industriemonitor.Properties.Resources.Chart_Line;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX2, "buttonX2");
            this.buttonX2.Image = global::Industriemonitor.Properties.Resources._0191_task_add;
            this.buttonX2.ImageFixedSize = new System.Drawing.Size(35, 35);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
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
            // txtCurrentName
            // 
            resources.ApplyResources(this.txtCurrentName, "txtCurrentName");
            this.txtCurrentName.BackColor = System.Drawing.SystemColors.Window;
            this.txtCurrentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentName.Name = "txtCurrentName";
            // 
            // labelCurrentName
            // 
            resources.ApplyResources(this.labelCurrentName, "labelCurrentName");
            this.labelCurrentName.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentName.Name = "labelCurrentName";
            // 
            // txtWorkpiece
            // 
            resources.ApplyResources(this.txtWorkpiece, "txtWorkpiece");
            this.txtWorkpiece.BackColor = System.Drawing.SystemColors.Window;
            this.txtWorkpiece.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWorkpiece.Name = "txtWorkpiece";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // txtDateTime
            // 
            resources.ApplyResources(this.txtDateTime, "txtDateTime");
            this.txtDateTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtDateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDateTime.Name = "txtDateTime";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // txtAlarmReason
            // 
            resources.ApplyResources(this.txtAlarmReason, "txtAlarmReason");
            this.txtAlarmReason.BackColor = System.Drawing.SystemColors.Window;
            this.txtAlarmReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAlarmReason.Name = "txtAlarmReason";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // txtEndReason
            // 
            resources.ApplyResources(this.txtEndReason, "txtEndReason");
            this.txtEndReason.BackColor = System.Drawing.SystemColors.Window;
            this.txtEndReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndReason.Name = "txtEndReason";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // txtTotalResult
            // 
            resources.ApplyResources(this.txtTotalResult, "txtTotalResult");
            this.txtTotalResult.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotalResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalResult.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTotalResult.Name = "txtTotalResult";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // dataGridViewProcesses
            // 
            this.dataGridViewProcesses.AllowUserToAddRows = false;
            this.dataGridViewProcesses.AllowUserToResizeColumns = false;
            this.dataGridViewProcesses.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewProcesses, "dataGridViewProcesses");
            this.dataGridViewProcesses.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewProcesses.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridViewProcesses.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewProcesses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProcesses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnProcessState,
            this.ColumnPrcessID});
            this.dataGridViewProcesses.MultiSelect = false;
            this.dataGridViewProcesses.Name = "dataGridViewProcesses";
            this.dataGridViewProcesses.ReadOnly = true;
            this.dataGridViewProcesses.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewProcesses.RowTemplate.Height = 24;
            this.dataGridViewProcesses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProcesses.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewProcesses_CellMouseClick);
            this.dataGridViewProcesses.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProcesses_CellContentClick);
            // 
            // ColumnProcessState
            // 
            this.ColumnProcessState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnProcessState.HeaderText = global::Industriemonitor.Properties.Resources.String1;
            this.ColumnProcessState.Name = "ColumnProcessState";
            this.ColumnProcessState.ReadOnly = true;
            this.ColumnProcessState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnProcessState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.ColumnProcessState, "ColumnProcessState");
            // 
            // ColumnPrcessID
            // 
            this.ColumnPrcessID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnPrcessID, "ColumnPrcessID");
            this.ColumnPrcessID.Name = "ColumnPrcessID";
            this.ColumnPrcessID.ReadOnly = true;
            // 
            // Prozessgrafik
            // 
            this.Prozessgrafik.AttachedControl = this.tabControlPanel2;
            this.Prozessgrafik.Name = "Prozessgrafik";
            resources.ApplyResources(this.Prozessgrafik, "Prozessgrafik");
            // 
            // tabControlPanel5
            // 
            resources.ApplyResources(this.tabControlPanel5, "tabControlPanel5");
            this.tabControlPanel5.Controls.Add(this.buttonX4);
            this.tabControlPanel5.Controls.Add(this.buttonX3);
            this.tabControlPanel5.Controls.Add(this.dataGridCurveSelection);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabItem = this.CurveBuffer;
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX4, "buttonX4");
            this.buttonX4.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX3, "buttonX3");
            this.buttonX3.Image = global::Industriemonitor.Properties.Resources._0192_task_delete;
            this.buttonX3.ImageFixedSize = new System.Drawing.Size(35, 35);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // dataGridCurveSelection
            // 
            this.dataGridCurveSelection.AllowUserToAddRows = false;
            this.dataGridCurveSelection.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridCurveSelection, "dataGridCurveSelection");
            this.dataGridCurveSelection.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridCurveSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCurveSelection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.FullFilename});
            this.dataGridCurveSelection.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridCurveSelection.MultiSelect = false;
            this.dataGridCurveSelection.Name = "dataGridCurveSelection";
            this.dataGridCurveSelection.ReadOnly = true;
            this.dataGridCurveSelection.RowHeadersVisible = false;
            this.dataGridCurveSelection.RowTemplate.Height = 24;
            this.dataGridCurveSelection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridCurveSelection.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCurveSelection_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // FullFilename
            // 
            this.FullFilename.HeaderText = global::Industriemonitor.Properties.Resources.String1;
            this.FullFilename.Name = "FullFilename";
            this.FullFilename.ReadOnly = true;
            resources.ApplyResources(this.FullFilename, "FullFilename");
            // 
            // CurveBuffer
            // 
            this.CurveBuffer.AttachedControl = this.tabControlPanel5;
            this.CurveBuffer.Name = "CurveBuffer";
            resources.ApplyResources(this.CurveBuffer, "CurveBuffer");
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.ImageFixedSize = new System.Drawing.Size(50, 50);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "0";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "connected");
            this.imgList.Images.SetKeyName(1, "disconnected");
            this.imgList.Images.SetKeyName(2, "ok");
            this.imgList.Images.SetKeyName(3, "warn");
            this.imgList.Images.SetKeyName(4, "nok");
            this.imgList.Images.SetKeyName(5, "off");
            // 
            // FormViewDataFiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormViewDataFiles";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBoxFileType.ResumeLayout(false);
            this.groupBoxTimeSpan.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControlPanel8.ResumeLayout(false);
            this.tableLayoutPanelLimitTrigger.ResumeLayout(false);
            this.tableLayoutPanelLimitTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHaptic)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcesses)).EndInit();
            this.tabControlPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCurveSelection)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
