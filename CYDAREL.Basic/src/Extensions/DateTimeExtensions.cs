/*
 * Formats a nullable time as a short age measured against a reference time that defaults to now:
 * minutes under an hour, hours under a day, days under 31 days, otherwise the month abbreviation
 * and day.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;

namespace CYDAREL.Basic.Extensions
{
    public static class DateTimeExtensions
    {
        public static string ToSMHDWMYString(this DateTime? dt, DateTime? compareTime = null)
        {
            if (dt == null)
            {
                return "";
            }

            if (compareTime == null)
            {
                compareTime = DateTime.Now;
            }

            var ti = compareTime.Value - dt.Value;
            var totalSeconds = Math.Abs(ti.TotalSeconds);
            // The unit is chosen by absolute distance, but the number keeps the sign of ti: 90
            // minutes earlier is 5400 s, so ti.Hours is 1 and the result is "1h", while a time
            // ahead gives a negative number.
            if (totalSeconds < 60 * 60)
            {
                return ti.Minutes + "m";
            }

            if (totalSeconds < 24 * 60 * 60)
            {
                return ti.Hours + "h";
            }

            if (totalSeconds < 31 * 24 * 60 * 60)
            {
                return ti.Days + "d";
            }
           
            return dt.Value.ToString("MMM dd", CultureInfo.InvariantCulture);
        }
    }
}
