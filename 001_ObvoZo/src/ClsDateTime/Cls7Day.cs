/*
 * Holds seven consecutive dates from a start day, can mark one date by its year, month and day,
 * and formats a date as month/day followed by weekday text.
 */
using System;

namespace ObvoZo.ClsDateTime
{
    public class Cls7Day
    {
        /// <summary>
        /// Eight slots, but Init fills only indices 0 to 6; index 7 stays null.
        /// </summary>
        public ClsDate[] Date = new ClsDate[8];

        public void Init()
        {
            for (int i = 0; i < 7; i++)
            {
                Date[i] = new ClsDate();
            }
        }
        /// <summary>
        /// Init builds new entries first, so earlier marks are lost. sWeek holds the DayOfWeek enum
        /// name, such as "Monday".
        /// </summary>
        public void Set(DateTime value)
        {
            Init();
            for (int i = 0; i < 7; i++)
            {
                Date[i].yy = value.Year;
                Date[i].mm = value.Month;
                Date[i].dd = value.Day;
                Date[i].sWeek = value.Date.DayOfWeek.ToString();
                value = value.AddDays(+1);
            }
        }
        /// <summary>
        /// Marks only the first matching date. Set or Init must have run, or the null entries
        /// throw.
        /// </summary>
        public void SetSw(DateTime value)
        {
            for (int i = 0; i < 7; i++)
            {
                if (Date[i].yy == value.Date.Year)
                {
                    if (Date[i].mm == value.Date.Month)
                    {
                        if (Date[i].dd == value.Date.Day)
                        {
                            Date[i].SetSw(1);
                            return;
                        }
                    }
                }
            }
        }
        public void SetDay(ClsDate dat)
        {
            for (int i = 0; i < 7; i++)
            {
                if (Date[i].yy == dat.yy && Date[i].mm == dat.mm && Date[i].dd == dat.dd)
                {
                    Date[i].SetSw(1);
                    return;
                }
            }
        }

        /// <summary>
        /// March 5 gives "03/05" followed by the text ClsYMD.GetDayOfWeekJap returns for the stored
        /// name; no must be 0 to 6.
        /// </summary>
        public String GetDate(int no)
        {
            String sData = "";
            sData = Date[no].mm.ToString("00") + "/";
            sData += Date[no].dd.ToString("00");
            sData += ClsYMD.GetDayOfWeekJap(Date[no].sWeek);
            return sData;
        }
    }
}
