/*
 * Shows the files in MP85File.C85Files in a tool window with a three-column spread: an active
 * mark, a status cell (visibility image and curve color) and the file name. Window size, location,
 * state and column widths are restored from Settings on load and saved again when the form closes.
 * Each row's Tag holds its file's Idx, which is how clicks and menu actions find the MP85File they
 * change. A right click builds a context menu whose items go through popup into SetCurveProp.
 * SetCurveProp changes the files through the DoSet helpers, which keep the shared static counters
 * NoOfActiveMP85Files and NoOfVisibleMP85Files in step. It then recalculates the mean graph,
 * updates the other forms and raises UpdateFrmMainMenu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using EasyTeach.Properties;
using System.Resources;
using Application = System.Windows.Forms.Application;

namespace EasyTeach
{
    /// <summary>
    /// UI module. List of MP85-files captured currently or opened in EasyTeach.
    /// </summary>
    
    public partial class frmFileList : Form
    {
        private const String mClassName = "frmFileList";

        /// <summary>
        /// The enum values are the column indexes Active = 0, Status = 1 and FileName = 2, so the
        /// order here fixes the order of the spread's columns and of the saved width list.
        /// </summary>
        private enum mSpCol { Active, Status, FileName};

        /// <summary>
        /// Raised to update the menu of the main form.
        /// </summary>

        public static event FrmMainUpdateMenuEventHandler UpdateFrmMainMenu;

        /// <summary>
        /// A new menu is built on every right click and attached as the form's ContextMenuStrip.
        /// Mouse down and each finished menu action reset that property to null.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip popUpMenu;
        /// <summary>
        /// This is the cell under the pointer at the last mouse down. SetCurveProp uses its Row
        /// when nothing is selected in the sheet.
        /// </summary>
        private FarPoint.Win.Spread.Model.CellRange MouseDownCell;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmFileList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// UI dialog forms closing event handler. Save settings.
        /// </summary>
        private void frmFileList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Joins the column widths with semicolons and no trailing separator, so widths 40, 54
            // and 159 are saved as "40;54;159" for InitSpread to split again.
            string colWidth = string.Empty;

            for (int i = 0; i < fpSpread1.Sheets[0].ColumnCount; i++)
            {
                if (i < fpSpread1.Sheets[0].ColumnCount-1)
                    colWidth = colWidth + fpSpread1.Sheets[0].Columns[i].Width.ToString() + ";";
                else
                    colWidth = colWidth + fpSpread1.Sheets[0].Columns[i].Width.ToString();
            }

            // With zero columns the string stays empty and the saved widths from an earlier
            // session are kept.
            if (colWidth.Length > 0) Settings.Default.frmFileListColWidth = colWidth;
            Settings.Default.frmFileListState = this.WindowState;
            Settings.Default.frmFileListSize = this.Size;
            Settings.Default.frmFileListLocation = this.Location;
            // The settings are persisted here, so widths and geometry only survive if the form
            // closes normally through FormClosing.
            Settings.Default.Save();
        }

        /// <summary>
        /// UI dialog Page Load event handler.
        /// </summary>
        private void frmFileList_Load(object sender, EventArgs e)
        {
            this.Text = Resources.frmFileList_Text;
            // Geometry is restored before InitSpread, which sets the three columns that UpdateForm
            // then fills.
            this.Size = Settings.Default.frmFileListSize;
            this.Location = Settings.Default.frmFileListLocation;
            this.WindowState = Settings.Default.frmFileListState;
            InitSpread();
            UpdateForm();
        }

        /// <summary>
        /// Initialization of the UI spread.
        /// </summary>
        private void InitSpread()
        {
            try
            {
                // The saved width string is read first. An empty setting splits into a single
                // element, which is fewer than three, so the default widths are used.
                string[] s = Settings.Default.frmFileListColWidth.Split(';');
                fpSpread1.ScrollBarMaxAlign = true;
                fpSpread1.ScrollBarShowMax = true;
                fpSpread1.ScrollTipPolicy = ScrollTipPolicy.Horizontal;

                fpSpread1.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
                fpSpread1.Sheets[0].RowHeaderVisible = false;
                // The column count is fixed at three here, before the widths are applied, so the
                // length check below compares against 3.
                fpSpread1.Sheets[0].ColumnCount = 3;

                if (s.Length >= fpSpread1.Sheets[0].ColumnCount)
                {
                    // Convert.ToSingle parses with the current culture. A part that does not parse
                    // throws into the catch, so the headers and cell types set below are then
                    // never applied.
                    fpSpread1.Sheets[0].Columns[(int)mSpCol.Active].Width = Convert.ToSingle(s[0]);
                    fpSpread1.Sheets[0].Columns[(int)mSpCol.Status].Width = Convert.ToSingle(s[1]);
                    fpSpread1.Sheets[0].Columns[(int)mSpCol.FileName].Width = Convert.ToSingle(s[2]);
                }
                else
                {
                    // These are the default widths in the order Active, Status, FileName, used
                    // when fewer than three saved values exist.
                    fpSpread1.Sheets[0].Columns[(int)mSpCol.Active].Width = 40;
                    fpSpread1.Sheets[0].Columns[(int)mSpCol.Status].Width = 54;
                    fpSpread1.Sheets[0].Columns[(int)mSpCol.FileName].Width = 159;
                }

                fpSpread1.Sheets[0].ColumnHeader.Cells[0, (int)mSpCol.Active].Text = Resources.frmFileList_SpHeaderCol_Active;
                fpSpread1.Sheets[0].ColumnHeader.Cells[0, (int)mSpCol.FileName].Text = Resources.frmFileList_SpHeaderCol_File;
                fpSpread1.Sheets[0].ColumnHeader.Cells[0, (int)mSpCol.Status].Text = Resources.frmFileList_SpHeaderCol_Status;


                CheckBoxCellType cbct = new CheckBoxCellType();
                cbct.ThreeState = false;

                TextCellType tct = new TextCellType();
                ImageCellType ict = new ImageCellType();

                // The Active column shows an image (the checkmark) rather than a checkbox, and the
                // Status column below uses the same image cell type.
                fpSpread1.Sheets[0].Columns[(int)mSpCol.Active].CellType = ict;
                fpSpread1.Sheets[0].Columns[(int)mSpCol.Active].HorizontalAlignment = CellHorizontalAlignment.Center;

                fpSpread1.Sheets[0].Columns[(int)mSpCol.FileName].CellType = tct;
                fpSpread1.Sheets[0].Columns[(int)mSpCol.FileName].HorizontalAlignment = CellHorizontalAlignment.Left;
                fpSpread1.Sheets[0].Columns[(int)mSpCol.FileName].VerticalAlignment = CellVerticalAlignment.Center;
                // File names are locked so they cannot be edited in place.
                fpSpread1.Sheets[0].Columns[(int)mSpCol.FileName].Locked = true;

                fpSpread1.Sheets[0].Columns[(int)mSpCol.Status].CellType = ict;
                fpSpread1.Sheets[0].Columns[(int)mSpCol.Status].HorizontalAlignment = CellHorizontalAlignment.Center;
                fpSpread1.Sheets[0].Columns[(int)mSpCol.Status].VerticalAlignment = CellVerticalAlignment.Center;
             }
            catch (Exception Ex)
            {
                string SMsg = "frmFileList" + "\r\n" + "InitSpread" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(SMsg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Read MP85 file data in the UI spread module.
        /// </summary>
        private void SetDataToSpread()
        {
            string s;
            string[] s2;
            int r;

            try
            {
                // The rows are removed and recreated from C85Files on every call, so any cell
                // state from a previous build, such as a status image, does not carry over.
                if (fpSpread1.Sheets[0].RowCount > 0)
                    fpSpread1.Sheets[0].RemoveRows(0, fpSpread1.Sheets[0].RowCount);

                fpSpread1.Sheets[0].RowCount = MP85File.C85Files.Count;

                r = 0;
                foreach (MP85File file in MP85File.C85Files)
                {
                    s = file.FileName;
                    // Only the text after the last backslash is shown, so "C:\data\run1.mp85"
                    // becomes "run1.mp85". A name without a backslash is shown whole.
                    s2 = s.Split('\\');

                    // ActiveFlag 1 shows the checkmark (image index 2). Any other value, including
                    // 2, shows a blank.
                    if (file.ActiveFlag == 1)
                        fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Active].Value = this.imageList1.Images[2];
                    else
                        fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Active].Value = " ";

                    // Image index 0 marks a visible curve, and the status cell's back color shows
                    // the curve color.
                    if (file.Graph_Visible > 0)
                        fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Status].Value = this.imageList1.Images[0];
                    fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Status].BackColor = file.Graph_SubsetColor;

                    fpSpread1.Sheets[0].Cells[r, (int)mSpCol.FileName].Text = s2[s2.GetUpperBound(0)].ToString();
                    // The Tag stores the file's Idx as text. The click handler and SetCurveProp
                    // convert it back with Convert.ToInt32 to find the matching MP85File.
                    fpSpread1.Sheets[0].Rows[r].Tag = file.Idx.ToString();

                    // A file with ActiveFlag 2 gets a locked, MistyRose row with no curve color.
                    // SetCurveProp skips locked rows for color and visibility changes, and
                    // DoSetActiveFlag never changes flag 2.
                    if (file.ActiveFlag == 2)
                    {
                        fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Status].ResetBackColor();
                        fpSpread1.Sheets[0].Rows[r].Locked = true;
                        fpSpread1.Sheets[0].Rows[r].BackColor = Color.MistyRose;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Rows[r].ResetBackColor();
                    }

                    r++;
                }
            }
            catch (Exception Ex)
            {
                string SMsg = "frmFileList" + "\r\n" + "SetDataToSpread" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(SMsg, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Spread event handler. Set active flag.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                int fid;
                FarPoint.Win.FpCheckBox cb = e.EditingControl as FarPoint.Win.FpCheckBox;
                if (null == cb)
                    return;
                // The row's Tag gives the file's Idx, which is passed to DoSetActiveFlag together
                // with the new checkbox state as 1 or 0.
                fid = Convert.ToInt32(fpSpread1.Sheets[0].Rows[e.Row].Tag);

                if (cb.Checked)
                    DoSetActiveFlag(fid, 1);
                else
                    DoSetActiveFlag(fid, 0);

                // The form is repainted and pending messages are handled before the mean-graph
                // recalculation and the updates of the other forms and the main menu run.
                this.Refresh();
                Application.DoEvents();

                Analysis.CalcMeanGraph();
                Globals.UpdateForms(1);
                UpdateFrmMainMenu();
            }
            catch (Exception Ex)
            {
                string SMsg = "frmFileList" + "\r\n" + "fpSpread1_ButtonClicked" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(SMsg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Access to MP85File class. Update UI spread module containing all active MP85-files.
        /// </summary>
        public void UpdateForm()
        {
            try 
            {
                SetDataToSpread();
                // The Active column is locked if the evaluation mode is 1 with a stat window set,
                // if window mode is on, or if a tolerance band is set. Otherwise it is unlocked.
                // popupOpen reads this lock to disable the first two menu items.
                if (Analysis.AuswModus == 1 && Analysis.IsStatFensterSet)
                    this.LockColActive(true);
                else if (Analysis.IsFensterMode == true)
                    this.LockColActive(true);
                else if (Analysis.TolBandSetFlag == true)
                    this.LockColActive(true);
                else
                    this.LockColActive(false);
            }
            catch (Exception Ex)
            {
                string SMsg = "frmFileList" + "\r\n" + "UpdateForm" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(SMsg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void frmFileList_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void frmFileList_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Locks or unlocks the whole Active column. No other state is involved, and the lock is
        /// read back through Columns[Active].Locked.
        /// </summary>
        private void LockColActive(bool Modus)
        {
            if (Modus == true)
                fpSpread1.Sheets[0].Columns[(int)mSpCol.Active].Locked = true;
            else
                fpSpread1.Sheets[0].Columns[(int)mSpCol.Active].Locked = false;
        }

        /// <summary>
        /// iPropNr picks the property (0 active, 1 curve color, 2 curve visibility). iMode is the
        /// new value, 0 or 1, and CurveColor is used only when iPropNr is 1. Every selected range
        /// is processed; with no selection, only the row of the last mouse-down cell is.
        /// </summary>
        private void SetCurveProp(int iPropNr, int iMode, Color CurveColor)
        {
            int fid;
            int row;
            int cy = 0;

            int cx = 0;
            FarPoint.Win.Spread.Model.CellRange CR;

            try
            {

                if (fpSpread1.Sheets[0].SelectionCount > 0)
                {

                    for (int n = 0; n < fpSpread1.Sheets[0].SelectionCount; n++)
                    {
                        CR = fpSpread1.ActiveSheet.GetSelection(n);
                        // A range whose Row and RowCount are both negative is treated as covering
                        // every row, starting at row 0.
                        if (CR.Row < 0 && CR.RowCount < 0)
                        {
                            cx = 0;
                            cy = fpSpread1.Sheets[0].RowCount;
                        }
                        else
                        {
                            cx = CR.Row;
                            // Otherwise the range's own rows are used. For example, Row 2 with
                            // RowCount 3 makes the loop visit rows 2, 3 and 4.
                            cy = CR.RowCount;
                        }

                        for (int r = cx; r < (cx + cy); r++)
                        {
                            {
                                fid = Convert.ToInt32(fpSpread1.Sheets[0].Rows[r].Tag);

                                if (iPropNr == 0) //Active
                                {
                                    if (iMode == 1 || iPropNr == 0)
                                    {
                                        // DoSetActiveFlag changes only files whose flag is 0 or 1.
                                        // The cell image is set from iMode either way.
                                        DoSetActiveFlag(fid, iMode);
                                        if (iMode == 1)
                                            fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Active].Value = imageList1.Images[2];
                                        else
                                            fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Active].Value = " ";
                                    }
                                }
                                else if (iPropNr == 1) //Curve Color
                                {
                                    // Locked rows, those with ActiveFlag 2, keep their color.
                                    if (!(fpSpread1.Sheets[0].Rows[r].Locked))
                                    {
                                        DoSetSubsetColor(fid, CurveColor);
                                        fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Status].BackColor = CurveColor;
                                    }
                                }
                                else if (iPropNr == 2) // Show or hide Curve
                                {
                                    if (!(fpSpread1.Sheets[0].Rows[r].Locked))
                                    {
                                        // A nonzero result, meaning the last visible curve would
                                        // be hidden or an error occurred, stops the remaining rows
                                        // of this range and leaves this cell unchanged. Later
                                        // ranges are still processed.
                                        if (DoSetGraphVisibleFlag(fid, iMode) != 0)
                                            break;
                                        if (iMode == 0)
                                            fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Status].Value = "";
                                        else
                                            fpSpread1.Sheets[0].Cells[r, (int)mSpCol.Status].Value = imageList1.Images[0];
                                    }
                                }

                            }
                        }
                    }
                    // The repaint, recalculation and update calls run once after all ranges, not
                    // once per row.
                    this.Refresh();
                    Application.DoEvents();

                    Analysis.CalcMeanGraph();
                    Globals.UpdateForms(1);
                    UpdateFrmMainMenu();
                }
                else
                {

                    // With no selection, the row comes from the cell recorded in
                    // fpSpread1_MouseDown.
                    row = MouseDownCell.Row;

                    fid = Convert.ToInt32(fpSpread1.Sheets[0].Rows[row].Tag);

                    if (iPropNr == 0) //Active
                    {
                        if (iMode == 1 || iPropNr == 0)
                        {
                            DoSetActiveFlag(fid, iMode);
                            if (iMode == 1)
                                fpSpread1.Sheets[0].Cells[row, (int)mSpCol.Active].Value = imageList1.Images[2];
                            else
                                fpSpread1.Sheets[0].Cells[row, (int)mSpCol.Active].Value = " ";
                        }
                    }
                    else if (iPropNr == 1) //Curve Color
                    {
                        if (!(fpSpread1.Sheets[0].Rows[row].Locked))
                        {
                            DoSetSubsetColor(fid, CurveColor);
                            fpSpread1.Sheets[0].Cells[row, (int)mSpCol.Status].BackColor = CurveColor;
                        }
                    }
                    else if (iPropNr == 2) // Show or hide Curve
                    {
                        if (!(fpSpread1.Sheets[0].Rows[row].Locked))
                        {
                            // The status image changes only when the visibility change succeeded,
                            // so it stays on a curve that could not be hidden.
                            if (DoSetGraphVisibleFlag(fid, iMode) == 0)
                            {
                                if (iMode == 0)
                                    fpSpread1.Sheets[0].Cells[row, (int)mSpCol.Status].Value = "";
                                else
                                    fpSpread1.Sheets[0].Cells[row, (int)mSpCol.Status].Value = imageList1.Images[0];
                            }
                        }
                    }
                    this.Refresh();
                    Application.DoEvents();

                    Analysis.CalcMeanGraph();
                    Globals.UpdateForms(1);
                    UpdateFrmMainMenu();
                }
            }
            catch (Exception Ex)
            {
                string SMsg = "frmFileList" + "\r\n" + "SetCurveProp" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(SMsg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Finds the first file whose Idx equals Fid and sets its ActiveFlag. It only moves between
        /// 0 and 1, and NoOfActiveMP85Files changes by one only when the flag actually changes.
        /// Setting 1 on a file already at 1 leaves the count as it is. A missing Fid does nothing.
        /// </summary>
        private void DoSetActiveFlag(int Fid, int iMode)
        {
            string s;
            try
            {
                foreach (MP85File file in MP85File.C85Files)
                {
                    if (file.Idx == Fid)
                    {
                        if ((file.ActiveFlag == 1 || file.ActiveFlag == 0) &&
                            file.ActiveFlag != iMode)
                        {
                            // The counter is adjusted only inside this check, so it cannot be
                            // counted twice for a file whose flag is already at the requested
                            // value.
                            file.ActiveFlag = iMode;
                            if (iMode == 1)
                                MP85File.NoOfActiveMP85Files++;
                            else if (iMode == 0)
                                MP85File.NoOfActiveMP85Files--;
                        }
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                s = "frmFileList" + "\r\n" + "DoSetActiveFlag" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(s, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sets the curve color of the first file whose Idx matches. Files with no match are left
        /// unchanged without any message.
        /// </summary>
        private void DoSetSubsetColor(int Fid, Color SubsetColor)
        {
            string s;
            try
            {
                foreach (MP85File file in MP85File.C85Files)
                {
                    if (file.Idx == Fid)
                    {
                        file.Graph_SubsetColor = SubsetColor;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                s = "frmFileList" + "\r\n" + "DoSetActiveFlag" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(s, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); 
            }
        }

        /// <summary>
        /// Returns 0 when the change is made, when it is not needed, or when no file with flag 0 or
        /// 1 matches. It returns 1 when hiding would leave no visible curve, and -1 after an
        /// exception.
        /// </summary>
        private int DoSetGraphVisibleFlag(int Fid, int iMode)
        {
            int iRet = 0;
            string s;
            try
            {
                foreach (MP85File file in MP85File.C85Files)
                {
                    if (file.Idx == Fid)
                    {
                        if (file.ActiveFlag == 1 ||
                            file.ActiveFlag == 0)
                        {
                            if (iMode == 0 && 
                                file.Graph_Visible == 1)
                            {
                                // At least one curve must stay visible. With a visible count of 2,
                                // hiding one leaves 1. A further hide then returns 1 and leaves
                                // that curve shown.
                                if (MP85File.NoOfVisibleMP85Files < 2)
                                    return (1);
                                else
                                    MP85File.NoOfVisibleMP85Files--;
                            }
                            else if (iMode == 1 &&
                                file.Graph_Visible == 0)
                                MP85File.NoOfVisibleMP85Files++;
                            // When iMode equals the current value, neither branch above changes
                            // the counter, so the assignment only rewrites the same value.
                            file.Graph_Visible = iMode;
                            break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                s = "frmFileList" + "\r\n" + "DoSetGraphVisibleFlag" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(s, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                iRet = -1;
            }
            return (iRet);
        }

        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            // Any menu from the previous click is detached first, so a left click leaves no stale
            // menu attached.
            this.ContextMenuStrip = null;
            // The cell under the pointer is looked up in viewport 0,0 and stored for
            // SetCurveProp's no-selection path.
            MouseDownCell = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);

            if (e.Button == MouseButtons.Right)
            {
                popupOpen();
            }
        }

        private void popupOpen()
        {
            ToolStripMenuItem op;
            ToolStripSeparator opSeparator;

            // With no files loaded, no menu is built and ContextMenuStrip stays null from the
            // mouse-down handler.
            if (MP85File.C85Files.Count == 0)
            {
                return;
            }

            try
            {
                popUpMenu = new ContextMenuStrip();
                op = new ToolStripMenuItem(Resources.frmFileList_miSetActive, null, new EventHandler(popup));
                popUpMenu.Items.Add(op);
                // Each item's Name is the key that popup switches on, so names here and case
                // labels there must match.
                op.Name = "SetActive";

                op = new ToolStripMenuItem(Resources.frmFileList_miSetInactive, null, new EventHandler(popup));
                popUpMenu.Items.Add(op);
                op.Name = "SetInactive";

                opSeparator = new ToolStripSeparator();
                popUpMenu.Items.Add(opSeparator);

                op = new ToolStripMenuItem(Resources.frmFileList_miSetCurveColor, null, new EventHandler(popup));
                popUpMenu.Items.Add(op);
                op.Name = "SetCurveColor";

                op = new ToolStripMenuItem(Resources.frmFileList_miShowCurve, null, new EventHandler(popup));
                popUpMenu.Items.Add(op);
                op.Name = "ShowCurve";

                op = new ToolStripMenuItem(Resources.frmFileList_miHideCurve, null, new EventHandler(popup));
                popUpMenu.Items.Add(op);
                op.Name = "HideCurve";

                // Items 0 and 1 are SetActive and SetInactive. They depend on the add order above
                // and are disabled while UpdateForm has locked the Active column.
                if (fpSpread1.Sheets[0].Columns[(int)mSpCol.Active].Locked)
                {
                    popUpMenu.Items[0].Enabled = false;
                    popUpMenu.Items[1].Enabled = false;
                }
                else
                {
                    popUpMenu.Items[0].Enabled = true;
                    popUpMenu.Items[1].Enabled = true;
                }
                this.ContextMenuStrip = popUpMenu;
            }
            catch (Exception Ex)
            {
                this.ContextMenuStrip = null;
                string SMsg = "frmFileList" + "\r\n" + "popupOpen" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(SMsg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void popup(object sender, EventArgs e)
        {
            ToolStripMenuItem op;
            ColorDialog colorDialog;
            string s;
            
            try 
            {
                op = (ToolStripMenuItem)sender;

                switch (op.Name)
                {
                    // The menu items map to SetCurveProp arguments: active uses property 0, color
                    // uses property 1 with mode 0, and visibility uses property 2. Mode 1 means
                    // set or show, and mode 0 means unset or hide.
                    case "SetActive": SetCurveProp(0, 1, Color.Empty); break;
                    case "SetInactive": SetCurveProp(0, 0, Color.Empty); break;
                    case "SetCurveColor":
                        colorDialog = new ColorDialog();
                        colorDialog.AllowFullOpen = false;
                        colorDialog.ShowHelp = true;
                        // Cancelling the color dialog leaves every curve color unchanged.
                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            SetCurveProp(1, 0, colorDialog.Color);
                        }
                        break;
                    case "ShowCurve": SetCurveProp(2, 1, Color.Empty); break;
                    case "HideCurve": SetCurveProp(2, 0, Color.Empty); break;
                }
                // The menu is detached after the action so the next right click builds a new one.
                this.ContextMenuStrip = null;
            }
            catch (Exception Ex)
            {
                this.ContextMenuStrip = null;
                s = "frmFileList" + "\r\n" + "popup" + " \r\n\r\n" + Ex.Message;
                MessageBox.Show(s, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
