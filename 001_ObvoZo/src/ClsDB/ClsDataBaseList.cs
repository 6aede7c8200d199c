/*
 * Holds simple record lists. ClsSeisanNo keeps four integer counts with comma-text save and load
 * and field-by-field arithmetic. ClsDataBaseList is an ArrayList of ClsDataBase code and name
 * entries. Lines read from a file pass through Set into ClsDataBase objects, and GetList turns
 * them back into lines for Save. ClsDataBase02 groups such entries under a parent code and name.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ObvoZo.ClsDB
{
	/// <summary>
	/// Save writes the four counts as "Good,Sute,Chos,Hory" and Load reads that same order back, so
	/// the two must change together.
	/// </summary>
	public class ClsSeisanNo
	{
		public int Good = 0;
		public int Sute = 0;
		public int Chos = 0;
		public int Hory = 0;
		public void Init()
		{
			Good = 0;
			Sute = 0;
			Chos = 0;
			Hory = 0;
		}
		public string Save()
		{
			string str = "";
			str += Good.ToString() + ",";
			str += Sute.ToString() + ",";
			str += Chos.ToString() + ",";
			str += Hory.ToString();
			return str;

		}
		/// <summary>
		/// Needs at least four comma-separated fields, or strs[3] throws IndexOutOfRangeException;
		/// any fields after the fourth are ignored.
		/// </summary>
		public void Load(string str)
		{
			string[] strs = str.Split(',');
			Good = ClsValue.StrToInt(strs[0]);
			Sute = ClsValue.StrToInt(strs[1]);
			Chos = ClsValue.StrToInt(strs[2]);
			Hory = ClsValue.StrToInt(strs[3]);
		}
		public void Set(string strA, string strB, string strC, string strD)
		{
			Good = ClsValue.StrToInt(strA);
			Sute = ClsValue.StrToInt(strB);
			Chos = ClsValue.StrToInt(strC);
			Hory = ClsValue.StrToInt(strD);
		}
		public void Set(ClsSeisanNo dat)
		{
			Good = dat.Good;
			Sute = dat.Sute;
			Chos = dat.Chos;
			Hory = dat.Hory;
		}
		public int Total()
		{
			return (Good + Sute + Chos + Hory);
		}
		/// <summary>
		/// Every operator returns a new object; ClsSeisanNo overloads work field by field, int
		/// overloads apply one number to all four fields, e.g. {1,2,3,4} + 1 gives {2,3,4,5}.
		/// </summary>
		public static ClsSeisanNo operator +(ClsSeisanNo a, ClsSeisanNo b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good + b.Good;
			dat.Sute = a.Sute + b.Sute;
			dat.Chos = a.Chos + b.Chos;
			dat.Hory = a.Hory + b.Hory;
			return dat;
		}
		public static ClsSeisanNo operator +(ClsSeisanNo a, int b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good + b;
			dat.Sute = a.Sute + b;
			dat.Chos = a.Chos + b;
			dat.Hory = a.Hory + b;
			return dat;
		}
		public static ClsSeisanNo operator -(ClsSeisanNo a, ClsSeisanNo b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good - b.Good;
			dat.Sute = a.Sute - b.Sute;
			dat.Chos = a.Chos - b.Chos;
			dat.Hory = a.Hory - b.Hory;
			return dat;
		}
		public static ClsSeisanNo operator -(ClsSeisanNo a, int b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good - b;
			dat.Sute = a.Sute - b;
			dat.Chos = a.Chos - b;
			dat.Hory = a.Hory - b;
			return dat;
		}
		public static ClsSeisanNo operator *(ClsSeisanNo a, ClsSeisanNo b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good * b.Good;
			dat.Sute = a.Sute * b.Sute;
			dat.Chos = a.Chos * b.Chos;
			dat.Hory = a.Hory * b.Hory;
			return dat;
		}
		public static ClsSeisanNo operator *(ClsSeisanNo a, int b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good * b;
			dat.Sute = a.Sute * b;
			dat.Chos = a.Chos * b;
			dat.Hory = a.Hory * b;
			return dat;
		}
		/// <summary>
		/// Integer division truncates, and a zero divisor field or a zero int throws
		/// DivideByZeroException.
		/// </summary>
		public static ClsSeisanNo operator /(ClsSeisanNo a, ClsSeisanNo b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good / b.Good;
			dat.Sute = a.Sute / b.Sute;
			dat.Chos = a.Chos / b.Chos;
			dat.Hory = a.Hory / b.Hory;
			return dat;
		}
		public static ClsSeisanNo operator /(ClsSeisanNo a, int b)
		{
			ClsSeisanNo dat = new ClsSeisanNo();
			dat.Good = a.Good / b;
			dat.Sute = a.Sute / b;
			dat.Chos = a.Chos / b;
			dat.Hory = a.Hory / b;
			return dat;
		}
	}
	public class ClsDataBaseList : ArrayList
	{
		public void Init()
		{
			Clear();
		}
		/// <summary>
		/// Appends without clearing; StrSort calls Init first to get a replacement instead.
		/// </summary>
		public void Set(ArrayList strList)
		{
			foreach (string str in strList)
			{
				ClsDataBase bd = new ClsDataBase();
				bd.Set(str);
				Add(bd);
			}
		}
		public ArrayList GetList()
		{
			ArrayList dateList = new ArrayList();
			foreach (ClsDataBase bd in this)
			{
				string str = bd.GetData();
				dateList.Add(str);
			}
			return dateList;
		}
		public ArrayList GetNameList()
		{
			ArrayList dateList = new ArrayList();
			foreach (ClsDataBase bd in this)
			{
				string str = bd.Name;
				dateList.Add(str);
			}
			return dateList;
		}

		/// <summary>
		/// Returns whether the file existed before writing, so true means it was overwritten.
		/// </summary>
		public bool Save(string strFlnm)
		{
			ArrayList strList = GetList();
			bool chkMod = System.IO.File.Exists(strFlnm);
			ClsSystem.PutStringData(strFlnm, strList);
			return chkMod;
		}
		/// <summary>
		/// A missing file returns false and leaves the list untouched; otherwise its lines are
		/// appended to the current entries.
		/// </summary>
		public bool Load(string strFlnm)
		{
			ArrayList strList = new ArrayList();
			bool chkMod = System.IO.File.Exists(strFlnm);
			if (chkMod)
			{
				strList = ClsSystem.GetStringData(0, strFlnm);
				Set(strList);
			}
			return chkMod;
		}
		/// <summary>
		/// Sorts by the whole serialized line, then rebuilds the list from those lines, so the
		/// entries afterwards are new ClsDataBase objects.
		/// </summary>
		public void StrSort()
		{
			ArrayList strList = GetList();
			strList.Sort();
			Init();
			Set(strList);
		}
		public string GetName(string str)
		{
			string rName = "";
			foreach (ClsDataBase bd in this)
			{
				if (bd.Code.Equals(str))
				{
					rName = bd.Name;
					break;
				}
			}
			return rName;
		}
		/// <summary>
		/// Adds strA and strB after the OK dialog only when strB differs from GetName(strA); an
		/// unknown code gives "", so any non-empty name is added, and an existing entry with that
		/// code stays in place.
		/// </summary>
		public void ChkAdd(string strA, string strB)
		{
			string strC = GetName(strA);
			if (!(strB.Equals(strC)))
			{
				DialogResult dr = MessageBox.Show("データを登録します", "警告", MessageBoxButtons.OK);
				if (dr == DialogResult.OK)
				{
					ClsDataBase bd = new ClsDataBase();
					bd.Set(strA, strB);
					Add(bd);
				}
			}
		}
	}
	public class ClsDataBase02
	{
		public string Code = "";
		public string Name = "";
		public ClsDataBaseList dList = new ClsDataBaseList();
		public void Init()
		{
			Code = "";
			Name = "";
			dList.Init();
		}
		public void Set(string strA, string strB)
		{
			Code = strA;
			Name = strB;
		}
		/// <summary>
		/// The child code is the parent code plus the child count, e.g. Code "K" with 3 children
		/// gives "K0003"; a name already present is skipped.
		/// </summary>
		public void SetDB(string strA)
		{
			int chk = 0;
			foreach (ClsDataBase dd in dList)
			{
				if (dd.Name.Equals(strA))
				{
					chk = 1;
					break;
				}
			}
			if (chk == 0)
			{
				int nn = dList.Count;
				ClsDataBase dd = new ClsDataBase();
				string strBB = Code + nn.ToString("0000");
				dd.Set(strBB, strA);
				dList.Add(dd);
			}
		}
		public void SetDB(string strCode, string strName)
		{
			int chk = 0;
			foreach (ClsDataBase dd in dList)
			{
				if (dd.Name.Equals(strName))
				{
					chk = 1;
					break;
				}
			}
			if (chk == 0)
			{
				ClsDataBase dd = new ClsDataBase();
				dd.Set(strCode, strName);
				dList.Add(dd);
			}
		}
		/// <summary>
		/// One line per child, each prefixed with "Code,Name,"; with no children the list is empty,
		/// so the parent alone is not written.
		/// </summary>
		public ArrayList GetData()
		{
			ArrayList strList = new ArrayList();
			string strA = Code + ",";
			strA += Name + ",";
			foreach (ClsDataBase dd in dList)
			{
				string strB = dd.GetData();
				strList.Add(strA + strB);
			}
			return strList;
		}
		/// <summary>
		/// Only columns 0 to 2 of the ten are filled, and Set(ListViewItem) reads back columns 1
		/// and 2, so both must keep that column order.
		/// </summary>
		public ListViewItem GetListViewItemData(int no)
		{
			string[] items = new string[10];
			items[0] = no.ToString();
			items[1] = Code;
			items[2] = Name;
			ListViewItem LvI = new ListViewItem(items);
			return LvI;
		}
		public void Set(ListViewItem dat)
		{
			Code = dat.SubItems[1].Text;
			Name = dat.SubItems[2].Text;
		}
	}
}
