/*
 * Holds ClsATC entries that are read from and written to text lines under the header line ＡＴＣ設定.
 * Set(ArrayList) replaces the list and skips the header line. Save writes the header first and
 * numbers the entries from 1, and Set(ListViewItem) uses that number to replace the matching
 * entry.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ObvoZo;
namespace ObvoZo.JALMEVEL
{
	/// <summary>
	/// ClsATCListのすべての説明です。
	/// </summary>
	public class ClsATCList:ArrayList
	{
		public void Init()
		{
			Clear();
		}
		public void Set(ArrayList strList)
		{
			Clear();
			foreach(string str in strList)
			{
				if(!str.StartsWith("ＡＴＣ設定"))
				{
					ClsATC atc=new ClsATC();
					atc.Set(str);
					Add(atc);
				}
			}
		}
		public void SetData(ClsATCList dList)
		{
			Init();
			foreach(ClsATC atc in dList)
			{
				Add(atc);
			}
		}
		public void Set(ListViewItem dat)
		{
			// The first column holds the 1-based entry number, so entry 3 replaces index 2; that
			// entry must already exist.
			int no=ClsValue.StrToInt(dat.SubItems[0].Text);
			string str="";
			str+=dat.SubItems[0].Text+",";
			str+=dat.SubItems[1].Text+",";
			str+=dat.SubItems[2].Text+",";
			str+=dat.SubItems[3].Text+",";
			ClsATC atc=new ClsATC();
			atc.Set(str);
			this[no-1]=atc;
		}
		public ArrayList Save()
		{
			ArrayList strList=new ArrayList();
			strList.Add("ＡＴＣ設定");
			int no=1;
			foreach(ClsATC atc in this)
			{
				string str=atc.Save(no);
				no++;
				strList.Add(str);
			}
			return strList;
		}
		public ClsATC Get(int no)
		{
			// The getters take a 0-based index into the list.
			ClsATC atc=(ClsATC)this[no];
			return atc;
		}
		public double GetRR(int no)
		{
			ClsATC atc=(ClsATC)this[no];
			return atc.Rr;
		}
		public string GetRFB(int no)
		{
			ClsATC atc=(ClsATC)this[no];
			return atc.Rfb;
		}
		public double GetOff(int no)
		{
			ClsATC atc=(ClsATC)this[no];
			return atc.Off;
		}
	}
}
