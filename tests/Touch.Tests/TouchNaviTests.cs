/*
 * Checks user levels on the navigation control. Each entry is enabled only while UserLevel reaches
 * the entry's level. Levels outside 0 to 2 throw and leave the level unchanged. After TimeoutInMs
 * the level falls back to 0, unless the timeout is -1.
 */
using System;
using System.Threading;
using SELDAVIK.TouchNavi;
using Xunit;

namespace Touch.Tests
{
    public class TouchNaviTests
    {
        [Fact]
        public void EntryAboveUserLevelIsDisabled()
        {
            using (var navi = new TouchNaviControl())
            {
                int clicks = 0;
                // A level 0 entry stays enabled at every level; the counter shows its handler is
                // wired.
                var open = navi.AddEntry("Open", 0, (s, e) => clicks++);
                var service = navi.AddEntry("Service", 1, (s, e) => { });
                var admin = navi.AddEntry("Admin", 2, (s, e) => { });

                navi.UserLevel = 1;
                Assert.True(open.Enabled);
                Assert.True(service.Enabled);
                Assert.False(admin.Enabled);

                navi.UserLevel = 0;
                // Lowering the level disables entries again, not only on raising.
                Assert.False(service.Enabled);

                // The enabled entry still fires its handler once.
                open.PerformClick();
                Assert.Equal(1, clicks);
            }
        }

        [Fact]
        public void UserLevelOutsideZeroToTwoIsRejected()
        {
            using (var navi = new TouchNaviControl())
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => navi.UserLevel = 3);
                // The rejected value leaves the starting level 0.
                Assert.Equal(0, navi.UserLevel);
            }
        }

        [Fact]
        public void LevelFallsBackToZeroAfterTimeout()
        {
            using (var navi = new TouchNaviControl())
            {
                var admin = navi.AddEntry("Admin", 2, (s, e) => { });
                navi.TimeoutInMs = 50;
                navi.UserLevel = 2;
                Assert.Equal(2, navi.UserLevel);

                // 120 ms is well past the 50 ms timeout; the level resets and the level 2 entry is
                // disabled again.
                Thread.Sleep(120);
                Assert.Equal(0, navi.UserLevel);
                Assert.False(admin.Enabled);
            }
        }

        [Fact]
        public void TimeoutMinusOneKeepsLevel()
        {
            using (var navi = new TouchNaviControl())
            {
                // With -1 there is no fallback, so level 2 outlasts the same wait.
                navi.TimeoutInMs = -1;
                navi.UserLevel = 2;
                Thread.Sleep(120);
                Assert.Equal(2, navi.UserLevel);
            }
        }
    }
}
