/*
 * Stores one person as ten text fields and moves it between a comma-separated line and a ListView
 * row, while ClsPersonList holds these records in an ArrayList and reads or writes them as lines
 * through ObvoZo.ClsSystem. Save writes the fields in declaration order, and Set(string) reads
 * them back by the same positions, so the two must change together. GetListViewItem puts a row
 * number in the first column, which is why Set(ListViewItem) starts at subitem 1.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace PersonList.ClsDbLib
{
    public class ClsPerson
    {
        public String IdNo = "";
        public String NameK = "";
        public String NameA = "";
        public String Phone = "";
        public String PostC = "";
        public String AdrsP = "";
        public String AdrsC = "";
        public String AdrsT = "";
        public String AdrsE = "";
        public String Etctr = "";         

        public void Set(string str)
        {
            // Fields are not quoted or escaped; Save writes a comma inside a value as a full-width
            // comma. A line with fewer than ten parts throws IndexOutOfRangeException.
            string[] wk = str.Split(',');

            IdNo = wk[0];
            NameK = wk[1];
            NameA = wk[2];

            Phone = wk[3];
            PostC = wk[4];
            AdrsP = wk[5];
            AdrsC = wk[6];
            AdrsT = wk[7];
            AdrsE = wk[8];
            Etctr = wk[9];
        }

        /// <summary>
        /// Reads subitems 1 to 10, because subitem 0 holds the row number added by GetListViewItem;
        /// a row with fewer than eleven subitems throws.
        /// </summary>
        public void Set(ListViewItem dat)
        {
            IdNo = dat.SubItems[1].Text;
            NameK = dat.SubItems[2].Text;
            NameA = dat.SubItems[3].Text;

            Phone = dat.SubItems[4].Text;
            PostC = dat.SubItems[5].Text;
            AdrsP = dat.SubItems[6].Text;
            AdrsC = dat.SubItems[7].Text;
            AdrsT = dat.SubItems[8].Text;
            AdrsE = dat.SubItems[9].Text;
            Etctr = dat.SubItems[10].Text;
        }

        public ListViewItem GetListViewItem(int no)
        {
            // Because Save ends with a comma, the split for number 3 yields twelve strings: "3",
            // the ten fields and a trailing empty string, which becomes an extra empty column.
            string wk = no.ToString() + "," + Save();

            string[] wkStrArr = wk.Split(',');
            ListViewItem wkList = new ListViewItem(wkStrArr);

            return wkList;
        }

        public String Save()
        {
            // Each value is followed by a comma, including the last, so Set(string) sees eleven
            // parts and ignores the empty eleventh.
            String w = "";

            w = w + NoComma(IdNo) + ",";
            w = w + NoComma(NameK) + ",";
            w = w + NoComma(NameA) + ",";

            w = w + NoComma(Phone) + ",";
            w = w + NoComma(PostC) + ",";
            w = w + NoComma(AdrsP) + ",";
            w = w + NoComma(AdrsC) + ",";
            w = w + NoComma(AdrsT) + ",";
            w = w + NoComma(AdrsE) + ",";
            w = w + NoComma(Etctr) + ",";

            return w;
        }

        // A value may not contain the field separator, so a comma is stored as a full-width comma.
        internal static string NoComma(string s)
        {
            return s == null ? "" : s.Replace(",", "\uFF0C");
        }
    }

    public class ClsPersonList : ArrayList
    {
        public void Init()
        {
            this.Clear();
        }

        /// <summary>
        /// Adds to whatever the list already holds, so call Init first to replace the contents.
        /// </summary>
        public void Load(string strFlnm)
        {
            ArrayList getDat;
            getDat = ObvoZo.ClsSystem.GetStringData(0, strFlnm);

            foreach (string wk in getDat)
            {
                ClsPerson dat = new ClsPerson();

                dat.Set(wk);

                this.Add(dat);
            }
        }

        public void Save(string strFlnm)
        {
            ArrayList putDat = new ArrayList();

            foreach (ClsPerson dat in this)
            {
                string putStr;

                putStr = dat.Save();

                putDat.Add(putStr);
            }

            ObvoZo.ClsSystem.PutStringData(strFlnm, putDat);
        }
    }
}
