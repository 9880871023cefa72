using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SELDAVIK.TouchNavi
{
    /// <summary>
    /// Navigation bar of the main window: one button per entry, enabled only while the user level
    /// reaches the entry's minimum level. After TimeoutInMs without input the level falls back
    /// to 0; the check runs on a timer tick and whenever UserLevel is read.
    /// </summary>
    public class TouchNaviControl : UserControl, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int EntryHeight = 28;

        private readonly List<Button> mEntries = new List<Button>();
        private readonly Label mLevelLabel = new Label();
        private readonly Timer mTimer = new Timer();
        private readonly string[] mUserLevelTexts = { "Operator", "Service", "Administrator" };
        private int mUserLevel;
        private int mTimeoutInMs = -1;
        private DateTime mLastInput = DateTime.UtcNow;

        public TouchNaviControl()
        {
            BackColor = Color.SteelBlue;
            AutoScroll = true;
            Size = new Size(160, 480);
            mLevelLabel.Dock = DockStyle.Bottom;
            mLevelLabel.Height = 32;
            mLevelLabel.TextAlign = ContentAlignment.MiddleCenter;
            mLevelLabel.ForeColor = Color.White;
            Controls.Add(mLevelLabel);
            UpdateEntries();

            // Any click or key press in the application counts as input.
            Application.AddMessageFilter(this);
            mTimer.Interval = 250;
            mTimer.Tick += (sender, e) => CheckTimeout();
            mTimer.Start();
        }

        /// <summary>
        /// Current access level, 0..2. Reading it first applies the inactivity timeout.
        /// </summary>
        public int UserLevel
        {
            get
            {
                CheckTimeout();
                return mUserLevel;
            }
            set
            {
                if (value < 0 || value >= mUserLevelTexts.Length)
                {
                    throw new ArgumentOutOfRangeException("value", value, "UserLevel must be 0.." + (mUserLevelTexts.Length - 1) + ".");
                }
                mUserLevel = value;
                mLastInput = DateTime.UtcNow;
                UpdateEntries();
            }
        }

        /// <summary>
        /// Display names of the levels 0, 1 and 2.
        /// </summary>
        public string[] UserLevelTexts
        {
            get { return mUserLevelTexts; }
        }

        /// <summary>
        /// Inactivity time after which the level falls back to 0; -1 turns it off. Setting it
        /// starts the time anew.
        /// </summary>
        public int TimeoutInMs
        {
            get { return mTimeoutInMs; }
            set
            {
                mTimeoutInMs = value;
                mLastInput = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Adds an entry below the existing ones. It is enabled while UserLevel is at least
        /// minUserLevel, and a click on it runs onClick.
        /// </summary>
        public Button AddEntry(string text, int minUserLevel, EventHandler onClick)
        {
            Button entry = new Button();
            entry.Text = text;
            entry.Tag = minUserLevel;
            entry.SetBounds(4, 4 + mEntries.Count * (EntryHeight + 4), Width - 8, EntryHeight);
            entry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            entry.Click += (sender, e) => mLastInput = DateTime.UtcNow;
            entry.Click += onClick;
            mEntries.Add(entry);
            Controls.Add(entry);
            UpdateEntries();
            return entry;
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_LBUTTONDOWN)
            {
                mLastInput = DateTime.UtcNow;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
                mTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CheckTimeout()
        {
            if (mTimeoutInMs >= 0 && mUserLevel != 0 && (DateTime.UtcNow - mLastInput).TotalMilliseconds >= mTimeoutInMs)
            {
                mUserLevel = 0;
                UpdateEntries();
            }
        }

        private void UpdateEntries()
        {
            foreach (Button entry in mEntries)
            {
                entry.Enabled = (int)entry.Tag <= mUserLevel;
                entry.BackColor = entry.Enabled ? Color.AliceBlue : Color.LightGray;
            }
            mLevelLabel.Text = mUserLevelTexts[mUserLevel];
        }
    }
}
