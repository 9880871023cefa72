//---------------------------------------------------
//   Class: cLogFile
//  
//   Description:
//   This class can be used for logging.
//---------------------------------------------------

using System;
using System.IO;
using System.Text;

namespace BelreVel
{
    /// <summary>
    /// Writes timestamped lines to one text log file; Open must succeed before any message method
    /// writes anything, and Close appends an end marker and releases the file.
    /// </summary>
    public class cLogFile
    {
        /// <summary>
        /// Open is set only after Open succeeds, and closed again after Close succeeds.
        /// </summary>
        public enum enumLogFileState
        {
            open,
            closed
        }

        /// <summary>
        /// Null until Open succeeds and again after a successful Close; the message methods check
        /// this field, not State, to decide whether to write.
        /// </summary>
        private StreamWriter _LogFile;
        private string _LogFileName;
        private enumLogFileState _State;

        public string LogFileName
        {
            get { return _LogFileName; }
        }

        public enumLogFileState State
        {
            get { return _State; }
        }


        public cLogFile()
        {
            _State = enumLogFileState.closed;
        }

        /// <summary>
        /// Returns 0 on success, 1 when the name is empty and -1 when any file operation throws;
        /// State only changes to open on success.
        /// </summary>
        public int Open(string LogFileName)
        {
            int nRet = 1;                               // unbekannter Fehler

            if (LogFileName.Length == 0)                // kein Filename
                return nRet; 
           
            _LogFileName = LogFileName;
            try
            {
                // altes sichern
                if (File.Exists(_LogFileName))
                {
                    // An existing log is copied to the name plus .bak, replacing any earlier
                    // backup, before the new writer empties the original.
                    File.Copy(_LogFileName, _LogFileName + ".bak", true);
                }
                

                // ggf. zielverzeichnis erzeugen
                string k = Path.GetDirectoryName(_LogFileName);
                // Create the parent folder when it is missing so the writer can create the file.
                if (!Directory.Exists(k))
                {
                    Directory.CreateDirectory(k);
                }

                // Append is false, so the file starts empty, and text is written in the
                // windows-1252 code page.
                _LogFile = new StreamWriter(_LogFileName, false, Encoding.GetEncoding("windows-1252"));
                _LogFile.WriteLine("Logging started at: " + System.DateTime.Now.ToString());
                // Flushed at once so the start line is on disk even if nothing else is ever
                // logged.
                _LogFile.Flush();

                _State = enumLogFileState.open;
                nRet = 0;
            }
            catch(Exception)
            {
                nRet = -1;  // kein Zugriff
            }
            return nRet;
        }

        /// <summary>
        /// Returns 0 when nothing is open or closing worked, and -1 when writing or closing throws;
        /// after -1 the writer field and State are left as they were.
        /// </summary>
        public int Close()
        {
            if (_LogFile == null)
                return 0;

            try
            {
                _LogFile.WriteLine("Logging ended at: " + DateTime.Now.ToString());
                _LogFile.Flush();
                _LogFile.Close();
                // Clearing the field makes later message calls and a second Close do nothing.
                _LogFile = null;

                _State = enumLogFileState.closed;
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Each message method writes one line with a type tag and the current time, flushes it and
        /// swallows any exception, so logging cannot interrupt the caller; with no open log the
        /// call does nothing.
        /// </summary>
        public void SetErrorMsg(string ClassName, string FunctionName, string ErrMsg)
        {
            try
            {
                if (_LogFile == null)
                    return;

                // For example, class X, function Y and message Z give the line "ERROR >> <time> >>
                // class: X >> Funktion: Y >> Message: Z".
                _LogFile.WriteLine("ERROR >> " + System.DateTime.Now.ToString() + " >>  class: " + ClassName + " >> Funktion: " + FunctionName + " >> Message: " + ErrMsg);
                _LogFile.Flush();
            }
            catch (Exception)
            {
            }
        }

        public void SetProcessErrorMsg(string Processname, string ErrMsg)
        {
            try
            {
                if (_LogFile == null)
                    return;

                _LogFile.WriteLine("PROCESS ERROR >> " + System.DateTime.Now.ToString() + " >> Process: " + Processname + " >> Message: " + ErrMsg);
                _LogFile.Flush();
            }
            catch (Exception)
            {
            }
        }

        public void SetProcessInfoMsg(string Processname, string Message)
        {
            try
            {
                if (_LogFile == null)
                    return;

                _LogFile.WriteLine("PROCESS INFO >> " + System.DateTime.Now.ToString() + " >> Process: " + Processname + " >> Message: " + Message);
                _LogFile.Flush();
            }
            catch (Exception)
            {
            }
        }

        public void SetInfoMsg(string Processname, string Message)
        {
            try
            {
                if (_LogFile == null)
                    return;

                _LogFile.WriteLine("INFO >> " + System.DateTime.Now.ToString() + " >> Process: " + Processname + " >> Message: " + Message);
                _LogFile.Flush();
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Same format as the info message but tagged DebugINFO; nothing here filters it, so debug
        /// lines are written whenever the log is open.
        /// </summary>
        public void SetDebugMsg(string Processname, string Message)
        {
            try
            {
                if (_LogFile == null)
                    return;

                _LogFile.WriteLine("DebugINFO >> " + System.DateTime.Now.ToString() + " >> Process: " + Processname + " >> Message: " + Message);
                _LogFile.Flush();
            }
            catch (Exception)
            {
            }
        }
    }
}
