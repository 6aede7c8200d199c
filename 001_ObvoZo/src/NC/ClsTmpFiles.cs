/*
 * Turns a chain of line and arc figures, plus marker points lying on them, into comma-separated
 * cutting-path text lines and keeps those lines in temporary files. Each line starts with a tag
 * such as ST10, G01, NCP or ME20 and is followed by a point; for G lines that point is the far end
 * of the move, so a reversed file can be built from each line's predecessor. MakeTmpFiles walks
 * the chain once and splits it into Tmp pieces. MakeMainReverse and the second-cut methods add
 * reversed and second-pass files, and MakeCutFiles, which needs the strListMain left by
 * MakeTmpFiles, writes the final cut. NcTmpOut or NcTmpOut2 then read the listed files back
 * through HfpConvert into a ClsNcList, relying on each reversed list staying index-aligned with
 * its forward list.
 */
using System;
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsSET;

namespace ObvoZo.NC
{

	// ClsTmpFiles の概要の説明です。
	public class ClsTmpFiles
	{
		/// <summary>
		/// Forward main-path pieces written by DivideRptPoint; entry i pairs with RvrtFiles[i] once
		/// MakeMainReverse has run.
		/// </summary>
		public ArrayList TmppFiles = new ArrayList();
		/// <summary>
		/// Reversed copies of TmppFiles in the same order; NcTmpOut2 reads both lists with the same
		/// index, so they must have matching lengths whenever alternating direction or SwBackCut is
		/// used.
		/// </summary>
		public ArrayList RvrtFiles = new ArrayList();
		/// <summary>
		/// Second-cut files from NcOutCtRpt2nd; each path is built with sw2 = 1 and so ends at Sp.
		/// </summary>
		public ArrayList ScndFiles = new ArrayList();
		/// <summary>
		/// Reversed copies of ScndFiles from MakeMain2ndReverse, in the same order.
		/// </summary>
		public ArrayList ScnRFiles = new ArrayList();
		/// <summary>
		/// Final-cut files from MakeCutFiles; NcTmpOut and NcTmpOut2 convert them with start and
		/// end numbers 20 into strListLast.
		/// </summary>
		public ArrayList CutLFiles = new ArrayList();


		/// <summary>
		/// Whole main path from the last MakeTmpFiles call; MakeCutFiles searches it for repeat
		/// joints, so it must be filled first.
		/// </summary>
		public ArrayList strListMain = new ArrayList();
		/// <summary>
		/// Lines of the second-cut path from the last NcOutCtRpt2nd call.
		/// </summary>
		public ArrayList strListScnd = new ArrayList();
		public ArrayList strListLast = new ArrayList();

		/// <summary>
		/// Supplies the points Sp, Op and Dp and the NcDef settings (Offset, Nokosi, Modori) to
		/// every path builder; NcDef.OffsetRvs is set to 1 and back to 0 by the reversing and
		/// final-cut methods.
		/// </summary>
		public ClsNcData NcDat = new ClsNcData();
		/// <summary>
		/// Start and end numbers are set on it with SetHfpStEd before each batch of lines is
		/// converted; HfpConvert reads its StNo and EdNo.
		/// </summary>
		public ClsNcHfp NcHfp = new ClsNcHfp();

		public int NcCutType;

		/// <summary>
		/// Switches read by NcTmpOut and NcTmpOut2 to choose pass count and order: Sw1stCut,
		/// SwDirection, SwModoriLen and SwBackCut.
		/// </summary>
		public ClsNcType NcType = new ClsNcType();

		private string strTmp = "Tmp";
		/// <summary>
		/// strScn and strCte are the name prefixes MakeFile gets for second-cut and final-cut
		/// files.
		/// </summary>
		private string strScn = "Scn";
		private string strCte = "Cte";

		public ClsTmpFiles()
		{

		}
		/// <summary>
		/// Empties only the five path lists; the files stay on disk, so Delete has to run first if
		/// they should be removed.
		/// </summary>
		public void Init()
		{
			TmppFiles.Clear();
			RvrtFiles.Clear();
			ScndFiles.Clear();
			ScnRFiles.Clear();
			CutLFiles.Clear();
		}
		/// <summary>
		/// This and the following Add methods append paths as given with no duplicate check; an
		/// entry that is not a string makes the foreach cast throw InvalidCastException.
		/// </summary>
		public void AddTmpp(ArrayList strList)
		{
			foreach(string strFlnm in strList)
			{
				TmppFiles.Add(strFlnm);
			}
		}
		public void AddRvrt(ArrayList strList)
		{
			foreach(string strFlnm in strList)
			{
				RvrtFiles.Add(strFlnm);
			}
		}
		public void AddScnd(ArrayList strList)
		{
			foreach(string strFlnm in strList)
			{
				ScndFiles.Add(strFlnm);
			}
		}
		public void AddScnR(ArrayList strList)
		{
			foreach(string strFlnm in strList)
			{
				ScnRFiles.Add(strFlnm);
			}
		}
		public void AddCutL(ArrayList strList)
		{
			foreach(string strFlnm in strList)
			{
				CutLFiles.Add(strFlnm);
			}
		}
		/// <summary>
		/// Builds the whole main path, keeps it in strListMain and TmpMain.Tmp, then splits it into
		/// numbered Tmp files. NcTmpRptOut removes every figure it walks from vNcFig and
		/// strListNcOutTmp removes every point it places from vNcPnt, so both caller collections
		/// are consumed.
		/// </summary>
		public ArrayList MakeTmpFiles(int FileNo,
			string strDir,ClsVectorFig vNcFig,ClsVectorFig vNcPnt)
		{
			int no = vNcFig.getNearFig(NcDat.Op);
			object obj = new object();
			obj = vNcFig[no];
			
			// sw1 = 0 keeps NcDef's Nokosi and Modori, and sw2 = 0 lets the path end at the return
			// point instead of Sp.
			strListMain = NcTmpRptOut(0,0,vNcFig,vNcPnt);

			string strMainPart = "TmpMain.Tmp";
			string strFlnm = ClsSystem.MakeDirFlnm(strDir,strMainPart);
			ClsSystem.PutStringData(strFlnm,strListMain);

			// Assignment, not append: earlier TmppFiles entries leave the list, though their files
			// stay on disk.
			TmppFiles = DivideRptPoint(FileNo,strDir,strListMain);
			return TmppFiles;
		}


		/// <summary>
		/// Collapses each repeat-joint block of strListMain into a five-line cut with RptJoint and
		/// GetRptCut, appends the closing cut from NcFinalCutOut and writes everything as one Cte
		/// file added to CutLFiles. If strListMain holds no ME20/MS21 block, only the final cut is
		/// written.
		/// </summary>
		public ArrayList MakeCutFiles(int FileNo,string strDir,ClsVectorFig vNcFig,ClsVectorFig vNcPnt)
		{
			ArrayList LastArray= new ArrayList();
			// The figure nearest Op becomes the start object handed to NcFinalCutOut.
			int no = vNcFig.getNearFig(NcDat.Op);
			object obj = new object();
			obj = vNcFig[no];

			// One TmpRpt file per joint block, numbered upward from FileNo.
			ArrayList RptFlnm = RptJoint(FileNo,strDir,strListMain);
			ArrayList cutfiles = new ArrayList();
			ArrayList nckArray = new ArrayList();

			int ct = RptFlnm.Count;


			foreach(string str0 in RptFlnm)
			{
				cutfiles = GetRptCut(str0);

				foreach(string str1 in cutfiles)
				{
					nckArray.Add(str1);
				}
			}

			cutfiles = NcFinalCutOut(obj,vNcPnt);
			foreach(string str in cutfiles)
			{
				nckArray.Add(str);
			}
			
			// jj is fixed at 0, so one call writes Cte{FileNo:000}_000.Tmp and another call with
			// the same FileNo reuses that name.
			strTmp = MakeFile(strCte,strDir,nckArray,FileNo,0);
			CutLFiles.Add(strTmp);
			LastArray.Add(strTmp);

			return LastArray;
		}

		/// <summary>
		/// Builds a second-cut path with Nokosi and Modori zeroed (sw1 = 1) that ends at Sp (sw2 =
		/// 1), writes it whole as one Scn file and returns its lines; unlike MakeTmpFiles it is not
		/// split at MS20.
		/// </summary>
		public ArrayList NcOutCtRpt2nd(int FileNo,string strDir,ClsVectorFig vNcFig,ClsVectorFig vNcPnt)
		{
			ArrayList listDat = new ArrayList();
			int no = vNcFig.getNearFig(NcDat.Op);
			object obj = new object();
			obj = vNcFig[no];

			ClsVectorFig vecNcp = vNcPnt.RemoveRetPoint();
			strListScnd = NcTmpRptOut(1,1,vNcFig,vecNcp);
			
			string flnm = MakeFile(strScn,strDir,strListScnd,FileNo,0);
			ScndFiles.Add(flnm);

			return strListScnd;
		}
		/// <summary>
		/// Writes a reversed copy next to each Tmp file by swapping the .Tmp extension for .Rvt,
		/// e.g. Tmp005_001.Tmp gives Tmp005_001.Rvt. A second call appends another set to RvrtFiles
		/// and breaks the index pairing NcTmpOut2 uses.
		/// </summary>
		public void MakeMainReverse()
		{
			ArrayList retList = new ArrayList();
			foreach(string strTmpPath in TmppFiles)
			{
				string strPath = strTmpPath.Replace(".Tmp",".Rvt");
				NcTmpRptReturnOut(strTmpPath,strPath);
				RvrtFiles.Add(strPath);
			}
		}
		/// <summary>
		/// Same as MakeMainReverse, for ScndFiles into ScnRFiles.
		/// </summary>
		public void MakeMain2ndReverse()
		{
			ArrayList retList = new ArrayList();
			foreach(string strTmpPath in ScndFiles)
			{
				string strPath = strTmpPath.Replace(".Tmp",".Rvt");
				NcTmpRptReturnOut(strTmpPath,strPath);
				ScnRFiles.Add(strPath);
			}
		}

		/// <summary>
		/// Concatenates ct passes alternating between strTmps[0] and strTmps[1], each converted
		/// through HfpConvert. Pass 0 starts with StNo and later passes with 50; every pass ends
		/// with 30 except the last, which ends with 10. For ct = 3: file 0 (StNo, 30), file 1 (50,
		/// 30), file 0 (50, 10). Two entries are needed once ct is 2 or more.
		/// </summary>
		public ArrayList NcTmp2DRpt1Main(int StNo,int ct,ArrayList strTmps)
		{
		
			ArrayList dList = new ArrayList();
			ArrayList strList = new ArrayList();
			int i1,i2;
			int No;
			int StNumber=0,EdNumber=0;
			for(i1=0;i1<ct;i1++)
			{
				// No picks the file and is also the first argument to SetHfpStEd.
				No = i1 & 1;
				StNumber = StNo;
				if(i1>0)
					StNumber = 50;

				EdNumber = 30;
				if(i1 == ct-1)
					EdNumber = 10;

				
		
				NcHfp.SetHfpStEd(No,StNumber,EdNumber);

				strList = NcTmpList((string)strTmps[No],0);
				for(i2=0;i2<strList.Count;i2++)
					dList.Add(strList[i2]);

			}


			return dList;
		}

		/// <summary>
		/// Reads the file and converts each line with the NcHfp numbers set at that moment; StChk
		/// is not read.
		/// </summary>
		private ArrayList NcTmpList(string strTmp,int StChk)
		{
			ArrayList fList = new ArrayList();
			fList = ClsSystem.GetStringData(strTmp);

			ArrayList gList = new ArrayList();
			for(int i1=0;i1<fList.Count;i1++)
			{
				string strData = (string)fList[i1];
				string s1 = HfpConvert(NcHfp,strData);
				gList.Add(s1);
			
			}
			return gList;
		}

		/// <summary>
		/// Uppercases the line, asks CNcHfp which placeholder tag it holds and swaps that tag for
		/// the text GetHfpData returns for the code plus an offset: NcHfp.StNo for ST tags,
		/// NcHfp.EdNo for ED tags. Example: code 110 with EdNo 30 looks up 140 and replaces ED10.
		/// The offset comes from this object's NcHfp; every call here passes NcHfp, so both agree.
		/// Other codes return the uppercased line.
		/// </summary>
		public string HfpConvert(ClsNcHfp CNcHfp,string strData)
		{
			string s1 = strData.ToUpper();
			int sw = CNcHfp.ChkNcHfpData(0,0,s1);
			
			if(sw == 10)
			{
					string s10 = CNcHfp.GetHfpData(10+NcHfp.StNo);
					s1 = s1.Replace("ST10",s10);
			}

			if(sw == 11)
			{
					string s11 = CNcHfp.GetHfpData(11+NcHfp.StNo);
					s1 = s1.Replace("ST11",s11);
			}

			if(sw == 110)
			{
					string s10 = CNcHfp.GetHfpData(110+NcHfp.EdNo);
					s1 = s1.Replace("ED10",s10);
			}

			if(sw == 111)
			{
					string s11 = CNcHfp.GetHfpData(111+NcHfp.EdNo);
					s1 = s1.Replace("ED11",s11);
			}


			return s1;
		}

		/// <summary>
		/// Writes InFileName's lines in reverse order so the path runs backwards; each reversed
		/// line goes to the point of the line before it, because that is where the tool stood
		/// before the original move.
		/// </summary>
		private int NcTmpRptReturnOut(string InFileName,string OutFileName)
		{
			ArrayList rArray = new ArrayList();
			rArray = ClsSystem.GetStringData(InFileName);

			// While OffsetRvs is 1, NcTmpOutMes writes the other side number for the rebuilt tags.
			this.NcDat.NcDef.OffsetRvs = 1;

			ArrayList kArray = new ArrayList();
			kArray = rArray;

			ArrayList gArray = new ArrayList();
			int ct = kArray.Count;
			
			
			
			
			for(int i1=ct-1;i1>=0;i1--)
			{
				
				// At i1 = 0 there is no earlier line, so the first line is paired with itself and
				// becomes an end tag at its own point.
				int j1 = i1 - 1;
				if(j1 < 0) j1 = 0;

				string s1 = (string)kArray[i1];
				string s2 = (string)kArray[j1];

				string s3 = "";
				
			
				ClsXYZ pn = new ClsXYZ();
				pn.Load(0,s2);

				s3 = NcReturnConvert(s1,pn);
				gArray.Add(s3);
	
				// A marker line before s1 is copied unchanged right after s1's reversed move, then
				// skipped by the extra decrement, so it stays between the same two moves: A, NCP,
				// B becomes B', NCP, A', with B' ending at the NCP point.
				if(s2.StartsWith("NCP2"))
				{
					gArray.Add(s2);
					i1--;
				}
				else if(s2.StartsWith("NCP"))
				{
					gArray.Add(s2);
					i1--;
				}
				else if(s2.StartsWith("NCTP"))
				{
					gArray.Add(s2);
					i1--;
				}
			}

			
			
	// Set back to 0 whatever its value was on entry.
	this.NcDat.NcDef.OffsetRvs = 0;
			ClsSystem.PutStringData(OutFileName,gArray);
			
			return 0;
		}
		
		/// <summary>
		/// Rebuilds one line for the reversed path with pn as its point. Start and end tags swap
		/// pairwise (ST10 and ED11, ST11 and ED10, MS10 and ME11, MS11 and ME10, and the 2x repeat
		/// tags likewise), keeping field 4; MS10 and MS20 keep their own point P1. A tag not listed
		/// gives an empty string.
		/// </summary>
		public string NcReturnConvert(string str,ClsXYZ pn)
		{
			string strCode = "";
			string str1 = "";
			
			ClsXYZ P1 = new ClsXYZ();
			ClsXYZ P2 = new ClsXYZ();

			double Th1=0,Th2=0,rr=0;

			P1.Load(0,str);
			
			if(str.StartsWith("ED11"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ST10",str1,pn);
			}
			else if(str.StartsWith("ED10"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ST11",str1,pn);
			}
			else if(str.StartsWith("ST11"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ED10",str1,pn);
			}
			else if(str.StartsWith("ST10"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ED11",str1,pn);
			}
			else if(str.StartsWith("ME10"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("MS11",str1,pn);
			}
			else if(str.StartsWith("ME11"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("MS10",str1,pn);
			}
			else if(str.StartsWith("MS10"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ME11",str1,P1);
			}
			else if(str.StartsWith("MS11"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ME10",str1,pn);
			}

			else if(str.StartsWith("ME20"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("MS21",str1,pn);
			}
			else if(str.StartsWith("ME21"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("MS20",str1,pn);
			}
			else if(str.StartsWith("MS20"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ME21",str1,P1);
			}
			else if(str.StartsWith("MS21"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = NcTmpOutMes("ME20",str1,pn);
			}
			else if(str.StartsWith("NCP2"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = str+","+str1;
			}
			else if(str.StartsWith("NCP"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = str+","+str1;
			}
			else if(str.StartsWith("NCTP"))
			{
				str1 = ClsValue.GetStrCommaPos(str,4);
				strCode = str+","+str1;
			}

			else if(str.StartsWith("G01"))
			{
				Th1 = ClsValue.GetDoubleCommaPos(str,4);
				Th2 = ClsValue.GetDoubleCommaPos(str,5);
				
				str1 = Th1.ToString()+","+Th2.ToString();
				strCode = "G01, "+pn.toString()+","+str1;
			}
			else if(str.StartsWith("G02"))
			{
				// Load(1, ...) takes the second point on the line, the arc centre; reversing swaps
				// G02 (clockwise) and G03 (counter-clockwise) and keeps the centre and the field 7
				// value.
				P2.Load(1,str);

				string str2 = ClsValue.GetStrCommaPos(str,7);
				rr = ClsValue.StrToDouble(str2);
				strCode = "G03, "
					+pn.toString()+","
					+P2.toString()+","
					+rr.ToString();
			}
			else if(str.StartsWith("G03"))
			{
				P2.Load(1,str);

				string str2 = ClsValue.GetStrCommaPos(str,7);
				rr = ClsValue.StrToDouble(str2);
				strCode = "G02, "
					+pn.toString()+","
					+P2.toString()+","
					+rr.ToString();
			}
			
			return strCode;
		}

		/// <summary>
		/// Replaces one joint block from RptJoint with five lines: ST10 at the ME20 point, ST11 at
		/// the move's end, the move redone from the MS21 point, then ED10 and ED11 at the MS20
		/// point. Each line ends with m21, field 5 of the last joint line read, i.e. the side
		/// number NcTmpOutMes writes after the text field at 4. Without an MS20 line Pp1 stays a
		/// new ClsXYZ; without a G line an empty line is added.
		/// </summary>
		public ArrayList GetRptCut(string flnm)
		{
			ArrayList pList = ClsSystem.GetStringData(flnm);
			ArrayList pRetList = new ArrayList();


			
			ClsXYZ sp1 = new ClsXYZ();
			ClsXYZ Cp3 = new ClsXYZ();
			ClsXYZ Ep2 = new ClsXYZ();
			ClsXYZ Cp2 = new ClsXYZ();
			ClsXYZ Pp1 = new ClsXYZ();

			int m = 0;
			int m21 = 0;

			double t1=0,x1=0,y1=0;

	
			
			// Later lines with the same tag overwrite earlier values; a block from RptJoint holds
			// one move and one set of joint lines.
			foreach(string str in pList)
			{
				if(str.StartsWith("G01"))
				{
					m = 1;
					sp1.Load(0,str);
					x1 = ClsValue.GetDoubleCommaPos(str,4);
					y1 = ClsValue.GetDoubleCommaPos(str,5);
				}
				
				if(str.StartsWith("G02"))
				{
					m = 2;
					sp1.Load(0,str);
					Cp2.Load(1,str);

					// Field 7 is the value NcReturnConvert reads as the radius; 8 and 9 follow it.
					t1 = ClsValue.GetDoubleCommaPos(str,7);
					x1 = ClsValue.GetDoubleCommaPos(str,8);
					y1 = ClsValue.GetDoubleCommaPos(str,9);
				}

				if(str.StartsWith("G03"))
				{
					m = 3;
					sp1.Load(0,str);
					Cp2.Load(1,str);

					t1 = ClsValue.GetDoubleCommaPos(str,7);
					x1 = ClsValue.GetDoubleCommaPos(str,8);
					y1 = ClsValue.GetDoubleCommaPos(str,9);
				}
				
				if(str.StartsWith("ME20"))
				{
					m21 = ClsValue.GetIntCommaPos(str,5);
					Ep2.Load(0,str);
				}

				if(str.StartsWith("MS21"))
				{
					m21 = ClsValue.GetIntCommaPos(str,5);
					Cp3.Load(0,str);
				}

				if(str.StartsWith("MS20"))
				{
					m21 = ClsValue.GetIntCommaPos(str,5);
					Pp1.Load(0,str);
				}
			}

			// The input list is reused for the output.
			pList.Clear();
			pList.Add("ST10,"+Ep2.toString()+",,"+m21.ToString());
			pList.Add("ST11,"+sp1.toString()+",,"+m21.ToString());

			string strLine = "";
			if(m == 1)
			{
				strLine = "G01,"
					+Cp3.toString()
					+","+x1.ToString()
					+","+y1.ToString();	
			}
			if(m == 2)
			{
				strLine = "G02,"
					+Cp3.toString()
					+","+Cp2.toString()
					+","+t1.ToString()
					+",";
				strLine = strLine + x1.ToString() +","+ y1.ToString();	
			}
			if(m == 3)
			{
				strLine = "G03,"
					+Cp3.toString()
					+","+Cp2.toString()
					+","+t1.ToString()
					+",";
				strLine = strLine + x1.ToString() +","+ y1.ToString();	
			}

			
			pList.Add(strLine);
			pList.Add("ED10,"+Pp1.toString()+",,"+m21.ToString());
			pList.Add("ED11,"+Pp1.toString()+",,"+m21.ToString());

			return pList;
		}
		/// <summary>
		/// Walks a chain of figures starting at the one nearest Op. After ST10 at Sp and ST11 at Op
		/// it writes the start figure, then repeatedly takes the figure with an edge at the current
		/// point pp, removes it from VecTmp, writes it and moves pp to its end. If the walk ends on
		/// an edge of the start figure, the rest of that figure is cut up to its crossing at
		/// Nokosi.
		/// </summary>
		public ArrayList NcTmpRptOut(int sw1,int sw2,ClsVectorFig VecTmp,ClsVectorFig VecNcp)
		{
			ClsCrossPoint pcp1 = new ClsCrossPoint();
			ArrayList d_List = new ArrayList();
			ArrayList f_List = new ArrayList();

			// Changes for sw1 = 1 go to nd1, not NcDat.NcDef; nd1 then supplies Nokosi, Modori and
			// Offset for the closing piece.
			ClsNcDef nd1 = new ClsNcDef();
			nd1.Set(this.NcDat.NcDef);

			if(sw1 == 1)
			{
				nd1.Nokosi = 0;
				nd1.Modori = 0;
			}

			int no = VecTmp.getNearFig(NcDat.Op);
			object ST_Obj = new object();
			ST_Obj = VecTmp[no];

			d_List.Add(NcTmpOutMes("ST10","",NcDat.Sp));
			d_List.Add(NcTmpOutMes("ST11","",NcDat.Op));

			
			// After the start figure the walk continues from Dp, not from Obj1's end.
			object Obj1 = ClsFig.GetStartObj(ST_Obj,NcDat.Op,NcDat.Dp,NcDat.NcDef.Offset);	
			f_List = strListNcOutTmp(Obj1,NcDat.Op,VecNcp);
			ClsFig.ListAdd(d_List,f_List);

			// Removing the start figure keeps getSearchEdgeFig from finding it again.
			VecTmp.RemoveAt(no);
			
			ClsXYZ pp = new ClsXYZ();
			pp.Set(NcDat.Dp);

			object pObj = new object();
			
			no = 0;
			while(no != -1)
			{
				// Stops when no remaining figure has an edge at pp (-1).
				no = VecTmp.getSearchEdgeFig(pp);
				if(no != -1)
				{
					pObj = VecTmp[no];
					VecTmp.RemoveAt(no);

					f_List = strListNcOutTmp(pObj,pp,VecNcp);
					
					ClsFig.ListAdd(d_List,f_List);
					// The first point of the last line written is the far end of its move, so pp
					// follows the path.
					string s1 = (string)f_List[f_List.Count-1];
					pp.Load(0,s1);
				}
			}

			ClsFig clsfig1 = new ClsFig();

			// chkEdge returns 0 when pp is not on an edge of the start figure; then no closing
			// piece is cut and Rv1 stays at Op.
			int st_num = ClsFig.chkEdge(ST_Obj,pp);

			ClsXYZ Rv1 = new ClsXYZ();
			Rv1 = new ClsXYZ(NcDat.Op);
			if(st_num > 0)
			{
				object StTmpP = new object();
				if(ST_Obj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine StLine = new ClsLine();
					StLine.Set((ClsLine)ST_Obj);
					if(st_num == 1)
						StLine.Ep = NcDat.Op;

					if(st_num == 2)
						StLine.Sp = NcDat.Op;

					// When GetCrsOnLine finds a point (cf = 1) the piece is shortened to it and it
					// becomes the return point; otherwise Rv1 stays at Op.
					pcp1 = StLine.GetCrsOnLine(NcDat.Op,nd1.Nokosi);
					if(pcp1.cf == 1)
					{
						Rv1 = pcp1.pa;

						if(st_num == 1)
							StLine.Ep = pcp1.pa;
						if(st_num == 2)
							StLine.Sp = pcp1.pa;
					}
					StTmpP = StLine;
				}
				else if(ST_Obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc StArc = new ClsArc();
					StArc.Set((ClsArc)ST_Obj);
					if(st_num == 1)
						StArc.Ep = NcDat.Op;

					if(st_num == 2)
						StArc.Sp = NcDat.Op;

					pcp1 = StArc.GetCrsOnLine(NcDat.Op,nd1.Nokosi);
					if(pcp1.cf == 1)
					{
						Rv1 = pcp1.pa;

						if(st_num == 1)
							StArc.Ep = pcp1.pa;
						if(st_num == 2)
							StArc.Sp = pcp1.pa;
					}
					StTmpP = StArc;
				}
				
				object EdObj = new object();
				EdObj = ClsFig.GetEndObj(StTmpP,pp,Rv1,nd1.Offset);
				f_List = strListNcOutTmp(EdObj,pp,VecNcp);
				ClsFig.ListAdd(d_List,f_List);

			
				// Moves Rv1 Modori along the unit vector from Op to Sp; e.g. Op (0,0), Sp (10,0),
				// Modori 2 gives v1 (2,0), so Rv1 shifts 2 toward Sp.
				ClsXYZ v1 = new ClsXYZ();
				v1.Set(NcDat.Sp);
				v1.minus(NcDat.Op);
				v1.normal();
				v1.Multiple(nd1.Modori);

				Rv1.plus(v1);
			}

			// sw2 = 1 ends the path at Sp itself.
			if(sw2 == 1)
			{
				Rv1.Set(NcDat.Sp);
			}
			// These tags carry a trailing space; the StartsWith checks in this class still match
			// ED10 and ED11.
			d_List.Add(NcTmpOutMes("ED10 ","",Rv1));
			d_List.Add(NcTmpOutMes("ED11 ","",NcDat.Sp));

			return d_List;
		}
		/// <summary>
		/// Copies each repeat-joint block of strList, from the line before ME20 through the next
		/// MS21, into its own file and returns the paths. Names are TmpRpt + no + .Tmp without zero
		/// padding, e.g. no = 3 gives TmpRpt3.Tmp. Lines between blocks are dropped. From
		/// NcTmpRptOut the first lines are ST10 and ST11, so an ME20 line has a line before it.
		/// </summary>
		public ArrayList RptJoint(int no,string strDir,ArrayList strList)
		{
			ArrayList dList = new ArrayList();
			
			
			int ct = strList.Count;
			
			ArrayList aList = new ArrayList();
			int st = 0;
			for(int i1=0;i1<ct;i1++)
			{
				string str0 = (string)strList[i1];
				if(str0.StartsWith("ME20"))
				{
					st = 1;
					
					int i2 = i1-1;
					string s1 = (string)strList[i2];	
					aList.Add(s1);
				}
				// Tested after the ME20 check and before the MS21 check, so both the ME20 and the
				// MS21 line belong to the block.
				if(st == 1)
				{
					aList.Add(str0);
				}
				if(str0.StartsWith("MS21"))
				{
					st = 0;
					// aList is cleared after writing so it can collect the next block.
					if(aList.Count > 0)
					{
						string strm1 = "TmpRpt"+no.ToString()+".Tmp";
						string flnm = ClsSystem.MakeDirFlnm(strDir,strm1);
						dList.Add(flnm);
						ClsSystem.PutStringData(flnm,aList);
						aList.Clear();

						no++;
					}
				}
			}

			return dList;
		}
		/// <summary>
		/// Splits strList into MakeFile files Tmp{no:000}_{jj:000}, each later one beginning at an
		/// MS20 line. Example: ST10, ST11, G01, ME20, ME21, MS20, MS21, G01, ED10, ED11 gives _000
		/// with the first five lines and _001 with the rest. An empty list gives no files; a list
		/// without MS20 gives one.
		/// </summary>
		public ArrayList DivideRptPoint(int no,string strDir,ArrayList strList)
		{
			string str2;
			ArrayList returnList = new ArrayList();
			int ct = strList.Count;

			ArrayList fList = new ArrayList();
			int jj = 0;
			foreach (string str1 in strList) 
			{
				if (str1.StartsWith("MS20")) 
				{
					// An MS20 at the very start does not write an empty file.
					if(fList.Count>0)
					{
						str2 = MakeFile("Tmp",strDir,fList,no,jj);
						fList.Clear();
						returnList.Add(str2);
						jj++;
					}
				}
				string str = str1;
				fList.Add(str);
			}

			if(fList.Count>0)
			{
				str2 = MakeFile("Tmp",strDir,fList,no,jj);
				returnList.Add(str2);
				fList.Clear();
			}
			
			return returnList;
		}

		/// <summary>
		/// Builds the last cut: ST10 at Sp, ST11 at Op, one move over the part of StartObj from Op
		/// to its crossing at Nokosi, then ED10 at that crossing shifted Modori toward Sp and ED11
		/// at Sp. No marker points are placed, NcDef's own Nokosi and Modori are used, and
		/// OffsetRvs = 1 makes every tag carry the other side number.
		/// </summary>
		public ArrayList NcFinalCutOut(object StartObj,ClsVectorFig VecNcp)
		{
			ClsCrossPoint pcp1 = new ClsCrossPoint();
			ArrayList d_List = new ArrayList();

			
			this.NcDat.NcDef.OffsetRvs = 1;

			string s1 = "ST10,"+NcDat.Sp.toString();
			
			d_List.Add(NcTmpOutMes("ST10","",NcDat.Sp));
			d_List.Add(NcTmpOutMes("ST11","",NcDat.Op));

			ClsFig clsfig1 = new ClsFig();

			// The edge is checked at Dp, not at the end of a walk.
			int st_num = ClsFig.chkEdge(StartObj,NcDat.Dp);

			ClsXYZ Rv1 = new ClsXYZ(NcDat.Op);
			object StTmpP = new object();
			if(StartObj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine StLine = new ClsLine();
				StLine.Set((ClsLine)StartObj);
				if(st_num == 1)
					StLine.Sp = NcDat.Op;

				if(st_num == 2)
					StLine.Ep = NcDat.Op;

				pcp1 = StLine.GetCrsOnLine(NcDat.Op,NcDat.NcDef.Nokosi);
				if(pcp1.cf == 1)
				{
					Rv1 = pcp1.pa;

					if(st_num == 1)
						StLine.Ep = pcp1.pa;
					if(st_num == 2)
						StLine.Sp = pcp1.pa;
				}
				StTmpP = StLine;
			}
			if(StartObj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc StArc = new ClsArc();
				StArc.Set((ClsArc)StartObj);
				if(st_num == 1)
					StArc.Sp = NcDat.Op;

				if(st_num == 2)
					StArc.Ep = NcDat.Op;

				pcp1 = StArc.GetCrsOnLine(NcDat.Op,NcDat.NcDef.Nokosi);
				if(pcp1.cf == 1)
				{
					Rv1 = pcp1.pa;

					if(st_num == 1)
						StArc.Ep = pcp1.pa;
					if(st_num == 2)
						StArc.Sp = pcp1.pa;
				}

				StTmpP = StArc;
			}
			
			object EdObj = new object();
			// The move is written from Op.
			EdObj = ClsFig.GetEndObj(StTmpP,NcDat.Op,Rv1,NcDat.NcDef.Offset);
			d_List.Add(NcTmpOutSub(EdObj,NcDat.Op));
		
			ClsXYZ Rv2 = new ClsXYZ(NcDat.Op);
			ClsXYZ v1 = new ClsXYZ();
			v1.Set(NcDat.Sp);
			v1.minus(Rv2);
			v1.normal();
			v1.Multiple(NcDat.NcDef.Modori);

			Rv1.plus(v1);

			d_List.Add(NcTmpOutMes("ED10 ","",Rv1));
			d_List.Add(NcTmpOutMes("ED11 ","",NcDat.Sp));

			this.NcDat.NcDef.OffsetRvs = 0;

			return d_List;
		}
		
		/// <summary>
		/// Writes the moves over one figure starting at pp, split at the marker points on it; the
		/// points are taken out of vecNcp and sorted from pp. NCP, NCP2 and NCTP points end a move
		/// and add a marker line. Micro joints (ME1x/MS1x) and repeat joints (ME2x/MS2x) stop at
		/// pcp.pa, resume at pcp.pb and add tag lines offset Modori to the side.
		/// </summary>
		public ArrayList strListNcOutTmp(object obj,ClsXYZ pp,ClsVectorFig vecNcp)
		{
			ClsVectorFig sortList = new ClsVectorFig();

			sortList = GetNcPointOnLineList(obj,vecNcp);
			
			ArrayList dataList = new ArrayList();
			string data = "";

			int sw = ClsFig.chkEdge(obj,pp);

			int ct = sortList.Count;
			int no = 0;
			if(obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine LineDat = (ClsLine)obj;

				sortList = LineDat.SortPoint(pp,sortList);

				// ed tells which end pp is; for ed = 2 Sp and Ep are swapped so the loop always
				// runs away from pp.
				int ed = LineDat.searchEdge(pp,ClsCrossPoint.EPSS);
				ClsXYZ Sp = new ClsXYZ();
				ClsXYZ Ep = new ClsXYZ();
				if(ed==1)
				{
					Sp = LineDat.Sp;
					Ep = LineDat.Ep;
				}
				else if(ed==2)
				{
					Sp = LineDat.Ep;
					Ep = LineDat.Sp;
				}

				ClsLine SetLine = new ClsLine();
				SetLine.Set(LineDat);
				
				ct = sortList.Count;
				for(no=0;no<ct;no++)
				{
					ClsPoint p1 = (ClsPoint)sortList[no];

					// Zero distance means the marker is where the tool already is; it is skipped
					// with no marker line.
					if(p1.tp == ClsPoint.NCPoint)
					{
						SetLine.Set(Sp,p1.Sp);
						if(Sp.Distance2D(p1.Sp) > 0)
						{
							data = NcTmpOutSub(SetLine,Sp);
							
							dataList.Add(data);
							data = NcTmpOutMes("NCP",p1.NcStr,p1.Sp);
							dataList.Add(data);
							Sp = p1.Sp;
						}
					}
					else if(p1.tp == ClsPoint.NCPoint2)
					{
						SetLine.Set(Sp,p1.Sp);
						if(Sp.Distance2D(p1.Sp) > 0)
						{
							data = NcTmpOutSub(SetLine,Sp);
							
							dataList.Add(data);
							data = NcTmpOutMes("NCP2",p1.NcStr,p1.Sp);
							dataList.Add(data);
							Sp = p1.Sp;
						}
					}
					else if(p1.tp == ClsPoint.NCTaper)
					{
						SetLine.Set(Sp,p1.Sp);
						if(Sp.Distance2D(p1.Sp) > 0)
						{
							data = NcTmpOutSub(SetLine,Sp);
							
							dataList.Add(data);
							data = NcTmpOutMes("NCTP",p1.NcStr,p1.Sp);
							dataList.Add(data);
							Sp = p1.Sp;
						}
					}

					else if(p1.tp == ClsPoint.NCMicroJoint)
					{
						SetLine.Set(Sp,p1.Sp);

						// Half of the point's own Nokosi is passed, e.g. Nokosi 2 passes 1.
						ClsCrossPoint pcp = SetLine.GetMicroJointPoint(p1.Sp,p1.Nokosi*0.5);

						ClsLine line = new ClsLine(Sp,pcp.pa);

						// th is the move direction turned a quarter turn to the side chosen by
						// Offset, so p1Point lies Modori beside the gap ends.
						double th = Sp.aTan3(pcp.pa);
						
						if(NcDat.NcDef.Offset == 1)
							th = th + Math.PI/2;
						else
							th = th - Math.PI/2;
						ClsCrossPoint p1Point = new ClsCrossPoint();
						p1Point.pa = pcp.pa.polarToRect(p1.Modori,th);
						p1Point.pb = pcp.pb.polarToRect(p1.Modori,th);

						data = NcTmpOutSub(line,Sp);
						dataList.Add(data);

						data = NcTmpOutMes("ME10","",p1Point.pa);
						dataList.Add(data);
						// With Nokosi 0 only ME10 and MS11 are written.
						if(p1.Nokosi > 0)
						{
							data = NcTmpOutMes("ME11","",p1Point.pa);
							dataList.Add(data);
							data = NcTmpOutMes("MS10","",p1Point.pb);
							dataList.Add(data);							
						}
						data = NcTmpOutMes("MS11","",pcp.pb);
						dataList.Add(data);
							
						// Cutting resumes from the far end of the gap.
						Sp = pcp.pb;
					}
					else if(p1.tp == ClsPoint.NCRepeat)
					{
						SetLine.Set(Sp,p1.Sp);

						ClsCrossPoint pcp = SetLine.GetMicroJointPoint(p1.Sp,p1.Nokosi*0.5);

						ClsLine line = new ClsLine(Sp,pcp.pa);

						double th = Sp.aTan3(pcp.pa);
						
						if(NcDat.NcDef.Offset == 1)
							th = th + Math.PI/2;
						else
							th = th - Math.PI/2;
						ClsCrossPoint p1Point = new ClsCrossPoint();
						p1Point.pa = pcp.pa.polarToRect(p1.Modori,th);
						p1Point.pb = pcp.pb.polarToRect(p1.Modori,th);

						data = NcTmpOutSub(line,Sp);
						dataList.Add(data);

						data = NcTmpOutMes("ME20","",p1Point.pa);
						dataList.Add(data);
						if(p1.Nokosi > 0)
						{
							data = NcTmpOutMes("ME21","",p1Point.pa);
							dataList.Add(data);
							data = NcTmpOutMes("MS20","",p1Point.pb);
							dataList.Add(data);							
						}
						data = NcTmpOutMes("MS21","",pcp.pb);
						dataList.Add(data);
							
						Sp = pcp.pb;
					}
				}
				// The last move runs from the last marker or gap to the far end.
				SetLine.Set(Sp,Ep);
				data = NcTmpOutSub(SetLine,Sp);
				dataList.Add(data);
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsPoint p1 = new ClsPoint();
				ClsArc ArcDat = (ClsArc)obj;
				
				sortList = ArcDat.SortPoint(pp,sortList);
				ct = sortList.Count;
				
				int ed = ArcDat.searchEdge(pp,ClsCrossPoint.EPSS);
				// Its Sp or Ep is moved as markers are passed while ArcDat keeps the full arc; if
				// pp is at neither end, the arc writes no lines.
				ClsArc SetArc = new ClsArc(ArcDat);

				// ed 1 walks the sorted points forward from Sp; ed 2 walks them backward from Ep.
				if(ed == 1)
				{
					for(no=0;no<ct;no++)
					{
						p1 = (ClsPoint)sortList[no];

						if(p1.tp == ClsPoint.NCPoint)
						{
							if(SetArc.Sp.Distance2D(p1.Sp) > 0)
							{
								SetArc.Ep = p1.Sp;
								data = NcTmpOutSub(SetArc,SetArc.Sp);
								dataList.Add(data);
								data = NcTmpOutMes("NCP",p1.NcStr,p1.Sp);
								dataList.Add(data);
								SetArc.Sp = p1.Sp;
							}
						}
						if(p1.tp == ClsPoint.NCPoint2)
						{
							if(SetArc.Sp.Distance2D(p1.Sp) > 0)
							{
								SetArc.Ep = p1.Sp;
								data = NcTmpOutSub(SetArc,SetArc.Sp);
								dataList.Add(data);
								data = NcTmpOutMes("NCP2",p1.NcStr,p1.Sp);
								dataList.Add(data);
								SetArc.Sp = p1.Sp;
							}
						}
						if(p1.tp == ClsPoint.NCTaper)
						{
							if(SetArc.Sp.Distance2D(p1.Sp) > 0)
							{
								SetArc.Ep = p1.Sp;
								data = NcTmpOutSub(SetArc,SetArc.Sp);
								dataList.Add(data);
								data = NcTmpOutMes("NCTP",p1.NcStr,p1.Sp);
								dataList.Add(data);
								SetArc.Sp = p1.Sp;
							}
						}

						// A repeat joint is cut as a micro joint, tagged ME2x/MS2x instead of ME1x/MS1x.
						if(p1.tp == ClsPoint.NCMicroJoint || p1.tp == ClsPoint.NCRepeat)
						{
							string jt = (p1.tp == ClsPoint.NCRepeat) ? "2" : "1";
							if(SetArc.Sp.Distance2D(p1.Sp) > 0)
							{
								SetArc.Ep = p1.Sp;
								ClsCrossPoint pcp = SetArc.GetMicroJointPoint(p1.Sp,p1.Nokosi*0.5);
								
								// th runs along the radius through the point, turned half a turn
								// when Offset is 1.
								double th = SetArc.Cp.aTan3(p1.Sp);
								if(NcDat.NcDef.Offset == 1)
									th = th + Math.PI;

								ClsCrossPoint p1Point = new ClsCrossPoint();
								p1Point.pa = pcp.pa.polarToRect(p1.Modori,th);
								p1Point.pb = pcp.pb.polarToRect(p1.Modori,th);

								// The arc stops at the near gap end before the joint lines.
								SetArc.Ep = pcp.pa;
								data = NcTmpOutSub(SetArc,SetArc.Sp);
								dataList.Add(data);

								data = NcTmpOutMes("ME"+jt+"0","",p1Point.pa);
								dataList.Add(data);
								if(p1.Nokosi > 0)
								{
									data = NcTmpOutMes("ME"+jt+"1","",p1Point.pa);
									dataList.Add(data);
									data = NcTmpOutMes("MS"+jt+"0","",p1Point.pb);
									dataList.Add(data);
								}
								data = NcTmpOutMes("MS"+jt+"1","",pcp.pb);
								dataList.Add(data);
							
								SetArc.Sp = pcp.pb;
							}
						}
						
					}
					
					SetArc.Ep = ArcDat.Ep;
					
					data = NcTmpOutSub(SetArc,SetArc.Sp);
					dataList.Add(data);
				}
				else if(ed == 2)
				{
					// Each piece is written from SetArc.Ep toward the marker, the reverse of the
					// ed = 1 branch.
					for(no=ct-1;no>=0;no--)
					{
						p1 = (ClsPoint)sortList[no];
						
						if(p1.tp == ClsPoint.NCPoint)
						{
							SetArc.Sp = p1.Sp;
							if(SetArc.Ep.Distance2D(p1.Sp) > 0)
							{
								data = NcTmpOutSub(SetArc,SetArc.Ep);
								dataList.Add(data);
								data = NcTmpOutMes("NCP",p1.NcStr,p1.Sp);
								dataList.Add(data);
								SetArc.Ep = p1.Sp;
							}
						}
						if(p1.tp == ClsPoint.NCPoint2)
						{
							SetArc.Sp = p1.Sp;
							if(SetArc.Ep.Distance2D(p1.Sp) > 0)
							{
								data = NcTmpOutSub(SetArc,SetArc.Ep);
								dataList.Add(data);
								data = NcTmpOutMes("NCP2",p1.NcStr,p1.Sp);
								dataList.Add(data);
								SetArc.Ep = p1.Sp;
							}
						}
						if(p1.tp == ClsPoint.NCTaper)
						{
							SetArc.Sp = p1.Sp;
							if(SetArc.Ep.Distance2D(p1.Sp) > 0)
							{
								data = NcTmpOutSub(SetArc,SetArc.Ep);
								dataList.Add(data);
								data = NcTmpOutMes("NCTP",p1.NcStr,p1.Sp);
								dataList.Add(data);
								SetArc.Ep = p1.Sp;
							}
						}
						if(p1.tp == ClsPoint.NCMicroJoint)
						{
							if(SetArc.Ep.Distance2D(p1.Sp) > 0)
							{
								SetArc.Sp = p1.Sp;
								ClsCrossPoint pcp = SetArc.GetMicroJointPoint(p1.Sp,p1.Nokosi*0.5);
							
								double th = SetArc.Cp.aTan3(p1.Sp);
								// In this direction the half turn is applied for Offset 2.
								if(NcDat.NcDef.Offset == 2)
									th = th + Math.PI;

								ClsCrossPoint p1Point = new ClsCrossPoint();
								p1Point.pa = pcp.pa.polarToRect(p1.Modori,th);
								p1Point.pb = pcp.pb.polarToRect(p1.Modori,th);

								SetArc.Sp = pcp.pa;
								data = NcTmpOutSub(SetArc,SetArc.Ep);
								dataList.Add(data);

								data = NcTmpOutMes("ME10","",p1Point.pa);
								dataList.Add(data);
								if(p1.Nokosi > 0)
								{
									data = NcTmpOutMes("ME11","",p1Point.pa);
									dataList.Add(data);
									data = NcTmpOutMes("MS10","",p1Point.pb);
									dataList.Add(data);
								}
								data = NcTmpOutMes("MS11","",pcp.pb);
								dataList.Add(data);
						
								SetArc.Sp = pcp.pb;
							}
						}
						if(p1.tp == ClsPoint.NCRepeat)
						{
							if(SetArc.Ep.Distance2D(p1.Sp) > 0)
							{
								SetArc.Sp = p1.Sp;
								ClsCrossPoint pcp = SetArc.GetMicroJointPoint(p1.Sp,p1.Nokosi*0.5);
							
								double th = SetArc.Cp.aTan3(p1.Sp);
								if(NcDat.NcDef.Offset == 2)
									th = th + Math.PI;

								ClsCrossPoint p1Point = new ClsCrossPoint();
								p1Point.pa = pcp.pa.polarToRect(p1.Modori,th);
								p1Point.pb = pcp.pb.polarToRect(p1.Modori,th);

								SetArc.Sp = pcp.pa;
								data = NcTmpOutSub(SetArc,SetArc.Ep);
								dataList.Add(data);

								data = NcTmpOutMes("ME20","",p1Point.pa);
								dataList.Add(data);
								if(p1.Nokosi > 0)
								{
									data = NcTmpOutMes("ME21","",p1Point.pa);
									dataList.Add(data);
									data = NcTmpOutMes("MS20","",p1Point.pb);
									dataList.Add(data);
								}
								data = NcTmpOutMes("MS21","",pcp.pb);
								dataList.Add(data);
						
								SetArc.Sp = pcp.pb;
							}
						}
					}
					// Finishes with the part from the last marker to ArcDat.Sp.
					SetArc.Sp = ArcDat.Sp;
					data = NcTmpOutSub(SetArc,SetArc.Ep);
					dataList.Add(data);

				}
			}
			
			return dataList;
		}
		/// <summary>
		/// Moves each point of VecNcp lying on obj into a new list, scanning backward so RemoveAt
		/// never shifts an index still to be visited. A point on two figures, such as a shared
		/// corner, goes to whichever figure is processed first. The result is in reverse order;
		/// callers sort it.
		/// </summary>
		ClsVectorFig GetNcPointOnLineList(object obj,ClsVectorFig VecNcp)
		{
			ClsVectorFig retList = new ClsVectorFig();
			
			int ct = VecNcp.Count;
			int no = 0;
			if(obj.GetType().ToString()== ClsFigType.strClsLine)
			{
				ClsLine ln1 = (ClsLine)obj;
				
				for(no=ct-1;no>=0;no--)
				{
					ClsPoint P1 = (ClsPoint)VecNcp[no];
					if(ln1.chkOnline(P1.Sp) > 0)
					{
						retList.Add(P1);
						VecNcp.RemoveAt(no);
					}
				}
			}
			else if(obj.GetType().ToString()== ClsFigType.strClsArc)
			{
				ClsPoint P1 = new ClsPoint();
				ClsArc arc1 = (ClsArc)obj;
				
				for(no=ct-1;no>=0;no--)
				{
					P1 = (ClsPoint)VecNcp[no];
					if(arc1.chkOnline(P1.Sp) > 0)
					{
						retList.Add(P1);
						VecNcp.RemoveAt(no);
					}
				}
			}			

			return retList;
		}

		/// <summary>
		/// Writes strDat under strDir as strForm + no + _ + jj, three-digit padded: ("Scn", 7, 0)
		/// gives Scn007_000.Tmp, and values above 999 just get more digits.
		/// </summary>
		private string MakeFile(string strForm,string strDir,ArrayList strDat,int no,int jj)
		{
			string strPart = strForm+no.ToString("000")
				+"_"+jj.ToString("000")
				+".Tmp";
			string flnm = ClsSystem.MakeDirFlnm(strDir,strPart);
			ClsSystem.PutStringData(flnm,strDat);
			return flnm;
		}

		/// <summary>
		/// Formats a tag line as Mes, the point, MesA and a side number. The side is NcDef.Offset,
		/// flipped between 1 and 2 while OffsetRvs is above 0; Offset 0 flips to 1. Example: Offset
		/// 1, OffsetRvs 1, ST10, empty MesA gives ST10,&lt;point&gt;,,2.
		/// </summary>
		public string NcTmpOutMes(string Mes,string MesA,ClsXYZ pp)
		{
			int swo = NcDat.NcDef.Offset;
			if(NcDat.NcDef.OffsetRvs > 0)
			{
				swo++;
				if(swo > 2)
				{
					swo = 1;
				}
			}

			string retStr = Mes+","
				+pp.toString()+","
				+MesA+","+swo.ToString();
			return retStr;
		}
	
		/// <summary>
		/// Formats one move starting at pp. A line gives G01 to its other end with Ch and Th. An
		/// arc gives G03 to Ep when searchEdge returns 1 or G02 to Sp when it returns 2, then
		/// centre, rr, Ch and Th, numbers to six decimals.
		/// </summary>
		public string NcTmpOutSub(object Obj,ClsXYZ pp)
		{
			ClsXYZ lp = new ClsXYZ();

			string retStr = "";
			if(Obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine ln = new ClsLine();
				ln = (ClsLine)Obj;
				int m;
				m = ln.searchEdge(pp,ClsCrossPoint.EPSS);
				if(m == 1)
					lp = ln.Ep;
				if(m == 2)
					lp = ln.Sp;
				retStr = "G01, " + lp.toString()+",";
				retStr += ln.Ch.ToString("0.000000")+",";
				retStr += ln.Th.ToString("0.000000");
			}
			if(Obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc arc = new ClsArc();
				arc = (ClsArc)Obj;
				int m;
				m = arc.searchEdge(pp,ClsCrossPoint.EPSS);

				// A full circle has no distinct ends, so direction comes from whether NcDat.Sp
				// lies inside it: inside gives G02, outside G03, and Offset 1 swaps them.
				if(arc.IsCircle())
				{
					if(arc.InCircle(NcDat.Sp) == 1)
					{
						m = 2;

						if(NcDat.NcDef.Offset == 1)
							m = 1;
					}
					else
					{
						m = 1;

						if(NcDat.NcDef.Offset == 1)
							m = 2;
					}
				}

				if(m == 1)
				{
					lp = arc.Ep;
					retStr = "G03, ";
				}
				if(m == 2)
				{
					lp = arc.Sp;
					retStr = "G02, ";
				}
				retStr = retStr + lp.toString()+",";
				retStr = retStr + arc.Cp.toString()+",";
				retStr = retStr + arc.rr.ToString("0.000000")+",";
				retStr = retStr + arc.Ch.ToString("0.000000")+",";
				retStr += arc.Th.ToString("0.000000");
			}

			return retStr;
		}

		/// <summary>
		/// Reads the listed files back through HfpConvert: passes over all main pieces into
		/// strListMain, further passes into strListScnd and CutLFiles into strListLast. Each pass
		/// covers every piece before the next one. With Sw1stCut = 1 only pass 0 goes to
		/// strListMain and passes 1 to ct-1 go to strListScnd, reading ScndFiles/ScnRFiles when
		/// SwModoriLen = 1 and the main files otherwise.
		/// </summary>
		public ClsNcList NcTmpOut(int StNo,int EdNo,int ct)
		{
			ClsNcList DataList = new ClsNcList();

			int i1=0;
			
				int Ct = ct;
				if(NcType.Sw1stCut == 1)
					Ct = 1;

			
				int StNumber=0,EdNumber=0;
			
			for(i1=0;i1<Ct;i1++)
			{
				// Every pass reads the forward files with index 0, starting with StNo on pass 0
				// and 10 after, always ending with 10; EdNo is overwritten.
				if(NcType.SwDirection == 1)
				{					
					StNumber = StNo;
					EdNumber = EdNo;					
					if(i1>0)
						StNumber = 10;
					EdNumber = 10;

					NcHfp.SetHfpStEd(0,StNumber,EdNumber);
					foreach(string strFlnm in TmppFiles)
					{
					
						ArrayList fList = new ArrayList();
						fList = ClsSystem.GetStringData(strFlnm);
					
						foreach(string str3 in fList)
						{
							string s1 = HfpConvert(NcHfp,str3);
							DataList.strListMain.Add(s1);
						}
							
					}
					
				}
				else
				{
					// Even passes read TmppFiles with No = 1, odd passes RvrtFiles with No = 0; ct
					// = 3 gives forward (StNo, 30), reversed (50, 30), forward (50, 10).
					int No=0;
					
					StNumber = StNo;
					EdNumber = EdNo;
					
					if(i1>0)
						StNumber = 50;

					EdNumber = 30;
					// The test uses ct, not Ct, so with Sw1stCut = 1 and ct > 1 the single main
					// pass ends with 30 and the last second pass ends with 10.
					if(i1 == ct-1)
						EdNumber = 10;

					if((i1 & 1) == 0)
					{
						No = 1;
				
						NcHfp.SetHfpStEd(No,StNumber,EdNumber);

						foreach(string strFlnm in TmppFiles)
						{
					
							ArrayList fList = new ArrayList();
							fList = ClsSystem.GetStringData(strFlnm);
					
							foreach(string str3 in fList)
							{
								string s1 = HfpConvert(NcHfp,str3);
								DataList.strListMain.Add(s1);
							}
							
						}
					}
					else
					{

						NcHfp.SetHfpStEd(No,StNumber,EdNumber);

						foreach(string strFlnm in RvrtFiles)
						{
						
							ArrayList fList = new ArrayList();
							fList = ClsSystem.GetStringData(strFlnm);
					
							foreach(string str3 in fList)
							{
								string s1 = HfpConvert(NcHfp,str3);
								DataList.strListMain.Add(s1);
							}
							
						}
					}
				}
			}

			if(NcType.Sw1stCut == 1)
			{
				if(NcType.SwModoriLen == 1)
				{
					
					// Starts at 1 because pass 0 went to strListMain, so StNumber is 10 or 50
					// here.
					for(i1=1;i1<ct;i1++)
					{
						if(NcType.SwDirection == 1)
						{
							
							StNumber = StNo;
							EdNumber = EdNo;
							if(i1>0)
								StNumber = 10;
							EdNumber = 10;
							NcHfp.SetHfpStEd(0,StNumber,EdNumber);
							foreach(string strFlnm in ScndFiles)
							{
					
								ArrayList fList = new ArrayList();
								fList = ClsSystem.GetStringData(strFlnm);
					
								foreach(string str3 in fList)
								{
									string s1 = HfpConvert(NcHfp,str3);
									DataList.strListScnd.Add(s1);
								}
							}
						}
						else
						{
							int No=0;
							StNumber = StNo;
							EdNumber = EdNo;

							if(i1 > 0)
								StNumber = 50;
		
							EdNumber = 30;
							if(i1 == ct-1)
								EdNumber = 10;

							if((i1 & 1) == 0)
							{
								No = 1;
			
								NcHfp.SetHfpStEd(No,StNumber,EdNumber);

								foreach(string strFlnm in ScndFiles)
								{
						
									ArrayList fList = new ArrayList();
									fList = ClsSystem.GetStringData(strFlnm);
						
									foreach(string str3 in fList)
									{
										string s1 = HfpConvert(NcHfp,str3);
										DataList.strListScnd.Add(s1);
									}
							
								}
							}
							else
							{
								NcHfp.SetHfpStEd(No,StNumber,EdNumber);

								foreach(string strFlnm in ScnRFiles)
								{
						
									ArrayList fList = new ArrayList();
									fList = ClsSystem.GetStringData(strFlnm);
						
									foreach(string str3 in fList)
									{
										string s1 = HfpConvert(NcHfp,str3);
										DataList.strListScnd.Add(s1);
									}
							
								}
							}
						}
					}
				}
				else
				{
					for(i1=1;i1<ct;i1++)
					{
						if(NcType.SwDirection == 1)
						{
							StNumber = StNo;
							EdNumber = EdNo;

							if(i1>0)
								StNumber = 10;
							EdNumber = 10;
							NcHfp.SetHfpStEd(0,StNumber,EdNumber);
							foreach(string strFlnm in TmppFiles)
							{
					
								ArrayList fList = new ArrayList();
								fList = ClsSystem.GetStringData(strFlnm);
					
								foreach(string str3 in fList)
								{
									string s1 = HfpConvert(NcHfp,str3);
									DataList.strListScnd.Add(s1);
								}
							
							}
						}
						else
						{
							int No=0;
							StNumber = StNo;
							EdNumber = EdNo;

							if(i1 > 0)
								StNumber = 50;
		
							EdNumber = 30;
							if(i1 == ct-1)
								EdNumber = 10;

							if((i1 & 1) == 0)
							{
								No = 1;
			
								NcHfp.SetHfpStEd(No,StNumber,EdNumber);

								foreach(string strFlnm in TmppFiles)
								{
						
									ArrayList fList = new ArrayList();
									fList = ClsSystem.GetStringData(strFlnm);
						
									foreach(string str3 in fList)
									{
										string s1 = HfpConvert(NcHfp,str3);
										DataList.strListScnd.Add(s1);
									}
							
								}
							}
							else
							{
								NcHfp.SetHfpStEd(No,StNumber,EdNumber);

								foreach(string strFlnm in RvrtFiles)
								{
						
									ArrayList fList = new ArrayList();
									fList = ClsSystem.GetStringData(strFlnm);
						
									foreach(string str3 in fList)
									{
										string s1 = HfpConvert(NcHfp,str3);
										DataList.strListScnd.Add(s1);
									}
							
								}
							}
						}
					}
	
				}
			}

			// Final cuts use index 1 and numbers 20, once per file.
			foreach(string strLast in CutLFiles)
			{
				StNumber = 20;
				EdNumber = 20;
				NcHfp.SetHfpStEd(1,StNumber,EdNumber);

				ArrayList fList = new ArrayList();
				fList = ClsSystem.GetStringData(strLast);
					
				foreach(string str3 in fList)
				{
					string s1 = HfpConvert(NcHfp,str3);
					DataList.strListLast.Add(s1);
				}
			}
			return DataList;
		}
		/// <summary>
		/// Same conversion as NcTmpOut but piece by piece: for each TmppFiles index all passes are
		/// written before the next piece. With SwBackCut = 1 the last piece swaps its forward and
		/// reversed files, so RvrtFiles needs an entry at that index. With Sw1stCut = 1 and
		/// SwModoriLen = 1 the second passes read only ScndFiles[0] and ScnRFiles[0].
		/// </summary>
		public ClsNcList NcTmpOut2(int StNo,int EdNo,int ct)
		{
			ClsNcList DataList = new ClsNcList();

			int i1=0,i2=0;
			
			int Ct = ct;
			if(NcType.Sw1stCut == 1)
				Ct = 1;

			
			int StNumber=0,EdNumber=0;
			int ctx = this.TmppFiles.Count;
			// With no main pieces strListMain stays empty.
			for(i1=0;i1<ctx;i1++)
			{
				for(i2=0;i2<Ct;i2++)
				{

					if(NcType.SwDirection == 1)
					{					
						StNumber = StNo;
						EdNumber = EdNo;					
						if(i2>0)
							StNumber = 10;
						EdNumber = 10;

						NcHfp.SetHfpStEd(0,StNumber,EdNumber);

						string strFlnm = (string)this.TmppFiles[i1];
						if((i1==ctx-1) && (NcType.SwBackCut==1))
							strFlnm = (string)this.RvrtFiles[i1];


						ArrayList fList = new ArrayList();
						fList = ClsSystem.GetStringData(strFlnm);
					
						foreach(string str3 in fList)
						{
							string s1 = HfpConvert(NcHfp,str3);
							DataList.strListMain.Add(s1);
						}
					
					}
					else
					{
						int No=0;
					
						StNumber = StNo;
						EdNumber = EdNo;
					
						if(i2>0)
							StNumber = 50;

						EdNumber = 30;
						if(i2 == ct-1)
							EdNumber = 10;

						if((i2 & 1) == 0)
						{
							No = 1;
				
							NcHfp.SetHfpStEd(No,StNumber,EdNumber);

							string strFlnm = (string)this.TmppFiles[i1];
							if((i1==ctx-1) && (NcType.SwBackCut==1))
								strFlnm = (string)this.RvrtFiles[i1];
					
								ArrayList fList = new ArrayList();
								fList = ClsSystem.GetStringData(strFlnm);
					
								foreach(string str3 in fList)
								{
									string s1 = HfpConvert(NcHfp,str3);
									DataList.strListMain.Add(s1);
								}
							
						}
						else
						{
							NcHfp.SetHfpStEd(No,StNumber,EdNumber);

							string strFlnm2 = (string)this.RvrtFiles[i1];
							if((i1==ctx-1)  && (NcType.SwBackCut==1))
								strFlnm2 = (string)this.TmppFiles[i1];
						
								ArrayList fList = new ArrayList();
								fList = ClsSystem.GetStringData(strFlnm2);
					
								foreach(string str3 in fList)
								{
									string s1 = HfpConvert(NcHfp,str3);
									DataList.strListMain.Add(s1);
								}
							
						}
					}
				}
			}
			if(NcType.Sw1stCut == 1)
			{
				if(NcType.SwModoriLen == 1)
				{
					
					for(i2=1;i2<ct;i2++)
					{
						if(NcType.SwDirection == 1)
						{
							StNumber = StNo;
							EdNumber = EdNo;
							if(i2>0)
								StNumber = 10;
							EdNumber = 10;
							NcHfp.SetHfpStEd(0,StNumber,EdNumber);
								string strFlnm = (string)this.ScndFiles[0];
								ArrayList fList = new ArrayList();
								fList = ClsSystem.GetStringData(strFlnm);
					
								foreach(string str3 in fList)
								{
									string s1 = HfpConvert(NcHfp,str3);
									DataList.strListScnd.Add(s1);
								}
							
						}
						else
						{
							int No=0;
							StNumber = StNo;
							EdNumber = EdNo;

							if(i2 > 0)
								StNumber = 50;
		
							EdNumber = 30;
							if(i2 == ct-1)
								EdNumber = 10;

							if((i2 & 1) == 0)
							{
								No = 1;
			
								NcHfp.SetHfpStEd(No,StNumber,EdNumber);

									string strFlnm = (string)this.ScndFiles[0];
									ArrayList fList = new ArrayList();
									fList = ClsSystem.GetStringData(strFlnm);
						
									foreach(string str3 in fList)
									{
										string s1 = HfpConvert(NcHfp,str3);
										DataList.strListScnd.Add(s1);
									}
							
							}
							else
							{
								NcHfp.SetHfpStEd(No,StNumber,EdNumber);

									string strFlnm = (string)this.ScnRFiles[0];
									ArrayList fList = new ArrayList();
									fList = ClsSystem.GetStringData(strFlnm);
						
									foreach(string str3 in fList)
									{
										string s1 = HfpConvert(NcHfp,str3);
										DataList.strListScnd.Add(s1);
									}
							
							}
						}
					}
				}
				else
				{
					// Without SwModoriLen the remaining passes repeat the main pieces, again piece
					// by piece.
					for(i1=0;i1<ctx;i1++)
					{
						for(i2=1;i2<ct;i2++)
						{
							if(NcType.SwDirection == 1)
							{
								StNumber = StNo;
								EdNumber = EdNo;

								if(i2>0)
									StNumber = 10;
								EdNumber = 10;
								NcHfp.SetHfpStEd(0,StNumber,EdNumber);
								
								string strFlnm = (string)this.TmppFiles[i1];
								if((i1==ctx-1) && (NcType.SwBackCut==1))
									strFlnm = (string)this.RvrtFiles[i1];
					
									ArrayList fList = new ArrayList();
									fList = ClsSystem.GetStringData(strFlnm);
					
									foreach(string str3 in fList)
									{
										string s1 = HfpConvert(NcHfp,str3);
										DataList.strListScnd.Add(s1);
									}
							
							}
							else
							{
								int No=0;
								StNumber = StNo;
								EdNumber = EdNo;

								if(i2 > 0)
									StNumber = 50;
		
								EdNumber = 30;
								if(i2 == ct-1)
									EdNumber = 10;

								if((i2 & 1) == 0)
								{
									No = 1;
			
									NcHfp.SetHfpStEd(No,StNumber,EdNumber);
									string strFlnm = (string)this.TmppFiles[i1];
									if((i1==ctx-1)  && (NcType.SwBackCut==1))
										strFlnm = (string)this.RvrtFiles[i1];
						
										ArrayList fList = new ArrayList();
										fList = ClsSystem.GetStringData(strFlnm);
						
										foreach(string str3 in fList)
										{
											string s1 = HfpConvert(NcHfp,str3);
											DataList.strListScnd.Add(s1);
										}
							
								}
								else
								{
									NcHfp.SetHfpStEd(No,StNumber,EdNumber);
									string strFlnm = (string)this.RvrtFiles[i1];
									if((i1==ctx-1)  && (NcType.SwBackCut==1))
										strFlnm = (string)this.TmppFiles[i1];
						
										ArrayList fList = new ArrayList();
										fList = ClsSystem.GetStringData(strFlnm);
						
										foreach(string str3 in fList)
										{
											string s1 = HfpConvert(NcHfp,str3);
											DataList.strListScnd.Add(s1);
										}
							
								}
							}
						}
					}
	
				}
			}

			foreach(string strLast in CutLFiles)
			{
				StNumber = 20;
				EdNumber = 20;
				NcHfp.SetHfpStEd(1,StNumber,EdNumber);

				ArrayList fList = new ArrayList();
				fList = ClsSystem.GetStringData(strLast);
					
				foreach(string str3 in fList)
				{
					string s1 = HfpConvert(NcHfp,str3);
					DataList.strListLast.Add(s1);
				}
			}
			return DataList;
		}

		/// <summary>
		/// Deletes each file in the five path lists and clears the three line lists but leaves the
		/// path lists filled; Init empties them. File.Delete does not throw for a file that does
		/// not exist. TmpMain.Tmp and the TmpRpt files are in no list and are not deleted here.
		/// </summary>
		public void Delete()
		{

			foreach(string str in TmppFiles)
				System.IO.File.Delete(str);

			foreach(string str in RvrtFiles)
				System.IO.File.Delete(str);
			
			foreach(string str in ScndFiles)
				System.IO.File.Delete(str);

			foreach(string str in ScnRFiles)
				System.IO.File.Delete(str);

			foreach(string str in CutLFiles)
				System.IO.File.Delete(str);

			strListMain.Clear();
			strListScnd.Clear();
			strListLast.Clear();
		}
	}
}
