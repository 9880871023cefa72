/*
 * Holds the program's general settings (backup folder, two digital output port choices and
 * start-minimized) as pairs of committed and pending values. Setters only write the pending field
 * and raise the change flag, while getters keep returning the committed value. AcceptChanges(true)
 * copies the pending values into the committed ones, and AcceptChanges(false) copies the other
 * way, which throws the edits away. SetBackupFolder lets the user pick a folder in a dialog and
 * stages it the same way. The constructor stages defaults and commits them at once, so both sets
 * start equal.
 */
using System;
using System.Windows.Forms;
using Industriemonitor;

namespace BelreVel
{
    class cGeneralSettings
    {
        /// <summary>
        /// Members are numbered 1 to 8, so casting a port number such as 3 to this enum gives OUT3.
        /// </summary>
        public enum eDigitalOutPort
        {
            OUT1 = 1,
            OUT2 = 2,
            OUT3 = 3,
            OUT4 = 4,
            OUT5 = 5,
            OUT6 = 6,
            OUT7 = 7,
            OUT8 = 8
        }

        /// <summary>
        /// Pending values written by the setters; they only take effect after AcceptChanges(true).
        /// </summary>
        private string _newBackupPath;
        private eDigitalOutPort _newOut1;
        private eDigitalOutPort _newOut2;
        private bool _newStartMinimized;
        /// <summary>
        /// Raised by every setter and by a confirmed folder dialog, and cleared by AcceptChanges
        /// whether the edits are kept or dropped.
        /// </summary>
        private bool _changeFlag;

        /// <summary>
        /// Committed values returned by the getters.
        /// </summary>
        private string _backupPath;
        private eDigitalOutPort _out1;
        private eDigitalOutPort _out2;
        private bool _startMinimized;


        public bool ChangeFlag
        {
            get { return _changeFlag;}
            set { _changeFlag = value; }
        }

        public string BackupPath
        {
            get
            {
                return _backupPath;
            }
            set
            {
                // Reading BackupPath right after this still returns the old path until the change
                // is accepted.
                _newBackupPath = value;
                _changeFlag = true;
            }
        }

        internal eDigitalOutPort Out1
        {
            get
            {
                return _out1;
            }
            set
            {
                _newOut1 = value;
                _changeFlag = true;
            }
        }

        internal eDigitalOutPort Out2
        {
            get
            {
                return _out2;
            }
            set
            {
                _newOut2 = value;
                _changeFlag = true;
            }
        }

        public bool StartMinimized
        {
            get
            {
                return _startMinimized;
            }
            set
            {
                _newStartMinimized = value;
                _changeFlag = true;
            }
        }

        public cGeneralSettings()
        {
            // The default backup folder lies under the user's Personal folder and keeps its
            // trailing backslash.
            _newBackupPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Fabrikam\IM_MMC_Backup\";
            _newOut1 = eDigitalOutPort.OUT1;
            _newOut2 = eDigitalOutPort.OUT2;
            _newStartMinimized = false;
            // Commit the defaults so the getters return them and the change flag starts cleared.
            AcceptChanges(true);
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled, in which case
        /// nothing is staged; a chosen path is staged but not committed.
        /// </summary>
        public string SetBackupFolder()
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog opens at the committed path, not at a path that is still pending.
            dlg.SelectedPath = _backupPath;
            dlg.ShowNewFolderButton = true;
            dlg.Description = "Wählen sie einen Ordener zum sichern der Fügepunktdateien aus";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _newBackupPath = dlg.SelectedPath;
                _changeFlag = true;
                return _newBackupPath;
            }
            else
            {
                return String.Empty;
            }
        }

        public void AcceptChanges(bool YesNo)
        {
            if(YesNo) // Änderung akzeptiert
            {
                _backupPath = _newBackupPath;
                _out1 = _newOut1;
                _out2 = _newOut2;
                _startMinimized = _newStartMinimized;
            }
            else // Änderung verworfen
            {
                _newBackupPath = _backupPath;
                _newOut1 = _out1;
                _newOut2 = _out2;
                _newStartMinimized = _startMinimized;
            }
            // Cleared in both branches, so after either call there are no outstanding edits.
            ChangeFlag = false;
        }


    }
}
