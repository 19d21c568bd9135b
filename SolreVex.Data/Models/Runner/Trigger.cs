using System;
using System.Collections.Generic;

namespace SolreVex.Data.Models.Runner
{
    /// <summary>
    /// A new trigger is disabled and daily. It starts at creation in local time with no end, every
    /// weekday selected and no specific days listed.
    /// </summary>
    public class Trigger
    {
        public bool Enabled { get; set; }
        public DateTime Start { get; set; } = DateTime.Now;
        public DateTime? End { get; set; } = null;
        public triggerType Type { get; set; } = triggerType.daily;
        public int Minutes { get; set; } = 0;
        public int Hours { get; set; } = 1;
        public int EveryDays { get; set; } = 1;
        public int EveryWeeks { get; set; } = 1;
        public bool Monday { get; set; } = true;
        public bool Tuesday { get; set; } = true;
        public bool Wednesday { get; set; } = true;
        public bool Thursday { get; set; } = true;
        public bool Friday { get; set; } = true;
        public bool Saturday { get; set; } = true;
        public bool Sunday { get; set; } = true;
        public List<int> OnTheseDays { get; set; } = new List<int>();

        /// <summary>
        /// The first run strictly after now, or null when the trigger is disabled, its interval is
        /// zero or less, or no run falls before End. Times of day come from Start.
        /// </summary>
        public DateTime? GetNextRunTime(DateTime now)
        {
            if (!Enabled)
                return null;

            DateTime? next = null;
            switch (Type)
            {
                case triggerType.once:
                    if (Start > now)
                        next = Start;
                    break;
                case triggerType.hourly:
                    next = GetNextIntervalRun(now, new TimeSpan(Hours, Minutes, 0));
                    break;
                case triggerType.daily:
                    next = GetNextIntervalRun(now, TimeSpan.FromDays(EveryDays));
                    break;
                case triggerType.weekly:
                    var weekdays = new[] { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday };
                    // Weeks run Monday to Sunday and are counted from the week that holds Start.
                    var firstMonday = Start.Date.AddDays(-(((int)Start.DayOfWeek + 6) % 7));
                    if (EveryWeeks >= 1 && Array.IndexOf(weekdays, true) >= 0)
                        next = GetNextDayRun(now, 7 * EveryWeeks + 7, day => weekdays[(int)day.DayOfWeek] && (day - firstMonday).Days / 7 % EveryWeeks == 0);
                    break;
                case triggerType.monthly:
                    var days = OnTheseDays.Count > 0 ? OnTheseDays : new List<int> { Start.Day };
                    // Any day of the month comes round within two months; one that never does is skipped.
                    next = GetNextDayRun(now, 62, day => days.Contains(day.Day));
                    break;
            }

            return next > End ? null : next;
        }

        private DateTime? GetNextIntervalRun(DateTime now, TimeSpan interval)
        {
            if (interval <= TimeSpan.Zero)
                return null;
            if (Start > now)
                return Start;
            return Start + TimeSpan.FromTicks(((now - Start).Ticks / interval.Ticks + 1) * interval.Ticks);
        }

        /// <summary>
        /// Steps a day at a time, from the later of Start and now, over at most maxDays days.
        /// </summary>
        private DateTime? GetNextDayRun(DateTime now, int maxDays, Func<DateTime, bool> runsOn)
        {
            var day = (Start > now ? Start : now).Date;
            for (var i = 0; i <= maxDays; i++, day = day.AddDays(1))
            {
                var run = day + Start.TimeOfDay;
                if (run > now && runsOn(day))
                    return run;
            }
            return null;
        }
    }
}
