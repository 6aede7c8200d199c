/*
 * Keeps pocket contours in a list that may hold ClsPocket items or nested ClsPocketList groups. It
 * builds offset contours, draws them and writes them to toolpath text files. MakePocList offsets a
 * pocket by ll again and again, feeding each accepted contour back in. It stops when CheckFigData
 * is negative or the area check is positive. The turning overload repeats this for each Z level
 * and stores each level as a nested group. Draw and MakeTmpFiles2 walk those groups one level
 * down. Both tmp-file writers put Org/ST10 records before the pocket lines and ED10/ED11 records
 * after them, then pass the lines to PutStringData.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;			
         
using ObvoZo.Cls2D;

using ObvoZo.ClsSET;


namespace ObvoZo.Pocket
{
	/// <summary>
	/// ClsPocketList の概要の説明です。
	/// </summary>
	public class ClsPocketList : ArrayList
	{
		public ClsPocketList()
		{
		}
		public void Init()
		{
			this.Clear();
		}
		//◇ポケット加工Draw
		public void Draw(Graphics Gp,ClsSetData Csd,ClsLayer CLayer,int col,int width)
		{	
			foreach (object obj in this)
			{
				string s1 = obj.GetType().ToString();
				// Matches the exact type name only. Nested groups are walked one level deep, and
				// every other item is cast to ClsPocket.
				if(s1 == "ObvoZo.Pocket.ClsPocketList")
				{
					ClsPocketList pList = (ClsPocketList)obj;
					
					foreach (ClsPocket cPoc in pList) 
					{
						cPoc.Draw(Gp,Csd,CLayer,col,width);
					}

					continue; 
				}	
				else 
				{	
					ClsPocket cPoc = (ClsPocket)obj;
					cPoc.Draw(Gp,Csd,CLayer,col,width);
				}
			}
		}		
		public  void AddList(ClsPocketList dList)
		{
			// The typed foreach casts each element, so dList must hold only ClsPocket items.
			foreach (ClsPocket cPoc in dList)
			{
				this.Add(cPoc);
			}
		}
		public  ArrayList GetNcList()
		{
			ArrayList ncList = new ArrayList();

			foreach (object obj in this)
			{
				ClsPocket cPoc = (ClsPocket)obj; 
			}
			return ncList;
		}
		public  ArrayList MakeTmpFiles(string strFlnm,ClsXYZ op,ClsXYZ sp)	
		{
			ArrayList strList = new ArrayList();	
				
			// strBuf ends G01 lines and strBuf2 ends the other records. For example, op becomes
			// "Org," plus op.toString6() plus ",,0".
			string strBuf    = ",0.000000,0.000000";
			string strBuf2   = ",,0";
			string strBuf3   = "Org,"+op.toString6()+strBuf2;
			string strBuf4   = "ST10,"+sp.toString6()+strBuf2;
			
			strList.Add(strBuf3);
			strList.Add(strBuf4);

			int nnn = 0;

			for (int kk=0;kk<this.Count;kk++)
			{
				ClsPocket cPoc = (ClsPocket)this[kk];

				if(cPoc != null)
				{
					ClsXYZ sp1 = cPoc.GetStartPoint();

					// nnn counts only non-null pockets. The first real pocket opens with an ST11
					// record, and each later one moves to its start with a G01 line.
					if(nnn == 0)
					{
						string strBuf5 = "ST11,"+sp1.toString6()+strBuf2;
						strList.Add(strBuf5);
					}
					else
					{
						string strBuf6 = "G01,"+sp1.toString6()+strBuf;
						strList.Add(strBuf6);
					}

					ArrayList strList2 = cPoc.MakeTmpList();	
						
					foreach (string str in strList2)
					{
						strList.Add(str);
					}

					nnn++;
				}
			}
			string strBuf7 = "ED10,"+sp.toString6()+strBuf2;
			strList.Add(strBuf7);

			string strBuf8 = "ED11,"+sp.toString6()+strBuf2;
			strList.Add(strBuf8);

			// Returns a one-element list holding the file name that was written.
			ObvoZo.ClsSystem.PutStringData(strFlnm,strList);
			
			ArrayList aList   = new ArrayList();
			aList.Add(strFlnm);
			
			return aList;
		}
		//◇ポケット加工ﾏｲｸﾛ座標　tmpﾌｧｲﾙ
		public  ArrayList MakeTmpFiles2(string strFlnm,ClsXYZ op,ClsXYZ sp)	
		{
			ArrayList strList = new ArrayList();	
				
			string strBuf    = ",0.000000,0.000000";
			string strBuf2   = ",,0";
			string strBuf3   = "Org,"+op.toString6()+strBuf2;
			string strBuf4   = "ST10,"+sp.toString6()+strBuf2;
			
			strList.Add(strBuf3);
			strList.Add(strBuf4);


			// Each element must be a ClsPocketList group. nnn resets for every group, so each
			// group opens with its own ST11 record.
			foreach (ClsPocketList PList in this)
			{
				int nnn = 0;

				for (int kk=0;kk<PList.Count;kk++)
				{
					ClsPocket cPoc = (ClsPocket)PList[kk];

					if(cPoc != null)
					{
						ClsXYZ sp1 = cPoc.GetStartPoint();

						if(nnn == 0)
						{
							string strBuf5 = "ST11,"+sp1.toString6()+strBuf2;
							strList.Add(strBuf5);
						}
						else
						{
							string strBuf6 = "G01,"+sp1.toString6()+strBuf;
							strList.Add(strBuf6);
						}

						ArrayList strList2 = cPoc.MakeTmpList();	
						
						foreach (string str in strList2)
						{
							strList.Add(str);
						}

						nnn++;
					}
				}
			}
			string strBuf7 = "ED10,"+sp.toString6()+strBuf2;
			strList.Add(strBuf7);

		string strBuf8 = "ED11,"+sp.toString6()+strBuf2;
			strList.Add(strBuf8);

			ObvoZo.ClsSystem.PutStringData(strFlnm,strList);
			
			ArrayList aList   = new ArrayList();
			aList.Add(strFlnm);
			
			return aList;
		}
		//◇同心円を作る。
		public  ClsPocketList MakePocList(ClsPocket cPoc,double ll,int nn,int Offset)
		{
			ClsPocketList pList = new ClsPocketList();
			ClsPocketList pList2 = new ClsPocketList();

			// Runs at most nn passes, so nn = 3 yields up to three contours. Each pass offsets the
			// current cPoc by ll, removes overlapping points, and computes the crossing figure
			// cPog.
			for(int ii=0; ii<nn; ii++)
			{
				ClsPocket cPoc1 = cPoc.GetMiddleDirectList(1,Offset,ll);     

				cPoc1    = cPoc1.LinesCross2();
      
				pList2.Add(cPoc1);

				ClsPocket cPoca = cPoc.GetOffset01(Offset,ll);
			  
				ClsPocket cPock = cPoca.RemoveOff();
				      	
				ClsPocket cPod  = cPock.GetLines();			  

				ClsPocket cPoe  = cPod.ChkOnLines();	

				cPoca           = cPock.RemoveOff(cPoe);
				 
				ClsPocket cPog = cPock.GetOffsetFigCrossCalc3(1);		

				int aa = cPog.CheckFigData();											
				if(aa < 0)	break;

				// Recomputes both bounding areas before comparing them, because cPoc changes every
				// pass.
				cPoc.GetAreaMaxMin();
				cPog.GetAreaMaxMin();

				int bb = cPoc.AreaMaxMin.Chk(cPog.AreaMaxMin);										
				if(bb > 0)	break;

				pList.Add(cPog);

				// Replaces the caller's cPoc contents with cPog, so the next pass offsets from the
				// newest contour.
				cPoc.Init();
				cPoc.AddList(cPog);
			}
			return pList;
		}
		//◇端面ポケット加工
		public  ClsPocket MakePocListDanmen(ClsPocket cPoc,double ll,int Offset)
		{
			// Offset 1 maps to 1, and any other value maps to -1.
			int Hoseino = 1;
			if (Offset != 1)		Hoseino = -1;

			ClsPocket cPoca = cPoc.GetOffset01(Hoseino,ll);				//◇ｵﾌｾｯﾄ

			ClsPocket cPock = cPoca.RemoveOff();						//重複点を削除
			
			ClsPocket cPog  = cPock.GetOffsetFigCrossCalcExceptStEd();	 

			return cPog;
		}
		//◇主軸旋削ポケット加工
		public ClsPocketList MakePocList(int Sw,ClsPocket cPoc,ClsXYZList pList,double ll,int nn,int Offset)
		{
			ClsPocketList iList = new ClsPocketList();						

			// cPocS keeps the starting contents of cPoc, because the inner MakePocList overwrites
			// cPoc.
			ClsPocket cPocS = new ClsPocket();
			cPocS.AddList(cPoc);
				
			foreach (ClsXYZ pz in pList)
			{
				// The first offset distance is |x| - ll. For example, pz.x = -20 and ll = 2 give
				// 18.
				double DD = System.Math.Abs(pz.x);
				
				ClsPocketList jList = new ClsPocketList();

				jList = jList.MakePocList(cPoc,DD-ll,1,Offset);

				// Restores cPoc so that every Z level starts from the same original contour.
				cPoc.Init();
				cPoc.AddList(cPocS);

				if (jList.Count > 0)
				{
					ClsPocket cPoc1 = (ClsPocket)jList[0];

					ClsPocketList kList = new ClsPocketList();

					// Builds up to nn further contours from the first one, all at height pz.z. Sw
					// = 1 reverses their order, and the result is added as one nested group.
					kList = kList.MakePocList(cPoc1,ll,nn,Offset);

					//◇Zｵﾌｾｯﾄ

					kList.SetZ(pz.z);
			
					if(Sw == 1)		kList.Reverse();
					
					iList.Add(kList);
				}
			}
			return iList;
		}

		//◇回転変換用の座標
		public ClsXYZList MakePointP(ClsTool cTool)
		{
			ClsXYZList pList1 = new ClsXYZList();

			foreach (ClsPocket cPoc in this)
			{
				// Each element must be a ClsPocket. Its points from the tool's Pt are shifted
				// through OffsetXZ by the negated Tr and Rr.
				ClsXYZList pList2 = cPoc.MakePointP(cTool.Pt);

				ClsXYZList pList3 = pList2.OffsetXZ(-cTool.Tr,-cTool.Rr);

				pList1.AddList(pList3);
			}
			return pList1;
		}
		//◇回転変換用の座標
		public ClsXYZList  MakePointZ(ClsTool cTool)
		{
			ClsXYZList pList1 = new ClsXYZList();

			foreach (ClsPocket cPoc in this)
			{
				ClsXYZList pList2 = cPoc.MakePointZ(cTool.Pt);

				ClsXYZList pList3 = pList2.OffsetXZ(-cTool.Tr,-cTool.Rr);

				pList1.AddList(pList3);
			}
			return pList1;
		}
		
		/// <summary>
		/// Applies zz to each direct ClsPocket, so nested groups are not handled here.
		/// </summary>
		public void SetZ(double zz)
		{
			foreach (ClsPocket cPoc in this)
			{
				cPoc.SetZ(zz);
			}
		}
	}
}
