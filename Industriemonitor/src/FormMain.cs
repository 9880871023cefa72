using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SELDAVIK.Communication;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.UserControlsForMonitor;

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

        // Keyboard, navigation and monitor belong to the main form; the dialogs only drive them.
        public SELDAVIK.TouchKey.TouchKey touchKey1;
        public SELDAVIK.TouchNavi.TouchNaviControl touchNaviControl1;
        public UserControlMULTIMonitor userControlMULTIMonitor1;
        private Panel panelHeader;
        private Label labelTitle;
        private Panel panelNavigation;
        private Panel panelKeyboard;
        private Panel panelMonitor;

        private Version mCustomizedVersion;

        // Unit display strings of the toolkit's Units: the index is the device code.
        private readonly string[] mUnitStrings = new string[]
        {
            "mV/V", "V", "mA", "mm", "µm", "m", "N", "kN", "Nm", "kg", "bar", "°", "%", "Inc"
        };

        // Low-pass filter display strings of the toolkit's FilterFrequencies: the index is the device code.
        private readonly string[] mFrequencyStrings = new string[]
        {
            "Off", "1 Hz", "2 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz", "100 Hz", "200 Hz", "500 Hz", "1000 Hz"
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

            touchNaviControl1.UserLevel = Math.Max(0, Math.Min(2, Properties.Settings.Default.UserLevel));
            AddNavigationEntries();
            LoadPlugins();
            ConnectDevices();
        }

        /// <summary>
        /// One navigation entry for each dialog, with the lowest user level that may open it.
        /// </summary>
        private void AddNavigationEntries()
        {
            AddDialogEntry("User level", 0, delegate { return new FormUserLevel(this); });
            AddDialogEntry("Devices", 2, delegate { return new FormChooseDeviceList(this); });
            AddDialogEntry("Sensor", 1, delegate { return new FormSensorSettings(this); });
            AddDialogEntry("Characteristic curve", 1, delegate { return new FormCharacteristicCurve(this); });
            AddDialogEntry("Signal processing", 1, delegate { return new FormSignalProcessing(this); });
            AddDialogEntry("Limit values", 1, delegate { return new FormLimitValues(this); });
            AddDialogEntry("Start/stop conditions", 1, delegate { return new FormStartStopConditions(this); });
            AddDialogEntry("Data reduction", 1, delegate { return new FormDataReduction(this); });
            AddDialogEntry("Tolerance windows", 1, delegate { return new FormWindowSettings(this); });
            AddDialogEntry("Envelope", 1, delegate { return new FormEnvelopeSettings(this); });
            AddDialogEntry("Tolerance band", 1, delegate { return new FormToleranceBandSettings(this); });
            AddDialogEntry("Digital inputs", 1, delegate { return new FormDigitalInputs(this); });
            AddDialogEntry("Digital outputs", 1, delegate { return new FormDigitalOutputs(this); });
            AddDialogEntry("Data storage", 1, delegate { return new FormDataStorage(this); });
            AddDialogEntry("View data files", 0, delegate { return new FormViewDataFiles(this); });
            AddDialogEntry("Load parameter set", 1, delegate { return new FormManageDeviceSettings(this, "Load parameter set", "RRR"); });
            AddDialogEntry("Parameter sets", 2, delegate { return new FormManageDeviceSettings(this, "Parameter sets", ""); });
            AddDialogEntry("Fitting points", 2, delegate { return new FormManageFittingPoints(this); });
            AddDialogEntry("Backup/restore", 2, delegate { return new FormBackupRestore(this); });
            AddDialogEntry("Log settings", 0, delegate { return new FormLogSettings(this); });
        }

        private void AddDialogEntry(string text, int minUserLevel, Func<Form> create)
        {
            touchNaviControl1.AddEntry(text, minUserLevel, delegate
            {
                string ipList = Properties.Settings.Default.IPList;
                try
                {
                    using (Form dialog = create())
                    {
                        ShowPanel(dialog);
                    }
                    // The device list dialog saves a new IPList: the workers follow it.
                    if (Properties.Settings.Default.IPList != ipList)
                        ConnectDevices();
                }
                catch (Exception ex)
                {
                    Logger.WriteLogEntry(this, text, Logger.LoggingType.Error, ex.ToString());
                    new FormQuestionDialog(ex.Message).ShowDialog(this);
                }
                touchKey1.Visible = false;
            });
        }

        /// <summary>
        /// Plug-ins are the assemblies in the Plugins folder beside the program: each public Form
        /// named PluginForm with a constructor taking the main form gets a navigation entry that
        /// shows it modeless.
        /// </summary>
        private void LoadPlugins()
        {
            string folder = Path.Combine(Application.StartupPath, "Plugins");
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
                    {
                        ConstructorInfo ctor = type.GetConstructor(new Type[] { typeof(FormMain) });
                        if (type.Name != "PluginForm" || !typeof(Form).IsAssignableFrom(type) || ctor == null)
                            continue;
                        touchNaviControl1.AddEntry(type.Namespace, 0, delegate
                        {
                            ((Form)ctor.Invoke(new object[] { this })).Show(this);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteLogEntry(this, "Plug-in " + file, Logger.LoggingType.Error, ex.ToString());
                }
            }
        }

        /// <summary>
        /// A device worker for each address of the IPList setting ("#ip1#ip2").
        /// </summary>
        private void ConnectDevices()
        {
            userControlMULTIMonitor1.SetDevices(Properties.Settings.Default.IPList.Split('#'));
        }

        /// <summary>
        /// Opens the help text of a dialog: Help/&lt;dialog class&gt;.txt beside the program.
        /// </summary>
        public void ShowHelp(Form caller)
        {
            string file = Path.Combine(Path.Combine(Application.StartupPath, "Help"), caller.GetType().Name + ".txt");
            ShowPanel(new FormHelp(caller, file));
        }

        /// <summary>
        /// Makes all monitors re-read their device settings after a dialog has written them.
        /// </summary>
        public void UpdateAllMonitors()
        {
            userControlMULTIMonitor1.UpdateOverview();
        }

        /// <summary>
        /// The PC copy of the current device's parameter set, taken when a dialog opens.
        /// </summary>
        private string ParameterSetCacheFile(MP85 device)
        {
            return Path.Combine(Application.UserAppDataPath, "PSCache_" + device.IPAddress + ".bin");
        }

        public void BackupParameterSetToPCCache()
        {
            MP85 device = userControlMULTIMonitor1.CurrentDevice;
            device.SaveToBinary(ParameterSetCacheFile(device));
        }

        /// <summary>
        /// Cancel path of a dialog: writes the PC copy back to the device.
        /// </summary>
        public void RestoreParameterSetFromPCCache()
        {
            MP85 device = userControlMULTIMonitor1.CurrentDevice;
            string file = ParameterSetCacheFile(device);
            if (File.Exists(file))
                device.RestoreFromBinary(file);
        }

        /// <summary>
        /// A long device communication timeout for long transfers; SetTimeOutLow restores the normal one.
        /// </summary>
        public void SetTimeOutHigh()
        {
            foreach (DeviceWorker worker in userControlMULTIMonitor1.DeviceWorkers)
            {
                SDOOverIP connection = worker.Device.Connection as SDOOverIP;
                if (connection != null)
                    connection.SetTimeOutHigh();
            }
        }

        public void SetTimeOutLow()
        {
            foreach (DeviceWorker worker in userControlMULTIMonitor1.DeviceWorkers)
            {
                SDOOverIP connection = worker.Device.Connection as SDOOverIP;
                if (connection != null)
                    connection.SetTimeOutLow();
            }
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
            this.touchKey1 = new SELDAVIK.TouchKey.TouchKey();
            this.touchNaviControl1 = new SELDAVIK.TouchNavi.TouchNaviControl();
            this.userControlMULTIMonitor1 = new UserControlMULTIMonitor();
            this.SuspendLayout();

            this.touchNaviControl1.Dock = DockStyle.Fill;
            this.touchKey1.Dock = DockStyle.Bottom;
            this.userControlMULTIMonitor1.Dock = DockStyle.Fill;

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
            this.panelNavigation.Controls.Add(this.touchNaviControl1);

            this.panelKeyboard.Dock = DockStyle.Bottom;
            this.panelKeyboard.AutoSize = true;
            this.panelKeyboard.Controls.Add(this.touchKey1);

            this.panelMonitor.Dock = DockStyle.Fill;
            this.panelMonitor.BackColor = Color.White;
            this.panelMonitor.Controls.Add(this.userControlMULTIMonitor1);

            this.Controls.Add(this.panelMonitor);
            this.Controls.Add(this.panelNavigation);
            this.Controls.Add(this.panelKeyboard);
            this.Controls.Add(this.panelHeader);

            this.Text = "Industriemonitor";
            this.ClientSize = new Size(1024, 800);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Raises Activated once the main window is shown: where no window manager activates it
        /// (Xvfb) the event would never come, and the splash, which closes on it, would stay.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OnActivated(EventArgs.Empty);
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
            return code < mUnitStrings.Length ? code : -1;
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
            return (ushort)index;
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
            return code < mFrequencyStrings.Length ? code : -1;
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
            return (ushort)index;
        }

        /// <summary>
        /// Number format of the measured values of a channel (0 = X, 1 = Y).
        /// </summary>
        public string GetMeasValPrecisionFormatString(int channel)
        {
            MP85 device = userControlMULTIMonitor1.CurrentDevice;
            if (device == null || !device.IsConnected)
                return "0.000";
            int decimals = channel == 0 ? device.ChannelX.PostDecimalplaces : device.ChannelY.PostDecimalplaces;
            return decimals > 0 ? "0." + new string('0', decimals) : "0";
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
