/*
 * Parses the BLOCK sections of DXF group-code/value pairs into ClsDxfBlock objects and resolves
 * block contents into flat entity lists. SetBlock splits the pairs with GetBlockList and builds
 * one block per section. The listing methods return comma-separated labels with positions.
 * GetDxfList and GetDxfListSub call each other to replace every insert with the entities of the
 * block it names.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ObvoZo.ClsDXF
{
	public class ClsDxfBlockList : ArrayList
	{
		#region èü¾ÝÌú¬(Init)
		#region Init()
		public void Init()
		{
			this.Clear();
		}
		#endregion
		#endregion
		#region ûõ¾ÝÌÇÝÝ(SetBlockList)
		#region  blockÀsÌÇÝÝ
		/// <summary>
		/// Reads the list two entries at a time, code then value, so it needs an even count; a null
		/// code counts as 0. A code-0 BLOCK pair opens a section and is itself kept, and every
		/// later pair is kept. The code-0 ENDBLK pair is kept once, then the section is closed and
		/// collection stops. Pairs outside sections are dropped.
		/// </summary>
		public ArrayList GetBlockList(ArrayList strList)
		{
			ArrayList blist = new ArrayList();
			ArrayList dlist = new ArrayList();

			int BlockMode = 0;
			int SeccionCode = -1;

			string sCode = "";
			string sSection = "";

			int Cnt = strList.Count;
			int sw = 0;
			while (sw < Cnt)
			{
				sCode = (string)strList[sw++];
				sSection = (string)strList[sw++];

				if (sCode == null)
				{
					SeccionCode = 0;
				}
				else
				{
					SeccionCode = ClsValue.StrToInt(sCode);
				}

				if (SeccionCode == 0)
				{
					if (sSection.Equals("BLOCK"))
					{
						BlockMode = 1;
					}

					if (sSection.Equals("ENDBLK"))
					{
						dlist.Add(sCode);
						dlist.Add(sSection);

						blist.Add(dlist);
						dlist = new ArrayList();
						BlockMode = 0;
					}
				}

				if (BlockMode == 1)
				{
					dlist.Add(sCode);
					dlist.Add(sSection);
				}
			}

			return blist;
		}
		#endregion

		#region  block¾Ýï ð Block É oK³Ü·B
		public void SetBlock(ArrayList strList)
		{
			ArrayList blockList = GetBlockList(strList);
			int Count = blockList.Count;

			int no = 0;

			foreach (object dat in blockList)
			{
				// Type checks here and below compare full type names, so subclasses of the named
				// types do not match.
				string typeName = dat.GetType().ToString();
				if (typeName == "System.Collections.ArrayList")
				{
					ClsDxfBlock nBlock = new ClsDxfBlock();
					nBlock.SetBlock(1, (ArrayList)dat);
					this.Add(nBlock);
				}
				no++;
			}
		}
		#endregion
		#endregion
		#region ÇÝÝf[^Ìoù¾Ýi[(GetDataList)

		public ArrayList GetInsertList()
		{
			ArrayList rData = new ArrayList();

			int cnt = this.Count;
			for (int no = 0; no < cnt; no++)
			{
				ClsDxfBlock block = (ClsDxfBlock)this[no];

				int cnt2 = block.dList.Count;
				for (int no2 = 0; no2 < cnt2; no2++)
				{
					object dat = block.dList[no2];

					string typeName = dat.GetType().ToString();
					if (typeName == "ObvoZo.ClsDXF.ClsDxfInsert")
					{
						ClsDxfInsert ins = (ClsDxfInsert)dat;

						// Example: an insert of block B2 at entry 3 of block 0 gives "Insert,
						// B2,0,3".
						string str = "Insert, " + ins.Name + "," + no.ToString() + "," + no2.ToString();

						rData.Add(str);
					}
				}
			}

			return rData;
		}

		public ArrayList GetDimensionList()
		{
			ArrayList rData = new ArrayList();

			for (int no = 0; no < this.Count; no++)
			{
				object dat = (object)this[no];

				string typeName = dat.GetType().ToString();
				
				if (typeName == "ObvoZo.ClsDXF.ClsDxfDimension")
				{
					ClsDxfDimension ins = (ClsDxfDimension)dat;

					string str = "Dimension, " + ins.Name + "," + no.ToString() + ",";
					rData.Add(str);
				}
			}

			return rData;
		}

		public ArrayList GetBlockNameList()
		{
			ArrayList rData = new ArrayList();

			int Count = this.Count;
			for (int no = 0; no < Count; no++)
			{
				ClsDxfBlock dat = (ClsDxfBlock)this[no];

				string str = "Block, " + dat.Name + "," + no.ToString();

				rData.Add(str);
			}

			return rData;
		}

		/// <summary>
		/// All block labels come before all insert labels.
		/// </summary>
		public ArrayList GetNameList()
		{
			ArrayList rData = new ArrayList();

			ArrayList bData = GetBlockNameList();

			foreach (string str in bData)
			{
				rData.Add(str);
			}

			bData = GetInsertList();
			foreach (string str in bData)
			{
				rData.Add(str);
			}

			return rData;
		}

		/// <summary>
		/// Uses the first block with this exact name. With no match the result is empty.
		/// </summary>
		public ClsDxfList GetDxfList(string strName)
		{
			ClsDxfList rData = new ClsDxfList();

			foreach (ClsDxfBlock dat in this)
			{
				if (dat.Name == strName)
				{
					rData.Set(dat.dList);
					rData = GetDxfListSub(rData);
					break;
				}
			}

			return rData;
		}

		public ClsDxfList GetDxfList(ClsDxfInsert iDat)
		{
			ClsDxfList rData = new ClsDxfList();

			foreach (ClsDxfBlock dat in this)
			{
				if (dat.Name == iDat.Name)
				{
					rData.Clear();
					rData.Set(dat.dList);

					rData = rData.GetDXfList(iDat);

					rData = GetDxfListSub(rData);

					break;
				}
			}

			return rData;
		}

		/// <summary>
		/// Each insert is replaced, in place and in order, by the expanded entities of the block it
		/// names, or by nothing when no block has that name. Other entries are copied as they are.
		/// </summary>
		public ClsDxfList GetDxfListSub(ClsDxfList nList)
		{
			ClsDxfList rList = new ClsDxfList();

			foreach (object dat in nList)
			{
				if (dat.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfInsert")
				{
					ClsDxfInsert iDat = (ClsDxfInsert)dat;

					ClsDxfList dList = GetDxfList(iDat);
					rList.AddList(dList);
				}
				else
				{
					rList.Add(dat);
				}
			}

			bool rBool = ExistInsert(rList);
			while (rBool)
			{
				rList = GetDxfListSub(rList);
			}

			return rList;
		}


		#region insert is exist check
		public bool ExistInsert(ClsDxfList dList)
		{
			bool rVal = false;

			foreach(object dat in dList)
			{
				if(dat.GetType().ToString()=="ObvoZo.ClsDXF.ClsDxfInsert")
				{
					rVal = true;
				}
			}

			return rVal;
		}
		#endregion
	
		#endregion

	}
}
