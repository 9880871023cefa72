using System;
using System.IO;

namespace SELDAVIK.Common.Types
{
    public static class Common
    {
        /// <summary>The default folder of curve and result files: SELDAVIK\Data in the common application data folder.</summary>
        public static string GetDefaultDataPath()
        {
            string path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SELDAVIK"), "Data");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
