// C85 / D85 curve file format (fixed by the coordinator; the toolkit's CurveFile reads it, the
// MP85A stand-in writes it, EasyTeach's MP85File reads it)
// A curve file is plain text (ASCII, invariant culture, '.' decimal point, lines end with "\r\n"
// when written; readers accept "\n" too).
// *.C85 = the process was OK, *.D85 = NOK. Header lines are `Key=Value`, then one point a line.
//
//     MP85CURVE=1
//     IPAddress=127.0.0.2
//     ParameterSet=3
//     WorkpieceID=PART-001
//     ProcessID=17
//     ProcessDateTime=2026-12-13 23:59:01
//     State=OK
//     Channel0=Displacement;mm
//     Channel1=Force;N
//     Points=4
//     0.000;0.512
//     0.125;1.020
//     0.250;2.375
//     0.375;3.100
//
// - Keys may come in any order before `Points`; unknown keys are skipped. `Points=n` is followed
//   by exactly n lines `x;y` (x = channel 0, displacement; y = channel 1, force).
// - State is OK or NOK. Channel0/Channel1 give name;unit.
//
// File names (ComposeFileName): two digits of the process state (01 = OK, 02 = NOK: bits 12..19
// of the state word), six digits of the process ID, then .C85 (OK) or .D85 (NOK), for example
// 01000017.C85. On the card the curve sits in \MP85\<first five characters>000\ or ...500\
// (blocks of 500 processes), its result entry in \MP85\<name of the result file>.R85.
using System;
using System.Globalization;
using System.IO;
using System.Net;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>Reader of one curve file (*.C85 = process OK, *.D85 = NOK).</summary>
    public class CurveFile
    {
        public CurveFile()
        {
            X = new float[0];
            Y = new float[0];
            WorkpieceID = "";
            ProcessDateTime = "";
        }

        public float[] X { get; private set; }
        public float[] Y { get; private set; }
        public IPAddress IPAddress { get; private set; }
        public ushort ParameterSetNumber { get; private set; }
        public string WorkpieceID { get; private set; }
        public uint ProcessID { get; private set; }
        public string ProcessDateTime { get; private set; }

        /// <summary>Reads a curve file; throws if it is missing or not in the format above.</summary>
        public void Open(string file)
        {
            string[] lines = File.ReadAllLines(file);
            IPAddress = null;
            ParameterSetNumber = 0;
            WorkpieceID = "";
            ProcessID = 0;
            ProcessDateTime = "";
            X = new float[0];
            Y = new float[0];
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string value = line.Substring(eq + 1);
                switch (line.Substring(0, eq))
                {
                    case "IPAddress":
                        IPAddress = IPAddress.Parse(value);
                        break;
                    case "ParameterSet":
                        ParameterSetNumber = ushort.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "WorkpieceID":
                        WorkpieceID = value;
                        break;
                    case "ProcessID":
                        ProcessID = uint.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "ProcessDateTime":
                        ProcessDateTime = value;
                        break;
                    case "Points":
                        int n = int.Parse(value, CultureInfo.InvariantCulture);
                        if (i + n >= lines.Length)
                            throw new InvalidDataException(file + ": " + n + " points announced, " + (lines.Length - i - 1) + " lines follow");
                        float[] x = new float[n];
                        float[] y = new float[n];
                        for (int k = 0; k < n; k++)
                        {
                            string point = lines[i + 1 + k];
                            int sep = point.IndexOf(';');
                            if (sep < 0)
                                throw new InvalidDataException(file + ": point line " + (k + 1) + " is not x;y");
                            x[k] = float.Parse(point.Substring(0, sep), CultureInfo.InvariantCulture);
                            y[k] = float.Parse(point.Substring(sep + 1), CultureInfo.InvariantCulture);
                        }
                        X = x;
                        Y = y;
                        return;
                }
            }
            throw new InvalidDataException(file + ": no Points line");
        }

        /// <summary>File name of the curve of a process: 2-digit state, 6-digit process number, C85 (OK) or D85 (NOK).</summary>
        public static string ComposeFileName(IPAddress deviceId, string workpieceId, ushort parameterSetNumber, uint processId, Process.enState processState)
        {
            bool ok = (processState & Process.enState.NOK) == 0;
            return (((ushort)processState >> 12) & 0xFF).ToString("00", CultureInfo.InvariantCulture)
                + (processId % 1000000).ToString("000000", CultureInfo.InvariantCulture) + (ok ? ".C85" : ".D85");
        }
    }
}
