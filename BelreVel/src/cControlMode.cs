/*
 * Stores how backups are triggered: a mode (manual, SPS or time) and, for timed runs, a day, week
 * or month interval with a weekday and a time. As in the general settings, each setter writes a
 * pending field and raises the change flag, while getters return the committed field.
 * AcceptChanges(true) copies pending to committed, and AcceptChanges(false) restores pending from
 * committed. CurrBackupDateTime sits outside this scheme and is read and written directly.
 */
using System;
using System.Windows.Forms;
using Industriemonitor;
using SELDAVIK.UserControlsForMonitor;
using SELDAVIK.TouchNavi.Components;
using SELDAVIK.TouchKey.Components;

namespace BelreVel
{
    class cControlMode
    {

        /// <summary>
        /// Enum zu den Steuerungsarten
        /// </summary>
        public enum eMode : byte
        {
            Manually = 0,
            SPS = 1,
            Time = 2
        };

        public enum eTimeMode : byte
        {
            Day = 1,
            Week = 2,
            Month = 3
        }

        /// <summary>
        /// Pending values written through the properties; the getters do not see them until they
        /// are accepted.
        /// </summary>
        private eMode _newMode;
        private eTimeMode _newTimeMode;
        private DayOfWeek _newDay;
        private DateTime _newTime;
        private bool _changeFlag;

        /// <summary>
        /// Committed values returned by the getters.
        /// </summary>
        private eMode _mode;
        private eTimeMode _timeMode;
        private DayOfWeek _day;
        private DateTime _time;

        /// <summary>
        /// Not staged: an assignment takes effect at once and AcceptChanges never touches it.
        /// </summary>
        private DateTime _currBackupDateTime;

        public bool ChangeFlag
        {
            get { return _changeFlag; }
            set { _changeFlag = value; }
        }

        internal eMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _newMode = value;
                _changeFlag = true;
            }
        }

        internal eTimeMode TimeMode
        {
            get
            {
                return _timeMode;
            }
            set
            {
                _newTimeMode = value;
                _changeFlag = true;
            }
        }

        public DayOfWeek Day
        {
            get
            {
                return _day;
            }
            set
            {
                _newDay = value;
                _changeFlag = true;
            }
        }

        public DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                _newTime = value;
                _changeFlag = true;
            }
        }

        public DateTime CurrBackupDateTime
        {
            set { _currBackupDateTime = value; }
            get { return _currBackupDateTime; }
        }
        


        /// <summary>
        /// Defaults are SPS mode, a daily interval, Friday and 23:00, with the time held in a
        /// DateTime whose date part is fixed.
        /// </summary>
        public cControlMode()
        {
            _newMode = eMode.SPS;
            _newTimeMode = eTimeMode.Day;            
            _newDay = DayOfWeek.Friday;
            _newTime = new DateTime(2000, 1, 1, 23, 0, 0);
            AcceptChanges(true);
        }

        public void AcceptChanges(bool YesNo)
        {
            if (YesNo)
            {
                _mode = _newMode;
                _timeMode = _newTimeMode;
                _day = _newDay;
                _time = _newTime;
                _changeFlag = false;
            }
            else
            {
                // Discard: overwrite the pending values with the committed ones so later accepts
                // do not pick up the dropped edits.
                _newMode = _mode;
                _newTimeMode = _timeMode;
                _newDay = _day;
                _newTime = _time;
            }
            // The flag is cleared whether the edits were accepted or discarded.
            _changeFlag = false;
        }

    }
}
