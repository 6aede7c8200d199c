/*
 * Holds one row of settings made of a number Rr, a text Rfb and an offset Off, and moves it
 * between comma-separated text, another instance and a ListView row.
 */
using System;

using System.Windows.Forms;

namespace ObvoZo.JALMEVEL
{
    public class ClsATC
    {
        public int Rr = 0;
        public string Rfb = "";
        public double Off = 0f;

        public void Init()
        {
            Rr = 0;
            Rfb = "";
            Off = 0f;
        }

        public void Set(string str)
        {
            string[] sp = str.Split(',');
            // Field 0 holds the row number, which is parsed but not stored; Save writes it back
            // from its own argument.
            int No = ClsValue.StrToInt(sp[0]);
            Rr = ClsValue.StrToInt(sp[1]);
            Rfb = sp[2];
            Off = ClsValue.StrToDouble(sp[3]);
        }

        public void Set(string strA,string strB,string strC)
        {
            Rr = ClsValue.StrToInt(strA);
            Rfb = strB;
            Off = ClsValue.StrToDouble(strC);
        }

        public void Set(ClsATC obj)
        {
            Rr = obj.Rr;
            Rfb = obj.Rfb;
            Off = obj.Off;
        }

        /// <summary>
        /// Builds "NN,Rr,Rfb,Off," and writes a zero Rr as an empty field, for example no=3, Rr=0,
        /// Rfb="A", Off=2.5 gives "03,,A,2.5,".
        /// </summary>
        public string Save(int no)
        {
            string str = "";
            str = str + no.ToString("00") + ",";
            if(Rr==0){
                str = str + ",";
            } else {
                str = str + Rr.ToString() + ",";
            }
            str = str + Rfb + ",";
            str = str + Off.ToString("0.0") + ",";
            return str;
        }

        public ListViewItem GetListViewItem(int no)
        {
            string str = Save(no);
            string[] sp = str.Split(',');
            ListViewItem li = new ListViewItem(sp);
            // An empty Rr column means Rr was 0, so the Off column at sub-item 3 is blanked to
            // match.
            if (sp[1].Length == 0)
            {
                li.SubItems[3].Text = "";
            }
            return li;
        }

    }
}
