/*
 * Tests the evaluation logic on curves built in memory: the mean curve over active curves, the
 * statistics and pass checks of rectangular windows, a tolerance band built from sections, the XML
 * export and import of windows and band, and the refusal to load or save window files with locked
 * menu items. Curves, windows and band live in static lists of MP85File and Analysis, so each test
 * clears them on the way in and out. The constructor also resets reference point mode, evaluation
 * mode, window type and default window size, so no test depends on another's settings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using EasyTeach;
using Xunit;

// Analysis and MP85File hold static state: the test classes must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyTeach.Tests
{
    /// <summary>
    /// xUnit creates one instance per test and calls Dispose after it, which empties the static
    /// lists again and removes the temporary folder.
    /// </summary>
    public class EvaluationTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps the curve files of different tests in separate folders.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "et_eval_" + Guid.NewGuid().ToString("N"));

        public EvaluationTests()
        {
            Directory.CreateDirectory(mDir);
            // AddCurve derives file names and indices from the curve count, so the list has to
            // start empty.
            Globals.DeleteMP85Files();
            Analysis.DeleteMP85Fenster();
            Analysis.DeleteMP85TolBand();
            Analysis.SetRefPointType((int)Analysis.MP85RefPointMode.eRefPt_noRefPoint);
            Analysis.AuswModus = (int)Analysis.MP85AuswModus.eModusBew;
            Analysis.CurrFensterType = (int)Analysis.MP85FensterType.eFenTyp_MinMax;
            Analysis.MP85WindowSize.xDefSize = 1;
            Analysis.MP85WindowSize.yDefSize = 100;
            Analysis.MP85WindowSize.xMaxSize = 0;
            Analysis.MP85WindowSize.yMaxSize = 0;
        }

        public void Dispose()
        {
            Globals.DeleteMP85Files();
            Analysis.DeleteMP85Fenster();
            Analysis.DeleteMP85TolBand();
            Directory.Delete(mDir, true);
        }

        /// <summary>A curve y = slope * x on x = 0, 0.1 .. 10, loaded and with the given flag.</summary>
        private MP85File AddCurve(double slope, int activeFlag)
        {
            // Name and index both come from the current count: the first curve is c0.C85 with
            // index 0, the second c1.C85 with index 1.
            MP85File fi = new MP85File(Path.Combine(mDir, "c" + MP85File.C85Files.Count + ".C85"), MP85File.C85Files.Count);
            fi.xValues = new double[101];
            fi.yValues = new double[101];
            for (int i = 0; i <= 100; i++)
            {
                // Step 0.1 over i = 0..100; for slope 10, i = 25 gives x 2.5 and y 25.
                fi.xValues[i] = i * 0.1;
                fi.yValues[i] = slope * i * 0.1;
            }
            fi.ActiveFlag = activeFlag;
            fi.Graph_Visible = 1;
            MP85File.C85Files.Add(fi);
            return fi;
        }

        /// <summary>
        /// Stores a rectangle in slot i in corner-point mode, clockwise from the top left: (x0,
        /// y1), (x1, y1), (x1, y0), (x0, y0), so y1 is the upper edge. It also raises
        /// IsStatFensterSet so the window counts as set.
        /// </summary>
        private static void SetCornerWindow(int i, double x0, double y0, double x1, double y1)
        {
            Analysis.MP85FensterTyp f = new Analysis.MP85FensterTyp();
            f.aktiveFlag = true;
            f.Type = 1;
            f.Xsigma = 1;
            f.BewResult.Modus = Analysis.BewModusEckpunkte;
            f.BewResult.Point1.xValue = x0; f.BewResult.Point1.yValue = y1;
            f.BewResult.Point2.xValue = x1; f.BewResult.Point2.yValue = y1;
            f.BewResult.Point3.xValue = x1; f.BewResult.Point3.yValue = y0;
            f.BewResult.Point4.xValue = x0; f.BewResult.Point4.yValue = y0;
            Analysis.arrMP85Fenster[i] = f;
            Analysis.IsStatFensterSet = true;
        }

        [Fact]
        public void MeanCurveAveragesOnlyTheActiveCurves()
        {
            AddCurve(10, (int)MP85File.eActiveFlag.FileInG);
            AddCurve(30, (int)MP85File.eActiveFlag.FileInG);
            AddCurve(100, (int)MP85File.eActiveFlag.FileLNotG);

            Analysis.CalcMeanGraph();

            // Takes the first mean x at or above 5, with a small tolerance for rounding. The two
            // active curves give (50 + 150) / 2 = 100 there; counting the excluded slope-100 curve
            // as well would give about 233.
            int mid = Array.FindIndex(Analysis.MeanCurveX, x => x >= 5.0 - 1e-9);
            Assert.Equal(5.0, Analysis.MeanCurveX[mid], 6);
            Assert.Equal(100.0, Analysis.MeanCurveY[mid], 6);
        }

        [Fact]
        public void WindowStatisticsMinMaxSigmaAndNone()
        {
            AddCurve(10, (int)MP85File.eActiveFlag.FileInG);
            AddCurve(30, (int)MP85File.eActiveFlag.FileInG);
            // Window 1 holds the points x = 2.0 .. 3.0 of the curve 10x only (y 20..30).
            SetCornerWindow(0, 1.95, 15, 3.05, 35);
            // Window 2 lies where no curve passes.
            SetCornerWindow(1, 8, 0, 9, 10);

            Analysis.CalcMeanGraph();
            // In min/max mode the result is the bounding box of the points inside. Only the 11
            // points of curve 10x at x 2.0..3.0 qualify, so the box is 2..3 by 20..30. Curve 30x
            // is at y 58.5..91.5 over that x span.
            Analysis.CalcResultType r = Analysis.arrMP85Fenster[0].CalcResult;
            Assert.Equal(2.0, r.xMinValue, 6);
            Assert.Equal(3.0, r.xMaxValue, 6);
            Assert.Equal(20.0, r.yMinValue, 6);
            Assert.Equal(30.0, r.yMaxValue, 6);
            // Window 2 holds no point, so it has no statistics, and element 5 of its report row
            // reads "none".
            Assert.False(Analysis.HasFensterStatistik(1));
            Assert.Equal("none", ReportRow(1)[5]);

            // Mean ± 2 sigma of the 11 points: y mean 25, sample sigma 3.3166.
            Analysis.CurrFensterType = (int)Analysis.MP85FensterType.eFenTyp_Std;
            Analysis.arrMP85Fenster[0].Xsigma = 2;
            Analysis.CalcFensterStatistik();
            r = Analysis.arrMP85Fenster[0].CalcResult;
            // The squared deviations of 20..30 from 25 sum to 110; divided by n - 1 = 10 this
            // gives 11, whose root is 3.3166.
            Assert.Equal(3.3166, r.yStdDevValue, 4);
            Assert.Equal(25 - 2 * 3.3166, r.yMinValue, 3);
            Assert.Equal(25 + 2 * 3.3166, r.yMaxValue, 3);

            // The curve 10x passes window 1 left to right; the curve 30x misses it.
            Analysis.CurrFensterType = (int)Analysis.MP85FensterType.eFenTyp_MinMax;
            SetCornerWindow(0, 1.95, 15, 3.05, 35);
            Analysis.arrMP85Fenster[0].BewResult.InOutPointNr1 = Analysis.SideEntry;
            Analysis.arrMP85Fenster[0].BewResult.InOutPointNr2 = Analysis.SideExit;
            Analysis.CalcFensterStatistik();
            // Curve 30x stays above the top edge 35 over x 1.95..3.05, so it never crosses the
            // window.
            Assert.True(Analysis.CurvePassesFenster((MP85File)MP85File.C85Files[0], 0));
            Assert.False(Analysis.CurvePassesFenster((MP85File)MP85File.C85Files[1], 0));
        }

        /// <summary>
        /// ReportTable is not public, so the type is looked up in the Analysis assembly by name and
        /// its static FensterRow is invoked with a null target.
        /// </summary>
        private static object[] ReportRow(int i)
        {
            Type t = typeof(Analysis).Assembly.GetType("EasyTeach.ReportTable");
            return (object[])t.GetMethod("FensterRow").Invoke(null, new object[] { i });
        }

        [Fact]
        public void BandFromSectionsHoldsTheActiveCurvesInAtMost32Points()
        {
            AddCurve(10, (int)MP85File.eActiveFlag.FileInG);
            AddCurve(12, (int)MP85File.eActiveFlag.FileInG);
            MP85File outside = AddCurve(20, (int)MP85File.eActiveFlag.FileLNotG);
            Analysis.AuswModus = (int)Analysis.MP85AuswModus.eModusToleranzband;
            // Three sections over x 0..10 are each 10/3 wide, so the first spans 0 to 3.333.
            Analysis.CurrNoOfTolBandSections = 3;
            Analysis.CalcMeanGraph();

            Analysis.SetMP85TolBand();

            Assert.True(Analysis.TolBandSetFlag);
            Assert.Equal(3, Analysis.arrMP85TolBand.Count);
            int n = Analysis.NoOfTolBandPoints();
            // At least two base points per section give the lower bound 6; 32 is the upper limit
            // the test holds the band to.
            Assert.True(n <= 32 && n >= 6, "base points: " + n);
            TolBandSection first = (TolBandSection)Analysis.arrMP85TolBand[0];
            Assert.Equal(0.0, first.X1Value, 6);
            Assert.Equal(10.0 / 3, first.X2Value, 6);
            Assert.True(Analysis.CurveInTolBand((MP85File)MP85File.C85Files[0]));
            Assert.True(Analysis.CurveInTolBand((MP85File)MP85File.C85Files[1]));
            // Curve 20x is not active and was left out of the band; at x = 10 it reaches 200,
            // while the active curves reach at most 120.
            Assert.False(Analysis.CurveInTolBand(outside));

            // An edited section limit takes effect on the next computation.
            first.posDeltaYValue = 100;
            Analysis.CalcMeanGraph();
            // Column 1 of the band data holds the upper edge; after the edit it lies 100 above the
            // mean at the first point.
            Assert.Equal(Analysis.MeanCurveY[0] + 100, Analysis.arrTolBandCurveData[0, 1], 6);
        }

        [Fact]
        public void DeviceXmlOfWindowsAndBandIsWrittenAndReadBack()
        {
            AddCurve(10, (int)MP85File.eActiveFlag.FileInG);
            Analysis.CalcMeanGraph();
            // Only slot 2 is set; slots 0 and 1 stay empty, which the read-back below checks.
            SetCornerWindow(2, 1.95, 15, 3.05, 35);
            Analysis.CalcFensterStatistik();
            string windows = Path.Combine(mDir, "windows.xml");
            // A return value of 0 means the file was written.
            Assert.Equal(0, Analysis.WriteMP85ParamXml(windows));

            XmlDocument doc = new XmlDocument();
            doc.Load(windows);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("a", "http://seldavik.com/xmlproperties/amplifiers/1.1");
            // Window evaluation is written as evaluation mode 0; the band file further down
            // carries 1.
            Assert.Equal("0", doc.SelectSingleNode("/a:AmpSettings/a:Channel/a:PressFit/a:EvaluationMode", ns).InnerText);
            // Instances are counted from one, so slot 2 appears as Tolerance instance 3.
            XmlNode w3 = doc.SelectSingleNode("/a:AmpSettings/a:Channel/a:Tolerance[@Instance='3']", ns);
            Assert.Equal("2", w3["Type", ns.LookupNamespace("a")].InnerText);
            Assert.Equal("2", w3["XTopLeft", ns.LookupNamespace("a")].InnerText);
            Assert.Equal("1", w3["SideLeft", ns.LookupNamespace("a")].InnerText);
            Assert.Equal("2", w3["SideRight", ns.LookupNamespace("a")].InnerText);
            // The file holds nine tolerance entries, empty slots included.
            Assert.Equal(9, doc.SelectNodes("//a:Tolerance", ns).Count);

            // Clearing the windows first shows that the values checked next come from the file.
            Analysis.DeleteMP85Fenster();
            Assert.Equal(0, Analysis.ReadMP85ParamXml(windows));
            Assert.True(Analysis.arrMP85Fenster[2].aktiveFlag);
            Assert.False(Analysis.arrMP85Fenster[0].aktiveFlag);
            Assert.Equal(31.0, Analysis.arrMP85Fenster[2].BewResult.Point1.yValue, 4);
            Assert.Equal(Analysis.SideExit, Analysis.arrMP85Fenster[2].BewResult.InOutPointNr2);

            // Band: mode 1, outline of n upper points forward and n lower points backward.
            Analysis.CurrNoOfTolBandSections = 1;
            Analysis.SetMP85TolBand();
            int n = Analysis.NoOfTolBandPoints();
            string band = Path.Combine(mDir, "band.xml");
            Assert.Equal(0, Analysis.WriteMP85TolBandXml(band));
            doc.Load(band);
            Assert.Equal("1", doc.SelectSingleNode("//a:PressFit/a:EvaluationMode", ns).InnerText);
            Assert.Equal((2 * n).ToString(), doc.SelectSingleNode("//a:ClosedBand/a:PointCount", ns).InnerText);
            double yLast = double.Parse(doc.SelectSingleNode("//a:ClosedBand/a:Y" + (2 * n), ns).InnerText, CultureInfo.InvariantCulture);
            // The outline runs back along the lower edge, so its last Y is the lower point of the
            // first base point, column 2 of row 0.
            Assert.Equal(Analysis.arrTolBandCurveData[0, 2], yLast, 3);
        }

        [Fact]
        public void DemoKeepsWindowFilesAndReportsLocked()
        {
            AddCurve(10, (int)MP85File.eActiveFlag.FileInG);
            SetCornerWindow(0, 1, 2, 3, 4);
            string file = Path.Combine(mDir, "w.xml");
            // Even a file with the expected root element is refused with -1.
            File.WriteAllText(file, "<easyteachfiletype xmlns=\"EASYteach windows\"/>");
            Assert.Equal(-1, Analysis.XmlLoadAppMP85Fenster(file));
            string saved = Path.Combine(mDir, "saved.xml");
            Assert.Equal(-1, Analysis.WriteAppMP85Fenster(saved));
            // Saving also returns -1 and leaves no file on disk.
            Assert.False(File.Exists(saved));

            string[] locked = { "miFenster_SaveFenster", "miFenster_SaveFensterAs", "miFenster_LoadFenster", "miFenster_ShowReport", "miTolBand_ShowReport" };
            using (frmMain main = new frmMain())
            {
                // A set window and a loaded curve in window evaluation would enable them all.
                Analysis.IsStatFensterSet = true;
                main.UpdateMainMenu();
                foreach (string name in locked)
                {
                    Assert.False(Enabled(main, name), name + " stays locked in Demo");
                }
            }
        }

        private static bool Enabled(frmMain main, string field)
        {
            // Reads the private menu item field and its Enabled property through reflection, so no
            // reference to the menu item type is needed.
            object item = typeof(frmMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            return (bool)item.GetType().GetProperty("Enabled").GetValue(item);
        }
    }
}
