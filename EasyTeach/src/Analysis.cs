/*
 * Holds the evaluation state for the force/displacement curves in MP85File.C85Files and computes
 * from it. RefPointCalc sets each file's xOffset, which every later step adds to the curve's x
 * values. CalcMeanGraph then builds the mean curve, the window statistics and, if a band is set,
 * the band's base points, in that order, because window sides and band lines are taken from the
 * mean curve. Curves are rated by how they pass rectangular windows through allowed sides, or by
 * staying between the band's lines. Windows and band are read from and written to the device's
 * parameter XML and to an own windows XML file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EasyTeach
{
    /// <summary>
    /// Evaluation state (mode, reference point, windows, tolerance band) and the computations on
    /// the loaded curves. Everything is static; the forms read and change it.
    /// </summary>
    public static class Analysis
    {
        /// <summary>
        /// Put at the head of the error message boxes so the user can see which class raised the
        /// error.
        /// </summary>
        private const string mClassName = "Analysis";

        /// <summary>
        /// AuswModus holds one of these; only eModusUeberwachung changes behaviour here, making
        /// rating use the windows as defined and leaving their entry/exit sides untouched.
        /// </summary>
        public enum MP85AuswModus
        {
            eModusStat = 1,
            eModusBew = 2,
            eModusToleranzband = 3,
            eModusUeberwachung = 4
        }

        public enum MP85eUeberwMode
        {
            eUeberw_Statistik = 1,
            eUeberw_Bewertung = 2,
            eUeberw_Toleranzband = 3
        }

        /// <summary>
        /// CurrFensterType holds one of these: MinMax makes a window's box the range of its points
        /// plus a 10 % y margin, Std makes it mean ± Xsigma deviations.
        /// </summary>
        public enum MP85FensterType
        {
            eFenTyp_MinMax,
            eFenTyp_Std
        }

        /// <summary>
        /// Passed to SetRefPointType, which turns it into the three opt flags;
        /// RefPoint.RefPointMode is a separate field that only picks the crossing direction.
        /// </summary>
        public enum MP85RefPointMode
        {
            eRefPt_noRefPoint = 0,
            eRefPt_Kraft = 1,
            eRefPt_Weg = 2
        }

        /// <summary>
        /// AskSaveName reuses the current file name only for eSaveFile; eSaveFileAs always opens
        /// the dialog.
        /// </summary>
        public enum eSaveAsModus
        {
            eSaveFile,
            eSaveFileAs
        }

        public enum eScaleMode
        {
            eScaleAutomatic,
            eScaleUserdefined
        }

        public enum eSetZoomModus
        {
            eSetZoom,
            eUndoZoom
        }

        public enum eVisibleFlag
        {
            eInvisible = 0
        }

        public enum eMeanCurveDisplayMode
        {
            eMeanCurve_ModeNone
        }

        /// <summary>
        /// Curve settings of one file as stored in a project.
        /// </summary>
        public struct CurveSettingsType
        {
            public int ActiveFlag;
            public int CurveVisibleFalg;
            public Color CurveColor;
        }

        public struct PointType
        {
            public double xValue;
            public double yValue;
        }

        /// <summary>
        /// Filled by CalcStatistik; all six values are NaN when the window had no points, which is
        /// what HasFensterStatistik tests.
        /// </summary>
        public struct CalcResultType
        {
            public double xMaxValue;
            public double yMaxValue;
            public double xMinValue;
            public double yMinValue;
            public double xStdDevValue;
            public double yStdDevValue;
        }

        /// <summary>
        /// Modus decides how Point1..Point4 are read (see BewModusEckpunkte and
        /// BewModusEinAustritt); InOutPointNr1..4 are the side codes for left, right, bottom and
        /// top, in that order, and are indexed 0..3 by the rating code.
        /// </summary>
        public struct BewResultType
        {
            public int Modus;
            public PointType Point1;
            public PointType Point2;
            public PointType Point3;
            public PointType Point4;
            public int InOutPointNr1;
            public int InOutPointNr2;
            public int InOutPointNr3;
            public int InOutPointNr4;
        }

        /// <summary>
        /// One evaluation window. Type: 1 manual, 3 maximum, 4 minimum, 5 displacement, 6 force.
        /// xValue/yValue is the window centre.
        /// </summary>
        public struct MP85FensterTyp
        {
            public int FensterNr;
            public bool aktiveFlag;
            public bool BewEditFlag;
            public int Type;
            /// <summary>
            /// For type 5 a displacement, for type 6 a force; the other types do not use it.
            /// </summary>
            public double ParamValue;
            public double xValue;
            public double yValue;
            /// <summary>
            /// Number of standard deviations for Std windows; CalcStatistik uses 1 for any value
            /// below 1 and applies it to x and y alike.
            /// </summary>
            public double Xsigma;
            public CalcResultType CalcResult;
            public BewResultType BewResult;
        }

        /// <summary>
        /// SetRefPointType keeps the opt flags exclusive; RefPointCalc tests optKraft before
        /// optWeg, so if both were ever set, force would win.
        /// </summary>
        public struct RefPointType
        {
            public bool optKraft;
            public bool optWeg;
            public bool optNoRefP;
            public bool RefThresholdFlag;
            /// <summary>
            /// Set by SetRefPointType and cleared by RefPointCalc, so it is true while a new
            /// reference type has not yet been applied to the offsets.
            /// </summary>
            public bool ChangeFlag;
            public double valKraft;
            public double valKraftRelXPoint;
            public double valWeg;
            public double RefThreshold_XAxis;
            public int RefPointMode;
        }

        /// <summary>
        /// Default sizes of 0 or less are taken as 1 by GetFensterRegion; maximum sizes of 0 or
        /// less mean no limit in Limit.
        /// </summary>
        public struct WindowSizeType
        {
            public double xDefSize;
            public double yDefSize;
            public double xMaxSize;
            public double yMaxSize;
        }

        /// <summary>
        /// SetMP85TolBand clamps CurrNoOfTolBandSections to 1..16; with 16 sections each gets 2 of
        /// the 32 base points.
        /// </summary>
        public const int MaxNoOfTolBandSections = 16;
        /// <summary>
        /// Smallest ΔY that teaching sets, so a section gets a band of at least 0.5 above and below
        /// even when all curves lie on the centre line.
        /// </summary>
        public const double DefDeltaYValue = 0.5;

        public static event FrmMainUpdateStatusBarEventHandler UpdateFrmMainStatusBar;

        /// <summary>
        /// Fixed at 9 slots; the slot index is the window number, and the device's Tolerance
        /// Instance is index + 1.
        /// </summary>
        public static MP85FensterTyp[] arrMP85Fenster = new MP85FensterTyp[9];
        /// <summary>
        /// Holds TolBandSection objects in x order; SetMP85TolBand rebuilds it only when the
        /// section count changes.
        /// </summary>
        public static ArrayList arrMP85TolBand = new ArrayList();
        /// <summary>
        /// One row per base point: column 0 x, 1 upper line, 2 lower line; null while there is no
        /// band.
        /// </summary>
        public static double[,] arrTolBandCurveData;

        /// <summary>
        /// Starts with no reference, so offsets stay 0 until a reference type is chosen and
        /// RefPointCalc runs.
        /// </summary>
        public static RefPointType RefPoint = new RefPointType { optNoRefP = true };
        public static WindowSizeType MP85WindowSize;

        public static int AuswModus = (int)MP85AuswModus.eModusBew;
        public static int UeberwModus;
        public static int CurrFensterType;
        public static int CurrTolBandType;
        public static int CurrNoOfTolBandSections = 1;
        public static int MeanCurveDisplayMode;

        public static bool IsFensterMode;
        public static bool IsStatFensterSet;
        /// <summary>
        /// True only while the band has at least 2 base points; it gates the band refresh in
        /// CalcMeanGraph and the band save.
        /// </summary>
        public static bool TolBandSetFlag;

        public static string AnalysisParamSettingsFilePath = "";
        public static string AnalysisParamSettingsXmlFileName = "";
        public static string AnalysisResultFilePath = "";
        public static string AnalysisMP85FensterXmlFilePath = "";
        public static string AnalysisMP85FensterXmlFileName = "";
        /// <summary>
        /// Folder of the last device file read or written; the band save also starts its dialog
        /// here and updates it.
        /// </summary>
        public static string AnalysisMP85ParamXMLFilePath = "";
        public static string AnalysisMP85ParamXMLFileName = "";
        public static string AnalysisMP85MeanCurveFilePath = "";
        public static string AnalysisMP85TolBandXmlFileName = "";

        /// <summary>
        /// Mean curve of the active curves (x grid and mean force); empty with no active curve.
        /// </summary>
        public static double[] MeanCurveX = new double[0];
        /// <summary>
        /// Always replaced together with MeanCurveX and of the same length, so index k of both is
        /// one point.
        /// </summary>
        public static double[] MeanCurveY = new double[0];

        /// <summary>
        /// Counts the active slots, so 0..9.
        /// </summary>
        public static int AnzAktiverFenster
        {
            get
            {
                int n = 0;
                foreach (MP85FensterTyp f in arrMP85Fenster)
                {
                    if (f.aktiveFlag)
                    {
                        n++;
                    }
                }
                return n;
            }
        }

        /// <summary>
        /// Shifts every curve along x by the reference point: force reference = the x where the
        /// force first passes valKraft (rising for RefPointMode 0, falling for 1; after
        /// RefThreshold_XAxis when RefThresholdFlag is set) is moved to valKraftRelXPoint;
        /// displacement reference = valWeg becomes x 0; none = no shift.
        /// </summary>
        public static void RefPointCalc()
        {
            // Each offset is reset first, so a curve with no force crossing ends unshifted instead
            // of keeping an older shift.
            foreach (MP85File fi in MP85File.C85Files)
            {
                fi.xOffset = 0;
                if (RefPoint.optKraft)
                {
                    double xc;
                    if (FindForceCrossing(fi, out xc))
                    {
                        // Example: crossing at x 5.3 and valKraftRelXPoint 2 give xOffset −3.3, so
                        // the crossing is drawn at 2.
                        fi.xOffset = RefPoint.valKraftRelXPoint - xc;
                    }
                }
                else if (RefPoint.optWeg)
                {
                    // Example: valWeg 4 gives xOffset −4, so the raw point at x 4 lands on 0.
                    fi.xOffset = -RefPoint.valWeg;
                }
            }
            RefPoint.ChangeFlag = false;
        }

        /// <summary>
        /// Scans segments from index 1 on raw x values, since the offset is what is being found.
        /// Because a crossing needs y0 &lt; v ≤ y1 (or y0 &gt; v ≥ y1), y1 − y0 is never 0 in the
        /// division. Example: y0 8, y1 12, v 10 give t 0.5, the midpoint in x. Curves under two
        /// points, or that never cross, return false.
        /// </summary>
        private static bool FindForceCrossing(MP85File fi, out double xc)
        {
            xc = 0;
            double v = RefPoint.valKraft;
            for (int i = 1; i < fi.yValues.Length; i++)
            {
                // With the threshold on, a segment is skipped when its right end is at or before
                // RefThreshold_XAxis, so earlier crossings are ignored.
                if (RefPoint.RefThresholdFlag && fi.xValues[i] <= RefPoint.RefThreshold_XAxis)
                {
                    continue;
                }
                double y0 = fi.yValues[i - 1];
                double y1 = fi.yValues[i];
                bool crosses = RefPoint.RefPointMode == 0 ? (y0 < v && y1 >= v) : (y0 > v && y1 <= v);
                if (crosses)
                {
                    double t = (v - y0) / (y1 - y0);
                    xc = fi.xValues[i - 1] + t * (fi.xValues[i] - fi.xValues[i - 1]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Mean force of the active curves on a common x grid (the x range all of them cover),
        /// the file counters, and from them the window statistics and the band's base points.
        /// </summary>
        public static void CalcMeanGraph()
        {
            // Counters first, then the mean curve, because the statistics' side finding reads
            // MeanCurveX/Y; the band is recomputed without teaching, so its ΔY stay and only its
            // centre line follows the new mean.
            MP85File.CountFiles();
            CalcMeanCurve();
            CalcFensterStatistik();
            if (TolBandSetFlag)
            {
                CalcTolBandCurveData(false);
            }
        }

        private static void CalcMeanCurve()
        {

            // Only curves with ActiveFlag FileInG and at least two points take part, so Min, Max
            // and Interpolate always get usable arrays.
            List<MP85File> active = new List<MP85File>();
            foreach (MP85File fi in MP85File.C85Files)
            {
                if (fi.ActiveFlag == (int)MP85File.eActiveFlag.FileInG && fi.xValues.Length > 1)
                {
                    active.Add(fi);
                }
            }
            // Cleared before the early returns, so no earlier mean curve remains when there is
            // none now.
            MeanCurveX = new double[0];
            MeanCurveY = new double[0];
            if (active.Count == 0)
            {
                return;
            }

            // The grid covers only the x range every active curve covers after its offset: the
            // largest start to the smallest end; no overlap leaves the mean curve empty.
            double xStart = double.MinValue;
            double xEnd = double.MaxValue;
            int n = 0;
            foreach (MP85File fi in active)
            {
                xStart = Math.Max(xStart, Min(fi.xValues) + fi.xOffset);
                xEnd = Math.Min(xEnd, Max(fi.xValues) + fi.xOffset);
                n = Math.Max(n, fi.xValues.Length);
            }
            if (xEnd <= xStart)
            {
                return;
            }
            // Grid size is the longest curve's point count, kept within 2..2000; curves of 500 and
            // 800 points give 800, a curve of 5000 gives 2000.
            n = Math.Min(Math.Max(n, 2), 2000);

            double[] mx = new double[n];
            double[] my = new double[n];
            for (int k = 0; k < n; k++)
            {
                // Even spacing with both ends included: xStart 0, xEnd 10 and n 3 give 0, 5, 10.
                double x = xStart + (xEnd - xStart) * k / (n - 1);
                double sum = 0;
                foreach (MP85File fi in active)
                {
                    // The offset is taken off again, since Interpolate works on the file's raw x
                    // values.
                    sum += Interpolate(fi, x - fi.xOffset);
                }
                mx[k] = x;
                my[k] = sum / active.Count;
            }
            MeanCurveX = mx;
            MeanCurveY = my;
        }

        /// <summary>
        /// Force at displacement x on the first curve segment that contains x.
        /// </summary>
        private static double Interpolate(MP85File fi, double x)
        {
            double[] xs = fi.xValues;
            double[] ys = fi.yValues;
            for (int i = 1; i < xs.Length; i++)
            {
                double x0 = xs[i - 1];
                double x1 = xs[i];
                if ((x >= x0 && x <= x1) || (x <= x0 && x >= x1))
                {
                    if (x1 == x0)
                    {
                        return ys[i];
                    }
                    return ys[i - 1] + (ys[i] - ys[i - 1]) * (x - x0) / (x1 - x0);
                }
            }
            return ys[ys.Length - 1];
        }

        /// <summary>
        /// On an empty array Min returns double.MaxValue and Max double.MinValue; the callers here
        /// pass at least two values.
        /// </summary>
        private static double Min(double[] v)
        {
            double m = double.MaxValue;
            foreach (double d in v)
            {
                m = Math.Min(m, d);
            }
            return m;
        }

        private static double Max(double[] v)
        {
            double m = double.MinValue;
            foreach (double d in v)
            {
                m = Math.Max(m, d);
            }
            return m;
        }

        /// <param name="RefPointType">0 none, 1 force, 2 displacement (MP85RefPointMode)</param>
        public static void SetRefPointType(int RefPointType)
        {
            RefPoint.optNoRefP = RefPointType == (int)MP85RefPointMode.eRefPt_noRefPoint;
            RefPoint.optKraft = RefPointType == (int)MP85RefPointMode.eRefPt_Kraft;
            RefPoint.optWeg = RefPointType == (int)MP85RefPointMode.eRefPt_Weg;
            RefPoint.ChangeFlag = true;
        }

        /// <summary>
        /// Resets all windows to inactive with cleared results.
        /// </summary>
        public static void DeleteMP85Fenster()
        {
            // Type, ParamValue, centre, Xsigma and corner points stay; only flags and results are
            // cleared, so a reactivated slot keeps its old definition.
            for (int i = 0; i < arrMP85Fenster.Length; i++)
            {
                arrMP85Fenster[i].aktiveFlag = false;
                arrMP85Fenster[i].BewEditFlag = false;
                arrMP85Fenster[i].CalcResult = new CalcResultType();
                arrMP85Fenster[i].BewResult = new BewResultType();
            }
            IsStatFensterSet = false;
        }

        public static void DeleteMP85TolBand()
        {
            // Sections and base points go together, and the graph and settings forms are told
            // through a bit mask of Forms values.
            arrMP85TolBand.Clear();
            arrTolBandCurveData = null;
            TolBandSetFlag = false;
            Globals.UpdateForms((int)Forms.frmMeasGraph | (int)Forms.frmAnalysisSettings);
        }

        #region Windows: region, statistics, rating

        /// <summary>BewResult.Modus: the window is given by its corner points Point1..Point4
        /// (top left, top right, bottom right, bottom left).</summary>
        public const int BewModusEckpunkte = 0;

        /// <summary>BewResult.Modus: the window is given by the entry point (Point1) and the exit
        /// point (Point2) of the curve; it spans them in x and the default height around them in y.</summary>
        public const int BewModusEinAustritt = 1;

        /// <summary>Bits of the side codes BewResult.InOutPointNr1..4 (sides left, right, bottom,
        /// top, as the device's window sides): 1 = the curve may enter there, 2 = it may leave there.</summary>
        public const int SideEntry = 1;
        /// <summary>
        /// A side code may hold both bits: 3 lets the curve enter or leave through that side.
        /// </summary>
        public const int SideExit = 2;

        /// <summary>
        /// Invariant culture keeps '.' as the decimal point in every file read or written here,
        /// whatever the user's locale.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// The area window i was defined with (data units): its corner points, or the span of its
        /// entry and exit point, or the default size around its centre.
        /// </summary>
        public static RectangleD GetFensterRegion(int i)
        {
            MP85FensterTyp f = arrMP85Fenster[i];
            BewResultType b = f.BewResult;
            if (b.Modus == BewModusEckpunkte && (b.Point1.xValue != b.Point3.xValue || b.Point1.yValue != b.Point3.yValue))
            {
                return RectangleD.Span(new PointType[] { b.Point1, b.Point2, b.Point3, b.Point4 });
            }
            double h = MP85WindowSize.yDefSize > 0 ? MP85WindowSize.yDefSize : 1;
            if (b.Modus == BewModusEinAustritt && b.Point1.xValue != b.Point2.xValue)
            {
                RectangleD r = RectangleD.Span(new PointType[] { b.Point1, b.Point2 });
                return new RectangleD(r.X0, r.X1, r.Y0 - h / 2, r.Y1 + h / 2);
            }
            double w = MP85WindowSize.xDefSize > 0 ? MP85WindowSize.xDefSize : 1;
            return new RectangleD(f.xValue - w / 2, f.xValue + w / 2, f.yValue - h / 2, f.yValue + h / 2);
        }

        /// <summary>True when window i has statistics (some curve point was found for it).</summary>
        public static bool HasFensterStatistik(int i)
        {
            return !double.IsNaN(arrMP85Fenster[i].CalcResult.xMinValue);
        }

        /// <summary>
        /// The window the curves are rated by: in monitoring mode the window as defined (loaded),
        /// otherwise the statistics box, or the defined area while it has no statistics. A min/max
        /// box is widened by 10 % of its height above and below: the curves that span it run
        /// through its corners, and so enter and leave it through its left and right sides.
        /// </summary>
        public static RectangleD GetBewertungsFenster(int i)
        {
            // The statistics box is used only if it has positive width and height; a single point
            // gives an empty box and so the defined region.
            CalcResultType r = arrMP85Fenster[i].CalcResult;
            if (AuswModus == (int)MP85AuswModus.eModusUeberwachung || !HasFensterStatistik(i) || r.xMaxValue <= r.xMinValue || r.yMaxValue <= r.yMinValue)
            {
                return GetFensterRegion(i);
            }
            // Example: a MinMax box with y 10..20 becomes y 9..21; a Std box keeps its y range.
            double m = CurrFensterType == (int)MP85FensterType.eFenTyp_MinMax ? 0.1 * (r.yMaxValue - r.yMinValue) : 0;
            return new RectangleD(r.xMinValue, r.xMaxValue, r.yMinValue - m, r.yMaxValue + m);
        }

        /// <summary>
        /// The points window i is evaluated on, one set over all active curves: type 3/4 the point
        /// of highest/lowest force of each curve inside the window, type 5 the force at
        /// displacement ParamValue, type 6 the displacement where the force first reaches
        /// ParamValue, type 1 (manual) every curve point inside the window.
        /// </summary>
        public static List<PointType> GetFensterPoints(int i)
        {
            List<PointType> pts = new List<PointType>();
            MP85FensterTyp f = arrMP85Fenster[i];
            RectangleD reg = GetFensterRegion(i);
            foreach (MP85File fi in MP85File.C85Files)
            {
                if (fi.ActiveFlag != (int)MP85File.eActiveFlag.FileInG)
                {
                    continue;
                }
                int best = -1;
                for (int k = 0; k < fi.xValues.Length; k++)
                {
                    double x = fi.xValues[k] + fi.xOffset;
                    double y = fi.yValues[k];
                    switch (f.Type)
                    {
                        case 3:
                        case 4:
                            // One point per curve for types 3 and 4: best holds the index of the
                            // extremum so far, and equal forces keep the earlier point.
                            if (reg.Contains(x, y) && (best < 0 || (f.Type == 3 ? y > fi.yValues[best] : y < fi.yValues[best])))
                            {
                                best = k;
                            }
                            break;
                        case 5:
                            // best only marks that this curve already gave a point, so only the
                            // first segment holding ParamValue counts. Example: points (1, 10) and
                            // (3, 20) with ParamValue 2 give (2, 15).
                            if (k > 0 && best < 0 && Between(f.ParamValue, fi.xValues[k - 1] + fi.xOffset, x))
                            {
                                best = k;
                                pts.Add(Pt(f.ParamValue, Lerp(f.ParamValue, fi.xValues[k - 1] + fi.xOffset, x, fi.yValues[k - 1], y)));
                            }
                            break;
                        case 6:
                            // Same first-crossing rule in y: force 15 between (1, 10) and (3, 20)
                            // gives the point (2, 15).
                            if (k > 0 && best < 0 && Between(f.ParamValue, fi.yValues[k - 1], y))
                            {
                                best = k;
                                pts.Add(Pt(Lerp(f.ParamValue, fi.yValues[k - 1], y, fi.xValues[k - 1] + fi.xOffset, x), f.ParamValue));
                            }
                            break;
                        default:
                            if (reg.Contains(x, y))
                            {
                                pts.Add(Pt(x, y));
                            }
                            break;
                    }
                }
                // Types 3 and 4 add their point once the whole curve has been scanned; a curve
                // with no point in the region adds none.
                if ((f.Type == 3 || f.Type == 4) && best >= 0)
                {
                    pts.Add(Pt(fi.xValues[best] + fi.xOffset, fi.yValues[best]));
                }
            }
            return pts;
        }

        /// <summary>
        /// Statistics of the active windows from their points (GetFensterPoints): window type
        /// MinMax gives the range of the points, Std their mean ± Xsigma standard deviations; the
        /// result is cut to the maximum window size around its centre. A window without points
        /// gets NaN (no statistics). The entry/exit sides of a rating window that has none yet
        /// follow from how the mean curve passes it.
        /// </summary>
        public static void CalcFensterStatistik()
        {
            for (int i = 0; i < arrMP85Fenster.Length; i++)
            {
                // The number is reset for every slot, active or not; inactive slots keep their old
                // CalcResult.
                arrMP85Fenster[i].FensterNr = i;
                if (!arrMP85Fenster[i].aktiveFlag)
                {
                    continue;
                }
                arrMP85Fenster[i].CalcResult = CalcStatistik(GetFensterPoints(i), arrMP85Fenster[i].Xsigma);
                BewResultType b = arrMP85Fenster[i].BewResult;
                // Sides are derived only when all four codes are 0 and not in monitoring mode, so
                // sides loaded from a file or set earlier are kept.
                if (AuswModus != (int)MP85AuswModus.eModusUeberwachung && b.InOutPointNr1 == 0 && b.InOutPointNr2 == 0 && b.InOutPointNr3 == 0 && b.InOutPointNr4 == 0)
                {
                    SetSidesFromMeanCurve(i);
                }
            }
        }

        /// <summary>
        /// Standard deviations are sample values (divided by count − 1), and 0 for a single point.
        /// Example in Std mode: x values 1, 2, 3 give mean 2 and deviation 1; Xsigma 2 gives x
        /// 0..4. The resulting box is then cut by Limit.
        /// </summary>
        private static CalcResultType CalcStatistik(List<PointType> pts, double sigma)
        {
            CalcResultType r = new CalcResultType();
            if (pts.Count == 0)
            {
                r.xMinValue = r.xMaxValue = r.yMinValue = r.yMaxValue = r.xStdDevValue = r.yStdDevValue = double.NaN;
                return r;
            }
            double sx = 0, sy = 0;
            r.xMinValue = r.yMinValue = double.MaxValue;
            r.xMaxValue = r.yMaxValue = double.MinValue;
            foreach (PointType p in pts)
            {
                sx += p.xValue;
                sy += p.yValue;
                r.xMinValue = Math.Min(r.xMinValue, p.xValue);
                r.xMaxValue = Math.Max(r.xMaxValue, p.xValue);
                r.yMinValue = Math.Min(r.yMinValue, p.yValue);
                r.yMaxValue = Math.Max(r.yMaxValue, p.yValue);
            }
            double mx = sx / pts.Count, my = sy / pts.Count;
            double qx = 0, qy = 0;
            foreach (PointType p in pts)
            {
                qx += (p.xValue - mx) * (p.xValue - mx);
                qy += (p.yValue - my) * (p.yValue - my);
            }
            r.xStdDevValue = pts.Count > 1 ? Math.Sqrt(qx / (pts.Count - 1)) : 0;
            r.yStdDevValue = pts.Count > 1 ? Math.Sqrt(qy / (pts.Count - 1)) : 0;
            if (CurrFensterType == (int)MP85FensterType.eFenTyp_Std)
            {
                double k = sigma < 1 ? 1 : sigma;
                r.xMinValue = mx - k * r.xStdDevValue;
                r.xMaxValue = mx + k * r.xStdDevValue;
                r.yMinValue = my - k * r.yStdDevValue;
                r.yMaxValue = my + k * r.yStdDevValue;
            }
            Limit(ref r.xMinValue, ref r.xMaxValue, MP85WindowSize.xMaxSize);
            Limit(ref r.yMinValue, ref r.yMaxValue, MP85WindowSize.yMaxSize);
            return r;
        }

        /// <summary>
        /// Shrinks the range around its centre only when it is wider than size: 0..10 with size 4
        /// becomes 3..7; a size of 0 or less leaves it as it is.
        /// </summary>
        private static void Limit(ref double min, ref double max, double size)
        {
            if (size > 0 && max - min > size)
            {
                double c = (min + max) / 2;
                min = c - size / 2;
                max = c + size / 2;
            }
        }

        /// <summary>Entry side = where the mean curve enters window i, exit side = where it leaves.</summary>
        private static void SetSidesFromMeanCurve(int i)
        {
            BewResultType b = arrMP85Fenster[i].BewResult;
            int entry, exit;
            // For entry/exit windows the sides follow the points' order in x: P1 left of P2 gives
            // entry left (0) and exit right (1), else the reverse.
            if (b.Modus == BewModusEinAustritt && b.Point1.xValue != b.Point2.xValue)
            {
                entry = b.Point1.xValue < b.Point2.xValue ? 0 : 1;
                exit = 1 - entry;
            }
            else
            {
                bool reentered;
                // If the mean curve never enters, or starts or ends inside, all four codes stay 0
                // and any passage is accepted.
                if (!Passage(GetBewertungsFenster(i), MeanCurveX, MeanCurveY, 0, out entry, out exit, out reentered) || entry < 0 || exit < 0)
                {
                    return;
                }
            }
            // All four codes are overwritten; if entry and exit are the same side, that side gets
            // 3.
            int[] codes = new int[4];
            codes[entry] |= SideEntry;
            codes[exit] |= SideExit;
            arrMP85Fenster[i].BewResult.InOutPointNr1 = codes[0];
            arrMP85Fenster[i].BewResult.InOutPointNr2 = codes[1];
            arrMP85Fenster[i].BewResult.InOutPointNr3 = codes[2];
            arrMP85Fenster[i].BewResult.InOutPointNr4 = codes[3];
        }

        /// <summary>
        /// How a curve passes window r: false when no point lies inside. entrySide/exitSide are
        /// 0 left, 1 right, 2 bottom, 3 top, or -1 when the curve starts/ends inside.
        /// </summary>
        private static bool Passage(RectangleD r, double[] xs, double[] ys, double xOffset, out int entrySide, out int exitSide, out bool reentered)
        {
            entrySide = -1;
            exitSide = -1;
            reentered = false;
            int state = 0; // 0 before, 1 inside, 2 left again
            for (int k = 0; k < xs.Length; k++)
            {
                double x = xs[k] + xOffset;
                bool inside = r.Contains(x, ys[k]);
                if (state == 0 && inside)
                {
                    state = 1;
                    if (k > 0)
                    {
                        entrySide = SideOf(r, xs[k - 1] + xOffset, ys[k - 1]);
                    }
                }
                else if (state == 1 && !inside)
                {
                    state = 2;
                    exitSide = SideOf(r, x, ys[k]);
                }
                else if (state == 2 && inside)
                {
                    reentered = true;
                }
            }
            return state > 0;
        }

        /// <summary>
        /// Left and right win over bottom and top, so a point above and to the left counts as left.
        /// Only points outside are passed in, so the remaining case is above.
        /// </summary>
        private static int SideOf(RectangleD r, double x, double y)
        {
            if (x < r.X0) return 0;
            if (x > r.X1) return 1;
            if (y < r.Y0) return 2;
            return 3;
        }

        /// <summary>
        /// Rating of one curve by window i: the curve must pass the window once, entering and
        /// leaving through sides allowed by InOutPointNr1..4 (with no sides set, passing is enough).
        /// </summary>
        public static bool CurvePassesFenster(MP85File fi, int i)
        {
            // Uses the same rating box as side finding, with the curve's own offset.
            int entry, exit;
            bool reentered;
            if (!Passage(GetBewertungsFenster(i), fi.xValues, fi.yValues, fi.xOffset, out entry, out exit, out reentered))
            {
                return false;
            }
            BewResultType b = arrMP85Fenster[i].BewResult;
            int[] codes = { b.InOutPointNr1, b.InOutPointNr2, b.InOutPointNr3, b.InOutPointNr4 };
            // With no codes set, any touching counts, even if the curve starts inside or comes
            // back.
            if ((codes[0] | codes[1] | codes[2] | codes[3]) == 0)
            {
                return true;
            }
            // Example: left code 1 and right code 2 pass a curve going in on the left and out on
            // the right; one going in through the bottom fails.
            return !reentered && entry >= 0 && exit >= 0 && (codes[entry] & SideEntry) != 0 && (codes[exit] & SideExit) != 0;
        }

        /// <summary>True when every point of the curve inside the band's x range lies between its lines.</summary>
        public static bool CurveInTolBand(MP85File fi)
        {
            // The first and last rows give the band's x range; points of the curve outside it are
            // not tested, and a curve with no point in it fails.
            int n = NoOfTolBandPoints();
            if (n < 2)
            {
                return false;
            }
            double x0 = arrTolBandCurveData[0, 0], x1 = arrTolBandCurveData[n - 1, 0];
            bool seen = false;
            for (int k = 0; k < fi.xValues.Length; k++)
            {
                double x = fi.xValues[k] + fi.xOffset;
                if (x < x0 || x > x1)
                {
                    continue;
                }
                seen = true;
                double up = double.MaxValue, low = double.MinValue;
                // Every segment containing x is checked, and the tightest limits are kept; where
                // two sections meet at one x, both rows apply.
                for (int j = 1; j < n; j++)
                {
                    if (Between(x, arrTolBandCurveData[j - 1, 0], arrTolBandCurveData[j, 0]))
                    {
                        up = Math.Min(up, Lerp(x, arrTolBandCurveData[j - 1, 0], arrTolBandCurveData[j, 0], arrTolBandCurveData[j - 1, 1], arrTolBandCurveData[j, 1]));
                        low = Math.Max(low, Lerp(x, arrTolBandCurveData[j - 1, 0], arrTolBandCurveData[j, 0], arrTolBandCurveData[j - 1, 2], arrTolBandCurveData[j, 2]));
                    }
                }
                if (fi.yValues[k] > up || fi.yValues[k] < low)
                {
                    return false;
                }
            }
            return seen;
        }

        /// <summary>
        /// Inclusive at both ends and works whichever of a and b is larger.
        /// </summary>
        private static bool Between(double v, double a, double b)
        {
            return (v >= a && v <= b) || (v <= a && v >= b);
        }

        /// <summary>
        /// Returns yb when a equals b, which avoids division by zero; outside a..b it extrapolates.
        /// Example: v 2 between (1, 10) and (3, 20) gives 15.
        /// </summary>
        private static double Lerp(double v, double a, double b, double ya, double yb)
        {
            return a == b ? yb : ya + (yb - ya) * (v - a) / (b - a);
        }

        private static PointType Pt(double x, double y)
        {
            PointType p = new PointType();
            p.xValue = x;
            p.yValue = y;
            return p;
        }
        #endregion

        #region Tolerance band

        /// <summary>The device takes at most 32 base points (pairs) of a band.</summary>
        private const int MaxTolBandPoints = 32;

        /// <summary>Number of base points in arrTolBandCurveData (the sections' points; rows of a loaded band that are all 0 do not count).</summary>
        public static int NoOfTolBandPoints()
        {
            if (arrTolBandCurveData == null)
            {
                return 0;
            }
            int n = 0;
            // n is the last row that is not all zero plus 1, so zero rows in the middle still
            // count while zero rows at the end do not.
            for (int i = 0; i <= arrTolBandCurveData.GetUpperBound(0); i++)
            {
                if (arrTolBandCurveData[i, 0] != 0 || arrTolBandCurveData[i, 1] != 0 || arrTolBandCurveData[i, 2] != 0)
                {
                    n = i + 1;
                }
            }
            return n;
        }

        /// <summary>
        /// Sets the band on the mean curve: CurrNoOfTolBandSections equal sections over its x range
        /// (the 32 base points shared out among them), each section's +ΔY/−ΔY taught from the
        /// active curves (largest distance above/below the band's centre line, plus 10 %).
        /// Sections already there (from a project) are kept.
        /// </summary>
        public static void SetMP85TolBand()
        {
            try
            {
                if (MeanCurveX.Length < 2)
                {
                    MessageBox.Show("No active curves: the tolerance band is set on their mean curve.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Example: x range 0..30 with 3 sections gives 0..10, 10..20 and 20..30 with 32 /
                // 3 = 10 points each, 30 base points in all.
                int n = Math.Max(1, Math.Min(CurrNoOfTolBandSections, MaxNoOfTolBandSections));
                // Sections are rebuilt and ΔY taught only when the count differs; with an
                // unchanged count the existing sections and ΔY are reused and only the centre line
                // is recomputed.
                bool teach = arrMP85TolBand.Count != n;
                if (teach)
                {
                    arrMP85TolBand.Clear();
                    double x0 = MeanCurveX[0], x1 = MeanCurveX[MeanCurveX.Length - 1];
                    for (int s = 0; s < n; s++)
                    {
                        TolBandSection sec = new TolBandSection();
                        sec.aktiveFlag = true;
                        sec.X1Value = x0 + (x1 - x0) * s / n;
                        sec.X2Value = x0 + (x1 - x0) * (s + 1) / n;
                        sec.NoOfPoints = Math.Max(2, MaxTolBandPoints / n);
                        arrMP85TolBand.Add(sec);
                    }
                }
                CalcTolBandCurveData(teach);
                // Set only when at least 2 base points came out, which CurveInTolBand and the band
                // save need.
                TolBandSetFlag = NoOfTolBandPoints() >= 2;
                StatusBar(1, 0, "Tolerance band set: " + NoOfTolBandPoints() + " base points");
                Globals.UpdateForms((int)Forms.frmMeasGraph | (int)Forms.frmAnalysisSettings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mClassName + "\r\nSetMP85TolBand\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Base points of the band from the sections and the mean curve: NoOfPoints points from X1
        /// to X2 per section, upper = mean + posΔY, lower = mean − negΔY (at most 32 in all).
        /// With teach, posΔY/negΔY are first taken from the active curves.
        /// </summary>
        private static void CalcTolBandCurveData(bool teach)
        {
            List<double[]> rows = new List<double[]>();
            foreach (TolBandSection sec in arrMP85TolBand)
            {
                // Sections with an empty x range, or starting at −1000000 or below, give no
                // points.
                if (sec.X1Value <= -1000000.0 || sec.X2Value <= sec.X1Value)
                {
                    continue;
                }
                int np = Math.Max(2, sec.NoOfPoints);
                double[] bx = new double[np];
                double[] by = new double[np];
                for (int k = 0; k < np; k++)
                {
                    // np points evenly from X1 to X2 with both ends included; each centre value is
                    // read from the mean curve.
                    bx[k] = sec.X1Value + (sec.X2Value - sec.X1Value) * k / (np - 1);
                    by[k] = MeanAt(bx[k]);
                }
                // Indices of the mean curve points nearest the section ends.
                sec.X1ValueIdx = MeanIndex(sec.X1Value);
                sec.X2ValueIdx = MeanIndex(sec.X2Value);
                // Teaching comes before the rows are built, so the rows use the new ΔY.
                if (teach)
                {
                    TeachSection(sec, bx, by);
                }
                // The 32-point limit applies over all sections, so later sections may be cut
                // short. Adjacent sections share their boundary x, which gives two rows with the
                // same x.
                for (int k = 0; k < np && rows.Count < MaxTolBandPoints; k++)
                {
                    rows.Add(new double[] { bx[k], by[k] + sec.posDeltaYValue, by[k] - sec.negDeltaYValue });
                }
            }
            if (rows.Count == 0)
            {
                arrTolBandCurveData = null;
                return;
            }
            arrTolBandCurveData = new double[rows.Count, 3];
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < 3; c++)
                {
                    arrTolBandCurveData[r, c] = rows[r][c];
                }
            }
        }

        /// <summary>
        /// The centre at a curve point is interpolated between the section's base points. up and
        /// down start at 0, so a curve that stays above the centre leaves down at 0 and the minimum
        /// applies. Example: largest excess 2.0 above gives 2.2; 0.3 below gives 0.33, raised to
        /// 0.5. Both are rounded to 3 decimals.
        /// </summary>
        private static void TeachSection(TolBandSection sec, double[] bx, double[] by)
        {
            double up = 0, down = 0;
            foreach (MP85File fi in MP85File.C85Files)
            {
                if (fi.ActiveFlag != (int)MP85File.eActiveFlag.FileInG)
                {
                    continue;
                }
                for (int k = 0; k < fi.xValues.Length; k++)
                {
                    double x = fi.xValues[k] + fi.xOffset;
                    if (x < sec.X1Value || x > sec.X2Value)
                    {
                        continue;
                    }
                    double centre = by[0];
                    for (int j = 1; j < bx.Length; j++)
                    {
                        if (x <= bx[j])
                        {
                            centre = Lerp(x, bx[j - 1], bx[j], by[j - 1], by[j]);
                            break;
                        }
                    }
                    up = Math.Max(up, fi.yValues[k] - centre);
                    down = Math.Max(down, centre - fi.yValues[k]);
                }
            }
            sec.posDeltaYValue = Math.Round(Math.Max(DefDeltaYValue, up * 1.1), 3);
            sec.negDeltaYValue = Math.Round(Math.Max(DefDeltaYValue, down * 1.1), 3);
        }

        /// <summary>
        /// Uses the first grid point at or after x; an x before the grid start is extrapolated from
        /// the first segment, one after its end gets the last force, and an empty curve gives 0.
        /// </summary>
        private static double MeanAt(double x)
        {
            for (int k = 1; k < MeanCurveX.Length; k++)
            {
                if (x <= MeanCurveX[k])
                {
                    return Lerp(x, MeanCurveX[k - 1], MeanCurveX[k], MeanCurveY[k - 1], MeanCurveY[k]);
                }
            }
            return MeanCurveY.Length > 0 ? MeanCurveY[MeanCurveY.Length - 1] : 0;
        }

        /// <summary>
        /// Nearest grid index, with ties kept at the lower index; 0 for an empty curve.
        /// </summary>
        private static int MeanIndex(double x)
        {
            int best = 0;
            for (int k = 1; k < MeanCurveX.Length; k++)
            {
                if (Math.Abs(MeanCurveX[k] - x) < Math.Abs(MeanCurveX[best] - x))
                {
                    best = k;
                }
            }
            return best;
        }
        #endregion

        #region Device parameter XML (windows, tolerance band)

        /// <summary>Namespace of the device's parameter files (root AmpSettings).</summary>
        private const string MP85XmlNamespace = "http://seldavik.com/xmlproperties/amplifiers/1.1";

        /// <summary>Codes the device uses: window slot type, window flags, evaluation modes.</summary>
        private const int DevWinTypeTolerance = 2;
        /// <summary>
        /// ReadMP85ParamXml keeps only windows whose Flags has the lowest bit set, which this value
        /// has, so an active window written here reads back as active.
        /// </summary>
        private const int DevWinFlagsActiveWin1 = 0x0011;
        private const int DevEvalModeWindows = 0;
        private const int DevEvalModeBand = 1;

        /// <summary>Asks for a device parameter file and reads its tolerance windows as rating windows.</summary>
        public static void LoadMP85ParamXmlFile()
        {
            // Cancelling changes nothing; read errors are shown by ReadMP85ParamXml's own message
            // boxes.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                if (Directory.Exists(AnalysisMP85ParamXMLFilePath))
                {
                    dlg.InitialDirectory = AnalysisMP85ParamXMLFilePath;
                }
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ReadMP85ParamXml(dlg.FileName);
            }
        }

        /// <summary>
        /// Reads the tolerance windows (sections Tolerance Instance 1..9 of type 2) of a device
        /// parameter file into the 9 windows. Returns 0 when windows were read.
        /// </summary>
        public static int ReadMP85ParamXml(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                if (doc.DocumentElement == null || doc.DocumentElement.LocalName != "AmpSettings" || doc.DocumentElement.NamespaceURI != MP85XmlNamespace)
                {
                    MessageBox.Show("Not a device parameter file:\r\n" + fileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 2;
                }
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("a", MP85XmlNamespace);
                MP85FensterTyp[] read = new MP85FensterTyp[arrMP85Fenster.Length];
                int found = 0;
                foreach (XmlElement sec in doc.SelectNodes("/a:AmpSettings/a:Channel/a:Tolerance", ns))
                {
                    int inst;
                    // Only Instance 1..9 fit the slots; if an instance appears twice the later one
                    // wins, but both are counted.
                    if (!int.TryParse(sec.GetAttribute("Instance"), NumberStyles.Integer, Inv, out inst) || inst < 1 || inst > read.Length)
                    {
                        continue;
                    }
                    if (XmlNum(sec, "Type") != DevWinTypeTolerance || ((int)XmlNum(sec, "Flags") & 1) == 0)
                    {
                        continue;
                    }
                    MP85FensterTyp f = new MP85FensterTyp();
                    f.FensterNr = inst - 1;
                    f.aktiveFlag = true;
                    // Read windows are manual windows given by corners, with Xsigma 1; the centre
                    // is the midpoint of the top-left and bottom-right corners.
                    f.Type = 1;
                    f.Xsigma = 1;
                    f.BewResult.Modus = BewModusEckpunkte;
                    f.BewResult.Point1 = Pt(XmlNum(sec, "XTopLeft"), XmlNum(sec, "YTopLeft"));
                    f.BewResult.Point2 = Pt(XmlNum(sec, "XTopRight"), XmlNum(sec, "YTopRight"));
                    f.BewResult.Point3 = Pt(XmlNum(sec, "XBottomRight"), XmlNum(sec, "YBottomRight"));
                    f.BewResult.Point4 = Pt(XmlNum(sec, "XBottomLeft"), XmlNum(sec, "YBottomLeft"));
                    f.BewResult.InOutPointNr1 = (int)XmlNum(sec, "SideLeft");
                    f.BewResult.InOutPointNr2 = (int)XmlNum(sec, "SideRight");
                    f.BewResult.InOutPointNr3 = (int)XmlNum(sec, "SideBottom");
                    f.BewResult.InOutPointNr4 = (int)XmlNum(sec, "SideTop");
                    f.xValue = (f.BewResult.Point1.xValue + f.BewResult.Point3.xValue) / 2;
                    f.yValue = (f.BewResult.Point1.yValue + f.BewResult.Point3.yValue) / 2;
                    read[inst - 1] = f;
                    found++;
                }
                if (found == 0)
                {
                    MessageBox.Show("The file holds no tolerance windows:\r\n" + fileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 1;
                }
                // All slots are cleared first, so slots not in the file end inactive.
                DeleteMP85Fenster();
                for (int i = 0; i < read.Length; i++)
                {
                    if (read[i].aktiveFlag)
                    {
                        arrMP85Fenster[i] = read[i];
                    }
                }
                // Statistics are recomputed; in monitoring mode rating then uses the loaded
                // corners, not a statistics box.
                CalcFensterStatistik();
                IsStatFensterSet = true;
                AnalysisMP85ParamXMLFileName = fileName;
                AnalysisMP85ParamXMLFilePath = Path.GetDirectoryName(fileName);
                StatusBar(1, 0, found + " windows read from " + Path.GetFileName(fileName));
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(mClassName + "\r\nReadMP85ParamXml " + fileName + "\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        /// <summary>
        /// Looks at direct children only and matches the local name, so prefixes do not matter; a
        /// missing or unparsable value gives 0.
        /// </summary>
        private static double XmlNum(XmlElement sec, string tag)
        {
            foreach (XmlNode n in sec.ChildNodes)
            {
                double v;
                if (n is XmlElement && n.LocalName == tag && double.TryParse(n.InnerText.Trim(), NumberStyles.Float, Inv, out v))
                {
                    return v;
                }
            }
            return 0;
        }

        /// <summary>Writes the rating windows as a device parameter file (Save asks for a name only the first time).</summary>
        public static void SaveMP85ParamXmlFile(int eSaveAsModus)
        {
            // The remembered name and folder change only after a successful write.
            string fn = AskSaveName(eSaveAsModus, AnalysisMP85ParamXMLFileName, AnalysisMP85ParamXMLFilePath);
            if (fn.Length > 0 && WriteMP85ParamXml(fn) == 0)
            {
                AnalysisMP85ParamXMLFileName = fn;
                AnalysisMP85ParamXMLFilePath = Path.GetDirectoryName(fn);
            }
        }

        /// <summary>
        /// Device parameter file of the windows: evaluation mode 0 (tolerance windows) and the 9
        /// tolerance window slots; an active window becomes a plain active window with its rating
        /// corners and entry/exit sides, an inactive one an empty slot. Returns 0 when written.
        /// </summary>
        public static int WriteMP85ParamXml(string fileName)
        {
            return WriteDeviceXml(fileName, DevEvalModeWindows, w =>
            {
                for (int i = 0; i < arrMP85Fenster.Length; i++)
                {
                    MP85FensterTyp f = arrMP85Fenster[i];
                    w.WriteStartElement("Tolerance", MP85XmlNamespace);
                    w.WriteAttributeString("Instance", (i + 1).ToString(Inv));
                    // Corners come from the rating box, so a MinMax window is written with its 10
                    // % margin; top is the larger y. Inactive slots are written with all zeros.
                    RectangleD r = f.aktiveFlag ? GetBewertungsFenster(i) : new RectangleD(0, 0, 0, 0);
                    Element(w, "Type", f.aktiveFlag ? DevWinTypeTolerance : 0);
                    w.WriteElementString("Name", MP85XmlNamespace, f.aktiveFlag ? "Window " + (i + 1) : "");
                    Element(w, "XTopLeft", r.X0);
                    Element(w, "YTopLeft", r.Y1);
                    Element(w, "XTopRight", r.X1);
                    Element(w, "YTopRight", r.Y1);
                    Element(w, "XBottomLeft", r.X0);
                    Element(w, "YBottomLeft", r.Y0);
                    Element(w, "XBottomRight", r.X1);
                    Element(w, "YBottomRight", r.Y0);
                    Element(w, "Flags", f.aktiveFlag ? DevWinFlagsActiveWin1 : 0);
                    Element(w, "SideLeft", f.aktiveFlag ? f.BewResult.InOutPointNr1 : 0);
                    Element(w, "SideRight", f.aktiveFlag ? f.BewResult.InOutPointNr2 : 0);
                    Element(w, "SideBottom", f.aktiveFlag ? f.BewResult.InOutPointNr3 : 0);
                    Element(w, "SideTop", f.aktiveFlag ? f.BewResult.InOutPointNr4 : 0);
                    // WriteFullEndElement writes an explicit end tag even for an element without
                    // content.
                    w.WriteFullEndElement();
                }
            });
        }

        /// <summary>Writes the tolerance band as a device parameter file (Save asks for a name only the first time).</summary>
        public static void SaveMP85TolBandXmlFile(int eSaveAsModus)
        {
            // Nothing happens while no band is set; the band shares the device file folder with
            // the windows file.
            if (!TolBandSetFlag)
            {
                return;
            }
            string fn = AskSaveName(eSaveAsModus, AnalysisMP85TolBandXmlFileName, AnalysisMP85ParamXMLFilePath);
            if (fn.Length > 0 && WriteMP85TolBandXml(fn) == 0)
            {
                AnalysisMP85TolBandXmlFileName = fn;
                AnalysisMP85ParamXMLFilePath = Path.GetDirectoryName(fn);
            }
        }

        /// <summary>
        /// Device parameter file of the band: evaluation mode 1 (tolerance band) and the band point
        /// memory as the device keeps an open band, the n upper points forward, then the n lower
        /// points backward (PointCount 2n). Returns 0 when written.
        /// </summary>
        public static int WriteMP85TolBandXml(string fileName)
        {
            int n = NoOfTolBandPoints();
            if (n < 2)
            {
                return 1;
            }
            return WriteDeviceXml(fileName, DevEvalModeBand, w =>
            {
                w.WriteStartElement("ClosedBand", MP85XmlNamespace);
                Element(w, "PointCount", 2 * n);
                for (int k = 1; k <= 2 * n; k++)
                {
                    // Example for n 3: k 1..3 read rows 0, 1, 2 for the upper line, then k 4..6
                    // read rows 2, 1, 0 for the lower line.
                    int row = k <= n ? k - 1 : 2 * n - k;
                    Element(w, "X" + k, arrTolBandCurveData[row, 0]);
                    Element(w, "Y" + k, arrTolBandCurveData[row, k <= n ? 1 : 2]);
                }
                w.WriteFullEndElement();
            });
        }

        /// <summary>
        /// Writes the skeleton AmpSettings/Channel/PressFit with the evaluation mode, then lets
        /// body add its elements inside Channel before Channel and AmpSettings are closed. The file
        /// is ISO-8859-1. Returns 0 when written, −1 after showing the error.
        /// </summary>
        private static int WriteDeviceXml(string fileName, int evaluationMode, Action<XmlWriter> body)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = Encoding.GetEncoding("iso-8859-1");
                using (XmlWriter w = XmlWriter.Create(fileName, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("AmpSettings", MP85XmlNamespace);
                    w.WriteStartElement("Channel", MP85XmlNamespace);
                    w.WriteStartElement("PressFit", MP85XmlNamespace);
                    Element(w, "EvaluationMode", evaluationMode);
                    w.WriteFullEndElement();
                    body(w);
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                StatusBar(1, 0, "Saved " + Path.GetFileName(fileName));
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(mClassName + "\r\nWriteDeviceXml " + fileName + "\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        private static void Element(XmlWriter w, string tag, double value)
        {
            // The value is cast to float and written with "R", the shortest text that reads back
            // to the same float: 0.1 becomes "0.1", and digits past float precision are lost.
            w.WriteElementString(tag, MP85XmlNamespace, ((float)value).ToString("R", Inv));
        }

        private static void Element(XmlWriter w, string tag, int value)
        {
            w.WriteElementString(tag, MP85XmlNamespace, value.ToString(Inv));
        }

        /// <summary>The file to write: the current name for Save, else a Save dialog ("" = cancelled).</summary>
        private static string AskSaveName(int saveAsModus, string currName, string dir)
        {
            if (saveAsModus == (int)Analysis.eSaveAsModus.eSaveFile && currName.Length > 0)
            {
                return currName;
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                dlg.DefaultExt = "xml";
                if (Directory.Exists(dir))
                {
                    dlg.InitialDirectory = dir;
                }
                if (currName.Length > 0)
                {
                    dlg.FileName = Path.GetFileName(currName);
                }
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
            }
        }
        #endregion

        #region EasyTeach windows file

        /// <summary>Namespace of the root element of an EasyTeach windows file.</summary>
        private const string FensterXmlNamespace = "EASYteach windows";

        /// <summary>Writes the windows file (Save asks for a name only the first time). Locked in Demo.</summary>
        public static void XmlSaveAppMP85Fenster(int eSaveAsModus)
        {
            // In Demo the call returns without any message.
            if (Globals.CurrAppLicType == (int)Globals.TAppLicenceType.eAppLic_Demo)
            {
                return;
            }
            string fn = AskSaveName(eSaveAsModus, AnalysisMP85FensterXmlFileName, AnalysisMP85FensterXmlFilePath);
            if (fn.Length > 0 && WriteAppMP85Fenster(fn) == 0)
            {
                AnalysisMP85FensterXmlFileName = fn;
                AnalysisMP85FensterXmlFilePath = Path.GetDirectoryName(fn);
            }
        }

        /// <summary>
        /// The windows file: root easyteachfiletype in namespace "EASYteach windows", the window
        /// type and sizes, then one fenster element per slot with the leaves of the project file.
        /// Returns 0 when written.
        /// </summary>
        public static int WriteAppMP85Fenster(string fileName)
        {
            if (Globals.CurrAppLicType == (int)Globals.TAppLicenceType.eAppLic_Demo)
            {
                return -1;
            }
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter w = XmlWriter.Create(fileName, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("easyteachfiletype", FensterXmlNamespace);
                    w.WriteElementString("fenstertype", FensterXmlNamespace, CurrFensterType.ToString(Inv));
                    w.WriteElementString("xDefSize", FensterXmlNamespace, MP85WindowSize.xDefSize.ToString("R", Inv));
                    w.WriteElementString("yDefSize", FensterXmlNamespace, MP85WindowSize.yDefSize.ToString("R", Inv));
                    w.WriteElementString("xMaxSize", FensterXmlNamespace, MP85WindowSize.xMaxSize.ToString("R", Inv));
                    w.WriteElementString("yMaxSize", FensterXmlNamespace, MP85WindowSize.yMaxSize.ToString("R", Inv));
                    for (int i = 0; i < arrMP85Fenster.Length; i++)
                    {
                        MP85FensterTyp f = arrMP85Fenster[i];
                        w.WriteStartElement("fenster", FensterXmlNamespace);
                        w.WriteAttributeString("id", i.ToString(Inv));
                        string[][] leaves =
                        {
                            new[] { "aktiveflag", f.aktiveFlag.ToString() },
                            new[] { "type", f.Type.ToString(Inv) },
                            new[] { "paramvalue", f.ParamValue.ToString("R", Inv) },
                            new[] { "xpointvalue", f.xValue.ToString("R", Inv) },
                            new[] { "ypointvalue", f.yValue.ToString("R", Inv) },
                            new[] { "Xsigma", f.Xsigma.ToString("R", Inv) },
                            new[] { "BewModus", f.BewResult.Modus.ToString(Inv) },
                            new[] { "BewP1X", f.BewResult.Point1.xValue.ToString("R", Inv) },
                            new[] { "BewP1Y", f.BewResult.Point1.yValue.ToString("R", Inv) },
                            new[] { "BewP2X", f.BewResult.Point2.xValue.ToString("R", Inv) },
                            new[] { "BewP2Y", f.BewResult.Point2.yValue.ToString("R", Inv) },
                            new[] { "BewP3X", f.BewResult.Point3.xValue.ToString("R", Inv) },
                            new[] { "BewP3Y", f.BewResult.Point3.yValue.ToString("R", Inv) },
                            new[] { "BewP4X", f.BewResult.Point4.xValue.ToString("R", Inv) },
                            new[] { "BewP4Y", f.BewResult.Point4.yValue.ToString("R", Inv) },
                            new[] { "InOutPointNr1", f.BewResult.InOutPointNr1.ToString(Inv) },
                            new[] { "InOutPointNr2", f.BewResult.InOutPointNr2.ToString(Inv) },
                            new[] { "InOutPointNr3", f.BewResult.InOutPointNr3.ToString(Inv) },
                            new[] { "InOutPointNr4", f.BewResult.InOutPointNr4.ToString(Inv) }
                        };
                        foreach (string[] leaf in leaves)
                        {
                            w.WriteElementString(leaf[0], FensterXmlNamespace, leaf[1]);
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                StatusBar(1, 0, "Saved " + Path.GetFileName(fileName));
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(mClassName + "\r\nWriteAppMP85Fenster " + fileName + "\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        /// <summary>Reads a windows file into the 9 windows. Locked in Demo.</summary>
        /// <returns>0 = windows read; anything else = not read (the windows stay as they were)</returns>
        public static int XmlLoadAppMP85Fenster(string FileName)
        {
            if (Globals.CurrAppLicType == (int)Globals.TAppLicenceType.eAppLic_Demo)
            {
                return -1;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(FileName);
                XmlElement root = doc.DocumentElement;
                if (root == null || root.LocalName != "easyteachfiletype" || root.NamespaceURI != FensterXmlNamespace)
                {
                    MessageBox.Show("Not an EasyTeach windows file:\r\n" + FileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 2;
                }
                // Every fenster element is parsed into a local array before any slot is replaced,
                // so a bad or missing leaf in a window leaves arrMP85Fenster unchanged. Slots with
                // no element become empty, inactive windows.
                MP85FensterTyp[] read = new MP85FensterTyp[arrMP85Fenster.Length];
                foreach (XmlNode node in root.ChildNodes)
                {
                    XmlElement e = node as XmlElement;
                    if (e == null || e.LocalName != "fenster")
                    {
                        continue;
                    }
                    // A missing or non-numeric id throws and ends the load in the catch; ids
                    // outside 0..8 are skipped.
                    int i = int.Parse(e.GetAttribute("id"), Inv);
                    if (i < 0 || i >= read.Length)
                    {
                        continue;
                    }
                    MP85FensterTyp f = new MP85FensterTyp();
                    f.FensterNr = i;
                    f.aktiveFlag = bool.Parse(Leaf(e, "aktiveflag"));
                    f.Type = int.Parse(Leaf(e, "type"), Inv);
                    f.ParamValue = Dbl(e, "paramvalue");
                    f.xValue = Dbl(e, "xpointvalue");
                    f.yValue = Dbl(e, "ypointvalue");
                    f.Xsigma = Dbl(e, "Xsigma");
                    f.BewResult.Modus = int.Parse(Leaf(e, "BewModus"), Inv);
                    f.BewResult.Point1 = Pt(Dbl(e, "BewP1X"), Dbl(e, "BewP1Y"));
                    f.BewResult.Point2 = Pt(Dbl(e, "BewP2X"), Dbl(e, "BewP2Y"));
                    f.BewResult.Point3 = Pt(Dbl(e, "BewP3X"), Dbl(e, "BewP3Y"));
                    f.BewResult.Point4 = Pt(Dbl(e, "BewP4X"), Dbl(e, "BewP4Y"));
                    f.BewResult.InOutPointNr1 = int.Parse(Leaf(e, "InOutPointNr1"), Inv);
                    f.BewResult.InOutPointNr2 = int.Parse(Leaf(e, "InOutPointNr2"), Inv);
                    f.BewResult.InOutPointNr3 = int.Parse(Leaf(e, "InOutPointNr3"), Inv);
                    f.BewResult.InOutPointNr4 = int.Parse(Leaf(e, "InOutPointNr4"), Inv);
                    read[i] = f;
                }
                CurrFensterType = int.Parse(Leaf(root, "fenstertype"), Inv);
                MP85WindowSize.xDefSize = Dbl(root, "xDefSize");
                MP85WindowSize.yDefSize = Dbl(root, "yDefSize");
                MP85WindowSize.xMaxSize = Dbl(root, "xMaxSize");
                MP85WindowSize.yMaxSize = Dbl(root, "yMaxSize");
                // Every slot is replaced, and the number is set from the slot index, not the
                // file's id.
                for (int i = 0; i < read.Length; i++)
                {
                    read[i].FensterNr = i;
                    arrMP85Fenster[i] = read[i];
                }
                CalcFensterStatistik();
                StatusBar(1, 0, "Windows read from " + Path.GetFileName(FileName));
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(mClassName + "\r\nXmlLoadAppMP85Fenster " + FileName + "\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        /// <summary>
        /// The first direct child with the local name, trimmed; a missing leaf throws
        /// FormatException, which the loaders' catch shows in a message box.
        /// </summary>
        private static string Leaf(XmlElement parent, string tag)
        {
            foreach (XmlNode n in parent.ChildNodes)
            {
                if (n is XmlElement && n.LocalName == tag)
                {
                    return n.InnerText.Trim();
                }
            }
            throw new FormatException("element " + tag + " is missing");
        }

        private static double Dbl(XmlElement parent, string tag)
        {
            return double.Parse(Leaf(parent, tag), NumberStyles.Float, Inv);
        }
        #endregion

        private static void StatusBar(int updateId, int progressVal, string label)
        {
            // Copied to a local first, so a handler removed between the check and the call cannot
            // cause a null call; without subscribers nothing happens.
            FrmMainUpdateStatusBarEventHandler handler = UpdateFrmMainStatusBar;
            if (handler != null)
            {
                handler(updateId, progressVal, label);
            }
        }
    }

    /// <summary>An axis-parallel rectangle in data units (displacement x, force y).</summary>
    public struct RectangleD
    {
        /// <summary>
        /// Contains expects X0 ≤ X1 and Y0 ≤ Y1 and counts the edges as inside.
        /// </summary>
        public double X0, X1, Y0, Y1;

        public RectangleD(double x0, double x1, double y0, double y1)
        {
            X0 = x0;
            X1 = x1;
            Y0 = y0;
            Y1 = y1;
        }

        public bool Contains(double x, double y)
        {
            return x >= X0 && x <= X1 && y >= Y0 && y <= Y1;
        }

        public static RectangleD Span(Analysis.PointType[] pts)
        {
            // Starts inverted so the first point sets all four sides; an empty array leaves it
            // inverted, and it then contains no point.
            RectangleD r = new RectangleD(double.MaxValue, double.MinValue, double.MaxValue, double.MinValue);
            foreach (Analysis.PointType p in pts)
            {
                r.X0 = Math.Min(r.X0, p.xValue);
                r.X1 = Math.Max(r.X1, p.xValue);
                r.Y0 = Math.Min(r.Y0, p.yValue);
                r.Y1 = Math.Max(r.Y1, p.yValue);
            }
            return r;
        }
    }
}
