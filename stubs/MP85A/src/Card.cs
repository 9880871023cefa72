// A plain stand-in for the MP85A device: its memory card, a folder on the PC
// (<card>/<address>/MP85/...). Card paths use backslashes: \MP85\BIN_PAR\MP85P001.BIN.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MP85A
{
    public partial class Device
    {
        private uint mLastFileDate;

        /// <summary>The PC path of a card path.</summary>
        public string CardPath(string cardPath)
        {
            string path = CardDir;
            foreach (string part in cardPath.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == "..")
                    throw new ArgumentException("invalid card path " + cardPath);
                path = Path.Combine(path, part);
            }
            return path;
        }

        /// <summary>Names in a folder (the path may end in a pattern), with . and .. first and an empty name last.</summary>
        private string ListCard(string cardPath)
        {
            string dir = CardPath(cardPath);
            string pattern = "*";
            string last = Path.GetFileName(dir);
            if (last.IndexOf('*') >= 0 || last.IndexOf('?') >= 0)
            {
                pattern = last == "*.*" ? "*" : last;
                dir = Path.GetDirectoryName(dir);
            }
            if (!Directory.Exists(dir))
                throw new DirectoryNotFoundException("no folder " + cardPath);
            List<string> names = new List<string>();
            names.Add(".");
            names.Add("..");
            List<string> found = new List<string>();
            foreach (string d in Directory.GetDirectories(dir, pattern))
                found.Add(Path.GetFileName(d));
            foreach (string f in Directory.GetFiles(dir, pattern))
                found.Add(Path.GetFileName(f));
            found.Sort(StringComparer.OrdinalIgnoreCase);
            names.AddRange(found);
            names.Add("");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < names.Count; i++)
            {
                if (i > 0)
                    sb.Append('\t');
                sb.Append(Uri.EscapeDataString(names[i]));
            }
            return sb.ToString();
        }

        private byte[] GetCardFile(string cardPath)
        {
            string path = CardPath(cardPath);
            DateTime t = File.GetLastWriteTime(path);
            // DOS date in the high word, DOS time in the low word.
            uint date = (uint)(((t.Year - 1980) << 9) | (t.Month << 5) | t.Day);
            uint time = (uint)((t.Hour << 11) | (t.Minute << 5) | (t.Second / 2));
            mLastFileDate = (date << 16) | time;
            return File.ReadAllBytes(path);
        }

        private void PutCardFile(string cardPath, byte[] data)
        {
            string path = CardPath(cardPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }

        private void DeleteCardFile(string cardPath)
        {
            string path = CardPath(cardPath);
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            else
                File.Delete(path);
        }

        private uint CardFreeMemory()
        {
            try
            {
                long free = new DriveInfo(Path.GetFullPath(CardDir)).AvailableFreeSpace;
                return (uint)Math.Min(free, uint.MaxValue);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private string CardBinaryPath(int number)
        {
            return CardPath("\\MP85\\BIN_PAR\\MP85P" + number.ToString("000") + ".BIN");
        }

        /// <summary>Writes the active parameters as hex text into BIN_PAR\MP85Pnnn.BIN.</summary>
        private void SaveCardBinary(int number)
        {
            string path = CardBinaryPath(number);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, BitConverter.ToString(ParameterImage(mParams)).Replace("-", ""));
        }

        private void RestoreCardBinary(int number)
        {
            string text = File.ReadAllText(CardBinaryPath(number)).Trim();
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(text.Substring(2 * i, 2), 16);
            mParams = ReadParameterImage(data);
        }
    }
}
