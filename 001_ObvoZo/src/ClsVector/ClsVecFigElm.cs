/*
 * Implements the drawing-edit and NC commands of a CAD view on top of one figure list, vecFigElm,
 * plus scratch lists that carry selections and previews between mouse events. Most public methods
 * follow one pattern. They turn a screen tolerance into model units with getL. They hit-test
 * figures near a point, or inside a drag rectangle when sp and ep are more than ClsCrossPoint.EPSS
 * apart. They draw the hits highlighted, and only change vecFigElm when cf is positive. Multi-step
 * commands such as symmetry, tangent circles and lines, offsets and angle dimensions keep picks in
 * vecHoj and candidates in vecSrc, with fieldNo telling which step the caller is on, so their
 * steps must be driven in order on one instance. Removals go through vecFigElm.UndoDelCmd and
 * additions through Add or Add2, while Undo and Redo move the last entry between vecFigElm and
 * vecUnd.
 */
namespace ObvoZo.ClsVector
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
    using ObvoZo.Cls2D;
    using ObvoZo.ClsSET;
    using ObvoZo.ClsDim;
    using ObvoZo.NC;
    using ObvoZo.Offset;
    using ObvoZo.ClsDpDevelop;

	/// <summary>
	/// Commands read and write the lists in these fields rather than returning results. Many of
	/// them clear vecHoj, vecSrc or vecDrF at their start, so a caller driving one command's steps
	/// should not run another command in between.
	/// </summary>
	public class ClsVecFigElm
	{
        /// <summary>
        /// The drawing's figure list and the only list that commands commit to. Searches go through
        /// GetFigDataList, getSrchFigLC or GetSearchFigLC on it, removals through UndoDelCmd, and
        /// Undo pops entries from its end.
        /// </summary>
        public ClsVectorFig vecFigElm = new ClsVectorFig();
        /// <summary>
        /// Preview and selection list read by the caller for drawing. Commands either clear it,
        /// append to it, or assign a whole new list from a search, so a reference taken before a
        /// call may no longer be the field's list after it.
        /// </summary>
        public ClsVectorFig vecDrF = new ClsVectorFig();
        public ClsVectorFig vecCsl = new ClsVectorFig();
        /// <summary>
        /// Entries taken off the end of vecFigElm by Undo are pushed here, and Redo takes them back
        /// from the end, so the list behaves as a stack.
        /// </summary>
        public ClsVectorFig vecUnd = new ClsVectorFig();
        public ClsVectorFig vecSym = new ClsVectorFig();
        /// <summary>
        /// Picks kept between calls of a multi-step command. These are the symmetry axis at index
        /// 0, tangent inputs in slots chosen by fieldNo, the offset or area source, the two lines
        /// of an angle dimension, and trim pieces waiting to be added.
        /// </summary>
        private ClsVectorFig vecHoj = new ClsVectorFig();
        /// <summary>
        /// Candidates shown to the user between steps: figures picked for a mirror copy, or the
        /// tangent circles and lines computed from vecHoj, from which a later click chooses the
        /// ones to keep.
        /// </summary>
        private ClsVectorFig vecSrc = new ClsVectorFig();

        /// <summary>
        /// Upper point sequence for development. figDevelop01 appends to it on each cf 1 call and
        /// figDevelop02 replaces it from a file. Neither Init nor Set touches it or pDList, so
        /// points keep adding up across runs of figDevelop01.
        /// </summary>
        private ClsXYZList     pUList = new ClsXYZList();       //2003/03/15
        /// <summary>
        /// Lower point sequence; figDevelop01 appends each pick whose cf is neither 0 nor 1, which
        /// includes the cf 2 call that then builds the development.
        /// </summary>
        private ClsXYZList     pDList = new ClsXYZList();       //2003/03/15

        /// <summary>
        /// Values for the cf argument of figEdit0, figEdit1 and figDelLink. Several branches test
        /// literals instead: 2 is EDIT_COPY, 3 is EDIT_MOVE, 4 is EDIT_MOVER and 5 is EDIT_COPYR,
        /// so these constants and those literals have to stay equal.
        /// </summary>
        public const int EDIT_DELET = 1;
        public const int EDIT_COPY = 2;
        public const int EDIT_MOVE = 3;
        public const int EDIT_MOVER = 4;
        public const int EDIT_COPYR = 5;
        public const int EDIT_INFOM = 6;
        /// <summary>
        /// Taper also narrows the hit filter from 63 to 6 in figEdit0, figEdit1 and figDelLink;
        /// figEdit0 tests the literal 7 for it.
        /// </summary>
        public const int EDIT_TAPER = 7;
        /// <summary>
        /// figEditSym codes. The two MOVE values pass each source figure to UndoDelCmd after its
        /// mirror image is added, and the two COPY values leave the sources in place.
        /// </summary>
        public const int EDIT_SYM_MOVEL = 10;
        public const int EDIT_SYM_MOVEP = 11;
        public const int EDIT_SYM_COPYL = 12;
        public const int EDIT_SYM_COPYP = 13;

        /// <summary>
        /// Besides being an edit code, this value is passed as the draw mode when the NC methods
        /// draw their preview ClsNcData.
        /// </summary>
        public const int EDIT_EDGE_MOVE = 20;

		/// <summary>
		/// The field initializers already create every list, so the Init call here only clears
		/// lists that are empty.
		/// </summary>
		public ClsVecFigElm()
		{
            Init();
		}

        /// <summary>
        /// Clears the seven figure lists; pUList and pDList are left as they are.
        /// </summary>
        public void Init()
        {
            vecFigElm.Clear();
            vecDrF.Clear();
            vecCsl.Clear();
            vecHoj.Clear();                       //2002/11/07 追加
            vecSrc.Clear();                       //2002/11/07 追加
            vecUnd.Clear();                       //2002/11/13 追加
            vecSym.Clear();                       //2002/12/05
        }

        /// <summary>
        /// Copies each of the seven lists from obj through ClsVectorFig.Set; pUList and pDList are
        /// not copied.
        /// </summary>
        public void Set(ClsVecFigElm obj)
        {
            vecFigElm.Set(obj.vecFigElm);
            vecDrF.Set(obj.vecDrF);
            vecCsl.Set(obj.vecCsl);
            vecHoj.Set(obj.vecHoj);                       //2002/11/07 追加
            vecSrc.Set(obj.vecSrc);                       //2002/11/07 追加
            vecUnd.Set(obj.vecUnd);                       //2002/11/13 追加
            vecSym.Set(obj.vecSym);                       //2002/12/05
        }
        //--[コピー 削除 移動 情報]------------------------------------
		public void figEdit1(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, int Cnt, double ang, int cf)
		{
			// Selects figures by a click or a drag and applies one edit chosen by cf: delete, info
			// file, taper angle, move, copy, rotate-move or rotate-copy. Unlike figEdit0, the
			// search returns the whole matching list in one call, and that list is kept in vecDrF
			// for the caller. Example: cf = EDIT_COPY with Cnt 3 and mv (10,0,0) turns each
			// selected line into three copies offset by 10, 20 and 30.
			int i;
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			// Pick radius in model units, from the screen search length and the current zoom
			// through getL.
			double rr=getL(Csd);
            int swHit = 0;
            // A drag shorter than EPSS counts as a single click, which switches from the rectangle
            // search to the point search below.
            if (sp.Distance3D(ep) < ClsCrossPoint.EPSS)
			{
                swHit = 1;
			}
			else
			{
				ClsSquare s=new ClsSquare();
				s.Set(sp,ep,-1);
				vecDrF.Add(s);
			}

            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
            int MaxSrcFig = SrcFig.Count;
			// Taper edits restrict the search filter to 6 and every other cf uses 63; the value is
			// passed unchanged to Search1 or chkInArea.
			int chkLayer = 63; 
            if (cf == EDIT_TAPER)
				chkLayer = 6;

            if (swHit == 1)
            {
                // The search result replaces vecDrF, so everything below works on, and leaves
                // behind, only the figures that matched.
                vecDrF = SrcFig.Search1(Gp, Csd, CLayer, chkLayer, cr, rr);
            }
            else
            {
                vecDrF = SrcFig.chkInArea(Gp, Csd, CLayer, sp, ep, chkLayer);
            }

            // Nothing further happens when no figure matched.
            MaxSrcFig = vecDrF.Count;
            if (MaxSrcFig > 0)
			{
                // Deletion hands the whole matched list to UndoDelCmd in one call.
                if (cf == EDIT_DELET)
				{
                    // 削除実行
                    vecFigElm.UndoDelCmd(vecDrF);
				}
				else
				{
					if (cf == EDIT_INFOM)
					{
						// The info text is written to Info.Tmp in the current working directory,
						// and is opened in Notepad only when ElmInfoOut returns a positive value.
						string strFlnmT="Info.Tmp";
                        int stf = ClsValue.ElmInfoOut(strFlnmT, vecDrF);
						if (stf > 0)
						{
							System.Diagnostics.Process.Start ("Notepad.exe",strFlnmT);
						}
					}
                    else
                    {
                        // Taper sets Th on each matched line or arc in place and returns. No copy
                        // is made and nothing passes through UndoDelCmd or Add.
                        if (cf == EDIT_TAPER)
                        {
                            MaxSrcFig = vecDrF.Count;
                            for (i = MaxSrcFig - 1; i >= 0; i--)
                            {
                                object objT = vecDrF[i];
                                SetTaperAng(objT, ang);
                            }
                            return;
                        }
                        // A move is done as removal of the originals followed by one copy at mv,
                        // so the moved figures are new objects appended to the end of vecFigElm.
                        if (cf == EDIT_MOVE || cf == EDIT_MOVER)
                        {
                            // 移動前のデータ削除対応
                            vecFigElm.UndoDelCmd(vecDrF);
                        }

                        ClsVectorFig CopyDat = new ClsVectorFig();

						//--[対象図形]-----------------------
						MaxSrcFig = vecDrF.Count;
						// Each matched figure yields a list of copies from copy or copyRoate; cf
						// values other than 2 to 5 leave ListDevFig empty.
						for (i=MaxSrcFig-1;i>=0;i--)
						{
							ClsVectorFig ListDevFig=new ClsVectorFig();
							object Obj = vecDrF[i];
                            // The move codes use a count of 1, because the original was already
                            // handed to UndoDelCmd above.
                            if (cf == 3)
                            {
                                ListDevFig = copy(Obj, mv, 1);
                            }
                            if (cf == 2)
                            {
                                ListDevFig = copy(Obj, mv, Cnt);
							}
                            if (cf == 4)
							{
                                ListDevFig = copyRoate(Obj, mv, ang, 1);
							}
							if (cf == 5)
							{
								ListDevFig = copyRoate(Obj, mv, ang, Cnt);
							}
                            CopyDat.AddList(ListDevFig);
						}

                        // All copies go to vecFigElm in a single Add call, and only when at least
                        // one was produced.
                        if (CopyDat.Count > 0)
                            vecFigElm.Add(CopyDat);
                    }
				}
			}
		}

        //--[リンク削除]------------------------------------
		public void figDelLink(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, int Cnt, double ang, int cf)
		{
			// Same selection as figEdit1, but a click searches with SearchEdgeLink instead of
			// Search1. Only cf == EDIT_DELET changes the drawing; any other cf just leaves the
			// found figures in vecDrF.
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double rr=getL(Csd);
            int swHit = 0;
            if (sp.Distance3D(ep) < ClsCrossPoint.EPSS)
			{
                swHit = 1;
			}
			else
			{
				ClsSquare s=new ClsSquare();
				s.Set(sp,ep,-1);
				vecDrF.Add(s);
			}

            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
			int chkLayer = 63;
            if (cf == EDIT_TAPER)
				chkLayer = 6;

            if (swHit == 1)
            {
                ClsVectorFig LinkFig = vecFigElm.GetFigDataList();
                vecDrF = LinkFig.SearchEdgeLink(Gp, Csd, CLayer, chkLayer, cr, rr);
            }
            else
            {
                vecDrF = SrcFig.chkInArea(Gp, Csd, CLayer, sp, ep, chkLayer);
            }

            if (vecDrF.Count > 0 && cf == EDIT_DELET)
            {
                vecFigElm.UndoDelCmd(vecDrF);
            }
		}

        //--[スケール と反転]------------------------------------
		public void figEdit0(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, int Cnt, double ang, int cf)
		{
			// Per-figure variant of figEdit1. It walks the list from the end, tests each index
			// with search or chkInArea, and redraws every figure: mode -1 for hits in preview, -2
			// for hits on commit, 0 for the rest. Hits are collected in CopyDat, and delete, move
			// and rotate-move hand each hit to UndoDelCmd as soon as it is found, before any copy
			// is built.
			int i,j;
            ClsVectorFig CopyDat = new ClsVectorFig();
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);

            int swHit = 0;
            if (sp.Distance3D(ep) < ClsCrossPoint.EPSS)
            {
                swHit = 1;
            }

            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
            int MaxSrchFig = SrcFig.Count;
			for (i=MaxSrchFig-1;i>=0;i--)
			{
				object Obj = new object();
				Obj = SrcFig[i];

                int chkLayer = 63;
                // Literal 7 equals EDIT_TAPER.
                if (cf == 7)
                {
                    chkLayer = 6;
                }

                if (swHit == 1)
                {
                    // Both index-based tests check only the figure at i and return a positive
                    // value for a hit.
                    j = SrcFig.search(chkLayer, i, cr, ll);
                }
                else
                {
                    j = SrcFig.chkInArea(i, sp, ep, chkLayer);
                }

                if (j > 0)
				{
					CopyDat.Add(Obj);
					if (cf > 0)
					{
						ClsFig.Draw(0,Obj,Gp,Csd,CLayer,-2);
                        // Codes 1, 3 and 4 (delete, move, rotate-move) remove the original here;
                        // copy and rotate-copy keep it.
                        if (cf == 1 || cf == 3 || cf == 4)
                        {
                            vecFigElm.UndoDelCmd(Obj);
                        }
					}
					else
					{
						ClsFig.Draw(0,Obj,Gp,Csd,CLayer,-1);
					}
				}
				else
				{
					ClsFig.Draw(0,Obj,Gp,Csd,CLayer,0);
				}
			}

			// cf 0 is the preview call, where only the highlighting above happens.
			if (cf > 0)
			{
                if (cf == EDIT_INFOM)
				{
					string strFlnmT="Info.Tmp";
                    int stf = ClsValue.ElmInfoOut(strFlnmT, CopyDat);
					if (stf > 0)
					{
						System.Diagnostics.Process.Start ("Notepad.exe",strFlnmT);
					}
				}
                else
                {
                    if (cf == EDIT_TAPER)
                    {
                        // Same taper handling as figEdit1: Th is set in place on each collected
                        // line or arc, then the method returns.
                        MaxSrchFig = CopyDat.Count;
                        for (i = MaxSrchFig - 1; i >= 0; i--)
                        {
                            object objT = CopyDat[i];
                            SetTaperAng(objT, ang);
                        }
                        return;
                    }
					//[対象図形]-----------------------
                    ClsVectorFig ListDevFig = new ClsVectorFig();
					// Copies are built in reverse collection order; delete (cf 1) falls through
					// here with empty lists, so nothing is added.
					MaxSrchFig=CopyDat.Count;
					for (i=MaxSrchFig-1;i>=0;i--)
					{
						ClsVectorFig ListFig=new ClsVectorFig();
						object Obj = CopyDat[i];

                        if (cf == 3)
                            ListFig = copy(Obj, mv, 1);
                        if (cf == 2)
                            ListFig = copy(Obj, mv, Cnt);
						if (cf == 4)
							ListFig = copyRoate(Obj,mv,ang,1);
						if (cf == 5)
							ListFig = copyRoate(Obj,mv,ang,Cnt);
						ListDevFig.AddList(ListFig);
					}
					if (ListDevFig.Count > 0)
					  vecFigElm.Add(ListDevFig);
                }
			}
		}

        //--[図形の情報を再設定]------------------------------------
		public void figEdit2(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, int cf)
		{
            // Reapplies the current settings in Csd to the selected figures. A click or drag
            // collects hits, drawn with mode -1. On commit each hit is drawn with mode -2 and
            // handed to UndoDelCmd, and SetElmData adds a rebuilt line or arc whose element data
            // comes from Em.Init(Csd), with the old FigType kept.
            int chkLayer = 63;
            ClsVectorFig CopyDat = new ClsVectorFig();
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
            int swHit = 0;
			double ll=getL(Csd);
            if (sp.Distance3D(ep) < ClsCrossPoint.EPSS)
            {
                swHit = 1;
            }

            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
            int MaxSrchFig = SrcFig.Count;
			for (int i=MaxSrchFig-1;i>=0;i--)
			{
				object Obj = new object();
				Obj = SrcFig[i];
                int j = 0;
                if (swHit == 1)
                {
                    j = SrcFig.search(chkLayer, i, cr, ll);
                }
                else
                {
                    j = SrcFig.chkInArea(i, sp, ep, chkLayer);
                }

                if (j > 0)
				{
					CopyDat.Add(Obj);
					ClsFig.Draw(0,Obj,Gp,Csd,CLayer,-1);
				}
			}

			if (cf > 0)
			{
                foreach (object obj in CopyDat)
                {
                    ClsFig.Draw(0, obj, Gp, Csd, CLayer, -2);
                    vecFigElm.UndoDelCmd(obj);
                }

				MaxSrchFig=CopyDat.Count;
				for (int i=MaxSrchFig-1;i>=0;i--)
				{
					object Obj = CopyDat[i];
					SetElmData(Obj,Csd);
					vecFigElm.Add(Obj);
				}
				CopyDat.Clear();
			}
		}

        //--[展開用 点列出力]------------------------------------
        public void figDevMakePoint(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, string strFlnm, double div, ClsXYZ sp, int cf)
        {
			// Writes the point sequence of a picked edge. Only figures from getSrchFigLC() are
			// searched, with filter 6. On cf == 1 the first hit is divided with step div from near
			// sp, and the points are written to strFlnm. The file is then opened in Notepad, with
			// the path quoted so that one containing spaces stays one argument.
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);
            ClsVectorFig SrcFig = vecFigElm.getSrchFigLC();
            int chkLayer = 6;
            vecDrF = SrcFig.Search1(Gp, Csd, CLayer, chkLayer, cr, ll);
            if (vecDrF.Count > 0 && cf == 1)
            {
                ClsXYZList pList = SrcFig.GetSrchEdgeFig(vecDrF[0], sp, div);
                ArrayList strList = pList.GetDataList();
                ClsSystem.PutStringData(strFlnm, strList);
                System.Diagnostics.Process.Start("Notepad.exe", "\"" + strFlnm + "\"");
            }
        }

        //--[展開 上面・下面の点列取得]------------------------------------
        public void figDevelop01(int Sw, System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, string strFlnm, double div, double zh, ClsXYZ sp, int cf)
        {
			// Builds a developed shape in steps. A call with cf 1 stores the picked edge's points,
			// raised by zh in z, in pUList; any other nonzero cf stores them unshifted in pDList,
			// and each such call also writes that pick's points to strFlnm. With cf 2 the lower
			// pick is stored first, then the development is built from both lists.
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);
            ClsVectorFig SrcFig = vecFigElm.getSrchFigLC();
            int chkLayer = 6;
            vecDrF = SrcFig.Search1(Gp, Csd, CLayer, chkLayer, cr, ll);
            if (vecDrF.Count > 0)
            {
                if (cf != 0)
                {
                    ClsXYZList pList = SrcFig.GetSrchEdgeFig(vecDrF[0], sp, div);
                    if (cf == 1)
                    {
                        //--上面は高さ分ずらす
                        ClsXYZ pz = new ClsXYZ(0.0, 0.0, zh);
                        // Example: zh 5 moves an upper point (10,0,0) to (10,0,5), so the two
                        // lists describe the top and bottom of a shape of height 5.
                        pList = pList.Plus(pz);
                        pUList.AddList(pList);
                    }
                    else
                    {
                        pDList.AddList(pList);
                    }
                    ArrayList strList = pList.GetDataList();
                    ClsSystem.PutStringData(strFlnm, strList);
                }
                if (cf == 2)
                {
                    // The ClsDevelop calls run in a fixed order: lists in, weight center, move,
                    // minimum point, matrix, search, and only then MakeDevelop. Its result is read
                    // at indexes 0 and 1, so it has to hold at least two figures.
                    ClsDevelop cDev = new ClsDevelop();
                    cDev.SetUpper(pUList);
                    cDev.SetLower(pDList);
                    cDev.GetWeightCenter();
                    cDev.Move();
                    cDev.SetMinimumPoint();
                    cDev.MakeMatrix();
                    cDev.Search();
                    ClsVectorFig DevFig = cDev.MakeDevelop(Sw);
                    vecFigElm.Add(DevFig[0]);
                    vecFigElm.Add(DevFig[1]);
                }
            }
        }

        //--[展開 ファイルから]------------------------------------
        public void figDevelop02(int Sw, System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, string strFlnmA, string strFlnmB)
        {
            // Same development as figDevelop01, but the upper and lower points come from the two
            // text files. The length matrix is written to Mat.Data. When Check reports a nonzero
            // value, a report is written to Check.DAT and opened in Notepad. The development is
            // added in either case.
            ArrayList strList = ClsSystem.GetStringData(strFlnmA);
            // strList is reused further down for the report, after pDList has been set from it.
            pUList.Set(strList);
            strList = ClsSystem.GetStringData(strFlnmB);
            pDList.Set(strList);

            ClsDevelop cDev = new ClsDevelop();
            cDev.SetUpper(pUList);
            cDev.SetLower(pDList);
            // Point counts; the estimation calls below take the last index of each list, so 11
            // upper points are passed as 10.
            int uCnt = pUList.Count;
            int dCnt = pDList.Count;
            cDev.GetWeightCenter();
            cDev.Move();
            cDev.SetMinimumPoint();
            cDev.MakeMatrix();
            string strRet = cDev.Search();
            cDev.PrintOutPlenMat("Mat.Data");

            int chk = cDev.Check();
            if (chk != 0)
            {
                // Report lines in order: the Search result, the Lmax text, the status check and
                // the plate check.
                strList.Clear();
                strList.Add(strRet);
                strRet = cDev.GetLmax();
                ClsDpEstimation cEst = new ClsDpEstimation();
                cEst.Set(strRet);
                strRet = cEst.GetCheckSatus(uCnt - 1, dCnt - 1, cDev.pLenMat);
                strList.Add(strRet);
                strRet = cEst.GetCheckPlate(uCnt - 1, dCnt - 1);
                strList.Add(strRet);

                // When CheckPchg0 is positive, ChgLmat1 applies cEst.pChk to the matrix, and the
                // same three checks are repeated on the changed matrix after an empty line.
                chk = cEst.CheckPchg0();
                if (chk > 0)
                {
                    strList.Add("");
                    cDev.ChgLmat1(cEst.pChk);
                    strRet = cDev.GetLmax();
                    strList.Add(strRet);
                    cEst.Set(strRet);
                    strRet = cEst.GetCheckSatus(uCnt - 1, dCnt - 1, cDev.pLenMat);
                    strList.Add(strRet);
                    strRet = cEst.GetCheckPlate(uCnt - 1, dCnt - 1);
                    strList.Add(strRet);
                }
                ClsSystem.PutStringData("Check.DAT", strList);
                System.Diagnostics.Process.Start("NotePad.EXE", "Check.DAT");
            }

            ClsVectorFig DevFig = cDev.MakeDevelop(Sw);
            vecFigElm.Add(DevFig[0]);
            vecFigElm.Add(DevFig[1]);
        }

        //--[寸法の選択]------------------------------------
        public ClsVectorFig figEditDimension(System.Drawing.Graphics Gp, ClsDimensionSet SDim,
            ClsSetData Csd, ClsLayer CLayer, ClsXYZ sp, int cf)
        {
            // Picks dimensions by searching vecFigElm directly with filter 32 at sp. On the
            // preview call (cf <= 0) hits are highlighted and null is returned, so callers must
            // check for null. On commit the hits are returned without highlighting.
            int i, j;
            int chkLayer = 32;
            ClsVectorFig CopyDat = new ClsVectorFig();
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);

            int MaxFig = vecFigElm.Count;
            for (i = MaxFig - 1; i >= 0; i--)
            {
                object Obj = new object();
                Obj = vecFigElm[i];
                j = vecFigElm.search(chkLayer, i, cr, ll);
                if (j > 0)
                {
                    CopyDat.Add(Obj);
                    if (cf <= 0)
                    {
                        ClsFig.Draw(0, Obj, Gp, Csd, CLayer, -1);
                    }
                }
                else
                {
                    ClsFig.Draw(0, Obj, Gp, Csd, CLayer, 0);
                }
            }

            if (cf > 0)
            {
                return CopyDat;
            }
            return null;
        }

        //--[三角形の重心]------------------------------------
        public void figGetTriAngle(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, int cf)
        {
            // Finds a triangle of three lines starting from the clicked one and reports its
            // centroid data. Lines come from GetSearchFig(2). After a line is hit it moves to
            // TriFig, and the search point jumps to one of its ends with tolerance EPSS, so the
            // next hit has to share that end.
            int sw = 0;
            int chk = 0;
            int chkLayer = 2;
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);
            sw = 1;

            ClsVectorFig LineFig = new ClsVectorFig();
            // The cast inside the loop requires every figure this call returns to be a ClsLine.
            LineFig = vecFigElm.GetSearchFig(chkLayer);
            ClsVectorFig TriFig = new ClsVectorFig();
            int MaxFig = LineFig.Count;
            // The walk makes one downward pass over LineFig; removing the hit line at index i does
            // not shift the indexes still to be visited.
            for (int i = MaxFig - 1; i >= 0; i--)
            {
                ClsLine lObj = (ClsLine)LineFig[i];
                if (sw == 1)
                {
                    chk = lObj.search(cr, ll);
                }
                if (chk > 0)
                {
                    //--つながる次の直線を探す
                    TriFig.Add(lObj);
                    ((ArrayList)LineFig).Remove(lObj);
                    // The new search point is Sp, unless Sp lies within EPSS of the current point,
                    // in which case it is Ep. Example: a click at (5,0.1) on the line (0,0)-(10,0)
                    // moves the point to (0,0), since Sp is 5 away.
                    if (lObj.Sp.Distance2D(cr) > ClsCrossPoint.EPSS)
                    {
                        cr.Set(lObj.Sp);
                        ll = ClsCrossPoint.EPSS;
                    }
                    else if (lObj.Ep.Distance2D(cr) > ClsCrossPoint.EPSS)
                    {
                        cr.Set(lObj.Ep);
                        ll = ClsCrossPoint.EPSS;
                    }
                }
            }

            // Drawn only when something was found: the chain with mode -1 and the remaining lines
            // with mode 0.
            if (TriFig.Count > 0)
            {
                TriFig.Draw(Gp, Csd, CLayer, -1);
                LineFig.Draw(Gp, Csd, CLayer, 0);
            }

            if (cf > 0)
            {
                MaxFig = TriFig.Count;
                // Exactly three lines are required. Their end points are gathered and reduced by
                // Seiri, and the centroid is built only when three points remain.
                if (MaxFig == 3)
                {
                    ClsXYZList pList = new ClsXYZList();
                    foreach (object obj in TriFig)
                    {
                        ClsLine lObj = (ClsLine)obj;
                        pList.Add(lObj);
                    }
                    pList = pList.Seiri();
                    if (pList.Count == 3)
                    {
                        ClsTriAngle tri = new ClsTriAngle();
                        tri.Set((ClsXYZ)pList[0], (ClsXYZ)pList[1], (ClsXYZ)pList[2]);
                        // The centroid is added to the drawing as a ClsPoint, then used as the
                        // shared vertex of three sub-triangles.
                        ClsXYZ wc = tri.GetWeightCenter();
                        ClsPoint pt = new ClsPoint();
                        pt.Set(wc);
                        vecFigElm.Add(pt);

                        ClsTriAngle tri1 = new ClsTriAngle();
                        tri1.Set(wc, (ClsXYZ)pList[0], (ClsXYZ)pList[1]);
                        ClsTriAngle tri2 = new ClsTriAngle();
                        tri2.Set(wc, (ClsXYZ)pList[1], (ClsXYZ)pList[2]);
                        ClsTriAngle tri3 = new ClsTriAngle();
                        tri3.Set(wc, (ClsXYZ)pList[2], (ClsXYZ)pList[0]);

                        double s0 = tri.AreaS();
                        double s1 = tri1.AreaS();
                        double s2 = tri2.AreaS();
                        double s3 = tri3.AreaS();
                        // s0 is reused as the ratio of the whole area to the first sub-area. If
                        // GetWeightCenter returns the centroid, each sub-area is a third of the
                        // whole and the ratio shows 3.
                        s0 = s0 / s1;

                        string strMsg = " 全体面積 =" + tri.AreaS() + "\n";
                        strMsg = strMsg + " 三角形1 =" + s1 + "\n";
                        strMsg = strMsg + " 三角形2 =" + s2 + "\n";
                        strMsg = strMsg + " 三角形3 =" + s3 + "\n";
                        strMsg = strMsg + wc.toString() + "\n";
                        strMsg += s0.ToString();
                        MessageBox.Show(strMsg, "CHeck");
                    }
                }
                else
                {
                    MessageBox.Show("三角形のデータを認識できません", "Check ");
                }
            }
        }

        //--[ハッチング]------------------------------------
        public void figHatch(int type, System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, double th1, double pit1, double th2, double pit2, int sw)
        {
            // Adds hatch lines. type 0 takes the boundary from figures inside the sp-ep rectangle
            // (filter 6); any other type hatches the rectangle itself through the four lines of a
            // ClsSquare. Bit 1 of sw draws the first family (th1, pit1) and bit 2 the second (th2,
            // pit2). sw 3 gives cross hatching and sw 0 adds nothing.
            int i, j;
            int chkLayer = 6;
            ClsVectorFig AreaFig = new ClsVectorFig();
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);

            if (type == 0)
            {
                ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
                int MaxFig = SrcFig.Count;
                for (i = MaxFig - 1; i >= 0; i--)
                {
                    object Obj = new object();
                    Obj = SrcFig[i];
                    j = SrcFig.chkInArea(i, sp, ep, chkLayer);
                    if (j > 0)
                    {
                        AreaFig.Add(Obj);
                        ClsFig.Draw(0, Obj, Gp, Csd, CLayer, -1);
                    }
                    else
                    {
                        ClsFig.Draw(0, Obj, Gp, Csd, CLayer, 0);
                    }
                }
            }
            else
            {
                ClsSquare sq = new ClsSquare();
                sq.Init();
                sq.Set(sq.Em, sp, ep);
                AreaFig = sq.GetLineList();
            }

            if (AreaFig.Count > 0)
            {
                ClsVectorFig HatchFig = new ClsVectorFig();
                // Every hatch line passes through a point moved from the bounding box center pc,
                // and reaches rl, the box diagonal, to each side. That makes it long enough to
                // cross the whole boundary before getCrossPoint clips it.
                ClsMaxMin cMaxMin = AreaFig.GetMaxMin();
                ClsXYZ pc = new ClsXYZ();
                pc = cMaxMin.Max.GetMiddlePoint(cMaxMin.Min);
                double rl = cMaxMin.Max.Distance3D(cMaxMin.Min);
                ClsLine hLine = new ClsLine();
                ClsLine crsLine = new ClsLine();
                int n = 0;
                if ((sw & 1) > 0)
                {
                    // Walks outward on one side: the n-th line is offset pit1*n at right angles to
                    // th1. Example: th1 0 and pit1 5 give horizontal lines at 0, 5, 10 above pc
                    // until getCrossPoint returns null. pit1 must be positive, since with 0 the
                    // offset does not grow and the loop only ends if getCrossPoint stops returning
                    // lines.
                    do
                    {
                        ClsXYZ po = new ClsXYZ();
                        po = pc.polarToRect(pit1 * n, th1 + Math.PI / 2);
                        hLine.Sp = po.polarToRect(rl, th1);
                        hLine.Ep = po.polarToRect(rl, th1 + Math.PI);
                        crsLine = AreaFig.getCrossPoint(hLine);
                        // A null result ends the loop; a zero-length result is skipped but the
                        // walk goes on.
                        if (crsLine != null && crsLine.Length() > 0.0)
                        {
                            HatchFig.Add(crsLine);
                        }
                        n++;
                    } while (crsLine != null);

                    // Same walk on the other side of pc; n restarts at 0, so the line through pc
                    // is computed again here.
                    n = 0;
                    do
                    {
                        ClsXYZ po = new ClsXYZ();
                        po = pc.polarToRect(pit1 * n, th1 - Math.PI / 2);
                        hLine.Sp = po.polarToRect(rl, th1);
                        hLine.Ep = po.polarToRect(rl, th1 + Math.PI);
                        crsLine = AreaFig.getCrossPoint(hLine);
                        if (crsLine != null && crsLine.Length() > 0.0)
                        {
                            HatchFig.Add(crsLine);
                        }
                        n++;
                    } while (crsLine != null);
                }

                // Second family, with the same two walks using th2 and pit2.
                if ((sw & 2) > 0)
                {
                    n = 0;
                    do
                    {
                        ClsXYZ po = new ClsXYZ();
                        po = pc.polarToRect(pit2 * n, th2 + Math.PI / 2);
                        hLine.Sp = po.polarToRect(rl, th2);
                        hLine.Ep = po.polarToRect(rl, th2 + Math.PI);
                        crsLine = AreaFig.getCrossPoint(hLine);
                        if (crsLine != null && crsLine.Length() > 0.0)
                        {
                            HatchFig.Add(crsLine);
                        }
                        n++;
                    } while (crsLine != null);

                    n = 0;
                    do
                    {
                        ClsXYZ po = new ClsXYZ();
                        po = pc.polarToRect(pit2 * n, th2 - Math.PI / 2);
                        hLine.Sp = po.polarToRect(rl, th2);
                        hLine.Ep = po.polarToRect(rl, th2 + Math.PI);
                        crsLine = AreaFig.getCrossPoint(hLine);
                        if (crsLine != null && crsLine.Length() > 0.0)
                        {
                            HatchFig.Add(crsLine);
                        }
                        n++;
                    } while (crsLine != null);
                }

                // All hatch segments are added together in one Add call.
                if (HatchFig.Count > 0)
                {
                    vecFigElm.Add(HatchFig);
                }
            }
        }

        //--[ハッチング 領域選択]------------------------------------
        public void figHatch(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep)
        {
            // Only highlights the figures inside the rectangle (filter 6) with mode -1 and redraws
            // the rest with mode 0; the collected list is not stored or returned.
            int i, j;
            int chkLayer = 6;
            ClsVectorFig AreaFig = new ClsVectorFig();
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);

            int MaxFig = vecFigElm.Count;
            for (i = MaxFig - 1; i >= 0; i--)
            {
                object Obj = new object();
                Obj = vecFigElm[i];
                j = vecFigElm.chkInArea(i, sp, ep, chkLayer);
                if (j > 0)
                {
                    AreaFig.Add(Obj);
                    ClsFig.Draw(0, Obj, Gp, Csd, CLayer, -1);
                }
                else
                {
                    ClsFig.Draw(0, Obj, Gp, Csd, CLayer, 0);
                }
            }
        }

        //--[円領域トリム]------------------------------------
        public void figTrimAreaC(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsArc Arc, int io, int sw)
        {
            // Trims lines and arcs against the circle Arc; io 1 cuts away the part inside the
            // circle and io 0 the part outside. Cut parts go to InFig and are drawn with mode -1,
            // parts to keep go to OutFig, and originals to remove go to DelFig. When sw is
            // positive, DelFig goes to UndoDelCmd and the flattened OutFig is added.
            ClsVectorFig InFig = new ClsVectorFig();
            ClsVectorFig OutFig = new ClsVectorFig();
            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
            ClsVectorFig DelFig = new ClsVectorFig();
            int MaxFig = SrcFig.Count;
            for (int i = MaxFig - 1; i >= 0; i--)
            {
                object Obj = new object();
                Obj = SrcFig[i];
                if (Obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine lObj = (ClsLine)Obj;
                    // cp.cf holds the number of crossings of the line with the circle; any
                    // crossing marks the original for removal.
                    ClsCrossPoint cp = lObj.GetRLOnLine(Arc);
                    if (cp.cf > 0)
                    {
                        DelFig.Add(Obj);
                    }
                    if (cp.cf == 0)
                    {
                        //--交点なし 円の内外で判定
                        int chk = lObj.chkInAreaArc(Arc);
                        // chkInAreaArc gives 1 for a line inside the circle. The test is flipped
                        // for io 0, so that chk 1 means the line lies wholly on the side being
                        // cut, and it is then removed without replacement.
                        if (io != 1)
                        {
                            if (chk == 1)
                                chk = 0;
                            else
                                chk = 1;
                        }
                        if (chk == 1)
                        {
                            DelFig.Add(lObj);
                            InFig.Add(lObj);
                        }
                    }
                    else if (cp.cf == 1)
                    {
                        ClsLine lIn = new ClsLine();
                        lIn.Set(lObj);
                        ClsLine lOut = new ClsLine();
                        lOut.Set(lObj);
                        // With one crossing the line is split at pa, and lIn gets the half on the
                        // cut side. For io 1 with Sp inside, lIn runs from Sp to pa and lOut from
                        // pa to Ep; the other combinations of Sp's side and io choose the halves
                        // the same way.
                        if (Arc.InCircle(lObj.Sp) == 1)
                        {
                            if (io == 1)
                            {
                                lIn.Ep.Set(cp.pa);
                                lOut.Sp.Set(cp.pa);
                            }
                            else
                            {
                                lIn.Sp.Set(cp.pa);
                                lOut.Ep.Set(cp.pa);
                            }
                        }
                        else if (io == 0)
                        {
                            lIn.Ep.Set(cp.pa);
                            lOut.Sp.Set(cp.pa);
                        }
                        else
                        {
                            lIn.Sp.Set(cp.pa);
                            lOut.Ep.Set(cp.pa);
                        }
                        InFig.Add(lIn);
                        OutFig.Add(lOut);
                    }
                    else if (cp.cf == 2)
                    {
                        // Two crossings: both ends and both crossings are sorted along the line,
                        // so entries 1 and 2 are the crossings in order. Example: line
                        // (0,0)-(10,0) and a circle at (5,0) of radius 2 give 0, 3, 7, 10. With io
                        // 1, the part 3-7 is cut and 0-3 and 7-10 are kept.
                        ClsXYZLList pList = new ClsXYZLList();
                        pList.Add(lObj, lObj.Sp);
                        pList.Add(lObj, lObj.Ep);
                        pList.Add(lObj, cp.pa);
                        pList.Add(lObj, cp.pb);
                        pList = pList.SortL();
                        if (io == 1)
                        {
                            ClsLine lMid = new ClsLine();
                            lMid.Sp.Set(pList.GetClsXYZ(1));
                            lMid.Ep.Set(pList.GetClsXYZ(2));
                            InFig.Add(lMid);

                            ClsLine lSide1 = new ClsLine();
                            lSide1.Set(lObj);
                            lSide1.Ep.Set(pList.GetClsXYZ(1));
                            // Side pieces no longer than EPSS are dropped, which happens when a
                            // crossing falls on an end point.
                            if (lSide1.Sp.Distance2D(lSide1.Ep) > ClsCrossPoint.EPSS)
                            {
                                OutFig.Add(lSide1);
                            }

                            ClsLine lSide2 = new ClsLine();
                            lSide2.Set(lObj);
                            lSide2.Sp.Set(pList.GetClsXYZ(2));
                            if (lSide2.Sp.Distance2D(lSide2.Ep) > ClsCrossPoint.EPSS)
                            {
                                OutFig.Add(lSide2);
                            }
                        }
                        else
                        {
                            ClsLine lMid = new ClsLine();
                            lMid.Sp.Set(pList.GetClsXYZ(1));
                            lMid.Ep.Set(pList.GetClsXYZ(2));
                            OutFig.Add(lMid);

                            ClsLine lSide1 = new ClsLine();
                            lSide1.Set(lObj);
                            lSide1.Ep.Set(pList.GetClsXYZ(1));
                            if (lSide1.Sp.Distance2D(lSide1.Ep) > ClsCrossPoint.EPSS)
                            {
                                InFig.Add(lSide1);
                            }

                            ClsLine lSide2 = new ClsLine();
                            lSide2.Set(lObj);
                            lSide2.Sp.Set(pList.GetClsXYZ(2));
                            if (lSide2.Sp.Distance2D(lSide2.Ep) > ClsCrossPoint.EPSS)
                            {
                                InFig.Add(lSide2);
                            }
                        }
                    }
                }
                else if (Obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc aObj = (ClsArc)Obj;
                    ClsCrossPoint cp = new ClsCrossPoint();
                    // For arcs, cp.cf counts crossings with the circle in the same way.
                    cp = aObj.GetCrsRROnLine(Arc);
                    if (cp.cf > 0)
                    {
                        DelFig.Add(aObj);
                    }
                    if (cp.cf == 1)
                    {
                        ClsArc aIn = new ClsArc();
                        // GetTmpFig builds the part on the io side and, with io2 flipped, the part
                        // on the other side.
                        aIn = aObj.GetTmpFig(io, Arc, cp.pa);
                        int io2 = 0;
                        if (io == 0)
                        {
                            io2 = 1;
                        }
                        ClsArc aOut = new ClsArc();
                        aOut = aObj.GetTmpFig(io2, Arc, cp.pa);
                        InFig.Add(aIn);
                        OutFig.Add(aOut);
                    }
                    else if (cp.cf == 2)
                    {
                        // The arc's ends and both crossings are sorted, and GetTrimAreaC2 returns
                        // the pieces for each side.
                        ClsXYZLList pList = new ClsXYZLList();
                        pList.Add(aObj);
                        pList.Add(aObj, cp.pa);
                        pList.Add(aObj, cp.pb);
                        pList = pList.SortL();
                        ArrayList arrIn = aObj.GetTrimAreaC2(io, Arc, pList);
                        InFig.Add(arrIn);
                        int io2 = 0;
                        if (io == 0)
                        {
                            io2 = 1;
                        }
                        ArrayList arrOut = aObj.GetTrimAreaC2(io2, Arc, pList);
                        OutFig.Add(arrOut);
                    }
                    else if (aObj.chkInAreaC(Arc) == 1)
                    {
                        if (io == 1)
                        {
                            DelFig.Add(aObj);
                            InFig.Add(aObj);
                        }
                    }
                    else if (io == 0)
                    {
                        DelFig.Add(aObj);
                        InFig.Add(aObj);
                    }
                }
            }

            // The cut parts are drawn on every call, so a call with sw 0 works as a preview.
            InFig.Draw(Gp, Csd, CLayer, -1);
            if (sw > 0)
            {
                if (DelFig.Count > 0)
                {
                    vecFigElm.UndoDelCmd(DelFig);
                }
                if (OutFig.Count > 0)
                {
                    DelFig = OutFig.GetFigDataList();
                    vecFigElm.Add(DelFig);
                }
            }
        }

        //--[矩形領域トリム]------------------------------------
        public void figTrimAreaS(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, int io, int sw)
        {
            // Trims lines and arcs against the rectangle with corners sp and ep, taken in the
            // plane z = sp.z. io 1 cuts the inside and io 0 the outside, with InFig, OutFig and
            // DelFig used as in figTrimAreaC. When sw is positive, DelFig goes to
            // DeleteTrimAreaData and OutFig is added.
            ClsXYZ[] pt = new ClsXYZ[4];
            pt[0] = new ClsXYZ(sp);
            pt[1] = new ClsXYZ(ep.x, sp.y, sp.z);
            pt[2] = new ClsXYZ(ep);
            pt[3] = new ClsXYZ(sp.x, ep.y, sp.z);

            ClsLine[] sqLine = new ClsLine[4];
            sqLine[0] = new ClsLine(pt[0], pt[1]);
            sqLine[1] = new ClsLine(pt[1], pt[2]);
            sqLine[2] = new ClsLine(pt[2], pt[3]);
            sqLine[3] = new ClsLine(pt[3], pt[0]);

            ClsVectorFig OutFig = new ClsVectorFig();
            ClsVectorFig InFig = new ClsVectorFig();
            ClsVectorFig DelFig = new ClsVectorFig();
            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
            int MaxFig = SrcFig.Count;
            for (int i = MaxFig - 1; i >= 0; i--)
            {
                object Obj = new object();
                Obj = SrcFig[i];
                ArrayList CrossedPList = new ArrayList();
                if (Obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    int chk = 0;
                    ClsLine lObj = (ClsLine)Obj;
                    for (int k = 0; k < 4; k++)
                    {
                        // A crossing counts only when it lies on both the line and the rectangle
                        // edge, which rules out crossings on the extension of either.
                        ClsCrossPoint cp = lObj.crsll(sqLine[k]);
                        if (cp.cf == 1)
                        {
                            if (lObj.chkOnline(cp.pa) == 0)
                            {
                                cp.cf = 0;
                            }
                            if (sqLine[k].chkOnline(cp.pa) == 0)
                            {
                                cp.cf = 0;
                            }
                        }
                        if (cp.cf == 1)
                        {
                            CrossedPList.Add(cp.pa);
                        }
                    }

                    // The line's ends and its crossings are sorted along it and reduced by Seiri.
                    // The count tests below treat pTrim.Count as crossings plus 2: 2 means none, 3
                    // means one, 4 means two.
                    ClsXYZLList pList = new ClsXYZLList();
                    pList.Add(lObj);
                    int MaxCross = CrossedPList.Count;
                    for (int k = 0; k < MaxCross; k++)
                    {
                        ClsXYZ p = (ClsXYZ)CrossedPList[k];
                        pList.Add(lObj, p);
                    }
                    pList = pList.SortL();
                    ClsXYZLList pTrim = new ClsXYZLList();
                    pTrim = pList.Seiri();

                    // Any crossing marks the original for removal; the pieces in OutFig take its
                    // place.
                    if (pTrim.Count > 2)
                    {
                        DelFig.Add(lObj);
                    }
                    if (pTrim.Count == 2)
                    {
                        // No crossing: the line is cut whole when both ends lie on the cut side.
                        if (io == 1)
                        {
                            if (lObj.Sp.chkInArea(sp, ep) == 1 && lObj.Ep.chkInArea(sp, ep) == 1)
                            {
                                chk = 1;
                            }
                        }
                        else if (lObj.Sp.chkInArea(sp, ep) == 0 && lObj.Ep.chkInArea(sp, ep) == 0)
                        {
                            chk = 1;
                        }
                        if (chk == 1)
                        {
                            DelFig.Add(lObj);
                            InFig.Add(lObj);
                        }
                    }
                    else if (pTrim.Count == 4)
                    {
                        // Two crossings: GetTrimLine2 with 1 gives the middle piece and with 0 the
                        // two outer pieces, so io 1 cuts the middle and keeps the outer parts.
                        ClsVectorFig vIn = new ClsVectorFig();
                        ClsVectorFig vOut = new ClsVectorFig();
                        vIn = GetTrimLine2(io, lObj, pTrim);
                        int io2 = 0;
                        if (io == 0)
                        {
                            io2 = 1;
                        }
                        vOut = GetTrimLine2(io2, lObj, pTrim);
                        InFig.Add(vIn);
                        OutFig.Add(vOut);
                    }
                    else if (pTrim.Count == 3)
                    {
                        ClsVectorFig vIn = new ClsVectorFig();
                        ClsVectorFig vOut = new ClsVectorFig();
                        // One crossing: chk is 1 when Sp lies on the cut side. GetTrimLine1 with 1
                        // gives Sp to the crossing, and with 0 the crossing to Ep. Example: io 1
                        // with Sp inside cuts from Sp to the crossing and keeps the rest.
                        if (io == 1)
                        {
                            if (lObj.Sp.chkInArea(sp, ep) == 1)
                            {
                                chk = 1;
                            }
                        }
                        else if (lObj.Sp.chkInArea(sp, ep) == 0)
                        {
                            chk = 1;
                        }
                        int chk2 = 0;
                        if (chk == 0)
                        {
                            chk2 = 1;
                        }
                        vIn = GetTrimLine1(chk, lObj, (ClsXYZ)pTrim[1]);
                        vOut = GetTrimLine1(chk2, lObj, (ClsXYZ)pTrim[1]);
                        InFig.Add(vIn);
                        OutFig.Add(vOut);
                    }
                    else
                    {
                        // Other counts only show this message.
                        MessageBox.Show(" Trim Area Error ", "Check ");
                    }
                }
                else if (Obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc aObj = (ClsArc)Obj;
                    // GetCrossPoint checks the arc against all four edges; the sorted count minus
                    // 2 is again the number of crossings, handled here up to 8.
                    CrossedPList = aObj.GetCrossPoint(sqLine);
                    ClsXYZLList pList = new ClsXYZLList();
                    pList.Add(aObj);
                    int MaxCross = CrossedPList.Count;
                    for (int k = 0; k < MaxCross; k++)
                    {
                        pList.Add(aObj, (ClsXYZ)CrossedPList[k]);
                    }
                    pList = pList.SortL();
                    ClsXYZLList pTrim = new ClsXYZLList();
                    pTrim = pList.Seiri();

                    if (pTrim.Count > 2)
                    {
                        DelFig.Add(Obj);
                    }
                    if (pTrim.Count == 2)
                    {
                        int chk = 0;
                        if (io == 1)
                        {
                            if (aObj.Sp.chkInArea(sp, ep) == 1 && aObj.Ep.chkInArea(sp, ep) == 1)
                            {
                                chk = 1;
                            }
                        }
                        else if (aObj.Sp.chkInArea(sp, ep) == 0 && aObj.Ep.chkInArea(sp, ep) == 0)
                        {
                            chk = 1;
                        }
                        if (chk == 1)
                        {
                            DelFig.Add(aObj);
                            InFig.Add(aObj);
                        }
                    }
                    else
                    {
                        // chk is 1 when the arc's Sp lies on the cut side. The GetTrimFigN helpers
                        // then give the pieces starting from Sp with chk, and the alternating
                        // pieces with chk2.
                        int chk = 0;
                        if (io == 1)
                        {
                            if (aObj.Sp.chkInArea(sp, ep) == 1)
                            {
                                chk = 1;
                            }
                        }
                        else if (aObj.Sp.chkInArea(sp, ep) == 0)
                        {
                            chk = 1;
                        }
                        ClsVectorFig vIn = new ClsVectorFig();
                        ClsVectorFig vOut = new ClsVectorFig();
                        int chk2 = 0;
                        if (chk == 0)
                        {
                            chk2 = 1;
                        }
                        // Cases 3 to 10 match 1 to 8 crossings; any other count leaves both lists
                        // empty.
                        switch (pTrim.Count)
                        {
                            case 3:
                                vIn = GetTrimFig3(chk, aObj, pTrim);
                                vOut = GetTrimFig3(chk2, aObj, pTrim);
                                break;
                            case 4:
                                vIn = GetTrimFig4(chk, aObj, pTrim);
                                vOut = GetTrimFig4(chk2, aObj, pTrim);
                                break;
                            case 5:
                                vIn = GetTrimFig5(chk, aObj, pTrim);
                                vOut = GetTrimFig5(chk2, aObj, pTrim);
                                break;
                            case 6:
                                vIn = GetTrimFig6(chk, aObj, pTrim);
                                vOut = GetTrimFig6(chk2, aObj, pTrim);
                                break;
                            case 7:
                                vIn = GetTrimFig7(chk, aObj, pTrim);
                                vOut = GetTrimFig7(chk2, aObj, pTrim);
                                break;
                            case 8:
                                vIn = GetTrimFig8(chk, aObj, pTrim);
                                vOut = GetTrimFig8(chk2, aObj, pTrim);
                                break;
                            case 9:
                                vIn = GetTrimFig9(chk, aObj, pTrim);
                                vOut = GetTrimFig9(chk2, aObj, pTrim);
                                break;
                            case 10:
                                vIn = GetTrimFig10(chk, aObj, pTrim);
                                vOut = GetTrimFig10(chk2, aObj, pTrim);
                                break;
                        }
                        InFig.Add(vIn);
                        OutFig.Add(vOut);
                    }
                }
            }

            // Drawn on every call; with sw 0 nothing is changed.
            InFig.Draw(Gp, Csd, CLayer, -1);
            if (sw > 0)
            {
                DeleteTrimAreaData(DelFig);
                ClsVectorFig AddFig = OutFig.GetFigDataList();
                vecFigElm.Add(AddFig);
            }
            InFig.Clear();
            OutFig.Clear();
        }

        /// <summary>
        /// Hands each figure to UndoDelCmd one at a time.
        /// </summary>
        private void DeleteTrimAreaData(ClsVectorFig dList)
        {
            foreach (object obj in dList)
            {
                vecFigElm.UndoDelCmd(obj);
            }
        }

        /// <summary>
        /// Adds the arc to vecHoj only when its ends are more than EPSS apart in 2D, so a full
        /// circle whose ends coincide is left out.
        /// </summary>
        private void vecHojAdd(ClsArc Arc)
        {
            double rl = Arc.Sp.Distance2D(Arc.Ep);
            if (rl > ClsCrossPoint.EPSS)
            {
                vecHoj.Add(Arc);
            }
        }

        //--[編集 エッジ移動]------------------------------
		public void figEdgeMove(System.Drawing.Graphics Gp, ClsSetData Csd, ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, int cf)
		{
			// Stretches figures: a click picks edges with searchEdge and a drag picks with
			// chkInAreaEdge. On commit the originals go to UndoDelCmd as they are found. EdgeMove
			// then builds copies in which only the end points near the click, or inside the
			// rectangle, move by mv, and the copies are added in one Add2 call.
			int i;
            int chk = 0;
			int chkLayer = 63;

			//--リストから　対象の図形を　選ぶ。
            ClsVectorFig tmpList = new ClsVectorFig();
            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
			ClsXYZ cr=new ClsXYZ();
			cr.Set(sp);
			double ll=getL(Csd);
            int htype = 0;
            if (sp.Distance3D(ep) < ClsCrossPoint.EPSS)
            {
                htype = 1;
            }

            int MaxSrchFig = SrcFig.Count;
            for (i = MaxSrchFig - 1; i >= 0; i--)
			{
                object Obj = new object();
				Obj = SrcFig[i];

                if (htype == 1)
				{
                    chk = SrcFig.searchEdge(chkLayer, i, cr, ll);
				}
				else
				{
                    chk = SrcFig.chkInAreaEdge(i, sp, ep);
				}

				if (chk > 0)
				{
					//--対象図形を　ｒｅｄに描いて、リストに蓄積
					tmpList.Add(Obj);
					if (cf > 0) 
					{
						ClsFig.Draw(0,Obj,Gp,Csd,CLayer,-2);
                        vecFigElm.UndoDelCmd(Obj);
					}
					else
					{
						ClsFig.Draw(0,Obj,Gp,Csd,CLayer,-1);
					}
				}
				else
				{
					ClsFig.Draw(0,Obj,Gp,Csd,CLayer,0);
				}
			}
			if (cf > 0)
			{
                ClsVectorFig CopyDat = new ClsVectorFig();
				//--リストの図形でファイルデータを作成。
				MaxSrchFig = tmpList.Count;
                for (i = MaxSrchFig - 1; i >= 0; i--)
				{
					object Obj = new object();
					Obj = tmpList[i];
                    // EdgeMove tests the same click or rectangle again for each end point.
                    Obj = EdgeMove(Obj, mv, ll, sp, ep);
                    CopyDat.Add(Obj);
				}
                if (CopyDat.Count > 0)
                    vecFigElm.Add2(CopyDat);
			}
		}
		
		//--[編集 対称]------------------------------
		public int figEditSym(System.Drawing.Graphics Gp, ClsSetData Csd,
            ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, int fieldNo, int cf)
		{
			// Mirrors figures in two steps. With fieldNo below 2 the caller picks the axis, which
			// a commit stores as vecHoj[0]. With fieldNo 2 or more the caller picks figures by
			// click or drag; they are listed in vecSrc and, on commit, mirrored across the axis.
			// Returns 0 only when a commit changed nothing, otherwise 1.
			int i;
            int j = 0;
            int swHit = 0;

            int chkL = 3;         //対称軸の認識  直線上と円弧上
            int chkP = 7;         //対象図形の認識  点選択
            int chkLayer = 63;    //対象図形の認識  領域選択

            //対称軸選択モード
            int selectMode = 0;
            if (fieldNo < 2)
            {
                selectMode = 0;
            }
            else
            {
                selectMode = 1;
            }

			double ll=getL(Csd);
            if (sp.Distance3D(ep) < ClsCrossPoint.EPSS)
			{
				swHit = 1;
			}

            // The current axis and picks are redrawn highlighted at the start of every call.
            vecHoj.Draw(Gp, Csd, CLayer, -1);
            vecSrc.Draw(Gp, Csd, CLayer, -1);

            ClsVectorFig SrcFig = vecFigElm.GetFigDataList();

            int ret = 1;
            int retd = 0;
            if (selectMode == 0)
            {
                //--対称軸を選ぶ
                ClsVectorFig ListN = SrcFig.SearchNearestFig(Gp, Csd, CLayer, chkL, sp, ll);
                if (ListN.Count > 0)
                {
                    ListN.Draw(Gp, Csd, CLayer, -1);
                    if (cf > 0)
                    {
                        retd++;
                        vecHoj.Clear();
                        vecHoj.Add(ListN[0]);
                    }
                }
            }
            else if (vecHoj.Count > 0)
            {
                //--対象図形を選んで　対称複写
                vecSrc.Clear();
                retd = 0;
                int MaxSrchFig = SrcFig.Count;
                for (i = MaxSrchFig - 1; i >= 0; i--)
                {
                    object Obj = new object();
                    Obj = SrcFig[i];
                    // The stored axis entry is skipped, so it is not selected or mirrored.
                    if (!Obj.Equals(vecHoj[0]))
                    {
                        if (swHit == 1)
                        {
                            //--単一次選択
                            j = SrcFig.search(chkP, i, sp, ll);
                        }
                        else
                        {
                            //--矩形領域で交差する図形をすべて選択
                            j = SrcFig.chkInArea(i, sp, ep, chkLayer);
                        }

                        if (j > 0)
                        {
                            vecSrc.Add(Obj);
                            if (cf > 0)
                            {
                                retd++;
                                // The mirror image is added first; the MOVE codes then remove the
                                // source, so a move leaves only the image.
                                object objM = MirrorCopy(vecHoj[0], Obj);
                                vecFigElm.Add(objM);
                                if (cf == EDIT_SYM_MOVEL || cf == EDIT_SYM_MOVEP)
                                {
                                    vecFigElm.UndoDelCmd(Obj);
                                }
                            }
                        }
                    }
                }
                // vecSrc is cleared only after a commit that produced something, so after a
                // preview it keeps the picks for the next call's redraw.
                if (cf > 0 && retd > 0)
                {
                    vecSrc.Clear();
                }
            }

            if (cf > 0 && retd == 0)
            {
                ret = 0;
            }
            return ret;
		}


    //--ﾐﾗｰｺﾋﾟｰ-----------------------------
    public object MirrorCopy(object objA, object objB)
    {
        // Dispatches on the axis type: a point or line axis is copied and objB is passed to its
        // own MirrorCopy. For any other axis type a new plain object is returned.
        object objRet = new object();
       if (objA.GetType().ToString() == ClsFigType.strClsPoint)
        {
            ClsPoint p1 = new ClsPoint((ClsPoint)objA);
            objRet = p1.MirrorCopy(objB);
        }

        if (objA.GetType().ToString() == ClsFigType.strClsLine)
        {
            ClsLine p1 = new ClsLine((ClsLine)objA);

            objRet = p1.MirrorCopy(objB);
        }

        return objRet;
    }

    
    //--直線/円弧移動---------------------------
    private Object EdgeMove(object Obj, ClsXYZ mv, double la, ClsXYZ ps, ClsXYZ pe)
    {
        // Returns a moved copy with Em.Del reset to 0, leaving the passed object unchanged.
        // Points, lines and NC data test each end point on its own: within la of ps for a click,
        // inside the ps-pe rectangle for a drag. A line with only Ep picked is therefore
        // stretched. Arcs move whole by mv, and any other type is returned as the same object.
        ClsXYZ cr = new ClsXYZ();
        cr.Set(ps);
        int htype = 0;
        if (ps.Distance3D(pe) < ClsCrossPoint.EPSS)
        {
            htype = 1;
        }
        if (Obj.GetType().ToString() == ClsFigType.strClsPoint)
        {
            ClsPoint p1 = new ClsPoint();
            p1.Set((ClsPoint)Obj);
            p1.Em.Del = 0;
            if (htype > 0)
            {
                double rl = p1.Sp.Distance3D(cr);
                if (rl < la)
                {
                    p1.Sp.move(mv);
                }
            }
            else
            {
                int chk = p1.Sp.chkInArea(ps, pe);
                if (chk > 0)
                {
                    p1.Sp.move(mv);
                }
            }
            Obj = p1;
        }

        if (Obj.GetType().ToString() == ClsFigType.strClsLine)
        {
            ClsLine p1 = new ClsLine();
            p1.Set((ClsLine)Obj);
            p1.Em.Del = 0;
            // Example: line (0,0)-(10,0) with a drag around (10,0) and mv (0,5) becomes
            // (0,0)-(10,5).
            if (htype > 0)
            {
                double rl = p1.Sp.Distance3D(cr);
                if (rl < la)
                {
                    p1.Sp.move(mv);
                }
                rl = p1.Ep.Distance3D(cr);
                if (rl < la)
                {
                    p1.Ep.move(mv);
                }
            }
            else
            {
                int chk = p1.Sp.chkInArea(ps, pe);
                if (chk > 0)
                {
                    p1.Sp.move(mv);
                }
                chk = p1.Ep.chkInArea(ps, pe);
                if (chk > 0)
                {
                    p1.Ep.move(mv);
                }

            }
            Obj = p1;
        }

        // Arcs are translated whole, center and both ends, whatever was picked.
        if (Obj.GetType().ToString() == ClsFigType.strClsArc)
        {
            ClsArc p2 = new ClsArc();
            p2.Set((ClsArc)Obj);
            p2.Em.Del = 0;
            p2.Cp.move(mv);
            p2.Sp.move(mv);
            p2.Ep.move(mv);
            Obj = p2;
        }

        // NC data has three points, Sp, Op and Dp, each tested separately.
        if (Obj.GetType().ToString() == ClsFigType.strClsNcData)
        {
            ClsNcData p3 = new ClsNcData();
            p3.Set((ClsNcData)Obj);
            p3.Em.Del = 0;
            if (htype > 0)
            {
                double rl = p3.Sp.Distance3D(cr);
                if (rl < la)
                {
                    p3.Sp.move(mv);
                }
                rl = p3.Op.Distance3D(cr);
                if (rl < la)
                {
                    p3.Op.move(mv);
                }
                rl = p3.Dp.Distance3D(cr);
                if (rl < la)
                {
                    p3.Dp.move(mv);
                }
            }
            else
            {
                int chk = p3.Sp.chkInArea(ps, pe);
                if (chk > 0)
                {
                    p3.Sp.move(mv);
                }
                chk = p3.Op.chkInArea(ps, pe);
                if (chk > 0)
                {
                    p3.Op.move(mv);
                }
                chk = p3.Dp.chkInArea(ps, pe);
                if (chk > 0)
                {
                    p3.Dp.move(mv);
                }

            }

            Obj = p3;
        }

        return Obj;
    }

    //--並行移動複写----------------------------	
    public ClsVectorFig copy(object Obj, ClsXYZ mv, int Cnt)
    {
        // Builds Cnt translated copies: mov starts at mv and grows by mv after each copy, so copy
        // k is moved by k*mv. Example: mv (5,0,0) and Cnt 3 give offsets 5, 10 and 15. Cnt 0 or
        // less returns an empty list. So does any type other than line, arc, the two text types
        // and dimension.
        ClsXYZ mov = new ClsXYZ();
        mov.Set(mv);

        ClsVectorFig retList = new ClsVectorFig();
        if (Obj.GetType().ToString() == ClsFigType.strClsLine)
        {
            ClsLine p1 = new ClsLine((ClsLine)Obj);
            for (int j = 0; j < Cnt; j++)
            {
                ClsLine p2 = new ClsLine();
                p2.Set(p1);
                p2.Sp.move(mov);
                p2.Ep.move(mov);
                p2.Em.Del = 0;
                retList.Add(p2);
                mov.x = mov.x + mv.x;
                mov.y = mov.y + mv.y;
                mov.z = mov.z + mv.z;
            }

        }

        if (Obj.GetType().ToString() == ClsFigType.strClsArc)
        {
            ClsArc p1 = new ClsArc((ClsArc)Obj);
            for (int j = 0; j < Cnt; j++)
            {
                ClsArc p2 = new ClsArc();
                p2.Set(p1);
                p2.Cp.move(mov);
                p2.Sp.move(mov);
                p2.Ep.move(mov);
                p2.Em.Del = 0;
                retList.Add(p2);
                mov.x = mov.x + mv.x;
                mov.y = mov.y + mv.y;
                mov.z = mov.z + mv.z;
            }
        }

        if (Obj.GetType().ToString() == ClsFigType.strClsText)
        {
            ClsText p1 = new ClsText();
            p1.Set((ClsText)Obj);
            for (int j = 0; j < Cnt; j++)
            {
                ClsText p2 = new ClsText();
                p2.Set(p1);
                p2.Sp.move(mov);
                p2.Em.Del = 0;
                retList.Add(p2);
                mov.x = mov.x + mv.x;
                mov.y = mov.y + mv.y;
                mov.z = mov.z + mv.z;
            }
        }

        if (Obj.GetType().ToString() == ClsFigType.strClsText2)
        {
            ClsText2 p1 = new ClsText2();
            p1.Set((ClsText2)Obj);
            for (int j = 0; j < Cnt; j++)
            {
                ClsText2 p2 = new ClsText2();
                p2.Set(p1);
                p2.Sp.move(mov);
                p2.Em.Del = 0;
                retList.Add(p2);
                mov.x = mov.x + mv.x;
                mov.y = mov.y + mv.y;
                mov.z = mov.z + mv.z;
            }
        }

        if (Obj.GetType().ToString() == ClsFigType.strClsDim)
        {
            ClsDimension p1 = new ClsDimension();
            p1.Set((ClsDimension)Obj);
            for (int j = 0; j < Cnt; j++)
            {
                ClsDimension p2 = new ClsDimension();
                p2.Set(p1);
                // Dimensions are moved through Move, whose returned object is used from here on.
                p2 = p2.Move(mov);
                p2.Em.Del = 0;
                retList.Add(p2);
                mov.x = mov.x + mv.x;
                mov.y = mov.y + mv.y;
                mov.z = mov.z + mv.z;
            }
        }

        return retList;
    }

    //--図形の情報を設定---------------------------
    public void SetElmData(object Obj, ClsSetData Csd)
    {
        // Rebuilds a line or arc with element data from Em.Init(Csd), keeping only the old
        // FigType. The result is added to vecFigElm here rather than returned, and other types are
        // ignored.
        if (Obj.GetType().ToString() == ClsFigType.strClsLine)
        {
            ClsLine p1 = new ClsLine((ClsLine)Obj);
            ClsLine p2 = new ClsLine();
            p2.Set(p1);
            p2.Em.Init(Csd);
            p2.Em.FigType = p1.Em.FigType;
            vecFigElm.Add(p2);
        }

        if (Obj.GetType().ToString() == ClsFigType.strClsArc)
        {
            ClsArc p1 = new ClsArc((ClsArc)Obj);
            ClsArc p2 = new ClsArc();
            p2.Set(p1);
            p2.Em.Init(Csd);
            p2.Em.FigType = p1.Em.FigType;
            vecFigElm.Add(p2);
        }

    }
    /// <summary>
    /// Sets the taper angle Th on the passed object itself, so the drawing changes at once and
    /// nothing goes through the undo lists.
    /// </summary>
    public void SetTaperAng(object Obj, double Ang)
    {
        if (Obj.GetType().ToString() == ClsFigType.strClsLine)
        {
            ClsLine p1=(ClsLine)Obj;
            p1.Th = Ang;
        }

        if (Obj.GetType().ToString() == ClsFigType.strClsArc)
        {
            ClsArc p1=(ClsArc)Obj;
            p1.Th = Ang;
        }

    }
    //--回転複写----------------------------	
    public ClsVectorFig copyRoate(object Obj, ClsXYZ mv, double ang, int Cnt)
    {
        // Builds Cnt rotated copies about the center mv, each turned ang degrees further. Every
        // point becomes an angle (aTan3) and a radius from mv, and the angle grows by ag before
        // each copy. Example: ang 90 and Cnt 2 give copies turned by 90 and 180 degrees.
        double ang1 = 0.0;
        double ang2 = 0.0;
        double ang3 = 0.0;
        double r1 = 0.0;
        double r2 = 0.0;
        double r3 = 0.0;
        // Degrees to radians: 90 becomes π/2.
        double ag = ((ang * Math.PI) / 180.0);
        ClsVectorFig retList = new ClsVectorFig();
        if (Obj.GetType().ToString() == ClsFigType.strClsLine)
        {
            ClsLine p1 = new ClsLine();
            p1.Set((ClsLine)Obj);
            // Del is reset on the working copy, so every rotated copy starts with Del 0.
            p1.Em.Del = 0;
            ang1 = mv.aTan3(p1.Sp);
            ang2 = mv.aTan3(p1.Ep);
            r1 = p1.Sp.Distance3D(mv);
            r2 = p1.Ep.Distance3D(mv);
            for (int j = 0; j < Cnt; j++)
            {
                ClsLine p2 = new ClsLine();
                p2.Set(p1);
                ang1 = ang1 + ag;
                ang2 = ang2 + ag;
                p2.Sp = mv.polarToRect(r1, ang1);
                p2.Ep = mv.polarToRect(r2, ang2);
                retList.Add(p2);
            }

        }

        if (Obj.GetType().ToString() == ClsFigType.strClsArc)
        {
            ClsArc p1 = new ClsArc();
            p1.Set((ClsArc)Obj);
            p1.Em.Del = 0;
            ang1 = mv.aTan3(p1.Sp);
            ang2 = mv.aTan3(p1.Ep);
            ang3 = mv.aTan3(p1.Cp);
            r1 = p1.Sp.Distance3D(mv);
            r2 = p1.Ep.Distance3D(mv);
            // The arc's center is rotated like its ends, and its radius rr is carried over by Set.
            r3 = p1.Cp.Distance3D(mv);
            for (int j = 0; j < Cnt; j++)
            {
                ClsArc p2 = new ClsArc();
                p2.Set(p1);
                ang1 = ang1 + ag;
                ang2 = ang2 + ag;
                ang3 = ang3 + ag;
                p2.Cp = mv.polarToRect(r3, ang3);
                p2.Sp = mv.polarToRect(r1, ang1);
                p2.Ep = mv.polarToRect(r2, ang2);
                retList.Add(p2);
            }
        }

        // For text only the insertion point Sp is rotated; no other field of the copy is changed
        // here.
        if (Obj.GetType().ToString() == ClsFigType.strClsText)
        {
            ClsText p1 = new ClsText();
            p1.Set((ClsText)Obj);
            p1.Em.Del = 0;
            ang1 = mv.aTan3(p1.Sp);
            r1 = p1.Sp.Distance3D(mv);
            for (int j = 0; j < Cnt; j++)
            {
                ClsText p2 = new ClsText();
                p2.Set(p1);
                ang1 = ang1 + ag;
                p2.Sp = mv.polarToRect(r1, ang1);
                retList.Add(p2);
            }
        }

        if (Obj.GetType().ToString() == ClsFigType.strClsText2)
        {
            ClsText2 p1 = new ClsText2();
            p1.Set((ClsText2)Obj);
            p1.Em.Del = 0;
            ang1 = mv.aTan3(p1.Sp);
            r1 = p1.Sp.Distance3D(mv);
            for (int j = 0; j < Cnt; j++)
            {
                ClsText2 p2 = new ClsText2();
                p2.Set(p1);
                ang1 = ang1 + ag;
                p2.Sp = mv.polarToRect(r1, ang1);
                retList.Add(p2);
            }
        }

        return retList;

    }

    //--対象図形をトリム（境界図形：対象図形）-----------
    public void figTrim(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ pp, int cf)
	{
		// Trims each figure near the click pp between the two crossings around the click. For
		// every line or arc found, its crossings with the drawing are gathered, and getCrossPoint
		// picks the pair around the foot of pp. GetTrim turns that pair into the pieces kept,
		// which go to vecHoj. Preview draws the span between the pair with mode 19. Commit hands
		// every near figure to UndoDelCmd and adds the pieces.
		int i;
		// vecHoj is cleared here, so picks left in it by a multi-step command are lost.
		vecHoj.Clear();
		double ll=getL(Csd);

        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
		ClsCrossPoint cp=new ClsCrossPoint();
        //--クリック点　pｐの近くの図形リストを取り出す
        ClsVectorFig listNearFig = SrcFig.getSrchFigLC(Gp, Csd, CLayer, pp, ll);

		ClsXYZ vp=new ClsXYZ();

		if (listNearFig.Count > 0)
		{
			foreach (object obj in listNearFig)
			{
				//--直線 円弧を処理する
                if (obj.GetType().ToString() == ClsFigType.strClsLine)
				{
                    ClsLine lObj = new ClsLine();
                    lObj.Set((ClsLine)obj);
					vp.Set(lObj.getVerticalPoint(pp));
                    ArrayList CrossedPList = new ArrayList();
					CrossedPList = SrcFig.getVectorCrossPoint(obj);
					// cp.cf above 1 means a bounding pair was found; otherwise preview draws the
					// whole line and a commit produces no pieces for it.
					cp = lObj.getCrossPoint(vp,CrossedPList);
					if (cf == 1)
					{
						if (cp.cf > 1)
						{
							ArrayList arrTrim = lObj.GetTrim(cp);
							if (arrTrim.Count > 0)
							{
								for (i=0;i<arrTrim.Count;i++)
								{
									vecHoj.Add(arrTrim[i]);
								}
							}
						}
					}
					else
					{
						//--トリム領域を赤く描画 21/07/2002
						int width=lObj.Em.LineWidth;
						if (cp.cf > 1)
						{
							lObj.Draw(Gp,Csd,CLayer,19,width,cp.pa,cp.pb);
						}
						else
						{
							lObj.Draw(Gp,Csd,CLayer,19,width);
						}


					}
				}

				if (obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc objArc = new ClsArc();
					objArc.Set((ClsArc)obj);
					vp.Set(objArc.getVerticalPoint(pp));
					ArrayList arrCrossPoint = new ArrayList();
					arrCrossPoint = SrcFig.getVectorCrossPoint(obj);
					// An arc with no crossings is drawn whole with mode 19, whatever cf is.
					if (arrCrossPoint.Count > 0)
					{
						ClsXYZ ap=new ClsXYZ();
						ap=(ClsXYZ)arrCrossPoint[0];
						cp = objArc.getCrossPoint(vp,arrCrossPoint);
						if (cf == 1)
						{
							if (cp.cf > 1)
							{
								ArrayList arrTrim = objArc.GetTrim(cp,vp);
								if (arrTrim.Count > 0)
								{
									for (i=0;i<arrTrim.Count;i++)
									{
										vecHoj.Add(arrTrim[i]);
									}
								}
							}
						}
						else
						{
							//--トリム領域を赤く描画 22/07/2002
							int width=((ClsArc)obj).Em.LineWidth;
							if (cp.cf > 1)
							{
								((ClsArc)obj).Draw(Gp,Csd,CLayer,19,width,cp);
							}
							else
							{
								((ClsArc)obj).Draw(Gp,Csd,CLayer,19,width);
							}
							//--トリム領域を赤く描画（終わり）

						}
					}
					else
					{
						//２重にする	//2002/11/07修正
						int width=((ClsArc)obj).Em.LineWidth;
						((ClsArc)obj).Draw(Gp,Csd,CLayer,19,width);
					}
				}
			}
		}

        if (cf == 1)
        {
            // Every near figure goes to UndoDelCmd, including one that produced no pieces, so such
            // a figure is removed without replacement.
            vecFigElm.UndoDelCmd(listNearFig);

            ClsVectorFig CopyDat = new ClsVectorFig();
            CopyDat.Set(vecHoj);
            vecFigElm.Add2(CopyDat);
        }
	}

    //--対象図形をトリム（基準：１，対象：１）---------------------------------
    public void figTrim2P(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ BasePt, ClsXYZ pp, int cf)
	{
		// Trims the figures near pp at their crossings with one base figure found near BasePt. The
		// crossings come only from the base, at most two, and the pair around the foot of pp
		// decides what is cut. The base is drawn with color 14 and the pieces with 17. A commit
		// removes the near figures and adds the pieces.
		int i;
		vecHoj.Clear();
		vecDrF.Clear();
		double ll = getL(Csd);		//交点認識

        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
        ClsVectorFig listNearFig = new ClsVectorFig();
		ClsCrossPoint cp = new ClsCrossPoint();
		//--クリック点　pｐの近くの図形リストを取り出す

		//	基準図形１を取り出す	2005/07/05
        ClsVectorFig listBaseFig = vecFigElm.GetSearchFigLC(BasePt, ll);
		ClsXYZ p=new ClsXYZ();
		if (listBaseFig.Count > 0)
		{
			object objB = listBaseFig[0];
			vecDrF.Add(objB);
            // When BasePt and pp coincide no target is searched, so a commit changes nothing.
            if (BasePt.Distance3D(pp) > 0)    //始点と終点の点間距離が０でなければ
            {

                //	図形を取り出す
                listNearFig = SrcFig.GetSearchFigLC(pp, ll);

                foreach (object obj in listNearFig)
                {
                    //--直線を処理する
                    if (obj.GetType().ToString() == ClsFigType.strClsLine)
                    {
                        ClsLine lObj = new ClsLine();
                        lObj.Set((ClsLine)obj);
                        p.Set(lObj.getVerticalPoint(pp));
                        // cross gives at most two crossings with the base, in pa and pb, and cp.cf
                        // says how many.
                        cp = lObj.cross(objB);
                        ArrayList CrossedPList = new ArrayList();		//2005/07/04

                        if (cp.cf > 0)
                        {
                            CrossedPList.Add(cp.pa);
                            if (cp.cf > 1)
                            {
                                CrossedPList.Add(cp.pb);
                            }
                        }
                        cp = lObj.getCrossPoint(p, CrossedPList);
                        if (cf == 1)
                        {
                            if (cp.cf > 1)
                            {
                                ArrayList arrTrim = lObj.GetTrim(cp);
                                if (arrTrim.Count > 0)
                                {
                                    for (i = 0; i < arrTrim.Count; i++)
                                    {
                                        vecHoj.Add(arrTrim[i]);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //--トリム領域を赤く描画 21/07/2002 
                            int width = lObj.Em.LineWidth;
                            if (cp.cf > 1)
                            {
                                lObj.Draw(Gp, Csd, CLayer, 19, width, cp.pa, cp.pb);
                            }
                            else
                            {
                                lObj.Draw(Gp, Csd, CLayer, 19, width);
                            }
                        }
                    }

                    //--円弧を処理する(仮接続)
                    if (obj.GetType().ToString() == ClsFigType.strClsArc)
                    {
                        ClsArc aObj = new ClsArc();
                        aObj.Set((ClsArc)obj);
                        p.Set(aObj.getVerticalPoint(pp));
                        cp = aObj.cross(objB);
                        ArrayList CrossedPList = new ArrayList();		//2005/07/04
                        if (cp.cf > 0)
                        {
                            CrossedPList.Add(cp.pa);
                            if (cp.cf > 1)
                            {
                                CrossedPList.Add(cp.pb);
                            }
                        }
                        if (CrossedPList.Count > 0)
                        {
                            ClsXYZ ap = new ClsXYZ();
                            ap = (ClsXYZ)CrossedPList[0];
                            cp = aObj.getCrossPoint(p, CrossedPList);
                            if (cf == 1)
                            {
                                if (cp.cf > 1)
                                {
                                    ArrayList arrTrim = aObj.GetTrim(cp, p);
                                    if (arrTrim.Count > 0)
                                    {
                                        for (i = 0; i < arrTrim.Count; i++)
                                        {
                                            vecHoj.Add(arrTrim[i]);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //--トリム領域を赤く描画 22/07/2002
                                int width = aObj.Em.LineWidth;
                                if (cp.cf > 1)
                                {
                                    aObj.Draw(Gp, Csd, CLayer, 19, width, cp);
                                }
                                else
                                {
                                    aObj.Draw(Gp, Csd, CLayer, 19, width);
                                    string strA = aObj.toString();
                                }
                                //--トリム領域を赤く描画（終わり）

                            }
                        }
                        else
                        {
                            //２重にする	//2002/11/07修正
                            int width = aObj.Em.LineWidth;
                            aObj.Draw(Gp, Csd, CLayer, 19, width);
                        }
                    }
                }
            }
		}

        vecDrF.DrawCol(Gp, Csd, CLayer, 14);  //2005/07/05
        vecHoj.Draw(Gp, Csd, CLayer, 17);  //2005/07/06

        if (cf == 1)
        {
            //--図形の削除					
            foreach (object obj in listNearFig)
            {
                vecFigElm.UndoDelCmd(obj);
            }

            vecFigElm.Add2(vecHoj);
        }
	}

    //--図形をトリム （基準：１，対象：１）--3点トリム------------------
	public void figTrim3P(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ BasePt, ClsXYZ p1, ClsXYZ pp, int cf)
	{
		// Three-point trim: the figure near BasePt is trimmed at its crossings with the figures
		// near p1 and pp. tmpList starts with the base at index 0, so getVectorCrossPoint(0)
		// collects the crossings of the base with the other listed figures. A commit removes only
		// the base and adds the pieces.
		int i;
        ClsVectorFig tmpList = new ClsVectorFig();    // 3点トリム用
        ClsVectorFig listNearFig = new ClsVectorFig();
        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
		vecHoj.Clear();	
		vecDrF.Clear();				
		double ll=getL(Csd);
		ClsCrossPoint cp=new ClsCrossPoint();

		//	基準図形１を取り出す	2005/07/05
        ClsVectorFig listBaseFig = SrcFig.GetSearchFigLC(BasePt, ll);
		ClsXYZ p=new ClsXYZ();
		if (listBaseFig.Count > 0)
		{
			object objB = listBaseFig[0];
			vecDrF.Add(objB);
			tmpList.Add(objB);                // 3点トリム用	
            // When p1 coincides with BasePt, vecHoj stays empty, so a commit hands the base to
            // UndoDelCmd and adds nothing.
            if (BasePt.Distance3D(p1) > 0)    //始点と２点目の点間距離が０でなければ
            {

				//	境界図形を取り出す
                listNearFig = SrcFig.GetSearchFigLC(p1, ll);
				foreach (object obj in listNearFig)
				{
					// Boundary figures go in after the base, which was added first so that
					// getVectorCrossPoint(0) refers to it.
					tmpList.AddChk(obj);      //3点トリム用	
				}

                listNearFig = SrcFig.GetSearchFigLC(pp, ll);   // 3点トリム
                foreach (object obj in listNearFig)
				{
					tmpList.AddChk(obj);      //3点トリム用	
				}

				//--基準図形が直線の場合
				if (objB.GetType().ToString() == ClsFigType.strClsLine)
				{
                    ClsLine lObj = new ClsLine();
                    lObj.Set((ClsLine)objB);
                    p.Set(lObj.getVerticalPoint(BasePt));
                    ArrayList CrossedPList = new ArrayList();
					CrossedPList = tmpList.getVectorCrossPoint(0);          //3点トリム用 tmpList
					cp = lObj.getCrossPoint(p,CrossedPList);
					if (cf == 1)
					{
						if (cp.cf > 1)
						{
							ArrayList arrTrim = lObj.GetTrim(cp);
							if (arrTrim.Count > 0)
							{
								for (i=0;i<arrTrim.Count;i++)
								{
									vecHoj.Add(arrTrim[i]);
								}
							}
						}
					}
					else
					{
						//--トリム領域を赤く描画 21/07/2002 
						int width=lObj.Em.LineWidth;
						if (cp.cf > 1)
						{
							lObj.Draw(Gp,Csd,CLayer,19,width,cp.pa,cp.pb);
						}
						else
						{
							lObj.Draw(Gp,Csd,CLayer,19,width);
						}
					}
				}
				//--基準図形が円弧の場合
				else if (objB.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc aObj = new ClsArc();
					aObj.Set((ClsArc)objB);
					p.Set(aObj.getVerticalPoint(BasePt));
                    ArrayList CrossedPList = new ArrayList();
                    CrossedPList = tmpList.getVectorCrossPoint(0);            // 3点トリム用 tmpList
					if (CrossedPList.Count > 0)
					{
						ClsXYZ ap=new ClsXYZ();
						ap=(ClsXYZ)CrossedPList[0];
						cp = aObj.getCrossPoint(p,CrossedPList);
						if (cf == 1)
						{
							if (cp.cf > 1)
							{
								ArrayList arrTrim = aObj.GetTrim(cp,p);
								if (arrTrim.Count > 0)
								{
									for (i=0;i<arrTrim.Count;i++)
									{
										vecHoj.Add(arrTrim[i]);
									}
								}
							}
						}
						else
						{
							//--トリム領域を赤く描画 22/07/2002
							int width=aObj.Em.LineWidth;
							if (cp.cf > 1)
							{
								aObj.Draw(Gp,Csd,CLayer,19,width,cp);
							}
							else
							{
								aObj.Draw(Gp,Csd,CLayer,19,width);
							}
							//--トリム領域を赤く描画（終わり）

						}
					}
					else
					{
						//２重にする	//2002/11/07修正
						int width=aObj.Em.LineWidth;
						aObj.Draw(Gp,Csd,CLayer,19,width);
					}
				}
            }
		}

        vecDrF.DrawCol(Gp, Csd, CLayer, 14);  //2005/07/05
        // The base and every boundary figure are drawn with color 19, after the base was drawn
        // with 14.
        tmpList.DrawCol(Gp, Csd, CLayer, 19);  //3点トリム用 tmpList

        if (cf == 1 && listBaseFig.Count > 0)
        {
            // 図形の削除
			object Obj=listBaseFig[0];
            vecFigElm.UndoDelCmd(Obj);

            vecFigElm.Add2(vecHoj);
        }
	}

    //--図形をトリム １：２－－
	public void figTrim2(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ pp, ClsXYZ pa)
	{
        // Trims each figure that GetSearchFigPLC finds for pp and pa at the single point pa,
        // keeping the pieces GetTrim returns. There is no preview step: the found figures go to
        // UndoDelCmd and the pieces are added at once. The corner commands call it with the corner
        // point as pp and a new end point as pa.
        vecHoj.Clear();
		double ll=getL(Csd);
	
		ClsCrossPoint cp=new ClsCrossPoint();
        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
        //--クリック点　pｐの近くの図形リストを取り出す
        ClsVectorFig listPaF = SrcFig.GetSearchFigPLC(pp, pa, ClsCrossPoint.EPSS);
		ClsXYZ p=new ClsXYZ();
        int MaxFigCnt = listPaF.Count;
        if (MaxFigCnt > 0)
        {
            // Walks downward so that RemoveObj on the current entry does not move entries still to
            // be visited.
            for (int i = MaxFigCnt - 1; i >= 0; i--)
            {
                object obj = listPaF[i];
                //--直線を処理する
                if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine lObj = new ClsLine();
                    lObj.Set((ClsLine)obj);
                    p.Set(lObj.getVerticalPoint(pp));
                    ArrayList CrossedPList = new ArrayList();
                    CrossedPList.Add(pa);
                    cp = lObj.getCrossPoint(p, CrossedPList);
                    if (cp.cf > 1)
                    {
                        ArrayList arrTrim = lObj.GetTrim(cp);
                        if (arrTrim.Count > 0)
                        {
                            for (int j = 0; j < arrTrim.Count; j++)
                            {
                                vecHoj.Add(arrTrim[j]);
                            }
                        }
                    }
                }

                //--円弧を処理する
                if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc aObj = new ClsArc();
                    aObj.Set((ClsArc)obj);
                    p.Set(aObj.getVerticalPoint(pp));
                    ArrayList CrossedPList = new ArrayList();
                    CrossedPList.Add(pa);
                    if (CrossedPList.Count > 0)
                    {
                        ClsXYZ ap = new ClsXYZ();
                        ap = (ClsXYZ)CrossedPList[0];
                        cp = aObj.getCrossPoint(p, CrossedPList);

                        // An arc on which pa gives no crossing is taken out of listPaF, so it is
                        // not removed below.
                        if (cp.cf == 0)
                        {
                            listPaF.RemoveObj(obj);
                        }

                        if (cp.cf > 1)
                        {
                            ArrayList arrTrim = aObj.GetTrim(cp, p);
                            if (arrTrim.Count > 0)
                            {
                                for (int j = 0; j < arrTrim.Count; j++)
                                {
                                    vecHoj.Add(arrTrim[j]);
                                }
                            }
                        }

                    }
                    else
                    {
                        int width = ClsColor.BackWidth;
                        aObj.Draw(Gp, Csd, CLayer, 19, width);
                    }
                }
            }
        }

		if (listPaF.Count > 0)
		{
			//--図形の削除
			foreach (object obj in listPaF)
			{
				vecFigElm.UndoDelCmd(obj);
			}

            vecFigElm.Add2(vecHoj);
		}
	}

    //--図形を延長 2002/11/12-----------------------------
	public void figExtd(System.Drawing.Graphics Gp, ClsSetData Csd, ClsXYZ pp, 
        double tl, int cf)
	{
		// Extends lines and arcs near pp by tl at the end nearer pp; nothing happens unless tl is
		// greater than EPSS. Preview (cf 0) appends the extended figures to vecDrF. Commit (cf 1)
		// removes each original and adds a copy with the chosen end replaced.
		ArrayList alExt = new ArrayList();
        ArrayList alOrgFig = new ArrayList();
        ArrayList alEdgeSw = new ArrayList();
        int sw = 0;		//	延長始点、終点のどちらか
		double ll=getL(Csd);

        ClsVectorFig SrcFig=vecFigElm.GetFigDataList();

		double tmpRL=0;
		if (tl > 0.0)
		{
			tmpRL=tl;
			if (tmpRL > ClsCrossPoint.EPSS)
			{
				int MaxFigCnt=SrcFig.Count;

				for (int i=MaxFigCnt-1;i>=0;i--)
				{
					object obj = new object();
					obj = SrcFig[i];

					if (obj.GetType().ToString() == ClsFigType.strClsLine)
					{
						ClsLine lObj = new ClsLine();
						lObj=(ClsLine)SrcFig[i];
                        if (lObj.search(pp, ll) == 1) //Changed 2005/07/01
						{
                            // The chosen end is kept in alEdgeSw, parallel to alOrgFig and alExt;
                            // the loop below reads the three lists at the same index k.
                            sw = lObj.whichNearEdge(pp);
                            alEdgeSw.Add(sw);
                            alOrgFig.Add(lObj);
                            // The hit is taken out of SrcFig so it is not matched again; removing
                            // at i while counting down leaves the lower indexes still to be
                            // visited in place.
                            SrcFig.RemoveAt(i);
                            ClsLine lObjE = new ClsLine();
                            lObjE = lObj.extLine(tmpRL, pp);
                            alExt.Add(lObjE);
						}
					}

					if (obj.GetType().ToString() == ClsFigType.strClsArc)
					{
						ClsArc aObj = new ClsArc();
						aObj=(ClsArc)SrcFig[i];
                        if (aObj.search(pp, ll) == 1)   //Changed 2005/07/01
						{
                            sw = aObj.whichNearEdge(pp);
                            alEdgeSw.Add(sw);
                            alOrgFig.Add(aObj);
                            SrcFig.RemoveAt(i);
                            ClsArc aObjE = new ClsArc();
                            aObjE = aObj.extArc(tmpRL, pp);
                            alExt.Add(aObjE);
						}
					}
				}

                for (int k = alExt.Count - 1; k >= 0; k--)
				{
                    object obj = new object();
                    obj = alExt[k];
					if (obj.GetType().ToString() == ClsFigType.strClsLine)
					{
						ClsLine olL = new ClsLine((ClsLine)alOrgFig[k]);	//参照用生データ
						ClsLine rlL = new ClsLine((ClsLine)alExt[k]);
						if (cf == 0)
						{
							vecDrF.Add(rlL);
						}
						else if (cf == 1)
						{
							vecFigElm.UndoDelCmd(alOrgFig[k]);
							int j = (int)alEdgeSw[k];
							//--始点が選択された
							if (j == 0)
							{
								// For a line, the new end is the extended line's Ep whichever end
								// was picked. For arcs further down, the matching end of the
								// extended arc is used.
								olL.Sp = rlL.Ep;
							}
							//--終点が選択された
							else if (j == 1)
							{
								olL.Ep = rlL.Ep;
							}
							ClsLine clsTemp = new ClsLine();
							clsTemp.Set(olL);
							clsTemp.Em.Del = 0;
							vecFigElm.Add(clsTemp);
						}
					}

					if (obj.GetType().ToString() == ClsFigType.strClsArc)
					{
						ClsArc olA = new ClsArc((ClsArc)alOrgFig[k]);
						ClsArc rlA = new ClsArc((ClsArc)alExt[k]);
						if (cf == 0)
						{
							vecDrF.Add(rlA);
						}
						else if (cf == 1)
						{
							vecFigElm.UndoDelCmd(alOrgFig[k]);
                            int j = (int)alEdgeSw[k];
							//--始点が選択された
							if (j == 0)
							{
								olA.Sp = rlA.Sp;
							}
							//--終点が選択された
							else if (j == 1)
							{
								olA.Ep = rlA.Ep;
							}
							ClsArc clsTemp = new ClsArc();
							clsTemp.Set(olA);
							clsTemp.Em.Del = 0;
							vecFigElm.Add(clsTemp);
						}
					}
                    // Handled entries are dropped from the end.
                    alExt.RemoveAt(k);
				}
			}
		}
	}

    //--図形の延長NCDT----------------------------------------
	public void figNcdt(System.Drawing.Graphics Gp,int Dmg, ClsSetData Csd, ClsLayer CLayer,
        ClsNcEnv NcEnv, ClsXYZ sp, ClsXYZ pp, ClsXYZ pd, int cf,int SwTaper)
	{
		// Creates NC data for the figure near pp. The start point Ps is the foot of sp on that
		// figure, and pe is a direction point to its left or right, with NcDef.Offset 1 meaning
		// left. A full circle is first split at pp. When pd is away from pp, pe becomes the
		// figure's end nearer pd. The preview ClsNcData goes into vecDrF, and a commit writes the
		// NC files chosen by cf and runs ClsNcMake.
		double ll=getL(Csd);				//交点認識
		ClsCrossPoint cp=new ClsCrossPoint();
        ClsVectorFig SrcFig=vecFigElm.getSrchFigLC(Gp,Csd,CLayer,pp);
        ClsVectorFig NcList = new ClsVectorFig();
        NcList = vecFigElm.GetNcDataFigList();
        ClsVectorFig T0PList = new ClsVectorFig();
        T0PList = vecFigElm.GetNcPointList();

		object obj=new object();
		if (SrcFig.Count > 0)
		{
            ClsXYZ Ps = new ClsXYZ();
            ClsXYZ pe = new ClsXYZ();
			// When several figures lie near pp, the loop overwrites Ps, pe and obj, so the last
			// one in SrcFig is used.
			foreach (object sObj in SrcFig)
			{
				if (sObj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine lObj=new ClsLine();
                    lObj = (ClsLine)sObj;
					Ps=lObj.getVerticalPoint(sp);
					if (NcEnv.NcDef.Offset == 1)
					{
						pe=lObj.getDirectionPLeft(sp,Ps);
					}
					else
					{
						//以下右向きの時
						pe=lObj.getDirectionPRight(sp,Ps);
					}
					//--指示位置（pp）と延長位置（pd）が違う時
					if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
					{
						int k=lObj.whichNearEdge(pd);
						// pd is a parameter here, so reassigning it does not change the caller's
						// point.
						pd=pe;
						pe=lObj.Sp;
						if (k>0)
						{
							pe=lObj.Ep;
						}
					}
					obj=sObj;
				}
				else if (sObj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc aObj=new ClsArc();
					aObj.Set((ClsArc)sObj);
					if (aObj.IsCircle())
					{
						aObj=aObj.DivideArc(pp);
					}
					Ps=aObj.getVerticalPoint3(sp,pp);
					if (NcEnv.NcDef.Offset == 1)
					{
						pe=aObj.getDirectionPLeft(sp,Ps);
					}
					else
					{
						//以下右向きの時
						pe=aObj.getDirectionPRight(sp,Ps);
					}
					//--指示位置（pp）と延長位置（pd）が違う時
					if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
					{
						int k=aObj.whichNearEdge(pd);
						pd=pe;
						pe=aObj.Sp;
						if (k>0)
						{
							pe=aObj.Ep;
						}
					}
					obj=sObj;
				}
			}

			//--NC描画
			ClsNcData ncObj = new ClsNcData();
			ncObj.NcDef.Set(NcEnv.NcDef);
			ncObj.setPoint(sp,Ps,pe);
            ncObj.SetStartObj( obj);
            //		ncObj.NcDef.Offsetの値が１であれば、、左側の原点に加工ﾃﾞｰﾀが作成される。
            //						２であれば、右側の原点に加工ﾃﾞｰﾀが作成される。
            //						３であれば、オン原点に加工データが作成される
			ncObj.Draw(Gp,Csd,CLayer,EDIT_EDGE_MOVE,ClsColor.BackWidth);
			// vecDrF is replaced only when a figure was found; otherwise it keeps what an earlier
			// call left, and a commit below works from that.
			vecDrF.Clear();
			vecDrF.Add(ncObj);
		}

		if (cf > 0)
		{
			ArrayList NcTmpFList = new ArrayList();
            ClsTmpFiles cTmpFiles = new ClsTmpFiles();
			//--NCDT選択 p1の近くのNC図形からNCファイルを生成
			if (vecDrF.Count>0)
			{
				object Obj=new object();
				Obj=  vecDrF[0];
				if (Obj.GetType().ToString() == ClsFigType.strClsNcData)
				{
					ClsNcData ncD=new ClsNcData();
					// The commit works on a copy of the preview object, set to the current NcDef.
					ncD.Set((ClsNcData)Obj);
					ncD.NcDef.Set(NcEnv.NcDef);
					// cf picks NcType and writer: 11 or 16 gives type 11, and 31 to 35 and 64 give
					// their own type. 64 also writes the second set of files into ScndFiles. Any
					// other cf skips this step but still reaches NcMake below.
					if (cf == 11 || cf == 16)
					{
						ncD.NcDef.NcType=11;
						cTmpFiles.TmppFiles = ncD.NcOut2DF(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf==31)
					{
						ncD.NcDef.NcType=31;
						cTmpFiles.TmppFiles = ncD.NcOut2DRpt1F(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf==32)
					{
						ncD.NcDef.NcType=32;
						cTmpFiles.TmppFiles = ncD.NcOut2DRpt2F(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf==33)
					{
						ncD.NcDef.NcType=33;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
                    }
					else if (cf==34)
					{
						ncD.NcDef.NcType=34;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf==35)
					{
						// Only a warning; the output is still written.
						int jj=T0PList.GetNcRepeatCnt();
						if (jj>1)
						{
							MessageBox.Show("このコマンドでは　復帰点は一つだけしか　指定できません。");
						}
						ncD.NcDef.NcType=35;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf==64) // 2015/03/12
					{
						ncD.NcDef.NcType=64;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
						cTmpFiles.ScndFiles = ncD.NcOutCtRpt2nd(0,NcEnv.strTmpDir,NcList,T0PList);
					}

					ClsNcMake cNcMake = new ClsNcMake();
                    cNcMake.Set(NcEnv.NcDef.AbsInc, NcEnv.WTaper.ChkUvInc);
                    cNcMake.NcData.NcDef.Set(NcEnv.NcDef);
                    if (SwTaper == 1)
                    {
                        cNcMake.NcTaper.SwTaperCode = NcEnv.NcTaperCode;
                    }
                    
                    // ncD is added to the drawing after the files are made.
                    cNcMake.NcMake(1, SwTaper, Dmg, cTmpFiles.TmppFiles, NcEnv, cf, sp);

                    vecFigElm.Add(ncD);
				}
			}
		}
	}

	public void figNcdtOrgP(System.Drawing.Graphics Gp,int Dmg, ClsSetData Csd, ClsLayer CLayer,
        ClsNcEnv NcEnv, ClsXYZ sp, ClsXYZ pp, ClsXYZ pd, int cf,int SwTaper, ClsXYZ ToolP)
	{
		// Same as figNcdt, except that the committed copy gets its origin Org from ToolP and is
		// also given to cNcMake through NcData.Set before NcMake runs.
		double ll=getL(Csd);				//交点認識
		ClsCrossPoint cp=new ClsCrossPoint();
        ClsVectorFig SrcFig=vecFigElm.getSrchFigLC(Gp,Csd,CLayer,pp);
        ClsVectorFig NcList = new ClsVectorFig();
        NcList = vecFigElm.GetNcDataFigList();
        ClsVectorFig T0PList = new ClsVectorFig();
        T0PList = vecFigElm.GetNcPointList();

		object obj=new object();
		if (SrcFig.Count > 0)
		{
            ClsXYZ Ps = new ClsXYZ();
            ClsXYZ pe = new ClsXYZ();
			foreach (object sObj in SrcFig)
			{
				if (sObj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine lObj=new ClsLine();
					lObj=(ClsLine)sObj;
					Ps=lObj.getVerticalPoint(sp);
					if (NcEnv.NcDef.Offset == 1)
					{
						pe=lObj.getDirectionPLeft(sp,Ps);
					}
					else
					{
						//以下右向きの時
						pe=lObj.getDirectionPRight(sp,Ps);
					}
					//--指示位置（pp）と延長位置（pd）が違う時
					if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
					{
						int k=lObj.whichNearEdge(pd);
						pd=pe;
						pe=lObj.Sp;
						if (k>0)
						{
							pe=lObj.Ep;
						}
					}
					obj=sObj;
				}
				else if (sObj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc aObj=new ClsArc();
					aObj.Set((ClsArc)sObj);
					if (aObj.IsCircle())
					{
						aObj=aObj.DivideArc(pp);
					}
					Ps=aObj.getVerticalPoint3(sp,pp);
					if (NcEnv.NcDef.Offset == 1)
					{
						pe=aObj.getDirectionPLeft(sp,Ps);
					}
					else
					{
						//以下右向きの時
						pe=aObj.getDirectionPRight(sp,Ps);
					}
					//--指示位置（pp）と延長位置（pd）が違う時
					if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
					{
						int k=aObj.whichNearEdge(pd);
						pd=pe;
						pe=aObj.Sp;
						if (k>0)
						{
							pe=aObj.Ep;
						}
					}
					obj=sObj;
				}
			}

			//--NC描画
			ClsNcData ncObj = new ClsNcData();
			ncObj.NcDef.Set(NcEnv.NcDef);
			ncObj.setPoint(sp,Ps,pe);
            ncObj.SetStartObj( obj);
            //		ncObj.NcDef.Offsetの値が１であれば、、左側の原点に加工ﾃﾞｰﾀが作成される。
            //						２であれば、右側の原点に加工ﾃﾞｰﾀが作成される。
            //						３であれば、オン原点に加工データが作成される
			ncObj.Draw(Gp,Csd,CLayer,EDIT_EDGE_MOVE,ClsColor.BackWidth);
			vecDrF.Clear();
			vecDrF.Add(ncObj);
		}

		if (cf > 0)
		{
			ArrayList NcTmpFList = new ArrayList();
            ClsTmpFiles cTmpFiles = new ClsTmpFiles();
			//--NCDT選択 p1の近くのNC図形からNCファイルを生成
			if (vecDrF.Count>0)
			{
				object Obj=new object();
				Obj=  vecDrF[0];
				if (Obj.GetType().ToString() == ClsFigType.strClsNcData)
				{
					ClsNcData ncD=new ClsNcData();
					ncD.Set((ClsNcData)Obj);
					ncD.Org.Set(ToolP);	//20/05/2002
					ncD.NcDef.Set(NcEnv.NcDef);
					if (cf == 11 || cf == 16)
					{
						ncD.NcDef.NcType=11;
						cTmpFiles.TmppFiles = ncD.NcOut2DF(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf == 31)
					{
						ncD.NcDef.NcType=31;
						cTmpFiles.TmppFiles = ncD.NcOut2DRpt1F(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf == 32)
					{
						ncD.NcDef.NcType=32;
						cTmpFiles.TmppFiles = ncD.NcOut2DRpt2F(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf == 33)
					{
						ncD.NcDef.NcType=33;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf == 34)
					{
						ncD.NcDef.NcType=34;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf == 35)
					{
						int jj=T0PList.GetNcRepeatCnt();
						if (jj>1)
						{
							MessageBox.Show("このコマンドでは　復帰点は一つだけしか　指定できません。");
						}
						ncD.NcDef.NcType=35;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
					}
					else if (cf == 64)	// 2015/03/12
					{
						ncD.NcDef.NcType=64;
						cTmpFiles.TmppFiles = ncD.NcOutCtRpt(0,NcEnv.strTmpDir,NcList,T0PList);
						cTmpFiles.ScndFiles = ncD.NcOutCtRpt2nd(0,NcEnv.strTmpDir,NcList,T0PList);
					}

                    ClsNcMake cNcMake = new ClsNcMake();
                    cNcMake.NcData.Set(ncD);
                    cNcMake.Set(NcEnv.NcDef.AbsInc, NcEnv.WTaper.ChkUvInc);
                    cNcMake.NcData.NcDef.Set(NcEnv.NcDef);
                    if (SwTaper == 1)
                    {
                        cNcMake.NcTaper.SwTaperCode = NcEnv.NcTaperCode;
                    }

					//-Sw-  0:ファイルに記入,1:ファイル名（目印）を返却
					//-Dmg- 0:原点が実寸大(SDanb=1.0),1:原点が縮尺済(SDanb=倍率)

                    cNcMake.NcMake(1, SwTaper, Dmg, cTmpFiles.TmppFiles, NcEnv, cf, sp);

                    vecFigElm.Add(ncD);
				}
			}
        }
    }



    //NCDT描画をやめて、ファイル名保存		//	19/06/2002
    public void figNcdt2(System.Drawing.Graphics Gp, ClsSetData Csd, ClsLayer CLayer,
        ClsNcEnv NcEnv, ClsXYZ sp, ClsXYZ pp, ClsXYZ pd, int cf, int SwTaper)
    {
        // NC variant driven through ClsTmpFiles. The preview matches figNcdt, though no start
        // object is set on it. A commit works on the preview object itself, not a copy, and only
        // for cf 64, 65, 68, 72 to 76 or 78. It builds the temporary, cut and second-pass files
        // and their reversed forms, then hands the list from NcTmpOut2 to NcMake2.
        double ll = getL(Csd);				//交点認識
        ClsCrossPoint cp = new ClsCrossPoint();
        ClsVectorFig SrcFig = vecFigElm.getSrchFigLC(Gp, Csd, CLayer, pp);
        ClsVectorFig NcList = new ClsVectorFig();
        ClsVectorFig T0PList = new ClsVectorFig();
        NcList = vecFigElm.GetNcDataFigList();
        T0PList = vecFigElm.GetNcPointList();

        if (SrcFig.Count > 0)
        {
            ClsXYZ Ps = new ClsXYZ();
            ClsXYZ pe = new ClsXYZ();
            foreach (object sObj in SrcFig)
            {
                if (sObj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine lObj = new ClsLine();
                    lObj = (ClsLine)sObj;
                    Ps = lObj.getVerticalPoint(sp);
                    if (NcEnv.NcDef.Offset == 1)
                    {
                        pe = lObj.getDirectionPLeft(sp, Ps);
                    }
                    else
                    {
                        //以下右向きの時
                        pe = lObj.getDirectionPRight(sp, Ps);
                    }
                    //--指示位置（pp）と延長位置（pd）が違う時
                    if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
                    {
                        int k = lObj.whichNearEdge(pd);
                        pd = pe;
                        pe = lObj.Sp;
                        if (k > 0)
                        {
                            pe = lObj.Ep;
                        }
                    }
                }
                else if (sObj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc aObj = new ClsArc();
                    aObj.Set((ClsArc)sObj);
                    if (aObj.IsCircle())
                    {
                        aObj = aObj.DivideArc(pp);
                    }
                    Ps = aObj.getVerticalPoint3(sp, pp);
                    if (NcEnv.NcDef.Offset == 1)
                    {
                        pe = aObj.getDirectionPLeft(sp, Ps);
                    }
                    else
                    {
                        //以下右向きの時
                        pe = aObj.getDirectionPRight(sp, Ps);
                    }
                    //--指示位置（pp）と延長位置（pd）が違う時
                    if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
                    {
                        int k = aObj.whichNearEdge(pd);
                        pd = pe;
                        pe = aObj.Sp;
                        if (k > 0)
                        {
                            pe = aObj.Ep;
                        }
                    }
                }
            }

            //--NC描画
            ClsNcData ncObj = new ClsNcData();
            ncObj.NcDef.Set(NcEnv.NcDef);
            ncObj.setPoint(sp, Ps, pe);
            ncObj.Draw(Gp, Csd, CLayer, EDIT_EDGE_MOVE, ClsColor.BackWidth);
            vecDrF.Clear();
            vecDrF.Add(ncObj);
        }

        if (cf > 0)
        {
            ArrayList NcTmpFList = new ArrayList();
            //--NCDT選択 p1の近くのNC図形からNCファイルを生成
            if (vecDrF.Count > 0)
            {
                object Obj = new object();
                Obj = vecDrF[0];
                if (Obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData ncD = (ClsNcData)Obj;
                    ncD.NcDef.Set(NcEnv.NcDef);
                    
                    // chk only gates the block below; its values 1 and 2 are handled the same way
                    // here.
                    int chk = 0;
                    if (cf == 64) // 2015/03/12
                    {
                        chk = 1;
                    }
                    if (cf == 68) // CTNCDTけがき用NC作成へ変更
                    {
                        chk = 1;
                    }
                    if (cf == 65)
                    {
                        chk = 1;
                    }
                    if (cf == 72)
                    {
                        chk = 2;
                    }
                    if (cf == 76)
                    {
                        chk = 2;
                    }
                    if (cf == 73)
                    {
                        chk = 2;
                    }
                    if (cf == 74)
                    {
                        chk = 2;
                    }
                    if (cf == 78) // CTNCDTけがき用NC作成へ変更
                    {
                        chk = 2;
                    }
                    if (cf == 75)
                    {
                        chk = 2;
                    }
                    if (chk > 0)
                    {
                        ClsTmpFiles cTmpFiles = new ClsTmpFiles();
                        cTmpFiles.NcDat.Set(ncD);
                        cTmpFiles.NcDat.NcDef.Set(NcEnv.NcDef);
                        // Snapshots of both lists. Before each of the three file-building calls
                        // the lists are cleared and refilled from these, so every call starts from
                        // the same contents.
                        ClsVectorFig vNcList = new ClsVectorFig();
                        ClsVectorFig vOrgList = new ClsVectorFig();
                        vNcList.AddList(NcList);
                        vOrgList.AddList(T0PList);

                        // 仮加工・本加工データを作成
                        cTmpFiles.MakeTmpFiles(0, NcEnv.strTmpDir, NcList, T0PList);
                        NcList.Clear();
                        T0PList.Clear();

                        // ソートしたデータを再入力
                        NcList.AddList(vNcList);
                        T0PList.AddList(vOrgList);

                        cTmpFiles.MakeCutFiles(0, NcEnv.strTmpDir, NcList, T0PList);
                        NcList.Clear();
                        T0PList.Clear();

                        NcList.AddList(vNcList);
                        T0PList.AddList(vOrgList);

                        cTmpFiles.NcOutCtRpt2nd(0, NcEnv.strTmpDir, NcList, T0PList);


                        // 逆送り加工データ作成
                        cTmpFiles.MakeMainReverse();
                        // The reversed files are made only after all three sets exist.
                        cTmpFiles.MakeMain2ndReverse();

                        ClsNcMake cNcMake = new ClsNcMake();
                        cNcMake.Set(NcEnv.NcDef.AbsInc, NcEnv.WTaper.ChkUvInc);
                        cNcMake.NcData.NcDef.Set(NcEnv.NcDef);
                        if (SwTaper == 1)
                        {
                            cNcMake.NcTaper.SwTaperCode = NcEnv.NcTaperCode;
                        }

                        // The cut conditions for cf are loaded before NcTmpOut2 is called with cut
                        // number 0 and mode 0.
                        cTmpFiles.NcType.GetCondition(cf);

                        int cut_no = 0;
                        int prfmode = 0;
                        ClsNcList retFnameF = cTmpFiles.NcTmpOut2(cut_no, prfmode, NcEnv.NcDef.CutNo);

                        cNcMake.NcMake2(1, SwTaper, retFnameF, NcEnv, cf, sp);

                        vecFigElm.Add(ncD);
                    }
                }
            }
        }
    }

    //--テーパーNCDT-----------------------------
	public void figNcdtTp(System.Drawing.Graphics Gp, ClsSetData Csd, 
        ClsLayer CLayer, ClsNcEnv NcEnv, ClsXYZ sp, ClsXYZ pa, ClsXYZ pb, int cf)
	{
        // Taper NC: the lower shape is picked near pa on layer bLayer and the upper near pb on
        // layer aLayer. For each, GetOnlineDirection gives the foot of sp and a direction point,
        // which become the lower and upper start of a type 21 ClsNcData shown as preview. A commit
        // with cf 21 writes the taper files and runs NcMakeTaper.
        ClsVectorFig tmpSrcFigA = new ClsVectorFig();
		ClsVectorFig tmpSrcFigB = new ClsVectorFig();
		double ll=getL(Csd);				//交点認識
		ClsCrossPoint cp=new ClsCrossPoint();
		
		//--上面と下面の基準辺の図形を取る
		int chkA=(int)NcEnv.WTaper.bLayer;	//下面形状対象レイヤ
		int chkB=(int)NcEnv.WTaper.aLayer;	//上面形状対象レイヤ

		tmpSrcFigA=vecFigElm.getSrchFigLC(Gp,Csd,CLayer,pa,chkA);
		tmpSrcFigB=vecFigElm.getSrchFigLC(Gp,Csd,CLayer,pb,chkB);

		//--下面取り出し
		if (tmpSrcFigA.Count > 0)
		{
            ClsCrossPoint TmpPos1 = new ClsCrossPoint();
            TmpPos1 = GetOnlineDirection(sp, tmpSrcFigA);

            ClsCrossPoint TmpPos2 = new ClsCrossPoint();
            // Without an upper figure, the upper positions stay those of a new ClsCrossPoint.
            if (tmpSrcFigB.Count > 0)
            {
                TmpPos2 = GetOnlineDirection(sp, tmpSrcFigB);
            }

			//--下面加工データ取得
			ClsNcData ncObj = new ClsNcData();
			ncObj.NcDef.Set(NcEnv.NcDef);
			ncObj.NcDef.NcType = 21;
			ncObj.setPoint(sp,TmpPos1.pa,TmpPos1.pb);
			ncObj.setPointTp(sp,TmpPos2.pa,TmpPos2.pb);
			ncObj.Draw(Gp,Csd,CLayer,EDIT_EDGE_MOVE,ClsColor.BackWidth);
			vecDrF.Clear();
			vecDrF.Add(ncObj);
		}

		if(cf > 0)
        {
            ArrayList NcTmpFList = new ArrayList();
			if (vecDrF.Count>0)
			{
				object Obj=new object();
				Obj=  vecDrF[0];
				if (Obj.GetType().ToString() == ClsFigType.strClsNcData)
				{
					ClsNcData ncD=new ClsNcData();
					ncD=(ClsNcData)Obj;

					// Only cf 21 fills NcTmpFList. For any other cf the list stays empty but not
					// null, so NcTaperData and NcMakeTaper still run on it.
					if (cf == 21)	// NCﾃﾞ-ﾀ作成
					{
						ncD.NcDef.NcType=21;
						NcTmpFList = ncD.NcOut2DTaperF(0,NcEnv.strTmpDir,vecFigElm,chkA,chkB);
					}
					if (NcTmpFList != null)
					{
						NcTmpFList = ncD.NcTaperData(2,NcEnv.strTmpDir,NcTmpFList,NcEnv.WTaper.inTorl,NcEnv.WTaper.otTorl);
						ClsNcMake cNcMake = new ClsNcMake();
                        cNcMake.Set(NcEnv.NcDef.AbsInc, NcEnv.WTaper.ChkUvInc);
                        cNcMake.NcData.NcDef.Set(NcEnv.NcDef);
                        cNcMake.NcMakeTaper(NcTmpFList, NcEnv, cf);
                        vecFigElm.Add(ncD);
					}
				}
			}
		}
	}

    //--コーナーＲ描画---------------------------------------
	public void figCornerR(System.Drawing.Graphics Gp,ClsSetData Csd,ClsLayer CLayer, int fieldNo,
        ClsXYZ pp, double rl, int cf, bool swTrim)
	{
		// Fillet of radius rl between the two lines nearest pp. The corner p is their crossing
		// nearest pp, the lines offset by rl toward pp cross at the arc center p2, and the tangent
		// points are the feet of p2 on each line. Example: the x and y axes with pp (1,1) and rl 2
		// give offsets y = 2 and x = 2, center (2,2), and tangent points (2,0) and (0,2).
		ClsVectorFig arrCR = new ClsVectorFig();
		// The search radius is 1.2 times rl, so with rl 2 figures within 2.4 of pp are found.
		double ll=rl*1.2;
		//--コーナー選択 p1の近くの２直線を選択
        arrCR = vecFigElm.getSrchFigLC(pp, ll);
        // Duplicate figures are dropped so one line drawn twice does not count as two; if more
        // than two remain, the two nearest pp are kept.
        arrCR = arrCR.DeleteSameFig();		//2002/10/27 追加

		if (arrCR.Count > 2)
			arrCR = arrCR.getSrchFigLC(pp, 2);

		//--コーナー選択 p1の近く２直線が取得できた場合、コーナーＲを求める
		if (arrCR.Count == 2)
		{
			ClsCrossPoint cp=new ClsCrossPoint();
            cp = arrCR.getCrossPoint(0, 1);
			if (cp.cf > 0)
			{
				//-２直線の交点を求める
				ClsXYZ p=new ClsXYZ();
				p=cp.compareNearPoint(pp);

				//--Ｒ円弧の中心がある線
				ClsVectorFig arrRC = new ClsVectorFig();
                arrRC = arrCR.offSet(rl, pp);
				//-2直線の中心のオフセット線の交点を求める
                cp = arrRC.getCrossPoint(0, 1);
				if (cp.cf > 0)
				{
					//-２中心線の交点を求める
					ClsXYZ p2=new ClsXYZ();
					p2=cp.compareNearPoint(pp);

					//--円弧のデータを作る
					ClsXYZ Ps=new ClsXYZ();	//2002/11/29 add
					ClsXYZ pEnd=new ClsXYZ();
                    ClsArc ac = new ClsArc();
                    Ps = arrCR.getVerticalPoint(p2, 0);
                    pEnd = arrCR.getVerticalPoint(p2, 1);
                    ac.Set(p2, rl, Ps, pEnd);	//2002/11/29 add

                    ac.Fl = true;	//	2002/07/01 バグの修正

                    //--角Ｒ円弧の各エッジを扇形にしないRチェックを入れる
                    double rr1 = ac.Cp.Distance2D(ac.Sp);
                    double rr2 = ac.Cp.Distance2D(ac.Ep);
                    bool okFlag = true;
                    // The arc is accepted only if both ends lie rl from the center within EPSS and
                    // ChkTangentFigAll holds for both lines.
                    if (Math.Abs(rl - rr1) > ClsCrossPoint.EPSS)
                    {
                        okFlag = false;
                    }
                    if (Math.Abs(rl - rr2) > ClsCrossPoint.EPSS)
                    {
                        okFlag = false;
                    }
                    if (ac.ChkTangentFigAll(arrCR) == false)
                    {
                        okFlag = false;
                    }

                    if (okFlag)
                    {
                        // chkAngle against the corner decides the direction; when it returns 0 the
                        // ends are swapped so the arc runs the other way.
                        int chkA = ac.chkAngle(p);
                        if (chkA == 0)
                        {
                            ac.Set(p2, rl, pEnd, Ps);
                        }
                        if (cf == 1)
                        {
                            // With swTrim, the original lines are trimmed at the tangent points
                            // through figTrim2 before the arc is added.
                            if (swTrim)
                            {
                                figTrim2(Gp, Csd, CLayer, p, Ps); //2002/11/29 add
                                figTrim2(Gp, Csd, CLayer, p, pEnd); //2002/11/29 add
                            }

                            vecFigElm.Add(ac);
                        }
                        // The arc is appended to vecDrF on every accepted call, preview or commit.
                        vecDrF.Add(ac);
                    }
                }
			}
		}
	}

    //--コーナー 直線で結ぶ-----------------//2003/04/23
    public void figCornerC(System.Drawing.Graphics Gp, ClsSetData Csd, 
        ClsLayer CLayer, ClsXYZ pp, double rl, int cf, bool swTrim)
    {
        // Chamfer with a straight line. A circle of radius rl around the corner crosses each of
        // the two nearest lines, and the crossing nearest pp on each becomes an end of the new
        // line. Example: the x and y axes with pp (1,1) and rl 3 give the line (3,0)-(0,3).
        ClsVectorFig arrCR = new ClsVectorFig();
        double ll = rl * 1.2;
        //--コーナー選択 p1の近くの２直線を選択
        arrCR = vecFigElm.getSrchFigLC(pp, ll);

        if (arrCR.Count > 2)
            arrCR = arrCR.getSrchFigLC(pp, 2);

        //--コーナー選択 p1の近く２直線が取得できた場合
        if (arrCR.Count == 2)
        {
            ClsCrossPoint cp = new ClsCrossPoint();
            cp = arrCR.getCrossPoint(0, 1);
            if (cp.cf > 0)
            {
                //-２直線の交点を求める
                ClsXYZ p = new ClsXYZ();

                ClsArc tmpc = new ClsArc();
                tmpc.Cp.Set(cp.pa);
                // When the lines give two crossings, the one nearer pp becomes the corner.
                if (cp.cf > 1)
                {
                    double rr1 = cp.pa.Distance3D(pp);
                    double rr2 = cp.pb.Distance3D(pp);

                    if (rr1 > rr2)
                    {
                        tmpc.Cp.Set(cp.pb);
                    }
                }

                tmpc.rr = rl;
                p = tmpc.cross( arrCR[0]).compareNearPoint(pp); 

                ClsXYZ pEnd = new ClsXYZ();

                pEnd = tmpc.cross(arrCR[1]).compareNearPoint( pp);

                //--２交点を結ぶ直線
                ClsLine tmpl = new ClsLine();
                tmpl.Sp = p;
                tmpl.Ep = pEnd;
                tmpl.Fl = true;

                // On commit the line is added first, then figTrim2 runs with the corner as pp and
                // each end as pa.
                if (cf == 1)
                {
                    vecFigElm.Add(tmpl);
                    if (swTrim)
                    {
                        figTrim2(Gp, Csd, CLayer, tmpc.Cp, p);
                        figTrim2(Gp, Csd, CLayer, tmpc.Cp, pEnd);
                    }
                }

                vecDrF.Add(tmpl);
            }
        }
    }


    //--コーナー面取り-----------------------------------
    public void figCornerA(System.Drawing.Graphics Gp, ClsSetData Csd,
		int fieldNo, ClsXYZ pp, double rr, double ll, int cf)
	{
		// Corner slot from the two lines nearest pp, searched within the larger of rr and ll. A
		// circle of radius ll around the corner p gives the points pa and pb, and their midpoint
		// pc sets the direction. The result is two lines L3 and L4 at rr/2 on each side of the
		// line from p to pe, plus a half circle aR of radius rr/2 around pe.
		ClsVectorFig arrCR = new ClsVectorFig();
		double ll1=0;
		if (rr >= ll)
		{
			ll1=rr;
		}
		else
		{
			ll1=ll;
		}

		//--コーナー選択 p1の近くの２直線を選択
		arrCR = vecFigElm.getSrchFigLC(pp, ll1);

		if (arrCR.Count > 2)
			arrCR = arrCR.getSrchFigLC(pp, 2);

		//--コーナー選択 p1の近く２直線が取得できた場合後処理
		if (arrCR.Count == 2)
		{
			ClsCrossPoint cp=new ClsCrossPoint();
            cp = arrCR.getCrossPoint(0, 1);
			if (cp.cf > 0)
			{
				//-２直線の交点を求める
				ClsXYZ p=new ClsXYZ();
				p=cp.compareNearPoint(pp);

				//-円の中心基準
				ClsArc ac=new ClsArc();
				ac.Set(p,ll);
				ClsXYZ pa=new ClsXYZ();
				pa=ac.cross(arrCR[0],pp);
				ClsXYZ pb=new ClsXYZ();
				pb=ac.cross(arrCR[1],pp);
				if (pa != null && pb != null)
				{
					//-２線を確定する正しい中心点を
					ClsXYZ pc=new ClsXYZ();
					pc=pa.GetMiddlePoint(pb);

					//-テンポラリの中心点
					ClsXYZ pe=new ClsXYZ();
					// The distance passed is ll − 0.5*rr. With ll 10 and rr 4 it is 8, and the arc
					// radius is 2, so 8 + 2 equals ll.
					pe=p.polarToRect(pc,ll - (0.5*rr),Math.PI);

					//-中心を通る垂線
					ClsLine lE=new ClsLine();
					lE.Set(p,pe);
					double ang=lE.Angle();

					//-Ｒ円弧用基準点
					ClsXYZ pd=new ClsXYZ();
					pd=pe.polarToRect(0.5*rr,ang-Math.PI/2);
					ClsXYZ pr=new ClsXYZ();
					pr=pe.polarToRect(0.5*rr,ang+Math.PI/2);

					//-Ｒ円弧を求める
					ClsArc aR=new ClsArc();
					aR.Set(pe,0.5*rr,pd,pr);

					//-Ｒ円弧と元２線とのオフセット線の交点を求める
					ClsLine L3=new ClsLine();
					ClsLine L4=new ClsLine();
					// L3 and L4 lie on the two sides of lE, each half the slot width away.
					L3=lE.getPararellLine(+1,0.5*rr);
					L4=lE.getPararellLine(-1,0.5*rr);

					//-処理安定用基準点を求める
					ClsXYZ p3=new ClsXYZ();
					p3=L4.GetEdgePointOp(pd);
					ClsXYZ pp3=new ClsXYZ();
					pp3=L3.GetEdgePointOp(pr);

					//-交点を求める（画面付近交点の制限なし）
					ClsLine pf=new ClsLine();
					ClsLine pg=new ClsLine();
					pf=L3.getCrossPoint(arrCR,pp3);
					pg=L4.getCrossPoint(arrCR,p3);

					//--面取りの作成
					vecDrF.Add(L3);
					vecDrF.Add(L4);
					vecDrF.Add(aR);

					//--処理 0:ﾄﾘﾑなし 1:ﾄﾘﾑあり
					if (cf == 1)
					{
						// The two side lines and the arc are in vecDrF in both modes. On commit
						// GetCornerA gives each original trimmed by its side line; the originals
						// go to UndoDelCmd, and the trimmed lines and the three slot parts are
						// added.
						object odrF1=new object();
						odrF1=arrCR.GetCornerA(p,L3);
						object odrF2=new object();
						odrF2=arrCR.GetCornerA(p,L4);

						//--図形の削除
						vecFigElm.UndoDelCmd(arrCR[0]);
						vecFigElm.UndoDelCmd(arrCR[1]);

                        //--元の図形をトリムし、	+リストにに蓄積
                        vecFigElm.Add(odrF1);
                        vecFigElm.Add(odrF2);
                        vecFigElm.Add(L3);
                        vecFigElm.Add(L4);
                        vecFigElm.Add(aR);
					}
				}
			}
		}
	}

    //--コーナー2D面取り-------------------------------
    public void figCornerB(System.Drawing.Graphics Gp, ClsSetData Csd,
		int fieldNo, ClsXYZ pp, double rr, int cf)
	{
		// Rounds the corner with a circle of radius rr centered where the parallels at rr, as
		// getPararell returns them, cross. On commit the circle's crossings with the original
		// lines, taken nearest the corner p, become the new line ends. ReMake rebuilds both lines,
		// and GetCornerB gives the arc between those points. The full circle is appended to vecDrF
		// as preview.
		ClsVectorFig arrCR = new ClsVectorFig();
		ClsVectorFig arrPaR = new ClsVectorFig();
		double ll1=rr;

		//--コーナー選択 p1の近くの２直線を選択
		arrCR = vecFigElm.getSrchFigLC(pp, ll1);

		if (arrCR.Count > 2)
			arrCR = arrCR.getSrchFigLC(pp, 2);

		//--コーナー選択 p1の近く２直線が取得できた場合後処理
		if (arrCR.Count == 2)
		{
			ClsCrossPoint cp=new ClsCrossPoint();
            cp = arrCR.getCrossPoint(0, 1);
			if (cp.cf > 0)
			{
				//-２直線の交点を求める
				ClsXYZ p=new ClsXYZ();
				p=cp.compareNearPoint(pp);

				//--選択した文字幅のパラレル線リストを返却
				arrPaR = arrCR.getPararell(pp,rr);
				if (arrPaR.Count == 2)
				{
					//--パラレル線の交点を求める
					cp=arrPaR.getCrossPoint(0,1);

					if (cp.cf > 0)
					{
						ClsXYZ pp2=new ClsXYZ();
						pp2=cp.compareNearPoint(pp);

						ClsArc ac2=new ClsArc();
						ac2.Set(pp2,rr);

						if (cf == 1)
						{
							//--トリムの実行（登録）
							ClsXYZ p3=ac2.cross(arrCR[0],p);
							ClsXYZ p4=ac2.cross(arrCR[1],p);
							//--トリムされた図形から２線のリストを作る
							object outLine1=arrCR.ReMake(0,p,p3);
							object outLine2=arrCR.ReMake(1,p,p4);

							//--図形の削除
							vecFigElm.UndoDelCmd(arrCR[0]);
							vecFigElm.UndoDelCmd(arrCR[1]);

							//--元の図形をトリムし、	蓄積リストに蓄積
							vecFigElm.Add2(outLine1);
							vecFigElm.Add2(outLine2);

							//--面取り円弧生成
							ClsArc outArc=new ClsArc();
							outArc = ac2.GetCornerB(p3,p4);
							//--面取り円弧を蓄積
							vecFigElm.Add2(outArc);
						}

						vecDrF.Add(ac2);
					}
				}
			}
		}
	}

    //--コーナー４角面取り-------------------------------
    public void figCornerD(System.Drawing.Graphics Gp, ClsSetData Csd,
		int fieldNo, ClsXYZ pp, double rr, int cf)
	{
		// Corner shape chosen from candidates. MakeCornerDList builds arcs for the corner p and
		// size rr, and the one nearest pp is used. Lines are searched with getSrchFig(2, pp, rr).
		// On commit both originals are rebuilt to end where CrossCornerD meets them, and the arc
		// is added.
		ClsVectorFig arrCR = new ClsVectorFig();
		ClsVectorFig arrD = new ClsVectorFig();
		double ll1=rr;

		//--コーナー選択 p1の近くの２直線を選択
        arrCR = vecFigElm.getSrchFig(2, pp, ll1);		//　２＝２線　においても作動する。

        if (arrCR.Count > 2)
            arrCR = arrCR.getSrchFigLC(pp, 2);

		//--コーナー選択 p1の近く２直線が取得できた場合後処理
		if (arrCR.Count == 2)
		{
			//--２直線の交点を求める
			ClsCrossPoint cp=new ClsCrossPoint();
            cp = arrCR.getCrossPoint(0, 1);
			if (cp.cf > 0)
			{
				ClsXYZ p=new ClsXYZ();
				p=cp.compareNearPoint(pp);

				arrD = arrCR.MakeCornerDList(p,rr);

				//--クリック点近傍(pp)の円弧を取る
				int chk=arrD.getNearFig2(pp);
				// getNearFig2 returns a negative index when no candidate is near pp.
				if (chk >= 0)
				{
					ClsArc arDC =(ClsArc)arrD[chk];
					vecDrF.Add(arDC);		//2003/04/03

					if (cf == 1)
					{
						ClsXYZ crs1=arDC.CrossCornerD(arrCR[0],p);
						ClsXYZ crs2=arDC.CrossCornerD(arrCR[1],p);
						object outLine1=arrCR.ReMake(0,p,crs1);
						object outLine2=arrCR.ReMake(1,p,crs2);
						vecFigElm.UndoDelCmd(arrCR[0]);
						vecFigElm.UndoDelCmd(arrCR[1]);

                        vecFigElm.Add2(outLine1);
                        vecFigElm.Add2(outLine2);
                        vecFigElm.Add2(arDC);
					}
				}
			}
		}
	}

    //--コーナー５角面取り-------------------------------
    public void figCornerE(System.Drawing.Graphics Gp, ClsSetData Csd, 
        int fieldNo, ClsXYZ pp, double rr, int cf)
	{
        // Corner arc through two points: the circle ac03 of radius rr around the corner p crosses
        // the lines at p1 and p2. SubTanCircFFFccc is given a circle of radius 0.1*rr at the
        // corner and zero-radius circles at p1 and p2, and the candidate nearest pp is kept.
        ClsVectorFig arrCR = new ClsVectorFig(); 
        ClsVectorFig arrE = new ClsVectorFig();             //５角面取り用
		double ll1=rr;

		//--コーナー選択 p1の近くの２直線を選択
        arrCR = vecFigElm.getSrchFig(2, pp, ll1);		//　２＝２線　においても作動する。
		
		if (arrCR.Count > 2)
            arrCR = arrCR.getSrchFigLC(pp, 2);

		//--コーナー選択 p1の近く２直線が取得できた場合後処理
		if (arrCR.Count == 2)
		{
			//--２直線の交点を求める
			ClsCrossPoint cp = new ClsCrossPoint();
            cp = arrCR.getCrossPoint(0, 1);
			if (cp.cf > 0)
			{
				//--交点を求める
				ClsXYZ p=cp.compareNearPoint(pp);

				ClsArc ac01;				//２直線交点中心の円
				ClsArc ac03;				//５角面取り用

				//--常に２直線交点中心の円を取得
				ac01 = new ClsArc(p,0.1*rr);
				//--常に５角面取り円弧を求める
				ac03 = new ClsArc(p,rr);
				//--５角面取り用
				ClsXYZ p1=ac03.CrossCornerE(arrCR[0],pp);
				ClsXYZ p2=ac03.CrossCornerE(arrCR[1],pp);
				ClsArc acTemp1 =new ClsArc(p1,0.0);
				ClsArc acTemp2 =new ClsArc(p2,0.0);

				ClsTangentCircle cTan=new ClsTangentCircle();
				arrE = cTan.SubTanCircFFFccc(ac01,acTemp1,acTemp2);

				int g=arrE.getNearFig2(pp);
				if (g >= 0)
				{
					// From the chosen circle two arcs are made between p1 and p2, one in each
					// direction, and the one nearest pp is kept.
					ClsArc acT=(ClsArc)arrE[g];

					//--向きの違う２つの円弧から　クリック点に近い方を選ぶ
					ClsArc acA = new ClsArc(acT.Cp, acT.rr, p1, p2);
					ClsArc acB = new ClsArc(acT.Cp, acT.rr, p2, p1);
					arrE.Clear();
					arrE.Add(acA);
					arrE.Add(acB);
					g = arrE.getNearFig2(pp);
					if (g >= 0)
					{
						ClsArc ac5=(ClsArc)arrE[g];

						//--データ納め
						vecDrF.Add(ac5);

						if (cf == 1)
						{
							// On commit both lines are rebuilt to end at p1 and p2, and the arc is
							// added.
							object outLine1=arrCR.ReMake(0,p,p1);
							object outLine2=arrCR.ReMake(1,p,p2);
							vecFigElm.UndoDelCmd(arrCR[0]);
							vecFigElm.UndoDelCmd(arrCR[1]);
		                    vecFigElm.Add2(outLine1);
		                    vecFigElm.Add2(outLine2);
		                    vecFigElm.Add2(ac5);
						}
					}
				}
			}
		}
	}


    //--寸法入力------------------------------
    public void figDim(System.Drawing.Graphics Gp, ClsDimensionSet SDim, ClsSetData Csd,
        ClsHitMode HitMode, ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, double ang, int cf)
	{
		// Linear dimension from sp to ep, placed by mv at angle ang; HitMode's point mode selects
		// filter 1, otherwise 6. A preview appends a dimension to vecDrF, so earlier previews stay
		// in the list until a commit clears it, and all of vecDrF is drawn with mode 19.
		int i,j;
		int chkP=0;
		if (HitMode.GetPointMode())
		{
			chkP=1;
		}
		else
		{
            chkP = 6;
		}
        ClsXYZ cr = new ClsXYZ();
		cr.Set(sp);
		double ll=getL(Csd);

        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
        int MaxSrcFig = SrcFig.Count;	//2006/11/08

        for (i = MaxSrcFig - 1; i >= 0; i--)
		{
			object obj=new object();
			obj=SrcFig[i];
            j = SrcFig.search(chkP, i, cr, ll);
		}

		// A zero-length dimension is not previewed, but a commit still builds and adds one from
		// the same inputs.
		if (sp.Distance3D(ep) > 0)
		{
			ClsDimension dim=new ClsDimension(SDim);
			dim.Set(sp,ep,mv,ang);
			vecDrF.Add(dim);
		}
		vecDrF.Draw(Gp,Csd,CLayer,19);

		if (cf > 0)
		{
			ClsDimension dim=new ClsDimension(SDim);
			dim.Set(sp,ep,mv,ang);
			vecFigElm.Add(dim);
			vecDrF.Clear();
		}
	}

    //--寸法入力(位置寸法)------------------------------
    public void figDimPos(System.Drawing.Graphics Gp,ClsDimensionSet SDim, ClsSetData Csd, 
        ClsHitMode HitMode, ClsLayer CLayer, ClsXYZ sp, ClsXYZ mv, double ang, int cf)
	{
		// Position dimension: like figDim, but set from sp and mv through SetPos, and previewed
		// only when those two differ.
		int i,j;
		int chkP=0;
		if (HitMode.GetPointMode())
		{
			chkP=1;
		}
		else
		{
			chkP=6;
		}
		ClsXYZ cr=new ClsXYZ();
		cr.Set(sp);
		double ll=getL(Csd);

        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
        int MaxSrcFig = SrcFig.Count;	//2006/11/08

        for (i = MaxSrcFig - 1; i >= 0; i--)
		{
			object obj=new object();
			obj=SrcFig[i];
            j = SrcFig.search(chkP, i, cr, ll);
		}
		if (sp.Distance3D(mv) > 0)
		{
			ClsDimension dim=new ClsDimension(SDim);
			dim.SetPos(sp,mv,ang);
			vecDrF.Add(dim);
		}
		vecDrF.Draw(Gp,Csd,CLayer,19);

		if (cf > 0)
		{
			ClsDimension dim=new ClsDimension(SDim);
			dim.SetPos(sp,mv,ang);
			vecFigElm.Add(dim);
			vecDrF.Clear();
		}
		
	}


    //--寸法入力(界寸法（I、O等）)------------------------
    public double figDimPL(System.Drawing.Graphics Gp, ClsDimensionSet SDim, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, double ang, int cf)
	{
		// Dimension whose angle can come from a line. With cf 0 or 1, the line found at sp (filter
		// 2) sets ang to its Angle, plus 90 degrees for cf 1; other cf values only search with
		// filter 6. ang is returned so the caller can pass it back on later calls, and a cf above
		// 2 commits the dimension.
		ClsXYZ cr=new ClsXYZ();
		cr.Set(sp);
		int i,j;
		double ll=getL(Csd);
 
		int chkPP=6;		//2002/09/30

        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
        int MaxSrcFig = SrcFig.Count;	//2006/11/08
        for (i = MaxSrcFig - 1; i >= 0; i--)
		{
			object obj=new object();
			obj=SrcFig[i];

			// Several lines can hit; the loop runs downward, so the last one that sets ang is the
			// hit with the lowest index.
			if (cf == 0 || cf == 1)
			{
                j = SrcFig.search(2, i, cr, ll);
				if (j > 0)
				{
					ClsLine lobj=new ClsLine();
					// The cast requires filter 2 to return only lines.
					lobj=(ClsLine)obj;
					ang = lobj.Angle();
					if (cf == 1)
					{
						// Example: if Angle gives π/4, cf 1 sets ang to 3π/4.
						ang = ang + Math.PI/2;
					}
				}
			}
			else
			{
                j = SrcFig.search(chkPP, i, cr, ll);
			}
		}
		if ( sp.Distance3D(ep) > 0)
		{
			ClsDimension dim=new ClsDimension(SDim);
			dim.Set(sp,ep,mv,ang);
			vecDrF.Add(dim);
		}
		vecDrF.Draw(Gp,Csd,CLayer,19);

		if (cf > 2)
		{
			ClsDimension dim=new ClsDimension(SDim);
			dim.Set(sp,ep,mv,ang);
			vecFigElm.Add(dim);
			vecDrF.Clear();
		}
		return ang;
	}

    //--寸法入力(角度寸法)----------
    public ClsArc figDimAng(System.Drawing.Graphics Gp, ClsDimensionSet SDim, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ cp, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, int cf)
	{
		// Angle dimension between two lines kept in vecHoj. While fewer than two are held, cf 1
		// adds the line at sp and cf 2 the line at ep. Once two are held, their crossing is
		// written into cp, which changes the caller's point, and a preview dimension replaces
		// vecDrF. The returned arc is the dimension's arc, or a new empty ClsArc when none was
		// made.
		int i,j;
		int chkP=2;		//識別用に使用
		ClsXYZ cr=new ClsXYZ();
		cr.Set(sp);
		double ll=getL(Csd);

        ClsArc outarc = new ClsArc();           //2002/11/01 変更

		if (vecHoj.Count >= 2)
		{
			ClsLine lObj1=new ClsLine();
			ClsLine lObj2=new ClsLine();
			lObj1=(ClsLine)vecHoj[0];
			lObj2=(ClsLine)vecHoj[1];
			ClsCrossPoint cp1=lObj1.crsll(lObj2);
			if (cp1.cf == 1)
			{
				cp.Set(cp1.pa);
				ClsDimension dim=new ClsDimension(SDim);
                dim.Em.FigType = ClsElmType.Fig_DIMA;			//2003/01/29 changed
				dim.SetAng(cp,sp,ep,mv);
				outarc.Set(dim.DArc);
				vecDrF.Clear();
				vecDrF.Add(dim);
			}
		}
		else
		{
			//-----	2005/06/30-S
            ClsVectorFig SrcFig = vecFigElm.GetFigDataList(2);		
            int MaxSrcFig = SrcFig.Count;	

            for (i = MaxSrcFig - 1; i >= 0; i--)	
			{
				object obj=new object();
				obj=SrcFig[i];
                j = 0;

                // A cf above 2 with fewer than two lines held becomes a pick step: 0 lines gives
                // cf 0 and 1 line gives cf 1. Because cf itself changes, the commit at the end
                // then does not run.
                if (cf > 2)
				{
					if (vecHoj.Count == 0)
					{
						cf=0;
					}
					if (vecHoj.Count == 1)
					{
						cf=1;
					}
				}

				if (cf == 1)
				{
                    j = SrcFig.search(chkP, i, sp, ll);
				}
				if (cf == 2 && sp.Distance3D(ep) > 0)
				{
                    j = SrcFig.search(chkP, i, ep, ll);
				}

				if (j > 0)
				{
					// A hit with cf 0 clears the held lines instead of adding to them.
					if (cf == 0)
					{
						vecHoj.Clear();
					}
					else
					{
						vecHoj.AddChk(obj);
					}
				}
			}
			//-----	2005/06/30-E
			
		}
		
		vecHoj.Draw(Gp,Csd,CLayer,19);
		vecDrF.Draw(Gp,Csd,CLayer,19);

		// The dimension is added only with two lines held; both lists are cleared either way.
		if (cf > 2)
		{
			if (vecHoj.Count == 2)
			{
				ClsDimension dim=new ClsDimension(SDim);
                dim.Em.FigType = ClsElmType.Fig_DIMA;			//2003/01/29 changed
				dim.SetAng(cp,sp,ep,mv);
				vecFigElm.Add(dim);

			}
			vecHoj.Clear();
			vecDrF.Clear();
		}
		
		return outarc;
	}

	//--寸法入力(角度寸法)----------------//2002/11/07--------
	public int figDimAng2(System.Drawing.Graphics Gp,ClsDimensionSet SDim, ClsSetData Csd, 
        ClsLayer CLayer, ClsXYZ cp, ClsXYZ sp, ClsXYZ ep, ClsXYZ mv, int cf)
	{
		// Same steps as figDimAng, but returns the number of lines still held, which is 0 after a
		// commit.
		int i,j;
        int chkP = 2;                //識別用に使用
		ClsXYZ cr=new ClsXYZ();
		cr.Set(sp);
		double ll=getL(Csd);
		ClsArc outarc=new ClsArc();
		if (vecHoj.Count >= 2)
		{
			ClsLine lObj1=new ClsLine();
			ClsLine lObj2=new ClsLine();
			lObj1=(ClsLine)vecHoj[0];
			lObj2=(ClsLine)vecHoj[1];
			ClsCrossPoint cp1=lObj1.crsll(lObj2);
			if (cp1.cf == 1)
			{
				cp.Set(cp1.pa);
				ClsDimension dim=new ClsDimension(SDim);
                dim.Em.FigType = ClsElmType.Fig_DIMA;
				dim.SetAng(cp,sp,ep,mv);
				outarc.Set(dim.DArc);
				vecDrF.Clear();
				vecDrF.Add(dim);
			}
		}
		else
		{
            ClsVectorFig SrcFig = vecFigElm.GetFigDataList(2);		
            int MaxSrcFig = SrcFig.Count;	

            for (i = MaxSrcFig - 1; i >= 0; i--)	
			{
				object obj=new object();
				obj=SrcFig[i];
                j = 0;

                if (cf > 2)
				{
					if (vecHoj.Count == 0)
					{
						cf=0;
					}
					if (vecHoj.Count == 1)
					{
						cf=1;
					}
				}

				if (cf == 1)
				{
                    j = SrcFig.search(chkP, i, sp, ll);
				}
				if (cf == 2 && sp.Distance3D(ep) > 0)
				{
                    j = SrcFig.search(chkP, i, ep, ll);
				}

				if (j > 0)
				{
					if (cf == 0)
					{
						vecHoj.Clear();
					}
					else
					{
						vecHoj.AddChk(obj);
					}
				}
			}
		}
		
		vecHoj.Draw(Gp,Csd,CLayer,19);
		vecDrF.Draw(Gp,Csd,CLayer,19);

		if (cf > 2)
		{
			if (vecHoj.Count == 2)
			{
				ClsDimension dim=new ClsDimension(SDim);
                dim.Em.FigType = ClsElmType.Fig_DIMA;
				dim.SetAng(cp,sp,ep,mv);
				vecFigElm.Add(dim);

			}
			vecHoj.Clear();
			vecDrF.Clear();
		}

		return vecHoj.Count;
	}

    //--オフセット---------------------------
    public void figOff(System.Drawing.Graphics Gp, ClsSetData Csd, ClsLayer CLayer, int fieldNo,
        ClsXYZ sp, ClsXYZ mv, double la, int cf)
	{
		// Single offset in two steps. With fieldNo below 3 the figure at mv (filter 6) is
		// highlighted, and a commit stores it alone in vecHoj. With fieldNo 3 or more, vecDrF is
		// replaced by the parallel of vecHoj at distance la toward mv, and a commit adds it
		// through Add2 and clears both lists.
		int i,j;
		int chkPara=6;		//認識用図形
        //--ソース認識
        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
		double ll=getL(Csd);
		int selectMode=0;
		if (fieldNo < 3)
		{
			selectMode=0;
		}
		else
		{
			selectMode=1;
		}
        //--選択対象図形をリセット
        vecHoj.Draw(Gp, Csd, CLayer, -1);
        vecSrc.Draw(Gp, Csd, CLayer, -1);
		if (selectMode == 0)
		{
            int MaxSrcFig = SrcFig.Count;	//2006/11/08
            for (i = MaxSrcFig - 1; i >= 0; i--)
			{
				object obj=new object();
				obj=SrcFig[i];
                j = SrcFig.search(chkPara, i, mv, ll);
				if (j > 0)
				{
					//--対象図形を　ｒｅｄに描いて、リストに蓄積
					//--単一次選択
					if (cf > 0)
					{
						vecHoj.Clear();
						vecHoj.Add(obj);
					}
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,-1);
				}
				else
				{
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,0);
				}
			}
		}
			//--パラレル線を描画する
		else
		{
			//--パラレル線を作る
			if (vecHoj.Count > 0)
			{
				vecDrF.Clear();
                //--始点ー終点ーのデータを作る
                vecDrF = vecHoj.getPararell(mv, la);
			}
			if (cf > 0)
			{
				//--ｆｉｇに蓄積
                ClsVectorFig CpyDat = new ClsVectorFig();
                CpyDat.Set(Csd, vecDrF);
                vecFigElm.Add2(CpyDat);

				vecDrF.Clear();
				vecHoj.Clear();
			}
		}
	}

	
    //--多重オフセット---------------------------
    public void figOff2(System.Drawing.Graphics Gp, ClsSetData Csd, ClsLayer CLayer, int fieldNo,
        ClsXYZ sp, ClsXYZ mv, double la, int cnt, int cf)
	{
        // Repeated offsets of the figure group that holds the pick. The first step (fieldNo below
        // 3) clears vecDrF and vecHoj and picks as figOff does. The second builds up to cnt
        // offsets at la, 2la, 3la and so on into vecDrF, and a commit adds them.
        int i, j;
        int chkPara = 6; //認識用図形
		//--ソース認識
        ClsVectorFig SrcFig = vecFigElm.GetFigDataList();
        double ll = getL(Csd);
		int selectMode=0;
        if (fieldNo < 3)
        {
			selectMode=0;
            //--選択対象図形をリセット
            vecDrF.Clear();
            vecHoj.Clear();
        }
        else
        {
            selectMode = 1;
        }

		if (selectMode == 0)
		{
            int MaxSrcFig = SrcFig.Count;	//2006/11/08
            for (i = MaxSrcFig - 1; i >= 0; i--)
			{
				object obj=new object();
				obj=SrcFig[i];
                j = SrcFig.search(chkPara, i, mv, ll);
				if (j > 0)
				{
					//--対象図形を　ｒｅｄに描いて、リストに蓄積
					//--単一次選択
					if (cf > 0)
					{
						vecHoj.Clear();
						vecHoj.Add(obj);
					}
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,-1);
				}
				else
				{
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,0);
				}
			}
		}

        else
        {
            //--パラレル線を描画する
            if (vecHoj.Count > 0)
            {
                //--対象図形の検索
                ClsVectorFig vListFigL = SrcFig.getSrchFigLC();
                // ClsOffset is built from what GetFigList returns for the picked figure out of
                // getSrchFigLC().
                ClsVectorFig tmpSrcF = vListFigL.GetFigList(vecHoj[0]);

                //--生成データーの分類
                ClsOffset clsOff = new ClsOffset();
                clsOff.Set(tmpSrcF);

                double rlength = tmpSrcF.GetTotalLength();
                double stct = rlength;
                double ddc = rlength;

                if (clsOff.Count > 0)
                {
                    vecDrF.Clear();
                    int cnt3 = 0;

                    for (i = 1; i < (cnt + 1); i++)
                    {
                        //--オフセットデータを作る
                        ClsOffset objOff = clsOff.GetOffset(mv, la * i, vecHoj[0]);

                        ClsVectorFig tmpOut = objOff.Convert();

                        double rdc = tmpOut.GetTotalLength();

                        //--WrapUpしているか監視し　それに達していれば break
                        ddc = rlength - rdc;
                        // Stops when the length lost per step changes sign. Example: total lengths
                        // 100, 92, 84 and 88 give changes 8, 8 and −4. At the third offset 8 × −4
                        // is negative, so only two offsets are kept. The first offset is not
                        // tested, since there is no earlier change yet.
                        if (cnt3 > 0)
                        {
                            double chkVal = ddc * stct;
                            if (chkVal < 0)
                            {
                                break;
                            }
                        }
                        rlength = rdc;
                        stct = ddc;
                        cnt3++;

                        vecDrF.Add(tmpOut);
                    }
                }
            }

            if (cf > 0)
            {
                //--ｆｉｇに蓄積
                ClsVectorFig CpyDat = new ClsVectorFig();
                CpyDat.Set(vecDrF);
                vecFigElm.Add2(CpyDat);

                vecDrF.Clear();
                vecHoj.Clear();
            }
        }

        // vecHoj is redrawn on every call.
        vecHoj.Draw(Gp, Csd, CLayer, -1);
    }

    //--CT作成用領域作成-------------------------------
    public ClsVectorFig CalcTanCircCF(ClsXYZ pp)
    {
        // Circle centered on the point in vecHoj[0], sized by the figure in vecHoj[1]. It needs
        // exactly two entries, and the first must be a ClsPoint or the cast throws. A point or
        // line gives the plain distance; for an arc, two tangent sizes are tried.
        ClsVectorFig ret = new ClsVectorFig();
        int Cn = vecHoj.Count;
        if (Cn != 2)
        {
            return ret;
        }
        ClsPoint p1 = (ClsPoint)vecHoj[0];
        object obj2 = vecHoj[1];
        double rr = 0;
        if (obj2.GetType().ToString() == ClsFigType.strClsPoint)
        {
            ClsPoint p2 = new ClsPoint();
            p2 = (ClsPoint)obj2;
            rr = p2.Sp.Distance2D(p1.Sp);
        }
        else if (obj2.GetType().ToString() == ClsFigType.strClsLine)
        {
            ClsLine p2 = new ClsLine();
            p2 = (ClsLine)obj2;
            rr = p2.DistanceLP(p1.Sp);
        }
        else if (obj2.GetType().ToString() == ClsFigType.strClsArc)
        {
            ClsArc p2 = new ClsArc();
            p2 = (ClsArc)obj2;
            rr = p2.Cp.Distance3D(p1.Sp);
            //--円の対角線上にない点と交差する
            double rr1 = rr + p2.rr;
            double rr2 = rr - p2.rr;
            ClsArc ac1 = new ClsArc();
            ac1.Set(p1.Sp, rr1);
            ClsArc ac2 = new ClsArc();
            ac2.Set(p1.Sp, rr2);
            ClsCrossPoint cp1 = new ClsCrossPoint();
            cp1 = p2.crsrr(ac1);
            ClsCrossPoint cp2 = new ClsCrossPoint();
            cp2 = p2.crsrr(ac2);
            // Only when both candidates cross the arc is the one whose first crossing lies nearer
            // pp chosen; otherwise the center distance itself is used.
            if ((cp1.cf * cp2.cf) > 0)
            {
                double t1 = pp.Distance3D(cp1.pa);
                double t2 = pp.Distance3D(cp2.pa);
                rr = rr1;
                if (t1 > t2) { rr = rr2; }
            }
        }
        // No circle is returned for a radius of 0 or less.
        if (rr > 0)
        {
            ClsArc ac = new ClsArc();
            ac.Set(p1.Sp, rr);
            ret.Add(ac);
        }
        return ret;
    }

    //--長さの取得
    public double getL(ClsSetData Csd)
    {
        // Pick tolerance from the search length stored in Csd.
        return getL(Csd, Csd.srchl);
    }
    //--長さの取得		//オーバーロード常設
    public double getL(ClsSetData Csd, double rl)
    {
        // Converts a screen length into model units. Example: rl 10 with Scale 2 gives 10 at
        // ZoomScale 0.5 and 2.5 at ZoomScale 2. A zero product gives an infinite or NaN double
        // rather than an exception.
        double rl2 = rl / (Csd.Scale * Csd.ZoomScale);
        return rl2;
    }

    //--垂直線の方向認識--
    private ClsCrossPoint GetOnlineDirection(ClsXYZ sp, ClsVectorFig vecFig)
    {
        // Returns the foot of sp on the figure in pa and the point to its left in pb. With several
        // figures, the last line or arc in the list wins; an empty list gives a new ClsCrossPoint.
        ClsCrossPoint ret = new ClsCrossPoint();

        foreach (object obj in vecFig)
        {
            if (obj.GetType().ToString() == ClsFigType.strClsLine)
            {
                ClsLine lObj = new ClsLine();
                lObj = (ClsLine)obj;
                ret.pa = lObj.getVerticalPoint(sp);
                ret.pb = lObj.getDirectionPLeft(sp, ret.pa);
            }
            if (obj.GetType().ToString() == ClsFigType.strClsArc)
            {
                ClsArc aObj = new ClsArc();
                aObj = ((ClsArc)obj);
                ret.pa = aObj.getVerticalPoint2(sp);
                ret.pb = aObj.getDirectionPLeft(sp, ret.pa);
            }
        }
        return ret;
    }

    /// <summary>
    /// Collects figures hit at pp with filter SrcChk and redraws every figure, hits with mode -1;
    /// only a return of exactly 1 counts as a hit here.
    /// </summary>
    private ClsVectorFig SearchFig(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, int SrcChk, ClsXYZ pp, double ll)
    {
        int i, j;
        ClsVectorFig NearFig = new ClsVectorFig();
        for (i = vecFigElm.Count - 1; i >= 0; i--)
        {
            object Obj = new object();
            Obj = vecFigElm[i];

            j = vecFigElm.search(SrcChk, i, pp, ll);
            if (j == 1)
            {
                NearFig.Add(Obj);
                ClsFig.Draw(0, Obj, Gp, Csd, CLayer, -1);
            }
            else
            {
                ClsFig.Draw(0, Obj, Gp, Csd, CLayer, 0);
            }
        }
        return NearFig;
    }

    public int figTangentCircle(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsHitMode HitMode, ClsLayer CLayer, ClsXYZ sp, int fieldNo, int cf)
    {
        // Circle tangent to three picks. fieldNo maps to a slot: below 2 is 0, below 4 is 1, below
        // 6 is 2, otherwise 3. For slots 0 to 2 the nearest figure is stored in vecHoj on commit.
        // Slot 3 computes the circles from vecHoj into vecSrc, and a commit there first adds the
        // candidates near sp to the drawing. Returns 1 in every case.
        int i;
        int chkP = 0;
        if (HitMode.GetPointMode())
        {
            chkP = 1;
        }
        else
        {
            chkP = 6;
        }

        ClsXYZ pp = new ClsXYZ();
        pp.Set(sp);
        double rl = getL(Csd);
        int SrcSw = 0;
        if (fieldNo < 2)
        {
            SrcSw = 0;
        }
        else if (fieldNo < 4)
        {
            SrcSw = 1;
        }
        else if (fieldNo < 6)
        {
            SrcSw = 2;
        }
        else
        {
            SrcSw = 3;
        }

        int retd = 0;
        if (fieldNo < 6)
        {
            ClsVectorFig ListN = vecFigElm.SearchNearestFig(Gp, Csd, CLayer, chkP, pp, rl);
            if (ListN.Count > 0)
            {
                if (cf > 0)
                {
                    retd++;
                    // A slot beyond the current count is appended, so it lands at index Count
                    // rather than SrcSw: picking slot 2 with one entry held stores it at index 1.
                    if (SrcSw >= vecHoj.Count)
                    {
                        vecHoj.Add(ListN[0]);
                    }
                    else
                    {
                        vecHoj[SrcSw] = ListN[0];
                    }
                }
            }
        }
        // vecSrc is drawn before new candidates are computed, so fresh candidates show on the next
        // call.
        vecHoj.Draw(Gp, Csd, CLayer, -1);
        vecSrc.Draw(Gp, Csd, CLayer, -1);

        int ret = 1;
        if (fieldNo > 5)
        {
            retd = 0;
            if (cf > 0)
            {
                // Every candidate arc hit at sp is added and both lists are cleared, so
                // CalcTanCircFFF below then gets an empty vecHoj.
                retd = SelectFigArc(vecSrc, sp, rl);
                vecHoj.Clear();
                vecSrc.Clear();
            }

            ClsTangentCircle Tans = new ClsTangentCircle();
            ClsVectorFig dtmp = new ClsVectorFig();
            dtmp = Tans.CalcTanCircFFF(vecHoj);

            if (dtmp.Count > 0)
            {
                vecHoj.Clear();
                vecSrc.Clear();
                for (i = 0; i < dtmp.Count; i++)
                {
                    object obj = new object();
                    obj = dtmp[i];
                    vecSrc.Add(obj);
                }
            }
        }

        return ret;
    }


    public int figTangentCircleCF(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsHitMode HitMode, ClsLayer CLayer, ClsXYZ sp, int fieldNo, int cf)
    {
        // Circle around a point, sized by a figure. Slot 0 (fieldNo below 2) stores a ClsPoint at
        // sp on cf 1, and slot 1 (below 4) stores the nearest figure. Later fieldNo values build
        // the circle with CalcTanCircCF into vecSrc, and a commit first adds the candidates hit at
        // sp.
        int chkP = 0;
        if (HitMode.GetPointMode())
        {
            chkP = 1;
        }
        else
        {
            chkP = 6;
        }
        double rl = getL(Csd);
        int SrcSw = 0;
        if (fieldNo < 2)
        {
            SrcSw = 0;
        }
        else if (fieldNo < 4)
        {
            SrcSw = 1;
        }
        else
        {
            SrcSw = 2;
        }

        int retd = 0;
        if (SrcSw == 0)
        {
            if (cf == 1)
            {
                retd++;
                ClsPoint p1 = new ClsPoint();
                p1.Sp.Set(sp);
                if (vecHoj.Count == 0)
                {
                    vecHoj.Add(p1);
                }
                else
                {
                    // With entries held, the new point replaces index 0.
                    vecHoj[SrcSw] = p1;
                }
            }
        }
        else if (SrcSw == 1)
        {
            ClsVectorFig ListN = vecFigElm.SearchNearestFig(Gp, Csd, CLayer, chkP, sp, rl);
            if (ListN.Count > 0)
            {
                if (cf > 0)
                {
                    retd++;
                    if (SrcSw >= vecHoj.Count)
                    {
                        vecHoj.Add(ListN[0]);
                    }
                    else
                    {
                        vecHoj[SrcSw] = ListN[0];
                    }
                }
            }

        }
        vecHoj.Draw(Gp, Csd, CLayer, -1);
        vecSrc.Draw(Gp, Csd, CLayer, -1);

        int i;
        int ret = 1;
        if (SrcSw > 1)
        {
            retd = 0;
            if (cf > 0)
            {
                retd = SelectFigArc(vecSrc, sp, rl);
                vecHoj.Clear();
                vecSrc.Clear();
            }

            ClsVectorFig dtmp = new ClsVectorFig();

            //--領域データを取得する
            dtmp = CalcTanCircCF(sp);

            if (dtmp.Count > 0)
            {
                vecHoj.Clear();
                vecSrc.Clear();
                for (i = 0; i < dtmp.Count; i++)
                {
                    object obj = dtmp[i];
                    vecSrc.Add(obj);
                }
            }
        }

        return ret;
    }

    public int figTangentCircleRFF(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsHitMode HitMode, ClsLayer CLayer, double rl, ClsXYZ sp, int fieldNo, int cf)
    {
        // Circle of fixed radius rl tangent to two picks; a radius below EPSS returns 0 at once.
        // fieldNo below 3 is slot 0 and below 5 is slot 1, and picks are stored for fieldNo below
        // 5. From 5 on, CalcTanCircRFF fills vecSrc, and a commit first adds the candidates hit at
        // sp.
        int chkP = 0;
        if (HitMode.GetPointMode())
        {
            chkP = 1;
        }
        else
        {
            chkP = 6;
        }

        ClsXYZ pp = new ClsXYZ();
        pp.Set(sp);
        double ll = getL(Csd);

        if (rl < ClsCrossPoint.EPSS)
        {
            return 0;
        }
        int SrcSw = 0;
        if (fieldNo < 3)
        {
            SrcSw = 0;
        }
        else if (fieldNo < 5)
        {
            SrcSw = 1;
        }
        else
        {
            SrcSw = 2;
        }

        int retd = 0;
        if (fieldNo < 5)
        {
            ClsVectorFig ListN = vecFigElm.SearchNearestFig(Gp, Csd, CLayer, chkP, pp, ll);
            if (ListN.Count > 0)
            {
                if (cf > 0)
                {
                    retd++;
                    if (SrcSw >= vecHoj.Count)
                    {
                        vecHoj.Add(ListN[0]);
                    }
                    else
                    {
                        vecHoj[SrcSw] = ListN[0];
                    }
                }
            }
        }
        vecHoj.Draw(Gp, Csd, CLayer, -1);
        vecSrc.Draw(Gp, Csd, CLayer, -1);

        int ret = 1;
        if (fieldNo > 4)
        {
            retd = 0;
            if (cf > 0)
            {
                retd = SelectFigArc(vecSrc, sp, ll);
                vecHoj.Clear();
                vecSrc.Clear();
            }
            ClsTangentCircle Tans = new ClsTangentCircle();
            ClsVectorFig dtmp = new ClsVectorFig();
            dtmp = Tans.CalcTanCircRFF(rl, vecHoj);

            if (dtmp.Count > 0)
            {
                vecHoj.Clear();
                vecSrc.Clear();
                for (int i = 0; i < dtmp.Count; i++)
                {
                    object obj = new object();
                    obj = dtmp[i];
                    vecSrc.Add(obj);
                }
            }
        }
        return ret;
    }

    public int figTangentCircleRPF(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsHitMode HitMode, ClsLayer CLayer, double rl, ClsXYZ ep, ClsXYZ sp, int fieldNo, int cf)
    {
        // Like figTangentCircleRFF, with ep also passed to CalcTanCircRPF.
        int chkP = 0;
        if (HitMode.GetPointMode())
        {
            chkP = 1;
        }
        else
        {
            chkP = 6;
        }
        ClsXYZ pp = new ClsXYZ();
        pp.Set(sp);
        double ll = getL(Csd);
        if (rl < ClsCrossPoint.EPSS)
        {
            return 0;
        }

        int SrcSw = 0;
        if (fieldNo < 3)
        {
            SrcSw = 0;
        }
        else if (fieldNo < 5)
        {
            SrcSw = 1;
        }
        else
        {
            SrcSw = 2;
        }

        int retd = 0;
        if (fieldNo < 5)
        {
            ClsVectorFig ListN = vecFigElm.SearchNearestFig(Gp, Csd, CLayer, chkP, pp, ll);
            if (ListN.Count > 0)
            {
                if (cf > 0)
                {
                    retd++;
                    if (SrcSw >= vecHoj.Count)
                    {
                        vecHoj.Add(ListN[0]);
                    }
                    else
                    {
                        vecHoj[SrcSw] = ListN[0];
                    }
                }
            }
        }
        vecHoj.Draw(Gp, Csd, CLayer, -1);
        vecSrc.Draw(Gp, Csd, CLayer, -1);

        int ret = 1;
        if (fieldNo > 4)
        {
            retd = 0;
            if (cf > 0)
            {
                retd = SelectFigArc(vecSrc, sp, ll);
                vecHoj.Clear();
                vecSrc.Clear();
            }

            ClsTangentCircle Tans = new ClsTangentCircle();
            ClsVectorFig dtmp = new ClsVectorFig();
            dtmp = Tans.CalcTanCircRPF(rl, ep, vecHoj);

            if (dtmp.Count > 0)
            {
                vecHoj.Clear();
                vecSrc.Clear();
                for (int i = 0; i < dtmp.Count; i++)
                {
                    object obj = new object();
                    obj = dtmp[i];
                    vecSrc.Add(obj);
                }
            }
        }
        return ret;
    }

    public int figTangentLine(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ sp, int fieldNo, int cf)
    {
        // Line tangent to two picks, using filter 5. fieldNo below 2 starts over by clearing
        // vecHoj and vecSrc, then picks slot 0; below 4 picks slot 1. From 4 on, CalcTanLine fills
        // vecSrc, and a commit first adds the candidate lines hit at sp. Returns 0 when a commit
        // selected or stored nothing.
        int chkP = 5;
        double rl = getL(Csd);
        int SrcSw = 0;
        if (fieldNo < 2)
        {
            SrcSw = 0;
        }
        else if (fieldNo < 4)
        {
            SrcSw = 1;
        }
        else
        {
            SrcSw = 2;
        }

        if (SrcSw == 0)
        {
            vecHoj.Clear();
            vecSrc.Clear();
        }

        int retd = 0;
        if (SrcSw < 2)
        {
            ClsVectorFig ListN = vecFigElm.SearchNearestFig(Gp, Csd, CLayer, chkP, sp, rl);
            if (ListN.Count > 0)
            {
                if (cf > 0)
                {
                    retd++;
                    if (SrcSw >= vecHoj.Count)
                    {
                        vecHoj.Add(ListN[0]);
                    }
                    else
                    {
                        vecHoj[SrcSw] = ListN[0];
                    }
                }
            }
        }
        vecHoj.Draw(Gp, Csd, CLayer, -1);
        vecSrc.Draw(Gp, Csd, CLayer, -1);

        int ret = 1;
        if (SrcSw > 1)
        {
            retd = 0;
            if (cf > 0)
            {
                retd = SelectFigLine(vecSrc, sp, rl);
                // The lists are cleared only when a candidate was taken, so a missed click keeps
                // the picks for another try.
                if (retd > 0)
                {
                    vecHoj.Clear();
                    vecSrc.Clear();
                }
            }

            ClsVectorFig Rvf = new ClsVectorFig();
            Rvf = vecHoj.CalcTanLine();

            if (Rvf.Count > 0)
            {
                vecHoj.Clear();
                vecSrc.Clear();
                vecSrc.AddChk(Rvf);
            }
        }
        if (cf > 0)
        {
            if (retd == 0)
            {
                ret = 0;
            }
        }
        return ret;
    }

    public int figLineAngTan(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, int fieldNo, double ang, double rl, ClsXYZ sp, int cf)
    {
        // Line at angle ang tangent to the figure nearest sp, with length rl. fieldNo below 2
        // erases and clears earlier results. Each call then replaces vecHoj with the lines
        // GetTanLineAng gives, or erases and clears it when no figure is near. A commit adds the
        // lines and clears them.
        int chkP = 5;
        double ll = getL(Csd);
        int forw = 1;
        if (fieldNo < 2)
        {
            forw = 0;
        }
        if (forw == 0)
        {
            vecHoj.Draw(Gp, Csd, CLayer, -2);
            vecHoj.Clear();
        }
        ClsVectorFig ListN = vecFigElm.SearchNearestFig(Gp, Csd, CLayer, chkP, sp, ll);
        if (ListN.Count > 0)
        {
            // vecHoj is reassigned to the new list rather than filled.
            vecHoj = ListN.GetTanLineAng(sp, ang, rl);
            vecHoj.Draw(Gp, Csd, CLayer, -1);
        }
        else
        {
            vecHoj.Draw(Gp, Csd, CLayer, -2);
            vecHoj.Clear();
        }

        int ret = 1;
        if (cf > 0)
        {
            if (vecHoj.Count > 0)
            {
                vecFigElm.Add2(vecHoj);
                vecHoj.Draw(Gp, Csd, CLayer, -2);
                vecHoj.Clear();
            }
        }

        return ret;
    }

    public int figTangentLinePC(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsXYZ sp, int fieldNo, int cf)
    {
        // Line from a point tangent to a figure. Slot 0 stores a ClsPoint at sp on cf 1, and slot
        // 1 the nearest figure with filter 5. Later fieldNo values compute candidates with
        // CalcTanLine as figTangentLine does.
        int chkP = 5;
        double rl = getL(Csd);
        int SrcSw = 0;
        if (fieldNo < 2)
        {
            SrcSw = 0;
        }
        else if (fieldNo < 4)
        {
            SrcSw = 1;
        }
        else
        {
            SrcSw = 2;
        }

        int retd = 0;
        if (SrcSw == 0)
        {
            if (cf == 1)
            {
                retd++;
                ClsPoint p1 = new ClsPoint();
                p1.Sp.Set(sp);
                if (vecHoj.Count == 0)
                {
                    vecHoj.Add(p1);
                }
                else
                {
                    vecHoj[SrcSw] = p1;
                }
            }
        }
        else if (SrcSw == 1)
        {
            ClsVectorFig ListN = vecFigElm.SearchNearestFig(Gp, Csd, CLayer, chkP, sp, rl);
            if (ListN.Count > 0)
            {
                if (cf > 0)
                {
                    retd++;
                    if (SrcSw >= vecHoj.Count)
                    {
                        vecHoj.Add(ListN[0]);
                    }
                    else
                    {
                        vecHoj[SrcSw] = ListN[0];
                    }
                }
            }

        }
        vecHoj.Draw(Gp, Csd, CLayer, -1);
        vecSrc.Draw(Gp, Csd, CLayer, -1);

        int ret = 1;
        if (SrcSw > 1)
        {
            retd = 0;
            if (cf > 0)
            {
                retd = SelectFigLine(vecSrc, sp, rl);
                if (retd > 0)
                {
                    vecHoj.Clear();
                    vecSrc.Clear();
                }
            }
            //--領域データを取得する
            ClsVectorFig Rvf = new ClsVectorFig();
            Rvf = vecHoj.CalcTanLine();

            if (Rvf.Count > 0)
            {
                vecHoj.Clear();
                vecSrc.Clear();
                vecSrc.AddChk(Rvf);
            }
        }

        if (cf > 0)
        {
            if (retd == 0)
            {
                ret = 0;
            }
        }
        return ret;
    }


    private int SelectFigArc(ClsVectorFig SrcFig, ClsXYZ sp, double ll)
    {
        // Adds to vecFigElm each arc of SrcFig hit at sp within ll and returns how many were
        // added, which can be more than one; every entry must be a ClsArc.
        int ret = 0;
        int i, chk;
        if (SrcFig.Count > 0)
        {
            for (i = SrcFig.Count - 1; i >= 0; i--)
            {
                ClsArc Idc = new ClsArc();
                Idc = (ClsArc)SrcFig[i];
                chk = Idc.search(sp, ll);
                if (chk > 0)
                {
                    ret++;
                    vecFigElm.Add(Idc);
                }
            }
        }
        return ret;
    }

    private int SelectFigLine(ClsVectorFig SrcFig, ClsXYZ sp, double ll)
    {
        // Same for lines; every entry must be a ClsLine.
        int ret = 0;
        int i, chk;
        if (SrcFig.Count > 0)
        {
            for (i = SrcFig.Count - 1; i >= 0; i--)
            {
                ClsLine Idc = new ClsLine();
                Idc = (ClsLine)SrcFig[i];
                chk = Idc.search(sp, ll);
                if (chk > 0)
                {
                    ret++;
                    vecFigElm.Add(Idc);
                }
            }
        }
        return ret;
    }

    public void DelDataUp(int no)
    {
        // Negative indexes are ignored; others go to SetUnDel.
        if (no >= 0)
        {
            vecFigElm.SetUnDel(no);
        }
    }

    public void Redo()
    {
        // Takes the last undone entry back. A ClsNop entry has DelReverse applied to each object
        // in Adrs, as Undo does, before the entry returns to the end of vecFigElm. Undo followed
        // by Redo therefore leaves the list in its earlier order.
        int MaxUnDoFig;
        MaxUnDoFig = vecUnd.Count;
        if (MaxUnDoFig > 0)
        {
            MaxUnDoFig--;
            object objRd = vecUnd[MaxUnDoFig];
            if (objRd.GetType().ToString() == ClsFigType.strClsNop)	//ＲＥＤＯは一つにつき一つの工程
            {
                ClsNop p1 = new ClsNop();
                p1 = (ClsNop)objRd;
                if (p1.Adrs.Count > 0)
                {
                    for (int j = p1.Adrs.Count, i = 0; i < j; i++)
                    {
                        object odj = p1.Adrs[i];	//2002/09/10
                        odj = ClsFig.DelReverse(odj);	//2002/09/10
                    }
                }
            }
            vecFigElm.Add(objRd);							//2002/09/10
            vecUnd.RemoveAt(MaxUnDoFig);					//2002/09/10
        }
    }

    public void Undo()
    {
        // Takes the last entry off vecFigElm and pushes it onto vecUnd; a ClsNop entry also gets
        // DelReverse on each object in Adrs. Because it works on the last entry, a figure added
        // after an operation's ClsNop is undone before that operation. New edits in this class do
        // not clear vecUnd.
        int MaxDelFig = vecFigElm.Count;
        if (MaxDelFig > 0)
        {
            MaxDelFig = MaxDelFig - 1;
            object objUn = new object();
            objUn = vecFigElm[MaxDelFig];
            vecFigElm.RemoveAt(MaxDelFig);
            if (objUn.GetType().ToString() == ClsFigType.strClsNop)
            {
                ClsNop p1 = new ClsNop();
                p1 = (ClsNop)objUn;
                if (p1.Adrs.Count > 0)
                {
                    foreach (object objT in p1.Adrs)
                    {
                        ClsFig.DelReverse(objT);
                    }
                }
                vecUnd.Add(objUn);
            }
            else
            {
                vecUnd.Add(objUn);
            }
        }
    }

    //--トリム３：１図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig3(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Arc piece for one crossing. Dat holds the arc's ends and crossings sorted along it, so
        // entry 1 is the crossing. chk above 0 keeps start to crossing, otherwise crossing to end.
        ClsVectorFig retList = new ClsVectorFig();
        ClsArc aL1 = new ClsArc();
        aL1.Set(obj);
        if (chk > 0)
        {
            aL1.Ep.Set(Dat.GetClsXYZ(1));
        }
        else
        {
            aL1.Sp.Set(Dat.GetClsXYZ(1));

        }
        retList.Add(aL1);

        return retList;
    }

    //--トリム３：２図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig4(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Two crossings, at entries 1 and 2. chk above 0 gives the two outer pieces; for a full
        // circle they are made as one arc from entry 2 round to entry 1. chk 0 gives the middle
        // piece.
        ClsVectorFig retList = new ClsVectorFig();
        ClsArc aL1 = new ClsArc();
        if (chk > 0)
        {
            if (obj.IsCircle() != true)
            {
                aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Set(obj.Sp, Dat.GetClsXYZ(1));
                retList.Add(aL1);
                aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Set(Dat.GetClsXYZ(2), obj.Ep);
                retList.Add(aL1);
            }
            else
            {
                aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Set(Dat.GetClsXYZ(2), Dat.GetClsXYZ(1));
                retList.Add(aL1);
            }
        }
        else
        {
            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
            retList.Add(aL1);
        }
        return retList;
    }

    //--トリム３：３図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig5(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Three crossings: chk above 0 gives start to 1 and 2 to 3; chk 0 gives 1 to 2 and 3 to
        // end.
        ClsVectorFig retList = new ClsVectorFig();
        if (chk > 0)
        {
            if (obj.IsCircle() != true)
            {
                ClsArc aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Ep.Set(Dat.GetClsXYZ(1));
                retList.Add(aL1);

                aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Set(Dat.GetClsXYZ(2), Dat.GetClsXYZ(3));
                retList.Add(aL1);
            }
        }
        else
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Sp.Set(Dat.GetClsXYZ(3));
            retList.Add(aL1);
        }
        return retList;
    }

    //--トリム３：４図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig6(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Four crossings: chk above 0 gives start-1, 2-3 and 4-end, with the first and last joined
        // into one arc 4 to 1 for a full circle; chk 0 gives 1-2 and 3-4. The following helpers
        // use the same pattern for 5 to 8 crossings.
        ClsVectorFig retList = new ClsVectorFig();
        if (chk > 0)
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            if (obj.IsCircle() != true)
            {
                aL1.Ep.Set(Dat.GetClsXYZ(1));
                retList.Add(aL1);
                aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Sp.Set(Dat.GetClsXYZ(4));
                retList.Add(aL1);
            }
            else
            {
                aL1.Set(Dat.GetClsXYZ(4), Dat.GetClsXYZ(1));
                retList.Add(aL1);
            }
            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(2), Dat.GetClsXYZ(3));
            retList.Add(aL1);
        }
        else
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(3), Dat.GetClsXYZ(4));
            retList.Add(aL1);
        }
        return retList;
    }

    //--トリム３：５図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig7(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Five crossings: chk above 0 gives start-1, 2-3 and 4-5; chk 0 gives 1-2, 3-4 and 5-end.
        ClsVectorFig retList = new ClsVectorFig();
        if (chk > 0)
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Ep.Set(Dat.GetClsXYZ(1));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(2), Dat.GetClsXYZ(3));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(4), Dat.GetClsXYZ(5));
            retList.Add(aL1);
        }
        else
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(3), Dat.GetClsXYZ(4));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Sp.Set(Dat.GetClsXYZ(5));
            retList.Add(aL1);
        }
        return retList;
    }

    //--トリム３：６図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig8(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Six crossings, with the first and last pieces of a full circle joined as in GetTrimFig6.
        ClsVectorFig retList = new ClsVectorFig();
        if (chk > 0)
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            if (obj.IsCircle() != true)
            {
                aL1.Ep.Set(Dat.GetClsXYZ(1));
                retList.Add(aL1);

                aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Sp.Set(Dat.GetClsXYZ(6));
                retList.Add(aL1);
            }
            else
            {
                aL1.Set(Dat.GetClsXYZ(6), Dat.GetClsXYZ(1));
                retList.Add(aL1);

            }
            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(2), Dat.GetClsXYZ(3));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(4), Dat.GetClsXYZ(5));
            retList.Add(aL1);

        }
        else
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(3), Dat.GetClsXYZ(4));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(5), Dat.GetClsXYZ(6));
            retList.Add(aL1);

        }
        return retList;
    }

    //--トリム３：７図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig9(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Seven crossings: chk above 0 gives start-1, 2-3, 4-5 and 6-7; chk 0 gives the pieces
        // between them and 7-end.
        ClsVectorFig retList = new ClsVectorFig();
        if (chk > 0)
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Ep.Set(Dat.GetClsXYZ(1));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(2), Dat.GetClsXYZ(3));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(4), Dat.GetClsXYZ(5));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(6), Dat.GetClsXYZ(7));
            retList.Add(aL1);
        }
        else
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(3), Dat.GetClsXYZ(4));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(5), Dat.GetClsXYZ(6));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Sp.Set(Dat.GetClsXYZ(7));
            retList.Add(aL1);


        }
        return retList;
    }

    //--トリム３：８図形-----------------add 10/06/02
    public ClsVectorFig GetTrimFig10(int chk, ClsArc obj, ClsXYZLList Dat)
    {
        // Eight crossings; for a full circle, entries 8 and 1 are joined.
        ClsVectorFig retList = new ClsVectorFig();
        if (chk > 0)
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            if (obj.IsCircle() != true)
            {
                aL1.Ep.Set(Dat.GetClsXYZ(1));
                retList.Add(aL1);

                aL1 = new ClsArc();
                aL1.Set(obj);
                aL1.Sp.Set(Dat.GetClsXYZ(8));
                retList.Add(aL1);
            }
            else
            {
                aL1.Set(Dat.GetClsXYZ(8), Dat.GetClsXYZ(1));
                retList.Add(aL1);
            }


            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(2), Dat.GetClsXYZ(3));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(4), Dat.GetClsXYZ(5));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(6), Dat.GetClsXYZ(7));
            retList.Add(aL1);

        }
        else
        {
            ClsArc aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(3), Dat.GetClsXYZ(4));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(5), Dat.GetClsXYZ(6));
            retList.Add(aL1);

            aL1 = new ClsArc();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(7), Dat.GetClsXYZ(8));
            retList.Add(aL1);
        }
        return retList;
    }

    //--直線トリム ２交点-----------------13/06/2002
    public ClsVectorFig GetTrimLine2(int io, ClsLine obj, ClsXYZLList Dat)
    {
        // Line pieces for two crossings at entries 1 and 2. io 1 gives the middle piece; any other
        // io gives the two outer pieces, start to 1 and 2 to end.
        ClsVectorFig retList = new ClsVectorFig();
        ClsLine aL1 = new ClsLine();
        if (io == 1)
        {
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(1), Dat.GetClsXYZ(2));
        }
        else
        {
            aL1.Set(obj.Sp, Dat.GetClsXYZ(1));
            retList.Add(aL1);
            aL1 = new ClsLine();
            aL1.Set(obj);
            aL1.Set(Dat.GetClsXYZ(2), obj.Ep);
        }
        retList.Add(aL1);

        return retList;
    }

    //--直線トリム １交点-----------------13/06/2002
    public ClsVectorFig GetTrimLine1(int io, ClsLine obj, ClsXYZ pp)
    {
        // Line piece for one crossing pp: io 1 keeps start to pp, and any other io keeps pp to
        // end.
        ClsVectorFig retList = new ClsVectorFig();
        ClsLine aL1 = new ClsLine();
        aL1.Set(obj);
        if (io == 1)
        {
            aL1.Ep.Set(pp);
        }
        else
        {
            aL1.Sp.Set(pp);
        }
        retList.Add(aL1);

        return retList;
    }


    //面積算出
    public void figArea(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, int fieldNo, ClsXYZ pp, double pit, int cf)
    {
        // Area in two steps. With fieldNo below 3, both lists are cleared and the figure at pp
        // (filter 6) is highlighted, with a commit storing it alone in vecHoj. With fieldNo 3 or
        // more, GetArea is given the pitch pit and the bounding box of what GetFigList returns for
        // that pick. A commit clears the lists.
        int i, j;
        int chkNearP = 6;       //識別用に使用
        ClsVectorFig SrcFigList = vecFigElm.getSrchFigLC();//返却値は図形ﾃﾞｰﾀﾘｽﾄ

        double ll = getL(Csd);

        int Sw = 0;
        if (fieldNo < 3)
        {
            Sw = 0;
            vecDrF.Clear();
            vecHoj.Clear();
        }
        else
        {
            Sw = 1;
        }

        if (Sw == 0)
        {
            int MaxSrcFig = SrcFigList.Count;
            for (i = MaxSrcFig - 1; i >= 0; i--)
            {
                object Obj = new object();
                Obj = SrcFigList[i];

                j = SrcFigList.search(chkNearP, i, pp, ll);  //図形検索
                if (j > 0)
                {
                    if (cf > 0)
                    {
                        vecHoj.Clear();
                        vecHoj.Add(Obj);
                    }
                    ClsFig.Draw(0, Obj, Gp, Csd, CLayer, -1);   //図形を描画
                }
                else
                {
                    ClsFig.Draw(0, Obj, Gp, Csd, CLayer, 0);   //図形を描画
                }
            }
        }
        else
        {
            if (vecHoj.Count > 0)
            {
                //--対象図形を絞る
                ClsVectorFig vListFigL = SrcFigList.GetFigList(vecHoj[0]);
                //-----高速化
                ClsMaxMin cMaxMin = vListFigL.GetMaxMin();
                SrcFigList.GetArea(pit, cMaxMin.Max, cMaxMin.Min);
            }

            if (cf > 0)
            {
                vecDrF.Clear();
                vecHoj.Clear();
            }

        }
        vecHoj.Draw(Gp, Csd, CLayer, -1);
    }

    //pocket生成
    public ArrayList figPocket(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsNcEnv NcEnv, ClsXYZ sp, ClsXYZ pp, ClsXYZ pd, int cf)
    {
        // Builds the NC preview as figNcdt does. On commit it returns the temporary file list from
        // NcTmpOut with NcType 11, passing an empty T0PList. The committed object is the preview
        // itself, not a copy, and an empty list is returned when nothing was committed.
        double ll = getL(Csd);				//交点認識
        ClsCrossPoint cp = new ClsCrossPoint();
        ClsVectorFig SrcFig = vecFigElm.getSrchFigLC(Gp, Csd, CLayer, pp);
        ClsVectorFig NcList = new ClsVectorFig();
        NcList = vecFigElm.GetNcDataFigList();
        ClsVectorFig T0PList = new ClsVectorFig();

        if (SrcFig.Count > 0)
        {
            ClsXYZ Ps = new ClsXYZ(0, 0, 0);
            ClsXYZ pe = new ClsXYZ(0, 0, 0);
            foreach (object sObj in SrcFig)
            {
                if (sObj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine lObj = new ClsLine();
                    lObj = (ClsLine)sObj;
                    Ps = lObj.getVerticalPoint(sp);
                    if (NcEnv.NcDef.Offset == 1)
                    {
                        pe = lObj.getDirectionPLeft(sp, Ps);
                    }
                    else
                    {
                        //以下右向きの時
                        pe = lObj.getDirectionPRight(sp, Ps);
                    }
                    //--指示位置（pp）と延長位置（pd）が違う時
                    if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
                    {
                        int k = lObj.whichNearEdge(pd);
                        pd = pe;
                        pe = lObj.Sp;
                        if (k > 0)
                        {
                            pe = lObj.Ep;
                        }
                    }
                }
                else if (sObj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc aObj = new ClsArc();
                    aObj.Set((ClsArc)sObj);
                    if (aObj.IsCircle())
                    {
                        aObj = aObj.DivideArc(pp);
                    }
                    Ps = aObj.getVerticalPoint3(sp, pp);
                    if (NcEnv.NcDef.Offset == 1)
                    {
                        pe = aObj.getDirectionPLeft(sp, Ps);
                    }
                    else
                    {
                        //以下右向きの時
                        pe = aObj.getDirectionPRight(sp, Ps);
                    }
                    //--指示位置（pp）と延長位置（pd）が違う時
                    if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
                    {
                        int k = aObj.whichNearEdge(pd);
                        pd = pe;
                        pe = aObj.Sp;
                        if (k > 0)
                        {
                            pe = aObj.Ep;
                        }
                    }
                }
            }

            //--NC描画
            ClsNcData ncObj = new ClsNcData();
            ncObj.NcDef.Set(NcEnv.NcDef);
            ncObj.setPoint(sp, Ps, pe);
            ncObj.Draw(Gp, Csd, CLayer, EDIT_EDGE_MOVE, ClsColor.BackWidth);
            vecDrF.Clear();
            vecDrF.Add(ncObj);
        }

        ArrayList NcTmpFList = new ArrayList();
        //--NCDT選択 p1の近くのNC図形からNCファイルを生成
        if (cf > 0 && vecDrF.Count > 0)
        {
            object Obj = new object();
            Obj = vecDrF[0];
            if (Obj.GetType().ToString() == ClsFigType.strClsNcData)
            {
                ClsNcData ncD = (ClsNcData)Obj;
                ncD.NcDef.Set(NcEnv.NcDef);
                ncD.NcDef.NcType = 11;
                NcTmpFList = ncD.NcTmpOut(NcList, T0PList);
            }
        }
        return NcTmpFList;
    }

    //--NC検索-----------------------------
    public ArrayList figSrch(System.Drawing.Graphics Gp, ClsSetData Csd,
        ClsLayer CLayer, ClsNcEnv NcEnv, ClsXYZ sp, ClsXYZ pp, ClsXYZ pd, int cf)
    {

        // Same as figPocket, except that for a line the start Ps is the pick point pp itself
        // rather than the foot of sp.
        double ll = getL(Csd);				//交点認識
        ClsCrossPoint cp = new ClsCrossPoint();
        ClsVectorFig SrcFig = vecFigElm.getSrchFigLC(Gp, Csd, CLayer, pp);
        ClsVectorFig NcList = new ClsVectorFig();
        NcList = vecFigElm.GetNcDataFigList();
        ClsVectorFig T0PList = new ClsVectorFig();

        if (SrcFig.Count > 0)
        {
            ClsXYZ Ps = new ClsXYZ(0, 0, 0);
            ClsXYZ pe = new ClsXYZ(0, 0, 0);
            foreach (object sObj in SrcFig)
            {
                if (sObj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine lObj = new ClsLine();
                    lObj = (ClsLine)sObj;
                    Ps.Set(pp);
                    if (NcEnv.NcDef.Offset == 1)
                    {
                        pe = lObj.getDirectionPLeft(sp, Ps);
                    }
                    else
                    {
                        //以下右向きの時
                        pe = lObj.getDirectionPRight(sp, Ps);
                    }
                    //--指示位置（pp）と延長位置（pd）が違う時
                    if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
                    {
                        int k = lObj.whichNearEdge(pd);
                        pd = pe;
                        pe = lObj.Sp;
                        if (k > 0)
                        {
                            pe = lObj.Ep;
                        }
                    }
                }
                else if (sObj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc aObj = new ClsArc();
                    aObj.Set((ClsArc)sObj);
                    if (aObj.IsCircle())
                    {
                        aObj = aObj.DivideArc(pp);
                    }
                    Ps = aObj.getVerticalPoint3(sp, pp);
                    if (NcEnv.NcDef.Offset == 1)
                    {
                        pe = aObj.getDirectionPLeft(sp, Ps);
                    }
                    else
                    {
                        //以下右向きの時
                        pe = aObj.getDirectionPRight(sp, Ps);
                    }
                    //--指示位置（pp）と延長位置（pd）が違う時
                    if (pp.Distance3D(pd) > ClsCrossPoint.EPSS)
                    {
                        int k = aObj.whichNearEdge(pd);
                        pd = pe;
                        pe = aObj.Sp;
                        if (k > 0)
                        {
                            pe = aObj.Ep;
                        }
                    }
                }
            }

            //--NC描画
            ClsNcData ncObj = new ClsNcData();
            ncObj.NcDef.Set(NcEnv.NcDef);
            ncObj.setPoint(sp, Ps, pe);
            ncObj.Draw(Gp, Csd, CLayer, EDIT_EDGE_MOVE, ClsColor.BackWidth);
            vecDrF.Clear();
            vecDrF.Add(ncObj);
        }

        ArrayList NcTmpFList = new ArrayList();
        //--NCDT選択 p1の近くのNC図形からNCファイルを生成
        if (cf > 0 && vecDrF.Count > 0)
        {
            object Obj = new object();
            Obj = vecDrF[0];
            if (Obj.GetType().ToString() == ClsFigType.strClsNcData)
            {
                ClsNcData ncD = (ClsNcData)Obj;
                ncD.NcDef.Set(NcEnv.NcDef);
                ncD.NcDef.NcType = 11;
                NcTmpFList = ncD.NcTmpOut(NcList, T0PList);
            }
        }

        return NcTmpFList;
    }
}
}
