/*
 * Holds one calendar day with its weekday text, a mark switch, and start and end ClsSagyoTime
 * values, and formats the date and the mark for display.
 */
namespace ObvoZo.ClsDateTime
{
    public class ClsDate
    {
        public int yy;
        public int mm;
        public int dd;
        public string sWeek="";
        public int Sw;
        public ClsSagyoTime sTime= new ClsSagyoTime();
        public ClsSagyoTime eTime = new ClsSagyoTime();

        /// <summary>
        /// Month and day are zero-padded to two digits, so March 7 gives "03/07", followed by
        /// whatever GetDayOfWeekJap returns for sWeek.
        /// </summary>
        public string GetDate()
        {
            string strs = ""; 
            strs = mm.ToString("00") + "/";
            strs +=  dd.ToString("00");
            strs +=ClsDateTime.ClsYMD.GetDayOfWeekJap(sWeek);
            return strs;
        }
        /// <summary>
        /// Only an Sw of 1 shows the circle mark; any other value gives an empty string.
        /// </summary>
        public string GetMark()
        {
            string strs = "";
            if (this.Sw == 1)
            {
                strs = "○";
            }
            return strs;
        }

        public void SetSw(int cf)
        {
            Sw = cf;
        }
    }
}
