/*
 * Keeps a date's day and replaces its time of day with a count of minutes, with seconds set to
 * zero.
 */
using System;

namespace DpWpf.Helpers;

public static class DateTimeHelper
{
    public static DateTime ExistingWithTime(this DateTime dateTime, int minutes)
    {
        var hourMinute = TimeSpan.FromMinutes(minutes);
        // Only the Hours and Minutes parts are used, so 1500 minutes (1 day 1 h) gives 01:00 on
        // the same date. Negative minutes make the constructor throw.
        return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, hourMinute.Hours, hourMinute.Minutes, 0);
    }
}
