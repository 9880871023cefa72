// A plain stand-in for the MP85A device: the evaluation of each measuring cycle (not the
// device's firmware). It judges the curve against what is set: the alarm window (every point
// inside it, else alarm reason 11..14 in 0x2950/5), then by the evaluation mode (0x2950/50)
// the tolerance windows (mode 0), the open band (1) or the closed band (2). A window passes
// when the curve enters it through an allowed entry side and leaves it through an allowed exit
// side, once (side NONE: the curve starts or ends inside); a haptic window also needs a click
// inside it whose values keep their limits. A band passes when the curve stays inside it
// wherever the band spans the curve's X. The process is OK only when all pass. Window results
// go to the window objects (sub 30 result bits, 32..41 values of the points inside, 54..60
// haptic values and result). Window commands (sub 3): 1 create, 2 delete (later slots move
// down), 3 apply.
using System;
using System.Collections.Generic;

namespace MP85A
{
    public partial class Device
    {
        private const int EV_PROCESS = 0x2950;
        private const int EV_ALARM_REASON = 5;
        private const int EV_MODE = 50;
        private const int WIN = 10561;
        private const int WIN_FIRST_TOLERANCE = WIN + 2;
        private const int WIN_LAST_TOLERANCE = WIN + 10;
        private const int W_TYPE = 1;
        private const int W_COMMAND = 3;
        private const int W_FLAGS = 13;
        private const int W_SIDES = 14; // 14 left, 15 right, 16 bottom, 17 top: bit 0 entry, bit 1 exit
        private const int W_X_BOTTOMLEFT = 18, W_Y_BOTTOMLEFT = 19, W_X_BOTTOMRIGHT = 20, W_Y_BOTTOMRIGHT = 21;
        private const int W_X_TOPLEFT = 22, W_Y_TOPLEFT = 23, W_X_TOPRIGHT = 24, W_Y_TOPRIGHT = 25;
        private const int W_RESULT = 30;
        private const int W_VALUES = 32; // 32/33 mean x/y, 34/35 min y and its x, 36/37 max y and its x, 38/39 min x and its y, 40/41 max x and its y
        private const int W_SWITCH_LIMITS = 43; // 43 Fa min, 44 Fr max, 45/46 DF, 47/48 DD, 49/50 F/D ratio, 51/52 click ratio
        private const int W_SWITCH_TYPE = 53;
        private const int W_HAPTIC_VALUES = 54; // Fa, Fr, DF, DD, F/D ratio, click ratio
        private const int W_SWITCH_RESULT = 60;
        private const int TYPE_TOLERANCE = 2;
        private const int TYPE_RECTANGLE = 4;
        private const long WF_ACTIVE = 0x0001, WF_NO_EXIT_EVALUATION = 0x0080, WF_NOT_IN_TOTAL_RESULT = 0x2000;
        private const long MODE_WIN1 = 0x0010, MODE_HAPTIC = 0x1000;
        private const int R_ENTRY_FAILED = 0x0001, R_EXIT_FAILED = 0x0002, R_REPETITION = 0x0100, R_NO_SWITCHING = 0x0200, R_OK = 0x8000;
        private const int SIDE_NONE = 0, SIDE_LEFT = 1, SIDE_RIGHT = 2, SIDE_TOP = 4, SIDE_BOTTOM = 8;
        private const int BAND_POINTS = 0x2980, BAND_X = 0x2981, BAND_Y = 0x2982, BAND_MAX = 64;

        /// <summary>Alarm and range windows that fit the simulated curve (and a band), and the channels' 3 decimal places (as for mV/V), in the active parameters and every flash set.</summary>
        private void SetEvaluationDefaults()
        {
            SetEvaluationDefaults(mParams);
            foreach (Dictionary<int, object> set in mFlash.Values)
                SetEvaluationDefaults(set);
        }

        private static void SetEvaluationDefaults(Dictionary<int, object> p)
        {
            SetRectangle(p, WIN, -1f, 1000f, 11f, -50f);
            SetRectangle(p, WIN + 1, 0f, 950f, 10f, 0f);
            p[Key(0x2407, 1)] = (long)3;
            p[Key(0x2407, 2)] = (long)3;
            // The band memory is never empty: by default it holds the range window's outline
            // (2 pairs of the open band, 4 points of the closed band).
            float[,] band = { { 0f, 950f }, { 10f, 950f }, { 10f, 0f }, { 0f, 0f } };
            p[Key(BAND_POINTS, 0)] = (long)4;
            for (int k = 0; k < 4; k++)
            {
                p[Key(BAND_X, k + 1)] = band[k, 0];
                p[Key(BAND_Y, k + 1)] = band[k, 1];
            }
        }

        private static void SetRectangle(Dictionary<int, object> p, int w, float left, float top, float right, float bottom)
        {
            p[Key(w, W_TYPE)] = (long)TYPE_RECTANGLE;
            p[Key(w, W_X_TOPLEFT)] = left;
            p[Key(w, W_Y_TOPLEFT)] = top;
            p[Key(w, W_X_TOPRIGHT)] = right;
            p[Key(w, W_Y_TOPRIGHT)] = top;
            p[Key(w, W_X_BOTTOMLEFT)] = left;
            p[Key(w, W_Y_BOTTOMLEFT)] = bottom;
            p[Key(w, W_X_BOTTOMRIGHT)] = right;
            p[Key(w, W_Y_BOTTOMRIGHT)] = bottom;
        }

        /// <summary>Carries out a window command; false when the write is not one.</summary>
        private bool EvaluationCommand(int index, int sub, long command)
        {
            if (sub != W_COMMAND || index < WIN || index > WIN_LAST_TOLERANCE)
                return false;
            if (command == 3)
            {
                if (Long(BAND_POINTS, 0) > BAND_MAX)
                    throw new ArgumentException("the band has more than " + BAND_MAX + " points");
                return true;
            }
            if (index < WIN_FIRST_TOLERANCE)
                throw new ArgumentException("window " + (index - WIN) + " is not a tolerance window");
            if (command == 1)
            {
                ClearWindow(index);
                mParams[Key(index, W_TYPE)] = (long)TYPE_TOLERANCE;
                mParams[Key(index, W_FLAGS)] = WF_ACTIVE | MODE_WIN1;
                return true;
            }
            if (command == 2)
            {
                for (int w = index; w < WIN_LAST_TOLERANCE; w++)
                {
                    ClearWindow(w);
                    for (int s = 0; s < 256; s++)
                    {
                        object v;
                        if (mParams.TryGetValue(Key(w + 1, s), out v))
                            mParams[Key(w, s)] = v;
                    }
                }
                ClearWindow(WIN_LAST_TOLERANCE);
                return true;
            }
            throw new ArgumentException("unknown window command " + command);
        }

        private void ClearWindow(int w)
        {
            for (int s = 0; s < 256; s++)
                mParams.Remove(Key(w, s));
        }

        private long Long(int index, int sub)
        {
            object v = Stored(index, sub);
            return v == null || v is string ? 0 : Convert.ToInt64(v);
        }

        private void SetFloat(int index, int sub, double value)
        {
            mParams[Key(index, sub)] = (float)value;
        }

        /// <summary>Judges the curve of this cycle; returns the OK or NOK bit of the state word.</summary>
        private ushort Evaluate(float[] x, float[] y)
        {
            long alarm = AlarmReason(x, y);
            mParams[Key(EV_PROCESS, EV_ALARM_REASON)] = alarm;
            bool ok = alarm == 0;
            long mode = Long(EV_PROCESS, EV_MODE);
            for (int w = WIN_FIRST_TOLERANCE; w <= WIN_LAST_TOLERANCE; w++)
            {
                ClearResults(w);
                if (mode != 0 || Long(w, W_TYPE) != TYPE_TOLERANCE)
                    continue;
                long flags = Long(w, W_FLAGS);
                bool pass = EvaluateWindow(w, flags, x, y);
                if (!pass && (flags & WF_ACTIVE) != 0 && (flags & WF_NOT_IN_TOTAL_RESULT) == 0)
                    ok = false;
            }
            if (mode == 1 && !InsideOpenBand(x, y))
                ok = false;
            if (mode == 2 && !InsideClosedBand(x, y))
                ok = false;
            return ok ? OK : NOK;
        }

        /// <summary>0, or 11..14 (x too big/small, y too big/small) for the first point outside the alarm window.</summary>
        private long AlarmReason(float[] x, float[] y)
        {
            double left = StoredFloat(WIN, W_X_TOPLEFT), top = StoredFloat(WIN, W_Y_TOPLEFT);
            double right = StoredFloat(WIN, W_X_BOTTOMRIGHT), bottom = StoredFloat(WIN, W_Y_BOTTOMRIGHT);
            if (left == right && top == bottom)
                return 0;
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] > right) return 11;
                if (x[i] < left) return 12;
                if (y[i] > top) return 13;
                if (y[i] < bottom) return 14;
            }
            return 0;
        }

        private void ClearResults(int w)
        {
            mParams[Key(w, W_RESULT)] = 0L;
            mParams[Key(w, W_SWITCH_RESULT)] = 0L;
            for (int s = W_VALUES; s < W_VALUES + 10; s++)
                mParams[Key(w, s)] = float.MaxValue;
            for (int s = W_HAPTIC_VALUES; s < W_HAPTIC_VALUES + 6; s++)
                mParams[Key(w, s)] = float.MaxValue;
        }

        /// <summary>Sides allowed for entry (bit 1) or exit (bit 2) as SIDE_* bits.</summary>
        private int AllowedSides(int w, long bit)
        {
            int[] order = { SIDE_LEFT, SIDE_RIGHT, SIDE_BOTTOM, SIDE_TOP };
            int sides = SIDE_NONE;
            for (int i = 0; i < order.Length; i++)
                if ((Long(w, W_SIDES + i) & bit) != 0)
                    sides |= order[i];
            return sides;
        }

        /// <summary>The window's corners in the order top left, top right, bottom right, bottom left.</summary>
        private double[][] Corners(int w)
        {
            return new double[][]
            {
                new double[] { StoredFloat(w, W_X_TOPLEFT), StoredFloat(w, W_Y_TOPLEFT) },
                new double[] { StoredFloat(w, W_X_TOPRIGHT), StoredFloat(w, W_Y_TOPRIGHT) },
                new double[] { StoredFloat(w, W_X_BOTTOMRIGHT), StoredFloat(w, W_Y_BOTTOMRIGHT) },
                new double[] { StoredFloat(w, W_X_BOTTOMLEFT), StoredFloat(w, W_Y_BOTTOMLEFT) }
            };
        }

        /// <summary>Result of the curve's passage through a window.</summary>
        private struct Passage
        {
            /// <summary>First point inside; -1 when the curve never enters.</summary>
            public int Entry;
            /// <summary>First point outside after Entry; the curve's length when it ends inside.</summary>
            public int Exit;
            public int EntrySide;
            public int ExitSide;
            public bool Reentered;
        }

        /// <summary>How the curve passes the polygon (corners in order; edge i runs from corner i to i+1, sides[i] names it).</summary>
        private static Passage Pass(double[][] poly, int[] sides, float[] x, float[] y)
        {
            Passage p = new Passage();
            p.Entry = -1;
            p.Exit = x.Length;
            bool prev = false;
            for (int i = 0; i < x.Length; i++)
            {
                bool inside = Inside(poly, x[i], y[i]);
                if (i == 0 && inside)
                    p.Entry = 0;
                else if (inside && !prev)
                {
                    if (p.Entry < 0)
                    {
                        p.Entry = i;
                        p.EntrySide = CrossedSide(poly, sides, x[i - 1], y[i - 1], x[i], y[i]);
                    }
                    else
                        p.Reentered = true;
                }
                else if (!inside && prev && p.Exit == x.Length)
                {
                    p.Exit = i;
                    p.ExitSide = CrossedSide(poly, sides, x[i], y[i], x[i - 1], y[i - 1]);
                }
                prev = inside;
            }
            return p;
        }

        /// <summary>Passes when the side taken is allowed (NONE only when NONE is set).</summary>
        private static bool SideAllowed(int side, int allowed)
        {
            return side == SIDE_NONE ? allowed == SIDE_NONE : (side & allowed) != 0;
        }

        private static readonly int[] WindowSides = { SIDE_TOP, SIDE_RIGHT, SIDE_BOTTOM, SIDE_LEFT };

        private bool EvaluateWindow(int w, long flags, float[] x, float[] y)
        {
            if ((flags & WF_ACTIVE) == 0)
                return true;
            Passage p = Pass(Corners(w), WindowSides, x, y);
            int result = 0;
            bool hapticOk = true;
            if (p.Entry < 0)
                result |= R_ENTRY_FAILED;
            else
            {
                if (!SideAllowed(p.EntrySide, AllowedSides(w, 1)))
                    result |= R_ENTRY_FAILED;
                if ((flags & WF_NO_EXIT_EVALUATION) == 0 && !SideAllowed(p.ExitSide, AllowedSides(w, 2)))
                    result |= R_EXIT_FAILED;
                if (p.Reentered)
                    result |= R_REPETITION;
                WindowValues(w, p, x, y);
                if ((flags & MODE_HAPTIC) != 0)
                {
                    int h = Haptic(w, p, x, y);
                    if (h < 0)
                        result |= R_NO_SWITCHING;
                    else
                        hapticOk = h == 0;
                }
            }
            if (result == 0 && hapticOk)
                result = R_OK;
            mParams[Key(w, W_RESULT)] = (long)result;
            return result == R_OK;
        }

        /// <summary>Mean, minimum and maximum of the points of the passage.</summary>
        private void WindowValues(int w, Passage p, float[] x, float[] y)
        {
            double sx = 0, sy = 0;
            int iMinY = p.Entry, iMaxY = p.Entry, iMinX = p.Entry, iMaxX = p.Entry;
            for (int i = p.Entry; i < p.Exit; i++)
            {
                sx += x[i];
                sy += y[i];
                if (y[i] < y[iMinY]) iMinY = i;
                if (y[i] > y[iMaxY]) iMaxY = i;
                if (x[i] < x[iMinX]) iMinX = i;
                if (x[i] > x[iMaxX]) iMaxX = i;
            }
            int n = p.Exit - p.Entry;
            SetFloat(w, W_VALUES, sx / n);
            SetFloat(w, W_VALUES + 1, sy / n);
            SetFloat(w, W_VALUES + 2, y[iMinY]);
            SetFloat(w, W_VALUES + 3, x[iMinY]);
            SetFloat(w, W_VALUES + 4, y[iMaxY]);
            SetFloat(w, W_VALUES + 5, x[iMaxY]);
            SetFloat(w, W_VALUES + 6, x[iMinX]);
            SetFloat(w, W_VALUES + 7, y[iMinX]);
            SetFloat(w, W_VALUES + 8, x[iMaxX]);
            SetFloat(w, W_VALUES + 9, y[iMaxX]);
        }

        /// <summary>
        /// The click inside the passage: the actuation force Fa is the force where it first drops by
        /// more than 2 % of the force span, the return force Fr the lowest force after it before the
        /// force rises again. Returns -1 without a click, else the bits of the values out of limits.
        /// </summary>
        private int Haptic(int w, Passage p, float[] x, float[] y)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            for (int i = p.Entry; i < p.Exit; i++)
            {
                lo = Math.Min(lo, y[i]);
                hi = Math.Max(hi, y[i]);
            }
            double h = Math.Max(0.02 * (hi - lo), 1e-6);
            int iFa = p.Entry, iFr = -1;
            for (int i = p.Entry; i < p.Exit; i++)
            {
                if (y[i] > y[iFa])
                    iFa = i;
                else if (y[i] < y[iFa] - h)
                {
                    iFr = i;
                    break;
                }
            }
            if (iFr < 0)
            {
                mParams[Key(w, W_SWITCH_RESULT)] = 0L;
                return -1;
            }
            for (int i = iFr; i < p.Exit && y[i] <= y[iFr] + h; i++)
                if (y[i] < y[iFr])
                    iFr = i;
            double fa = y[iFa], fr = y[iFr], df = fa - fr, dd = x[iFr] - x[iFa];
            double[] values = { fa, fr, df, dd, dd != 0 ? df / dd : 0, fa != 0 ? 100 * df / fa : 0 };
            for (int k = 0; k < values.Length; k++)
                SetFloat(w, W_HAPTIC_VALUES + k, values[k]);
            long type = Long(w, W_SWITCH_TYPE);
            int bits = 0;
            if ((type & 0x01) != 0 && fa < StoredFloat(w, W_SWITCH_LIMITS))
                bits |= 0x01;
            if ((type & 0x02) != 0 && fr > StoredFloat(w, W_SWITCH_LIMITS + 1))
                bits |= 0x02;
            for (int k = 2; k < 6; k++)
            {
                long bit = 1L << k;
                double min = StoredFloat(w, W_SWITCH_LIMITS + 2 * k - 2), max = StoredFloat(w, W_SWITCH_LIMITS + 2 * k - 1);
                if ((type & bit) != 0 && (values[k] < min || values[k] > max))
                    bits |= (int)bit;
            }
            mParams[Key(w, W_SWITCH_RESULT)] = (long)bits;
            return bits;
        }

        private double[][] BandPoints()
        {
            int n = (int)Math.Min(Long(BAND_POINTS, 0), BAND_MAX);
            double[][] points = new double[n][];
            for (int k = 1; k <= n; k++)
                points[k - 1] = new double[] { StoredFloat(BAND_X, k), StoredFloat(BAND_Y, k) };
            return points;
        }

        private bool InsideOpenBand(float[] x, float[] y)
        {
            double[][] outline = BandPoints();
            int n = outline.Length / 2;
            if (n < 2)
                return true;
            double[][] upper = new double[n][];
            double[][] lower = new double[n][];
            for (int i = 0; i < n; i++)
            {
                upper[i] = outline[i];
                lower[i] = outline[2 * n - 1 - i];
            }
            return InsideBand(lower, upper, x, y);
        }

        /// <summary>True when every point whose X both lines span lies between them, and there is such a point.</summary>
        private static bool InsideBand(double[][] lower, double[][] upper, float[] x, float[] y)
        {
            double from = Math.Max(Min(lower, 0), Min(upper, 0));
            double to = Math.Min(Max(lower, 0), Max(upper, 0));
            bool seen = false;
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] < from || x[i] > to)
                    continue;
                seen = true;
                if (y[i] > Line(upper, x[i], true) || y[i] < Line(lower, x[i], false))
                    return false;
            }
            return seen;
        }

        private bool InsideClosedBand(float[] x, float[] y)
        {
            double[][] poly = BandPoints();
            if (poly.Length < 3)
                return true;
            return InsidePolygonBand(poly, x, y);
        }

        /// <summary>True when every point whose X the polygon spans lies inside it, and there is such a point.</summary>
        private static bool InsidePolygonBand(double[][] poly, float[] x, float[] y)
        {
            double from = Min(poly, 0), to = Max(poly, 0);
            bool seen = false;
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] < from || x[i] > to)
                    continue;
                seen = true;
                if (!Inside(poly, x[i], y[i]))
                    return false;
            }
            return seen;
        }

        /// <summary>The value of a polyline at x: the highest (upper) or lowest of the segments that hold x (steps have two).</summary>
        private static double Line(double[][] line, double x, bool upper)
        {
            double best = upper ? double.MinValue : double.MaxValue;
            for (int j = 0; j + 1 < line.Length; j++)
            {
                double x0 = line[j][0], x1 = line[j + 1][0];
                if (x < Math.Min(x0, x1) || x > Math.Max(x0, x1))
                    continue;
                double v0 = line[j][1], v1 = line[j + 1][1];
                double v = x0 == x1 ? (upper ? Math.Max(v0, v1) : Math.Min(v0, v1)) : v0 + (v1 - v0) * (x - x0) / (x1 - x0);
                best = upper ? Math.Max(best, v) : Math.Min(best, v);
            }
            return best;
        }

        private static double Min(double[][] points, int c)
        {
            double m = double.MaxValue;
            foreach (double[] p in points)
                m = Math.Min(m, p[c]);
            return m;
        }

        private static double Max(double[][] points, int c)
        {
            double m = double.MinValue;
            foreach (double[] p in points)
                m = Math.Max(m, p[c]);
            return m;
        }

        /// <summary>Point in polygon (even-odd rule).</summary>
        private static bool Inside(double[][] poly, double px, double py)
        {
            bool inside = false;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
            {
                double xi = poly[i][0], yi = poly[i][1], xj = poly[j][0], yj = poly[j][1];
                if ((yi > py) != (yj > py) && px < (xj - xi) * (py - yi) / (yj - yi) + xi)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>The side whose edge the step from the outside point (ox, oy) to the inside point (ix, iy) crosses nearest the inside point.</summary>
        private static int CrossedSide(double[][] poly, int[] sides, double ox, double oy, double ix, double iy)
        {
            int side = SIDE_NONE;
            double best = -1;
            double nearest = double.MaxValue;
            int nearestSide = SIDE_NONE;
            for (int e = 0; e < poly.Length; e++)
            {
                double[] a = poly[e], b = poly[(e + 1) % poly.Length];
                double dx = ix - ox, dy = iy - oy, ex = b[0] - a[0], ey = b[1] - a[1];
                double den = dx * ey - dy * ex;
                if (den != 0)
                {
                    double t = ((a[0] - ox) * ey - (a[1] - oy) * ex) / den;
                    double u = ((a[0] - ox) * dy - (a[1] - oy) * dx) / den;
                    if (t >= 0 && t <= 1 && u >= 0 && u <= 1 && t > best)
                    {
                        best = t;
                        side = sides[e];
                    }
                }
                double d = DistanceToSegment(ix, iy, a, b);
                if (d < nearest)
                {
                    nearest = d;
                    nearestSide = sides[e];
                }
            }
            return side != SIDE_NONE ? side : nearestSide;
        }

        private static double DistanceToSegment(double px, double py, double[] a, double[] b)
        {
            double ex = b[0] - a[0], ey = b[1] - a[1];
            double len = ex * ex + ey * ey;
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((px - a[0]) * ex + (py - a[1]) * ey) / len));
            double qx = a[0] + t * ex - px, qy = a[1] + t * ey - py;
            return Math.Sqrt(qx * qx + qy * qy);
        }
    }
}
