/*
 * Lists NC program lines, each with a state flag where -1 marks a deleted line. GetNcStrList
 * leaves deleted lines out, while GetListViewItemList keeps every line for display and gives
 * deleted ones the delete background colour.
 */
using System.Collections;
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsNC
{
	/// <summary>
	/// ClsNcStateStrList の概要の説明です。
	/// </summary>
	internal class ClsNcStateStrList:ArrayList
	{
		public void Init()
		{
			Clear();
		}
		public string GetNcStr(int no)
		{
			ClsNcStateStr state=(ClsNcStateStr)this[no];
			return state.strNc;
		}

		public ArrayList GetNcStrList()
		{
			ArrayList NcList=new ArrayList();
			foreach(ClsNcStateStr str in this)
			{
				if(str.state!=-1)
				{
					NcList.Add(str.strNc);
				}
			}
			return NcList;
		}
		public ArrayList GetListViewItemList()
		{
			ArrayList list=new ArrayList();
			int no=1;
			foreach(ClsNcStateStr str in this)
			{
				string[] dat=new string[5];
				// Rows are numbered from 1 with five digits, e.g. 00001; only the first two of the
				// five columns are filled.
				dat[0]=no.ToString("00000");
				dat[1]=str.strNc;
				ListViewItem Item=new ListViewItem(dat);
				if(str.state==-1)
					Item.BackColor=ObvoZo.ClsSET.ClsColorSet.colDelete;
				list.Add(Item);
				no++;
			}
			return list;
		}
	}
}
