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

        public DateTime? GetNextRunTime(DateTime now)
        {
            return null;
        }
    }
}
