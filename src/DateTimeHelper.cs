/*
 * Date helpers for scheduling: GetNextTimeWhen keeps only the time of day from a picked value and
 * returns its next occurrence, today or tomorrow.
 */
using System;
using System.Windows.Forms;

namespace simWaifu
{
    static public class DateTimeHelper
    {
        #region functions
        public static bool IsInThePast(DateTime dt)
        {
            return dt.CompareTo(DateTime.Now) < 0;
        }

        public static DateTime GetNextTimeWhen(DateTime dtPicked)
        {
            // Milliseconds are dropped. Example: at 15:00, a pick of 09:30 becomes today 09:30,
            // which has passed, so tomorrow 09:30 is returned.
            dtPicked = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, dtPicked.Hour, dtPicked.Minute, dtPicked.Second);

            if (IsInThePast(dtPicked))
            {
                dtPicked = dtPicked.AddDays(1);
            }
            return dtPicked;
        }
        #endregion
    }
}
