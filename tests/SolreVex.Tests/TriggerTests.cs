/*
 * Tests Trigger.GetNextRunTime for each trigger type against a fixed Wednesday 10:00. The first
 * run must never come before Start. A run exactly at the given time counts as past. Disabled or
 * ended triggers, and triggers with no usable interval or weekday, give null.
 */
using System;
using System.Collections.Generic;
using SolreVex.Data.Models.Runner;
using Xunit;

namespace SolreVex.Tests
{
    public class TriggerTests
    {
        // A Wednesday.
        static readonly DateTime Now = new DateTime(2026, 3, 11, 10, 0, 0);

        /// <summary>
        /// Only Enabled, Type and Start are set; the tests rely on the defaults of every other
        /// member.
        /// </summary>
        static Trigger Enabled(triggerType type, DateTime start)
        {
            return new Trigger { Enabled = true, Type = type, Start = start };
        }

        [Fact]
        public void OnceRunsAtStartWhileStartIsAhead()
        {
            // A once trigger returns Start while it is still ahead, and null once it has passed.
            Assert.Equal(new DateTime(2026, 3, 12, 8, 0, 0), Enabled(triggerType.once, new DateTime(2026, 3, 12, 8, 0, 0)).GetNextRunTime(Now));
            Assert.Null(Enabled(triggerType.once, new DateTime(2026, 3, 10, 8, 0, 0)).GetNextRunTime(Now));
        }

        [Fact]
        public void HourlyRunsEveryIntervalFromStart()
        {
            // Start 6:15 with 1 h 30 min gives 7:45, 9:15 and 10:45, so from 10:00 the next run is
            // 10:45.
            var trigger = Enabled(triggerType.hourly, new DateTime(2026, 3, 11, 6, 15, 0));
            trigger.Hours = 1;
            trigger.Minutes = 30;
            Assert.Equal(new DateTime(2026, 3, 11, 10, 45, 0), trigger.GetNextRunTime(Now));
            // From exactly 10:45 the next run is 12:15, so a run at the given time itself is not
            // returned.
            Assert.Equal(new DateTime(2026, 3, 11, 12, 15, 0), trigger.GetNextRunTime(new DateTime(2026, 3, 11, 10, 45, 0)));
        }

        [Fact]
        public void DailyRunsEveryFewDaysAtStartsTime()
        {
            // Starting on the 1st at 7:00 every 3 days gives the 4th, 7th, 10th and 13th, so from
            // the 11th the next run is the 13th.
            var trigger = Enabled(triggerType.daily, new DateTime(2026, 3, 1, 7, 0, 0));
            trigger.EveryDays = 3;
            Assert.Equal(new DateTime(2026, 3, 13, 7, 0, 0), trigger.GetNextRunTime(Now));
        }

        [Fact]
        public void WeeklyRunsOnFlaggedDaysOfEveryNthWeek()
        {
            // Start is a Tuesday; its week, Monday 2 March to Sunday 8 March, is the first one.
            var trigger = new Trigger
            {
                Enabled = true, Type = triggerType.weekly, Start = new DateTime(2026, 3, 3, 9, 0, 0), EveryWeeks = 2,
                Tuesday = false, Thursday = false, Friday = false, Saturday = false, Sunday = false
            };
            // Only Monday and Wednesday are still set. From Tuesday 10:00 the next run is
            // Wednesday of the same week. From Now, which falls in the off week, the next run is
            // Monday two weeks after the start week.
            Assert.Equal(new DateTime(2026, 3, 4, 9, 0, 0), trigger.GetNextRunTime(new DateTime(2026, 3, 3, 10, 0, 0)));
            Assert.Equal(new DateTime(2026, 3, 16, 9, 0, 0), trigger.GetNextRunTime(Now));
        }

        [Fact]
        public void MonthlyRunsOnListedDaysOrStartsDay()
        {
            var trigger = Enabled(triggerType.monthly, new DateTime(2026, 1, 15, 8, 0, 0));
            // With no listed days, the run falls on Start's day of the month, the 15th.
            Assert.Equal(new DateTime(2026, 3, 15, 8, 0, 0), trigger.GetNextRunTime(Now));

            trigger.OnTheseDays = new List<int> { 5, 20 };
            Assert.Equal(new DateTime(2026, 3, 20, 8, 0, 0), trigger.GetNextRunTime(Now));

            // April has no 31st, so from April 1 the next run is May 31: that month is skipped
            // rather than moved to its last day.
            trigger.OnTheseDays = new List<int> { 31 };
            Assert.Equal(new DateTime(2026, 5, 31, 8, 0, 0), trigger.GetNextRunTime(new DateTime(2026, 4, 1, 0, 0, 0)));
        }

        [Fact]
        public void NoRunIsBeforeStart()
        {
            // A start that is still ahead is itself the first run.
            Assert.Equal(new DateTime(2026, 3, 20, 6, 0, 0), Enabled(triggerType.hourly, new DateTime(2026, 3, 20, 6, 0, 0)).GetNextRunTime(Now));

            // Start is a Tuesday, so the Monday of its week is passed over.
            var weekly = new Trigger
            {
                Enabled = true, Type = triggerType.weekly, Start = new DateTime(2026, 3, 17, 9, 0, 0),
                Tuesday = false, Wednesday = false, Thursday = false, Friday = false, Saturday = false, Sunday = false
            };
            Assert.Equal(new DateTime(2026, 3, 23, 9, 0, 0), weekly.GetNextRunTime(Now));
        }

        [Fact]
        public void NoRunWhenDisabledEndedOrWithoutInterval()
        {
            // Each case gives null: a disabled trigger, an End before the next run (the 13th), and
            // a zero interval in hours, days or weeks. A weekly trigger with every weekday cleared
            // also gives null.
            var daily = Enabled(triggerType.daily, new DateTime(2026, 3, 1, 7, 0, 0));
            daily.Enabled = false;
            Assert.Null(daily.GetNextRunTime(Now));

            daily.Enabled = true;
            daily.End = new DateTime(2026, 3, 12, 0, 0, 0);
            Assert.Null(daily.GetNextRunTime(Now));

            var hourly = Enabled(triggerType.hourly, daily.Start);
            hourly.Hours = 0;
            Assert.Null(hourly.GetNextRunTime(Now));
            Assert.Null(new Trigger { Enabled = true, Start = daily.Start, EveryDays = 0 }.GetNextRunTime(Now));
            Assert.Null(new Trigger { Enabled = true, Type = triggerType.weekly, Start = daily.Start, EveryWeeks = 0 }.GetNextRunTime(Now));
            var noWeekday = new Trigger
            {
                Enabled = true, Type = triggerType.weekly, Start = daily.Start,
                Monday = false, Tuesday = false, Wednesday = false, Thursday = false, Friday = false, Saturday = false, Sunday = false
            };
            Assert.Null(noWeekday.GetNextRunTime(Now));
        }
    }
}
