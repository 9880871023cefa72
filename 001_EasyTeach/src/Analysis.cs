using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace EasyTeach
{
    /// <summary>
    /// Evaluation state (mode, reference point, windows, tolerance band) and the computations on
    /// the loaded curves. Everything is static; the forms read and change it.
    /// </summary>
    public static class Analysis
    {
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

        public enum MP85FensterType
        {
            eFenTyp_MinMax,
            eFenTyp_Std
        }

        public enum MP85RefPointMode
        {
            eRefPt_noRefPoint = 0,
            eRefPt_Kraft = 1,
            eRefPt_Weg = 2
        }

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
            eInvisible = 0,
            eVisible = 1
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

        public struct CalcResultType
        {
            public double xMaxValue;
            public double yMaxValue;
            public double xMinValue;
            public double yMinValue;
            public double xStdDevValue;
            public double yStdDevValue;
        }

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
            public double ParamValue;
            public double xValue;
            public double yValue;
            public double Xsigma;
            public CalcResultType CalcResult;
            public BewResultType BewResult;
        }

        public struct RefPointType
        {
            public bool optKraft;
            public bool optWeg;
            public bool optNoRefP;
            public bool RefThresholdFlag;
            public bool ChangeFlag;
            public double valKraft;
            public double valKraftRelXPoint;
            public double valWeg;
            public double RefThreshold_XAxis;
            public int RefPointMode;
        }

        public struct WindowSizeType
        {
            public double xDefSize;
            public double yDefSize;
            public double xMaxSize;
            public double yMaxSize;
        }

        public const int MaxNoOfTolBandSections = 16;
        public const double DefDeltaYValue = 0.5;

        public static event FrmMainUpdateStatusBarEventHandler UpdateFrmMainStatusBar;

        public static MP85FensterTyp[] arrMP85Fenster = new MP85FensterTyp[9];
        public static ArrayList arrMP85TolBand = new ArrayList();
        public static double[,] arrTolBandCurveData;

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
        public static bool TolBandSetFlag;

        public static string AnalysisParamSettingsFilePath = "";
        public static string AnalysisParamSettingsXmlFileName = "";
        public static string AnalysisResultFilePath = "";
        public static string AnalysisMP85FensterXmlFilePath = "";
        public static string AnalysisMP85FensterXmlFileName = "";
        public static string AnalysisMP85ParamXMLFilePath = "";
        public static string AnalysisMP85ParamXMLFileName = "";
        public static string AnalysisMP85MeanCurveFilePath = "";
        public static string AnalysisMP85TolBandXmlFileName = "";

        /// <summary>
        /// Mean curve of the active curves (x grid and mean force); empty with no active curve.
        /// </summary>
        public static double[] MeanCurveX = new double[0];
        public static double[] MeanCurveY = new double[0];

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
            foreach (MP85File fi in MP85File.C85Files)
            {
                fi.xOffset = 0;
                if (RefPoint.optKraft)
                {
                    double xc;
                    if (FindForceCrossing(fi, out xc))
                    {
                        fi.xOffset = RefPoint.valKraftRelXPoint - xc;
                    }
                }
                else if (RefPoint.optWeg)
                {
                    fi.xOffset = -RefPoint.valWeg;
                }
            }
            RefPoint.ChangeFlag = false;
        }

        private static bool FindForceCrossing(MP85File fi, out double xc)
        {
            xc = 0;
            double v = RefPoint.valKraft;
            for (int i = 1; i < fi.yValues.Length; i++)
            {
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
        /// and the file counters.
        /// </summary>
        public static void CalcMeanGraph()
        {
            MP85File.CountFiles();

            List<MP85File> active = new List<MP85File>();
            foreach (MP85File fi in MP85File.C85Files)
            {
                if (fi.ActiveFlag == (int)MP85File.eActiveFlag.FileInG && fi.xValues.Length > 1)
                {
                    active.Add(fi);
                }
            }
            MeanCurveX = new double[0];
            MeanCurveY = new double[0];
            if (active.Count == 0)
            {
                return;
            }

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
            n = Math.Min(Math.Max(n, 2), 2000);

            double[] mx = new double[n];
            double[] my = new double[n];
            for (int k = 0; k < n; k++)
            {
                double x = xStart + (xEnd - xStart) * k / (n - 1);
                double sum = 0;
                foreach (MP85File fi in active)
                {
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
            arrMP85TolBand.Clear();
            arrTolBandCurveData = null;
            TolBandSetFlag = false;
        }

        // The members below belong to the evaluation (window statistics, tolerance band, device
        // parameter XML, windows file) and have plain bodies for now.

        public static void SetMP85TolBand()
        {
        }

        public static void SaveMP85TolBandXmlFile(int eSaveAsModus)
        {
        }

        public static void LoadMP85ParamXmlFile()
        {
        }

        public static void SaveMP85ParamXmlFile(int eSaveAsModus)
        {
        }

        /// <returns>0 = windows read; anything else = not read</returns>
        public static int XmlLoadAppMP85Fenster(string FileName)
        {
            return -1;
        }

        public static void XmlSaveAppMP85Fenster(int eSaveAsModus)
        {
        }
    }
}
