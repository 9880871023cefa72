/*
 * Drives the monitor's data-file dialog through its private fields and handlers, reached with the
 * Field and Call helpers inherited from StandInMonitor, against plain PC folders or the card
 * directory of an in-process MP85 device. The constructor moves XDG_CONFIG_HOME into the test
 * root, opens the main form, connects the device and waits for its first automatic cycle, so every
 * test starts with process 1 on the card. Tests then add cycles through mDevice, copy or write
 * files into a folder, open the dialog on it with Open and pick entries with Click, which
 * double-clicks a row found by its name. Dispose releases the dialog before the base teardown and
 * restores the environment variable last.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Industriemonitor;
using SELDAVIK.Common.Types;
using SELDAVIK.Communication.SDO;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Industriemonitor.Tests
{
    /// <summary>
    /// FormViewDataFiles driven through its own handlers: PC folders (filter, search, time span,
    /// curve with its result entry, details, curve buffer) and the card of an in-process stand-in
    /// (127.0.0.92) with two tolerance windows, one of them haptic.
    /// </summary>
    public class ViewDataFilesTests : StandInMonitor
    {
        /// <summary>
        /// Loopback address of the device; it is also the folder name below mCard where the device
        /// writes its MP85 files, as the wait loop and CopyCardToPC show.
        /// </summary>
        private const string Address = "127.0.0.92";
        /// <summary>
        /// Value before the constructor changed it, possibly null; Dispose writes it back so later
        /// tests see the original setting.
        /// </summary>
        private readonly string mOldConfigHome;
        /// <summary>
        /// Set by Open and released in Dispose; stays null when a test never opens the dialog.
        /// </summary>
        private FormViewDataFiles mDialog;

        public ViewDataFilesTests() : base(Address, 5088)
        {
            // Mono's ApplicationData (and with it the MMC_Cache folder) goes below XDG_CONFIG_HOME.
            mOldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The folder is created before the variable names it, so the cache below
            // ApplicationData stays inside the test root.
            Directory.CreateDirectory(Path.Combine(mRoot, "config"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(mRoot, "config"));
            OpenForm();
            ConnectDevice();
            // The stand-in makes a cycle of its own 0.2 s after its start (the next an hour later): every
            // test waits for it, so process 1 is that one and the test's own cycles count from 2.
            for (int i = 0; i < 200 && !File.Exists(Path.Combine(mCard, Address, "MP85", "01000001.R85")); i++)
            {
                // Polls at most 200 times at 50 ms, about 10 s, for the first result file; if it
                // never appears the loop just ends and the test runs on.
                Thread.Sleep(50);
            }
        }

        public override void Dispose()
        {
            if (mDialog != null)
            {
                mDialog.Dispose();
            }
            // Restored only after the base teardown, so that teardown still runs under the test's
            // config folder.
            base.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", mOldConfigHome);
        }

        /// <summary>Windows "Rise" (plain) and "Click" (haptic), limit states 0x0F05, then n cycles.</summary>
        private void RunCyclesWithWindows(int n)
        {
            // A separate toolkit connection sets up the evaluation over the network, while mDevice
            // below drives the cycles directly.
            MP85 device = new MP85();
            device.Connect(Address);
            Evaluation ev = device.Evaluation;
            ev.Mode = EvaluationModes.TOLERANCEWINDOW;
            // Window 0 spans X 2.5 to 4 and Y -10 to 120; window 1 spans X 4.8 to 5.8 and Y 150 to
            // 320 in haptic-switch mode, which the haptic grid reports in the curve test.
            MakeWindow(ev.ToleranceWindows[0], "Rise", 2.5, 4, -10, 120, SELDAVIK.MP85AToolkit.Window.enMode.WIN1);
            MakeWindow(ev.ToleranceWindows[1], "Click", 4.8, 5.8, 150, 320, SELDAVIK.MP85AToolkit.Window.enMode.HAPTIKSWITCH);
            ev.AlarmWindow.Apply();
            device.Connection.WriteSDO(new DefinitionUInt16(8713, 0, Access.ReadWrite), (ushort)0x0F05);
            for (int i = 0; i < n; i++)
            {
                // After the automatic cycle as process 1, n cycles make processes 2 to n+1; with n
                // = 3 the run holds four processes.
                mDevice.Cycle();
            }
        }

        private static void MakeWindow(ToleranceWindow w, string name, double x0, double x1, double y0, double y1, Window.enMode mode)
        {
            w.Create();
            w.Name = name;
            // y0 is the bottom and y1 the top edge, so the four corners form an axis-aligned
            // rectangle from (x0, y0) to (x1, y1).
            w.TopLeft = new MP85Point(x0, y1);
            w.TopRight = new MP85Point(x1, y1);
            w.BottomLeft = new MP85Point(x0, y0);
            w.BottomRight = new MP85Point(x1, y0);
            // The window grid shows this entry side as txt_Left in the curve test.
            w.EntrySides = enSides.LEFT;
            w.ExitSides = enSides.RIGHT;
            w.Mode = mode;
        }

        /// <summary>The card's files copied flat into a PC folder.</summary>
        private string CopyCardToPC()
        {
            string pc = Path.Combine(mRoot, "pc");
            Directory.CreateDirectory(pc);
            // Names must be unique across subfolders, since File.Copy without overwrite throws
            // when the target already exists.
            foreach (string f in Directory.GetFiles(Path.Combine(mCard, Address, "MP85"), "*.*", SearchOption.AllDirectories))
            {
                File.Copy(f, Path.Combine(pc, Path.GetFileName(f)));
            }
            return pc;
        }

        private FormViewDataFiles Open(string dataFolder)
        {
            // Written before construction because the dialog lists the folder held in this setting
            // when it is created.
            Properties.Settings.Default.DataFolder = dataFolder;
            mDialog = new FormViewDataFiles(mForm);
            return mDialog;
        }

        private DataGridView Files
        {
            // Looked up on each access, so it always refers to the current mDialog.
            get { return Field<DataGridView>(mDialog, "dataGridViewFiles"); }
        }

        /// <summary>The names in the file grid; reading the cells also sets the rows' tags as painting does.</summary>
        private string[] Names()
        {
            string[] names = new string[Files.RowCount];
            for (int i = 0; i < names.Length; i++)
            {
                // Cells 0 and 2 are read only for that side effect; their values are discarded.
                _ = Files.Rows[i].Cells[0].Value;
                // Convert.ToString turns a null cell into an empty string instead of throwing.
                names[i] = Convert.ToString(Files.Rows[i].Cells[1].Value);
                _ = Files.Rows[i].Cells[2].Value;
            }
            return names;
        }

        private void Click(string name)
        {
            // IndexOf yields -1 for an unlisted name, which the assertion reports before any
            // handler runs.
            int row = Array.IndexOf(Names(), name);
            Assert.True(row >= 0, name + " is not listed");
            // Column 1 is the name column; calling the handler directly needs neither real mouse
            // input nor a shown window.
            Call(mDialog, "dataGridViewFiles_CellMouseDoubleClick", Files, new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        /// <summary>The control's own Visible value (the getter also asks the parents; the dialog is not shown).</summary>
        private static bool Shown(Control c)
        {
            // Reads Mono's private is_visible field, so the result ignores whether the parents are
            // visible.
            return (bool)typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
        }

        private void UseCard()
        {
            // Checking it switches the list to the device's card, whatever folder Open was given.
            Field<RadioButton>(mDialog, "radioButton_MMC").Checked = true;
        }

        [Fact]
        public void PCFolder_FileTypeSearchAndTimeSpanNarrowTheList()
        {
            string pc = Path.Combine(mRoot, "pc");
            Directory.CreateDirectory(pc);
            // Empty files are enough here, as only names and times are filtered; the txt file
            // shows only with FFIL_ALL.
            foreach (string name in new[] { "01000001.R85", "01000002.C85", "02000003.D85", "note.txt" })
            {
                File.WriteAllText(Path.Combine(pc, name), "");
            }
            Open(pc);
            Assert.Equal(4, Files.RowCount);

            ComboBox filters = Field<ComboBox>(mDialog, "comboBoxFilters");
            // Setting the filter refreshes the list by itself, while search text and time span
            // need UpdateComplete.
            filters.SelectedItem = mDialog.FFIL_CURVES_NOK;
            Assert.Equal(new[] { "02000003.D85" }, Names());
            filters.SelectedItem = mDialog.FFIL_RESULT;
            Assert.Equal(new[] { "01000001.R85" }, Names());

            filters.SelectedItem = mDialog.FFIL_ALL;
            Field<TextBox>(mDialog, "textBoxSearchPattern").Text = ".C85";
            Call(mDialog, "UpdateComplete");
            Assert.Equal(new[] { "01000002.C85" }, Names());

            Field<TextBox>(mDialog, "textBoxSearchPattern").Text = "";
            // A span starting two days ahead excludes every file just written, so the list ends
            // empty.
            Field<DateTimePicker>(mDialog, "dateTimePickerMinTime").Value = DateTime.Now.AddDays(2);
            Field<DateTimePicker>(mDialog, "dateTimePickerMaxTime").Value = DateTime.Now.AddDays(3);
            Call(mDialog, "UpdateComplete");
            Assert.Equal(0, Files.RowCount);
        }

        [Fact]
        public void FolderWithoutFiles_AndMissingFolder_ShowEmptyList()
        {
            string empty = Path.Combine(mRoot, "empty");
            Directory.CreateDirectory(empty);
            Open(empty);
            Assert.Equal(0, Files.RowCount);

            Field<TextBox>(mDialog, "tbTargetDir").Text = Path.Combine(mRoot, "missing");
            // A target folder that does not exist gives an empty list rather than an exception.
            Call(mDialog, "buttonX1_Click", null, EventArgs.Empty);
            Assert.Equal(0, Files.RowCount);
        }

        [Fact]
        public void CurveFile_IsDrawnWithItsResultEntry_DetailsHapticAndLimitsFilled()
        {
            RunCyclesWithWindows(3);
            string pc = CopyCardToPC();
            // Window "Rise" passed with its maximum Y out of limits (result bits 0x8080).
            string results = Path.Combine(pc, "01000001.R85");
            // Turns 32768 (0x8000) into 32896 (0x8080) in the entry starting 10563;30, so window
            // Rise gets its max-Y bit.
            File.WriteAllText(results, File.ReadAllText(results).Replace("10563;30;32768", "10563;30;32896"));
            Open(pc);
            // Curve 2 is the first cycle of the test after the automatic one.
            Click("01000002.C85");

            Assert.Equal(2, (int)Field<DevComponents.DotNetBar.TabControl>(mDialog, "tabControl1").SelectedTabIndex);
            // Four processes: the automatic cycle plus the three from RunCyclesWithWindows.
            Assert.Equal(4, Field<DataGridView>(mDialog, "dataGridViewProcesses").RowCount);
            Assert.Equal(2000, Field<float[]>(mDialog, "XData").Length);
            // The total stays OK although the edited entry flags max Y for one window.
            Assert.Equal(Properties.Resources.txt_OK, Field<TextBox>(mDialog, "txtTotalResult").Text);

            DataGridView windows = Field<DataGridView>(mDialog, "dataGridView1");
            Assert.Equal(3, windows.RowCount);
            Assert.Equal("Rise", windows.Rows[1].Cells[0].Value);
            Assert.Equal(Properties.Resources.txt_Left, windows.Rows[1].Cells[2].Value);
            // The status cell starts with a newline, lists each flagged item on its own line and
            // ends with the window's own OK.
            Assert.Equal(Environment.NewLine + Properties.Resources.txt_MaxY + Environment.NewLine + Properties.Resources.txt_OK, windows.Rows[1].Cells[1].Value);

            DataTable haptic = (DataTable)Field<DataGrid>(mDialog, "dataGridHaptic").DataSource;
            Assert.Equal("Click", haptic.Rows[0][0]);
            Assert.Equal("Haptic OK", haptic.Rows[0][1]);

            // 0x0F05: limits 1-4 shown, 5-8 hidden.
            Assert.True(Shown(Field<PictureBox>(mDialog, "pictureBox4")));
            Assert.False(Shown(Field<PictureBox>(mDialog, "pictureBox5")));
        }

        [Fact]
        public void CurveFileWithoutResultFile_IsStillDrawn()
        {
            mDevice.Cycle();
            string pc = CopyCardToPC();
            // Without the result file the curve must still load, with no entry for the processes
            // grid.
            File.Delete(Path.Combine(pc, "01000001.R85"));
            Open(pc);
            Click("01000001.C85");

            Assert.Null(Field<ResultFile>(mDialog, "mResFile"));
            Assert.Equal(2000, Field<float[]>(mDialog, "XData").Length);
            Assert.Equal(Properties.Resources.txt_OK, Field<TextBox>(mDialog, "txtTotalResult").Text);
            Assert.Equal(0, Field<DataGridView>(mDialog, "dataGridViewProcesses").RowCount);
        }

        [Fact]
        public void CurveBuffer_OKSavesTheCollectedCurvesAndTheFolder()
        {
            mDevice.Cycle();
            string pc = CopyCardToPC();
            // Saving the settings overwrites the config files, so they are kept beforehand and
            // restored even when an assertion fails.
            byte[][] savedConfigs = SaveConfigFiles();
            try
            {
                Open(pc);
                Click("01000001.C85");
                // buttonX2 adds the drawn curve to the buffer; buttonOK then stores the buffer and
                // the folder in the settings.
                Call(mDialog, "buttonX2_Click", null, EventArgs.Empty);
                Call(mDialog, "buttonOK_Click", null, EventArgs.Empty);

                // The buffer joins paths with a backslash and ends each with a semicolon, whatever
                // the platform's separator.
                Assert.Equal(pc + @"\01000001.C85;", Properties.Settings.Default.CurveBuffer);
                Assert.Equal(pc, Properties.Settings.Default.DataFolder);
            }
            finally
            {
                RestoreConfigFiles(savedConfigs);
            }
        }

        [Fact]
        public void Card_CurveIsCopiedToTheCacheWithItsResultFile()
        {
            RunCyclesWithWindows(3);
            // The folder need not exist, since the card list replaces it.
            Open(Path.Combine(mRoot, "empty"));
            UseCard();
            Assert.Contains("01000001.R85", Names());

            // 01000000 is a folder row on the card; opening it lists the run's curve files.
            Click("01000000");
            Click("01000003.C85");

            string cache = Path.Combine(Application.UserAppDataPath, "MMC_Cache");
            Assert.True(File.Exists(Path.Combine(cache, "01000003.C85")));
            // The result file is named after the first process of the run (01000001.R85).
            Assert.NotNull(Field<ResultFile>(mDialog, "mResFile"));
            // Four rows show the result file of process 1 was fetched along with curve 3.
            Assert.Equal(4, Field<DataGridView>(mDialog, "dataGridViewProcesses").RowCount);
        }

        [Fact]
        public void Card_CurveOfAProcessWithItsOwnResultFile_FetchesThatResultFileAlone()
        {
            // A new result file for each process (0x2505): processes 2 and 3 have their own.
            Assert.Equal("OK", mDevice.Handle("W 9477 0 U16 1"));
            // With the mode written first, these two cycles make processes 2 and 3, each with its
            // own result file.
            mDevice.Cycle();
            mDevice.Cycle();
            Open(Path.Combine(mRoot, "empty"));
            UseCard();
            Click("01000000");
            Click("01000003.C85");

            string cache = Path.Combine(Application.UserAppDataPath, "MMC_Cache");
            Assert.True(File.Exists(Path.Combine(cache, "01000003.R85")));
            // Only the chosen process's result file is fetched, not the other process's.
            Assert.False(File.Exists(Path.Combine(cache, "01000002.R85")));
        }

        [Fact]
        public void Card_ProcessOfAResultFileLoads_AfterAnotherFolderWasListed()
        {
            mDevice.Cycle();
            mDevice.Cycle();
            Open(Path.Combine(mRoot, "empty"));
            UseCard();
            Click("01000000");
            Click("01000002.C85");
            // Goes back up to the listing that holds the result file, so its entry loads after
            // another folder was shown.
            Click("..");
            Click("01000001.R85");

            // Row 0 is process 1; the checks show its curve comes from the card rather than the
            // earlier 01000002.C85.
            Call(mDialog, "dataGridViewProcesses_CellMouseClick", null, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            Assert.Equal(2000, Field<float[]>(mDialog, "XData").Length);
            Assert.EndsWith("01000001.C85", Field<string>(mDialog, "CurveFileName"));
        }
    }
}
