using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace EasyTeach
{
    /// <summary>
    /// Name and unit of one measuring channel (0 = displacement, 1 = force).
    /// </summary>
    public class ChanInfoType
    {
        public string Name = "";
        public string Unit = "";
    }

    /// <summary>
    /// One curve file (*.C85 = process OK, *.D85 = NOK). The static members hold all loaded files.
    /// File format: "Key=Value" header lines, then "Points=n" and n lines "x;y" (x = displacement,
    /// y = force), invariant culture.
    /// </summary>
    public class MP85File
    {
        private const string mClassName = "MP85File";

        /// <summary>
        /// FileInG = active (process OK), FileLNotG = inactive (process NOK; the user may activate
        /// it), FileVInactive = locked (the file is damaged), FileNone = missing or unreadable.
        /// </summary>
        public enum eActiveFlag
        {
            FileNone = -1,
            FileLNotG = 0,
            FileInG = 1,
            FileVInactive = 2,
            FileIgnore = 3
        }

        public static ArrayList C85Files = new ArrayList();
        public static string MP85FilePath = "";
        public static int NoOfActiveMP85Files;
        public static int NoOfVisibleMP85Files;

        public string FileName;
        public int Idx;
        public int ActiveFlag = (int)eActiveFlag.FileNone;
        public int Graph_Visible;
        public Color Graph_SubsetColor = Color.Empty;
        public ChanInfoType[] ChanInfo = new ChanInfoType[] { new ChanInfoType(), new ChanInfoType() };

        /// <summary>
        /// "OK" or "NOK" from the header.
        /// </summary>
        public string State = "";

        /// <summary>
        /// Measured points as read (channel 0 and channel 1).
        /// </summary>
        public double[] xValues = new double[0];
        public double[] yValues = new double[0];

        /// <summary>
        /// Shift of the x axis set by Analysis.RefPointCalc; the chart draws x + xOffset.
        /// </summary>
        public double xOffset;

        public MP85File(string fileName, int idx)
        {
            FileName = fileName;
            Idx = idx;
        }

        /// <summary>
        /// Reads the file named FileName. Returns 0 when the curve was read; sets ActiveFlag from the
        /// state (OK active, NOK inactive), FileVInactive for a damaged file and FileNone for a
        /// missing file.
        /// </summary>
        public int ReadMeasData()
        {
            xValues = new double[0];
            yValues = new double[0];
            xOffset = 0;

            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
            {
                ActiveFlag = (int)eActiveFlag.FileNone;
                // A project entry whose file is gone keeps an empty name and its 0-based id as Idx.
                string message = string.IsNullOrEmpty(FileName)
                    ? "A curve file named in the project was not found (entry " + (Idx + 1) + ")."
                    : "Curve file not found:\r\n" + FileName;
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }

            try
            {
                ActiveFlag = Parse(File.ReadAllLines(FileName));
            }
            catch (Exception ex)
            {
                ActiveFlag = (int)eActiveFlag.FileNone;
                string message = mClassName + "\r\nReadMeasData " + FileName + "\r\n\r\n" + ex.Message;
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            return ActiveFlag == (int)eActiveFlag.FileVInactive ? 1 : 0;
        }

        private int Parse(string[] lines)
        {
            bool isCurve = false;
            int n = -1;
            int i = 0;

            for (; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                int eq = line.IndexOf('=');
                if (eq < 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim();
                string val = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "MP85CURVE":
                        isCurve = true;
                        break;
                    case "State":
                        State = val;
                        break;
                    case "Channel0":
                        ChanInfo[0] = ParseChannel(val);
                        break;
                    case "Channel1":
                        ChanInfo[1] = ParseChannel(val);
                        break;
                    case "Points":
                        if (!int.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                        {
                            n = -1;
                        }
                        break;
                }
                if (key == "Points")
                {
                    i++;
                    break;
                }
            }

            if (!isCurve || n < 0 || lines.Length - i < n)
            {
                return (int)eActiveFlag.FileVInactive;
            }

            double[] x = new double[n];
            double[] y = new double[n];
            for (int p = 0; p < n; p++)
            {
                string[] parts = lines[i + p].Split(';');
                if (parts.Length < 2 ||
                    !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x[p]) ||
                    !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y[p]))
                {
                    return (int)eActiveFlag.FileVInactive;
                }
            }
            xValues = x;
            yValues = y;

            return State == "OK" ? (int)eActiveFlag.FileInG : (int)eActiveFlag.FileLNotG;
        }

        private static ChanInfoType ParseChannel(string val)
        {
            ChanInfoType ci = new ChanInfoType();
            string[] parts = val.Split(';');
            ci.Name = parts[0];
            if (parts.Length > 1)
            {
                ci.Unit = parts[1];
            }
            return ci;
        }

        /// <summary>
        /// Recounts NoOfActiveMP85Files and NoOfVisibleMP85Files from the loaded files.
        /// </summary>
        public static void CountFiles()
        {
            int active = 0;
            int visible = 0;
            foreach (MP85File fi in C85Files)
            {
                if (fi.ActiveFlag == (int)eActiveFlag.FileInG)
                {
                    active++;
                }
                if (fi.Graph_Visible > 0)
                {
                    visible++;
                }
            }
            NoOfActiveMP85Files = active;
            NoOfVisibleMP85Files = visible;
        }
    }
}
