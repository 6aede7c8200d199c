/*
 * Holds NC program lines in three lists plus a start point pp. Init clears all three lists and pp,
 * and Add appends the lines of another ClsNcList to this one. The List methods each scan
 * strListMain line by line, judging each line by how it starts. Each builds a new ArrayList with
 * some lines dropped or with their ST codes renamed, then replaces strListMain with it.
 */
using System;
using ObvoZo;
using ObvoZo.Cls2D;
using System.Windows.Forms;
using System.Collections;

namespace ObvoZo.NC
{
    public class ClsNcList
    {
        /// <summary>
        /// 切削NCデータリスト
        /// </summary>
        public ArrayList strListMain = new ArrayList();
        /// <summary>
        /// 工程NCデータリスト
        /// </summary>
        public ArrayList strListLast = new ArrayList();
        public ArrayList strListScnd = new ArrayList();
        /// <summary>
        /// 開始位置相対座標
        /// </summary>
        public ClsXYZ pp = new ClsXYZ();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsNcList()
        {
            Init();
        }
        /// <summary>
        /// イニシヤル
        /// </summary>
        public void Init()
        {
            strListMain.Clear();
            strListLast.Clear();
            strListScnd.Clear();
            pp.Init();
        }
        /// <summary>
        /// Add
        /// </summary>
        /// <param name="Data"></param>
        public ClsNcList Add(ClsNcList Data)
        {
            foreach (string str in Data.strListMain)
            {
                strListMain.Add(str);
            }
            foreach (string str in Data.strListLast)
            {
                strListLast.Add(str);
            }
            foreach (string str in Data.strListScnd)
            {
                strListLast.Add(str);
            }
            return this;
        }
        /// <summary>
        /// ED11の削除
        /// ただし、最終行のED11は消さない
        /// </summary>
        public void ListMainRemoveED11()
        {
            ArrayList strList = new ArrayList();
            int n = strListMain.Count;
            // Example: the lines "ED11", "X1", "ED11" become "X1", "ED11". Every line starting
            // with ED11 is dropped except the last line of the list.
            for (int i = 0; i < n; i++)
            {
                string str = (string)strListMain[i];
                int sw = 1;
                if (str.StartsWith("ED11"))
                {
                    sw = 0;
                    if (i == (n-1))
                    {
                        sw = 1;
                    }

                }
                if (sw > 0)
                {
                    strList.Add(str);
                }
            }
            strListMain = strList;
        }
        /// <summary>
        /// 後工程に移行する前に、ST60→ST30 する
        /// </summary>
        public void ListMainChangeST60()
        {
            ArrayList strList = new ArrayList();
            // This local pp hides the field pp, so each ST60 distance is measured from a new
            // ClsXYZ, not from the start position stored in the object.
            ClsXYZ pp = new ClsXYZ();
            ClsXYZ pp1 = new ClsXYZ();
            int n = strListMain.Count;
            int ed = 0;
            for (int i = 0; i < n; i++)
            {
                string str = (string)strListMain[i];
                pp1.Load(0, str);
                // An ST60 line whose loaded point lies at a nonzero distance becomes ST30 and sets
                // ed. The next line that does not start with ST60 is then renamed from ST61 to
                // ST31 if it starts with ST61, and ed is cleared on that line either way.
                if (str.StartsWith("ST60"))
                {
                    double dis = pp.Distance3D(pp1);
                    if (dis > 0)
                    {
                        // Replace changes every occurrence of the code in the line, not only the
                        // leading one.
                        str = str.Replace("ST60", "ST30");
                        ed = 1;
                    }
                }
                else
                {
                    if (ed == 1)
                    {
                        if (str.StartsWith("ST61"))
                        {
                            str = str.Replace("ST61", "ST31");
                        }
                        ed = 0;
                    }
                }
                strList.Add(str);
            }
            strListMain = strList;
        }
        public void ListMainChangeST10()
        {
            ArrayList strList = new ArrayList();
            ClsXYZ pp = new ClsXYZ();
            ClsXYZ pp1 = new ClsXYZ();
            int n = strListMain.Count;
            int ed = 0;
            for (int i = 0; i < n; i++)
            {
                string str = (string)strListMain[i];
                pp1.Load(0, str);
                // The first line is always kept unchanged. From the second line on, ST10 becomes
                // ST60, and the line right after it becomes ST61 when it starts with ST11.
                if (i > 0)
                {
                    if (str.StartsWith("ST10"))
                    {
                        str = str.Replace("ST10", "ST60");
                        ed = 1;
                    }
                    else
                    {
                        if (ed == 1)
                        {
                            if (str.StartsWith("ST11"))
                            {
                                str = str.Replace("ST11", "ST61");
                            }
                            ed = 0;
                        }
                    }
                }
                strList.Add(str);
            }
            strListMain = strList;
        }
    }
}
