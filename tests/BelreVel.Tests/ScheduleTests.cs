/*
 * Tests how PluginForm plans its next time-mode backup slot. Each case builds a form without a
 * host, injects a committed cControlMode through reflection and invokes SetNextBackupDateTime. The
 * planned CurrBackupDateTime is then compared with the current time cut down to the minute.
 * Offsets of 0 and 1 minute check where a slot in the current minute counts as already passed.
 */
using System;
using System.Reflection;
using BelreVel;
using Industriemonitor;
using Xunit;

namespace BelreVel.Tests
{
    /// <summary>
    /// The next slot PluginForm plans in time mode (SetNextBackupDateTime), for a form without host.
    /// </summary>
    public class ScheduleTests
    {
        /// <summary>
        /// Plans the next slot for a backup time of (current minute + minuteOffset); now is the
        /// minute the slot was planned in. Repeats if the minute changed during the call.
        /// </summary>
        private static DateTime NextSlot(cControlMode.eTimeMode timeMode, DayOfWeek day, int minuteOffset, out DateTime now)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (PluginForm form = new PluginForm((FormMain)null))
            {
                while (true)
                {
                    DateTime before = DateTime.Now;
                    // Seconds are cut off, so "now" is the start of the current minute, as a
                    // planned slot would be.
                    now = new DateTime(before.Year, before.Month, before.Day, before.Hour, before.Minute, 0);
                    DateTime time = now.AddMinutes(minuteOffset);

                    cControlMode mode = new cControlMode();
                    mode.TimeMode = timeMode;
                    mode.Day = day;
                    // Only the hour and minute are taken from now; the date part is fixed.
                    mode.Time = new DateTime(2000, 1, 1, time.Hour, time.Minute, 0);
                    mode.AcceptChanges(true);
                    typeof(PluginForm).GetField("controlMode", flags).SetValue(form, mode);
                    typeof(PluginForm).GetMethod("SetNextBackupDateTime", flags).Invoke(form, null);

                    // If the minute ticked over during the call (for example 10:59:59.9 before and
                    // 11:00:00.1 after), the slot may have been planned against the new minute, so
                    // the whole plan is repeated.
                    if (DateTime.Now.Minute == before.Minute)
                    {
                        return mode.CurrBackupDateTime;
                    }
                }
            }
        }

        [Fact]
        public void Daily_slot_in_the_current_minute_moves_to_tomorrow()
        {
            DateTime now;
            DateTime next = NextSlot(cControlMode.eTimeMode.Day, DayOfWeek.Friday, 0, out now);
            // A slot equal to the current minute counts as passed and goes to the next day.
            Assert.Equal(now.AddDays(1), next);
        }

        [Fact]
        public void Daily_slot_one_minute_ahead_is_taken()
        {
            DateTime now;
            DateTime next = NextSlot(cControlMode.eTimeMode.Day, DayOfWeek.Friday, 1, out now);
            // One minute ahead still falls on today.
            Assert.Equal(now.AddMinutes(1), next);
        }

        [Fact]
        public void Weekly_slot_goes_to_the_chosen_weekday_or_a_week_later()
        {
            DateTime now;
            DateTime next = NextSlot(cControlMode.eTimeMode.Week, DateTime.Now.AddDays(3).DayOfWeek, 0, out now);
            // A weekday three days ahead at the current minute gives now plus three days.
            Assert.Equal(now.AddDays(3), next);

            next = NextSlot(cControlMode.eTimeMode.Week, DateTime.Now.DayOfWeek, 0, out now);
            // Today's weekday at the current minute has passed, so the slot is exactly a week
            // later.
            Assert.Equal(now.AddDays(7), next);
        }

        [Fact]
        public void Monthly_slot_is_the_first_chosen_weekday_of_next_month()
        {
            DateTime now;
            DateTime next = NextSlot(cControlMode.eTimeMode.Month, DayOfWeek.Monday, 0, out now);
            DateTime month = now.AddMonths(1);
            Assert.Equal(month.Year, next.Year);
            Assert.Equal(month.Month, next.Month);
            Assert.Equal(DayOfWeek.Monday, next.DayOfWeek);
            // The first chosen weekday of a month always falls on days 1 to 7, and it keeps the
            // time of day of the slot.
            Assert.InRange(next.Day, 1, 7);
            Assert.Equal(now.TimeOfDay, next.TimeOfDay);
        }
    }
}
