/*
 * Report dialog that fills a FarPoint spread sheet with evaluation rows and prints it together
 * with the chart, either through a PrintDialog or as one PNG file per page. BuildRows reads the
 * static Analysis state and the loaded curve files, reporting progress through the static
 * UpdateFrmMainStatusBar event. FillTable copies those rows into the sheet once, in the
 * constructor. Both outputs call CreateDocument, which builds a new print document over the same
 * spread and takes the chart from an open frmMeasGraph MDI child. In Demo the buttons are
 * disabled, and PrintToFiles checks the licence again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace EasyTeach
{
    /// <summary>
    /// Report dialog: the evaluation as a table (window statistics and the rating of each curve,
    /// or the band and each curve's result) and the chart, printed with ReportPrintDocument to a
    /// printer or, page by page, to PNG files. Locked in Demo.
    /// </summary>
    public class frmReport : Form
    {
        /// <summary>
        /// Prefix of the error messages, followed by the method name.
        /// </summary>
        private const string mClassName = "frmReport";

        /// <summary>
        /// Drives the main form's status bar while the report is built (frmMain subscribes).
        /// </summary>
        public static event FrmMainUpdateStatusBarEventHandler UpdateFrmMainStatusBar;

        private readonly FpSpread mSpread = new FpSpread();
        private readonly Button mPrint = new Button();
        private readonly Button mSaveImages = new Button();

        public frmReport()
        {
            this.Text = "Report";
            this.Name = "frmReport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(820, 520);

            mSpread.Dock = DockStyle.Fill;
            // FillTable writes into Sheets[0], so this single sheet must exist before it runs.
            mSpread.Sheets.AddRange(new SheetView[] { new SheetView() });
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            mPrint.Text = "Print...";
            mPrint.SetBounds(10, 8, 110, 25);
            mPrint.Click += Print_Click;
            mSaveImages.Text = "Print to files...";
            mSaveImages.SetBounds(130, 8, 110, 25);
            mSaveImages.Click += SaveImages_Click;
            Button close = new Button();
            close.Text = "Close";
            close.DialogResult = DialogResult.Cancel;
            close.SetBounds(250, 8, 110, 25);
            buttons.Controls.Add(mPrint);
            buttons.Controls.Add(mSaveImages);
            buttons.Controls.Add(close);
            this.CancelButton = close;
            this.Controls.Add(mSpread);
            this.Controls.Add(buttons);

            // A Demo licence only disables the output buttons; the table is still built and shown.
            bool locked = Globals.CurrAppLicType == (int)Globals.TAppLicenceType.eAppLic_Demo;
            mPrint.Enabled = !locked;
            mSaveImages.Enabled = !locked;

            // The table is filled once here, so it shows the Analysis state at the time the dialog
            // is created.
            FillTable();
        }

        private static void StatusBar(int updateId, int progressVal, string label)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            FrmMainUpdateStatusBarEventHandler handler = UpdateFrmMainStatusBar;
            if (handler != null)
            {
                handler(updateId, progressVal, label);
            }
        }

        /// <summary>The mode as the main form's label names it.</summary>
        public static string ModeText()
        {
            // Any mode other than the three named ones gets the rating text.
            switch (Analysis.AuswModus)
            {
                case (int)Analysis.MP85AuswModus.eModusStat: return Properties.Resources.tbLblAuswModeText_Stat;
                case (int)Analysis.MP85AuswModus.eModusToleranzband: return Properties.Resources.tbLblAuswModeText_Toleranzb;
                case (int)Analysis.MP85AuswModus.eModusUeberwachung: return Properties.Resources.tbLblAuswModeText_Ueberw;
                default: return Properties.Resources.tbLblAuswModeText_Bew;
            }
        }

        /// <summary>
        /// The report rows: in the window modes the statistics of the windows and (rating and
        /// monitoring) each curve's result per active window; in band mode the base points and
        /// each curve's result.
        /// </summary>
        private static List<object[]> BuildRows()
        {
            List<object[]> rows = new List<object[]>();
            bool band = Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband;
            // Collects the indices of the active windows only; these become the result columns. It
            // stays empty in band mode.
            List<int> windows = new List<int>();
            if (band)
            {
                rows.Add(ReportTable.BandHeader);
                int n = Analysis.NoOfTolBandPoints();
                for (int i = 0; i < n; i++)
                {
                    rows.Add(ReportTable.BandRow(i));
                }
            }
            else
            {
                rows.Add(ReportTable.FensterHeader);
                // Inactive windows are skipped but the original index is kept: with windows 0 and
                // 2 active, the columns are "Window 1" and "Window 3".
                for (int i = 0; i < Analysis.arrMP85Fenster.Length; i++)
                {
                    if (Analysis.arrMP85Fenster[i].aktiveFlag)
                    {
                        rows.Add(ReportTable.FensterRow(i));
                        windows.Add(i);
                    }
                }
                // Statistics mode ends with the window table, with no curve rows and no status bar
                // calls.
                if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusStat)
                {
                    return rows;
                }
            }

            // An empty row separates the two tables; FillTable writes no cells for it.
            rows.Add(new object[0]);
            List<object> head = new List<object> { "Curve", "State", "Result" };
            foreach (int i in windows)
            {
                head.Add("Window " + (i + 1));
            }
            if (band)
            {
                head.Add("Band");
            }
            rows.Add(head.ToArray());

            StatusBar(0, 0, "");
            StatusBar(1, 0, "Report");
            // The file count is sent with id 2, at least 1 even when no files are loaded. Each
            // file then sends its running count with id 4.
            StatusBar(2, Math.Max(1, MP85File.C85Files.Count), "");
            int done = 0;
            foreach (MP85File fi in MP85File.C85Files)
            {
                // The third cell is a placeholder; it gets the overall result once every check has
                // run.
                List<object> row = new List<object> { Path.GetFileName(fi.FileName), fi.State, "" };
                bool ok = true;
                foreach (int i in windows)
                {
                    bool pass = Analysis.CurvePassesFenster(fi, i);
                    // The non-short-circuit &= evaluates every window and writes a column for
                    // each. The overall result is OK only if all checks pass: OK and NOK give NOK.
                    ok &= pass;
                    row.Add(pass ? "OK" : "NOK");
                }
                if (band)
                {
                    bool pass = Analysis.CurveInTolBand(fi);
                    ok &= pass;
                    row.Add(pass ? "OK" : "NOK");
                }
                // With no active windows, outside band mode, a curve's overall result is OK.
                row[2] = ok ? "OK" : "NOK";
                rows.Add(row.ToArray());
                StatusBar(4, ++done, "");
            }
            StatusBar(0, 0, "");
            return rows;
        }

        private void FillTable()
        {
            try
            {
                List<object[]> rows = BuildRows();
                // Header rows and curve rows differ in length, so the sheet takes the widest row.
                // Starting at 1 keeps at least one column when no rows exist.
                int cols = 1;
                foreach (object[] r in rows)
                {
                    cols = Math.Max(cols, r.Length);
                }
                SheetView sheet = mSpread.Sheets[0];
                sheet.RowHeaderVisible = false;
                sheet.ColumnHeaderVisible = false;
                sheet.RowCount = rows.Count;
                sheet.ColumnCount = cols;
                for (int c = 0; c < cols; c++)
                {
                    // The first column holds file names and window labels, so it is wider.
                    sheet.Columns[c].Width = c == 0 ? 105 : 56;
                    sheet.Columns[c].Locked = true;
                }
                for (int r = 0; r < rows.Count; r++)
                {
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        // The invariant culture writes numbers with a period, and a null cell
                        // becomes an empty string.
                        sheet.Cells[r, c].Text = Convert.ToString(rows[r][c], CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error leaves the dialog open, showing whatever rows were written before it.
                MessageBox.Show(mClassName + "\r\nFillTable\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A new print document for the table, with header lines and the chart.</summary>
        private FileReportDocument CreateDocument()
        {
            // Each call builds a new document, so printing and saving to files never share one.
            FileReportDocument doc = new FileReportDocument(mSpread);
            doc.DocumentName = Application.ProductName + " report";
            doc.StrHeaderLine = Application.ProductName + " report: " + ModeText();
            // The time stamp is taken when the document is created, that is, at each print or
            // save.
            doc.StrDateLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            doc.StrChartHeaderLine = MP85File.C85Files.Count + " curves, " + MP85File.NoOfActiveMP85Files + " active";
            // Every frmMeasGraph child of an MDI container is visited, so with several charts the
            // last one found supplies the image. With none, bp is left unset.
            foreach (Form main in Application.OpenForms)
            {
                if (!main.IsMdiContainer)
                {
                    continue;
                }
                foreach (Form child in main.MdiChildren)
                {
                    frmMeasGraph graph = child as frmMeasGraph;
                    if (graph != null)
                    {
                        doc.bp = graph.GetChartBitmap(700, 300);
                    }
                }
            }
            return doc;
        }

        private void Print_Click(object sender, EventArgs e)
        {
            try
            {
                using (PrintDialog dlg = new PrintDialog())
                {
                    // Assigning the document to the dialog lets the printer chosen there go into
                    // this document's settings before Print.
                    ReportPrintDocument doc = CreateDocument();
                    dlg.Document = doc;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Cancelling the dialog prints nothing.
                        doc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mClassName + "\r\nPrint\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveImages_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PNG images (*.png)|*.png";
                dlg.DefaultExt = "png";
                dlg.FileName = "report.png";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    PrintToFiles(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Prints the report into PNG files, one per page: name.png, name_2.png, ... Locked in Demo.
        /// </summary>
        private void PrintToFiles(string fileName)
        {
            // Guards a direct call as well as the disabled button; in Demo nothing is written and
            // no message is shown.
            if (Globals.CurrAppLicType == (int)Globals.TAppLicenceType.eAppLic_Demo)
            {
                return;
            }
            try
            {
                // A4 at 100 dpi, the units of the print document.
                List<Bitmap> pages = CreateDocument().PrintPages(827, 1169);
                // The stem is the full directory plus the name without extension: "out/rep.png"
                // gives rep.png, rep_2.png, rep_3.png and so on.
                string stem = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), Path.GetFileNameWithoutExtension(fileName));
                for (int i = 0; i < pages.Count; i++)
                {
                    string name = i == 0 ? stem + ".png" : stem + "_" + (i + 1) + ".png";
                    pages[i].Save(name, System.Drawing.Imaging.ImageFormat.Png);
                    pages[i].Dispose();
                }
                // Only reached when every page has been saved.
                StatusBar(1, 0, "Report printed to " + pages.Count + " file(s)");
            }
            catch (Exception ex)
            {
                MessageBox.Show(mClassName + "\r\nPrintToFiles\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The report document that can also print its pages into bitmaps (no printer needed).
        /// </summary>
        private class FileReportDocument : ReportPrintDocument
        {
            public FileReportDocument(FpSpread spread) : base(spread)
            {
            }

            /// <summary>Runs the document's page printing on white bitmaps of the given page size.</summary>
            public List<Bitmap> PrintPages(int width, int height)
            {
                List<Bitmap> pages = new List<Bitmap>();
                Rectangle bounds = new Rectangle(0, 0, width, height);
                // Calls the protected PrintDocument steps in their usual order (begin, pages until
                // HasMorePages is false, end), so no printer or print controller is involved.
                OnBeginPrint(new PrintEventArgs());
                bool more = true;
                // The cap of 100 pages ends a document that keeps reporting more pages.
                while (more && pages.Count < 100)
                {
                    Bitmap page = new Bitmap(width, height);
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        // A new bitmap is transparent, so each page is cleared to white first.
                        g.Clear(Color.White);
                        // The whole bitmap serves as both margin and page bounds, with no page
                        // settings passed.
                        PrintPageEventArgs e = new PrintPageEventArgs(g, bounds, bounds, null);
                        OnPrintPage(e);
                        // HasMorePages is read before the Graphics is disposed, as the page
                        // handler sets it.
                        more = e.HasMorePages;
                    }
                    pages.Add(page);
                }
                OnEndPrint(new PrintEventArgs());
                return pages;
            }
        }
    }
}
