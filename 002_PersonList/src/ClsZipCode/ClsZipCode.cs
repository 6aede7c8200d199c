/*
 * Holds one postal-code record parsed from a comma-separated line: a numeric code, two code
 * strings, three kana and three plain address parts, and six integers. GetListViewItem shows part
 * of the record as a list row. The static helpers add or remove the hyphen in a code string.
 */
using System;
using ObvoZo.ClsStr;
using System.Windows.Forms;

namespace PersonList.ClsZipCode
{
    public class ClsZipCode
    {
        public int Code;
        public int[] val = new int[6];

        public string strCode1;
        public string strCode2;

        public string strPrefKana;
        public string strCityKana;
        public string strTownKana;

        public string strPref;
        public string strCity;
        public string strTown;

        /// <summary>
        /// Resets every field to zero or an empty string, so the instance can be reused before the
        /// next Set.
        /// </summary>
        public void Inti()
        {
            Code = 0;
            strCode1 = "";
            strCode2 = "";
            strPrefKana = "";
            strCityKana = "";
            strTownKana = "";
            strPref = "";
            strCity = "";
            strTown = "";
            for (int i = 0; i < 6; i++) val[i] = 0;

        }

        /// <summary>
        /// The line must hold at least 15 comma-separated fields, or indexing the split array
        /// throws IndexOutOfRangeException. Fields after the fifteenth are ignored.
        /// </summary>
        public void Set(string str)
        {
            string[] str1 = str.Split(',');
            Code = ObvoZo.ClsValue.StrToInt(str1[0]);
            strCode1 = DeleteQuatation(str1[1]);
            strCode2 = DeleteQuatation(str1[2]);
            strPrefKana = DeleteQuatation(str1[3]);
            strCityKana = DeleteQuatation(str1[4]);
            strTownKana = DeleteQuatation(str1[5]);
            strPref = DeleteQuatation(str1[6]);
            strCity = DeleteQuatation(str1[7]);
            strTown = DeleteQuatation(str1[8]);
            
            val[0] = ObvoZo.ClsValue.StrToInt(str1[9]);
            val[1] = ObvoZo.ClsValue.StrToInt(str1[10]);
            val[2] = ObvoZo.ClsValue.StrToInt(str1[11]);
            val[3] = ObvoZo.ClsValue.StrToInt(str1[12]);
            val[4] = ObvoZo.ClsValue.StrToInt(str1[13]);
            val[5] = ObvoZo.ClsValue.StrToInt(str1[14]);

        }
        /// <summary>
        /// Only the code, strCode2 and the three plain address parts are shown; the kana fields and
        /// val are left out.
        /// </summary>
        public System.Windows.Forms.ListViewItem GetListViewItem()
        {
            string[] str = new string[5];
            str[0] = this.Code.ToString();
            str[1] = this.strCode2;
            str[2] = this.strPref;
            str[3] = this.strCity;
            str[4] = this.strTown;

            System.Windows.Forms.ListViewItem wk = new System.Windows.Forms.ListViewItem(str);
            return wk;
        }
        /// <summary>
        /// Quotes are stripped only when the value starts with one, and then every quote is
        /// removed; a value without a leading quote is returned unchanged.
        /// </summary>
        string DeleteQuatation(string str)
        {
            string wk = str;
            if (wk.StartsWith("\""))
            {
                wk = wk.Replace("\"", "");
            }
            return wk;
        }
        /// <summary>
        /// True when strCode2 begins with strC, so "060" matches "0600000". An empty strC always
        /// matches, and a strC longer than strCode2 makes Substring throw.
        /// </summary>
        public bool ChkCode(string strC)
        {
            bool rt = false;
            int i = strC.Length;
            string s = strCode2.Substring(0, i);
            if (s.Equals(strC))
            {
                rt = true;
            }
            return rt;
        }
        /// <summary>
        /// Inserts a hyphen after the third character, so "0600000" becomes "060-0000". Strings of
        /// three characters or fewer come back unchanged.
        /// </summary>
        public static string CvtHifnAdd(string str)
        {
            string wk = str;
            if (str.Length > 3)
            {
                wk = str.Substring(0, 3);
                string ss = str.Substring(3);
                wk = wk + "-" + ss;
            }
            return wk;
        }
        public static string CvtHifnRemove(string str)
        {
            string wk = str.Replace("-", "");
            return wk;
        }
    }
}
