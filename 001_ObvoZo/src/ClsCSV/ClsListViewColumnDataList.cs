/*
 * Keeps one ClsListViewColumnData per list-view column and turns text lengths into widths and left
 * positions. Callers add titles with SetTitle, feed cell text through Set, and then call Calc and
 * CalcPos. SetWidth instead reads the widths from a ListView. Widths can be saved and restored
 * either as one line per column in a file or as a single comma-joined string.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace ObvoZo.ClsCSV
{
    public class ClsListViewColumnDataList : ArrayList
    {
        public void Init()
        {
            this.Clear();
        }
        public void SetTitle(string str)
        {
            ClsListViewColumnData x = new ClsListViewColumnData();
            x.SetTitle(str);
            Add(x);
        }
        public void Set(int no, string str)
        {
            // The index no must already have been added by SetTitle, or the cast and lookup throw.
            ClsListViewColumnData x = (ClsListViewColumnData)this[no];
            x.Set(str);
        }
        public void Calc()
        {
            foreach (ClsListViewColumnData d in this)
            {
                // Uses nine per character with a floor of 40: a length of 3 gives 27, which is
                // raised to 40, and a length of 10 gives 90.
                d.Width = d.Length * 9;
                if (d.Width < 40) d.Width = 40;
            }
        }
        public void CalcPos()
        {
            // Positions start at 40, and each column begins where the previous one ends: widths
            // 90, 40 and 60 give positions 40, 130 and 170.
            int pp = 40;
            int ww = 0;
            foreach (ClsListViewColumnData d in this)
            {
                pp += ww;
                d.Pos = pp;
                ww = d.Width;
            }
        }
        public ArrayList GetTopMeimoku()
        {
            ArrayList wWork = new ArrayList();
            foreach (ClsListViewColumnData d in this)
            {
                wWork.Add(d.strTitle);
            }
            return wWork;
        }
        public int Pos(int no)
        {
            ClsListViewColumnData md = (ClsListViewColumnData)this[no];
            return md.Pos;
        }
        public void SetWidth(ListView Lview)
        {
            // The loop runs to the ListView's column count, so this list needs at least that many
            // entries. Positions are recomputed afterwards.
            int sMax = Lview.Columns.Count;
            for (int i = 0; i < sMax; i++)
            {
                ClsListViewColumnData x = (ClsListViewColumnData)this[i];
                x.Width = Lview.Columns[i].Width;
            }
            CalcPos();
		}
        public ArrayList GetColumnWidthList()
        {
			ArrayList wWork = new ArrayList();
            string st1;
			foreach (ClsListViewColumnData d in this)
			{
                st1 = d.Width.ToString();
                wWork.Add(st1);
			}
			return wWork;
		}
        public string GetColumnWidths()
        {
			// Every width is followed by a comma, so widths 90, 40 and 60 give "90,40,60,".
			string ret = "";
            string st1;
			foreach (ClsListViewColumnData d in this)
			{
                st1 = d.Width.ToString();
                ret += st1 + ",";
			}
			return ret;
		}
        public void SaveColumnWidthList(string strFlnm)
        {
            ArrayList wWork = GetColumnWidthList();
            ClsSystem.PutStringData(strFlnm, wWork);
        }
        public void LoadColumnWidthList(string strFlnm)
        {
            ArrayList wWork = ClsSystem.GetStringData(strFlnm);
            int dMax = wWork.Count;
            // Stops at whichever is shorter, the file's line count or this list.
            if(dMax > this.Count) dMax = this.Count;
            for(int i=0;i<dMax;i++)
            {
                string st1 = (string)wWork[i];
                ClsListViewColumnData obj = (ClsListViewColumnData)this[i];
                obj.Width = ClsValue.StrToInt(st1);

            }
        }
        public void LoadColumnWidths(string str)
        {
			String[] mat = str.Split(',');
			int dMax = mat.Length;
			int dMax2 = this.Count;
			// The trailing comma from GetColumnWidths adds an empty last piece. Capping the count
			// at this.Count skips that piece when the list has exactly that many columns.
			int dMax3 = dMax;
			if(dMax3 > dMax2) dMax3 = dMax2;
			for (int i = 0; i < dMax3; i++)
			{
				ClsListViewColumnData obj = (ClsListViewColumnData)this[i];
				obj.Width = ClsValue.StrToInt(mat[i]);
			}
		}

	}
}
