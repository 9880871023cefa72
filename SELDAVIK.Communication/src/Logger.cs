using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace SELDAVIK.Communication
{
    /// <summary>
    /// Application-wide log file. Entries are written only while logging is started and only for
    /// the types whose bit is set in TypesToLog. The bits 2|4 (device communication) and 8|16
    /// (device connections) are switched by the log settings dialog; the LoggingType values use
    /// other bits.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Kind of a log entry; each value is one bit of TypesToLog.
        /// </summary>
        public enum LoggingType
        {
            Error = 1,
            Warning = 32,
            Info = 64,
            Debug = 128
        }

        private static readonly object mLock = new object();
        private static StreamWriter mWriter;

        /// <summary>
        /// Bit mask of the entry types that are written.
        /// </summary>
        public static int TypesToLog;

        /// <summary>
        /// Full path of the log file; used by the next StartLogging.
        /// </summary>
        public static string LogFileName = "";

        /// <summary>
        /// When the file reaches this size (bytes) it is moved to &lt;LogFileName&gt;.old and a new
        /// file is begun.
        /// </summary>
        public static long MaxFileSize = 1000000;

        /// <summary>
        /// True while the log file is open.
        /// </summary>
        public static bool IsLogging
        {
            get
            {
                lock (mLock)
                {
                    return mWriter != null;
                }
            }
        }

        /// <summary>
        /// Opens LogFileName for appending (creating it and its folder if needed).
        /// </summary>
        public static void StartLogging()
        {
            lock (mLock)
            {
                if (mWriter != null)
                {
                    return;
                }
                mWriter = OpenFile();
            }
        }

        /// <summary>
        /// Closes the log file, so it can be deleted or moved.
        /// </summary>
        public static void EndLogging()
        {
            lock (mLock)
            {
                if (mWriter != null)
                {
                    mWriter.Close();
                    mWriter = null;
                }
            }
        }

        /// <summary>
        /// Writes one line: time, type, sender, message and details, separated by tabs.
        /// </summary>
        public static void WriteLogEntry(object sender, string message, LoggingType type, string details)
        {
            lock (mLock)
            {
                if (mWriter == null || (TypesToLog & (int)type) == 0)
                {
                    return;
                }

                string senderText = "";
                if (sender is System.ComponentModel.Component)
                {
                    senderText = sender.GetType().Name;
                }
                else if (sender != null)
                {
                    senderText = sender.ToString();
                }

                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "\t" +
                    type.ToString() + "\t" + OneLine(senderText) + "\t" + OneLine(message) + "\t" + OneLine(details);

                try
                {
                    if (MaxFileSize > 0 && mWriter.BaseStream.Length + line.Length + 2 > MaxFileSize)
                    {
                        mWriter.Close();
                        mWriter = null;
                        string oldName = LogFileName + ".old";
                        if (File.Exists(oldName))
                        {
                            File.Delete(oldName);
                        }
                        File.Move(LogFileName, oldName);
                        mWriter = OpenFile();
                    }
                    if (mWriter != null)
                    {
                        mWriter.WriteLine(line);
                        mWriter.Flush();
                    }
                }
                catch (Exception)
                {
                    // A log that cannot be written must not stop the caller.
                }
            }
        }

        private static StreamWriter OpenFile()
        {
            string folder = Path.GetDirectoryName(LogFileName);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            FileStream stream = new FileStream(LogFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            return new StreamWriter(stream, new UTF8Encoding(false));
        }

        private static string OneLine(string text)
        {
            if (text == null)
            {
                return "";
            }
            return text.Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
        }
    }
}
