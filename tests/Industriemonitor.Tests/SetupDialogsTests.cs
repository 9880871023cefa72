/*
 * Drives the setup dialogs by setting their private controls through reflection and calling their
 * click handlers directly, then checks the saved settings and the device's values. xUnit builds a
 * new instance for each test. The constructor snapshots the user config files, clears the stored
 * IP list and opens the main form, and Dispose runs the base teardown before putting the files
 * back. Tests that need the device call ConnectDevice first. ListItems turns a ListBox's items
 * into an array so Assert.Equal can compare them element by element.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Industriemonitor;
using SELDAVIK.Communication;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Industriemonitor.Tests
{
    /// <summary>
    /// Device list, user level, log settings and sensor settings driven through the dialogs' own
    /// handlers; the device is an in-process stand-in on 127.0.0.64. The user.config file is put
    /// back after each test because the dialogs save the settings.
    /// </summary>
    public class SetupDialogsTests : StandInMonitor
    {
        private const string Address = "127.0.0.64";
        /// <summary>
        /// Holds one entry per config file: its bytes as they were before the test, or null where
        /// the file did not exist, so RestoreConfigFiles deletes it.
        /// </summary>
        private readonly byte[][] mSavedConfigs;

        /// <summary>
        /// The base constructor runs first: it starts the device server and points the log file
        /// into the temp folder before anything below happens.
        /// </summary>
        public SetupDialogsTests() : base(Address, 5088)
        {
            // The snapshot is taken before any setting is changed, so the restore brings back the
            // state from before the test and not the cleared list.
            mSavedConfigs = SaveConfigFiles();
            // Each test starts with an empty device list, so the scan test can expect exactly one
            // entry.
            Properties.Settings.Default.IPList = "";
            // The form is opened last, after this class's setup, which is the order the base class
            // asks for.
            OpenForm();
        }

        public override void Dispose()
        {
            // The base teardown reloads the settings from the files as the dialogs left them, so
            // the restore comes after it; its own Reload leaves the in-memory settings matching
            // the restored files.
            base.Dispose();
            RestoreConfigFiles(mSavedConfigs);
        }

        [Fact]
        public void DeviceList_ShowsTheStoredList_AddsAnAddress_AndRefusesAMalformedOne()
        {
            // The stored format puts '#' before every address, so this string holds two entries.
            Properties.Settings.Default.IPList = "#127.0.0.64#127.0.0.65";
            using (FormChooseDeviceList dialog = new FormChooseDeviceList(mForm))
            {
                ListBox list = Field<ListBox>(dialog, "lbIPList");
                Assert.Equal(new object[] { "127.0.0.64", "127.0.0.65" }, list.Items.Cast());

                Field<TextBox>(dialog, "mtbIP").Text = "127.0.0.300";
                CallHandler(dialog, "btnAddIP_Click");
                Field<TextBox>(dialog, "mtbIP").Text = "127.0.0.65";
                CallHandler(dialog, "btnAddIP_Click");
                Assert.Equal(2, list.Items.Count);

                Field<TextBox>(dialog, "mtbIP").Text = "127.0.0.63";
                CallHandler(dialog, "btnAddIP_Click");
                // OK writes the list back in the same '#'-prefixed form, with the new address
                // appended last.
                CallHandler(dialog, "buttonOK_Click");
            }
            Assert.Equal("#127.0.0.64#127.0.0.65#127.0.0.63", Properties.Settings.Default.IPList);
        }

        [Fact]
        public void DeviceList_ScanFindsExactlyTheDevicesThatAnswer()
        {
            using (FormChooseDeviceList dialog = new FormChooseDeviceList(mForm))
            {
                Field<TextBox>(dialog, "mtbSubNet").Text = "127.0.0";
                Field<TextBox>(dialog, "mtbFrom").Text = "63";
                Field<TextBox>(dialog, "mtbTo").Text = "65";
                CallHandler(dialog, "btnScan_Click");
                Assert.Equal(new object[] { Address }, Field<ListBox>(dialog, "lbIPList").Items.Cast());
            }
        }

        [Fact]
        public void UserLevel_WrongPasscodeIsRefused_RightOneSwitchesTheLevel()
        {
            // The test starts at level 0 so that a refused change shows as an unchanged level.
            mForm.touchNaviControl1.UserLevel = 0;
            using (FormUserLevel dialog = new FormUserLevel(mForm))
            {
                // The handler is shared, and the sender given is buttonUserType1; the level 1
                // asserted later shows that the choice follows the sender, not the handler's name.
                CallHandler(dialog, "buttonUserType0_Click", Field<Control>(dialog, "buttonUserType1"));
                Field<TextBox>(dialog, "textBoxPasscode").Text = "1234";
                CallHandler(dialog, "buttonOK_Click");
                Assert.Equal(0, mForm.touchNaviControl1.UserLevel);
                // After a refused passcode the dialog result is not OK, so the dialog stays open
                // for a second attempt.
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

                // The right passcode comes from the settings, and one OK both sets the control's
                // level and saves it in the settings.
                Field<TextBox>(dialog, "textBoxPasscode").Text = Properties.Settings.Default.PassCode_UserLevel1;
                CallHandler(dialog, "buttonOK_Click");
                Assert.Equal(1, mForm.touchNaviControl1.UserLevel);
                Assert.Equal(1, Properties.Settings.Default.UserLevel);
            }
        }

        [Fact]
        public void LogSettings_RefusesASizeBelow1000_AndSavesTheFileAndCategories()
        {
            mForm.touchNaviControl1.UserLevel = 2;
            // The chosen log file lies inside the temp folder, so Dispose deletes it with the
            // rest.
            string file = Path.Combine(mRoot, "chosen.log");
            using (FormLogSettings dialog = new FormLogSettings(mForm))
            {
                Field<TextBox>(dialog, "tbTargetDir").Text = file;
                Field<CheckBox>(dialog, "cbLogUserLevel").Checked = true;
                // 999 is one below the allowed minimum of 1000, so OK must save nothing, and
                // LogfileName still names the base class's log.txt.
                Field<TextBox>(dialog, "tbMaxFileSize").Text = "999";
                CallHandler(dialog, "buttonOK_Click");
                Assert.NotEqual(file, Properties.Settings.Default.LogfileName);

                // On the second OK all three values are valid, so the file, the size and the
                // checked category are saved together.
                Field<TextBox>(dialog, "tbMaxFileSize").Text = "5000";
                CallHandler(dialog, "buttonOK_Click");
            }
            Assert.Equal(file, Properties.Settings.Default.LogfileName);
            Assert.Equal(5000, Properties.Settings.Default.LogMaxFileSize);
            Assert.True(Properties.Settings.Default.LogUserLevel);
            // Writing one entry creates the file at the new path, which shows the logger uses the
            // saved name.
            Logger.WriteLogEntry(this, "test", Logger.LoggingType.Info, "");
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void SignalProcessing_CancelAfterAnOKThatFailed_PutsBackTheZeroOfTheStart()
        {
            // ConnectDevice waits at most 100 × 50 ms, about 5 s, for the connection.
            MP85 device = ConnectDevice();
            float zero = device.ChannelX.ZeroValue;
            using (FormSignalProcessing dialog = new FormSignalProcessing(mForm))
            {
                Field<TextBox>(dialog, "tbReferenceNullX").Text = "5";
                // Measuring changes the device's zero value right away, before any OK.
                CallHandler(dialog, "btnMeasureX1_Click");
                Assert.NotEqual(zero, device.ChannelX.ZeroValue);
                // "abc" cannot be parsed for Y, so OK fails; Cancel must then restore X's zero
                // from the start of the dialog and set ZeroRef to 0.
                Field<TextBox>(dialog, "tbZeroValueY").Text = "abc";
                CallHandler(dialog, "buttonOK_Click");
                CallHandler(dialog, "buttonCancel_Click");
            }
            Assert.Equal(zero, device.ChannelX.ZeroValue);
            Assert.Equal(0f, device.ChannelX.ZeroRef);
        }

        [Fact]
        public void SensorSettings_NameLongerThan15IsRefused_NewSettingsReadBackOnReopening()
        {
            MP85 device = ConnectDevice();
            string before = device.ChannelX.Name;
            using (FormSensorSettings dialog = new FormSensorSettings(mForm))
            {
                // Sixteen characters is one more than the 15 allowed, so the name on the device
                // must stay unchanged.
                Field<TextBox>(dialog, "tbChannelNameX").Text = "0123456789ABCDEF";
                CallHandler(dialog, "buttonOK_Click");
                Assert.Equal(before, device.ChannelX.Name);

                Field<TextBox>(dialog, "tbChannelNameX").Text = "0123456789ABCDE";
                Field<ComboBox>(dialog, "cbSensorTypeX").SelectedIndex = 4;
                Field<ComboBox>(dialog, "cbPhysUnitY").SelectedItem = "kN";
                CallHandler(dialog, "buttonOK_Click");
            }
            // A second dialog reads its values from the device again, so these asserts show what
            // the first OK wrote.
            using (FormSensorSettings dialog = new FormSensorSettings(mForm))
            {
                Assert.Equal("0123456789ABCDE", Field<TextBox>(dialog, "tbChannelNameX").Text);
                Assert.Equal(4, Field<ComboBox>(dialog, "cbSensorTypeX").SelectedIndex);
                Assert.Equal("kN", Field<ComboBox>(dialog, "cbPhysUnitY").SelectedItem);
            }
        }
    }

    internal static class ListItems
    {
        /// <summary>
        /// Copies the items in order into a new array; an empty list gives a zero-length array.
        /// </summary>
        public static object[] Cast(this ListBox.ObjectCollection items)
        {
            object[] result = new object[items.Count];
            items.CopyTo(result, 0);
            return result;
        }
    }
}
