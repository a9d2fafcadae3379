/*
 * Static helpers for calendar arithmetic: AddWorkDays steps day by day and skips weekends,
 * AddWorkHours builds on it to carry hours past closing time into the next working morning, and
 * the rest compare dates with the time of day ignored.
 */
using System;

namespace Entrepreneur.World
{
    /// <summary>
    /// Date arithmetic on working days (Monday to Friday) and working hours (9 to 17).
    /// </summary>
    public static class DateTimeHelper
    {
        private const int END_HOUR = 17;

        public static DateTime AddWorkDays(DateTime start, int days)
        {
            DateTime day = start;
            // The step takes the sign of days, so a negative count walks backwards; zero returns
            // start unchanged, even when start falls on a weekend.
            int step = days < 0 ? -1 : 1;
            for (int i = 0; i != days; i += step)
            {
                day = day.AddDays(step);
                while (day.IsOnWeekend())
                    day = day.AddDays(step);
            }
            return day;
        }

        public static DateTime AddWorkHours(DateTime start, int hours)
        {
            DateTime time = start;
            for (int i = 0; i < hours; i++)
            {
                time = time.AddHours(1);
                // Reaching 17:00 counts as past closing, so Friday 16:30 plus one hour becomes
                // Monday at Config.START_HOUR, with the minutes dropped.
                if (time.Hour >= END_HOUR || time.IsOnWeekend())
                    time = AddWorkDays(time.Date, 1).AddHours(Config.START_HOUR);
            }
            return time;
        }

        /// <summary>Compares the dates only: below 0 when a is before b.</summary>
        public static int CompareDate(DateTime a, DateTime b)
        {
            return a.Date.CompareTo(b.Date);
        }

        /// <summary>Days from one date to another.</summary>
        public static int DateDiff(DateTime from, DateTime to)
        {
            return (to.Date - from.Date).Days;
        }

        public static bool IsOnWeekend(this DateTime day)
        {
            return day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday;
        }

        public static bool IsSameDate(this DateTime a, DateTime b)
        {
            return a.Date == b.Date;
        }
    }
}
