/*
 * Keeps a list of machining-tool entries, each a ClsSetTool, and converts it to and from text
 * lines and list-view rows. Set(ArrayList) and Save are a matched pair: Save writes a fixed header
 * line and then one line per tool with a 1-based number, and Set skips that header when reading
 * back. The getters read tools by 0-based position, while Set(ListViewItem) uses the 1-based
 * number in the row's first column. The GetPn* methods group tools by pNo and use the Cnt values
 * of each group to work out pattern numbers.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace ObvoZo.JALMEVEL
{
    /// <summary>
    /// Every element is expected to be a ClsSetTool; the casts in the getters throw on anything
    /// else.
    /// </summary>
    public class ClsSetToolList : ArrayList
    {
        public void Init()
        {
            this.Clear();
        }
        public void Set(ArrayList strList)
        {
            // Any earlier content is dropped, so the result holds only the lines passed in.
            Clear();
            foreach (string str in strList)
            {
                // Skips the header line that Save writes first, so a saved list can be loaded
                // again without an empty tool.
                if (!str.StartsWith("加工工具設定"))
                {
                    ClsSetTool Tool = new ClsSetTool();
                    Tool.Set(str);
                    Add(Tool);
                }
            }
        }
        public void SetData(ClsSetToolList dList)
        {
            this.Init();
            foreach (ClsSetTool ms in dList)
            {
                // The same ClsSetTool objects are added, so both lists share them and a change
                // made through one list shows in the other.
                Add(ms);
            }
        }

        public void Set(ListViewItem dat)
        {
            // The first column holds the 1-based tool number, so it must lie between 1 and Count;
            // the row replaces an existing tool and never adds one.
            int no = ClsValue.StrToInt(dat.SubItems[0].Text);

            string wDat = "";
            // Joins the seven columns into one comma-terminated line in the same form
            // ClsSetTool.Set reads from a saved line.
            wDat = wDat + dat.SubItems[0].Text + ",";
            wDat = wDat + dat.SubItems[1].Text + ",";
            wDat = wDat + dat.SubItems[2].Text + ",";
            wDat = wDat + dat.SubItems[3].Text + ",";
            wDat = wDat + dat.SubItems[4].Text + ",";
            wDat = wDat + dat.SubItems[5].Text + ",";
            wDat = wDat + dat.SubItems[6].Text + ",";
            ClsSetTool Tool = new ClsSetTool();
            Tool.Set(wDat);

            this[no - 1] = Tool;
        }

        public ArrayList Save()
        {
            ArrayList wkDat = new ArrayList();

            // Numbering starts at 1 and follows list order, so a tool's saved number is its
            // position plus one.
            int i = 1;
            wkDat.Add("加工工具設定");
            foreach (ClsSetTool ms in this)
            {

                string wstr = ms.Save(i);
                i++;
                wkDat.Add(wstr);
            }
            return wkDat;
        }

        public ClsSetTool Get(int no)
        {
            // The position is 0-based, unlike the 1-based number used by Set(ListViewItem); the
            // other Get methods index the same way.
            ClsSetTool Tool = (ClsSetTool)this[no];
            return Tool;
        }

        public int GetPn(int no)
        {
            ClsSetTool Tool = (ClsSetTool)this[no];
            return Tool.pNo;
        }

        public int GetT1(int no)
        {
            ClsSetTool Tool = (ClsSetTool)this[no];
            return Tool.tNa;
        }

        public int GetT2(int no)
        {
            ClsSetTool Tool = (ClsSetTool)this[no];
            return Tool.tNb;
        }

        public int GetSn(int no)
        {
            ClsSetTool Tool = (ClsSetTool)this[no];
            return Tool.sNo;
        }

        public int GetFn(int no)
        {
            ClsSetTool Tool = (ClsSetTool)this[no];
            return Tool.fNo;
        }

        public int GetCn(int no)
        {
            ClsSetTool Tool = (ClsSetTool)this[no];
            return Tool.Cnt;
        }

        public string GetPnoZn(int no)
        {
            string wstr = "";
            // Collects the Cnt of each tool whose pNo matches, in list order, each followed by a
            // comma. Example: two matching tools with Cnt 3 and 2 give "3,2,".
            foreach (ClsSetTool tl in this)
            {
                if (tl.pNo == no)
                {
                    wstr = wstr + tl.Cnt.ToString() + ",";
                }
            }
            return wstr;
        }
        public int GetPnoCnt(int no)
        {
            int st = 0;
            foreach (ClsSetTool tl in this)
            {
                if (tl.pNo == no)
                {
                    st++;
                }
            }
            return st;
        }

        // ZnがC枠のとき
        public int GetPnCount(int pn, int ct)
        {
            string wstr = GetPnoZn(pn);
            string[] wsp = wstr.Split(',');
            int Zn0 = ClsValue.StrToInt(wsp[0]);
            // Because of the trailing comma the split always yields at least two parts, and the
            // second part is empty when only one tool matches.
            int Zn1 = ClsValue.StrToInt(wsp.Length > 1 ? wsp[1] : "");

            int ptn = 0;
            // Worked example with Zn0 = 3 and Zn1 = 2: ct 1, 2, 3 give 2, 1, 0; ct 4 gives 1; ct 5
            // gives 0, which is raised to 1; ct 6 and above give 0. When Zn0 is 1, only ct 1 and 2
            // give 1.
            if (Zn0 == 1)                // Zn1はBかD
            {
                ptn = 0;
                if (ct == 1) ptn = 1;   // 初回はロング
                if (ct == 2) ptn = 1;
            }
            else
            {
                if (ct <= Zn0)                   // Zn0はCを示す
                {
                    ptn = Zn0 - ct;
                }
                else if (ct <= Zn0 + Zn1)        // Zn1はD,または工程番号
                {
                    ptn = Zn0 + Zn1 - ct;
                    if (ptn == 0) ptn = 1;      // 最終層はロング
                }
            }

            return ptn;
        }
        // 組位置取得
        public int GetPnCount2(int pn, int ct)
        {
            // Returns 1 while ct is within the first group's count Zn0 and 0 after it. Example:
            // Zn0 = 3 gives 1 for ct 1 to 3 and 0 from ct 4 on.
            string wstr = GetPnoZn(pn);
            string[] wsp = wstr.Split(',');
            int Zn0 = ClsValue.StrToInt(wsp[0]);
            int Zn1 = ClsValue.StrToInt(wsp.Length > 1 ? wsp[1] : "");

            int ptn = 0;
            if (ct <= Zn0)
            {
                ptn = 1;
            }
            else
            {
                ptn = 0;
            }

            return ptn;
        }

        public int GetPnCount3(int pn, int ct)
        {
            string wstr = GetPnoZn(pn);
            string[] wsp = wstr.Split(',');
            int Zn0 = ClsValue.StrToInt(wsp[0]);
            int Zn1 = ClsValue.StrToInt(wsp.Length > 1 ? wsp[1] : "");

            int ptn = 0;
            if (Zn0 == 1)                // Zn1はBかD
            {
                ptn = 0;
                if (ct == 1) ptn = 1;   // 初回はロング
                if (ct == 2) ptn = 1;
            }
            else
            {
                if (ct <= Zn0)                   // Zn0はCを示す
                {
                    ptn = Zn0 - ct;
                }
                else if (ct <= Zn0 + Zn1)        // Zn1はD,または工程番号
                {
                    // Same as GetPnCount except that the last step is not raised to 1. With Zn0 =
                    // 3 and Zn1 = 2, ct 5 gives 0 here.
                    ptn = Zn0 + Zn1 - ct;
                }
            }

            return ptn;
        }
    }
}
