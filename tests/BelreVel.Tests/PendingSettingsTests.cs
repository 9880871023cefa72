/*
 * Checks the two-stage settings: a setter only records a pending value and raises ChangeFlag,
 * while the property keeps its old value. AcceptChanges(true) commits the pending values and
 * AcceptChanges(false) drops them, and both clear the flag. The extra AcceptChanges(true) after a
 * discard proves that nothing pending survived it.
 */
using BelreVel;
using Xunit;

namespace BelreVel.Tests
{
    /// <summary>
    /// cControlMode and cGeneralSettings hold a change as pending until AcceptChanges.
    /// </summary>
    public class PendingSettingsTests
    {
        [Fact]
        public void ControlMode_change_shows_only_after_accept_and_discard_drops_it()
        {
            cControlMode mode = new cControlMode();
            cControlMode.eMode before = mode.Mode;

            mode.Mode = cControlMode.eMode.Time;
            Assert.True(mode.ChangeFlag);
            Assert.Equal(before, mode.Mode);
            mode.AcceptChanges(true);
            Assert.False(mode.ChangeFlag);
            Assert.Equal(cControlMode.eMode.Time, mode.Mode);

            mode.Mode = cControlMode.eMode.Manually;
            mode.TimeMode = cControlMode.eTimeMode.Month;
            // Discards the pending Mode and TimeMode together.
            mode.AcceptChanges(false);
            Assert.False(mode.ChangeFlag);
            // Nothing is left to commit here, so Mode stays Time and TimeMode is back at Day, its
            // value before the discarded change.
            mode.AcceptChanges(true);
            Assert.Equal(cControlMode.eMode.Time, mode.Mode);
            Assert.Equal(cControlMode.eTimeMode.Day, mode.TimeMode);
        }

        [Fact]
        public void GeneralSettings_change_shows_only_after_accept_and_discard_drops_it()
        {
            cGeneralSettings settings = new cGeneralSettings();
            string path = settings.BackupPath;

            settings.BackupPath = "elsewhere";
            settings.Out1 = cGeneralSettings.eDigitalOutPort.OUT3;
            Assert.True(settings.ChangeFlag);
            Assert.Equal(path, settings.BackupPath);
            settings.AcceptChanges(false);
            Assert.False(settings.ChangeFlag);
            settings.AcceptChanges(true);
            Assert.Equal(path, settings.BackupPath);
            // Out1 is back at OUT1, the value it had before the discard.
            Assert.Equal(cGeneralSettings.eDigitalOutPort.OUT1, settings.Out1);

            settings.Out1 = cGeneralSettings.eDigitalOutPort.OUT3;
            settings.AcceptChanges(true);
            Assert.Equal(cGeneralSettings.eDigitalOutPort.OUT3, settings.Out1);
            Assert.False(settings.ChangeFlag);
        }
    }
}
