/*
 * Tests the storage, backup/restore, parameter-set and fitting-point dialogs against the
 * in-process device on 127.0.0.82. The constructor saves the config files, makes a "pc" folder and
 * points all three PC backup settings at it, and redirects XDG_CONFIG_HOME into the temp folder.
 * It then runs one device cycle so the card holds a result file, opens and connects the form, and
 * starts a timer that answers question dialogs with OK. Tests set private fields, call handlers
 * through reflection, and check the result with Read on device objects or with card files found
 * through CardFile. Dispose undoes all of this in reverse.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Industriemonitor;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Industriemonitor.Tests
{
    /// <summary>
    /// Data storage, backup/restore, parameter sets and fitting points driven through the dialogs'
    /// own handlers against an in-process stand-in (127.0.0.82, see StandInMonitor for its cycles).
    /// Parsets.inf goes to the test's own XDG_CONFIG_HOME (Mono's ApplicationData).
    /// </summary>
    public class StorageAndParameterSetDialogsTests : StandInMonitor
    {
        /// <summary>
        /// The card folder is named after this address: the backup tests look for result files
        /// under mCard/Address/MP85.
        /// </summary>
        private const string Address = "127.0.0.82";
        /// <summary>
        /// The one folder used as the PC backup folder, the flash backup folder and the
        /// parameter-set folder.
        /// </summary>
        private readonly string mPC;
        /// <summary>
        /// Holds the variable's earlier value, possibly null, so Dispose can put it back.
        /// </summary>
        private readonly string mOldConfigHome;
        private readonly byte[][] mSavedConfigs;
        /// <summary>
        /// This is a WinForms timer, so it ticks only while messages are pumped: inside modal
        /// dialogs or during WaitFor's DoEvents.
        /// </summary>
        private readonly System.Windows.Forms.Timer mConfirm = new System.Windows.Forms.Timer();

        public StorageAndParameterSetDialogsTests() : base(Address, 5088)
        {
            mSavedConfigs = SaveConfigFiles();
            mPC = Path.Combine(mRoot, "pc");
            Directory.CreateDirectory(mPC);
            mOldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Directory.CreateDirectory(Path.Combine(mRoot, "config"));
            // The directory is created before the variable points at it; Parsets.inf is then
            // written under mRoot/config.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(mRoot, "config"));
            // One cycle before the form opens leaves a *.R85 result file on the card, which the
            // backup tests copy and delete.
            mDevice.Cycle();

            Properties.Settings.Default.PCBackupDir = mPC;
            Properties.Settings.Default.FlashBackupDir = mPC;
            // The parameter-set test checks afterwards that both this and PCBackupDir are still
            // mPC.
            Properties.Settings.Default.PCBackupDirForPS = mPC;
            OpenForm();
            // The form opens only after the folders are set, then waits up to about 5 s for the
            // connection.
            ConnectDevice();

            // Answers every question box of the dialogs with OK.
            mConfirm.Interval = 100;
            mConfirm.Tick += delegate
            {
                // OpenForms is copied first because setting DialogResult closes the form, which
                // would change the collection while it is being enumerated.
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // Only visible question dialogs are answered; setting DialogResult on a modal
                    // one ends its ShowDialog with OK.
                    if (f is FormQuestionDialog && f.Visible)
                    {
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            mConfirm.Start();
        }

        public override void Dispose()
        {
            // The timer is stopped before the form it watches is disposed.
            mConfirm.Dispose();
            base.Dispose();
            // Setting the variable back to null removes it again if it did not exist before.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", mOldConfigHome);
            RestoreConfigFiles(mSavedConfigs);
        }

        private string CardFile(string path)
        {
            // Tests write card paths in the backslash form, such as \MP85\Parsets.inf, and read
            // the file that CardPath returns for them.
            return mDevice.CardPath(path);
        }

        private static void Pick(ComboBox combo, string text)
        {
            // IndexOf returns -1 for a missing text, which clears the selection; the assert then
            // fails with the text as its message.
            combo.SelectedIndex = combo.Items.IndexOf(text);
            Assert.True(combo.SelectedIndex >= 0, text);
        }

        private static int Row(DataGridView grid, string name)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                // Rows are matched on column 1, the name column, and the first match wins; no
                // match throws so the test fails.
                if ((string)grid.Rows[i].Cells[1].Value == name)
                {
                    return i;
                }
            }
            throw new Xunit.Sdk.XunitException("no row " + name);
        }

        /// <summary>
        /// Polls up to 100 times with 50 ms pauses, about 5 s, pumping messages so UI-thread work
        /// can finish. The caller asserts on the final check.
        /// </summary>
        private static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }

        [Fact]
        public void DataStorage_PCFolderWithPartID_NextCycleFilesArriveThere()
        {
            string target = Path.Combine(mRoot, "store");
            using (FormDataStorage dialog = new FormDataStorage(mForm))
            {
                // Index 1 selects the PC folder as the target; together with the curve mode and
                // part ID, OK writes all of it to the device.
                Field<ComboBox>(dialog, "cbStorageTarget").SelectedIndex = 1;
                Field<TextBox>(dialog, "tbTargetDir").Text = target;
                Field<ComboBox>(dialog, "cbSaveCurvesMode").SelectedIndex = 1;
                Field<TextBox>(dialog, "tbWorkpieceID").Text = "P4711";
                Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
            }
            // OK must have written these two device objects, each reading 1 afterwards.
            Assert.Equal("1", Read(0x2504, 0, "U16"));
            Assert.Equal("1", Read(0x2501, 0, "U16"));
            // The files of the next cycle arrive asynchronously, so the test waits for the first
            // *.C85 before reading it.
            mDevice.Cycle();
            Assert.True(WaitFor(() => Directory.GetFiles(target, "*.C85").Length > 0));
            Assert.Contains("WorkpieceID=P4711", File.ReadAllText(Directory.GetFiles(target, "*.C85")[0]));
        }

        [Fact]
        public void DataStorage_CurvesOnCard_TheChosenCountIsWritten()
        {
            using (FormDataStorage dialog = new FormDataStorage(mForm))
            {
                Field<ComboBox>(dialog, "cbStorageTarget").SelectedIndex = 0;
                // Pick asserts that "10000" is an item, so a missing entry fails here rather than
                // writing a wrong count.
                Pick(Field<ComboBox>(dialog, "cbCurvesOnMMC"), "10000");
                Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
            }
            // The device stores the enum's numeric value, compared here as a decimal string.
            Assert.Equal(((int)MMC.enNumberOfPermanentCurves._10000).ToString(), Read(0x2506, 0, "U16"));
            // A reopened dialog reads the count back from the device and shows "10000" again.
            using (FormDataStorage dialog = new FormDataStorage(mForm))
            {
                Assert.Equal("10000", Field<ComboBox>(dialog, "cbCurvesOnMMC").Text);
            }
        }

        [Fact]
        public void BackupRestore_CopiesCardFileToPCAndPCFileToCard()
        {
            // This file exists only on the PC, so it can be copied to the card.
            File.WriteAllText(Path.Combine(mPC, "NOTE.TXT"), "note");
            using (FormBackupRestore dialog = new FormBackupRestore(mForm))
            {
                DataGridView card = Field<DataGridView>(dialog, "dataGridViewFiles");
                string result = Path.GetFileName(Directory.GetFiles(Path.Combine(mCard, Address, "MP85"), "*.R85")[0]);
                // The copy handlers work from the dialog's SelectedIndexes list, not from the
                // grid's selection, so the row index is added there.
                Field<System.Collections.Generic.List<int>>(dialog, "SelectedIndexes").Add(Row(card, result));
                Call(dialog, "btnCopyToPC_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(Path.Combine(mPC, result)));

                DataGridView pc = Field<DataGridView>(dialog, "dataGridViewPCFiles");
                Field<System.Collections.Generic.List<int>>(dialog, "SelectedPCIndexes").Add(Row(pc, "NOTE.TXT"));
                Call(dialog, "btnCopyToMMC_Click", null, EventArgs.Empty);
                // The copied file lands in the card's MP85 folder with unchanged content.
                Assert.Equal("note", File.ReadAllText(CardFile(@"\MP85\NOTE.TXT")));
            }
        }

        [Fact]
        public void BackupRestore_FailedCopy_LeavesTheTabsUsable()
        {
            using (FormBackupRestore dialog = new FormBackupRestore(mForm))
            {
                string result = Directory.GetFiles(Path.Combine(mCard, Address, "MP85"), "*.R85")[0];
                Field<System.Collections.Generic.List<int>>(dialog, "SelectedIndexes").Add(Row(Field<DataGridView>(dialog, "dataGridViewFiles"), Path.GetFileName(result)));
                // The result file is deleted after its row is chosen, so the copy fails; the tab
                // control must be enabled again afterwards.
                File.Delete(result);
                Call(dialog, "btnCopyToPC_Click", null, EventArgs.Empty);
                Assert.True(Field<Control>(dialog, "tabControl2").Enabled);
            }
        }

        [Fact]
        public void BackupRestore_FlashSetBackedUpAndRestored_RestoreListsOnlySetsWithFiles()
        {
            using (FormBackupRestore dialog = new FormBackupRestore(mForm))
            {
                DataGridView sets = Field<DataGridView>(dialog, "dataGridViewFlashPS");
                // Restore mode lists only sets that have a file on the PC; none exist yet, so the
                // grid is empty.
                Call(dialog, "radioRestore_Click", null, EventArgs.Empty);
                Assert.Equal(0, sets.RowCount);

                Call(dialog, "radioBackup_Click", null, EventArgs.Empty);
                sets.ClearSelection();
                sets.Rows[1].Selected = true;
                Call(dialog, "btnCopyFlashToPC_Click", null, EventArgs.Empty);
                // For set 2 of the device on .82 the file is named 082_02.xml in the flash backup
                // folder.
                string file = Path.Combine(mPC, "082_02.xml");
                Assert.True(File.Exists(file));

                // The part ID is changed in the file, so a restore is visible on the device.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<PartID />", "<PartID>RESTORED</PartID>"));
                Call(dialog, "radioRestore_Click", null, EventArgs.Empty);
                // The restore list now holds one row, for set 2, whose number is in column 0.
                Assert.Equal(1, sets.RowCount);
                Assert.Equal("2", sets.Rows[0].Cells[0].Value);
                sets.Rows[0].Selected = true;
                Call(dialog, "btnCopyToFlash_Click", null, EventArgs.Empty);
            }
            // Activating set 2 on the device makes the restored part ID readable.
            mForm.userControlMULTIMonitor1.CurrentDevice.RestoreParameterSet(2);
            Assert.Equal("RESTORED", Read(0x2950, 25, "S"));
        }

        [Fact]
        public void BackupRestore_FlashSetBackupIntoAMissingFolder_PutsTheActiveSetBack()
        {
            // Every message box is answered with OK and counted; exactly one is expected.
            AnswerMessageBoxes(DialogResult.OK);
            MP85 device = mForm.userControlMULTIMonitor1.CurrentDevice;
            // Set 1 is made active first, so the test can see it is active again after the failed
            // backup.
            device.RestoreParameterSet(1);
            using (FormBackupRestore dialog = new FormBackupRestore(mForm))
            {
                Call(dialog, "radioBackup_Click", null, EventArgs.Empty);
                // The path label points at a folder that does not exist, so backing up the third
                // row's set fails.
                Field<Label>(dialog, "lbPCFlashPath").Text = Path.Combine(mRoot, "missing");
                DataGridView sets = Field<DataGridView>(dialog, "dataGridViewFlashPS");
                sets.ClearSelection();
                sets.Rows[2].Selected = true;
                Call(dialog, "btnCopyFlashToPC_Click", null, EventArgs.Empty);
            }
            Assert.Equal(1, device.CurrentParameterset);
            Assert.Equal(1, mMessageBoxes);
        }

        [Fact]
        public void ParameterSets_CardSlotNamedSavedLoadedAndDeleted_ParsetsInfFollows()
        {
            // Slot 5 of the card, matching checkbox index 4 and the line "005" in Parsets.inf.
            string slot = CardFile(@"\MP85\BIN_PAR\MP85P005.BIN");
            string pcList = Path.Combine(mRoot, "config", "Parsets.inf");
            using (FormManageDeviceSettings dialog = new FormManageDeviceSettings(mForm, "Parameter sets", ""))
            {
                Call(dialog, "FormManageDeviceSettings_Load", null, EventArgs.Empty);
                CheckedListBox list = Field<CheckedListBox>(dialog, "clbParamSettings");
                // The part ID is set before naming, so the saved slot captures SLOT5 and loading
                // it later brings that value back.
                mForm.userControlMULTIMonitor1.CurrentDevice.Process.PartID = "SLOT5";
                list.SetItemChecked(4, true);
                Field<TextBox>(dialog, "tbParamsetName").Text = "PressA";
                Call(dialog, "btnAssignNameToSelectedParamSettings_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(slot));
                Assert.Equal("005,PressA,,", File.ReadAllLines(CardFile(@"\MP85\Parsets.inf"))[4]);
                Assert.Equal("005,PressA,,", File.ReadAllLines(pcList)[4]);

                mForm.userControlMULTIMonitor1.CurrentDevice.Process.PartID = "OTHER";
                // Mono's CheckedListBox drops the check of an item whose text is replaced.
                list.SetItemChecked(4, true);
                // The part ID was changed to OTHER, so reading SLOT5 shows the slot really was
                // loaded.
                Call(dialog, "btnLoadSelectedSettings_Click", null, EventArgs.Empty);
                Assert.Equal("SLOT5", Read(0x2950, 25, "S"));

                // Deleting removes the slot file and empties the name, leaving "005,,,".
                Call(dialog, "btnDeleteSelectedParamSettings_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(slot));
                Assert.Equal("005,,,", File.ReadAllLines(CardFile(@"\MP85\Parsets.inf"))[4]);
            }
        }

        [Fact]
        public void ParameterSets_NameWithAComma_DoesNotEmptyTheCardListWhenTheDialogOpensAgain()
        {
            using (FormManageDeviceSettings dialog = new FormManageDeviceSettings(mForm, "Parameter sets", ""))
            {
                Call(dialog, "FormManageDeviceSettings_Load", null, EventArgs.Empty);
                Field<CheckedListBox>(dialog, "clbParamSettings").SetItemChecked(1, true);
                // The comma in the name gives the line five fields; reopening the dialog must not
                // empty the card list because of it.
                Field<TextBox>(dialog, "tbParamsetName").Text = "Press, left";
                Call(dialog, "btnAssignNameToSelectedParamSettings_Click", null, EventArgs.Empty);
            }
            using (FormManageDeviceSettings dialog = new FormManageDeviceSettings(mForm, "Parameter sets", ""))
            {
                Call(dialog, "FormManageDeviceSettings_Load", null, EventArgs.Empty);
            }
            Assert.Equal("002,Press, left,,", File.ReadAllLines(CardFile(@"\MP85\Parsets.inf"))[1]);
        }

        [Fact]
        public void ParameterSets_FlashSetByNumberWithName_AndPCFilesSavedAndLoadedBack()
        {
            using (FormManageDeviceSettings dialog = new FormManageDeviceSettings(mForm, "Parameter sets", ""))
            {
                Call(dialog, "FormManageDeviceSettings_Load", null, EventArgs.Empty);
                // Index 6 is set 7. The test expects index 7 of the load list to be that same set,
                // while index 0 is loaded first so that the label visibly changes.
                Field<ComboBox>(dialog, "cbPSToSaveToFlash").SelectedIndex = 6;
                Field<TextBox>(dialog, "tbLastSavedPSNameToFlash").Text = "Flash7";
                Call(dialog, "btnSavePSToFlash_Click", null, EventArgs.Empty);
                Field<ComboBox>(dialog, "cbPSToLoadFromFlash").SelectedIndex = 0;
                Call(dialog, "btnLoadPSFromFlash_Click", null, EventArgs.Empty);
                Field<ComboBox>(dialog, "cbPSToLoadFromFlash").SelectedIndex = 7;
                Call(dialog, "btnLoadPSFromFlash_Click", null, EventArgs.Empty);
                Assert.Equal("Flash7", Field<Control>(dialog, "lblLastLoadedPSFromFlash").Text);

                foreach (string kind in new[] { "xml", "bin" })
                {
                    // For each format the set name is saved under "set", changed, and loaded back;
                    // the label must show the saved name again.
                    mForm.userControlMULTIMonitor1.CurrentDevice.CurrentParametersetName = "PC-" + kind;
                    Field<RadioButton>(dialog, "rbtnBinaryFormatted").Checked = kind == "bin";
                    Field<RadioButton>(dialog, "rbtnXMLformatted").Checked = kind == "xml";
                    Field<TextBox>(dialog, "tbSetFilename").Text = "set";
                    Call(dialog, "btnSavePSToPC_Click", null, EventArgs.Empty);
                    Assert.True(File.Exists(Path.Combine(mPC, "set." + kind)));
                    mForm.userControlMULTIMonitor1.CurrentDevice.CurrentParametersetName = "changed";
                    Field<Control>(dialog, "lblSelectedFileFromPC").Text = "set." + kind;
                    Call(dialog, "btnLoadPSFromPC_Click", null, EventArgs.Empty);
                    Assert.Equal("PC-" + kind, Field<Control>(dialog, "tbLastLoadedPSNameFromPC").Text);
                }
            }
            // The parameter-set dialog's folder is its own setting, not the backup dialog's.
            Assert.Equal(mPC, Properties.Settings.Default.PCBackupDirForPS);
            // The backup dialog's folder setting must also be left unchanged.
            Assert.Equal(mPC, Properties.Settings.Default.PCBackupDir);
        }

        [Fact]
        public void ParameterSets_OnAnAccountWithoutConfigFolder_IndexIsWritten_AndDotDotGoesOneFolderUp()
        {
            // None of these folders exist yet, so opening the dialog must create them and write
            // Parsets.inf.
            string config = Path.Combine(mRoot, "fresh", "config");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            using (FormManageDeviceSettings dialog = new FormManageDeviceSettings(mForm, "Parameter sets", ""))
            {
                Call(dialog, "FormManageDeviceSettings_Load", null, EventArgs.Empty);
                Assert.True(File.Exists(Path.Combine(config, "Parsets.inf")));

                // The PC list starts in mPC, so double-clicking its ".." row moves the listing one
                // folder up to mRoot.
                Call(dialog, "dataGridViewPCFiles_CellDoubleClick", null, new DataGridViewCellEventArgs(1, Row(Field<DataGridView>(dialog, "dataGridViewPCFiles"), "..")));
                Assert.Equal(mRoot, Field<Control>(dialog, "lbPCPath").Text);
            }
        }

        [Fact]
        public void ParameterSets_ReadOnlyPermissions_HideEveryWritingControl()
        {
            using (FormManageDeviceSettings dialog = new FormManageDeviceSettings(mForm, "Load parameter set", "RRR"))
            {
                // The dialog is shown because WinForms reports a control as not visible while its
                // form is hidden.
                dialog.Show();
                Assert.False(Field<Control>(dialog, "btnAssignNameToSelectedParamSettings").Visible);
                Assert.False(Field<Control>(dialog, "btnDeleteSelectedParamSettings").Visible);
                Assert.False(Field<Control>(dialog, "gbSavePS").Visible);
                Assert.False(Field<Control>(dialog, "gbSaveToPC").Visible);
                Assert.True(Field<Control>(dialog, "btnLoadSelectedSettings").Visible);
                dialog.Close();
            }
        }

        private FormManageFittingPoints FittingPointsWithNamedSets()
        {
            // Names sets 1 and 2 in both the PC and card lists and saves both sets on the card
            // before the dialog opens and reads them.
            ClsParamSetManager pm = new ClsParamSetManager(mForm.userControlMULTIMonitor1.CurrentDeviceWorker);
            pm.ParamSetInfos[0].ParamSetName = "PressA";
            pm.ParamSetInfos[1].ParamSetName = "PressB";
            pm.WriteParamSettingsToPC();
            pm.WriteParamSettingsToMMC();
            mForm.userControlMULTIMonitor1.CurrentDevice.ProcessFiles.MMC.SaveParametersetBinary(1);
            mForm.userControlMULTIMonitor1.CurrentDevice.ProcessFiles.MMC.SaveParametersetBinary(2);
            return new FormManageFittingPoints(mForm);
        }

        [Fact]
        public void FittingPoints_SavedByNumber_LoadedByNumber_AndDeleted()
        {
            using (FormManageFittingPoints dialog = FittingPointsWithNamedSets())
            {
                // The fitting number and name are set on the dialog's own manager object, which
                // the save handler writes out.
                ClsParamSetManager pm = Field<ClsParamSetManager>(dialog, "pm");
                CheckedListBox list = Field<CheckedListBox>(dialog, "clbParamSettings");
                pm.ParamSetInfos[0].FittingNumber = "4711";
                pm.ParamSetInfos[0].FittingName = "Joint";
                list.SetItemChecked(0, true);
                Call(dialog, "btnSaveCurrentFPInSelectedParametersets_Click", null, EventArgs.Empty);
                Assert.Equal("001,PressA,4711,Joint", File.ReadAllLines(CardFile(@"\MP85\Parsets.inf"))[0]);

                // Loading works from the selected item, not the checks; the check is set again
                // afterwards for the delete.
                list.SelectedIndex = 0;
                Call(dialog, "btnLoadSelectedSettings_Click", null, EventArgs.Empty);
                Assert.Equal("4711", Read(0x21FC, 2, "U32"));
                list.SetItemChecked(0, true);

                // The fitting file is named by the fitting number padded to eight digits: 4711
                // becomes 00004711.BIN. Deleting must remove it and empty the fitting columns.
                string joinFile = CardFile(@"\MP85\JOIN_PAR\00004711.BIN");
                Directory.CreateDirectory(Path.GetDirectoryName(joinFile));
                File.WriteAllText(joinFile, "");
                Call(dialog, "btnDeleteSelectedParamSettings_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(joinFile));
                Assert.Equal("001,PressA,,", File.ReadAllLines(CardFile(@"\MP85\Parsets.inf"))[0]);
            }
        }

        /// <summary>
        /// "12" twice is a duplicate number across sets 1 and 2; "-5" is negative.
        /// </summary>
        [Theory]
        [InlineData("12", "12")]
        [InlineData("-5", "")]
        public void FittingPoints_DuplicateOrNegativeNumber_IsRefused(string first, string second)
        {
            using (FormManageFittingPoints dialog = FittingPointsWithNamedSets())
            {
                ClsParamSetManager pm = Field<ClsParamSetManager>(dialog, "pm");
                pm.ParamSetInfos[0].FittingNumber = first;
                pm.ParamSetInfos[1].FittingNumber = second;
                Field<CheckedListBox>(dialog, "clbParamSettings").SetItemChecked(0, true);
                Call(dialog, "btnSaveCurrentFPInSelectedParametersets_Click", null, EventArgs.Empty);
                Assert.True(dialog.Enabled);
                Assert.False(File.Exists(CardFile(@"\MP85\MP85_P01.XML")));
                Assert.Equal("001,PressA,,", File.ReadAllLines(CardFile(@"\MP85\Parsets.inf"))[0]);
            }
        }
    }
}
