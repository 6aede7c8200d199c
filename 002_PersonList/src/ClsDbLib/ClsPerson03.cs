/*
 * Holds one person record as 35 public fields and moves it between a comma-separated text line, a
 * ListView row and another instance. Save writes the fields in declaration order, and Set(string)
 * reads them back in the same order. GetListViewItem puts a row number in front of that same line,
 * which is why Set(ListViewItem) reads from sub-item 1 onward. Check and Msg work as a pair: Check
 * returns a numeric code and Msg turns that code into the message shown to the user.
 */
using System;
using System.Windows.Forms;

namespace PersonList.ClsDbLib
{
    public class ClsPerson03
    {
        /// <summary>
        /// The declaration order of these fields is the column order used by Save, Set(string) and
        /// Set(ListViewItem), so a new field has to be added at the same position in all three.
        /// </summary>
        public string Code = "";
        public string NameK = "";
        public string Name = "";
        /// <summary>
        /// A new instance starts with "M" here, while every other string field starts empty.
        /// </summary>
        public string Sex = "M";
        public string Birthday = "";
        public string PCode = "";
        public string Pref = "";
        public string City = "";
        public string Town = "";
        public string Adrs = "";
        public string Phone = "";
        public string MTel = "";
        public string License = "";
        public string Gakureki = "";
        public string Syokreki = "";
        public string Hoby = "";
        public string Health = "";
        public string Sports = "";
        public int Partner = 0;
        public string Family = "";
        /// <summary>
        /// Save writes this with one decimal place, so 8 round-trips as 8.0 and 7.26 comes back as
        /// 7.3.
        /// </summary>
        public double GoTime = 0;
        public string Etc = "";
        public string Dept = "";
        public string WType = "";
        public string KannriN = "";
        public string InDate = "";
        public string OutDate = "";
        public string Date = "";
        public string strFlnm = "";
        /// <summary>
        /// These six trailing columns are the only ones Set(string) treats as optional.
        /// </summary>
        public string PrefK = "";
        public string CityK = "";
        public string TownK = "";
        public string AdrsK = "";
        public string mAdrs = "";
        public string Kibou = "";


        /// <summary>
        /// Replaces every field from one line written by Save.
        /// </summary>
        public void Set(string str)
        {
            // Fields are neither quoted nor escaped; Save writes a comma inside a value as a
            // full-width comma.
            string[] strs = str.Split(',');
            // The line must split into at least 29 parts, or indexing up to strs[28] throws
            // IndexOutOfRangeException.
            Code = strs[0];
            NameK = strs[1];
            Name = strs[2];
            Sex = strs[3];
            Birthday = strs[4];
            PCode = strs[5];
            Pref = strs[6];
            City = strs[7];
            Town = strs[8];
            Adrs = strs[9];
            Phone = strs[10];
            MTel = strs[11];
            License = strs[12];
            Gakureki = strs[13];
            Syokreki = strs[14];
            Hoby = strs[15];
            Health = strs[16];
            Sports = strs[17];
            Partner = ObvoZo.ClsValue.StrToInt(strs[18]);
            Family = strs[19];
            GoTime = ObvoZo.ClsValue.StrToDouble(strs[20]);
            Etc = strs[21];
            Dept = strs[22];
            WType = strs[23];
            KannriN = strs[24];
            InDate = strs[25];
            OutDate = strs[26];
            Date = strs[27];
            strFlnm = strs[28];

            // A line with only the first 29 columns leaves these six fields at their current
            // values instead of clearing them.
            if (strs.Length > 29) PrefK = strs[29];
            if (strs.Length > 30) CityK = strs[30];
            if (strs.Length > 31) TownK = strs[31];
            if (strs.Length > 32) AdrsK = strs[32];
            if (strs.Length > 33) mAdrs = strs[33];
            if (strs.Length > 34) Kibou = strs[34];
        }

        /// <summary>
        /// Builds a ListView row whose first cell is the row number, followed by the saved columns.
        /// </summary>
        public ListViewItem GetListViewItem(int no)
        {
            // Save ends with a comma, so splitting this text also produces one empty cell after
            // Kibou.
            string str = no.ToString() + "," + this.Save();
            string[] strs = str.Split(',');
            ListViewItem item = new ListViewItem(strs);
            return (item);

        }

        /// <summary>
        /// Copies every field from dat, so this instance ends up equal to dat without sharing the
        /// object.
        /// </summary>
        public void Set(ClsPerson03 dat)
        {
            Code = dat.Code;
            NameK = dat.NameK;
            Name = dat.Name;
            Sex = dat.Sex;
            Birthday = dat.Birthday;
            PCode = dat.PCode;
            Pref = dat.Pref;
            City = dat.City;
            Town = dat.Town;
            Adrs = dat.Adrs;
            Phone = dat.Phone;
            MTel = dat.MTel;
            License = dat.License;
            Gakureki = dat.Gakureki;
            Syokreki = dat.Syokreki;
            Hoby = dat.Hoby;
            Health = dat.Health;
            Sports = dat.Sports;
            Partner = dat.Partner;
            Family = dat.Family;
            GoTime = dat.GoTime;
            Etc = dat.Etc;
            Dept = dat.Dept;
            WType = dat.WType;
            KannriN = dat.KannriN;
            InDate = dat.InDate;
            OutDate = dat.OutDate;
            Date = dat.Date;
            strFlnm = dat.strFlnm;
            PrefK = dat.PrefK;
            CityK = dat.CityK;
            TownK = dat.TownK;
            AdrsK = dat.AdrsK;
            mAdrs = dat.mAdrs;
            Kibou = dat.Kibou;
        }
        /// <summary>
        /// Sub-item 0 holds the row number added by GetListViewItem, so each field is read one
        /// index higher than its position in Save.
        /// </summary>
        public void Set(ListViewItem dat)
        {
            // The row must have at least 36 sub-items, or the later indexes throw
            // ArgumentOutOfRangeException.
            Code = dat.SubItems[1].Text;
            NameK = dat.SubItems[2].Text;
            Name = dat.SubItems[3].Text;
            Sex = dat.SubItems[4].Text;
            Birthday = dat.SubItems[5].Text;
            PCode = dat.SubItems[6].Text;
            Pref = dat.SubItems[7].Text;
            City = dat.SubItems[8].Text;
            Town = dat.SubItems[9].Text;
            Adrs = dat.SubItems[10].Text;
            Phone = dat.SubItems[11].Text;
            MTel = dat.SubItems[12].Text;
            License = dat.SubItems[13].Text;
            Gakureki = dat.SubItems[14].Text;
            Syokreki = dat.SubItems[15].Text;
            Hoby = dat.SubItems[16].Text;
            Health = dat.SubItems[17].Text;
            Sports = dat.SubItems[18].Text;
            Partner = ObvoZo.ClsValue.StrToInt(dat.SubItems[19].Text);
            Family = dat.SubItems[20].Text;
            GoTime = ObvoZo.ClsValue.StrToDouble(dat.SubItems[21].Text);
            Etc = dat.SubItems[22].Text;
            Dept = dat.SubItems[23].Text;
            WType = dat.SubItems[24].Text;
            KannriN = dat.SubItems[25].Text;
            InDate = dat.SubItems[26].Text;
            OutDate = dat.SubItems[27].Text;
            Date = dat.SubItems[28].Text;
            strFlnm = dat.SubItems[29].Text;
            PrefK = dat.SubItems[30].Text;
            CityK = dat.SubItems[31].Text;
            TownK = dat.SubItems[32].Text;
            AdrsK = dat.SubItems[33].Text;
            mAdrs = dat.SubItems[34].Text;
            Kibou = dat.SubItems[35].Text;
        }

        /// <summary>
        /// Produces 35 columns, each followed by a comma, in the order Set(string) expects.
        /// </summary>
        public string Save()
        {
            string str = "";
            str += ClsPerson.NoComma(Code) + ",";
            str += ClsPerson.NoComma(NameK) + ",";
            str += ClsPerson.NoComma(Name) + ",";
            str += ClsPerson.NoComma(Sex) + ",";
            str += ClsPerson.NoComma(Birthday) + ",";
            str += ClsPerson.NoComma(PCode) + ",";
            str += ClsPerson.NoComma(Pref) + ",";
            str += ClsPerson.NoComma(City) + ",";
            str += ClsPerson.NoComma(Town) + ",";
            str += ClsPerson.NoComma(Adrs) + ",";
            str += ClsPerson.NoComma(Phone) + ",";
            str += ClsPerson.NoComma(MTel) + ",";
            str += ClsPerson.NoComma(License) + ",";
            str += ClsPerson.NoComma(Gakureki) + ",";
            str += ClsPerson.NoComma(Syokreki) + ",";
            str += ClsPerson.NoComma(Hoby) + ",";
            str += ClsPerson.NoComma(Health) + ",";
            str += ClsPerson.NoComma(Sports) + ",";
            // Partner is an int, so it is written directly without passing through NoComma.
            str += Partner.ToString() + ",";
            str += ClsPerson.NoComma(Family) + ",";
            str += GoTime.ToString("0.0") + ",";
            str += ClsPerson.NoComma(Etc) + ",";
            str += ClsPerson.NoComma(Dept) + ",";
            str += ClsPerson.NoComma(WType) + ",";
            str += ClsPerson.NoComma(KannriN) + ",";
            str += ClsPerson.NoComma(InDate) + ",";
            str += ClsPerson.NoComma(OutDate) + ",";
            str += ClsPerson.NoComma(Date) + ",";
            str += ClsPerson.NoComma(strFlnm) + ",";
            str += ClsPerson.NoComma(PrefK) + ",";
            str += ClsPerson.NoComma(CityK) + ",";
            str += ClsPerson.NoComma(TownK) + ",";
            str += ClsPerson.NoComma(AdrsK) + ",";
            str += ClsPerson.NoComma(mAdrs) + ",";
            // The trailing comma means splitting the result gives 36 parts, the last one empty,
            // which Set(string) ignores.
            str += ClsPerson.NoComma(Kibou) + ",";
            
            return (str);
        }
        /// <summary>
        /// Returns 0 when every checked field is long enough, otherwise the code of the first field
        /// that fails. Fields are checked in this order: NameK, Name, Pref, City, Town.
        /// </summary>
        public int Check()
        {
            int fg = 0;
            // Only the first failing field is reported. For example, NameK "ア" (length 1) returns
            // 1 even if Name is empty as well.
            if (NameK.Length < 2) fg = 1;
            else if (Name.Length < 3) fg = 2;
            else if (Pref.Length < 3) fg = 6;
            else if (City.Length < 3) fg = 7;
            else if (Town.Length < 3) fg = 8;
            return (fg);
        }
        /// <summary>
        /// Turns a code from Check into the message shown to the user.
        /// </summary>
        public string Msg(int no)
        {
            string str = "";
            switch(no)
            {
                // Codes 1, 2, 6, 7 and 8 match the values Check can return.
                case 1:
                    str = "氏名(カナ)のデータ入力が不十分です";
                    break;
                case 2:
                    str = "氏名のデータ入力が不十分です";
                    break;
                case 6:
                    str = "住所(都道府県)のデータ入力が不十分です";
                    break;
                case 7:
                    str = "住所(市村)のデータ入力が不十分です";
                    break;
                case 8:
                    str = "住所(町)のデータ入力が不十分です";
                    break;
                // Any other number, including 0, falls through to the generic message here.
                default:
                    str = "データ入力が不十分です";
                    break;

            }
            return (str);
        }
    }
}
