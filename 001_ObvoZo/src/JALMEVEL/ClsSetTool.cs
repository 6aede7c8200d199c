/*
 * Holds six integer settings for one machining step and moves them between a comma-separated text
 * record, another instance and a list-view row. Set(string) reads fields 1 to 6 of a record and
 * ignores field 0, which is where Save writes the row number, so a line from Save can be read back
 * by Set. Add fills only the fields that are still zero from another instance, so values already
 * set are kept. Zero means unset throughout: Init resets every field to it and Save writes it as
 * an empty field.
 */
using System;

namespace ObvoZo.JALMEVEL
{
    /// <summary>
    /// HHT加工関連で各工程で必要な情報を収めたクラスパラメータ情報（GPから受け取ったの値をチップ情報に変換して使う）
    /// </summary>
    public class ClsSetTool
    {
        /// <summary>加工プログラム番号</summary>
        public  int pNo = 0;
        /// <summary>荒加工テーブル番号</summary>
        public  int tNa = 0;
        /// <summary>仕上加工テーブル番号</summary>
        public  int tNb = 0;
        /// <summary>銀チップ座標ファイル番号</summary>
        public  int sNo = 0;
        /// <summary>青チップ座標ファイル番号</summary>
        public  int fNo = 0;
        /// <summary>選択放電工程数</summary>
        public  int Cnt = 0;

        public void Init()
        {
            pNo = 0;
            tNa = 0;
            tNb = 0;
            sNo = 0;
            fNo = 0;
            Cnt = 0;
        }

        public void Set(string  str)
        {
            string str0 = str;
            // The record needs at least seven fields; with fewer, the index s[6] throws
            // IndexOutOfRangeException.
            string[] s = str0.Split(',');

            pNo = ClsValue.StrToInt(s[1]);
            tNa = ClsValue.StrToInt(s[2]);
            tNb = ClsValue.StrToInt(s[3]);
            sNo = ClsValue.StrToInt(s[4]);
            fNo = ClsValue.StrToInt(s[5]);
            Cnt = ClsValue.StrToInt(s[6]);
        }

        public void Set(ClsSetTool obj)
        {
            pNo = obj.pNo;
            tNa = obj.tNa;
            tNb = obj.tNb;
            sNo = obj.sNo;
            fNo = obj.fNo;
            Cnt = obj.Cnt;
        }

        public void Add(ClsSetTool obj)
        {
            // Each field is taken from obj only while this one is still zero. Example: this pNo 0
            // and obj.pNo 5 gives 5, while this tNa 3 stays 3 whatever obj holds.
            if (pNo == 0)
            {
                pNo = obj.pNo;
            }
            if (tNa == 0)
            {
                tNa = obj.tNa;
            }
            if (tNb == 0)
            {
                tNb = obj.tNb;
            }
            if (sNo == 0)
            {
                sNo = obj.sNo;
            }
            if (fNo == 0)
            {
                fNo = obj.fNo;
            }
            if (Cnt == 0)
            {
                // Cnt is zero inside this branch, so the addition gives the same result as
                // assigning obj.Cnt.
                Cnt += obj.Cnt;
            }
        }

        /// <summary>
        /// 保存用文字変換
        /// </summary>
        /// <returns></returns>
        public string Save(int no)
        {
            string rtn = "";

            // The number is padded to at least two digits, e.g. 3 gives "03" and 12 stays "12";
            // every field, the last one included, is followed by a comma.
            rtn += no.ToString("00") + ",";
            if (pNo == 0)
            {
                rtn += ",";
            }
            else
            {
                rtn += pNo.ToString() + ",";
            }
            if (tNa == 0)
            {
                rtn += ",";
            }
            else
            {
                rtn += tNa.ToString() + ",";
            }
            if (tNb == 0)
            {
                rtn += ",";
            }
            else
            {
                rtn += tNb.ToString() + ",";
            }
            if (sNo == 0)
            {
                rtn += ",";
            }
            else
            {
                rtn += sNo.ToString() + ",";
            }
            if (fNo == 0)
            {
                rtn += ",";
            }
            else
            {
                rtn += fNo.ToString() + ",";
            }
            if (Cnt == 0)
            {
                rtn += ",";
            }
            else
            {
                rtn += Cnt.ToString() + ",";
            }
            return rtn;
        }

        /// <summary>
        /// ガイドコントロール用
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public System.Windows.Forms.ListViewItem GetListViewItem(int no)
        {
            string str = Save(no);
            string str0 = str;
            // Save ends with a comma, so Split yields eight entries with an empty last one; e.g.
            // no 1 with all fields 0 gives "01,,,,,,," and columns "01" followed by seven empty
            // strings.
            string[] s = str0.Split(',');
            System.Windows.Forms.ListViewItem rtn = new System.Windows.Forms.ListViewItem(s);

            return rtn;
        }
    }
}
