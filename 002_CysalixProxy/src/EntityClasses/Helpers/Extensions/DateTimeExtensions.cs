/*
 * Works out the calendar week and the quarter of a DateTime.
 */
using System;
using System.Globalization;

namespace Cysalix.Proxy.EntityClasses.Helpers.Extensions
{
    public static class DateTimeExtensions
    {
        public static int GetCalendarWeek(this DateTime dateTime)
        {
            // Weeks start on Monday, and week 1 is the week that holds January 1. The current
            // culture's calendar is used.
            var week = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(dateTime, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            return week;
        }

        public static int GetQuarter(this DateTime dateTime)
        {
            // Month 5 gives (4 / 3) + 1 = 2, and month 12 gives 4.
            var quarter = ((dateTime.Month - 1) / 3) + 1;
            return quarter;
        }
    }
}
