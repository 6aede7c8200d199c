/*
 * Turns loosely formatted time text into fixed shapes: a clamped "hh:mm" entry, a separator-free
 * "hhmmss" string or its numeric value, or a trimmed time part. The methods keep no shared state,
 * and GetVal is the only one that builds on another, reading GetTime's result as a number.
 */
using System;

namespace ObvoZo.ClsDateTime
{
    public class ClsTime
    {
        public string SetTime(string str)
        {
            str = str.Replace(":", "");
            int sLen = str.Length;
            // Example: "9:5" loses its colon, is padded to "0095" and splits into hh "00" and mm
            // "95", which the clamp below turns into "00:59"; an empty string pads to "0000" and
            // gives "00:00".
            if (sLen > 4)
            {
                str = str.Substring(0, 4);
            }
            else if (sLen < 4)
            {
                str = "0000" + str;
                int spos = str.Length - 4;
                str = str.Substring(spos);
            }

            string hh = str.Substring(0, 2);
            string mm = str.Substring(2);

            int ihh = ClsValue.StrToInt(hh);
            // Hours may reach 24, unlike minutes, which stop at 59.
            if (ihh > 24)
            {
                ihh = 24;
            }
            if (ihh < 0)
            {
                ihh = 0;
            }
            int imm = ClsValue.StrToInt(mm);
            if (imm > 59)
            {
                imm = 59;
            }
            if (imm < 0)
            {
                imm = 0;
            }

            string PrtTime = ihh.ToString("00") + ":" + imm.ToString("00");
            return PrtTime;
        }

        public static string GetTime(string strDateTime)
        {
            string strTime = strDateTime;
            string[] ary = strTime.Split(' ');
            strTime = ary[0];
            // Only an input with exactly two space-separated parts takes its second part; "x
            // 9:5:7" becomes "090507", and GetVal reads that as 90507.
            if (ary.Length == 2)
            {
                strTime = ary[1];
            }
            string[] ary0 = strTime.Split(':');
            strTime = "00:00:00";
            // Any count of colon fields other than three falls back to the colon-formatted
            // "00:00:00".
            if (ary0.Length == 3)
            {
                int ihh = ClsValue.StrToInt(ary0[0]);
                int imm = ClsValue.StrToInt(ary0[1]);
                int iss = ClsValue.StrToInt(ary0[2]);
                strTime = ihh.ToString("00") + imm.ToString("00") + iss.ToString("00");
            }
            return strTime;
        }

        public static double GetVal(string strDateTime)
        {
            string strTime = GetTime(strDateTime);
            double dTime = ClsValue.StrToDouble(strTime);
            return dTime;
        }

        public static string GetTime2(string strDateTime)
        {
            string strTime = strDateTime;
            string[] ary = strDateTime.Split(' ');
            if (ary.Length > 1)
            {
                strTime = ary[1];
            }
            return strTime;
        }

        public static string GetTimeHM(string strTime)
        {
            string stime = strTime;
            string[] ary = stime.Split(':');
            // Fewer than three colon fields come back unchanged.
            if (ary.Length > 2)
            {
                stime = ary[0] + ":" + ary[1];
            }
            return stime;
        }
    }
}
