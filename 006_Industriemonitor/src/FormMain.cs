using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SELDAVIK.Communication;

namespace Industriemonitor
{
    /// <summary>
    /// The main window of the monitor. It owns what the dialogs share (keyboard, navigation,
    /// monitor view, unit and frequency tables, logging) and shows the dialogs over itself.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Branding variant of the program.
        /// </summary>
        public enum Version
        {
            seldavik,
            prisatix
        }

        /// <summary>
        /// Window metrics the plug-ins use to place their own buttons.
        /// </summary>
        public class SystemParameters
        {
            public int CaptionHeight;
            public int BorderWidth;
        }

        public SystemParameters SystemPars;

        // Later issues place touchKey1 (SELDAVIK.TouchKey.TouchKey) in panelKeyboard,
        // touchNaviControl1 (SELDAVIK.TouchNavi.TouchNaviControl) in panelNavigation and
        // userControlMULTIMonitor1 (SELDAVIK.UserControlsForMonitor.UserControlMULTIMonitor) in
        // panelMonitor, together with the dialogs' navigation and the device work.
        private Panel panelHeader;
        private Label labelTitle;
        private Panel panelNavigation;
        private Panel panelKeyboard;
        private Panel panelMonitor;

        private Version mCustomizedVersion;

        // Unit display strings and the device codes of the toolkit's Units, index by index.
        private readonly string[] mUnitStrings = new string[]
        {
            "mV/V", "V", "mA", "mm", "µm", "m", "N", "kN", "Nm", "kg", "bar", "°", "%", "Inc"
        };
        private readonly ushort[] mUnitCodes = new ushort[]
        {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13
        };

        // Low-pass filter display strings and the device codes of the toolkit's FilterFrequencies.
        private readonly string[] mFrequencyStrings = new string[]
        {
            "Off", "1 Hz", "2 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz", "100 Hz", "200 Hz", "500 Hz", "1000 Hz"
        };
        private readonly ushort[] mFrequencyCodes = new ushort[]
        {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10
        };

        /// <summary>
        /// The wait for the splash is an argument of the chained constructor, so it is done before
        /// the Form base constructor, which already measures text.
        /// </summary>
        public FormMain()
            : this(WaitForSplash())
        {
        }

        private FormMain(Version customizedVersion)
        {
            mCustomizedVersion = customizedVersion;

            InitializeComponent();

            SystemPars = new SystemParameters();
            SystemPars.CaptionHeight = SystemInformation.CaptionHeight;
            SystemPars.BorderWidth = SystemInformation.FrameBorderSize.Width;

            RestoreLoggingConfiguration();
        }

        /// <summary>
        /// Finds the branding variant. When the program was started (Program.Main) and a splash is
        /// shown (no prisatix image), waits until the splash thread has drawn its text and a short
        /// moment more: Mono's text drawing (pango) must not run on two threads at once.
        /// </summary>
        private static Version WaitForSplash()
        {
            if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "NaviMenuIcons"), "prisatix.png")))
            {
                return Version.prisatix;
            }
            if (Assembly.GetEntryAssembly() == typeof(FormMain).Assembly)
            {
                FormSplash.SplashShown.WaitOne(5000);
                Thread.Sleep(300);
            }
            return Version.seldavik;
        }

        private void InitializeComponent()
        {
            this.panelHeader = new Panel();
            this.labelTitle = new Label();
            this.panelNavigation = new Panel();
            this.panelKeyboard = new Panel();
            this.panelMonitor = new Panel();
            this.SuspendLayout();

            this.labelTitle.Dock = DockStyle.Fill;
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Font = new Font(FontFamily.GenericSansSerif, 18f, FontStyle.Bold);
            this.labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.labelTitle.Text = mCustomizedVersion == Version.prisatix ? "PRISATIX Industriemonitor" : "Industriemonitor";

            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Height = 60;
            this.panelHeader.Padding = new Padding(20, 0, 0, 0);
            this.panelHeader.BackColor = Color.SteelBlue;
            this.panelHeader.Controls.Add(this.labelTitle);

            this.panelNavigation.Dock = DockStyle.Right;
            this.panelNavigation.Width = 220;
            this.panelNavigation.BackColor = Color.LightSteelBlue;

            this.panelKeyboard.Dock = DockStyle.Bottom;
            this.panelKeyboard.Height = 0;

            this.panelMonitor.Dock = DockStyle.Fill;
            this.panelMonitor.BackColor = Color.White;

            this.Controls.Add(this.panelMonitor);
            this.Controls.Add(this.panelNavigation);
            this.Controls.Add(this.panelKeyboard);
            this.Controls.Add(this.panelHeader);

            this.Text = "Industriemonitor";
            this.ClientSize = new Size(1024, 740);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Logger.EndLogging();
        }

        /// <summary>
        /// Branding variant: prisatix when &lt;StartupPath&gt;/NaviMenuIcons/prisatix.png exists.
        /// </summary>
        public Version CustomizedVersion
        {
            get
            {
                return mCustomizedVersion;
            }
        }

        /// <summary>
        /// Marks an invalid input field: red for half a second (this blocks), then its colour again.
        /// </summary>
        public void ShowError(Control EditField)
        {
            Color AktColor = EditField.BackColor;
            EditField.BackColor = Color.Red;
            EditField.Refresh();
            Thread.Sleep(500);
            EditField.BackColor = AktColor;
        }

        /// <summary>
        /// Shows a dialog modally over the main window.
        /// </summary>
        public void ShowPanel(Form panel)
        {
            panel.StartPosition = FormStartPosition.CenterParent;
            panel.ShowDialog(this);
        }

        /// <summary>
        /// False (and the field marked) when the text is longer than maxLen.
        /// </summary>
        public bool CheckTextLen(TextBox tb, int maxLen)
        {
            if (tb.Text.Length > maxLen)
            {
                ShowError(tb);
                return false;
            }
            return true;
        }

        public string[] UnitStrings
        {
            get
            {
                return mUnitStrings;
            }
        }

        /// <summary>
        /// Index in UnitStrings of a unit's device code; -1 for an unknown code.
        /// </summary>
        public int GetUnitIndexFromCode(ushort code)
        {
            return Array.IndexOf(mUnitCodes, code);
        }

        /// <summary>
        /// Device code of a UnitStrings entry.
        /// </summary>
        public ushort GetUnitCodeFromString(string s)
        {
            int index = Array.IndexOf(mUnitStrings, s);
            if (index < 0)
            {
                throw new ArgumentException("Unknown unit: " + s, "s");
            }
            return mUnitCodes[index];
        }

        public string[] FrequencyStrings
        {
            get
            {
                return mFrequencyStrings;
            }
        }

        /// <summary>
        /// Index in FrequencyStrings of a filter frequency's device code; -1 for an unknown code.
        /// </summary>
        public int GetFrequencyIndexFromCode(ushort code)
        {
            return Array.IndexOf(mFrequencyCodes, code);
        }

        /// <summary>
        /// Device code of a FrequencyStrings entry.
        /// </summary>
        public ushort GetFrequencyCodeFromString(string s)
        {
            int index = Array.IndexOf(mFrequencyStrings, s);
            if (index < 0)
            {
                throw new ArgumentException("Unknown filter frequency: " + s, "s");
            }
            return mFrequencyCodes[index];
        }

        /// <summary>
        /// Number format of the measured values of a channel (0 = X, 1 = Y).
        /// </summary>
        public string GetMeasValPrecisionFormatString(int channel)
        {
            return "0.000";
        }

        /// <summary>
        /// Applies the saved Log* settings to the Logger: file, size, the types to log, and
        /// starts logging when any type is switched on (ends it otherwise).
        /// </summary>
        public void RestoreLoggingConfiguration()
        {
            Properties.Settings settings = Properties.Settings.Default;

            string fileName = settings.LogfileName;
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Path.Combine(Application.CommonAppDataPath, "ilog.txt");
            }

            int types = settings.LogTypesToLog;
            types = SetBits(types, 2 | 4, settings.LogDeviceCommunication);
            types = SetBits(types, 8 | 16, settings.LogDeviceConnections);
            types = SetBits(types, (int)Logger.LoggingType.Warning | (int)Logger.LoggingType.Error, settings.LogDeviceWarningsAndErrors);
            types = SetBits(types, (int)Logger.LoggingType.Info, settings.LogUserLevel);
            types = SetBits(types, (int)Logger.LoggingType.Debug, settings.LogDialogs);

            Logger.EndLogging();
            Logger.LogFileName = fileName;
            Logger.MaxFileSize = settings.LogMaxFileSize;
            Logger.TypesToLog = types;
            if (types != 0)
            {
                try
                {
                    Logger.StartLogging();
                }
                catch (Exception)
                {
                    // A log file that cannot be opened leaves the program running without log.
                }
            }
        }

        private static int SetBits(int mask, int bits, bool on)
        {
            return on ? (mask | bits) : (mask & ~bits);
        }
    }
}
