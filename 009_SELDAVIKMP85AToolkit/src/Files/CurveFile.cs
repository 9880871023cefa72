using System;
using System.Globalization;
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

        public void Open(string file)
        {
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
