/*
 * Splits a colon-joined history string into entries, picks the latest ones and formats each as a
 * year-month line or a full date, in Western years or, when Sw is 1, with a 昭和 or 平成 era prefix.
 * DivideColon fills the public strList field and GetUpper then sorts that same list in place, so
 * DivideColon must run first; GetHistoryList follows that order and finally replaces strList with
 * the converted entries.
 */
using System;
using System.Collections;

namespace ObvoZo.Print
{
    public class ClsHistory
    {
        /// <summary>
        /// A year above sYear and up to hYear becomes year minus sYear under 昭和 (1926 gives 昭和01),
        /// a later year becomes year minus hYear under 平成 (1989 gives 平成01), and a year up to sYear
        /// falls back to Western form.
        /// </summary>
        private const int sYear = 1925;
        private const int hYear = 1988;
        
        public ArrayList strList = new ArrayList();

        public ArrayList DivideColon(string str)
        {
            string wrk = str;
            string[] toks;
            int num;
            int i;

            toks = wrk.Split(':');
            num = toks.Length;
            // The field is reused, so each call drops earlier entries and the returned list is the
            // field itself; empty tokens from doubled or trailing colons are skipped.
            strList.Clear();
            for (i = 0; i < num; i++)
            {
                if (toks[i].Length > 0)
                {
                    strList.Add(toks[i]);
                }
            }
            return strList;
        }

        public ArrayList GetUpper(int no)
        {
            ArrayList list = new ArrayList();

            int num = strList.Count;
            if (num >= 0)
            {
                // Sorting is by string order of the entries as stored, so their format decides
                // which entries count as latest.
                strList.Sort();
                int start = 0;
                // With six entries and no = 4, start is 2 and the last four sorted entries are
                // kept; with two entries both are kept and two empty strings pad the result to
                // four.
                if (num > no)
                {
                    start = num - no;
                }
                for (int i = start; i < num; i++)
                {
                    list.Add(strList[i]);
                }
                if (num < no)
                {
                    for (int i = num; i < no; i++)
                    {
                        list.Add("");
                    }
                }
            }
            return list;
        }

        public ArrayList CvtYearMonthDataList(int Sw,ArrayList strList)
        {
            ArrayList list = new ArrayList();

            string str1;

            foreach (string str in strList)
            {
                str1 = CvtYearMonthData(Sw, str);
                list.Add(str1);
            }
            return list;
        }

        public string GetHistory(int Sw, ArrayList strList)
        {
            string str = "";

            string str1;

            foreach (string str0 in strList)
            {
                str1 = CvtYearMonthData(Sw,str0);
                // Converted entries are joined with no separator between them.
                str += str1;
            }
            return str;
        }

        public string GetHistory(int Sw, string str)
        {
            ArrayList strList = DivideColon(str);
            string str1 = GetHistory(Sw, strList);
            return str1;
        }

        public ArrayList GetHistoryList(int Sw, string str)
        {
            ArrayList strList1;

            ArrayList strList0 = DivideColon(str);

            // GetUpper sorts and trims the raw tokens while their Western years still order them by
            // date; the kept entries are then converted, and the converted strings replace strList.
            strList1 = new ArrayList();
            foreach (string s in GetUpper(4))
            {
                strList1.Add(s.Length > 0 ? CvtYearMonthData(Sw, s) : "");
            }
            // strList0 is the same object as the field, already sorted in place by GetUpper, so
            // the stored converted list comes out in that sorted order.
            strList = CvtYearMonthDataList(Sw, strList0);
            return strList1;
        }

        public string CvtYearMonthData(int Sw, string str)
        {
            string wrk = str;
            string SetDate = "";
            string NewDate = "";

            wrk = wrk.Replace("年", "/");
            wrk = wrk.Replace("月", "/");
            wrk = wrk.Replace("日", "/");
            int nn = ObvoZo.ClsStr.ClsString.CtChar(wrk,'/');

            if (nn > 2)
            {
                string[] toks = wrk.Split('/');
                int iyy = ClsValue.StrToInt(toks[0]);
                int imm = ClsValue.StrToInt(toks[1]);
                int idd = ClsValue.StrToInt(toks[2]);

                // On this branch "1990/4/1/Note" splits into 1990, 4, 1 and Note; only year, month
                // and the fourth token reach the output, so with Sw 1 it reads "平成02年04月  Note".
                SetDate = toks[3];
                NewDate = GetYearMonthData(Sw, iyy, imm, SetDate);
            }
            else if (nn == 2)
            {
                string[] toks = wrk.Split('/');
                int iyy = ClsValue.StrToInt(toks[0]);
                int imm = ClsValue.StrToInt(toks[1]);

                SetDate = toks[2];
                NewDate = GetYearMonthData(Sw, iyy, imm, SetDate);
            }
            else
            {
                // Text without enough separators is kept whole and passed with year 0, which puts
                // blank year and month placeholders before it.
                SetDate = str;
                NewDate = GetYearMonthData(Sw, 0,0,SetDate);
            }
            return NewDate;
        }

        public string GetYearMonthData(int Sw, int year, int month, string str)
        {
            string SetDate = "";

            if (Sw == 1)
            {//wareki
                if (year <= sYear)
                {
                    Sw = 0;
                }
                else if (year <= hYear)
                {
                    year -= sYear;
                    SetDate = "昭和" + year.ToString("00") + "年" + month.ToString("00") + "月  " + str;
                }
                else
                {
                    year -= hYear;
                    SetDate = "平成" + year.ToString("00") + "年" + month.ToString("00") + "月  " + str;
                }
            }
            if (Sw == 0)
            {//Seireki
                SetDate = "   " + year.ToString("0000") + "年" + month.ToString("00") + "月  " + str;
            }
            // Year 0 replaces either format with the blank placeholder text.
            if (year == 0)
            {
                SetDate = "       年  月  " + str;
            }
            return SetDate;
        }

        public string GetYearMonthDay(int Sw,int year, int month, int day)
        {
            string wrk = "";

            if (Sw == 1)
            {
                if (year <= sYear)
                {
                    Sw = 0;
                }
                else if (year <= hYear)
                {
                    year -= sYear;
                    wrk = "昭和" + year.ToString("00") + "年" + month.ToString("00") + "月" +
                      day.ToString("00") + "日";
                }
                else
                {
                    year -= hYear;
                    wrk = "平成" + year.ToString("00") + "年" + month.ToString("00") + "月" +
                        day.ToString("00") + "日";
                }
            }
            if (Sw == 0)
            {
                wrk = "   " + year.ToString("0000") + "年" + month.ToString("00") + "月" +
                    day.ToString("00") + "日";
            }
            if (year == 0)
            {
                wrk = "       年  月   日";
            }

            return wrk;
        }

        public string GetYMD(int Sw,string str)
        {
            string wrk = str;
            string g = "";
            wrk = wrk.Replace("年", "/");
            wrk = wrk.Replace("月", "/");
            wrk = wrk.Replace("日", "/");
            string[] toks = wrk.Split('/');
            // Fewer than three tokens return an empty string; "1990年4月1日" becomes "1990/4/1/",
            // giving 1990, 4 and 1, and with Sw 1 the result is "平成02年04月01日".
            if (toks.Length < 3)
                return g;
            int iyy = ClsValue.StrToInt(toks[0]);
            int imm = ClsValue.StrToInt(toks[1]);
            int idd = ClsValue.StrToInt(toks[2]);
            g = GetYearMonthDay(Sw, iyy, imm, idd);
            return g;
        }
    }
}
