/*
 * Shows the loaded curves and the evaluation results as two read-only grids on tabs. UpdateForm
 * rebuilds both. FillPoints copies MP85File.C85Files into mFiles and sizes a virtual-mode grid,
 * whose cells Points_CellValueNeeded then produces on demand from that copy. FillEvaluation fills
 * the second grid with rows from ReportTable, choosing window or band rows by Analysis.AuswModus.
 * ReportTable turns Analysis state into header arrays and object rows, printing numbers with three
 * decimals in the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EasyTeach
{
    /// <summary>
    /// Table of the measured values (MDI child): tab "Points" lists the points of every loaded
    /// curve (x and y column per curve, as shifted by the reference point), tab "Evaluation" the
    /// statistics of the 9 windows or, in tolerance band mode, the band's base points.
    /// </summary>
    public class frmMeasData : Form
    {
        private readonly DataGridView mPoints = new DataGridView();
        private readonly DataGridView mEval = new DataGridView();
        /// <summary>
        /// Copy of the file list taken by the last FillPoints; the cell callback reads from it, so
        /// column indices match the columns built at that time.
        /// </summary>
        private readonly List<MP85File> mFiles = new List<MP85File>();

        public frmMeasData()
        {
            this.Text = "Measured values";
            this.Name = "frmMeasData";
            this.Size = new Size(640, 420);

            SetupGrid(mPoints);
            // In virtual mode the grid stores no values and asks for each visible cell through
            // CellValueNeeded, so long curves need no rows filled here.
            mPoints.VirtualMode = true;
            mPoints.CellValueNeeded += Points_CellValueNeeded;
            SetupGrid(mEval);

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            TabPage pointsPage = new TabPage("Points");
            pointsPage.Controls.Add(mPoints);
            TabPage evalPage = new TabPage("Evaluation");
            evalPage.Controls.Add(mEval);
            tabs.TabPages.Add(pointsPage);
            tabs.TabPages.Add(evalPage);
            this.Controls.Add(tabs);

            // Fills both grids at construction so the form shows current data before any external
            // update.
            UpdateForm();
        }

        private static void SetupGrid(DataGridView grid)
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Called by Globals.UpdateForms when curves or windows change.
        /// </summary>
        public void UpdateForm()
        {
            FillPoints();
            FillEvaluation();
        }

        private void FillPoints()
        {
            mFiles.Clear();
            foreach (MP85File fi in MP85File.C85Files)
            {
                mFiles.Add(fi);
            }
            // Columns are rebuilt as well as rows because files may have been added or removed
            // since the last update.
            mPoints.Rows.Clear();
            mPoints.Columns.Clear();
            // Column 0 is the row number, and each file then adds an x and a y column, so file k
            // owns columns 2k+1 and 2k+2.
            mPoints.Columns.Add("nr", "No.");
            int rows = 0;
            foreach (MP85File fi in mFiles)
            {
                string name = System.IO.Path.GetFileName(fi.FileName);
                mPoints.Columns.Add("", name + "  x" + Unit(fi.ChanInfo[0]));
                mPoints.Columns.Add("", name + "  y" + Unit(fi.ChanInfo[1]));
                // The row count is the length of the longest curve, and shorter curves show blank
                // cells below their end; files with 120 and 80 points give 120 rows.
                rows = Math.Max(rows, fi.xValues.Length);
            }
            foreach (DataGridViewColumn c in mPoints.Columns)
            {
                c.Width = c.Index == 0 ? 50 : 140;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Only the count is set; the values come later through Points_CellValueNeeded as rows
            // become visible.
            mPoints.RowCount = rows;
        }

        private static string Unit(ChanInfoType ci)
        {
            // A null or empty unit gives no suffix; "mm" gives " [mm]".
            return string.IsNullOrEmpty(ci.Unit) ? "" : " [" + ci.Unit + "]";
        }

        private void Points_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Value = e.RowIndex + 1;
                return;
            }
            // Maps the column back to a file: columns 1 and 2 give f = 0, columns 3 and 4 give f =
            // 1, and an even (ColumnIndex - 1) selects x, an odd one y.
            int f = (e.ColumnIndex - 1) / 2;
            if (f >= mFiles.Count)
            {
                // A column past the copied list leaves e.Value unset, so the cell shows nothing.
                return;
            }
            MP85File fi = mFiles[f];
            if (e.RowIndex >= fi.xValues.Length)
            {
                e.Value = "";
                return;
            }
            // Only x is shifted by the file's xOffset, as the graph plots it; y is shown
            // unchanged. Example: x 2.5 with offset -0.4 shows "2.100".
            double v = (e.ColumnIndex - 1) % 2 == 0 ? fi.xValues[e.RowIndex] + fi.xOffset : fi.yValues[e.RowIndex];
            e.Value = v.ToString("0.000", CultureInfo.InvariantCulture);
        }

        private void FillEvaluation()
        {
            // Columns are cleared too, since the two modes use different headers.
            mEval.Rows.Clear();
            mEval.Columns.Clear();
            if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband)
            {
                foreach (string h in ReportTable.BandHeader)
                {
                    mEval.Columns.Add("", h);
                }
                // In tolerance band mode the table lists the band's base points, as many as
                // NoOfTolBandPoints returns, and no window rows.
                int n = Analysis.NoOfTolBandPoints();
                for (int i = 0; i < n; i++)
                {
                    mEval.Rows.Add(ReportTable.BandRow(i));
                }
                return;
            }
            foreach (string h in ReportTable.FensterHeader)
            {
                mEval.Columns.Add("", h);
            }
            // One row per window slot, inactive ones included; FensterRow marks those "no" with
            // empty cells.
            for (int i = 0; i < Analysis.arrMP85Fenster.Length; i++)
            {
                mEval.Rows.Add(ReportTable.FensterRow(i));
            }
        }
    }

    /// <summary>
    /// The rows the data table and the report show for the windows and the tolerance band.
    /// </summary>
    internal static class ReportTable
    {
        /// <summary>
        /// The order must match the thirteen cells of each array FensterRow returns.
        /// </summary>
        public static readonly string[] FensterHeader =
        {
            "Window", "Active", "Type", "Defined by", "Points", "x min", "x max", "y min", "y max", "sigma x", "sigma y", "Entry", "Exit"
        };

        public static readonly string[] BandHeader = { "Base point", "x", "upper y", "lower y" };

        /// <summary>
        /// Indexed by side number 0..3, the order of InOutPointNr1..InOutPointNr4.
        /// </summary>
        private static readonly string[] SideNames = { "left", "right", "bottom", "top" };

        /// <summary>Statistics of window i; "none" where no curve point lies in it.</summary>
        public static object[] FensterRow(int i)
        {
            Analysis.MP85FensterTyp f = Analysis.arrMP85Fenster[i];
            if (!f.aktiveFlag)
            {
                // An inactive row still has 13 cells, so it lines up with FensterHeader.
                return new object[] { i + 1, "no", "", "", "", "", "", "", "", "", "", "", "" };
            }
            Analysis.CalcResultType r = f.CalcResult;
            bool has = Analysis.HasFensterStatistik(i);
            int n = Analysis.GetFensterPoints(i).Count;
            // Each code holds bit flags for one side, in the order left, right, bottom, top; Sides
            // tests them against Analysis.SideEntry or Analysis.SideExit.
            int[] codes = { f.BewResult.InOutPointNr1, f.BewResult.InOutPointNr2, f.BewResult.InOutPointNr3, f.BewResult.InOutPointNr4 };
            // The sigma factor is added only for the standard-deviation window type; format "0.##"
            // drops trailing zeros, so Xsigma 2.5 gives ", mean ± 2.5 sigma" and 3 gives "3
            // sigma".
            return new object[]
            {
                i + 1, "yes", TypeName(f.Type) + (Analysis.CurrFensterType == (int)Analysis.MP85FensterType.eFenTyp_Std ? ", mean ± " + f.Xsigma.ToString("0.##", CultureInfo.InvariantCulture) + " sigma" : ", min/max"),
                f.BewResult.Modus == Analysis.BewModusEinAustritt ? "entry/exit" : "corner points", n,
                V(has, r.xMinValue), V(has, r.xMaxValue), V(has, r.yMinValue), V(has, r.yMaxValue), V(has, r.xStdDevValue), V(has, r.yStdDevValue),
                Sides(codes, Analysis.SideEntry), Sides(codes, Analysis.SideExit)
            };
        }

        /// <summary>Base point i of the band: x, upper and lower y.</summary>
        public static object[] BandRow(int i)
        {
            // Columns 0, 1 and 2 of arrTolBandCurveData hold x, upper y and lower y of base point
            // i.
            return new object[] { i + 1, F(Analysis.arrTolBandCurveData[i, 0]), F(Analysis.arrTolBandCurveData[i, 1]), F(Analysis.arrTolBandCurveData[i, 2]) };
        }

        private static string F(double v)
        {
            return v.ToString("0.000", CultureInfo.InvariantCulture);
        }

        private static string V(bool has, double v)
        {
            // When HasFensterStatistik is false, every statistic cell shows "none" and the values
            // in CalcResult are not printed.
            return has ? F(v) : "none";
        }

        private static string Sides(int[] codes, int bit)
        {
            List<string> s = new List<string>();
            for (int k = 0; k < 4; k++)
            {
                // Example: codes {SideEntry, 0, SideExit, 0} give "left" for entry and "bottom"
                // for exit; no matching bit gives an empty string.
                if ((codes[k] & bit) != 0)
                {
                    s.Add(SideNames[k]);
                }
            }
            return string.Join(", ", s.ToArray());
        }

        private static string TypeName(int type)
        {
            switch (type)
            {
                // Type codes 3 to 6 have their own resource texts; any other code, including the 1
                // that frmMeasGraph gives placed windows, shows the manual type.
                case 3: return Properties.Resources.Analysis_AuswerteTyp_Maximum;
                case 4: return Properties.Resources.Analysis_AuswerteTyp_Minimum;
                case 5: return Properties.Resources.Analysis_AuswerteTyp_Weg;
                case 6: return Properties.Resources.Analysis_AuswerteTyp_Kraft;
                default: return Properties.Resources.Analysis_AuswerteTyp_Manuell;
            }
        }
    }
}
