/*
 * Static helpers for a date's weekday, with weeks treated as Monday to Sunday. One gives a
 * one-character Japanese weekday label, one gives the offset in days back to that week's Monday,
 * and one gives that Monday. Because Monday starts the week, a Sunday belongs to the week of the
 * Monday six days before it.
 */
using System;

namespace ObvoZo.ClsDateTime
{
    public class ClsWeek
    {
        public static string GetDayOfWeek(DateTime Date)
        {
            // Each of the seven DayOfWeek values has its own branch, so a real date never returns
            // the empty starting value.
            string ret = "";
            if (Date.DayOfWeek == DayOfWeek.Monday)
            {
                ret = "月";
            }
            if (Date.DayOfWeek == DayOfWeek.Tuesday)
            {
                ret = "火";
            }
            if (Date.DayOfWeek == DayOfWeek.Wednesday)
            {
                ret = "水";
            }
            if (Date.DayOfWeek == DayOfWeek.Thursday)
            {
                ret = "木";
            }
            if (Date.DayOfWeek == DayOfWeek.Friday)
            {
                ret = "金";
            }
            if (Date.DayOfWeek == DayOfWeek.Saturday)
            {
                ret = "土";
            }
            if (Date.DayOfWeek == DayOfWeek.Sunday)
            {
                ret = "日";
            }
            return ret;
        }

        public static int GetMondayDays(DateTime Date)
        {
            // Returns 0 for Monday down to -6 for Sunday; adding it to the date gives the Monday.
            // Example: Thursday gives -3, three days back.
            int iret = 0;
            if (Date.DayOfWeek == DayOfWeek.Monday)
            {
                iret = 0;
            }
            if (Date.DayOfWeek == DayOfWeek.Tuesday)
            {
                iret = -1;
            }
            if (Date.DayOfWeek == DayOfWeek.Wednesday)
            {
                iret = -2;
            }
            if (Date.DayOfWeek == DayOfWeek.Thursday)
            {
                iret = -3;
            }
            if (Date.DayOfWeek == DayOfWeek.Friday)
            {
                iret = -4;
            }
            if (Date.DayOfWeek == DayOfWeek.Saturday)
            {
                iret = -5;
            }
            if (Date.DayOfWeek == DayOfWeek.Sunday)
            {
                iret = -6;
            }
            return iret;
        }

        public static DateTime GetMonday(DateTime Date)
        {
            // Uses the same offsets as GetMondayDays.
            int day = 0;
            if (Date.DayOfWeek == DayOfWeek.Monday)
            {
                day = 0;
            }
            if (Date.DayOfWeek == DayOfWeek.Tuesday)
            {
                day = -1;
            }
            if (Date.DayOfWeek == DayOfWeek.Wednesday)
            {
                day = -2;
            }
            if (Date.DayOfWeek == DayOfWeek.Thursday)
            {
                day = -3;
            }
            if (Date.DayOfWeek == DayOfWeek.Friday)
            {
                day = -4;
            }
            if (Date.DayOfWeek == DayOfWeek.Saturday)
            {
                day = -5;
            }
            if (Date.DayOfWeek == DayOfWeek.Sunday)
            {
                day = -6;
            }
            // AddDays shifts by whole days, so the time of day of the input is kept in the
            // returned Monday.
            DateTime dt = Date.AddDays(day);
            return dt;
        }

    }
}
