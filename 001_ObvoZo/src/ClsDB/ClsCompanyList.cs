/*
 * Keeps a list of ClsCompany records and reads or writes them as delimited text lines through the
 * ClsSystem file helpers. Full records go through ClsCompany.Set and GetCSV, while the
 * code-and-name variants use SetCodeName and GetCodeNameCSV. Each Set and Load method appends to
 * the items already held, so Init must be called first to replace the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace ObvoZo.ClsDB
{
	/// <summary>
	/// ClsCompanyList の概要の説明です。
	/// </summary>
	public class ClsCompanyList : ArrayList
	{
		public void Init()
		{
			Clear();
		}
		public void Set(ArrayList strList,char cc)
		{
			foreach(string str in strList)
			{
				ClsCompany setCompany=new ClsCompany();
				setCompany.Set(str,cc);
				Add(setCompany);
			}
		}

		public void Set(ClsCompanyList dList)
		{
			foreach(ClsCompany setCompany in dList)
			{
				// The same record objects are added, not copies, so both lists share them and a
				// change through one is seen in the other.
				Add(setCompany);
			}
		}
		public void SetCodeName(ArrayList strList,char cc)
		{
			foreach(string str in strList)
			{
				ClsCompany setCompany=new ClsCompany();
				setCompany.SetCodeName(str,cc);
				Add(setCompany);
			}
		}
		public ClsCompany GetCompany(string strCode)
		{
			// Returns a copy of the first record with a matching code; with no match the result is
			// a blank record with an empty code, never null.
			ClsCompany dat=new ClsCompany();
			foreach(ClsCompany setCompany in this)
			{
				if(setCompany.Code.Equals(strCode))
				{
					dat.Set(setCompany);
					break;
				}
			}
			return dat;
		}
		public ArrayList GetCSV()
		{
			ArrayList strList=new ArrayList();
			foreach(ClsCompany setCompany in this)
			{
				string str=setCompany.GetCSV();
				strList.Add(str);
			}
			return strList;
		}
		public void Load(string strFlnm,char cc)
		{
			// A missing file leaves the list unchanged; LoadCodeName makes no such check before
			// reading.
			if(System.IO.File.Exists(strFlnm))
			{
				ArrayList strList=ClsSystem.GetStringData(0,strFlnm);
				foreach(string str in strList)
				{
					ClsCompany setCompany=new ClsCompany();
					setCompany.Set(str,cc);
					Add(setCompany);
				}
			}
		}
		public void Save(string strFlnm)
		{
			ArrayList strList=new ArrayList();
			foreach(ClsCompany setCompany in this)
			{
				string str=setCompany.GetCSV();
				strList.Add(str);
			}
			ClsSystem.PutStringData(strFlnm,strList);
		}
		public void LoadCodeName(string strFlnm,char cc)
		{
			ArrayList strList=ClsSystem.GetStringData(0,strFlnm);
			foreach(string str in strList)
			{
				ClsCompany setCompany=new ClsCompany();
				setCompany.SetCodeName(str,cc);
				Add(setCompany);
			}
		}
		public void SaveCodeName(string strFlnm)
		{
			ArrayList strList=new ArrayList();
			foreach(ClsCompany setCompany in this)
			{
				string str=setCompany.GetCodeNameCSV();
				strList.Add(str);
			}
			ClsSystem.PutStringData(strFlnm,strList);
		}
	}
}
