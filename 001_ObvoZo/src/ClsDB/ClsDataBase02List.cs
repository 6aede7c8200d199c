/*
 * Keeps one ClsDataBase02 record per distinct code, taken from the first comma field of each input
 * line, and merges later lines with the same code into that record. There are two line formats:
 * three fields through SetCsv, and four through Set, which also clears the list first. Load reads
 * a file named from a path and strFlnm and hands its lines to Set. Save writes the records'
 * GetData lines to the same name.
 */
using System;
using System.Collections;

namespace ObvoZo.ClsDB
{
	public class ClsDataBase02List : ArrayList
	{
		#region —¾” 
		public string strFlnm = "";
		#endregion

		#region —¼”
		public void Init()
		{
			this.Clear();
		}
		#endregion

		#region ÇÝÝÅÌCSVf[^
		/// <summary>
		/// Does not clear, so repeated calls merge into existing records. Lines with fewer than
		/// three fields are skipped.
		/// </summary>
		public void SetCsv(ArrayList strList)
		{
			foreach (string str in strList)
			{
				AddChkCsv(str);
			}
		}

		public void AddChkCsv(string str)
		{
			string[] sDat = str.Split(',');
			if (sDat.Length > 2)
			{
				int index = ChkCompany(sDat[0]);
				if (index == -1)
				{
					ClsDataBase02 dat = new ClsDataBase02();
					dat.Set(sDat[0], sDat[1]);
					dat.SetDB(sDat[2]);
					this.Add(dat);
				}
				else
				{
					SetDataCsv(sDat[0],sDat[2]);
				}
			}
		}
		#endregion

		#region ÇÝÝÅÌ GR[hÌ f}Äéf[^xìÊ
		public void Set(ArrayList strList)
		{
			Init();
			foreach (string str in strList)
			{
				AddChk(str);
			}
		}

		/// <summary>
		/// Example: "K1,Name1,P1,Item1" followed by "K1,Name1,P2,Item2" gives one record K1 named
		/// Name1 that received SetDB twice. A fifth field is ignored, and lines with fewer than
		/// four fields are skipped.
		/// </summary>
		public void AddChk(string str)
		{
			string[] sDat = str.Split(',');
			if (sDat.Length >3)
			{
				int index = ChkCompany(sDat[0]);
				if (index == -1)
				{
					ClsDataBase02 dat = new ClsDataBase02();
					dat.Set(sDat[0], sDat[1]);
					dat.SetDB(sDat[2], sDat[3]);
					this.Add(dat);
				}
				else
				{
					SetData(sDat[0], sDat[2], sDat[3]);
				}
			}
		}
		#endregion

		#region êÉ GR[hðâ¢nít½©íéÄ½çsÔðÔ·
		/// <summary>
		/// Linear search by exact, case-sensitive code. Returns the zero-based position of the
		/// first match, or -1.
		/// </summary>
		private int ChkCompany(string strCode)
		{
			int index = -1;
			int cnt = 0;
			foreach(ClsDataBase02 dat  in this)
			{
				if(dat.Code.Equals(strCode))
				{
					index = cnt;
					break;
				}
				cnt++;

			}
			return index;
		}
        #endregion    

		#region êÉ GR[hiªÌGR[hÆªÆÇÝËÜêé
		private void SetDataCsv(string strCode,string strSeihin)
		{
			foreach(ClsDataBase02 dat in this)
			{
				if(dat.Code.Equals(strCode))
				{
					dat.SetDB(strSeihin);
					break;
				}
			}

		}
		#endregion

		#region   êÉ GR[hiªÌGR[hÆªÆÇÝËÜêé
		private void SetData(string strCode,string strSeihinCode ,string strSeihin)
		{
			foreach(ClsDataBase02 dat in this)
			{
				if(dat.Code.Equals(strCode))
				{
					dat.SetDB( strSeihinCode,strSeihin );
					break;
				}
			}


		}
		#endregion

		#region êÉ  \uÌ iZbgÌ¼Oæ¾(GetSeihinList)
		/// <summary>
		/// Matches on Name, not Code. Returns the first match's name list, or an empty list when
		/// nothing matches.
		/// </summary>
		public ArrayList GetSeihinList(string strName)
		{
			ArrayList rData = new ArrayList();
			foreach (ClsDataBase02 dat in this)
			{
				if (dat.Name.Equals(strName))
				{
					rData = dat.dList.GetNameList();
					break;
				}
			}
			return rData;
		}
        #endregion

		#region êÉ zv\uÌ iZbgÌ¼Oæ¾(GetPrjSubList)
		public ArrayList GetPrjSubList(string strName)
		{
			ArrayList rData = new ArrayList();
			foreach (ClsDataBase02 dat in this)
			{
				if (dat.Name.Equals(strName))
				{
					rData = dat.dList.GetNameList();
					break;
				}
			}
			return rData;
		}
        #endregion

		#region ûõ¾ÝÌÇÝÝ (GetData)
		#region  GetData() 
		/// <summary>
		/// Flattens each record's lines, in list order, into one list.
		/// </summary>
		public ArrayList GetData()
		{
			ArrayList rData = new ArrayList();
			foreach(ClsDataBase02 dat in this)
			{
				ArrayList aData = dat.GetData();
				foreach (string str in aData)
				{
					rData.Add(str);
				}
			}

			return rData;
		}
        #endregion
		#endregion

		#region f[^ÌÛ¶(Save)
		public void Save(string strPath)
		{
			string strFile = ObvoZo.ClsFile.ClsFlnmData.MakeFlnm(strPath, strFlnm);
			ArrayList aList = GetData();
			ClsSystem.PutStringData(strFile, aList);
		}
		#endregion
		#region f[^ÌÇÝÝ(Load)
		/// <summary>
		/// Set clears the list first, so Load replaces the contents rather than merging.
		/// </summary>
		public void Load(string strPath)
		{
			string strFile = ObvoZo.ClsFile.ClsFlnmData.MakeFlnm(strPath, strFlnm);
			ArrayList aList = ClsSystem.GetStringData(0, strFile);
			Set(aList);
		}
		#endregion
	}
}
