/*
 * Lets the user move files between a connected device's memory card and a PC folder, and back up
 * or restore the device's parameter sets as XML files. The first tab shows two grids side by side:
 * ReadMMC fills the card grid through CurrDeviceWorker.Device.ProcessFiles.MMC, and ReadPC fills
 * the PC grid from the file system. Each copy button walks the rows remembered in a selection
 * list. The second tab lists set numbers 1 to 31. A backup makes each chosen set active and saves
 * it as "ID_set.xml"; a restore loads such a file and stores it back in its slot. All transfers
 * share the locked flag, the saved TouchNavi timeout and SetControlsToCopyState. Folder choices
 * persist through Properties.Settings, and every Save is followed by
 * ConfigurationIO.BackupConfigurationFile.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;
using System.IO;
using DevComponents.DotNetBar;
namespace Industriemonitor
{
    /// <summary>
    /// Form, in which the user can download and upload any file in or from the MMC of a connected device,
    /// as well as back up and restore the parameter sets of the device.
    /// </summary>
    public class FormBackupRestore : Form
    {
        /// <summary>
        /// Taken from the main form. OK, Cancel and a failed copy to the card all hide it before
        /// the form closes.
        /// </summary>
        private SELDAVIK.TouchKey.TouchKey TouchKey;
        /// <summary>
        /// Shared navigation control of the main form. Each transfer except the copy to the card
        /// sets its TimeoutInMs to -1 and later puts back the value held in LastTimeoutInMS.
        /// </summary>
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        /// <summary>
        /// Read once in the constructor from the main monitor control. Every device call in this
        /// form goes through this reference, so a worker that control switches to later is not seen
        /// here.
        /// </summary>
        private SELDAVIK.UserControlsForMonitor.DeviceWorker CurrDeviceWorker;
        /// <summary>
        /// Current card folder, always stored with a trailing "\*.*" mask. It starts at the card
        /// root and is changed only by double-clicks in the card grid.
        /// </summary>
        private string mMMCPath = @"\MP85\*.*";
        /// <summary>
        /// The main form that opened this one. It supplies the busy animation, the help view and
        /// SetTimeOutHigh.
        /// </summary>
        private FormMain FormMainPanel;
        /// <summary>
        /// Filled by ListDirectory inside ReadMMC with the names of the listed card folder. Each
        /// element is a string, so ToString returns the name itself.
        /// </summary>
        private string[] mMMCFiles;
        /// <summary>
        /// The TouchNavi timeout saved before a transfer. It is put back on both the normal and the
        /// exception path.
        /// </summary>
        private int LastTimeoutInMS = -1;
        /// <summary>
        /// Set while a transfer runs. DoEvents inside the loops keeps handling clicks, so without
        /// this flag a second click could start another transfer. OK and Cancel also read it to ask
        /// before closing.
        /// </summary>
        private bool locked;
        private static bool DataGridViewPCFilesWorking;
        /// <summary>
        /// Row indexes picked in the card grid. They are only valid for the current listing, so
        /// every ReadMMC clears them.
        /// </summary>
        private System.Collections.Generic.List<Int32> SelectedIndexes = new System.Collections.Generic.List<Int32>();
        /// <summary>
        /// Row indexes picked in the parameter set grid, kept by the same toggle scheme as the file
        /// grids.
        /// </summary>
        private System.Collections.Generic.List<Int32> SelectedIndexes2 = new System.Collections.Generic.List<Int32>();
        /// <summary>
        /// Row indexes picked in the PC grid. ReadPC clears them because the rows are rebuilt.
        /// </summary>
        private System.Collections.Generic.List<Int32> SelectedPCIndexes = new System.Collections.Generic.List<Int32>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbMMCPath;
        private System.Windows.Forms.Label lbPCPath;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX btnCopyToPC;
        private DevComponents.DotNetBar.ButtonX btnCopyToMMC;
        private DevComponents.DotNetBar.ButtonX btnChooseDir;
        private System.Windows.Forms.DataGridView dataGridViewFiles;
        private System.Windows.Forms.DataGridView dataGridViewPCFiles;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.DataGridView dataGridViewPCFlashFiles;
        private System.Windows.Forms.Label lbPCFlashPath;
        private DevComponents.DotNetBar.ButtonX btnCopyFlashToPC;
        private DevComponents.DotNetBar.ButtonX btnCopyToFlash;
        private DevComponents.DotNetBar.ButtonX btnChooseBckpDir;
        private System.Windows.Forms.DataGridView dataGridViewFlashPS;
        private System.Windows.Forms.CheckBox cbAllPS;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.RadioButton radioRestore;
        private System.Windows.Forms.RadioButton radioBackup;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewImageColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        
        /// <summary>
        /// Gets the touch controls and the device worker from the main form, then fills the card
        /// grid, the PC grid, the set grid and the backup folder grid, in that order.
        /// </summary>
        public FormBackupRestore(FormMain FormMainPanel)
        {
            // Must run first, because every following line writes to controls created here.
            InitializeComponent();
            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            // Lists the card root. Any failure inside ReadMMC returns 0 and leaves the card grid
            // empty, so construction continues either way.
            ReadMMC(mMMCPath);

            // An empty or vanished backup folder resets both folders to the common application
            // data path, so the listings below have a valid start.
            if (string.IsNullOrEmpty(Properties.Settings.Default.PCBackupDir) ||
                !System.IO.Directory.Exists(Properties.Settings.Default.PCBackupDir))
            {
                // Both folders are reset, even when only the PC folder was bad. The @ before the
                // identifier has no effect on the value.
                Properties.Settings.Default.PCBackupDir = @Application.CommonAppDataPath;
                Properties.Settings.Default.FlashBackupDir = @Application.CommonAppDataPath;
                Properties.Settings.Default.Save();
                // Every settings Save in this form is followed by this call.
                ConfigurationIO.BackupConfigurationFile();
            }

            // ReadPC also writes the path back into the settings, so a folder that fails to list
            // keeps the label text but gets no rows.
            lbPCPath.Text = Properties.Settings.Default.PCBackupDir;
            ReadPC(lbPCPath.Text);

            // The form opens in backup mode: the set grid holds all sets, only the copy from the
            // device is enabled, and this matches what radioBackup_Click sets.
            radioBackup.Checked = true;
            radioRestore.Checked = false;
            btnCopyToFlash.Enabled = false;
            btnCopyFlashToPC.Enabled = true;

            //Create and read out of backup directory for flash/power setting files

            if (string.IsNullOrEmpty(Properties.Settings.Default.FlashBackupDir) ||
                !System.IO.Directory.Exists(Properties.Settings.Default.FlashBackupDir))
            {
                // Reached only when the backup folder alone is bad. If the PC folder was bad, the
                // block above has already reset both.
                Properties.Settings.Default.FlashBackupDir = @Application.CommonAppDataPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();
            }
            // One row per parameter set. The cell text is the set number, 1 to 31.
            dataGridViewFlashPS.RowCount = (int)31;
            // Row index is one less than the set number, for example row 0 holds "1" and row 30
            // holds "31".
            for (int index = 1; index <= dataGridViewFlashPS.RowCount; index++)
            {
                dataGridViewFlashPS.Rows[index - 1].Cells[0].Value = index.ToString();
            }
            // ReadBckpFlashDir stores this path again as the backup folder setting.
            lbPCFlashPath.Text = Properties.Settings.Default.FlashBackupDir;
            ReadBckpFlashDir(lbPCFlashPath.Text);


            // Called last, after the initial card, PC and backup listings have been read.
            FormMainPanel.SetTimeOutHigh();
        }

        /// <summary>
        /// This method will read out all files and directories in a given path (and is therefor 
        /// the complete MMC, because the TouchKey know x:/MP85/ as MMC only).
        /// </summary>
        /// <param name="MPath"></param>
        /// <returns></returns>
        private int ReadMMC(string MPath)
        {
            // Number of names returned by ListDirectory. It sizes the grid before the rows are
            // filled.
            int maxCount = 0;
            // Counts the rows really filled. It is the next free row index while filling and the
            // method's return value.
            int MMCControlCou = 0;
            System.Collections.Generic.List<FileInfo> MMCFiles = new System.Collections.Generic.List<FileInfo>();
            string tmpVar;
            int index;
            try
            {
                // The label shows the path with its mask. btnCopyToMMC_Click later strips that
                // mask from the label text to get the target folder.
                lbMMCPath.Text = MPath;
                // The old indexes point into rows that are about to be rebuilt, so they are
                // dropped before the grid changes.
                SelectedIndexes.Clear();

                try
                {
                    // Empties the grid before the new listing. An exception here is ignored, so
                    // the listing still runs.
                    dataGridViewFiles.RowCount = 0;
                }
                catch (Exception ex)
                {

                }

                // An empty path skips the device call. The grid stays empty and 0 is returned.
                if (MPath.Length != 0)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Starts the main form's busy animation for the time the device is queried.
                    FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
                    // Makes sure the path given to ListDirectory contains at least one separator.
                    if (MPath.IndexOf('\\') == -1)
                    {
                        // Example: "MP85" becomes "MP85\" before it is passed to the device.
                        MPath = (MPath + '\\');
                    }
                    //Read out files
                    MMCControlCou = 0;

                    // The device returns the names of the folder's entries in mMMCFiles. The field
                    // keeps them after this method returns.
                    CurrDeviceWorker.Device.ProcessFiles.MMC.ListDirectory(MPath, out mMMCFiles);

                    // Reserves one row per returned name. Rows for skipped names stay empty until
                    // the trim below.
                    dataGridViewFiles.RowCount = mMMCFiles.Length;
                    maxCount = mMMCFiles.Length;

                    for (index = 0; index <= maxCount - 1 - 1; index++)
                    {

                        // Only the name is known here. The grid icon is chosen from the name
                        // alone.
                        tmpVar = mMMCFiles[index].ToString();
                        //Wenn es nicht "." oder "..", dann passen darstellen.
                        if (!(string.IsNullOrEmpty(tmpVar)))
                        {
                            // "." gets no row, ".." gets the back icon, a name without a dot gets
                            // a folder icon, and any other name gets a file icon. So a folder
                            // whose name contains a dot shows as a file, and a file without an
                            // extension shows as a folder.
                            switch (tmpVar)
                            {
                                case ".":
                                    break;
                                case "..":
                                    // The ".." row is what dataGridViewFiles_CellDoubleClick uses
                                    // to move one folder up.
                                    dataGridViewFiles.Rows[MMCControlCou].Cells[0].Value = Properties.Resources.db_previous;
                                    dataGridViewFiles.Rows[MMCControlCou].Cells[1].Value = tmpVar;
                                    MMCControlCou++;
                                    break;
                                default:
                                    if (!tmpVar.Contains("."))
                                    {
                                        dataGridViewFiles.Rows[MMCControlCou].Cells[0].Value = Properties.Resources.Folder_Closed;
                                        dataGridViewFiles.Rows[MMCControlCou].Cells[1].Value = tmpVar;
                                        MMCControlCou++;
                                    }
                                    else
                                    {
                                        dataGridViewFiles.Rows[MMCControlCou].Cells[0].Value = Properties.Resources.pme_file;
                                        dataGridViewFiles.Rows[MMCControlCou].Cells[1].Value = tmpVar;
                                        MMCControlCou++;
                                    }
                                    break;
                            }
                        }
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    // Stops the animation after the rows are filled.
                    FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                }

                // Trims the rows that were reserved for "." or empty names and never filled.
                dataGridViewFiles.RowCount = MMCControlCou;
                // Lets the grid repaint the new rows before the selection is reset.
                System.Windows.Forms.Application.DoEvents();

                // Clears the remembered rows and the grid's own highlight, so both agree on an
                // empty selection after every listing.
                SelectedIndexes.Clear();
                foreach (DataGridViewRow row in this.dataGridViewFiles.SelectedRows)
                    row.Selected = false;

                // Example: the names ".", "..", "DATA" and "A.TXT", with all four walked by the
                // loop, give 3 rows, and 3 is returned.
                return MMCControlCou;
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from the device call, returns 0. The grid keeps
                // whatever rows were written before the failure.
                return 0;
            }
        }


        /// <summary>
        /// The grid's own selection is not kept. Each released click toggles the clicked rows in
        /// SelectedIndexes, then the selection is rebuilt from that list. This way several rows can
        /// be picked without Ctrl.
        /// </summary>
        private void dataGridViewFiles_CellMouseUp(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Each row that the grid shows as selected at release flips its place in the list.
            // Example: with SelectedIndexes {2} and only row 5 selected at release, the list
            // becomes {2, 5}. A later release with only row 5 selected gives {2} again.
            foreach (DataGridViewRow row in this.dataGridViewFiles.SelectedRows)
            {
                if (this.SelectedIndexes.Contains(row.Index))
                {
                    this.SelectedIndexes.Remove(row.Index);
                }
                else
                {
                    this.SelectedIndexes.Add(row.Index);
                }
            }

            // The grid's own highlight is thrown away and rebuilt from the list, so the list is
            // the only record of what is picked.
            dataGridViewFiles.ClearSelection();

            if ((this.SelectedIndexes.Count == 0))
            {
                return;
            }

            // Every index in the list comes from the current rows, because ReadMMC clears the list
            // whenever it rebuilds them.
            foreach (int i in SelectedIndexes)
            {
                dataGridViewFiles.Rows[i].Selected = true;
            }
        }

        /// <summary>
        /// A mouse press lets the grid replace its selection with the clicked row. This re-applies
        /// the remembered rows so they stay highlighted until the release toggles them.
        /// </summary>
        private void dataGridViewFiles_CellMouseDown(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            //Restore all selected files
            if ((this.SelectedIndexes.Count == 0))
                return;

            // Same list as the release handler. Together the two handlers keep the picked rows
            // visible across a click.
            foreach (int i in SelectedIndexes)
            {
                dataGridViewFiles.Rows[i].Selected = true;
            }
        }

        /// <summary>
        /// Double-clicking a folder opens it and double-clicking ".." goes one level up. A
        /// double-click on a file row does nothing, because neither branch matches it.
        /// </summary>
        private void dataGridViewFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header reports row index -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            // On the card, a name without a dot is treated as a directory and one with a dot as a
            // file. ".." contains dots, so it skips this branch and is handled below.
            if (!((string)dataGridViewFiles.Rows[e.RowIndex].Cells[1].Value).Contains("."))
            {
                // mMMCPath always ends in "\*.*". The mask is stripped before the folder name is
                // appended and added back after. Example: "\MP85\*.*" plus PARSET gives
                // "\MP85\PARSET\*.*".
                mMMCPath = mMMCPath.Replace(@"\*.*", "");
                mMMCPath = mMMCPath + @"\" + (string)dataGridViewFiles.Rows[e.RowIndex].Cells[1].Value + @"\*.*";
                // ReadMMC clears the remembered card rows, because their indexes refer to the old
                // folder.
                ReadMMC(mMMCPath);
                return;
            }


            // Reached only for names with a dot. Of those, only ".." changes the folder.
            if ((string)dataGridViewFiles.Rows[e.RowIndex].Cells[1].Value == "..")
            {
                //verzeichnis nach oben setzen.
                string[] DirFolder;
                string tmpSrt;
                tmpSrt = mMMCPath;
                // Example: "\MP85\PARSET\*.*" splits into "", "MP85", "PARSET" and "*.*", which is
                // 4 parts, so the level up goes ahead.
                DirFolder = tmpSrt.Split('\\');
                // The root path "\MP85\*.*" splits into "", "MP85" and "*.*", which is 3 parts.
                // Fewer than 4 parts means the listing is already at the top, so it is only
                // re-read and never left.
                if (DirFolder.Length < 4)
                {
                    // At the card root the list is only re-read, so ".." never leaves "\MP85".
                    ReadMMC(mMMCPath);
                    return;
                }

                // Leaves the path without its mask, for example "\MP85\PARSET".
                mMMCPath = mMMCPath.Replace(@"\*.*", "");

                if (string.IsNullOrEmpty(mMMCPath))
                {
                    mMMCPath = @"\*.*";
                }
                else
                {
                    // Drops the last folder and re-appends the mask. Example: "\MP85\PARSET\*.*"
                    // becomes "\MP85\PARSET", then "\MP85\*.*".
                    mMMCPath = mMMCPath.Remove(mMMCPath.LastIndexOf(@"\")) + @"\*.*";
                }

                // Lists the parent folder. That also drops the old row picks.
                ReadMMC(mMMCPath);
            }
        }

        /// <summary>
        /// This method copys all selected files and directorys from the MMC to the PC.
        /// For copy all parameter files, navigate to this directory: /MP85/PARSET.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyToPC_Click(System.Object sender, System.EventArgs e)
        {
            // Refuses to start while another transfer holds the lock.
            if (!locked)
            {
                // The flag is set before any other step. Every later exit, normal or by exception,
                // clears it again.
                locked = true;
            }
            else
                return;
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The main form's busy animation runs for the whole copy.
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
                string MMCDir;
                // The folder part of the card path without the mask. Example: "\MP85\PARSET\*.*"
                // gives "\MP85\PARSET".
                MMCDir = mMMCPath.Remove(mMMCPath.LastIndexOf(@"\"));
                // Disables the tab control, so the other tab cannot start a second transfer
                // through its buttons.
                SetControlsToCopyState(true);
                // Saved before the change, so both the normal end and the catch block can put the
                // old value back.
                LastTimeoutInMS = TouchNavi.TimeoutInMs;
                // The previous value is stored above and restored when the copy ends or fails.
                TouchNavi.TimeoutInMs = -1;
                // Items are copied in the order they were picked, not in row order, because the
                // list only appends.
                foreach (int i in SelectedIndexes)
                {
                    // The ".." row is skipped even if it was picked.
                    if (!((string)dataGridViewFiles.Rows[i].Cells[1].Value == ".."))
                    {
                        // Same dot rule as ReadMMC: a name with a dot is copied as a single file
                        // into the PC folder shown in lbPCPath.
                        if (((string)dataGridViewFiles.Rows[i].Cells[1].Value).Contains("."))
                        {
                            //get files
                            CurrDeviceWorker.Device.ProcessFiles.MMC.GetFile(lbPCPath.Text, MMCDir + @"\" + (string)dataGridViewFiles.Rows[i].Cells[1].Value);
                            // Clearing the highlight marks the row as done while the copy goes on.
                            dataGridViewFiles.Rows[i].Selected = false;
                            // Keeps the row just copied in view. Math.Max stops a negative index
                            // when the first row is copied.
                            dataGridViewFiles.FirstDisplayedScrollingRowIndex = Math.Max(i - 1, 0);
                        }
                        else
                        {
                            //This is a directory
                            //Read out files of directory.
                            string tmpNewPCPath;
                            // The card folder gets a folder of the same name inside the current PC
                            // folder.
                            tmpNewPCPath = lbPCPath.Text + @"\" + (string)dataGridViewFiles.Rows[i].Cells[1].Value;
                            // CreateDirectory does not fail if the folder already exists, so
                            // copying the same folder again writes into it.
                            System.IO.Directory.CreateDirectory(tmpNewPCPath);
                            string[] MMCDirectory;
                            // Lists the card folder's entries with the same mask form that ReadMMC
                            // uses.
                            CurrDeviceWorker.Device.ProcessFiles.MMC.ListDirectory(MMCDir + @"\" + (string)dataGridViewFiles.Rows[i].Cells[1].Value + @"\*.*", out MMCDirectory);
                            for (var x = 0; x <= MMCDirectory.Length - 1; x++)
                            {
                                // Only one folder level is copied. Entries containing "..", names
                                // without a dot (subfolders) and names of one character or less
                                // (".") are skipped.
                                if (!(MMCDirectory[x].Contains("..") || !MMCDirectory[x].Contains(".") || MMCDirectory[x].Length <= 1))
                                {
                                    //Exchange file to hole folder (with createtime)
                                    CurrDeviceWorker.Device.ProcessFiles.MMC.GetFile(tmpNewPCPath, MMCDir + @"\" + (string)dataGridViewFiles.Rows[i].Cells[1].Value + @"\" + MMCDirectory[x]);
                                    
                                    //work-around for get createdate (Bug in MP85AToolkit)
                                     uint uintFileDate = CurrDeviceWorker.Device.Connection.ReadSDO(MMC.SDO_FILEDATE);
                                        // The stamp is read from the device right after this
                                        // entry's GetFile, and it is applied to the file just
                                        // copied.
                                        DateTime FileDate = getDateTimeFormSDO_FILEDATE(uintFileDate);
                                    // Only files copied from inside a folder get this creation
                                    // time. Single files copied above keep the creation time of
                                    // the copy.
                                    System.IO.File.SetCreationTime(tmpNewPCPath + @"\" + MMCDirectory[x], FileDate);
                                }
                            }
                            dataGridViewFiles.Rows[i].Selected = false;
                        }
                    }
                    // Lets the UI repaint and handle clicks between items. The locked flag turns
                    // away any copy button clicked meanwhile.
                    System.Windows.Forms.Application.DoEvents();
                    // Refreshes the PC listing after each item so new files show up during the
                    // run. This only rebuilds the PC grid, so the card indexes in SelectedIndexes
                    // stay valid.
                    ReadPC(lbPCPath.Text);
                }
                // Every picked row has been handled, so the picks are dropped.
                SelectedIndexes.Clear();
                ReadPC(lbPCPath.Text);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                // The lock, the tab state and the timeout are reset only after the final listing
                // is done.
                locked = false;
                SetControlsToCopyState(false);
                TouchNavi.TimeoutInMs = LastTimeoutInMS;

            }
            catch (System.Exception ex)
            {
                // Any failure leaves the remaining items uncopied. The lock, the timeout and the
                // tab state are reset here.
                locked = false;
                this.Enabled = true;
                TouchNavi.TimeoutInMs = LastTimeoutInMS;
                SetControlsToCopyState(false);
            }

        }

        /// <summary>
        /// Called with true when a transfer starts and with false at the normal end of every
        /// transfer.
        /// </summary>
        private void SetControlsToCopyState(bool CopyProcessRunning)
        {
            // Disables both tabs while a transfer runs, so neither the folders nor the selection
            // can change under it.
            tabControl2.Enabled = CopyProcessRunning ? false : true;
        }

        /// <summary>
        /// Unpacks a 32-bit file stamp in the packed DOS date/time layout. The high 16 bits carry
        /// the date and the low 16 bits the time, despite the local names. A month or day field of
        /// 0 makes the DateTime constructor throw ArgumentOutOfRangeException. In btnCopyToPC_Click
        /// that exception ends the whole copy in its catch block.
        /// </summary>
        private DateTime getDateTimeFormSDO_FILEDATE(uint FILEDATETIME)
        {
            // Dividing by 0x10000 keeps the upper 16 bits. The next line subtracts them back out,
            // which leaves the lower 16 bits.
            ushort TimeInt16 = (ushort)(FILEDATETIME / (uint)0x10000);
            // Example: 0x5A6E53D4 divided by 0x10000 gives 0x5A6E. Subtracting 0x5A6E0000 leaves
            // 0x53D4.
            ushort DateInt16 = (ushort)(FILEDATETIME - (TimeInt16 * 0x10000));
            // High word bits 9-15 are years since 1980, bits 5-8 the month, bits 0-4 the day. Low
            // word bits 11-15 are the hour, bits 5-10 the minute, bits 0-4 the seconds value taken
            // as is. Example: a high word of 0x5A6E splits into 45, 3 and 14 (year offset, month,
            // day). A low word of 0x53D4 splits into 10, 30 and 20.
            DateTime FileDate = new DateTime(1980 + ((TimeInt16 & 0xFE00) / 512), (TimeInt16 & 0x1E0) / 32, (TimeInt16 & 0x1F), (DateInt16 & 0xF800) / (2 * 1024), (DateInt16 & 0x7E0) / 32, (DateInt16 & 0x1F));
            // The result has no time zone kind. File.SetCreationTime treats such a value as local
            // time.
            return FileDate;
        }


        /// <summary>
        /// Opens the folder dialog at the saved PC folder. Only an OK answer changes the label, the
        /// setting and the grid.
        /// </summary>
        private void btnChooseDir_Click(System.Object sender, System.EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Properties.Settings.Default.PCBackupDir;
            // An empty description leaves the dialog without an explanatory text.
            folderBrowserDialog1.Description = "";
            folderBrowserDialog1.ShowNewFolderButton = true;
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lbPCPath.Text = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.PCBackupDir = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();
                // ReadPC saves the same path again and rebuilds the PC grid, which also drops its
                // remembered rows.
                ReadPC(lbPCPath.Text);
            }
        }

        /// <summary>
        /// Fills the PC grid with "..", then folders, then files, and stores the path as the new
        /// default folder. If the listing fails (missing or denied folder), the grid stays empty,
        /// the label and the setting keep their old value, and 0 is returned.
        /// </summary>
        private int ReadPC(string PCPath)
        {
            try
            {
                int index = 0;
                string[] PCDirInfo;
                string[] PCFilesInfo;

                // Empties the grid first, so a folder that fails to list leaves no stale rows
                // behind.
                dataGridViewPCFiles.RowCount = 0;

                // Only the top level is listed. Folders are opened one level at a time by
                // double-click.
                PCDirInfo = System.IO.Directory.GetDirectories(PCPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                PCFilesInfo = System.IO.Directory.GetFiles(PCPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                // The label changes only after both listings have succeeded.
                lbPCPath.Text = PCPath;

                try
                {
                    // Room for folders and files. The ".." row, if any, is added below.
                    dataGridViewPCFiles.RowCount = PCDirInfo.Length + PCFilesInfo.Length;
                }
                catch (System.Exception ex)
                {

                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // A drive root such as "C:\" gets no ".." row.
                if (!(PCPath.Length == 2 && PCPath.LastIndexOf(@"\") == 1))
                {
                    if (!(PCPath.Length == 3 && PCPath.LastIndexOf(@"\") == 2))
                    {
                        // Adds one row for "..". It takes index 0 and pushes the folders and files
                        // down.
                        this.dataGridViewPCFiles.RowCount += 1;
                        dataGridViewPCFiles.Rows[index].Cells[0].Value = Properties.Resources.db_previous;
                        dataGridViewPCFiles.Rows[index].Cells[1].Value = "..";

                        // The Tag, not the shown name, tells later handlers whether a row means
                        // up, folder or file.
                        dataGridViewPCFiles.Rows[index].Tag = "up";
                        index += 1;
                    }
                }

                // Example: a non-root folder with 2 subfolders and 3 files gives 6 rows: ".." at
                // 0, the folders at 1 and 2, and the files at 3 to 5.
                for (int i = 0; i < PCDirInfo.Length; i++)
                {
                    dataGridViewPCFiles.Rows[index].Cells[0].Value = global::Industriemonitor.Properties.Resources.Folder_Closed;
                    dataGridViewPCFiles.Rows[index].Cells[1].Value = System.IO.Path.GetFileName(PCDirInfo[i]);

                    dataGridViewPCFiles.Rows[index].Tag = "dir";
                    index += 1;
                }

                for (int i = 0; i < PCFilesInfo.Length; i++)
                {
                    // Unlike the card grid, the icon comes from whether the entry was found as a
                    // folder or as a file, not from its name.
                    dataGridViewPCFiles.Rows[index].Cells[0].Value = global::Industriemonitor.Properties.Resources.pme_file;
                    dataGridViewPCFiles.Rows[index].Cells[1].Value = System.IO.Path.GetFileName(PCFilesInfo[i]);

                    dataGridViewPCFiles.Rows[index].Tag = "file";
                    index += 1;
                }
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Each successful listing makes this folder the saved PC folder, so navigating
                // alone changes the setting.
                Properties.Settings.Default.PCBackupDir = PCPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();
                // Row indexes of the old listing are void after a rebuild.
                SelectedPCIndexes.Clear();

                foreach (DataGridViewRow row in this.dataGridViewPCFiles.SelectedRows)
                    row.Selected = false; return index;
            }
            catch (System.Exception ex)
            {
                // Any failure returns 0, with the grid empty and the label and setting unchanged.
                return 0;
            }
        }

        /// <summary>
        /// Like ReadPC, but it lists folders and only .xml files and has no ".." row. The path is
        /// stored as the backup folder setting.
        /// </summary>
        private int ReadBckpFlashDir(string PCPath)
        {
            try
            {
                int index = 0;
                string[] PCDirInfo;
                string[] PCFilesInfo;

                dataGridViewPCFlashFiles.RowCount = 0;

                PCDirInfo = System.IO.Directory.GetDirectories(PCPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                // Only .xml files are listed in this grid; subfolders are still shown.
                PCFilesInfo = System.IO.Directory.GetFiles(PCPath, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
                lbPCFlashPath.Text = PCPath;

                try
                {
                    // No ".." row is added, so this grid never moves up a folder.
                    dataGridViewPCFlashFiles.RowCount = PCDirInfo.Length + PCFilesInfo.Length;
                }
                catch (System.Exception ex)
                {

                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                for (int i = 0; i < PCDirInfo.Length; i++)
                {
                    // Rows get the same "dir" and "file" tags as in the PC grid, but no handler
                    // here reads them.
                    dataGridViewPCFlashFiles.Rows[index].Cells[0].Value = global::Industriemonitor.Properties.Resources.Folder_Closed;
                    dataGridViewPCFlashFiles.Rows[index].Cells[1].Value = System.IO.Path.GetFileName(PCDirInfo[i]);

                    dataGridViewPCFlashFiles.Rows[index].Tag = "dir";
                    index += 1;
                }

                for (int i = 0; i < PCFilesInfo.Length; i++)
                {
                    dataGridViewPCFlashFiles.Rows[index].Cells[0].Value = global::Industriemonitor.Properties.Resources.pme_file;
                    dataGridViewPCFlashFiles.Rows[index].Cells[1].Value = System.IO.Path.GetFileName(PCFilesInfo[i]);

                    dataGridViewPCFlashFiles.Rows[index].Tag = "file";
                    index += 1;
                }
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Each successful listing becomes the saved backup folder. The backup and restore
                // buttons read their folder from lbPCFlashPath.
                Properties.Settings.Default.FlashBackupDir = PCPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();
                // This is the PC grid's list from the first tab. The grid listed here keeps no
                // list of its own.
                SelectedPCIndexes.Clear();

                foreach (DataGridViewRow row in this.dataGridViewPCFlashFiles.SelectedRows)
                    row.Selected = false; return index;
            }
            catch (System.Exception ex)
            {
                // A failure returns 0 and leaves the grid empty.
                return 0;
            }
        }

        /// <summary>
        /// Navigates the PC grid by row Tag: "up" goes to the parent folder and "dir" opens the
        /// folder. "file" rows are ignored.
        /// </summary>
        private void dataGridViewPCFiles_CellDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A header double-click reports row -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            // The Tag is set by ReadPC for every row it fills, so this tells the row types apart
            // without looking at names.
            if ((string)dataGridViewPCFiles.Rows[e.RowIndex].Tag == "up")
            {
                //verzeichnis nach oben setzen. Z.B. "C:\Data" becomes "C:\", "/tmp/x" becomes "/tmp"; a root stays.
                lbPCPath.Text = Path.GetDirectoryName(lbPCPath.Text) ?? lbPCPath.Text;
                SelectedPCIndexes.Clear();
                // Rebuilding the grid makes the old picks void, so they are cleared first and
                // again inside ReadPC.
                ReadPC(lbPCPath.Text);
                return;
            }

            if ((string)dataGridViewPCFiles.Rows[e.RowIndex].Tag == "dir")
            {
                // A root like "C:\" already ends in a separator, so none is added.
                if (!(lbPCPath.Text.EndsWith(@"\")))
                {
                    // Example: "C:\Data" plus "Logs" gives "C:\Data\Logs".
                    lbPCPath.Text = lbPCPath.Text + @"\" + (string)dataGridViewPCFiles.Rows[e.RowIndex].Cells[1].Value;
                }
                else
                {
                    // Example: "C:\" plus "Data" gives "C:\Data".
                    lbPCPath.Text = lbPCPath.Text + (string)dataGridViewPCFiles.Rows[e.RowIndex].Cells[1].Value;
                }
                SelectedPCIndexes.Clear();
                ReadPC(lbPCPath.Text);
            }
        }

        /// <summary>
        /// Re-applies the remembered PC rows on press, in the same scheme as the card grid.
        /// </summary>
        private void dataGridViewPCFiles_CellMouseDown(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            //Restore all selected files
            if ((this.SelectedPCIndexes.Count == 0))
                return;

            foreach (int i in SelectedPCIndexes)
            {
                dataGridViewPCFiles.Rows[i].Selected = true;
            }

        }

        /// <summary>
        /// Toggles the PC rows selected at release in SelectedPCIndexes, then rebuilds the
        /// highlight from that list.
        /// </summary>
        private void dataGridViewPCFiles_CellMouseUp(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridViewPCFiles.SelectedRows)
            {
                if (this.SelectedPCIndexes.Contains(row.Index))
                {
                    this.SelectedPCIndexes.Remove(row.Index);
                }
                else
                {
                    this.SelectedPCIndexes.Add(row.Index);
                }
            }

            dataGridViewPCFiles.ClearSelection();

            if ((this.SelectedPCIndexes.Count == 0))
            {
                return;
            }

            foreach (int i in SelectedPCIndexes)
            {
                dataGridViewPCFiles.Rows[i].Selected = true;
            }
        }

        /// <summary>
        /// For each picked PC file whose name starts with "MP85P" and ends with ".BIN", loads it
        /// into the device and saves it as a binary parameter set on the card. The set number is
        /// read from the name. The designer code wires btnCopyToMMC_Click, not this method, to the
        /// button.
        /// </summary>
        private void btnCopyToMMC_Click_old(System.Object sender, System.EventArgs e)
        {
            string MMCDir = lbMMCPath.Text;
            string PCDir = lbPCPath.Text;
            // Keeps the trailing separator, for example "\MP85\*.*" gives "\MP85\".
            MMCDir = MMCDir.Replace("*.*", "");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Disables the whole form for the copy instead of using the locked flag.
            this.Enabled = false;
            foreach (int i in SelectedPCIndexes)
            {
                if ((string)dataGridViewPCFiles.Rows[i].Tag == "file")
                {
                    if (((string)dataGridViewPCFiles.Rows[i].Cells[1].Value).StartsWith("MP85P"))
                    {
                        if (((string)dataGridViewPCFiles.Rows[i].Cells[1].Value).EndsWith(".BIN"))
                        {
                            // The set number is taken from three characters after "MP85P".
                            // Example: "MP85P007.BIN" gives "007", which parses to 7.
                            CurrDeviceWorker.Device.RestoreFromFile(PCDir + "\\" + (string)dataGridViewPCFiles.Rows[i].Cells[1].Value, MP85.enFileFormat.BinaryHex);
                            CurrDeviceWorker.Device.ProcessFiles.MMC.SaveParametersetBinary(short.Parse(((string)dataGridViewPCFiles.Rows[i].Cells[1].Value).Substring(5, 3)));
                        }
                    }
                    // Re-reads the card listing after every file, so the card grid shows each new
                    // entry.
                    ReadMMC(lbMMCPath.Text);
                }
            }
            ReadMMC(lbMMCPath.Text);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.Enabled = true;
        }

        /// <summary>
        /// Sends each picked PC file to the current card folder. Folders and ".." are skipped,
        /// because only rows tagged "file" are sent.
        /// </summary>
        private void btnCopyToMMC_Click(System.Object sender, System.EventArgs e)
        {
            if (!locked)
            {
                // Set first, so a second click during the DoEvents calls below returns at once.
                locked = true;
            }
            else
                return;
            try
            {
                // The label holds the path last listed by ReadMMC, mask included.
                string MMCDir = lbMMCPath.Text;
                string PCDir = lbPCPath.Text;
                string tmpParaSetFileName = "";
                // Keeps the trailing separator. Example: "\MP85\PARSET\*.*" gives "\MP85\PARSET\".
                MMCDir = MMCDir.Replace("*.*", "");
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(true);
                // Unlike the other transfers, this one does not change the TouchNavi timeout.
                SetControlsToCopyState(true);
                // Files go in the order they were picked.
                foreach (int i in SelectedPCIndexes)
                {
                    //file                
                    if ((string)dataGridViewPCFiles.Rows[i].Tag == "file")
                    {                    
                            tmpParaSetFileName = PCDir + "\\" + (string)dataGridViewPCFiles.Rows[i].Cells[1].Value;
                            // Takes the target card folder and the full PC source path. The third
                            // argument is passed as null.
                            CurrDeviceWorker.Device.ProcessFiles.MMC.WriteFile(MMCDir, tmpParaSetFileName, null);
                            System.Windows.Forms.Application.DoEvents();
                            // Clearing the highlight marks the row as sent.
                            dataGridViewPCFiles.Rows[i].Selected = false;
                            // ReadMMC only rebuilds the card grid, so the PC indexes in
                            // SelectedPCIndexes stay valid during the loop.
                            ReadMMC(lbMMCPath.Text);
                            System.Windows.Forms.Application.DoEvents();
                    }
                }
                // A final listing shows the card folder after the last file.
                ReadMMC(lbMMCPath.Text);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                FormMainPanel.userControlMULTIMonitor1.ShowAnimation(false);
                // Drops both the highlight and the picks, so the next copy starts from nothing.
                dataGridViewPCFiles.ClearSelection();
                SelectedPCIndexes.Clear();
                SetControlsToCopyState(false);
                locked = false;
            }
            catch (Exception ex)
            {
                // Any failure ends the transfer and closes the whole form.
                locked = false;
                TouchKey.Visible = false;
                Close();
            }

        }

        /// <summary>
        /// Also runs on Escape, because the form uses this button as its CancelButton.
        /// </summary>
        private void buttonCancel_Click(System.Object sender, System.EventArgs e)
        {
            // While a transfer holds the lock, the user must confirm first. A Cancel answer keeps
            // the form open.
            if (locked)
            {
                // Warns in red that a transfer is still running and asks the user to confirm.
                FormQuestionDialog DIALOG_BACKUP = new FormQuestionDialog(Properties.Resources.DIALOG_BACKUP_RUNNING_TITLE, Properties.Resources.DIALOG_BACKUP_RUNNING_MESSAGE, Color.Red);
                DIALOG_BACKUP.ShowDialog();

                if (DIALOG_BACKUP.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }
            // The shared touch keyboard is hidden before the form closes.
            TouchKey.Visible = false;
            Close();

        }
        /// <summary>
        /// Also runs on Enter, because the form uses this button as its AcceptButton. It asks and
        /// closes the same way as Cancel.
        /// </summary>
        private void buttonOK_Click(System.Object sender, System.EventArgs e)
        {
            if (locked)
            {
                FormQuestionDialog DIALOG_BACKUP = new FormQuestionDialog(Properties.Resources.DIALOG_BACKUP_RUNNING_TITLE, Properties.Resources.DIALOG_BACKUP_RUNNING_MESSAGE, Color.Red);
                DIALOG_BACKUP.ShowDialog();

                if (DIALOG_BACKUP.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }
            TouchKey.Visible = false;
            Close();
        }

        private void buttonXHelp_Click(System.Object sender, System.EventArgs e)
        {
            // The main form shows the help for this form.
            FormMainPanel.ShowHelp(this);
        }

        /// <summary>
        /// Works like btnChooseDir_Click, but for the backup folder. ReadBckpFlashDir saves the
        /// path a second time.
        /// </summary>
        private void btnChooseBckpDir_Click(System.Object sender, System.EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Properties.Settings.Default.FlashBackupDir;
            folderBrowserDialog1.Description = "";
            folderBrowserDialog1.ShowNewFolderButton = true;
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lbPCFlashPath.Text = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.FlashBackupDir = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();
                ReadBckpFlashDir(lbPCFlashPath.Text);
            }
        }

        /// <summary>
        /// Re-applies the remembered set rows on press, in the same scheme as the file grids.
        /// </summary>
        private void dataGridViewFlashPS_CellMouseDown(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if ((this.SelectedIndexes2.Count == 0))
                return;

            foreach (int i in SelectedIndexes2)
            {
                dataGridViewFlashPS.Rows[i].Selected = true;
            }

        }

        /// <summary>
        /// Toggles each set row selected at release in SelectedIndexes2, then rebuilds the
        /// highlight from that list.
        /// </summary>
        private void dataGridViewFlashPS_CellMouseUp(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridViewFlashPS.SelectedRows)
            {
                if (this.SelectedIndexes2.Contains(row.Index))
                {
                    this.SelectedIndexes2.Remove(row.Index);
                }
                else
                {
                    this.SelectedIndexes2.Add(row.Index);
                }
            }

            dataGridViewFlashPS.ClearSelection();

            if ((this.SelectedIndexes2.Count == 0))
            {
                return;
            }

            foreach (int i in SelectedIndexes2)
            {
                dataGridViewFlashPS.Rows[i].Selected = true;
            }
        }

        /// <summary>
        /// Selects or clears every row of the set grid to match the check box.
        /// </summary>
        private void cbAllPS_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            bool psChecked = cbAllPS.Checked;
            // Rebuilds the remembered selection from scratch. Checking the box picks every row and
            // unchecking it leaves none.
            SelectedIndexes2.Clear();
            dataGridViewFlashPS.ClearSelection();
            for (int i = 0; i < dataGridViewFlashPS.RowCount; i++)
            {
                // Example: with the box checked in backup mode, all 31 rows are selected and
                // SelectedIndexes2 holds 0 to 30.
                dataGridViewFlashPS.Rows[i].Selected = psChecked;
                if (dataGridViewFlashPS.Rows[i].Selected)
                {
                    SelectedIndexes2.Add(dataGridViewFlashPS.Rows[i].Index);
                }

            }
        }

        /// <summary>
        /// This method copys all selected parameter sets from the Flash (PowerSetting) to xml files on the PC.
        /// For copy a backup of the parameter set, navigate to backup directory on the PC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyFlashToPC_Click(System.Object sender, System.EventArgs e)
        {
            string xmlFilePath = "";
            string selectedDir = "";
            ushort currentParameterset = 0;
            if (!locked)
            {
                // Set before the timeout change and the loop. Both the normal end and the catch
                // clear it.
                locked = true;
            }
            else
                return;
            try
            {
                SetControlsToCopyState(true);
                LastTimeoutInMS = TouchNavi.TimeoutInMs;
                TouchNavi.TimeoutInMs = -1;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Ensures a trailing separator. Example: "D:\Bkp" becomes "D:\Bkp\", which file
                // names are then appended to.
                if (lbPCFlashPath.Text.EndsWith(@"\"))
                {
                    selectedDir = lbPCFlashPath.Text;
                }
                else
                {
                    selectedDir = lbPCFlashPath.Text + @"\";
                }
                int progressCtr = 0;
                progressBar.Minimum = 0;
                // One step per selected row. The loop below walks the grid's Selected flags rather
                // than SelectedIndexes2.
                progressBar.Maximum = dataGridViewFlashPS.SelectedRows.Count;

                // Remembered because the loop loads each chosen set into the device. It is put
                // back after the loop.
                currentParameterset = CurrDeviceWorker.Device.CurrentParameterset;

                // Rows are walked in grid order, so the sets are saved from lowest to highest
                // number.
                for (int i = 0; i < dataGridViewFlashPS.Rows.Count; i++)
                {
                    if (dataGridViewFlashPS.Rows[i].Selected)
                    {
                        // In backup mode the grid always holds sets 1 to 31 in order, so row i is
                        // set i+1.
                        int iPS = i + 1;
                        progressCtr++;
                        // Scrolls the current set's row to the top of the grid.
                        dataGridViewFlashPS.FirstDisplayedScrollingRowIndex = i;
                        // The row is marked red while its set is transferred and set back to its
                        // former colour afterwards.
                        Color defaultSelectionBackColor = dataGridViewFlashPS.Rows[i].Cells[0].Style.SelectionBackColor;
                        dataGridViewFlashPS.Rows[i].Cells[0].Style.SelectionBackColor = Color.Red;
                        // Shows the set number and the target file name in the progress bar.
                        progressBar.Text = Properties.Resources.txt_COPYING_PS + iPS + Properties.Resources.txt_TO_PS + CurrDeviceWorker.Device.Connection.ID.ToString("000") + "_" + iPS.ToString("00") + ".xml";
                        progressBar.TextVisible = true;
                        progressBar.Value = progressCtr;
                        System.Windows.Forms.Application.DoEvents();
                        // Makes the set active in the device, so SaveToXML writes that set and not
                        // the one active before.
                        CurrDeviceWorker.Device.RestoreParameterSet((ushort)iPS);
                        // Example: device ID 5 and set 7 give "D:\Bkp\005_07.xml". An existing
                        // file of that name is passed to SaveToXML again.
                        xmlFilePath = selectedDir + CurrDeviceWorker.Device.Connection.ID.ToString("000") + "_" + iPS.ToString("00") + ".xml";
                        CurrDeviceWorker.Device.SaveToXML(xmlFilePath);
                        dataGridViewFlashPS.Rows[i].Cells[0].Style.SelectionBackColor = defaultSelectionBackColor;
                        // Re-lists the backup folder after each set, so every new file shows up at
                        // once.
                        ReadBckpFlashDir(selectedDir);
                        System.Windows.Forms.Application.DoEvents();

                    }
                }
                // Puts back the set that was active before the run. A value of 0 is not restored.
                if (currentParameterset > 0)
                    CurrDeviceWorker.Device.RestoreParameterSet(currentParameterset);
                progressBar.Text = "";
                progressBar.Value = progressBar.Minimum;
                // Clears the card grid's picks. The set grid's picks stay as they were.
                SelectedIndexes.Clear();
                ReadBckpFlashDir(selectedDir);
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                locked = false;
                SetControlsToCopyState(false);
                TouchNavi.TimeoutInMs = LastTimeoutInMS;

            }
            catch (System.Exception ex)
            {
                // A failed set ends the run: the set active before it is put back and the error
                // is shown.
                locked = false;
                this.Enabled = true;
                TouchNavi.TimeoutInMs = LastTimeoutInMS;
                SetControlsToCopyState(false);
                // Only this transfer shows the exception text to the user.
                MessageBox.Show(ex.Message);
                if (currentParameterset > 0)
                    CurrDeviceWorker.Device.RestoreParameterSet(currentParameterset);
            }

        }

        /// <summary>
        /// This method copys all selected files and directorys from the PC to the Flash (PowerSetting).
        /// For copy a backup of the parameter set, navigate to backup directory on the PC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyToFlash_Click(System.Object sender, System.EventArgs e)
        {
            string xmlFilePath = "";
            string selectedDir;
            Color defaultSelectionBackColor;
            ushort currentParameterset = 0;
            if (!locked)
            {
                locked = true;
            }
            else
                return;
            try
            {
                SetControlsToCopyState(true);
                LastTimeoutInMS = TouchNavi.TimeoutInMs;
                TouchNavi.TimeoutInMs = -1;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (lbPCFlashPath.Text.EndsWith(@"\"))
                {
                    selectedDir = lbPCFlashPath.Text;
                }
                else
                {
                    selectedDir = lbPCFlashPath.Text + @"\";
                }
                // Saved first, because each restore makes another set active in the device.
                currentParameterset = CurrDeviceWorker.Device.CurrentParameterset;
                int progressCtr = 0;
                progressBar.Minimum = 0;
                // One progress step per selected row, whether or not its file still exists.
                progressBar.Maximum = dataGridViewFlashPS.SelectedRows.Count;
                // Takes the default highlight colour from row 0. On an empty grid this throws, and
                // the catch below resets the lock, the timeout and the tab state.
                defaultSelectionBackColor = dataGridViewFlashPS.Rows[0].Cells[0].Style.SelectionBackColor;
                // Rows are walked in grid order, which in restore mode is rising set number.
                for (int i = 0; i < dataGridViewFlashPS.RowCount; i++)
                {
                    if (dataGridViewFlashPS.Rows[i].Selected)
                    {
                        // In restore mode the grid lists only sets that have a backup file, so the
                        // row index is not the set number. The number is taken from the cell text
                        // instead.
                        string sRow = (string)dataGridViewFlashPS.Rows[i].Cells[0].Value;
                        // Parses the cell text with the format provider IFP.DecimalPoint. Example:
                        // "7" gives 7, and the next line makes "07".
                        UInt16 iRow = System.Convert.ToUInt16(sRow, IFP.DecimalPoint);
                        sRow = iRow.ToString("00");
                        // Example: device ID 5 and set 7 give "005_07.xml". The name must match
                        // the one written by btnCopyFlashToPC_Click.
                        xmlFilePath = selectedDir + CurrDeviceWorker.Device.Connection.ID.ToString("000") + "_" + sRow + ".xml";
                        //Make sure there is a backup file for this power setting, othewise a
                        // xml exception will thrown
                        progressCtr++;
                        // Rows whose file has gone missing since the list was built are counted
                        // for progress but not written.
                        if (System.IO.File.Exists(xmlFilePath))
                        {
                            dataGridViewFlashPS.FirstDisplayedScrollingRowIndex = i;
                            dataGridViewFlashPS.Rows[i].Cells[0].Style.SelectionBackColor = Color.Red;
                            // Repaints at once so the red row shows while the device call blocks.
                            dataGridViewFlashPS.Refresh();
                            progressBar.Text = Properties.Resources.txt_COPYING_PS_FILE + CurrDeviceWorker.Device.Connection.ID.ToString("000") + "_" + sRow + ".xml" + Properties.Resources.txt_COPYING_TO_PS + iRow.ToString();
                            progressBar.TextVisible = true;
                            progressBar.Value = progressCtr;
                            System.Windows.Forms.Application.DoEvents();
                            // When the device is not connected, the row is still shown as
                            // processed but nothing is sent.
                            if (CurrDeviceWorker.Device.IsConnected)
                            {
                                // Loads the XML into the device first, then stores it in the slot
                                // given by the file name.
                                CurrDeviceWorker.Device.RestoreFromXML(xmlFilePath);
                                // Parses the same cell text again, so the slot always matches the
                                // number in the file name.
                                CurrDeviceWorker.Device.SaveParameterSet(System.Convert.ToUInt16(sRow, IFP.DecimalPoint));

                            }

                            // The colour read from row 0 before the loop is put back on each row.
                            dataGridViewFlashPS.Rows[i].Cells[0].Style.SelectionBackColor = defaultSelectionBackColor;
                            dataGridViewFlashPS.Refresh();
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
                // Puts back the set that was active before the restore. A value of 0 is not
                // restored.
                if (currentParameterset > 0)
                    CurrDeviceWorker.Device.RestoreParameterSet(currentParameterset);
                progressBar.Text = "";
                progressBar.Value = progressBar.Minimum;
                dataGridViewFlashPS.Refresh();
                System.Windows.Forms.Application.DoEvents();
                // The timeout, the lock and the tab state are reset only after the active set has
                // been put back.
                TouchNavi.TimeoutInMs = LastTimeoutInMS;
                locked = false;
                SetControlsToCopyState(false);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            }
            catch (System.Exception ex)
            {
                locked = false;
                this.Enabled = true;
                TouchNavi.TimeoutInMs = LastTimeoutInMS;
                SetControlsToCopyState(false);
            }

        }

        /// <summary>
        /// Switches to backup mode: enables the copy from the device and refills the grid with all
        /// sets.
        /// </summary>
        private void radioBackup_Click(System.Object sender, System.EventArgs e)
        {
            radioBackup.Checked = true;
            radioRestore.Checked = false;
            btnCopyToFlash.Enabled = false;
            btnCopyFlashToPC.Enabled = true;
            // Empties the grid before the full list is rebuilt.
            dataGridViewFlashPS.Rows.Clear();
            // Rebuilds the full 1 to 31 list, because restore mode may have shortened it.
            dataGridViewFlashPS.RowCount = (int)31;
            // Old picks point at rows of the other mode, so they are dropped. The check box keeps
            // its state.
            SelectedIndexes2.Clear();
            for (int index = 1; index <= dataGridViewFlashPS.RowCount; index++)
            {
                dataGridViewFlashPS.Rows[index - 1].Cells[0].Value = index.ToString();
            }

        }

        /// <summary>
        /// Switches to restore mode. The grid then lists only the sets that have a backup file for
        /// the connected device.
        /// </summary>
        private void radioRestore_Click(System.Object sender, System.EventArgs e)
        {
            string xmlFilePath = "";
            string selectedDir = "";
            // Starts at -1 so the first added row is index 0.
            int EntryCounter = -1;
            //Set Buttons Enabled/Disabled
            radioBackup.Checked = false;
            radioRestore.Checked = true;
            btnCopyToFlash.Enabled = true;
            // Only the copy to the device is enabled in this mode.
            btnCopyFlashToPC.Enabled = false;
            //ReadMMC flash backup directory
            if (lbPCFlashPath.Text.EndsWith(@"\"))
            {
                selectedDir = lbPCFlashPath.Text;
            }
            else
            {
                selectedDir = lbPCFlashPath.Text + @"\";
            }
            try
            {
                // The grid and the picks are emptied before the list of found files is built.
                dataGridViewFlashPS.Rows.Clear();
                SelectedIndexes2.Clear();
                // Lists only sets that have a backup file for the connected device's ID. Example:
                // with only 003_02.xml and 003_05.xml present, the rows read "2" and "5".
                for (int index = 1; index <= 31; index++)//see firmware define (ID=31)
                {
                    string i = index.ToString("00");
                    // Uses the same name pattern as btnCopyFlashToPC_Click, so only files written
                    // by a backup of this device ID are found.
                    xmlFilePath = selectedDir + CurrDeviceWorker.Device.Connection.ID.ToString("000") + "_" + i + ".xml";
                    //Make sure there is a backup file for this power setting, othewise a
                    // xml exception will thrown
                    if (System.IO.File.Exists(xmlFilePath))
                    {
                        // Appends one row. EntryCounter is its index, because the rows are added
                        // only here, after the grid was cleared.
                        dataGridViewFlashPS.Rows.Add();
                        EntryCounter++;
                        dataGridViewFlashPS.Rows[EntryCounter].Cells[0].Value = index.ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {
            }

        }

        private void radioRestore_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }
                
        private void dataGridViewPCFlashFiles_CellMouseUp(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // This grid only shows the backup folder. Any row picked is deselected again at once.
            for (int i=0; i<dataGridViewPCFlashFiles.RowCount;i++)
                dataGridViewPCFlashFiles.Rows[i].Selected = false;
        }

        /// <summary>
        /// Frees the container made in InitializeComponent, which the two tab items were created
        /// with.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the card and PC file grids with their path labels and copy buttons on
        /// the first tab, and the set grid, backup folder grid, mode radio buttons and progress bar
        /// on the second. It wires every grid and button handler. Sizes and texts come from the
        /// form's resources. The backup folder grid allows only one selected row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBackupRestore));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbMMCPath = new System.Windows.Forms.Label();
            this.lbPCPath = new System.Windows.Forms.Label();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCopyToPC = new DevComponents.DotNetBar.ButtonX();
            this.btnCopyToMMC = new DevComponents.DotNetBar.ButtonX();
            this.btnChooseDir = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewFiles = new System.Windows.Forms.DataGridView();
            this.ColumnType = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewPCFiles = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.radioRestore = new System.Windows.Forms.RadioButton();
            this.radioBackup = new System.Windows.Forms.RadioButton();
            this.cbAllPS = new System.Windows.Forms.CheckBox();
            this.dataGridViewFlashPS = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnChooseBckpDir = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewPCFlashFiles = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbPCFlashPath = new System.Windows.Forms.Label();
            this.btnCopyFlashToPC = new DevComponents.DotNetBar.ButtonX();
            this.btnCopyToFlash = new DevComponents.DotNetBar.ButtonX();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPCFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFlashPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPCFlashFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources._0197_report;
            this.panel1.Name = "panel1";
            // 
            // lbMMCPath
            // 
            this.lbMMCPath.BackColor = System.Drawing.Color.White;
            this.lbMMCPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbMMCPath, "lbMMCPath");
            this.lbMMCPath.Name = "lbMMCPath";
            // 
            // lbPCPath
            // 
            resources.ApplyResources(this.lbPCPath, "lbPCPath");
            this.lbPCPath.BackColor = System.Drawing.Color.White;
            this.lbPCPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPCPath.Name = "lbPCPath";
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
            // btnCopyToPC
            // 
            this.btnCopyToPC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCopyToPC, "btnCopyToPC");
            this.btnCopyToPC.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.btnCopyToPC.Name = "btnCopyToPC";
            this.btnCopyToPC.Tag = "0";
            this.btnCopyToPC.Click += new System.EventHandler(this.btnCopyToPC_Click);
            // 
            // btnCopyToMMC
            // 
            this.btnCopyToMMC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCopyToMMC, "btnCopyToMMC");
            this.btnCopyToMMC.Image = global::Industriemonitor.Properties.Resources._2041_arrow_left_blue;
            this.btnCopyToMMC.Name = "btnCopyToMMC";
            this.btnCopyToMMC.Tag = "0";
            this.btnCopyToMMC.Click += new System.EventHandler(this.btnCopyToMMC_Click);
            // 
            // btnChooseDir
            // 
            this.btnChooseDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChooseDir, "btnChooseDir");
            this.btnChooseDir.Image = global::Industriemonitor.Properties.Resources.Open;
            this.btnChooseDir.Name = "btnChooseDir";
            this.btnChooseDir.Click += new System.EventHandler(this.btnChooseDir_Click);
            // 
            // dataGridViewFiles
            // 
            this.dataGridViewFiles.AllowUserToAddRows = false;
            this.dataGridViewFiles.AllowUserToDeleteRows = false;
            this.dataGridViewFiles.AllowUserToResizeColumns = false;
            this.dataGridViewFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewFiles, "dataGridViewFiles");
            this.dataGridViewFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnType,
            this.ColumnName});
            this.dataGridViewFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewFiles.Name = "dataGridViewFiles";
            this.dataGridViewFiles.ReadOnly = true;
            this.dataGridViewFiles.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewFiles.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFiles.RowTemplate.Height = 34;
            this.dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiles.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFiles_CellMouseUp);
            this.dataGridViewFiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFiles_CellDoubleClick);
            this.dataGridViewFiles.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFiles_CellMouseDown);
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
            // dataGridViewPCFiles
            // 
            this.dataGridViewPCFiles.AllowUserToAddRows = false;
            this.dataGridViewPCFiles.AllowUserToDeleteRows = false;
            this.dataGridViewPCFiles.AllowUserToResizeColumns = false;
            this.dataGridViewPCFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewPCFiles, "dataGridViewPCFiles");
            this.dataGridViewPCFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPCFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewPCFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewPCFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPCFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn1});
            this.dataGridViewPCFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewPCFiles.Name = "dataGridViewPCFiles";
            this.dataGridViewPCFiles.ReadOnly = true;
            this.dataGridViewPCFiles.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewPCFiles.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPCFiles.RowTemplate.Height = 34;
            this.dataGridViewPCFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPCFiles.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPCFiles_CellMouseUp);
            this.dataGridViewPCFiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPCFiles_CellDoubleClick);
            this.dataGridViewPCFiles.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPCFiles_CellMouseDown);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Animate = false;
            this.tabControl2.BackColor = System.Drawing.Color.Transparent;
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem3);
            // 
            // tabControlPanel1
            // 
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Controls.Add(this.dataGridViewFiles);
            this.tabControlPanel1.Controls.Add(this.btnChooseDir);
            this.tabControlPanel1.Controls.Add(this.dataGridViewPCFiles);
            this.tabControlPanel1.Controls.Add(this.lbMMCPath);
            this.tabControlPanel1.Controls.Add(this.lbPCPath);
            this.tabControlPanel1.Controls.Add(this.btnCopyToPC);
            this.tabControlPanel1.Controls.Add(this.btnCopyToMMC);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel3
            // 
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Controls.Add(this.progressBar);
            this.tabControlPanel3.Controls.Add(this.radioRestore);
            this.tabControlPanel3.Controls.Add(this.radioBackup);
            this.tabControlPanel3.Controls.Add(this.cbAllPS);
            this.tabControlPanel3.Controls.Add(this.dataGridViewFlashPS);
            this.tabControlPanel3.Controls.Add(this.btnChooseBckpDir);
            this.tabControlPanel3.Controls.Add(this.dataGridViewPCFlashFiles);
            this.tabControlPanel3.Controls.Add(this.lbPCFlashPath);
            this.tabControlPanel3.Controls.Add(this.btnCopyFlashToPC);
            this.tabControlPanel3.Controls.Add(this.btnCopyToFlash);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // radioRestore
            // 
            resources.ApplyResources(this.radioRestore, "radioRestore");
            this.radioRestore.BackColor = System.Drawing.Color.Transparent;
            this.radioRestore.Name = "radioRestore";
            this.radioRestore.UseVisualStyleBackColor = false;
            this.radioRestore.Click += new System.EventHandler(this.radioRestore_Click);
            this.radioRestore.CheckedChanged += new System.EventHandler(this.radioRestore_CheckedChanged);
            // 
            // radioBackup
            // 
            resources.ApplyResources(this.radioBackup, "radioBackup");
            this.radioBackup.BackColor = System.Drawing.Color.Transparent;
            this.radioBackup.Checked = true;
            this.radioBackup.Name = "radioBackup";
            this.radioBackup.TabStop = true;
            this.radioBackup.UseVisualStyleBackColor = false;
            this.radioBackup.Click += new System.EventHandler(this.radioBackup_Click);
            // 
            // cbAllPS
            // 
            resources.ApplyResources(this.cbAllPS, "cbAllPS");
            this.cbAllPS.BackColor = System.Drawing.Color.Transparent;
            this.cbAllPS.Name = "cbAllPS";
            this.cbAllPS.UseVisualStyleBackColor = false;
            this.cbAllPS.CheckedChanged += new System.EventHandler(this.cbAllPS_CheckedChanged);
            // 
            // dataGridViewFlashPS
            // 
            this.dataGridViewFlashPS.AllowUserToAddRows = false;
            this.dataGridViewFlashPS.AllowUserToDeleteRows = false;
            this.dataGridViewFlashPS.AllowUserToResizeColumns = false;
            this.dataGridViewFlashPS.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewFlashPS, "dataGridViewFlashPS");
            this.dataGridViewFlashPS.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFlashPS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewFlashPS.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewFlashPS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFlashPS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.dataGridViewFlashPS.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewFlashPS.Name = "dataGridViewFlashPS";
            this.dataGridViewFlashPS.ReadOnly = true;
            this.dataGridViewFlashPS.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewFlashPS.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFlashPS.RowTemplate.Height = 34;
            this.dataGridViewFlashPS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFlashPS.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFlashPS_CellMouseUp);
            this.dataGridViewFlashPS.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFlashPS_CellMouseDown);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // btnChooseBckpDir
            // 
            this.btnChooseBckpDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChooseBckpDir, "btnChooseBckpDir");
            this.btnChooseBckpDir.Image = global::Industriemonitor.Properties.Resources.Open;
            this.btnChooseBckpDir.Name = "btnChooseBckpDir";
            this.btnChooseBckpDir.Click += new System.EventHandler(this.btnChooseBckpDir_Click);
            // 
            // dataGridViewPCFlashFiles
            // 
            this.dataGridViewPCFlashFiles.AllowUserToAddRows = false;
            this.dataGridViewPCFlashFiles.AllowUserToDeleteRows = false;
            this.dataGridViewPCFlashFiles.AllowUserToResizeColumns = false;
            this.dataGridViewPCFlashFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewPCFlashFiles, "dataGridViewPCFlashFiles");
            this.dataGridViewPCFlashFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPCFlashFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewPCFlashFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewPCFlashFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPCFlashFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn3,
            this.dataGridViewTextBoxColumn3});
            this.dataGridViewPCFlashFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewPCFlashFiles.MultiSelect = false;
            this.dataGridViewPCFlashFiles.Name = "dataGridViewPCFlashFiles";
            this.dataGridViewPCFlashFiles.ReadOnly = true;
            this.dataGridViewPCFlashFiles.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewPCFlashFiles.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewPCFlashFiles.RowTemplate.Height = 34;
            this.dataGridViewPCFlashFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPCFlashFiles.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPCFlashFiles_CellMouseUp);
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewImageColumn3, "dataGridViewImageColumn3");
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // lbPCFlashPath
            // 
            resources.ApplyResources(this.lbPCFlashPath, "lbPCFlashPath");
            this.lbPCFlashPath.BackColor = System.Drawing.Color.White;
            this.lbPCFlashPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPCFlashPath.Name = "lbPCFlashPath";
            // 
            // btnCopyFlashToPC
            // 
            this.btnCopyFlashToPC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCopyFlashToPC, "btnCopyFlashToPC");
            this.btnCopyFlashToPC.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.btnCopyFlashToPC.Name = "btnCopyFlashToPC";
            this.btnCopyFlashToPC.Tag = "0";
            this.btnCopyFlashToPC.Click += new System.EventHandler(this.btnCopyFlashToPC_Click);
            // 
            // btnCopyToFlash
            // 
            this.btnCopyToFlash.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCopyToFlash, "btnCopyToFlash");
            this.btnCopyToFlash.Image = global::Industriemonitor.Properties.Resources._2041_arrow_left_blue;
            this.btnCopyToFlash.Name = "btnCopyToFlash";
            this.btnCopyToFlash.Tag = "0";
            this.btnCopyToFlash.Click += new System.EventHandler(this.btnCopyToFlash_Click);
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.ForeColor = System.Drawing.Color.Blue;
            this.progressBar.Name = "progressBar";
            // 
            // FormBackupRestore
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Name = "FormBackupRestore";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPCFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFlashPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPCFlashFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
