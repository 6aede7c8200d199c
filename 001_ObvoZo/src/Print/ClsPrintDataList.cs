/*
 * Holds print entries, each a position parsed from text plus a string. The SetListViewItemList
 * methods flatten per-row strings produced by the print-array objects. Set parses a
 * comma-separated position/text string into ClsPrintData entries that it appends to this list.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace ObvoZo.Print
{
	public class ClsPrintData
	{
		public string str = "";
		public int pos;

		public void Init()
		{
			pos = 0;
			str = "";
		}

		public void Set(string strA, string strB)
		{
			pos = ClsValue.StrToInt(strA);
			str = strB;
		}
	}

	public class ClsPrintDataList : ArrayList
	{
		public void Init()
		{
			this.Clear();
		}

		/// <summary>
		/// Passes each row with a 1-based counter to GetPrintData and joins every returned string
		/// into a new list; this list itself is not modified.
		/// </summary>
		public ArrayList SetListViewItemList(ClsSetPrint2Array pArray, ArrayList ListViewItemList)
		{
			ArrayList StrList = new ArrayList();
			int cnt = 1;

			foreach (ListViewItem item in ListViewItemList)
			{
				int menucnt = item.SubItems.Count;

				ArrayList a2List = pArray.GetPrintData(cnt, item);

				foreach (string str1 in a2List)
				{
					StrList.Add(str1);
				}

				cnt++;
			}

			return StrList;
		}

		public ArrayList SetListViewItemList(ClsSetPrint3Array pArray, ArrayList ListViewItemList)
		{
			ArrayList StrList = new ArrayList();
			int cnt = 1;

			foreach (ListViewItem item in ListViewItemList)
			{
				int menucnt = item.SubItems.Count;

				ArrayList a2List = pArray.GetPrintData(cnt, item);

				foreach (string str1 in a2List)
				{
					StrList.Add(str1);
				}

				cnt++;
			}

			return StrList;
		}

		/// <summary>
		/// Same flattening as SetListViewItemList, but it calls GetPrintDataKimono for each row.
		/// </summary>
		public ArrayList SetListViewItemListKimono(ClsSetPrint2Array pArray, ArrayList ListViewItemList)
		{
			ArrayList StrList = new ArrayList();
			int cnt = 1;

			foreach (ListViewItem item in ListViewItemList)
			{
				int menucnt = item.SubItems.Count;

				ArrayList a2List = pArray.GetPrintDataKimono(cnt, item);

				foreach (string str1 in a2List)
				{
					StrList.Add(str1);
				}

				cnt++;
			}

			return StrList;
		}

		public ArrayList SetListViewItemListKimono(ClsSetPrint3Array pArray, ArrayList ListViewItemList)
		{
			ArrayList StrList = new ArrayList();
			int cnt = 1;

			foreach (ListViewItem item in ListViewItemList)
			{
				int menucnt = item.SubItems.Count;

				ArrayList a2List = pArray.GetPrintDataKimono(cnt, item);

				foreach (string str1 in a2List)
				{
					StrList.Add(str1);
				}

				cnt++;
			}

			return StrList;
		}

		// "1.2,あ，2.3(Tab),い，3.4(Tab),う，4.5,え"
		public ArrayList Set(string str)
		{
			// Appends without clearing, so call Init first to replace the existing entries; it
			// also returns each pair rejoined as "pos,text".
			ArrayList StrList = new ArrayList();
			string str1 = str;
			string[] array01 = str1.Split(',');
			int max = array01.Length;

			// Steps through the tokens in pairs and stops when a token has no partner, so
			// "1,A,2,B,3" yields two entries and drops "3". Only the ASCII comma splits the
			// string.
			for (int ii = 0; (ii + 1) < max; ii += 2)
			{
				ClsPrintData d = new ClsPrintData();
				d.Set(array01[ii], array01[ii + 1]);
				Add(d);

				string a1 = array01[ii] + "," + array01[ii + 1];
				StrList.Add(a1);
			}

			return StrList;
		}
	}
}
