/*
 * Builds and queries a list of drawing elements (lines, arcs, points, NC data and nested lists),
 * each told apart by comparing its runtime type name with the strings in ClsFigType. The search,
 * offset and projection methods handle only lines and arcs, and most of them also skip nested
 * lists. The AddChk pair adds elements only when no equal line or arc is already held. The Add*
 * methods append ready-made outlines: rectangles with round or cut corners, holes with centre
 * crosses, paired vertical lines, and two mirrored corner profiles of fixed size.
 */
using System;
using System.Collections;
using System.Drawing;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.NC;
namespace ObvoZo.ClsVector
{
	/// <summary>
	/// ClsVectorFig の概要の説明です。
	/// </summary>
	public partial class ClsVectorFig : ArrayList
	{

		//*****************************************************************************
		//The Function is For Search Figes and Edges
		//*****************************************************************************
		public int getSearchEdgeFig(ClsXYZ pp){

			//----------Search--------
			ClsVectorFig VecTmp=new ClsVectorFig();
			ArrayList ll=new ArrayList();
			// Lines and arcs whose element is flagged deleted are skipped. Points, NC data and
			// nested lists are never tested, so their indexes can never be returned.
			for(int ii=0;ii<this.Count;ii++){
				object obj=new object();
				obj=this[ii];
				int Flag=0;
				if(obj.GetType().ToString()==ClsFigType.strClsLine){
					ClsLine line1=new ClsLine();
					line1=(ClsLine)obj;
					if(line1.Em.ChkDel()!=true){
						Flag=line1.searchEdge(pp,ClsCrossPoint.EPSS);
					}
				}
				if(obj.GetType().ToString()==ClsFigType.strClsArc){
					ClsArc arc1=new ClsArc();
					arc1=(ClsArc)obj;
					if(arc1.Em.ChkDel()!=true){
						Flag=arc1.searchEdge(pp,ClsCrossPoint.EPSS);
					}
				}
				// Flag comes from searchEdge with tolerance ClsCrossPoint.EPSS. Any positive value
				// counts as a hit, and the element is kept together with its index in this list.
				if(Flag>0){
					//21/11/09----Content始点・終点を含めた図形要素----//
					VecTmp.Add(obj);
					ll.Add(ii);
				}
			}
			//------------------------

			int rt=-1;
			object obj0=new object();
			// The result is the index in this list of the first hit, or -1 when nothing matched.
			// When several elements share the point, the count goes to ClsSystem.Out and each
			// hit's index and text go to the console, but the first hit is still returned.
			if(VecTmp.Count>0){
				obj0=VecTmp[0];
				//------Search終点もあったら-------
				if(VecTmp.Count>1){

					ClsSystem.Out(" 端点座標を共有する図形が複数　存在します  " +VecTmp.Count.ToString());
					for(int ii=0;ii<VecTmp.Count;ii++){
						string LL=VecTmp.toString(ii);
						Console.Out.WriteLine(ll[ii].ToString()+" "+LL);
					}
				}
				//---------------------------------
				int flp=(int)ll[0];
				rt=flp;
			}
			return rt;

		}

		/// <summary>
		/// Draws each line and arc with the given graphics, settings and layer; other element types
		/// are not drawn. The break ends the while after one pass and rt is never changed, so the
		/// method always returns -1.
		/// </summary>
		public int CheckWhichFig(Graphics Gp,ClsSetData cp,ClsLayer CLayer){

			int ff=this.Count;
			int rt=-1;

			while(rt==-1){
				for(int ii=0;ii<ff;ii++){
					object obj=this[ii];
					if(obj.GetType().ToString()==ClsFigType.strClsLine){
						ClsLine line1=(ClsLine)obj;
						line1.Draw(Gp,cp,CLayer,2,5);//5がCrossSizeデフォルト値
					}
					if(obj.GetType().ToString()==ClsFigType.strClsArc){
						ClsArc arc1=(ClsArc)obj;
						arc1.Draw(Gp,cp,CLayer,2,5);
					}

					//-------------------
				}
				break;
			}

			return rt;
		}

		//*************************************************************
		//The Function is For ReverseVecFig
		//*************************************************************
		public ClsVectorFig offSet(double ll,ClsXYZ pp){
			int ii;
			ClsVectorFig VecTmp=new ClsVectorFig();
			int ff=this.Count;
			// Walking from the last index down gives an offset list in reverse order. Each line or
			// arc is replaced by the copy its own offSet returns for distance ll and reference
			// point pp.
			for(ii=(ff-1);ii>=0;ii--){//リバースさせた 
				object obj=new object();
				obj=this[ii];
				if(obj.GetType().ToString()==ClsFigType.strClsLine){
					ClsLine line1=new ClsLine();
					line1=(ClsLine)obj;
					line1=line1.offSet(ll,pp);
					VecTmp.Add(line1);
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsArc){
					ClsArc arc1=new ClsArc();
					arc1=(ClsArc)obj;
					arc1=arc1.offSet(ll,pp);
					VecTmp.Add(arc1);
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsVecFig){
				    ClsVectorFig VecFigTmp=(ClsVectorFig)obj;
					VecTmp.AddList(VecFigTmp.offSet(ll,pp));
				}
			}

			return VecTmp;

		}

		/// <summary>
		/// Hands pp to the getVerticalPoint of the line or arc at index ii. For any other element
		/// type, the default ClsXYZ is returned. An out-of-range ii makes the ArrayList indexer
		/// throw.
		/// </summary>
		public ClsXYZ getVerticalPoint(ClsXYZ pp,int ii){

			ClsXYZ WkPointXYZ=new ClsXYZ();
			int cc=this.Count;
			object obj=new object();
			obj=this[ii];
			if(obj.GetType().ToString()==ClsFigType.strClsLine){
				ClsLine line1=new ClsLine();
				line1=(ClsLine)obj;
				WkPointXYZ=line1.getVerticalPoint(pp);

			}
			if(obj.GetType().ToString()==ClsFigType.strClsArc){
				ClsArc arc1=new ClsArc();
				arc1=(ClsArc)obj;
				WkPointXYZ=(ClsXYZ)arc1.getVerticalPoint(pp);
			}	
			return WkPointXYZ;

		}

		//***********************************************************************
		//  The function is For String Function
		//***********************************************************************
		public string toString(int ii){
			string rt="";
			object obj=new object();
			obj=this[ii];
			// Each supported type supplies its own toString. An element of any other type, such as
			// a nested list, gives an empty string.
			if(obj.GetType().ToString()==ClsFigType.strClsPoint){
				ClsPoint point0=new ClsPoint();
				point0=(ClsPoint)obj;
				rt=point0.toString();
			}
			if(obj.GetType().ToString()==ClsFigType.strClsLine){
				ClsLine line0=new ClsLine();
				line0=(ClsLine)obj;
				rt=line0.toString();
			}
			if(obj.GetType().ToString()==ClsFigType.strClsArc){
				ClsArc arc0=new ClsArc();
				arc0=(ClsArc)obj;
				rt=arc0.toString();
			}
			if(obj.GetType().ToString()==ClsFigType.strClsNcData){
				ClsNcData nc0=new ClsNcData();
				nc0=(ClsNcData)obj;
				rt=nc0.toString();
			}
			return rt;
		}

		public string toString(){
			
			string rt="";				

			int ff=this.Count;
			for(int ii=0;ii<ff;ii++){
				// Each element adds one line, so an unsupported element still shows up as an empty
				// line.
				rt+=this.toString(ii)+"\n";
			}
			return rt;
		}

		/// <summary>
		/// Returns 1 and adds nothing when an element of the same runtime type already exists and
		/// IsSame says it matches; otherwise appends obj and returns 0. Only arcs and lines are
		/// compared, so points and other types are always appended.
		/// </summary>
		public int AddChk(object obj){
			//retrun 1 では同じもの　リターンゼロの時は登録
			int ff=this.Count;
			int rt=0;
			for(int ii=0;ii<ff;ii++){
				//current data
				object obj0=this[ii];
				// rt is reset for each element so that a failed comparison cannot carry over; the
				// loop stops at the first match.
				rt=0;
				if(obj0.GetType().ToString()==obj.GetType().ToString()){//同じ場合のみ

					if(obj0.GetType().ToString()==ClsFigType.strClsArc){
						ClsArc arc0=(ClsArc)obj0;
						bool rts=arc0.IsSame((ClsArc)obj);
						if(rts)rt=1;
					}
					if(obj0.GetType().ToString()==ClsFigType.strClsLine){
						ClsLine l0=(ClsLine)obj0;
						bool rts=l0.IsSame((ClsLine)obj);
						if(rts)rt=1;

					}
				}
				if(rt!=0)break;
			}
			if(rt==0){
				this.Add(obj);
			}
			return rt;
		}
		/// <summary>
		/// Each element goes through AddChk one at a time, so duplicates inside VecFigObj itself
		/// are also dropped after their first copy. A null argument returns null and changes
		/// nothing.
		/// </summary>
		public ClsVectorFig AddChk(ClsVectorFig VecFigObj){

			if(VecFigObj==null){
				return null;
			}
			int ff=VecFigObj.Count;
			int jj=0;
			jj=0;
			while(jj<ff){
				object obj=new object();
				obj=VecFigObj[jj];
				AddChk(obj);
				jj++;
			}	
			return this;
		}
		public double getL(ClsSetData cp){
			// Turns the search length from cp into drawing units by dividing by the total scale.
			// Example: srchl 10, Scale 2, ZoomScale 5 gives 10/(2*5) = 1.
			double l=cp.srchl/(cp.Scale*cp.ZoomScale);
			return l;
		}
		/// <summary>
		/// Every entry of VecTmp is cast to ClsLine, so any other type there throws
		/// InvalidCastException. Accepted lines are appended to this list, and this list is
		/// returned.
		/// </summary>
		public ClsVectorFig chkTangentLine(ClsVectorFig VecTmp,ClsArc Obj1,ClsArc Obj2){
			int sw=0;
			// When Obj1's radius is greater than or equal to Obj2's, Obj2's radius is used, so rr
			// is always the smaller radius. Example: radii 5 and 3 give rr = 3.
			if(Obj1.rr>=Obj2.rr)sw=1;//BIG半径----
			if(VecTmp.Count>0){
				int ff=VecTmp.Count;
				for(int ii=ff-1;ii>=0;ii--){
					ClsLine line=new ClsLine();
					line=(ClsLine)VecTmp[ii];
					int f1=0;
					int f2=0;
					ClsLine line0=new ClsLine();
					ClsLine line1=new ClsLine();
					double rr=Obj1.rr;
					if(sw>0)rr=Obj2.rr;
					line0=line.getPararellLine(1,rr);
					f1=Obj1.chkLineEdge(line0);
					f2=Obj2.chkLineEdge(line0);
					// A parallel line is kept only when the two chkLineEdge results multiply to 2.
					// For example, 1 and 2 pass, while 1 and 1 or 2 and 2 do not. Both sides (1
					// and -1) are tried, and AddChk keeps duplicates out.
					if((f1*f2)==2){
						this.AddChk(line0);
					}
					line1=line.getPararellLine(-1,rr);
					f1=Obj1.chkLineEdge(line1);
					f2=Obj2.chkLineEdge(line1);
					if((f1*f2)==2){
						this.AddChk(line1);
					}
				}

			}
			return this;
		}

		/// <summary>
		/// Rounded rectangle with sp at the top left and ep at the bottom right (sp.y above ep.y).
		/// Example: sp (0,10), ep (20,0), rr 2. The top and bottom lines run from x 2 to 18. The
		/// side lines at x 0 and x 20 run from y 8 down to 2. The arcs are centred at (2,8) for
		/// 90–180°, (2,2) for 180–270°, (18,2) for 270–360° and (18,8) for 0–90°.
		/// </summary>
		public void AddSquareR(ClsXYZ sp,ClsXYZ ep,double rr){
			ClsXYZ WkPointXYZ1=new ClsXYZ(sp);
			ClsXYZ WkPointXYZ2=new ClsXYZ(sp);
			WkPointXYZ1.x=sp.x+rr;
			WkPointXYZ2.x=ep.x-rr;
			this.Add(new ClsLine(WkPointXYZ1,WkPointXYZ2));//横線
			
			ClsXYZ WkPointXYZ3=new ClsXYZ(WkPointXYZ1);
			WkPointXYZ3.y=ep.y;
			ClsXYZ WkPointXYZ4=new ClsXYZ(WkPointXYZ2);
			WkPointXYZ4.y=ep.y;
			this.Add(new ClsLine(WkPointXYZ3,WkPointXYZ4));//横線

			ClsXYZ WkPointXYZ5=new ClsXYZ(sp);
			WkPointXYZ5.y=sp.y-rr;
			ClsXYZ WkPointXYZ6=new ClsXYZ(sp);
			WkPointXYZ6.y=ep.y+rr;
			this.Add(new ClsLine(WkPointXYZ5,WkPointXYZ6));//縦線

			ClsXYZ wkPointXYZ5=new ClsXYZ(ep);
			wkPointXYZ5.y=sp.y-rr;
			ClsXYZ wkPointXYZ6=new ClsXYZ(ep);
			wkPointXYZ6.y=ep.y+rr;
			this.Add(new ClsLine(wkPointXYZ5,wkPointXYZ6));//縦線

			ClsXYZ WkPointXYZ7=new ClsXYZ(sp);
			WkPointXYZ7.x=sp.x+rr;
			WkPointXYZ7.y=sp.y-rr;
			ClsArc WkArc=new ClsArc();
			// Angles are given in radians, and each arc is set with Fl true. The centres are built
			// from earlier points, so the four arcs follow the corners in turn: top left, bottom
			// left, bottom right, top right.
			WkArc.Set(WkPointXYZ7,rr,90.0/180.0*Math.PI,180.0/180.0*Math.PI);
			WkArc.Fl=true;
			this.Add(WkArc);//2011/06/23arcへ変更

			ClsXYZ WkPointXYZ8=new ClsXYZ(WkPointXYZ7);
			WkPointXYZ8.y=ep.y+rr;
			ClsArc WkArc2=new ClsArc();
			WkArc2.Set(WkPointXYZ8,rr,180.0/180.0*Math.PI,270.0/180.0*Math.PI);
			WkArc2.Fl=true;
			this.Add(WkArc2);//2011/06/23arcへ変更

			ClsXYZ WkPointXYZ9=new ClsXYZ(WkPointXYZ8);
			WkPointXYZ9.x=ep.x-rr;
			ClsArc WkArc3=new ClsArc();
			WkArc3.Set(WkPointXYZ9,rr,270.0/180.0*Math.PI,360.0/180.0*Math.PI);
			WkArc3.Fl=true;
			this.Add(WkArc3);//2011/06/23arcへ変更

			ClsXYZ WkPointXYZ10=new ClsXYZ(WkPointXYZ9);
			WkPointXYZ10.y=sp.y-rr;
			ClsArc WkArc4=new ClsArc();
			WkArc4.Set(WkPointXYZ10,rr,000.0/180.0*Math.PI,90.0/180.0*Math.PI);
			WkArc4.Fl=true;
			this.Add(WkArc4);//2011/06/23arcへ変更

		}
		
		/// <summary>
		/// Same four straight sides as AddSquareR. Each rounded corner is replaced by a straight
		/// cut joining the side ends. With sp (0,10), ep (20,0) and rr 2, the top-left cut runs
		/// from (2,10) to (0,8).
		/// </summary>
		public void AddSquareC(ClsXYZ sp,ClsXYZ ep,double rr){
			ClsXYZ WkPointXYZ1=new ClsXYZ(sp);
			ClsXYZ WkPointXYZ2=new ClsXYZ(sp);
			WkPointXYZ1.x=sp.x+rr;
			WkPointXYZ2.x=ep.x-rr;
			ClsLine line0=new ClsLine();
			this.Add(new ClsLine(WkPointXYZ1,WkPointXYZ2));//横線
			
			ClsXYZ WkPointXYZ3=new ClsXYZ(WkPointXYZ1);
			WkPointXYZ3.y=ep.y;
			ClsXYZ WkPointXYZ4=new ClsXYZ(WkPointXYZ2);
			WkPointXYZ4.y=ep.y;
			ClsLine line1=new ClsLine();
			this.Add(new ClsLine(WkPointXYZ3,WkPointXYZ4));//横線

			ClsXYZ WkPointXYZ5=new ClsXYZ(sp);
			WkPointXYZ5.y=sp.y-rr;
			ClsXYZ WkPointXYZ6=new ClsXYZ(sp);
			WkPointXYZ6.y=ep.y+rr;
			ClsLine line2=new ClsLine();
			this.Add(new ClsLine(WkPointXYZ5,WkPointXYZ6));//縦線

			ClsXYZ wkPointXYZ5=new ClsXYZ(ep);
			wkPointXYZ5.y=sp.y-rr;
			ClsXYZ wkPointXYZ6=new ClsXYZ(ep);
			wkPointXYZ6.y=ep.y+rr;
			ClsLine line3=new ClsLine();
			this.Add(new ClsLine(wkPointXYZ5,wkPointXYZ6));//縦線
			// These four cuts are built with the third constructor argument set to true. They
			// reuse the side end points, so each cut meets its two sides exactly.
			this.Add(new ClsLine(WkPointXYZ1,WkPointXYZ5,true));
			this.Add(new ClsLine(WkPointXYZ6,WkPointXYZ3,true));
			this.Add(new ClsLine(WkPointXYZ4,wkPointXYZ6,true));
			this.Add(new ClsLine(wkPointXYZ5,WkPointXYZ2,true));
		}

		/// <summary>
		/// Plain rectangle on the corners sp and ep. The four lines are sp→(ep.x,sp.y),
		/// ep→(sp.x,ep.y), (ep.x,sp.y)→ep and (sp.x,ep.y)→sp.
		/// </summary>
		public void AddSquare(ClsXYZ sp,ClsXYZ ep){
			ClsXYZ WkPointXYZ1=new ClsXYZ();
			ClsXYZ WkPointXYZ2=new ClsXYZ();
			WkPointXYZ1.Set(sp);
			WkPointXYZ1.x=ep.x;
			WkPointXYZ2.Set(ep);
			WkPointXYZ2.x=sp.x;
			this.Add(new ClsLine(sp,WkPointXYZ1));
			this.Add(new ClsLine(ep,WkPointXYZ2));
			
			ClsXYZ WkPointXYZ3=new ClsXYZ(WkPointXYZ1);
			ClsXYZ WkPointXYZ4=new ClsXYZ(ep);
			this.Add(new ClsLine(WkPointXYZ3,WkPointXYZ4));
			
			ClsXYZ WkPointXYZ5=new ClsXYZ(WkPointXYZ2);
			ClsXYZ WkPointXYZ6=new ClsXYZ(sp);
			this.Add(new ClsLine(WkPointXYZ5,WkPointXYZ6));
		}

		public void AddSquare(ClsXYZ sp,ClsXYZ ep,int col,int wid,int typ){
			ClsXYZ WkPointXYZ1=new ClsXYZ();
			ClsXYZ WkPointXYZ2=new ClsXYZ();
			// One ClsElm with the given colour, width and line type is passed to all four lines.
			ClsElm em=new ClsElm();
			em.FigColor=col;
			em.LineType=typ;
			em.LineWidth=wid;
			WkPointXYZ1.Set(sp);
			WkPointXYZ1.x=ep.x;
			WkPointXYZ2.Set(ep);
			WkPointXYZ2.x=sp.x;
			this.Add(new ClsLine(em,sp,WkPointXYZ1));
			this.Add(new ClsLine(em,ep,WkPointXYZ2));
			
			ClsXYZ WkPointXYZ3=new ClsXYZ(WkPointXYZ1);
			ClsXYZ WkPointXYZ4=new ClsXYZ(ep);
			this.Add(new ClsLine(em,WkPointXYZ3,WkPointXYZ4));
			
			ClsXYZ WkPointXYZ5=new ClsXYZ(WkPointXYZ2);
			ClsXYZ WkPointXYZ6=new ClsXYZ(sp);
			this.Add(new ClsLine(em,WkPointXYZ5,WkPointXYZ6));
		}

		public void AddSquare(ClsElm em,ClsXYZ sp,ClsXYZ ep){
			ClsXYZ WkPointXYZ1=new ClsXYZ();
			ClsXYZ WkPointXYZ2=new ClsXYZ();
			WkPointXYZ1.Set(sp);
			WkPointXYZ1.x=ep.x;
			WkPointXYZ2.Set(ep);
			WkPointXYZ2.x=sp.x;
			this.Add(new ClsLine(em,sp,WkPointXYZ1));
			this.Add(new ClsLine(em,ep,WkPointXYZ2));
			
			ClsXYZ WkPointXYZ3=new ClsXYZ(WkPointXYZ1);
			ClsXYZ WkPointXYZ4=new ClsXYZ(ep);
			this.Add(new ClsLine(em,WkPointXYZ3,WkPointXYZ4));
			
			ClsXYZ WkPointXYZ5=new ClsXYZ(WkPointXYZ2);
			ClsXYZ WkPointXYZ6=new ClsXYZ(sp);
			this.Add(new ClsLine(em,WkPointXYZ5,WkPointXYZ6));
		}
		/// <summary>
		/// The circle of radius rr around pc is added before anything else. When sw is positive, a
		/// cross with lines of length 4*rr is added through pc, using its own colour, type and
		/// width values.
		/// </summary>
		public void AddAna(int sw,ClsElm em,ClsXYZ pc,double rr){

			//据え置き削除は円を優先させる
			this.Add(new ClsArc(em,pc,rr));

			ClsElm em1=new ClsElm();
			em1.FigColor=6;
			em1.LineType=3;
			em1.LineWidth=1;
			if(sw>0){
				ClsXYZ xp1=new ClsXYZ(pc.x-2.0*rr,pc.y,pc.z);
				ClsXYZ xp2=new ClsXYZ(pc.x+2.0*rr,pc.y,pc.z);
				ClsLine line1=new ClsLine(em1,xp1,xp2);//横
				this.Add(line1);
				xp1.Set(pc);
				xp2.Set(pc);
				xp1.y=pc.y-2.0*rr;
				xp2.y=pc.y+2.0*rr;
				ClsLine line2=new ClsLine(em1,xp1,xp2);
				this.Add(line2);
			}
		}
		/// <summary>
		/// Two concentric circles. The cross arms use the larger radius, so rr 3 and r2 5 give
		/// lines from pc.x-10 to pc.x+10 and from pc.y-10 to pc.y+10.
		/// </summary>
		public void AddAna(int sw,ClsElm em,ClsXYZ pc,double rr,double r2){

			//据え置き削除は円を優先させる
			this.Add(new ClsArc(em,pc,rr));
			this.Add(new ClsArc(em,pc,r2));

			ClsElm em1=new ClsElm();
			em1.FigColor=6;
			em1.LineType=3;
			em1.LineWidth=1;
			if(sw>0){
				double ff=rr;
				if(ff<r2)ff=r2;
				ClsXYZ xp1=new ClsXYZ(pc.x-2.0*ff,pc.y,pc.z);
				ClsXYZ xp2=new ClsXYZ(pc.x+2.0*ff,pc.y,pc.z);
				ClsLine line1=new ClsLine(em1,xp1,xp2);//横
				this.Add(line1);
				xp1.Set(pc);
				xp2.Set(pc);
				xp1.y=pc.y-2.0*ff;
				xp2.y=pc.y+2.0*ff;
				ClsLine line2=new ClsLine(em1,xp1,xp2);
				this.Add(line2);
			}
		}
		//-------------Add腰折の縦線-----------------------
		public void AddVerticalLine2(ClsElm em,ClsXYZ pc,double len,double width){
			ClsXYZ p1=new ClsXYZ(pc.x-0.5*width,pc.y+0.5*len,pc.z);
			ClsXYZ p2=new ClsXYZ(pc.x-0.5*width,pc.y-0.5*len,pc.z);
			ClsLine tmpline1=new ClsLine(em,p1,p2);
			this.Add(tmpline1);
			p1=new ClsXYZ(pc.x+0.5*width,pc.y+0.5*len,pc.z);
			p2=new ClsXYZ(pc.x+0.5*width,pc.y-0.5*len,pc.z);
			ClsLine tmpline2=new ClsLine(em,p1,p2);
			this.Add(tmpline2);
		}

		/// <summary>
		/// Chain of five lines and four arcs of radius 4 with fixed offsets. It rises from pc to
		/// pc.y+100 and reaches out to pc.x-45. Each piece's end is copied from the previous piece
		/// with Set, so the chain stays joined. In arcs 2 and 3, Sp is the far end of the arc, not
		/// the end where the chain arrives.
		/// </summary>
		public void AddCornerL(ClsElm em,ClsXYZ pc){//Pc＝上辺の端点左端
			ClsLine tmpline1=new ClsLine();
			tmpline1.Em.Set(em);
			tmpline1.Sp.Set(pc.x,pc.y,pc.z);
			tmpline1.Ep.Set(pc.x,pc.y+1.38,pc.z);
			this.Add(tmpline1);
			ClsArc tmparc1=new ClsArc();
			tmparc1.Em.Set(em);
			tmparc1.Cp.Set(pc.x-4.0,pc.y+1.38,pc.z);
			tmparc1.Sp.Set(tmpline1.Ep);
			tmparc1.Ep.Set(pc.x-3.6,pc.y+5.36,pc.z);
			tmparc1.rr=4.0;
			this.Add(tmparc1);
			ClsLine tmpline2=new ClsLine();
			tmpline2.Em.Set(em);
			tmpline2.Sp.Set(tmparc1.Ep);
			tmpline2.Ep.Set(pc.x-41.4,pc.y+9.14,pc.z);
			this.Add(tmpline2);
			ClsArc tmparc2=new ClsArc();
			tmparc2.Em.Set(em);
			tmparc2.Cp.Set(pc.x-41.0,pc.y+13.12,pc.z);
			tmparc2.Sp.Set(pc.x-45.0,pc.y+13.12,pc.z);
			tmparc2.Ep.Set(tmpline2.Ep);
			tmparc2.rr=4.0;
			this.Add(tmparc2);
			ClsLine tmpline3=new ClsLine();
			tmpline3.Em.Set(em);
			tmpline3.Sp.Set(tmparc2.Sp);
			tmpline3.Ep.Set(pc.x-45.0,pc.y+86.88,pc.z);
			this.Add(tmpline3);
			ClsArc tmparc3=new ClsArc();
			tmparc3.Em.Set(em);
			tmparc3.Cp.Set(pc.x-41.0,pc.y+86.88,pc.z);
			tmparc3.Sp.Set(pc.x-41.4,pc.y+90.86,pc.z);
			tmparc3.Ep.Set(tmpline3.Ep);
			tmparc3.rr=4.0;
			this.Add(tmparc3);
			ClsLine tmpline4=new ClsLine();
			tmpline4.Em.Set(em);
			tmpline4.Sp.Set(tmparc3.Sp);
			tmpline4.Ep.Set(pc.x-3.6,pc.y+94.64,pc.z);
			this.Add(tmpline4);
			ClsArc tmparc4=new ClsArc();
			tmparc4.Em.Set(em);
			tmparc4.Cp.Set(pc.x-4.0,pc.y+98.62,pc.z);
			tmparc4.Sp.Set(tmpline4.Ep);
			tmparc4.Ep.Set(pc.x,pc.y+98.62,pc.z);
			tmparc4.rr=4.0;
			this.Add(tmparc4);
			ClsLine tmpline5=new ClsLine();
			tmpline5.Em.Set(em);
			tmpline5.Sp.Set(tmparc4.Ep);
			tmpline5.Ep.Set(pc.x,pc.y+100.0,pc.z);
			this.Add(tmpline5);
		}
		/// <summary>
		/// Mirror image in x of AddCornerL, reaching out to pc.x+45. Here arcs 1 and 4 have Sp at
		/// the far end, and the lines that follow them start from that Sp.
		/// </summary>
		public void AddCornerR(ClsElm em,ClsXYZ pc){//Pc＝上辺の端点右端
			ClsLine tmpline1=new ClsLine();
			tmpline1.Em.Set(em);
			tmpline1.Sp.Set(pc.x,pc.y,pc.z);
			tmpline1.Ep.Set(pc.x,pc.y+1.38,pc.z);
			this.Add(tmpline1);
			ClsArc tmparc1=new ClsArc();
			tmparc1.Em.Set(em);
			tmparc1.Cp.Set(pc.x+4.0,pc.y+1.38,pc.z);
			tmparc1.Sp.Set(pc.x+3.6,pc.y+5.36,pc.z);
			tmparc1.Ep.Set(tmpline1.Ep);
			tmparc1.rr=4.0;
			this.Add(tmparc1);
			ClsLine tmpline2=new ClsLine();
			tmpline2.Em.Set(em);
			tmpline2.Sp.Set(tmparc1.Sp);
			tmpline2.Ep.Set(pc.x+41.4,pc.y+9.14,pc.z);
			this.Add(tmpline2);
			ClsArc tmparc2=new ClsArc();
			tmparc2.Em.Set(em);
			tmparc2.Cp.Set(pc.x+41.0,pc.y+13.12,pc.z);
			tmparc2.Sp.Set(tmpline2.Ep);
			tmparc2.Ep.Set(pc.x+45.0,pc.y+13.12,pc.z);
			tmparc2.rr=4.0;
			this.Add(tmparc2);
			ClsLine tmpline3=new ClsLine();
			tmpline3.Em.Set(em);
			tmpline3.Sp.Set(tmparc2.Ep);
			tmpline3.Ep.Set(pc.x+45.0,pc.y+86.88,pc.z);
			this.Add(tmpline3);
			ClsArc tmparc3=new ClsArc();
			tmparc3.Em.Set(em);
			tmparc3.Cp.Set(pc.x+41.0,pc.y+86.88,pc.z);
			tmparc3.Sp.Set(tmpline3.Ep);
			tmparc3.Ep.Set(pc.x+41.4,pc.y+90.86,pc.z);
			tmparc3.rr=4.0;
			this.Add(tmparc3);
			ClsLine tmpline4=new ClsLine();
			tmpline4.Em.Set(em);
			tmpline4.Sp.Set(tmparc3.Ep);
			tmpline4.Ep.Set(pc.x+3.6,pc.y+94.64,pc.z);
			this.Add(tmpline4);
			ClsArc tmparc4=new ClsArc();
			tmparc4.Em.Set(em);
			tmparc4.Cp.Set(pc.x+4.0,pc.y+98.62,pc.z);
			tmparc4.Sp.Set(pc.x,pc.y+98.62,pc.z);
			tmparc4.Ep.Set(tmpline4.Ep);
			tmparc4.rr=4.0;
			this.Add(tmparc4);
			ClsLine tmpline5=new ClsLine();
			tmpline5.Em.Set(em);
			tmpline5.Sp.Set(tmparc4.Sp);
			tmpline5.Ep.Set(pc.x,pc.y+100.0,pc.z);
			this.Add(tmpline5);
		}
	}

}
