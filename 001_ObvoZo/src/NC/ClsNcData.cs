using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsSET;

namespace ObvoZo.NC
{

	public class ClsNcData
	{
		/// <summary>
		/// When false, Draw paints with the background colour instead of the requested one, so
		/// drawing the element again erases it from the screen.
		/// </summary>
		public bool		DrawSw		= true;
		public int		GCode		= -1;
		/// <summary>
		/// Drawing attributes of the element. Init sets colour 20 and type Fig_NCDT, and its delete
		/// flag and layer gate Draw, the hit tests and the area tests.
		/// </summary>
		public ClsElm	Em			= new ClsElm();
		/// <summary>
		/// Point roles: Org goes into the Org records, Sp is where ST10 and the final ED records
		/// sit, Op is where the cut enters the contour, and Dp is the far end of the first figure,
		/// from which chaining continues. Op2 and Dp2 play the same role for the upper taper layer.
		/// </summary>
		public ClsXYZ	Org			= new ClsXYZ();
		public ClsXYZ	Sp			= new ClsXYZ();
		public ClsXYZ	Op			= new ClsXYZ();
		public ClsXYZ	Dp			= new ClsXYZ();
		public ClsXYZ	Op2			= new ClsXYZ();
		public ClsXYZ	Dp2			= new ClsXYZ();
		/// <summary>
		/// Cut options read throughout output: Offset side, OffsetRvs flip, ApproachFig and
		/// ApproachR, Nokosi tab length, Modori retract length, OvCut, SwNcCircle and NcType.
		/// </summary>
		public ClsNcDef	NcDef		= new ClsNcDef();
		/// <summary>
		/// Compared in IsSame and transformed by Affine, but Init does not reset it.
		/// </summary>
		ClsXYZ			NcOp		= new ClsXYZ();
		ClsVectorFig	vecNcF		= new ClsVectorFig();
		ClsVectorFig	vecNcP		= new ClsVectorFig();
		/// <summary>
		/// Figure the cut begins on. Null, as after Init, makes NcTmpOut choose the figure nearest
		/// Op from the working list; the repeat writers fill it the same way before NcFinalCutOut
		/// uses it.
		/// </summary>
		public object	StartObj	= new object();

		public ClsNcData()
		{
			// Init runs after the field initializers, so a new object ends up with colour 20, type
			// Fig_NCDT and a null StartObj.
			Init();
		}

		/// <summary>
		/// Only the seven points are compared; Em, NcDef, DrawSw and StartObj play no part in the
		/// result.
		/// </summary>
		public bool IsSame(ClsNcData obj)
		{
			bool	flag = false;
			if( Org.IsSame( obj.Org ) 
				&& Sp.IsSame( obj.Sp ) 
				&& Op.IsSame( obj.Op ) 
				&& Dp.IsSame( obj.Dp ) 
				&& Op2.IsSame( obj.Op2 ) 
				&& Dp2.IsSame( obj.Dp2 ) 
				&& NcOp.IsSame( obj.NcOp ) ) {
				flag = true;
			}
			return flag;
		}

		/// <summary>
		/// Assigns each field from obj without calling Init; DrawSw and GCode keep their initial
		/// values true and -1.
		/// </summary>
		public ClsNcData(ClsNcData obj)
		{
			Em			= obj.Em;
			NcDef		= obj.NcDef;
			Org			= obj.Org;
			Sp			= obj.Sp;
			Op			= obj.Op;
			Dp			= obj.Dp;
			Op2			= obj.Op2;
			Dp2			= obj.Dp2;
			NcOp		= obj.NcOp;
			StartObj	= obj.StartObj;
		}

		/// <summary>
		/// Same assignments as the copying constructor, applied to an existing object; DrawSw and
		/// GCode are left as they were.
		/// </summary>
		public void Set(ClsNcData obj)
		{
			Em			= obj.Em;
			NcDef		= obj.NcDef;
			Org			= obj.Org;
			Sp			= obj.Sp;
			Op			= obj.Op;
			Dp			= obj.Dp;
			Op2			= obj.Op2;
			Dp2			= obj.Dp2;
			NcOp		= obj.NcOp;
			StartObj	= obj.StartObj;
		}

		/// <summary>
		/// Takes only the drawing attributes from the current settings; geometry and NcDef are
		/// unchanged.
		/// </summary>
		public void Set(ClsSetData obj)
		{
			Em.FigColor			= obj.LineCol;
			Em.Layer			= obj.Layer;
			Em.LineType			= obj.LineType;
			Em.LineWidth		= obj.LineWidth;
		}

		/// <summary>
		/// Dispatch is on the runtime type name: StartObj receives a new ClsLine or ClsArc filled
		/// by Set from dat, and any other type leaves StartObj as it was.
		/// </summary>
		public void SetStartObj(object dat)
		{
			string	str;
			str = dat.GetType().ToString();

			if( str == ClsFigType.strClsLine ) {
				ClsLine obj = new ClsLine();
				obj.Set( (ClsLine)dat );
				StartObj = obj;
			}
			else if( str == ClsFigType.strClsArc ) {
				ClsArc obj = new ClsArc();
				obj.Set( (ClsArc)dat );
				StartObj = obj;
			}
		}

		/// <summary>
		/// NcOp, DrawSw and GCode are not reset here.
		/// </summary>
		public void Init()
		{
			Em.Init();
			Em.FigColor	= 20;
			Em.FigType	= ClsElmType.Fig_NCDT;
			Org.Init();
			Sp.Init();
			Op.Init();
			Dp.Init();
			Op2.Init();
			Dp2.Init();
			NcDef.Init();
			// Clearing StartObj makes the next NcTmpOut search for its start figure again.
			StartObj	= null;
		}

		//////////////////////
		public string Save()
		{
			string str;

			str = this.toString();

			return str;
		}

		/// <summary>
		/// Text layout read back by Load(String): the Em fields, OvCut, Org, Sp, Op, Dp, Op2, Dp2
		/// and then NcDef, all comma-separated.
		/// </summary>
		public string toString()
		{
			string	str;
			str  = Em.ToString()				+ "," ;
			str	+= NcDef.OvCut.ToString()		+ ",";
			str	+= Org.toString()				+ "," ;
			str	+= Sp.toString()				+ "," ;
			str	+= Op.toString()				+ "," ;
			str	+= Dp.toString()				+ "," ;
			str	+= Op2.toString()				+ "," ;
			str	+= Dp2.toString()				+ ",";
			str	+= NcDef.toString();
			return( str );
		}

		/// <summary>
		/// The write order here is the read order Load(int, BinaryReader) expects, so adding or
		/// moving a field means changing both together.
		/// </summary>
		public void Save(BinaryWriter obj)
		{
			Em.Save(obj);
			obj.Write(NcDef.OvCut);
			Org.Save(obj);
			Sp.Save(obj);
			Op.Save(obj);
			Dp.Save(obj);
			Op2.Save(obj);
			Dp2.Save(obj);
			NcDef.Save(obj);
		}

		/// <summary>
		/// sw above 0 means Em was stored; with sw 0 reading starts at the OvCut value. Returns 0
		/// on success, or -1 after a message box on end of stream or an I/O error, in which case
		/// fields read before the failure keep their new values.
		/// </summary>
		public int Load(int sw,BinaryReader br)
		{
			try {
				if(sw > 0) {
					Em.Load(br);
				}
				// The stored OvCut value is read to keep the stream position in step; it is not
				// assigned.
				br.ReadDouble();
				Org.Load(br);
				Sp.Load(br);
				Op.Load(br);
				Dp.Load(br);
				Op2.Load(br);
				Dp2.Load(br);
				NcDef.Load(br);
			}
			catch (System.IO.EndOfStreamException ee) {
				MessageBox.Show( ee.Message , "Check");
				return -1;
			}
			catch (System.IO.IOException ie) {
				MessageBox.Show( ie.Message , "Check");
				return -1;
			}
			return 0;
		}

		//////////////////////
		public void setPoint(ClsXYZ sp,ClsXYZ op,ClsXYZ dp)
		{
			Sp.Set(sp);
			Op.Set(op);
			Dp.Set(dp);
		}
		/// <summary>
		/// Same as setPoint but for the second pair: Op2 and Dp2 receive the points while Op and Dp
		/// are untouched.
		/// </summary>
		public void setPointTp(ClsXYZ sp,ClsXYZ op,ClsXYZ dp)
		{
			Sp.Set(sp);
			Op2.Set(op);
			Dp2.Set(dp);
		}

		//////////////////////
		public void Draw(Graphics Gp,ClsSetData cp,ClsLayer CLayer,int col,int width)
		{
			if(Gp == null) return;

			if(Em.ChkDel() == true) return;

			if(CLayer.ChkLayer(Em.Layer) == false) return;

			ClsXYZ	p1,p2,p3;
			ClsXYZ	p4,p5;
			p1		= new ClsXYZ();
			p2		= new ClsXYZ();
			p3		= new ClsXYZ();
			p4		= new ClsXYZ();
			p5		= new ClsXYZ();
			p1		= Sp.PosToDisp(cp);
			p2		= Op.PosToDisp(cp);
			p3		= Dp.PosToDisp(cp);
			p4		= Op2.PosToDisp(cp);
			p5		= Dp2.PosToDisp(cp);
			Pen pen = new Pen(ClsColor.DefColor[col] , width );

			if( DrawSw == false ) {
				pen = new Pen(ClsColor.DefColor[ClsColor.BackColor] , width );
			}

			Gp.DrawLine(pen,(float)p1.x,(float)p1.y,(float)p2.x,(float)p2.y);
			Gp.DrawLine(pen,(float)p2.x,(float)p2.y,(float)p3.x,(float)p3.y);
			if( NcDef.NcType == 21 &&
				p4.Distance2D(p5) > ClsCrossPoint.EPSS ) {
				Gp.DrawLine(pen,(float)p1.x,(float)p1.y,(float)p4.x,(float)p4.y);
				Gp.DrawLine(pen,(float)p4.x,(float)p4.y,(float)p5.x,(float)p5.y);
			}
			pen.Dispose();
		}

		/// <summary>
		/// Uses colour index 20 and the element's own line width.
		/// </summary>
		public void Draw(Graphics Gp ,ClsSetData cp,ClsLayer CLayer)
		{
			if( Em.ChkDel() == true )
				return;
			if(CLayer.ChkLayer(Em.Layer) == false)
				return;
			this.Draw(Gp,cp,CLayer,20,Em.LineWidth );
		}

		//////////////////////
		public int search(ClsXYZ pp,double rr)
		{
			ClsLine obj = new ClsLine();
			int flag=0;
			if( Em.ChkDel() == false ) {
				obj.Sp.Set( Sp );
				obj.Ep.Set( Op );
				flag = obj.chkOnline( pp , rr );
			}
			return flag;
		}

		/// <summary>
		/// Tests Sp→Op first and moves on to Op→Dp only when that gives 0, so the edge code
		/// returned belongs to the first segment that matched.
		/// </summary>
		public int searchEdge(ClsXYZ pp,double eps)
		{
			ClsLine obj = new ClsLine(Sp,Op);
			int flag = 0;
			if( Em.ChkDel() == false ) {
				flag = obj.searchEdge( pp , eps );

				if( flag == 0 ) {
					obj.Set(Op,Dp);
					flag = obj.searchEdge( pp , eps );
				}
			}
			return flag;
		}

		/// <summary>
		/// Gives 1 only when Sp, Op and Dp all lie in the rectangle spanned by sp and ep; a deleted
		/// element gives 0.
		/// </summary>
		public int chkInArea( ClsXYZ sp , ClsXYZ ep )
		{
			int flag = 0;
			if( Em.ChkDel() == false ) {

				if( Sp.chkInArea( sp , ep) >0 &&
					Op.chkInArea( sp , ep) >0 &&
					Dp.chkInArea( sp , ep) >0 ) {
					flag = 1;
				}

			}
			return flag;
		}

		/// <summary>
		/// Counts how many of Sp, Op and Dp fall inside (0 to 3), so callers can tell partial from
		/// full enclosure.
		/// </summary>
		public int chkInAreaEdge( ClsXYZ sp , ClsXYZ ep )
		{
			int flag = 0;
			if( Em.ChkDel() == false ) {

				if( Sp.chkInArea( sp , ep) >0 ) flag++;
				if( Op.chkInArea( sp , ep) >0 ) flag++;
				if( Dp.chkInArea( sp , ep) >0 ) flag++;
			}
			return flag;
		}

		////////////////////////////////
		public ArrayList NcTmpOut(ClsVectorFig VecTmp , ClsVectorFig VecNcp)
		{
			ArrayList	rts			= new ArrayList();
			ArrayList	oneFig		= new ArrayList();

			rts.Add( NcTmpOutMes("Org ","",Org) );
			rts.Add( NcTmpOutMes("ST10","",Sp  ) );

			int			no;
			no = -1;

			// With no preset start figure, the one nearest Op is taken out of VecTmp; when there
			// is none, only the Org and ST10 records are returned. A preset StartObj is removed
			// with Delete instead.
			if (StartObj == null) {
				no = VecTmp.getNearFig(Op);
				if (no == -1) {
					return rts;
				}
				StartObj = VecTmp[no];
				VecTmp.RemoveAt(no);
			} else {
				VecTmp.Delete(StartObj);
			}

			// The check chosen by SwNcCircle replaces StartObj with its result for Op, and
			// everything below works on that figure.
			if (NcDef.SwNcCircle == 1) {
				StartObj = VecTmp.ChkCircle(StartObj, Op);
			} else {
				StartObj = VecTmp.ChkCircle2(StartObj, Op);
			}

			// ApproachFig 0 enters straight to Op. Any other value builds an approach arc of
			// radius ApproachR on the Offset side and emits it as an ST11 at the arc's free end
			// plus one arc record.
			if (NcDef.ApproachFig == 0) {
				rts.Add(NcTmpOutMes("ST11","",Op  ));
			} else {
				ClsArc	wa = new ClsArc();

				if( StartObj.GetType().ToString() == ClsFigType.strClsLine ) {
					ClsLine	wline	= new ClsLine(Op,Dp);
					wa				= wline.GetStartArc(Sp,NcDef.Offset,NcDef.ApproachR);
				}
				else if( StartObj.GetType().ToString() == ClsFigType.strClsArc ) {
					ClsArc	warc	= new ClsArc();
					warc.Set((ClsArc)StartObj);
					// searchEdge reports which end of the arc coincides with Dp. The copy is then
					// re-set with its ends at Op and Dp, so the approach arc is computed against
					// the part of the arc the cut starts on.
					int	wtp	= warc.searchEdge(Dp,ClsCrossPoint.EPSS);
					if( wtp == 1 ) {
						warc.Set(warc.Cp,warc.rr,Dp,Op);
					}
					else if( wtp == 2 ) {
						warc.Set(warc.Cp,warc.rr,Op,Dp);
					}
					wa			= warc.GetStartArc(Sp,Op,NcDef.Offset,NcDef.ApproachR);
				}

				// ST11 goes to wa.Ep when searchEdge2(Sp,Op) returns 1 and to wa.Sp otherwise, and
				// the arc record then runs from that point.
				int	rts2	= wa.searchEdge2(Sp,Op);
				ClsXYZ	pwk		= new ClsXYZ();

				if( rts2 == 1 ) {
					pwk = wa.Ep;
				}
				else {
					pwk = wa.Sp;
				}
				rts.Add( NcTmpOutMes("ST11","",pwk) );
 
				String	wk			= NcTmpOutSub(wa,pwk);
				rts.Add( wk );
				pwk.Load( 0 ,wk );

			}

			// ptr is the start figure as GetStartObj prepares it from Op toward Dp on the Offset
			// side. ptr is emitted first, while StartObj itself is kept for the closing part.
			object	ptr = ClsFig.GetStartObj(StartObj,Op,Dp,NcDef.Offset);

			// mdlp is the current tool point while chaining and starts at Dp. A full circle is cut
			// all the way round and ends at Op, so for a circle mdlp starts at Op instead.
			ClsXYZ	mdlp				= new ClsXYZ();
			mdlp.Set(Dp);
			int	rts1				= 0;

			if( StartObj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsArc	arc			= (ClsArc)ptr;
				if( arc.IsCircle()	== true ) {
					rts1			= 1;
					mdlp.Set(Op);
				}
			}

			oneFig					= strListNcOutTmp( ptr , Op ,VecNcp);

			ClsFig.ListAdd( rts , oneFig );
			object	wobj			= new object();
			no			= 0;
			// Each pass finds a figure with an edge at mdlp, removes it, and emits it from mdlp.
			// The first point of its last record, which is that figure's far end, becomes the new
			// mdlp. The loop stops when no figure touches mdlp, so an open chain simply ends.
			while( no != -1 ) {
				no = VecTmp.getSearchEdgeFig(mdlp);
				if( no != -1 ) {
					wobj				= VecTmp[no];
					VecTmp.RemoveAt(no);
					new ClsFig();
					oneFig				= strListNcOutTmp(wobj, mdlp,VecNcp);
					ClsFig.ListAdd( rts , oneFig );
					String	wk			= (String)oneFig[oneFig.Count-1];
					mdlp.Load( 0 , wk );
				}
			}

			ClsFig	fig				= new ClsFig();
			// Nonzero when the chain came back to an end of the start figure, and its value (1 or
			// 2) says which end. Only then is the rest of the start figure cut and an exit
			// written.
			rts1					= ClsFig.chkEdge(StartObj,mdlp);

			if( rts1 > 0 ) {
				// Mmdlp starts as a copy of Op and is moved to the overcut point, OvCut past Op
				// along the start figure.
				ClsXYZ	Mmdlp	= new ClsXYZ( Op );

				object	MObj	= new object();

				if( StartObj.GetType().ToString() == ClsFigType.strClsLine ) {
					ClsLine	line	= new ClsLine();
					line.Set( (ClsLine)StartObj );
					// According to the end code from ChkEdgePoint, the line's Ep (1) or Sp (2) is
					// replaced by the point GetOvCutPoint finds OvCut beyond Op, and Mmdlp follows
					// it.
					int		tp		= line.ChkEdgePoint(mdlp);
					if( tp == 1 ) {
						ClsXYZ	rPos	= GetOvCutPoint(line,line.Ep,Mmdlp,NcDef.OvCut);
						line.Ep			= rPos;
						Mmdlp			= rPos;
					}
					else if( tp == 2 ) {
						ClsXYZ	rPos	= GetOvCutPoint(line,line.Sp,Mmdlp,NcDef.OvCut);
						line.Sp			= rPos;
						Mmdlp			= rPos;
					}
					MObj				= line;
				}
				else if( StartObj.GetType().ToString() == ClsFigType.strClsArc ) {
					ClsArc	arc	= new ClsArc();
					arc.Set( (ClsArc)StartObj );
					// A start arc whose ends coincide is a full circle. Both ends are put at Op
					// and GetHalfArc splits it there before the overcut end is applied, so the
					// closing arc gets distinct ends.
					if( arc.Sp.Distance2D(arc.Ep) < ClsCrossPoint.EPSS ) {
						arc.Sp.Set( Mmdlp );
						arc.Ep.Set( Mmdlp );
						arc				= arc.GetHalfArc( Mmdlp );
						if( rts1 == 1 ) {
							ClsXYZ	rPos	= GetOvCutPoint(arc,arc.Ep,Mmdlp,NcDef.OvCut);
							arc.Sp			= Mmdlp;
							arc.Ep			= rPos;
							Mmdlp			= rPos;
						}
						else if( rts1 == 2 ) {
							ClsXYZ	rPos	= GetOvCutPoint(arc,arc.Sp,Mmdlp,NcDef.OvCut);
							arc.Ep			= Mmdlp;
							arc.Sp			= rPos;
							Mmdlp			= rPos;
						}

					}
					else {
						if( rts1 == 1 ) {
							ClsXYZ	rPos	= GetOvCutPoint(arc,arc.Ep,Mmdlp,NcDef.OvCut);
							arc.Ep			= rPos;
							Mmdlp			= rPos;
						}
						else if( rts1 == 2 ) {
							ClsXYZ	rPos	= GetOvCutPoint(arc,arc.Sp,Mmdlp,NcDef.OvCut);
							arc.Sp			= rPos;
							Mmdlp			= rPos;
						}
					}
					MObj = arc;
				}

				object	MMobj			= 
					ClsFig.GetEndObj(MObj,mdlp,Mmdlp,NcDef.Offset);
				// A closing arc whose ends still lie within EPSS of each other is not emitted.
				if (ChkSpEp(MMobj) == 0) {
					oneFig = strListNcOutTmp(MMobj, mdlp, VecNcp);
					ClsFig.ListAdd(rts, oneFig);
				}

				// The exit mirrors the entry. ApproachFig 1 builds an exit arc with GetEndArc on
				// the Offset side, emits it, then writes ED10 at Sp; 0 or any other value writes a
				// straight ED10 to Sp.
				if (NcDef.ApproachFig == 0) {
					// The tag carries a trailing space, so the record starts with "ED10 ,";
					// readers match with StartsWith("ED10") and still find it.
					rts.Add(NcTmpOutMes("ED10 ","",Sp  ));
				} else if (NcDef.ApproachFig == 1) {
					ClsArc	wa	= new ClsArc();

					if (StartObj.GetType().ToString() == ClsFigType.strClsLine) {
						ClsLine	wline	= new ClsLine(Op,mdlp);
						wa		= wline.GetEndArc(Sp,NcDef.Offset,NcDef.ApproachR);
					} else if (StartObj.GetType().ToString() == ClsFigType.strClsArc) {
						ClsArc	warc	= new ClsArc();
						warc.Set((ClsArc)StartObj);
						int	work2	= warc.searchEdge2(Sp,mdlp);
						if( work2 == 1) {
							warc.Set(warc.Cp,warc.rr,mdlp,Op);
						} else if( work2 == 2 ) {
							warc.Set(warc.Cp,warc.rr,Op,mdlp);
						}
						wa		= warc.GetEndArc(Sp,Op,NcDef.Offset,NcDef.ApproachR);
					}

					int		tmp1	= wa.searchEdge2(Sp,Op);
					ClsXYZ	pwk		= new ClsXYZ();

					// The choice of end is the reverse of the entry: a searchEdge2 result of 1
					// starts the record at wa.Sp.
					if( tmp1 ==  1) {
						pwk = wa.Sp;
					} else {
						pwk = wa.Ep;
					}

					string	wk		= NcTmpOutSub(wa,pwk);
					rts.Add( wk );
					pwk.Load( 0 , wk );
					rts.Add(NcTmpOutMes("ED10 ","",Sp  ));
				} else {
					rts.Add(NcTmpOutMes("ED10 ","",Sp  ));
				}
			}
			// Apart from the early return when no figure exists, ED11 at Sp ends every list,
			// including open chains that get no ED10.
			rts.Add(NcTmpOutMes("ED11 ","",Sp  ));
			return rts;
		}

		//////////////////////////////
		public ArrayList NcTmpOut3D(ClsVectorFig VecTmp)
		{
			ClsVectorFig	vtmp	= new ClsVectorFig();
			ArrayList		rts		= new ArrayList();
			ArrayList		oneFig	= new ArrayList();
			ClsXYZ			spp		= new ClsXYZ();
			ClsXYZ			wpp		= new ClsXYZ();
	
			if( VecTmp.Count == 0 )
				return null;
	
			ClsLine		wline	= (ClsLine)VecTmp[0];
			wpp					= wline.Sp;
			spp.Set(Org);
			// Example: Org (10,20,0) and a first line starting at (5,5,30) give ST10 at
			// (10,20,30), then ST11 at (5,5,30).
			spp.z				= wpp.z;

			rts.Add(NcTmpOutMes("Org ","",Org) );

			rts.Add(NcTmpOutMes("ST10","",spp) );
			rts.Add(NcTmpOutMes("ST11","",wpp) );

			ClsXYZ	pmdl				= new ClsXYZ();
			pmdl.Set(wpp);

			// VecTmp is only read here; pmdl follows the first point of each figure's last record,
			// as in the chaining loops.
			foreach( Object obj in VecTmp ) {
				oneFig				= strListNcOutTmp( obj , pmdl ,vtmp);
				ClsFig.ListAdd( rts , oneFig );
				String	wk			= (String)oneFig[oneFig.Count-1];
				pmdl.Load( 0 , wk );
			}

			rts.Add(NcTmpOutMes("ED10 ","",Org) );
			rts.Add(NcTmpOutMes("ED11 ","",Org) );

			return rts;
		}

		//////////////////////////////
		private int ChkSpEp( object obj )
		{
			int	rts		= 0;
			if( obj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsArc	warc = (ClsArc)obj;
				if( warc.Sp.Distance2D( warc.Ep) < ClsCrossPoint.EPSS ) {
					rts		= 1;
				}
			}
			return rts;
		}

		///////////////////////////////
		public ArrayList NcTmpOut(ClsXYZ pS,ClsXYZ pO,ClsXYZ pD,
									ClsVectorFig VecFig )
		{
			ArrayList		rts		= new ArrayList();
			ArrayList		oneFig	= new ArrayList();
			ClsVectorFig	VecTmp	= new ClsVectorFig();
			ClsVectorFig	VecNcp	= new ClsVectorFig();
			VecTmp					= VecFig.GetNcDataFigList();
			VecNcp					= VecFig.GetNcPointList();
	
			rts.Add(NcTmpOutMes("Org ","",Org) );
			rts.Add(NcTmpOutMes("ST10","",pS ) );

			// The nearest figure to pO becomes the start, and its index is used directly, so
			// VecFig must yield at least one figure.
			int		no					= VecTmp.getNearFig(pO);
			object	oS					= new object();
			oS							= VecTmp[no];

			if (NcDef.ApproachFig == 0) {
				rts.Add(NcTmpOutMes("ST11","",pO  ));
			} else {

				ClsArc	wa = new ClsArc();

				if( oS.GetType().ToString() == ClsFigType.strClsLine ) {
					ClsLine wline = new ClsLine(pO,pD);
					wa = wline.GetStartArc(pS,NcDef.Offset,NcDef.ApproachR);
				}
				else if( oS.GetType().ToString() == ClsFigType.strClsArc ) {
					ClsArc	warc = new ClsArc();
					warc.Set( (ClsArc)oS );
					int	wtp = warc.searchEdge(pD,ClsCrossPoint.EPSS);
					if( wtp == 1 ) {
						warc.Set(warc.Cp,warc.rr,pD,pO);
					}
					else if( wtp == 2 ) {
						warc.Set(warc.Cp,warc.rr,pO,pD);
					}
					wa = warc.GetStartArc(pS,pO,NcDef.Offset,NcDef.ApproachR);
				}

				// ST11 goes to wa.Ep when pO is at the arc's start (code 1) and to wa.Sp
				// otherwise.
				int	tmp1 = wa.searchEdge(pO,ClsCrossPoint.EPSS);
				ClsXYZ	pwk	= new ClsXYZ();
	
				if( tmp1	== 1) {
					pwk = wa.Ep;
				}
				else {
					pwk = wa.Sp;
				}
				rts.Add(NcTmpOutMes("ST11","",pwk) );
 
				String	wk	= NcTmpOutSub(wa,pwk);
				rts.Add( wk );
				pwk.Load( 0 , wk );
			}


			object	wobj	= ClsFig.GetStartObj(oS,pO,pD,NcDef.Offset);
			oneFig			= strListNcOutTmp( wobj , pO,VecNcp );
			ClsFig.ListAdd( rts , oneFig );
			// The start figure is removed only after it has been emitted, so chaining from pD
			// cannot pick it up again until the closing check below.
			VecTmp.RemoveAt(no);

			ClsXYZ	mdlp				= new ClsXYZ();
			mdlp.Set(pD);
			no			= 0;
			while( no != -1 ) {
				no = VecTmp.getSearchEdgeFig(mdlp);
				if( no != -1 ) {
					wobj				= new object();
					wobj				= (VecTmp[no]);
					VecTmp.RemoveAt(no);
					ClsFig	fig				= new ClsFig();
					oneFig					= strListNcOutTmp( wobj , mdlp,VecNcp );
					ClsFig.ListAdd( rts , oneFig );
					String	wk				= (String)oneFig[oneFig.Count-1];
					mdlp.Load( 0 , wk );
				}
			}

			ClsFig	chkFig = new ClsFig();
			int	rts1 = ClsFig.chkEdge(oS,mdlp);
			// When the chain returns to the start figure, the copy keeps the end the chain reached
			// and has its other end moved to pO. GetEndObj then shapes it from mdlp to pO.
			if( rts1 > 0 ) {
				object	MMobj = new object();
				if( oS.GetType().ToString() == ClsFigType.strClsLine ) {
					ClsLine	line	= new ClsLine();
					line.Set( (ClsLine)oS );
					if( rts1 == 1 ) {
						line.Ep = pO;
					}
					if( rts1 == 2 ) {
						line.Sp = pO;
					}
					MMobj = line;
				}
				if( oS.GetType().ToString() == ClsFigType.strClsArc ) {
					ClsArc	arc	= new ClsArc();
					arc.Set( (ClsArc)oS );
					if( rts1 == 1 ) {
						arc.Ep = pO;
					}
					if( rts1 == 2 ) {
						arc.Sp = pO;
					}
					MMobj = arc;
				}
				MMobj = ClsFig.GetEndObj(MMobj,mdlp,pO,NcDef.Offset);
				oneFig					= strListNcOutTmp( MMobj , mdlp,VecNcp );
				ClsFig.ListAdd( rts , oneFig );

				if (NcDef.ApproachFig == 0) {
					rts.Add(NcTmpOutMes("ED10 ","",pS  ));
				} else {
					ClsArc	warc	= new ClsArc();

					if( oS.GetType().ToString() == ClsFigType.strClsLine ) {
						ClsLine	wline = new ClsLine(pO,mdlp);
						warc = wline.GetEndArc(pS,NcDef.Offset,NcDef.ApproachR);
					}
					else if( oS.GetType().ToString() == ClsFigType.strClsArc ) {
						ClsArc	work = new ClsArc();
						work.Set((ClsArc)oS);
						int	work2 = work.searchEdge(mdlp,ClsCrossPoint.EPSS);
						if( work2 == 1) {
							work.Set(work.Cp,work.rr,mdlp,pO);
						}
						else if( work2 == 2 ) {
							work.Set(work.Cp,work.rr,pO,mdlp);
						}
						warc = work.GetEndArc(pS,pO,NcDef.Offset,NcDef.ApproachR);
					}

					int	tmp1 = warc.searchEdge(pO,ClsCrossPoint.EPSS);
					ClsXYZ	pwk = new ClsXYZ();
	
					if( tmp1 ==  1) {
						pwk = warc.Sp;
					}
					else {
						pwk = warc.Ep;
					}
					string	wk = NcTmpOutSub(warc,pwk);
					rts.Add( wk );
					pwk.Load( 0 , wk );
					rts.Add(NcTmpOutMes("ED10 ","",pS  ));
				}
			}
			// Ends at Org.
			rts.Add(NcTmpOutMes("ED11 ","",Org) );

			return rts;
		}
		/////////////////////
		public ArrayList NcTmpRptOut(int sw,ClsVectorFig VecTmp,ClsVectorFig VecNcp)
		{
			ArrayList	rts		= new ArrayList();
			ArrayList	oneFig	= new ArrayList();
			ClsNcDef	ndef	= new ClsNcDef();
			new ClsFig();
			ndef.Set(NcDef);
			if( sw == 1 ) {
				ndef.Nokosi	= 0;
				ndef.Modori	= 0;
			}
			// Needs a figure near Op, since the index is used directly.
			int			no		= VecTmp.getNearFig(Op);
			object		oS		= new object();
			oS					= VecTmp[no];

			rts.Add( NcTmpOutMes("ST10","",Sp) );
			rts.Add( NcTmpOutMes("ST11","",Op) );

			object		ptr		= ClsFig.GetStartObj(oS,Op,Dp,NcDef.Offset);

			// A full-circle start is cut in one piece: GetNokosiArc shortens it by NcDef.Nokosi,
			// it is emitted from Op, and the exit leaves from its other end. The method returns
			// here without removing anything from VecTmp.
			if( oS.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsArc		arc = new ClsArc();
				arc.Set( (ClsArc)oS );
				if( arc.IsCircle() == true ) {
					arc			= arc.GetNokosiArc(Op,Dp,Sp,NcDef.Nokosi);
					ClsXYZ	p	= new ClsXYZ();
					p			= arc.GetOtherPoint(Op);
					object	dtr	= new object();
					dtr			= arc;
					oneFig		= strListNcOutTmp( dtr		,Op		,VecNcp);
					ClsFig.ListAdd( rts , oneFig );
					// ED10 is the tab end p shifted along Sp−Op, passed through normal() and
					// scaled by ndef.Modori. When NcDef.Modori is not positive, ED10 is Sp itself.
					if( NcDef.Modori > 0 ) {
						ClsXYZ	wp	= new ClsXYZ();
						wp.Set( Sp );
						wp.minus( Op );
						wp.normal();
						wp.Multiple( ndef.Modori );
						p.plus(wp);
					}
					else {
						p.Set(Sp);
					}
					rts.Add( NcTmpOutMes("ED10 ","",p) );
					rts.Add( NcTmpOutMes("ED11 ","",Sp) );
					return rts;
				}
			}

			oneFig					= strListNcOutTmp( ptr , Op ,VecNcp);

			ClsFig.ListAdd( rts , oneFig );
			VecTmp.RemoveAt(no);
			ClsXYZ	mdlp	= new ClsXYZ();
			mdlp.Set(Dp);
			object	wobj		= new object();
			no					= 0;
			while( no != -1 ) {
				no = VecTmp.getSearchEdgeFig(mdlp);
				if( no != -1 ) {
					wobj				= (VecTmp[no]);
					VecTmp.RemoveAt(no);
					oneFig				= strListNcOutTmp( wobj , mdlp,VecNcp );
					ClsFig.ListAdd( rts , oneFig );
					String	wk			= (String)oneFig[oneFig.Count-1];
					mdlp.Load( 0 , wk );
				}
			}

			ClsFig	fig	= new ClsFig();
			int		rts1	= ClsFig.chkEdge(oS,mdlp);
			ClsXYZ	pp		= new ClsXYZ();
			// pp starts as a copy of Op, so moving pp below leaves Op unchanged.
			pp				= new ClsXYZ(Op);
			// If the chain never returns to the start figure, pp stays at Op and ED10 goes there
			// with no retract.
			if( rts1 > 0 ) {
				object	MMobj		= new object();

				if( oS.GetType().ToString() == ClsFigType.strClsLine ) {
					ClsLine	line	= new ClsLine();
					line.Set( (ClsLine)oS );
					if( rts1 == 1 ) {
						line.Ep		= Op;
					}
					if( rts1 == 2 ) {
						line.Sp		= Op;
					}

					// GetCrsOnLine looks for the point Nokosi from Op on the line. When it finds
					// one (cf 1), that point replaces the end set to Op, so the closing cut stops
					// short of Op, and pp marks where it stops.
					ClsCrossPoint	crs = line.GetCrsOnLine(Op,ndef.Nokosi);

					if( crs.cf == 1 ) {
						pp = crs.pa;
						if( rts1 == 1 ) {
							line.Ep		= crs.pa;
						}
						if( rts1 == 2 ) {
							line.Sp		= crs.pa;
						}
					}

					MMobj			= line;
				}
				else if( oS.GetType().ToString() == ClsFigType.strClsArc ) {
					ClsArc		Ofs		= new ClsArc();
					Ofs.Set( (ClsArc)oS );
					// For an arc, GetNokosiArc gives the shortened closing arc, and pp is its end
					// away from mdlp.
					Ofs					= Ofs.GetNokosiArc( Op , Dp , Sp ,ndef.Nokosi );
					pp					= Ofs.GetOtherPoint(mdlp);
					MMobj				= Ofs;
				}
				object	tobj			= new object();
				tobj					= ClsFig.GetEndObj(MMobj,mdlp,pp,NcDef.Offset);
				oneFig					= strListNcOutTmp( tobj		,mdlp		,VecNcp);
				ClsFig.ListAdd( rts , oneFig );

				// Same retract as in the circle branch: pp moved along Sp−Op by ndef.Modori, or
				// replaced by Sp when NcDef.Modori is not positive.
				if( NcDef.Modori > 0 ) {
					ClsXYZ	wp	= new ClsXYZ();
					wp.Set( Sp );
					wp.minus( Op );
					wp.normal();
					wp.Multiple( ndef.Modori );
					pp.plus(wp);
				}
				else {
					pp.Set(Sp);
				}
			}
			rts.Add( NcTmpOutMes("ED10 ","",pp) );
			rts.Add( NcTmpOutMes("ED11 ","",Sp) );

			return rts;
		}
		/////////////////////
		public int NcTmpRptReturnOut(String InFileName,String OutFileName)
		{
			ArrayList	DatStrList		= new ArrayList();
			DatStrList					= ClsSystem.GetStringData( InFileName );
			NcDef.OffsetRvs				= 1;

			ArrayList	Re				= new ArrayList();
			Re							= DatStrList;
			ArrayList	Ret				= new ArrayList();
			int	StrCnt				= Re.Count;
			for( int i = StrCnt-1;i>= 0;i-- ) {
				int j		= i-1;
				// The first record has no predecessor, so it takes its own point.
				if( j < 0 ) j = 0;
				String		wk			= (String)Re[i];
				String		wk2			= (String)Re[j];
				String		wk3			= "";
				ClsXYZ	pos					= new ClsXYZ();
				pos.Load( 0 , wk2);
				wk3			= NcReturnConvert(wk,pos);
				Ret.Add( wk3 );
	
				// When the preceding record is a marked point, it is written unchanged right after
				// the converted move that now ends at it, and then skipped. NCP2 is tested before
				// NCP because StartsWith("NCP") matches both.
				if( wk2.StartsWith("NCP2") ) {
					Ret.Add( wk2 );
					i--;
				}
				else if( wk2.StartsWith("NCP") ) {
					Ret.Add( wk2 );
					i--;
				}
				else if( wk2.StartsWith("NCTP") ) {
					Ret.Add( wk2 );
					i--;
				}
			}

			// Reset before writing, so records built later use the normal side.
			NcDef.OffsetRvs				= 0;
			ClsSystem.PutStringData( OutFileName , Ret );


			return 0;
		}
		/////////
		private ArrayList NcpConvert( ArrayList strList)
		{
			ArrayList	rts			= new ArrayList();
			String		wstr		= "";
			String		wPntStr		= "";
			int	strCount		= strList.Count;

			for(int i = 0 ; i < strCount-1; i++ ) {
				wstr		= (String)strList[i];
				wPntStr		= (String)strList[i+1];

				if(wPntStr.StartsWith("NCP2") ) {
					rts.Add( wPntStr );
					i++;
				}
				else if(wPntStr.StartsWith("NCP") ) {
					rts.Add( wPntStr );
					i++;
				}
				else if(wPntStr.StartsWith("NCTP") ) {
					rts.Add( wPntStr );
					i++;
				}
				rts.Add( wstr );
			}

			rts.Add( wPntStr );

			return rts;

		}
		/////////////////////
		public String NcTmpOutMes(String Mes,String MesA,ClsXYZ pp)
		{
			String		str		= "";
			int	OffSet = NcDef.Offset;

			if( NcDef.OffsetRvs > 0 ) {
				OffSet++;
				if( OffSet > 2 ) {
					OffSet = 1;
				}
			}

			str				= Mes + "," + pp.toString() 
				+ "," + MesA + ","
				+ OffSet.ToString();

			return str;
		}

		/////////////////////
		public String NcTmpOutSub(object Obj,ClsXYZ pp)
		{
			ClsXYZ	mSp		= new ClsXYZ();
			String		str		= "";

			if( Obj.GetType().ToString() == ClsFigType.strClsLine ) {
				ClsLine	line	= new ClsLine();
				line			= (ClsLine)Obj;

				int	tp			= line.searchEdge(pp,ClsCrossPoint.EPSS);

				if( tp == 1 ) {
					mSp			= line.Ep;
				}

				if( tp == 2 ) {
					mSp			= line.Sp;
				}

				str						= "G01, " + mSp.toString();
				str						= str + "," + line.Ch.ToString("0.000000");
				str						= str + "," + line.Th.ToString("0.000000");
			}

			if( Obj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsArc	arc	= new ClsArc();

				arc		= (ClsArc)Obj;
				int	wtp	= arc.searchEdge(pp,ClsCrossPoint.EPSS);

				// A full circle has both ends at one point, so the end test cannot give the
				// direction. It is taken from whether this.Sp lies inside the circle and from the
				// Offset side: inside gives G02 and outside gives G03, each reversed when Offset
				// is 1. NcFinalCutOut calls this on a copy with the offset swapped to get the
				// other direction.
				if( arc.IsCircle() == true ) {
					if( arc.InCircle(Sp) == 1 ) {
						wtp = 2;
						if( NcDef.Offset == 1 ) wtp = 1;
					}
					else {
						wtp = 1;
						if( NcDef.Offset == 1 ) wtp = 2;
					}
				}

				// For other arcs, starting at Sp (code 1) is written G03 and starting at Ep (code
				// 2) is written G02.
				if( wtp == 1 ) {
					mSp			= arc.Ep;
					str			= "G03, ";
				}

				if( wtp == 2 ) {
					mSp			= arc.Sp;
					str			= "G02, ";
				}

				str						= str + mSp.toString() + ",";
				str						= str + arc.Cp.toString() + ",";
				str						= str + arc.rr.ToString("0.000000") + ",";
				str						= str + arc.Ch.ToString("0.000000") + ",";
				str						= str + arc.Th.ToString("0.000000");
			}

			return str;
		}
		/////////////
		public String StrNcOutTmp2(object Obj,ClsXYZ pp)
		{
			int	tp	= ClsFig.chkEdge(Obj,pp);
			String	str = "";
	
			if( Obj.GetType().ToString() == ClsFigType.strClsLine ) {
				ClsLine		wline = (ClsLine)Obj;
				str = "G01, "+pp.toString() + ",";
				str = str + wline.Ch + "," + wline.Th;
			}
	
			if( Obj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsArc	arc   = new ClsArc();
				arc			= (ClsArc)Obj;

				if( tp == 1 ) 
					str = "G02, ";
				if( tp == 2 ) 
					str = "G03, ";

				str = str+pp.toString()+",";
				str = str+arc.Cp.toString()+",";
				str = str+arc.rr + ",";
				str = str + arc.Ch.ToString() + "," + arc.Th.ToString();
			}
			return str;
		}
		///////////
		private ClsVectorFig GetNcPointOnLineList(
									object obj,ClsVectorFig VecNcp)
		{
			ClsVectorFig	vec		= new ClsVectorFig();
			int		PntNo			= VecNcp.Count;
			int		no				= 0;

			if( obj.GetType().ToString() == ClsFigType.strClsLine ) {
				ClsLine		wline	= (ClsLine)obj;
				no					= PntNo-1;
				for(  ; no >= 0; no-- ) {
					ClsPoint	wpnt	= (ClsPoint)VecNcp[no];
					if( wline.chkOnline(wpnt.Sp) > 0 ) {
						vec.Add( wpnt );
						VecNcp.RemoveAt(no);
					}
				}
			}
			else if( obj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsPoint	wpnt	= new ClsPoint();
				ClsArc	warc		= (ClsArc)obj;
				no					= PntNo-1;
				for(  ; no >= 0; no-- ) {
					wpnt		= (ClsPoint)VecNcp[no];
					if( warc.chkOnline(wpnt.Sp) > 0 ) {
						vec.Add( wpnt );
						VecNcp.RemoveAt(no);
					}
				}
			}
			return vec;
		}
		///////////////////
		public ArrayList strListNcOutTmp(object obj,ClsXYZ pp
										,ClsVectorFig vecNcp)
		{
			ClsVectorFig	vecncp		= GetNcPointOnLineList(obj,vecNcp);

			ArrayList		rts			= new ArrayList();
			String				str			= "";
			int		tp					= ClsFig.chkEdge(obj,pp);

			int	nvec				= vecncp.Count;
			int	i					= 0;

			if( obj.GetType().ToString() == ClsFigType.strClsLine ) {
				ClsLine		line		= (ClsLine)obj;
				// The points are reordered by SortPoint relative to pp before the walk.
				vecncp					= line.SortPoint( pp , vecncp );
				int	wtp					= line.searchEdge(pp,ClsCrossPoint.EPSS);
				ClsXYZ		cp			= new ClsXYZ();
				ClsXYZ		ep			= new ClsXYZ();
				// cp is the current position and ep is the end to finish at. pp at Sp (code 1)
				// walks toward Ep, and pp at Ep (code 2) walks toward Sp.
				if( wtp == 1 ) {
					cp		= line.Sp;
					ep		= line.Ep;
				}
				else if( wtp == 2 ) {
					cp		= line.Ep;
					ep		= line.Sp;
				}
				ClsLine		work		= new ClsLine();
				work.Set( line );

				nvec					= vecncp.Count;
				for(i = 0; i < nvec ; ++i ) {
					ClsPoint	mdlpnt	= (ClsPoint)vecncp[i];
					// Marked point types used here: NCPoint is NCP, NCPoint2 is NCP2, NCTaper is NCTP,
					// NCMicroJoint is a joint tagged ME1x/MS1x, and NCRepeat is a joint tagged
					// ME2x/MS2x. A point that coincides with the current position writes nothing, so
					// no zero-length move is produced.
					if( mdlpnt.tp == ClsPoint.NCPoint ) {
						work.Set(cp,mdlpnt.Sp);
						if( cp.Distance2D( mdlpnt.Sp ) > 0 ) {
							str		= this.NcTmpOutSub(work,cp);
							rts.Add( str );
							str		= NcTmpOutMes("NCP",mdlpnt.NcStr,mdlpnt.Sp);
							rts.Add( str );
							cp		= mdlpnt.Sp;
						}
					}
					else if( mdlpnt.tp == ClsPoint.NCPoint2 ) {
						work.Set(cp,mdlpnt.Sp);
						if( cp.Distance2D( mdlpnt.Sp ) > 0 ) {
							str		= this.NcTmpOutSub(work,cp);
							rts.Add( str );
							str		= NcTmpOutMes("NCP2",mdlpnt.NcStr,mdlpnt.Sp);
							rts.Add( str );
							cp		= mdlpnt.Sp;
						}
					}
					else if( mdlpnt.tp == ClsPoint.NCTaper ) {
						work.Set(cp,mdlpnt.Sp);
						if( cp.Distance2D( mdlpnt.Sp ) > 0 ) {
							str		= this.NcTmpOutSub(work,cp);
							rts.Add( str );
							str		= NcTmpOutMes("NCTP",mdlpnt.NcStr,mdlpnt.Sp);
							rts.Add( str );
							cp		= mdlpnt.Sp;
						}
					}
					else if( mdlpnt.tp == ClsPoint.NCMicroJoint ) {
						// GetMicroJointPoint gets half of Nokosi, and its points pa and pb bound
						// the joint. The cut runs cp→pa. The ME and MS points are pa and pb
						// shifted by Modori along the move angle, turned +π/2 for Offset 1 and
						// −π/2 otherwise. ME11 and MS10 are written only for a positive joint
						// length. MS11 is pb itself, and cp then jumps to pb, so pa–pb is not cut
						// here.
						work.Set(cp,mdlpnt.Sp);
						ClsCrossPoint	wpnt = work.GetMicroJointPoint(
												mdlpnt.Sp,mdlpnt.Nokosi*0.5);

						ClsLine			jl = new ClsLine(cp,wpnt.pa);
						double			jtn = cp.aTan3( wpnt.pa );
						if( NcDef.Offset == 1 ) {
							jtn = jtn + Math.PI / 2;
						}
						else {
							jtn = jtn - Math.PI / 2;
						}

						ClsCrossPoint	chkpnt = new ClsCrossPoint();
						chkpnt.pa = wpnt.pa.polarToRect(mdlpnt.Modori,jtn);
						chkpnt.pb = wpnt.pb.polarToRect(mdlpnt.Modori,jtn);

						str = this.NcTmpOutSub(jl , cp );
						rts.Add( str );

						str			= NcTmpOutMes("ME10","",chkpnt.pa);
						rts.Add( str );

						if( mdlpnt.Nokosi>0 ) {
							str			= NcTmpOutMes("ME11","",chkpnt.pa);
							rts.Add( str );
							str			= NcTmpOutMes("MS10","",chkpnt.pb);
							rts.Add( str );
						}
						str			= NcTmpOutMes("MS11","",wpnt.pb);
						rts.Add( str );
						cp		= wpnt.pb;
					}
					else if( mdlpnt.tp == ClsPoint.NCRepeat ) {
						work.Set(cp,mdlpnt.Sp);
						ClsCrossPoint	wpnt = work.GetMicroJointPoint(
												mdlpnt.Sp,mdlpnt.Nokosi*0.5);

						ClsLine			jl = new ClsLine(cp,wpnt.pa);
						double			jtn = cp.aTan3( wpnt.pa );

						if( NcDef.Offset == 1 ) {
							jtn = jtn + Math.PI /2 ;
						}
						else {
							jtn = jtn - Math.PI /2;
						}
	
						ClsCrossPoint	chkpnt = new ClsCrossPoint();
						chkpnt.pa = wpnt.pa.polarToRect(mdlpnt.Modori,jtn);
						chkpnt.pb = wpnt.pb.polarToRect(mdlpnt.Modori,jtn);

						str = this.NcTmpOutSub(jl , cp );
						rts.Add( str );
	
						str			= NcTmpOutMes("ME20","",chkpnt.pa);
						rts.Add( str );
						
						if( mdlpnt.Nokosi>0 ) {
							str			= NcTmpOutMes("ME21","",chkpnt.pa);
							rts.Add( str );
							str			= NcTmpOutMes("MS20","",chkpnt.pb);
							rts.Add( str );
						}
						str			= NcTmpOutMes("MS21","",wpnt.pb);
						rts.Add( str );
						cp		= wpnt.pb;
					}
				}
				// With no marked points on the line, this single record is the whole figure.
				work.Set(cp,ep);
				str = this.NcTmpOutSub(work , cp );
				rts.Add( str );
			}
			else if( obj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsPoint	mdlpnt	= new ClsPoint();
				ClsArc		arc		= (ClsArc)obj;
				vecncp				= arc.SortPoint( pp , vecncp );
				nvec					= vecncp.Count;
				int	wtp					= arc.searchEdge(pp,ClsCrossPoint.EPSS);
				// work is a copy whose ends move as points are passed. pp at Sp walks the sorted
				// points forward, advancing work.Sp; pp at Ep walks them backward, advancing
				// work.Ep; each record runs from the end that is current.
				ClsArc		work		= new ClsArc(arc);

				if( wtp == 1 ) {
					for(i = 0; i < nvec ; ++i ) {
						mdlpnt	= (ClsPoint)vecncp[i];

						if( mdlpnt.tp == ClsPoint.NCPoint ) {
							if( work.Sp.Distance2D( mdlpnt.Sp ) > 0 ) {
								work.Ep = mdlpnt.Sp;
								str		= this.NcTmpOutSub(work,work.Sp);
								rts.Add( str );
								str		= NcTmpOutMes("NCP",mdlpnt.NcStr,mdlpnt.Sp);
								rts.Add( str );
								work.Sp	= mdlpnt.Sp;
							}
						}

						if( mdlpnt.tp == ClsPoint.NCPoint2 ) {
							if( work.Sp.Distance2D( mdlpnt.Sp ) > 0 ) {
								work.Ep = mdlpnt.Sp;
								str		= this.NcTmpOutSub(work,work.Sp);
								rts.Add( str );
								str		= NcTmpOutMes("NCP2",mdlpnt.NcStr,mdlpnt.Sp);
								rts.Add( str );
								work.Sp	= mdlpnt.Sp;
							}
						}

						if( mdlpnt.tp == ClsPoint.NCTaper ) {
							if( work.Sp.Distance2D( mdlpnt.Sp ) > 0 ) {
								work.Ep = mdlpnt.Sp;
								str		= this.NcTmpOutSub(work,work.Sp);
								rts.Add( str );
								str		= NcTmpOutMes("NCTP",mdlpnt.NcStr,mdlpnt.Sp);
								rts.Add( str );
								work.Sp	= mdlpnt.Sp;
							}
						}

						// A repeat joint is cut as a micro joint, tagged ME2x/MS2x instead of ME1x/MS1x.
						if( mdlpnt.tp == ClsPoint.NCMicroJoint || mdlpnt.tp == ClsPoint.NCRepeat ) {
							String	jt = ( mdlpnt.tp == ClsPoint.NCRepeat ) ? "2" : "1";
							if( work.Sp.Distance2D( mdlpnt.Sp ) > 0 ) {
								work.Ep = mdlpnt.Sp;
								ClsCrossPoint	wpnt = work.GetMicroJointPoint(
											mdlpnt.Sp,mdlpnt.Nokosi*0.5);
								// The radial angle from the centre through the joint point, turned
								// by π when Offset is 1, sets the direction in which the ME/MS
								// points are shifted by Modori.
								double			jtn = work.Cp.aTan3( mdlpnt.Sp );
								if( NcDef.Offset == 1 ) {
									jtn = jtn + Math.PI ;
								}
								ClsCrossPoint	chkpnt = new ClsCrossPoint();
								chkpnt.pa = wpnt.pa.polarToRect(mdlpnt.Modori,jtn);
								chkpnt.pb = wpnt.pb.polarToRect(mdlpnt.Modori,jtn);
								work.Ep = wpnt.pa;
								str		= this.NcTmpOutSub(work,work.Sp);
								rts.Add( str );
								str		= NcTmpOutMes("ME"+jt+"0","",chkpnt.pa);
								rts.Add( str );
								if( mdlpnt.Nokosi>0 ) {
									str		= NcTmpOutMes("ME"+jt+"1","",chkpnt.pa);
									rts.Add( str );
									str		= NcTmpOutMes("MS"+jt+"0","",chkpnt.pb);
									rts.Add( str );
								}
								str		= NcTmpOutMes("MS"+jt+"1","",wpnt.pb);
								rts.Add( str );
								work.Sp	= wpnt.pb;
							}
						}
					}
					// The last record finishes at the original Ep.
					work.Ep = arc.Ep;
					str		= this.NcTmpOutSub(work,work.Sp);
					rts.Add( str );
				}
				else if( wtp == 2 ) {

					// Walking from Ep, records run from work.Ep, and each point cut to becomes the
					// new work.Ep.
					for(i = nvec-1; i >= 0 ; --i ) {
						mdlpnt	= (ClsPoint)vecncp[i];

						if( mdlpnt.tp == ClsPoint.NCPoint ) {
							work.Sp = mdlpnt.Sp;
							if( work.Ep.Distance2D( mdlpnt.Sp ) > 0 ) {
								str		= this.NcTmpOutSub(work,work.Ep);
								rts.Add( str );
								str		= NcTmpOutMes("NCP",mdlpnt.NcStr,mdlpnt.Sp);
								rts.Add( str );
								work.Ep	= mdlpnt.Sp;
							}
						}

						if( mdlpnt.tp == ClsPoint.NCPoint2 ) {
							work.Sp = mdlpnt.Sp;
							if( work.Ep.Distance2D( mdlpnt.Sp ) > 0 ) {
								str		= this.NcTmpOutSub(work,work.Ep);
								rts.Add( str );
								str		= NcTmpOutMes("NCP2",mdlpnt.NcStr,mdlpnt.Sp);
								rts.Add( str );
								work.Ep	= mdlpnt.Sp;
							}
						}

						if( mdlpnt.tp == ClsPoint.NCTaper ) {
							work.Sp = mdlpnt.Sp;
							if( work.Ep.Distance2D( mdlpnt.Sp ) > 0 ) {
								str		= this.NcTmpOutSub(work,work.Ep);
								rts.Add( str );
								str		= NcTmpOutMes("NCTP",mdlpnt.NcStr,mdlpnt.Sp);
								rts.Add( str );
								work.Ep	= mdlpnt.Sp;
							}
						}

						if( mdlpnt.tp == ClsPoint.NCMicroJoint ) {
							if( work.Ep.Distance2D( mdlpnt.Sp ) > 0 ) {
								work.Sp = mdlpnt.Sp;
								ClsCrossPoint	wpnt = work.GetMicroJointPoint(
											mdlpnt.Sp,mdlpnt.Nokosi*0.5);
								double			jtn = work.Cp.aTan3( mdlpnt.Sp );
								// Walking backwards inverts the side test: the radial angle is
								// turned by π when Offset is 2.
								if( NcDef.Offset == 2 ) {
									jtn = jtn + Math.PI ;
								}
								ClsCrossPoint	chkpnt = new ClsCrossPoint();
								chkpnt.pa = wpnt.pa.polarToRect(mdlpnt.Modori,jtn);
								chkpnt.pb = wpnt.pb.polarToRect(mdlpnt.Modori,jtn);
								work.Sp = wpnt.pa;
								str		= this.NcTmpOutSub(work,work.Ep);
								rts.Add( str );
								str		= NcTmpOutMes("ME10","",chkpnt.pa);
								rts.Add( str );
								if( mdlpnt.Nokosi>0 ) {
									str		= NcTmpOutMes("ME11","",chkpnt.pa);
									rts.Add( str );
									str		= NcTmpOutMes("MS10","",chkpnt.pb);
									rts.Add( str );
								}
								str		= NcTmpOutMes("MS11","",wpnt.pb);
								rts.Add( str );
								work.Ep	= wpnt.pb;
							}
						}

						if( mdlpnt.tp == ClsPoint.NCRepeat ) {
							if( work.Ep.Distance2D( mdlpnt.Sp ) > 0 ) {
								work.Sp = mdlpnt.Sp;
								ClsCrossPoint	wpnt = work.GetMicroJointPoint(
											mdlpnt.Sp,mdlpnt.Nokosi*0.5);
								double			jtn = work.Cp.aTan3( mdlpnt.Sp );
								if( NcDef.Offset == 2 ) {
									jtn = jtn + Math.PI ;
								}
								ClsCrossPoint	chkpnt = new ClsCrossPoint();
								chkpnt.pa = wpnt.pa.polarToRect(mdlpnt.Modori,jtn);
								chkpnt.pb = wpnt.pb.polarToRect(mdlpnt.Modori,jtn);
								work.Sp = wpnt.pa;
								str		= this.NcTmpOutSub(work,work.Ep);
								rts.Add( str );
								str		= NcTmpOutMes("ME20","",chkpnt.pa);
								rts.Add( str );
								if( mdlpnt.Nokosi>0 ) {
									str		= NcTmpOutMes("ME21","",chkpnt.pa);
									rts.Add( str );
									str		= NcTmpOutMes("MS20","",chkpnt.pb);
									rts.Add( str );
								}

								str		= NcTmpOutMes("MS21","",wpnt.pb);
								rts.Add( str );

								work.Ep	= wpnt.pb;
							}
						}
					}
					// The last record runs from work.Ep back to the original Sp.
					work.Sp = arc.Sp;
					str		= this.NcTmpOutSub(work,work.Ep);
					rts.Add( str );
				}
			}
			return rts;
		}
		/////////////////////
		public ClsXYZ GetOvCutPoint(
					object Obj,ClsXYZ pp,ClsXYZ op,double ll)
		{
			ClsXYZ	rts		= new ClsXYZ();
			rts				= op;

			double	rll		= Math.Abs(ll);

			int	tp			= ClsFig.chkEdge( Obj , pp );

			if( Obj.GetType().ToString() == ClsFigType.strClsLine ) {
				ClsLine		line	= (ClsLine)Obj;

				ClsXYZ		wPos	= op.GetVector( pp );

				rts.Set( op );
				rts = rts.Vector( wPos , ll );
			}

			else if( Obj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsArc		arc	= (ClsArc)Obj;

				int		near	= arc.whichNearEdgeAng(pp);

				if( near == 0 ) {
					arc			= arc.GetHalfArc( op );
				}

				ClsArc	ttArc	= new ClsArc();
				ttArc.Set( op , rll );

				ClsCrossPoint	pCrs	= new ClsCrossPoint();

				pCrs			= arc.crsrr( ttArc );

				if( pCrs.cf > 0 ) {
					if( pCrs.cf <= 1 ) {
						// rts changes only when two distinct intersections exist. With one (cf 1),
						// pb is set to pa, the distance test fails and op is returned; of two, the
						// one whose distance from op is smaller is taken.
						pCrs.pb = pCrs.pa;
					}
					if( pCrs.pa.Distance3D(pCrs.pb) > 0 ) {

						double		dd1		= op.Distance2D( pCrs.pa ) - rll;
						double		dd2		= op.Distance2D( pCrs.pb ) - rll;

						rts = pCrs.pb;
						if( dd1 < dd2 ) {
							rts = pCrs.pa;
						}
						
					}
				}
			}
			return rts;
		}
		/////////////////
		public ClsNcData Load(String str)
		{
			ArrayList	rts = new ArrayList();
			rts		= ClsValue.GetCtComma( str );

			int	NoOfData = rts.Count ;
			if( NoOfData < 26 ) {
				ClsSystem.Out(" Data Error ClsNcData Data Count =" + NoOfData );
			}
			int	l		= str.Length;
	
			Em.Load(str);
			Org.Load( 0,str );
			Sp.Load( 1 , str );
			Op.Load( 2 , str );
			Dp.Load( 3 , str );
			Op2.Load( 4 , str );
			Dp2.Load( 5 , str );
			// GetCtComma gives comma positions, so OvCut is the text between the fifth and sixth
			// commas, right after Em's fields in toString.
			NcDef.OvCut = ClsValue.StrToDouble( str.Substring( (int)rts[4]+1 , (int)rts[5] - (int)rts[4] -1 ) );
			NcDef.GetData( str );

			return this;
		}
		/////////////////
		public String NcReturnConvert(String str,ClsXYZ pn)
		{
	        String	lrts	= "";
			String	pwk		= "";
			ClsXYZ	pos		= new ClsXYZ();
			ClsXYZ	cp		= new ClsXYZ();
			double	wR		= 0;
            double  x		= 0;
            double  y		= 0;

			pos.Load(0,str);

			if(str.StartsWith( "ED11" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ST10",pwk,pn);
			}
			else if(str.StartsWith( "ED10" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ST11",pwk,pn);
			}
			else if(str.StartsWith( "ST11" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ED10",pwk,pn);
			}
			else if(str.StartsWith( "ST10" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ED11",pwk,pn);
			}
			else if(str.StartsWith( "ME10" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("MS11",pwk,pn);
			}
			else if(str.StartsWith( "ME11" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("MS10",pwk,pn);
			}
			else if(str.StartsWith( "MS10" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ME11",pwk,pos);
			}
			else if(str.StartsWith( "MS11" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ME10",pwk,pn);
			}
			else if(str.StartsWith( "ME20" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("MS21",pwk,pn);
			}
			else if(str.StartsWith( "ME21" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("MS20",pwk,pn);
			}
			else if(str.StartsWith( "MS20" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ME21",pwk,pos);
			}
			else if(str.StartsWith( "MS21" ) ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= NcTmpOutMes("ME20",pwk,pn);
			}
			else if(str.StartsWith("NCP2") ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= str + "," + pwk;
			}
			else if(str.StartsWith("NCP") ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= str + "," + pwk;
			}
			else if(str.StartsWith("NCTP") ) {
				pwk					= ClsValue.GetStrCommaPos(str,4);
				lrts				= str + "," + pwk;
			}
			else if(str.StartsWith("G01" ) ) {
				// A reversed line keeps fields 4 and 5, the two values NcTmpOutSub writes after
				// the end point, and only its target changes to pn.
				x					= ClsValue.GetDoubleCommaPos(str,4);
				y					= ClsValue.GetDoubleCommaPos(str,5);
				pwk					= x.ToString() + "," + y.ToString();
				lrts				= "G01, " + pn.toString() + "," + pwk;
			}
			else if(str.StartsWith("G02")) {
				// An arc keeps its centre (the second point) and radius (field 7) but runs the
				// other way, so G02 becomes G03 and G03 becomes G02.
				cp.Load( 1 , str);
				pwk					= ClsValue.GetStrCommaPos(str,7);
				wR					= ClsValue.StrToDouble(pwk);
				lrts				= "G03, "
										+ pn.toString() + ","
										+ cp.toString() + ","
										+ wR.ToString();
			}
			else if(str.StartsWith("G03")) {
				cp.Load( 1 , str);
				pwk					= ClsValue.GetStrCommaPos(str,7);
				wR					= ClsValue.StrToDouble(pwk);
				lrts				= "G02, "
										+ pn.toString() + ","
										+ cp.toString() + ","
										+ wR.ToString();
			}
			return lrts;
		}
		//////
		public int OffsetChg( int offset )
		{
			offset++;
			if( offset > 2 )
				offset = 1;
			return offset;
		}
		//////
		public ArrayList NcFinalCutOut(object StartObj,ClsVectorFig VecNcp)
		{
			ArrayList	tRets	= new ArrayList();

			NcDef.OffsetRvs		= 1;

			tRets.Add( NcTmpOutMes("ST10","",Sp  ) );
			tRets.Add( NcTmpOutMes("ST11","",Op  ) );

			ClsFig	fig		= new ClsFig();
			int		tp		= ClsFig.chkEdge(StartObj , Dp );

			ClsXYZ	ep		= new ClsXYZ( Op );

			object	ptr		= new object();

			// chkEdge tells which end Dp is at; that end of the copy is set to Op, so the move
			// heads from Op away from Dp, opposite to the forward start. Example: Nokosi 1.5 and
			// OvCut 0.2 ask GetCrsOnLine for the point 1.7 from Op, and when found it becomes the
			// other end and ep.
			if( StartObj.GetType().ToString() == ClsFigType.strClsLine ) {
				ClsLine	line	= new ClsLine();
				line.Set( (ClsLine)StartObj );
				if( tp == 1 ) {
					line.Sp		= Op;
				}
				if( tp == 2 ) {
					line.Ep		= Op;
				}
				ClsCrossPoint	rts = line.GetCrsOnLine(
										Op,NcDef.Nokosi + NcDef.OvCut);
				if( rts.cf == 1 ) {
					ep = rts.pa;
					if( tp == 1 ) {
						line.Ep		= rts.pa;
					}
					if( tp == 2 ) {
						line.Sp		= rts.pa;
					}
				}
				ptr		= line;
			}
			else if( StartObj.GetType().ToString() == ClsFigType.strClsArc ) {
				ClsArc			Ofs		= new ClsArc();
				Ofs.Set( (ClsArc)StartObj );
				// For an arc, GetNokosiArcRet gives the piece of length Nokosi + OvCut, and ep is
				// its end away from Op.
				Ofs						= Ofs.GetNokosiArcRet( Op , Dp ,
								Sp , NcDef.Nokosi + NcDef.OvCut );
				ep						= Ofs.GetOtherPoint(Op);
				ptr						= Ofs;
			}

			object	dptr	= new object();
			dptr				= ptr;

			// The move is written by a temporary ClsNcData with its own NcDef copy whose Offset is
			// swapped. NcTmpOutSub therefore picks the full-circle direction for the other side,
			// while this NcDef keeps its Offset.
			ClsNcData		wNcd				= new ClsNcData();
			wNcd.Set( this );
			wNcd.NcDef			= new ClsNcDef();
			wNcd.NcDef.Set( NcDef );
			int	ofs			= NcDef.Offset;
			ofs++;
			if( ofs > 2 ) {
				ofs = 1;
			}
			wNcd.NcDef.Offset = ofs;

			String	wk = wNcd.NcTmpOutSub( dptr , 
				Op );
			tRets.Add( wk );
			// ep is moved along Sp−Op, passed through normal() and scaled by NcDef.Modori, to give
			// the ED10 point.
			ClsXYZ	mod					= new ClsXYZ( Op );
			ClsXYZ	modsp				= new ClsXYZ();
			modsp.Set(Sp);
			modsp.minus( mod );
			modsp.normal();
			modsp.Multiple( NcDef.Modori );
			ep.plus(modsp);
			tRets.Add( NcTmpOutMes("ED10 ","",ep  ) );
			tRets.Add( NcTmpOutMes("ED11 ","",Sp  ) );

			// Reset so records built afterwards use the normal side again.
			NcDef.OffsetRvs		= 0;
			return tRets;
		}
		/////////////////////
		public ArrayList NcOut2DF(int FileNo,String strDir
									,ClsVectorFig vNcFig,ClsVectorFig vNcPnt )
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList		= new ArrayList();

			String		tmp			= "Tmp" + FileNo.ToString() + ".Tmp";
			String		flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
			flnms.Add( flnm );

			strList					= NcTmpOut( vNcFig , vNcPnt );
			ClsSystem.PutStringData( flnm , strList );

			return flnms;
		}
		////////////////////
		public ArrayList NcOut2DRpt1F(int FileNo,String strDir
								,ClsVectorFig vNcFig,ClsVectorFig vNcPnt )
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList		= new ArrayList();

			for( int i = FileNo ; i < FileNo+3 ; ++i ) {
				String	tmp			= "Tmp" + i.ToString() + ".Tmp";
				String	flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
				flnms.Add( flnm );
			}

			// StartObj defaults to the figure nearest Op; this lookup has to come before
			// NcTmpRptOut removes figures from vNcFig.
			if (StartObj == null) {
				int	wno			= vNcFig.getNearFig( Op );
				StartObj		= vNcFig[wno];
			}

			strList				= NcTmpRptOut( 0 , vNcFig , vNcPnt );
			ClsSystem.PutStringData( (String)flnms[0] , strList );

			NcTmpRptReturnOut( (String)flnms[0] , (String)flnms[1] );

			strList				= NcFinalCutOut(StartObj , vNcPnt );
			ClsSystem.PutStringData( (String)flnms[2] , strList );

			return flnms;
		}
		////////////////////
		public ArrayList NcOut2DRpt2F(int FileNo,String strDir
								,ClsVectorFig vNcFig,ClsVectorFig vNcPnt )
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList		= new ArrayList();

			for( int i = FileNo ; i < FileNo+2 ; ++i ) {
				String	tmp			= "Tmp" + i.ToString() + ".Tmp";
				String	flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
				flnms.Add( flnm );
			}

			if (StartObj == null) {
				int	wno			= vNcFig.getNearFig( Op );
				StartObj		= vNcFig[wno];
			}

			strList				= NcTmpRptOut( 0 , vNcFig , vNcPnt );
			ClsSystem.PutStringData( (String)flnms[0] , strList );
			strList				= NcFinalCutOut(StartObj , vNcPnt );
			ClsSystem.PutStringData( (String)flnms[1] , strList );
			return flnms;
		}
		////////////////////
		public ArrayList NcOutCtRpt(int FileNo,String strDir
								,ClsVectorFig vNcFig,ClsVectorFig vNcPnt )
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList		= new ArrayList();
			if (StartObj == null) {
				int	wno			= vNcFig.getNearFig( Op );
				StartObj		= vNcFig[wno];
			}

			strList					= NcTmpRptOut( 0 , vNcFig , vNcPnt );
			String		tmp			= "TmpMain.Tmp";
			String		flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
			ClsSystem.PutStringData( flnm , strList );

			flnms					= this.DivideMicroJoint(FileNo,strDir,strList);

			// The joint files are numbered from 0 regardless of FileNo, and their names are used
			// only to read them back here.
			ArrayList flnms2		= this.RptJoint(0,strDir,strList);

			ArrayList	retwk		= new ArrayList();
			int	nmax				= flnms2.Count;
			foreach( Object obj in flnms2 ) {
				strList				= this.GetRptCut( (String)obj );
				foreach( String str in strList ) {
					retwk.Add( str );
				}
			}

			if( this.NcDef.Nokosi > 0 ) {
				strList				= NcFinalCutOut(StartObj , vNcPnt );
				foreach( String str in strList ) {
					retwk.Add( str );
				}
			}
			FileNo					+= flnms.Count;
			tmp						= "Tmp" + FileNo.ToString() + ".Tmp";
			flnm					= ClsSystem.MakeDirFlnm( strDir , tmp );
			flnms.Add( flnm );

			ClsSystem.PutStringData( flnm , retwk );

			return flnms;
		}
		////////////////////
		public ArrayList NcOutCtRpt2nd(int FileNo,String strDir
								,ClsVectorFig vNcFig,ClsVectorFig vNcPnt )
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList		= new ArrayList();

			if (StartObj == null) {
				int	wno			= vNcFig.getNearFig( Op );
				StartObj		= vNcFig[wno];
			}
			ClsVectorFig	vPnt	= vNcPnt.RemoveRetPoint();

			strList					= NcTmpRptOut( 0 , vNcFig , vPnt );
			String		tmp			= "TmpMain2.Tmp";
			String		flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
			ClsSystem.PutStringData( flnm , strList );


			return flnms;
		}
		////////////////////
		public ArrayList NcOut2DTaperF(int FileNo,String strDir
								,ClsVectorFig vecFig,int bLay,int aLay)
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList		= new ArrayList();

			for( int i = FileNo ; i < FileNo+2 ; ++i ) {
				String	tmp			= "Tmp" + i.ToString() + ".Tmp";
				String	flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
				flnms.Add( flnm );
			}

			ClsVectorFig	vTmp	= vecFig.GetSrchFigLayer( bLay );

			strList					= NcTmpOut( Sp , Op , Dp , vTmp );
			// The lower count is taken before strList is replaced by the upper list.
			int	mod1				= strList.Count;
			ClsSystem.PutStringData( (String)flnms[0] , strList );


			ClsVectorFig	vTmp2	= vecFig.GetSrchFigLayer( aLay );

			strList					= NcTmpOut( Sp , Op2 , Dp2 , vTmp2 );
			int	mod2				= strList.Count;

			ClsSystem.PutStringData( (String)flnms[1] , strList );

			if( mod1 != mod2 ) {
				String	str		= " 図形データの数が一致しません\n\n";
				str				+= "下=" + mod1 + " 上=" + mod2 + "\n";
				MessageBox.Show( str );
				return null;
			}

			return flnms;
		}
		/////////////////////////
		public ArrayList NcTaperData(int FileNo,String strDir
							,ArrayList strList,double inTor,double otTor )
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList1	= new ArrayList();
			ArrayList	strList2	= new ArrayList();
			ArrayList	strList3	= new ArrayList();
			ArrayList	strList4	= new ArrayList();
			ArrayList	strList5	= new ArrayList();
			ArrayList	strList6	= new ArrayList();

			for( int i = FileNo ; i < FileNo+2 ; ++i ) {
				String	tmp			= "Tmp" + i.ToString() + ".Tmp";
				String	flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
				flnms.Add( flnm );
			}

			strList2					= ClsSystem.GetStringData((String)strList[0]);
			strList1					= ClsSystem.GetStringData((String)strList[1]);


			int	strsiz				= strList1.Count;
			int	sig					= 0;
			int	div					= 0;

			ClsXYZ	wp				= new ClsXYZ();
			ClsXYZ	tp				= new ClsXYZ();
			strList4				= new ArrayList();
			strList5				= new ArrayList();

			// The loop runs over the length of the second file, so the first must have at least as
			// many records. A mismatched pair stops the walk, and whatever was paired before it is
			// written.
			for( int i = 0 ; i < strsiz ; ++i ) {
				String	str				= (String)strList1[i];
				String	str2			= (String)strList2[i];

				// After upper-casing, lowercase tags match too, and the Replace calls below work
				// on the upper-cased text.
				str						= str.ToUpper();
				str2					= str2.ToUpper();

				if( str.StartsWith( "ORG" ) == true ) {
					if( str2.StartsWith( "ORG" ) == false ) {
						break;
					}
					else {
						strList4.Add( str );
						strList5.Add( str2 );
					}
				}
				if( str.StartsWith( "ST10" ) == true ) {
					if( str2.StartsWith( "ST10" ) == false ) {
						break;
					}
					else {
						strList4.Add
							( str.Replace( "ST10","ST90") );
						strList5.Add
							( str2.Replace( "ST10","ST90") );
					}
				}
				if( str.StartsWith( "ST11" ) == true ) {
					if( str2.StartsWith( "ST11" ) == false ) {
						break;
					}
					else {
						strList4.Add
							( str.Replace( "ST11","ST91") );
						strList5.Add
							( str2.Replace( "ST11","ST91") );
					}
				}
				if( str.StartsWith( "ED11" ) == true ) {
					if( str2.StartsWith( "ED11" ) == false ) {
						break;
					}
					else {
						strList4.Add
							( str.Replace( "ED11","ED91") );
						strList5.Add
							( str2.Replace( "ED11","ED91") );
					}
				}
				if( str.StartsWith( "ED10" ) == true ) {
					if( str2.StartsWith( "ED10" ) == false ) {
						break;
					}
					else {
						strList4.Add
							( str.Replace( "ED10","ED90") );
						strList5.Add
							( str2.Replace( "ED10","ED90") );
					}
				}

				// NCP2 is tested before NCP because StartsWith("NCP") also matches NCP2.
				if( str.StartsWith( "NCP2" ) == true ) {
					str = str.Replace("NCP2","G01");
					if( str2.StartsWith( "NCP2" ) == true ) {
						str2 = str2.Replace("NCP2","G01");
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G01") == true ) {
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G02") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG02(div);
						// The count actually returned is used rather than div, so the repeated
						// side always matches the divided one. Example: an arc yielding 5 records
						// has this point's G01 record written 5 times opposite them.
						div = strList3.Count;
						for(int j = 0 ; j < div ; ++j) {
							strList4.Add( str );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G03") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG03(div);
						div = strList3.Count;
						for(int j = 0 ; j < div ; ++j) {
							strList4.Add( str );
							strList5.Add( (String)strList3[j] );
						}
					}
					else {
						break;
					}
				}
				else if( str.StartsWith( "NCP" ) == true ) {
					str = str.Replace("NCP","G01");
					if( str2.StartsWith( "NCP" ) == true ) {
						str2 = str2.Replace("NCP","G01");
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G01") == true ) {
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G02") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG02(div);
						div = strList3.Count;
 						for(int j = 0 ; j < div ; ++j) {
							strList4.Add( str );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G03") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG03(div);
						div = strList3.Count;
 						for(int j = 0 ; j < div ; ++j) {
							strList4.Add( str );
							strList5.Add( (String)strList3[j] );
						}
					}
					else {
						break;
					}
				}
				else if( str.StartsWith( "NCTP" ) == true ) {
					str = str.Replace("NCTP","G01");
					if( str2.StartsWith( "NCP2" ) == true ) {
						str2 = str2.Replace("NCP2","G01");
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith( "NCP" ) == true ) {
						str2 = str2.Replace("NCP","G01");
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith( "NCTP" ) == true ) {
						str2 = str2.Replace("NCTP","G01");
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G01") == true ) {
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G02") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG02(div);
						div = strList3.Count;
						for(int j = 0 ; j < div ; ++j) {
							strList4.Add( str );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G03") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG03(div);
						div = strList3.Count;
						for(int j = 0 ; j < div ; ++j) {
							strList4.Add( str );
							strList5.Add( (String)strList3[j] );
						}
					}
					else {
						break;
					}
				}
				else if( str.StartsWith("G01") == true ) {
					ClsLine	wl = new ClsLine();
					// GetTmpData reads the line from the previous position wp to this record's
					// target, so a G01 facing an arc can be split.
					wl.GetTmpData(wp,str);
					if( str2.StartsWith( "NCP" ) == true ) {
						str2 = str2.Replace("NCP","G01");
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith( "NCTP" ) == true ) {
						str2 = str2.Replace("NCTP","G01");
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G01") == true ) {
						strList4.Add( str );
						strList5.Add( str2 );
					}
					else if( str2.StartsWith("G02") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG02(div);
						sig = strList3.Count;
						// Example: when the arc on the other side yields 4 records,
						// GetTaperDataG01(4) splits this line into 4 pieces to face them.
						strList6 = wl.GetTaperDataG01(sig);
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G03") == true ) {
						ClsArc	wArc = new ClsArc();
						wArc.GetTmpData(tp,str2);
						div = wArc.GetDivNo(inTor,otTor);
						strList3 = wArc.GetTaperDataG03(div);
						sig = strList3.Count;
						strList6 = wl.GetTaperDataG01(sig);
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else {
						break;
					}
				}
				else if( str.StartsWith("G02") == true ) {
					ClsArc	wArc = new ClsArc();
					wArc.GetTmpData(wp,str);
					// sig is this arc's own division count; facing another arc, it is raised to
					// that arc's count if that is larger, so both arcs split into the same number
					// of pieces.
					sig = wArc.GetDivNo(inTor,otTor);
					if( str2.StartsWith( "NCP2" ) == true ) {
						str2 = str2.Replace("NCP2","G01");
						strList6 = wArc.GetTaperDataG02(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( str2 );
						}
					}
					else if( str2.StartsWith( "NCP" ) == true ) {
						str2 = str2.Replace("NCP","G01");
						strList6 = wArc.GetTaperDataG02(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( str2 );
						}
					}
					else if( str2.StartsWith( "NCTP" ) == true ) {
						str2 = str2.Replace("NCTP","G01");
						strList6 = wArc.GetTaperDataG02(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( str2 );
						}
					}
					else if( str2.StartsWith("G01") == true ) {
						strList6 = wArc.GetTaperDataG02(sig);
						sig = strList6.Count;
						ClsLine		wLine = new ClsLine();
						wLine.GetTmpData(tp,str2);
						strList3 = wLine.GetTaperDataG01(sig);
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G02") == true ) {
						ClsArc	wArc2 = new ClsArc();
						wArc2.GetTmpData(tp,str2);
						div = wArc2.GetDivNo(inTor,otTor);
						if( sig < div ) 
							sig = div;
						strList6 = wArc.GetTaperDataG02(sig);
						strList3 = wArc2.GetTaperDataG02(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G03") == true ) {
						ClsArc	wArc2 = new ClsArc();
						wArc2.GetTmpData(tp,str2);
						div = wArc2.GetDivNo(inTor,otTor);
						if( sig < div ) 
							sig = div;
						strList6 = wArc.GetTaperDataG02(sig);
						strList3 = wArc2.GetTaperDataG03(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else {
						break;
					}
				}
				else if( str.StartsWith("G03") == true ) {
					ClsArc	wArc = new ClsArc();
					wArc.GetTmpData(wp,str);
					sig = wArc.GetDivNo(inTor,otTor);
					if( str2.StartsWith( "NCP2" ) == true ) {
						str2 = str2.Replace("NCP2","G01");
						strList6 = wArc.GetTaperDataG03(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( str2 );
						}
					}
					else if( str2.StartsWith( "NCP" ) == true ) {
						str2 = str2.Replace("NCP","G01");
						strList6 = wArc.GetTaperDataG03(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( str2 );
						}
					}
					else if( str2.StartsWith( "NCTP" ) == true ) {
						str2 = str2.Replace("NCTP","G01");
						strList6 = wArc.GetTaperDataG03(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( str2 );
						}
					}
					else if( str2.StartsWith("G01") == true ) {
						strList6 = wArc.GetTaperDataG03(sig);
						sig = strList6.Count;
						ClsLine		wLine = new ClsLine();
						wLine.GetTmpData(tp,str2);
						strList3 = wLine.GetTaperDataG01(sig);
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G02") == true ) {
						ClsArc	wArc2 = new ClsArc();
						wArc2.GetTmpData(tp,str2);
						div = wArc2.GetDivNo(inTor,otTor);
						if( sig < div ) 
							sig = div;
						strList6 = wArc.GetTaperDataG03(sig);
						strList3 = wArc2.GetTaperDataG02(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else if( str2.StartsWith("G03") == true ) {
						ClsArc	wArc2 = new ClsArc();
						wArc2.GetTmpData(tp,str2);
						div = wArc2.GetDivNo(inTor,otTor);
						if( sig < div ) 
							sig = div;
						strList6 = wArc.GetTaperDataG03(sig);
						strList3 = wArc2.GetTaperDataG03(sig);
						sig = strList6.Count;
						for(int j = 0 ; j < sig ; ++j) {
							strList4.Add( (String)strList6[j] );
							strList5.Add( (String)strList3[j] );
						}
					}
					else {
						break;
					}
				}
				// wp and tp hold each side's last position, the start point GetTmpData needs for
				// the next move. Records matching no branch, such as joint tags, add nothing but
				// still update them.
				wp.Load( 0 , str );
				tp.Load(0,str2);
			}

			ClsSystem.PutStringData( (String)flnms[0] , strList5 );
			ClsSystem.PutStringData( (String)flnms[1] , strList4 );
			return flnms;
		}

		////////////////////
		public ArrayList NcOutNoOffset(int FileNo,String strDir
									,ClsVectorFig vNcFig,ClsVectorFig vNcPnt )
		{
			ArrayList	flnms		= new ArrayList();
			ArrayList	strList		= new ArrayList();

			for( int i = FileNo ; i < FileNo+1 ; ++i ) {
				String	tmp			= "Tmp" + i.ToString() + ".Tmp";
				String	flnm		= ClsSystem.MakeDirFlnm( strDir , tmp );
				flnms.Add( flnm );
			}
			ClsXYZ	ps				= new ClsXYZ();

			strList					= NcTmpNoOffset( vNcFig , vNcPnt , ps );
			ClsSystem.PutStringData( (String)flnms[0] , strList );

			return flnms;
		}
	/////////////////////
		public ArrayList NcTmpNoOffset(ClsVectorFig vecFig,
							ClsVectorFig VecNcp,ClsXYZ ps)
		{
			ArrayList		rts		= new ArrayList();
			ArrayList		oneFig	= new ArrayList();
			ClsVectorFig	VecTmp	= new ClsVectorFig();
			// Removals happen on this separate ClsVectorFig, so vecFig's own list keeps its
			// entries; VecNcp is still consumed.
			VecTmp.AddList( vecFig );
	
			ClsXYZ			pos			= new ClsXYZ();

			pos					= ps;
			int	strSw		= 0;

			while( VecTmp.Count > 0 ) {

				if( strSw > 0 ) {
					rts.Add( NcTmpOutMes("ED10 ","",pos  ) );
					rts.Add( NcTmpOutMes("ED11 ","",pos  ) );
				}
				strSw++;
				rts.Add( NcTmpOutMes("ST10","",pos) );
				int	no		= VecTmp.getNearFigEdge( pos );
				ClsXYZ	wp	= new ClsXYZ();
				wp			= VecTmp.GetNextEdgePoint( pos , no );

				object	wobj		= new object();
				wobj				= (VecTmp[no]);
				VecTmp.RemoveAt(no);

				rts.Add(NcTmpOutMes("ST11","",wp) );
				pos						= wp;
				oneFig					= strListNcOutTmp( wobj , pos,VecNcp );
				ClsFig	fig				= new ClsFig();
				ClsFig.ListAdd( rts , oneFig );
				String	wk				= (String)oneFig[oneFig.Count-1];
				ClsXYZ	mdlp			= new ClsXYZ();
				mdlp.Load( 0 , wk );
				pos = mdlp;

				// no is a valid index on entry, so at least one search for a connected figure
				// runs.
				while( no != -1 ) {
					no = VecTmp.getSearchEdgeFig(pos);
					if( no != -1 ) {
						wobj				= (VecTmp[no]);
						VecTmp.RemoveAt(no);
						oneFig				= strListNcOutTmp( wobj , pos,VecNcp );
						ClsFig.ListAdd( rts , oneFig );
						wk					= (String)oneFig[oneFig.Count-1];
						pos.Load( 0 , wk );
					}
				}

			}

			rts.Add( NcTmpOutMes("ED10 ","",ps  ) );
			rts.Add( NcTmpOutMes("ED11 ","",ps  ) );

			return rts;
		}
		////////////////////
		public ArrayList DivideMicroJoint(int no,String strDir,ArrayList strList)
		{
			ArrayList	flnms		= new ArrayList();
			int	nmax				= strList.Count;
			ArrayList	strlist2		= new ArrayList();
			int	i					= 0;

			for( i = 0 ; i < nmax ; ++i ) {
				String	str			= (String)strList[i];
				if( str.StartsWith( "MS20" ) == true
					&& strlist2.Count > 0 ) {
					String		tmp			= "Tmp" + no.ToString() + ".Tmp";
					String		flnm		= ClsSystem.MakeDirFlnm( strDir, tmp );
					flnms.Add( flnm );
					ClsSystem.PutStringData( flnm , strlist2);
					strlist2			= new ArrayList();
					no++;
				}
				String		tmp3			= str;
				strlist2.Add( tmp3 );
			}
			if( strlist2.Count > 0 ) {
				String		tmp			= "Tmp" + no.ToString() + ".Tmp";
				String		flnm		= ClsSystem.MakeDirFlnm( strDir, tmp );
				flnms.Add( flnm );
				ClsSystem.PutStringData( flnm , strlist2);
				strlist2			= new ArrayList();
				no++;
			}
			return flnms;
		}	
		////////////////////
		public ArrayList RptJoint(int no,String strDir,ArrayList strList)
		{
			ArrayList	flnms		= new ArrayList();
			int	nmax				= strList.Count;
			ArrayList	strlist2		= new ArrayList();
			int	i					= 0;
			int	sw					= 0;
			int pp					= 0;
			for( i = 0 ; i < nmax ; ++i ) {
				String	str			= (String)strList[i];
				if( str.StartsWith( "ME20" ) == true ) {
					sw = 1;
					// The record before ME20 is the move into the joint; GetRptCut takes the cut
					// type and geometry from it.
					pp = i-1;
					String	tmp5		= (String)strList[pp];
					strlist2.Add( tmp5 );
				}
				if( sw == 1 ) {
					strlist2.Add( str );
				}
				if( str.StartsWith( "MS21" ) == true ) {
					sw	= 0;
					if( strlist2.Count > 0 ) {
						String		tmp			= "TmpMJ" + no.ToString() + ".Tmp";
						String		flnm		= ClsSystem.MakeDirFlnm( strDir, tmp );
						flnms.Add( flnm );
						ClsSystem.PutStringData( flnm , strlist2);
						strlist2			= new ArrayList();
						no++;
					}
				}
			}

			return flnms;
		}
		////////////////////
		public ArrayList GetRptCut(String flnm)
		{
			ArrayList	strList		= ClsSystem.GetStringData( flnm );
			ClsXYZ	p1				= new ClsXYZ();
			ClsXYZ	p2				= new ClsXYZ();
			ClsXYZ	p3				= new ClsXYZ();
			ClsXYZ	p4				= new ClsXYZ();
			ClsXYZ	p5				= new ClsXYZ();
			int	ofs					= 0;
			int	cutTp				= 0;
			double	rr				= 0;
			double	xx				= 0;
			double	yy				= 0;
			int	nstr				= strList.Count;
			int	i					= 0;

			for( i = 0 ; i < nstr ; ++i ) {
				String	str			= (String)strList[i];
				if( str.StartsWith( "G01" ) == true ) {
					cutTp				= 1;
					p2.Load( 0 , str);
					xx					= ClsValue.GetDoubleCommaPos(str,4);
					yy					= ClsValue.GetDoubleCommaPos(str,5);
				}

				if( str.StartsWith( "G02" ) == true ) {
					cutTp				= 2;
					p2.Load( 0 , str);
					p3.Load( 1 , str);
					rr					= ClsValue.GetDoubleCommaPos(str,7);
					xx					= ClsValue.GetDoubleCommaPos(str,8);
					yy					= ClsValue.GetDoubleCommaPos(str,9);
				}

				if( str.StartsWith( "G03" ) == true ) {
					cutTp				= 3;
					p2.Load( 0 , str);
					p3.Load( 1 , str);
					rr					= ClsValue.GetDoubleCommaPos(str,7);
					xx					= ClsValue.GetDoubleCommaPos(str,8);
					yy					= ClsValue.GetDoubleCommaPos(str,9);
				}

				if( str.StartsWith( "ME20" ) == true ) {
					ofs					= ClsValue.GetIntCommaPos(str,5);
					p1.Load( 0 , str);
				}
				if( str.StartsWith( "MS21" ) == true ) {
					ofs					= ClsValue.GetIntCommaPos(str,5);
					p4.Load( 0 , str);
				}
				if( str.StartsWith( "MS20" ) == true ) {
					ofs					= ClsValue.GetIntCommaPos(str,5);
					p5.Load( 0 , str);
				}
			}

			strList.Clear();
			// These records have no space after the tag's comma, unlike "G01, " elsewhere; readers
			// go by StartsWith and field positions, so the space makes no difference.
			strList.Add("ST10," + p1.toString() + ",," + ofs.ToString());
			strList.Add("ST11," + p2.toString() + ",," + ofs.ToString());

			String	str2	= "";
			// With no move record, cutTp stays 0 and an empty record is added. A block without
			// MS20, as written when Nokosi is not positive, leaves p5 a fresh ClsXYZ.
			if( cutTp	== 1 ) {
				str2				= "G01," + p4.toString();
				str2				= str2 + "," + xx + ",";
				str2				= str2 + yy;
			}
			if( cutTp	== 2 ) {
				str2				= "G02," + p4.toString();
				str2				= str2 + "," + p3.toString() + ",";
				str2				= str2 + rr + ",";
				str2				= str2 + xx + ",";
				str2				= str2 + yy;
			}
			if( cutTp	== 3 ) {
				str2				= "G03," + p4.toString();
				str2				= str2 + "," + p3.toString() + ",";
				str2				= str2 + rr + ",";
				str2				= str2 + xx + ",";
				str2				= str2 + yy;
			}
			strList.Add( str2 );

			strList.Add("ED10," + p5.toString() + ",," + ofs.ToString());
			strList.Add("ED11," + p5.toString() + ",," + ofs.ToString());

			return strList;
		}

		/// <summary>
		/// Returns a new object built by the copying constructor, with all seven points replaced by
		/// their transformed versions. Em, NcDef and StartObj come over untransformed.
		/// </summary>
		public ClsNcData Affine( ClsAffine Affine )
		{
			ClsNcData		Ret;
			Ret					= new ClsNcData( this );

			Ret.Org				= Org.Affine( Affine );
			Ret.Sp				= Sp.Affine( Affine );
			Ret.Op				= Op.Affine( Affine );
			Ret.Dp				= Dp.Affine( Affine );
			Ret.Op2				= Op2.Affine( Affine );
			Ret.Dp2				= Dp2.Affine( Affine );
			Ret.NcOp			= NcOp.Affine( Affine );

			return Ret;
		}

	}
}
