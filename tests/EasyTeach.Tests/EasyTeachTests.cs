/*
 * Checks the curve-file reader, loading curves into the main form, the reset of a new analysis,
 * the project XML round trip and the layout of a report page. Most checks reach private members of
 * frmMain and of the print document through reflection. The tests register MP85File objects in the
 * static MP85File.C85Files list and set static Analysis fields, so Globals.DeleteMP85Files runs
 * both in the constructor and in Dispose. Within a test, curve files are written and added to
 * C85Files before frmMain loads them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using EasyTeach;
using Xunit;

namespace EasyTeach.Tests
{
    public class EasyTeachTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID gives each test its own folder.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "et_tests_" + Guid.NewGuid().ToString("N"));

        public EasyTeachTests()
        {
            Directory.CreateDirectory(mDir);
            Globals.DeleteMP85Files();
        }

        public void Dispose()
        {
            Globals.DeleteMP85Files();
            Directory.Delete(mDir, true);
        }

        /// <summary>
        /// Writes a curve in the layout the reader parses: key=value header lines ended by CRLF,
        /// then Points=&lt;count&gt;, then one x;y line per point. With points 0;0 and 1;10 the
        /// file ends in Points=2, 0;0 and 1;10. Channel 0 gets the unit mm and channel 1 the unit
        /// N; the first test reads both back.
        /// </summary>
        private string WriteCurve(string name, string state, params string[] points)
        {
            string path = Path.Combine(mDir, name);
            string text = "MP85CURVE=1\r\nIPAddress=127.0.0.2\r\nState=" + state + "\r\nChannel0=Displacement;mm\r\nChannel1=Force;N\r\n"
                + "Points=" + points.Length + "\r\n" + string.Join("\r\n", points) + "\r\n";
            File.WriteAllText(path, text);
            return path;
        }

        private static object Call(object target, string method, params object[] args)
        {
            // Finds a non-public instance method by name and invokes it. A missing name gives a
            // NullReferenceException and an overloaded name an AmbiguousMatchException. An
            // exception thrown inside the method arrives wrapped in a TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        [Fact]
        public void ReadsPointsUnitsAndStateOfACurveFile()
        {
            MP85File ok = new MP85File(WriteCurve("a.C85", "OK", "0.000;0.512", "0.125;1.020", "0.250;2.375"), 1);
            MP85File nok = new MP85File(WriteCurve("b.D85", "NOK", "0.000;0.5"), 2);
            MP85File broken = new MP85File(WriteCurve("c.C85", "OK", "0.000;x"), 3);

            // ReadMeasData returns 0 for a good file and keeps the points in file order. The State
            // line picks the flag: OK gives FileInG and NOK gives FileLNotG. A y value that is no
            // number gives FileVInactive, even though that file's state is OK.
            Assert.Equal(0, ok.ReadMeasData());
            Assert.Equal(new[] { 0.0, 0.125, 0.25 }, ok.xValues);
            Assert.Equal(2.375, ok.yValues[2]);
            Assert.Equal("mm", ok.ChanInfo[0].Unit);
            Assert.Equal("N", ok.ChanInfo[1].Unit);
            Assert.Equal((int)MP85File.eActiveFlag.FileInG, ok.ActiveFlag);

            nok.ReadMeasData();
            Assert.Equal((int)MP85File.eActiveFlag.FileLNotG, nok.ActiveFlag);

            broken.ReadMeasData();
            Assert.Equal((int)MP85File.eActiveFlag.FileVInactive, broken.ActiveFlag);
        }

        [Fact]
        public void LoadingSetsActiveAndVisibleCounters()
        {
            // Two OK curves and one NOK curve, whose last y values are 10, 20 and 30.
            MP85File.C85Files.Add(new MP85File(WriteCurve("1.C85", "OK", "0;0", "1;10"), 1));
            MP85File.C85Files.Add(new MP85File(WriteCurve("2.C85", "OK", "0;0", "1;20"), 2));
            MP85File.C85Files.Add(new MP85File(WriteCurve("3.D85", "NOK", "0;0", "1;30"), 3));

            using (frmMain main = new frmMain())
            {
                Call(main, "DoLoadFile", 1);
            }

            // Only the OK curves count as active, while all three count as visible. The last mean
            // point is (10 + 20) / 2 = 15, checked to six decimal places; averaging all three
            // curves would give 20.
            Assert.Equal(2, MP85File.NoOfActiveMP85Files);
            Assert.Equal(3, MP85File.NoOfVisibleMP85Files);
            // The mean curve is built from the two active curves only.
            Assert.Equal(15.0, Analysis.MeanCurveY[Analysis.MeanCurveY.Length - 1], 6);
        }

        [Fact]
        public void NewAnalysisLeavesNoMeanCurve()
        {
            MP85File.C85Files.Add(new MP85File(WriteCurve("1.C85", "OK", "0;0", "1;10"), 1));
            MP85File.C85Files.Add(new MP85File(WriteCurve("2.C85", "OK", "0;0", "1;20"), 2));

            // A frmMeasGraph stays open beside the main form while DoNewAnalysis runs.
            using (frmMain main = new frmMain())
            using (new frmMeasGraph())
            {
                Call(main, "DoLoadFile", 1);
                Assert.NotEmpty(Analysis.MeanCurveX);

                Call(main, "DoNewAnalysis");
            }

            // The arrays must be empty, not null, because Assert.Empty throws on null.
            Assert.Empty(Analysis.MeanCurveX);
            Assert.Empty(Analysis.MeanCurveY);
        }

        [Fact]
        public void ProjectXmlRoundTrip()
        {
            string curve = WriteCurve("p.C85", "OK", "0;0", "1;10");
            MP85File fi = new MP85File(curve, 1);
            // The flag, visibility and colour set here are checked after loading through the
            // settings list, not through the MP85File.
            fi.ActiveFlag = 0;
            fi.Graph_Visible = 1;
            fi.Graph_SubsetColor = Color.Red;
            MP85File.C85Files.Add(fi);
            Analysis.AuswModus = (int)Analysis.MP85AuswModus.eModusBew;
            Analysis.RefPoint.valKraft = 12.5;
            Analysis.arrMP85Fenster[3].aktiveFlag = true;
            Analysis.arrMP85Fenster[3].xValue = 4.25;
            Analysis.arrMP85Fenster[3].yValue = 300.5;
            string project = Path.Combine(mDir, "project.xml");

            using (frmMain main = new frmMain())
            {
                Assert.Equal(0, Call(main, "XMLSaveProject", project));

                // Every saved value is cleared or changed before loading, so the asserts below
                // pass only if the load restores them.
                Globals.DeleteMP85Files();
                Analysis.DeleteMP85Fenster();
                Analysis.arrMP85Fenster[3].xValue = 0;
                Analysis.RefPoint.valKraft = 0;
                Analysis.AuswModus = (int)Analysis.MP85AuswModus.eModusStat;

                // The list is read back from args[1]. This works whether the method fills the list
                // it was given or replaces it through a by-ref parameter, which Invoke writes back
                // into the array.
                object[] args = { project, new ArrayList() };
                Assert.Equal(0, main.GetType().GetMethod("XMLLoadProject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, args));
                ArrayList settings = (ArrayList)args[1];

                Assert.Equal((int)Analysis.MP85AuswModus.eModusBew, Analysis.AuswModus);
                Assert.Equal(12.5, Analysis.RefPoint.valKraft);
                Assert.True(Analysis.arrMP85Fenster[3].aktiveFlag);
                Assert.Equal(4.25, Analysis.arrMP85Fenster[3].xValue);
                Assert.Equal(300.5, Analysis.arrMP85Fenster[3].yValue);
                Assert.Single(MP85File.C85Files);
                Assert.Equal(curve, ((MP85File)MP85File.C85Files[0]).FileName);
                // Colours are compared by ARGB because Color equality also compares the colour's
                // name.
                Analysis.CurveSettingsType cs = (Analysis.CurveSettingsType)settings[0];
                Assert.Equal(0, cs.ActiveFlag);
                Assert.Equal(1, cs.CurveVisibleFalg);
                Assert.Equal(Color.Red.ToArgb(), cs.CurveColor.ToArgb());

                // A short file with another root is no project either.
                File.WriteAllText(project, "<?xml version=\"1.0\"?>\n<other/>\n");
                // Loading a file whose root element is not a project returns 2.
                Assert.Equal(2, main.GetType().GetMethod("XMLLoadProject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, args));
            }
        }

        [Fact]
        public void ReportPrint_TableOfAFullFirstPageEndsAboveTheChartCaption()
        {
            FarPoint.Win.Spread.FpSpread spread = new FarPoint.Win.Spread.FpSpread();
            FarPoint.Win.Spread.SheetView sheet = new FarPoint.Win.Spread.SheetView();
            spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { sheet });
            sheet.RowCount = 100;
            sheet.ColumnCount = 3;
            Type type = typeof(Analysis).Assembly.GetType("EasyTeach.ReportPrintDocument");
            System.Drawing.Printing.PrintDocument doc = (System.Drawing.Printing.PrintDocument)Activator.CreateInstance(type, spread);
            // The header, date and chart header lines are set to empty strings so the table is the
            // only thing drawn on the page. GetField without binding flags finds only public
            // fields.
            foreach (string line in new[] { "StrHeaderLine", "StrDateLine", "StrChartHeaderLine" })
            {
                type.GetField(line).SetValue(doc, "");
            }
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                // OnBeginPrint runs before OnPrintPage, as in a print run. The margin bounds are
                // 650 by 900 at 100,100 on an 850 by 1100 page, and the page settings are null.
                Call(doc, "OnBeginPrint", new System.Drawing.Printing.PrintEventArgs());
                Call(doc, "OnPrintPage", new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
                // The chart's caption and image go from 660 down; the page number line is at 1040.
                for (int y = 660; y < 1040; y++)
                {
                    for (int x = 0; x < page.Width; x++)
                    {
                        // Any pixel that is not white in rows 660 to 1039 fails the test, with its
                        // x,y as the message. The loops check 380 rows of 850 pixels each.
                        Assert.True(page.GetPixel(x, y).ToArgb() == Color.White.ToArgb(), x + "," + y);
                    }
                }
            }
        }
    }
}
