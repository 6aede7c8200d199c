/*
 * Holds a person record of 28 fields covering names, sex, birthday, address, phones, history,
 * department and dates. It converts the record to and from a comma-separated line and a ListView
 * row, copies it from another record, and checks that the name and address fields are filled in.
 * Set(string), Set(ListViewItem), Set(ClsPerson02) and Save all list the fields in the same order,
 * so a field added or moved must be changed in all four. ClsPerson02List keeps the records in an
 * ArrayList and reads or writes them as lines through ObvoZo.ClsSystem.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace PersonList.ClsDbLib
{
    public class ClsPerson02
    {
        public String NameK = ""; // カナ氏名
        public String Name = "";  // 標準漢字氏名
        /// <summary>
        /// A new record starts with "M" here, while the other text fields start empty.
        /// </summary>
        public String Sex = "M"; // 性別

        public String Birthday = ""; // 生年月日

        public String PCode = ""; // 郵便番号
        public String Pref = "";  // 都道府県
        public String City = "";  // 市区町村
        public String Town = "";  // 町名
        public String Adrs = "";  // 番地等

        public String Phone = ""; // 固定電話
        public String MTel = "";  // 携帯電話

        public String License = "";  // 保有免許資格

        public String Gakureki = "";  // 学歴
        public String Syokreki = "";  // 職歴
        public String Hoby = "";      // 趣味等
        public String Health = "";    // 健康状態
        public String Sports = "";

        public int Partner = 0;

        public String Family = ""; // 家族構成

        public double GoTime = 0;  // 通勤時間

        public String Etc = "";   // 留意事項

        public String Dept = "";  // 所属部課
        public String WType = "";  // 勤務形態

        public String KannriN = "";  // 管理番号

        public String InDate = "";  // 入社日
        public String OutDate = "";  // 退社日
        public String Date = "";

        public String strFlnm = "";

        /// <summary>
        /// Expects at least 28 comma-separated parts in Save order, and fewer parts throw
        /// IndexOutOfRangeException. Values are taken as they are, so a value must not contain a
        /// comma, since every later field is read by position.
        /// </summary>
        public void Set(string str)
        {
            string[] wk = str.Split(',');

            NameK = wk[0];
            Name = wk[1];
            Sex = wk[2];
            Birthday = wk[3];
            PCode = wk[4];
            Pref = wk[5];
            City = wk[6];
            Town = wk[7];
            Adrs = wk[8];
            Phone = wk[9];
            MTel = wk[10];
            License = wk[11];
            Gakureki = wk[12];
            Syokreki = wk[13];
            Hoby = wk[14];
            Health = wk[15];

            Sports = wk[16];
            // Partner and GoTime are the only non-string fields and go through the ObvoZo.ClsValue
            // conversions.
            Partner = ObvoZo.ClsValue.StrToInt(wk[17]);
            Family = wk[18];
            GoTime = ObvoZo.ClsValue.StrToDouble(wk[19]);
            Etc = wk[20];
            Dept = wk[21];
            WType = wk[22];
            KannriN = wk[23];
            InDate = wk[24];
            OutDate = wk[25];
            Date = wk[26];
            strFlnm = wk[27];
        }

        public ListViewItem GetListViewItem(int no)
        {
            // Save ends with a comma, so for number 5 the split gives thirty strings: "5", the 28
            // fields and a trailing empty string.
            string wk = no.ToString() + "," +  Save();

            string[] wkStrArr = wk.Split(',');
            ListViewItem wkList = new ListViewItem(wkStrArr);

            return wkList;
        }

        /// <summary>
        /// Copies every field from dat, including strFlnm; afterwards, assigning a field on one
        /// record does not change the other.
        /// </summary>
        public void Set(ClsPerson02 dat)
        {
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
        }

        public void Set(ListViewItem dat)
        {
            // Subitem 0 is the row number from GetListViewItem, so the fields are read from
            // subitems 1 to 28.
            NameK = dat.SubItems[1].Text;
            Name = dat.SubItems[2].Text;
            Sex = dat.SubItems[3].Text;
            Birthday = dat.SubItems[4].Text;
            PCode = dat.SubItems[5].Text;
            Pref = dat.SubItems[6].Text;
            City = dat.SubItems[7].Text;
            Town = dat.SubItems[8].Text;
            Adrs = dat.SubItems[9].Text;
            Phone = dat.SubItems[10].Text;
            MTel = dat.SubItems[11].Text;
            License = dat.SubItems[12].Text;
            Gakureki = dat.SubItems[13].Text;
            Syokreki = dat.SubItems[14].Text;
            Hoby = dat.SubItems[15].Text;
            Health = dat.SubItems[16].Text;

            Sports = dat.SubItems[17].Text;
            Partner = ObvoZo.ClsValue.StrToInt(dat.SubItems[18].Text);
            Family = dat.SubItems[19].Text;
            GoTime = ObvoZo.ClsValue.StrToDouble(dat.SubItems[20].Text);
            Etc = dat.SubItems[21].Text;
            Dept = dat.SubItems[22].Text;
            WType = dat.SubItems[23].Text;
            KannriN = dat.SubItems[24].Text;
            InDate = dat.SubItems[25].Text;
            OutDate = dat.SubItems[26].Text;
            Date = dat.SubItems[27].Text;
            strFlnm = dat.SubItems[28].Text;
        }

        public String Save()
        {
            // Writes the fields without replacing commas, unlike ClsPerson.Save. Each field is
            // followed by a comma, so the line splits into 29 parts with an empty last part that
            // Set(string) ignores.
            String w = "";

            w = w + NameK + ",";
            w = w + Name + ",";
            w = w + Sex + ",";
            w = w + Birthday + ",";
            w = w + PCode + ",";
            w = w + Pref + ",";
            w = w + City + ",";
            w = w + Town + ",";
            w = w + Adrs + ",";
            w = w + Phone + ",";
            w = w + MTel + ",";
            w = w + License + ",";
            w = w + Gakureki + ",";
            w = w + Syokreki + ",";
            w = w + Hoby + ",";
            w = w + Health + ",";

            w = w + Sports + ",";
            w = w + Partner.ToString() + ",";
            w = w + Family + ",";
            // Always one decimal place, formatted with the current culture: 2 becomes "2.0" and
            // 1.234 becomes "1.2".
            w = w + GoTime.ToString("0.0") + ",";
            w = w + Etc + ",";
            w = w + Dept + ",";
            w = w + WType + ",";
            w = w + KannriN + ",";
            w = w + InDate + ",";
            w = w + OutDate + ",";
            w = w + Date + ",";
            w = w + strFlnm + ",";

            return w;
        }

        public int Check()
        {
            // Tests the rules in order and returns the code of the first one that fails, or 0 if
            // all pass. The rules are: kana name at least 2 characters (1), name at least 3 (2),
            // then prefecture (6), city (7) and town (8) at least 3 each, counted in UTF-16
            // characters. For example, with NameK filled in, Name "山田" has length 2 and returns 2,
            // even if the address fields are also empty.
            int ret = 0;

            if (NameK.Length < 2)
                ret = 1;
            else
                if (Name.Length < 3)
                ret = 2;
            else
                if (Pref.Length < 3)
                    ret = 6;
            else
                    if (City.Length < 3)
                        ret = 7;
            else
                        if (Town.Length < 3)
                            ret = 8;

            return ret;
        }

        public String Msg(int no)
        {
            string ret = "";

            // Codes 1, 2, 6, 7 and 8 match the values Check returns; any other number, including
            // Check's 0 for a valid record, falls to the general message.
            switch (no)
            {
                case  1:
                    ret = "氏名(カナ)のデータ入力が不十分です";
                    break;
                case  2:
                    ret = "氏名のデータ入力が不十分です";
                    break;
                case  6:
                    ret = "住所(都道府県)のデータ入力が不十分です";
                    break;
                case  7:
                    ret = "住所(市村)のデータ入力が不十分です";
                    break;
                case  8:
                    ret = "住所(町)のデータ入力が不十分です";
                    break;
                default:
                    ret = "データ入力が不十分です";
                    break;
            }

            return ret;
        }
    }

    public class ClsPerson02List : ArrayList
    {
        public void Init()
        {
            this.Clear();
        }

        public void Load(string strFlnm)
        {
            ArrayList getDat;
            // Adds to the current contents, so call Init first to replace them; each returned
            // string is parsed with Set(string).
            getDat = ObvoZo.ClsSystem.GetStringData(0, strFlnm);

            foreach (string wk in getDat)
            {
                ClsPerson02 dat = new ClsPerson02();

                dat.Set(wk);

                this.Add(dat);
            }
        }

        public void Save(string strFlnm)
        {
            ArrayList putDat = new ArrayList();

            foreach (ClsPerson02 dat in this)
            {
                string putStr;

                putStr = dat.Save();

                putDat.Add(putStr);
            }

            ObvoZo.ClsSystem.PutStringData(strFlnm, putDat);
        }

        /// <summary>
        /// Builds the same lines as Save but calls the PutStringData overload that takes true as
        /// its first argument.
        /// </summary>
        public void Append(string strFlnm)
        {
            ArrayList putDat = new ArrayList();

            foreach (ClsPerson02 dat in this)
            {
                string putStr;

                putStr = dat.Save();

                putDat.Add(putStr);
            }

            ObvoZo.ClsSystem.PutStringData(true, strFlnm, putDat);
        }
    }
}
