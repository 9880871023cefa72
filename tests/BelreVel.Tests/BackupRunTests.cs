using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using BelreVel;
using Industriemonitor;
using SELDAVIK.MP85AToolkit;
using Xunit;

// Forms measure text through pango, which is not thread-safe: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelreVel.Tests
{
    /// <summary>
    /// The plug-in hosted by a FormMain that monitors one in-process stand-in (127.0.0.112, two
    /// measuring cycles on its card); backups go to a temporary folder.
    /// </summary>
    public class BackupRunTests : IDisposable
    {
        private const string Address = "127.0.0.112";
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own root, with card and
        /// backup folders below it.
        /// </summary>
        private readonly string mRoot = Path.Combine(Path.GetTempPath(), "s16_" + Guid.NewGuid().ToString("N"));
        private readonly string mBackup;
        private readonly MP85A.Device mDevice;
        private readonly MP85A.Server mServer;
        private readonly FormMain mHost;
        private readonly PluginForm mForm;

        public BackupRunTests()
        {
            mBackup = Path.Combine(mRoot, "backup");
            mDevice = new MP85A.Device(IPAddress.Parse(Address), 5088, Path.Combine(mRoot, "card"));
            mDevice.CycleSeconds = 3600;
            mServer = new MP85A.Server(mDevice, SDOOverIP.DefaultPort);
            mServer.Start();
            // The stand-in makes its first cycle shortly after the start and the next one an hour
            // later; one more cycle gives the card two curve files.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(mRoot, "card", Address, "MP85", "01000001.R85")); i++)
            {
                // Polls every 50 ms, at most 100 times (about five seconds). If the file never
                // appears, the constructor goes on anyway and still forces the extra cycle.
                Thread.Sleep(50);
            }
            mDevice.Cycle();

            mHost = new FormMain();
            // Level 2 is the level at which the form stays visible (see the user-level test). It
            // is set before the form exists.
            mHost.touchNaviControl1.UserLevel = 2;
            mHost.userControlMULTIMonitor1.SetDevices(new[] { Address });
            for (int i = 0; i < 100 && !Device.IsConnected; i++)
            {
                Thread.Sleep(50);
            }

            mForm = new PluginForm(mHost);
            SetBackupPath();
            Call("UpdateDeviceList");
        }

        /// <summary>Loading the form reads the stored settings, so the path is set again after Show.</summary>
        private void SetBackupPath()
        {
            cGeneralSettings settings = new cGeneralSettings();
            settings.BackupPath = mBackup;
            // A settings change stays pending until it is accepted (see PendingSettingsTests), so
            // BackupPath is committed before the object is swapped into the form.
            settings.AcceptChanges(true);
            typeof(PluginForm).GetField("generalSettings", Flags).SetValue(mForm, settings);
        }

        public void Dispose()
        {
            mForm.Dispose();
            mHost.userControlMULTIMonitor1.SetDevices(new string[0]);
            mHost.Dispose();
            mServer.Stop();
            try
            {
                Directory.Delete(mRoot, true);
            }
            catch (IOException)
            {
            }
        }

        private MP85 Device
        {
            get { return mHost.userControlMULTIMonitor1.DeviceWorkers[0].Device; }
        }

        private object Call(string method, params object[] args)
        {
            // The method is looked up by name alone. An exception thrown inside it reaches the
            // test wrapped in a TargetInvocationException.
            return typeof(PluginForm).GetMethod(method, Flags).Invoke(mForm, args);
        }

        private string[] BackupFolders()
        {
            // Runs are expected as subfolders of this per-device folder. An empty array before the
            // first backup lets a test assert that nothing has run yet.
            string device = Path.Combine(mBackup, "MP85A-112_[112]");
            return Directory.Exists(device) ? Directory.GetDirectories(device) : new string[0];
        }

        [Fact]
        public void Backup_copies_every_card_file_below_name_address_and_minute()
        {
            // 0 is the result for a connected device. The run folder name must be exactly twelve
            // digits.
            Assert.Equal(0, (int)Call("DoMmcBackup", Device));

            string[] runs = BackupFolders();
            Assert.Single(runs);
            Assert.Matches(@"^\d{12}$", Path.GetFileName(runs[0]));
            string[] cardFiles = Directory.GetFiles(Path.Combine(mDevice.CardDir, "MP85"), "*", SearchOption.AllDirectories);
            Assert.NotEmpty(cardFiles);
            Assert.Equal(cardFiles.Length, Directory.GetFiles(runs[0], "*", SearchOption.AllDirectories).Length);
            foreach (string cardFile in cardFiles)
            {
                // Substring drops CardDir and its separator, so a card file at
                // <CardDir>/MP85/01000001.R85 is looked for at <run>/MP85/01000001.R85.
                string copy = Path.Combine(runs[0], cardFile.Substring(mDevice.CardDir.Length + 1));
                Assert.Equal(File.ReadAllBytes(cardFile), File.ReadAllBytes(copy));
            }
            // After a backup, every digital output of the device is back at 0.
            Assert.Equal(0, Device.DigitalIO.OutputStateWord);

            // A device that is not connected is skipped.
            Assert.Equal(1, (int)Call("DoMmcBackup", new MP85()));
        }

        [Fact]
        public void Plc_start_bit_starts_one_backup_and_is_cleared()
        {
            mForm.Show(mHost);
            System.Windows.Forms.Application.DoEvents();
            SetBackupPath();
            cControlMode mode = new cControlMode();
            mode.Mode = cControlMode.eMode.SPS;
            mode.AcceptChanges(true);
            // The mode is committed before injection; otherwise the form would still see its
            // previous mode.
            typeof(PluginForm).GetField("controlMode", Flags).SetValue(mForm, mode);

            // Without a start bit, a tick must not start a backup.
            Call("timer1_Tick", null, EventArgs.Empty);
            Assert.Empty(BackupFolders());

            // Bit 0 of the input word acts as the PLC start bit. One tick then gives exactly one
            // run, and the outputs are left cleared.
            Device.DigitalIO.DataWord = 0x01;
            Call("timer1_Tick", null, EventArgs.Empty);
            Assert.Single(BackupFolders());
            Assert.Equal(0, Device.DigitalIO.OutputStateWord);
        }

        [Fact]
        public void Below_user_level_2_the_form_hides_and_refuses_to_close()
        {
            mForm.Show(mHost);
            Assert.True(mForm.Visible);

            mHost.touchNaviControl1.UserLevel = 1;
            Call("CheckUserlevel");
            Assert.False(mForm.Visible);
            // Below level 2 the close request is refused, so the form is still not disposed.
            mForm.Close();
            Assert.False(mForm.IsDisposed);

            mHost.touchNaviControl1.UserLevel = 2;
            Call("CheckUserlevel");
            Assert.True(mForm.Visible);
        }

        [Fact]
        public void Stored_ports_the_combo_boxes_do_not_list_are_ignored()
        {
            // Settings.Default is shared by every test, so the stored value is put back in
            // finally.
            int stored = BelreVel.Properties.Settings.Default.DigitalOut2;
            try
            {
                // 6 is a port the combo boxes do not list, so Out2 keeps OUT2 instead of taking
                // it.
                BelreVel.Properties.Settings.Default.DigitalOut2 = 6;
                Call("ReadPropertiesSettings");
                cGeneralSettings settings = (cGeneralSettings)typeof(PluginForm).GetField("generalSettings", Flags).GetValue(mForm);
                Assert.Equal(cGeneralSettings.eDigitalOutPort.OUT2, settings.Out2);
            }
            finally
            {
                BelreVel.Properties.Settings.Default.DigitalOut2 = stored;
            }
        }

        /// <summary>
        /// The date sits in the upper 16 bits, the time in the lower. The date 0x46CF gives year 35
        /// + 1980 = 2015, month 6 and day 15. The time 0x53C5 gives hour 10, minute 30 and 5
        /// two-second steps, which is 10 seconds.
        /// </summary>
        [Fact]
        public void Card_file_date_keeps_its_seconds()
        {
            // 2015-06-15 10:30:10: DOS date 0x46CF, DOS time 0x53C5 (seconds in two-second steps).
            Assert.Equal(new DateTime(2015, 6, 15, 10, 30, 10), (DateTime)Call("getDateTimeFormSDO_FILEDATE", 0x46CF53C5u));
        }
    }
}
