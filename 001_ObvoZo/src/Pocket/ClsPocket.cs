/*
 * Holds an ordered chain of machining figures (G01 straight segments, G02 and G03 arcs) parsed
 * from text lines, and builds offset contours and point or text output from them. SetData parses
 * the lines, starting each figure at the previous line's end point. MakeOffset offsets every
 * figure, removes arcs whose radius fell to zero or below and lines found lying on other lines,
 * then re-trims neighbours at their crossings. Most loops pick the element kind by comparing its
 * runtime type name, so elements of any other type are skipped. CountFigData fills counters that
 * CheckFigData then reads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;

using ObvoZo.Cls2D;
using ObvoZo.ClsSET;

namespace ObvoZo.Pocket
{
    	/// <summary>
    	/// The list is untyped: LinesCross, LinesCross2, ChkOnLines and DataOutLines cast every
    	/// element to ClsLine, so they only work on lists that hold nothing but lines.
    	/// </summary>
    	public class ClsPocket : ArrayList
	{
		/// <summary>
		/// Side selectors for GetOffset01; any value other than OffsetLeft is treated as the right
		/// side.
		/// </summary>
		public const int OffsetLeft = 1;
		public const int OffsetRight = -1;

		/// <summary>
		/// Filled only by GetAreaMaxMin; until that runs, it keeps whatever it held before.
		/// </summary>
		public ClsMaxMin AreaMaxMin = new ClsMaxMin();

		/// <summary>
		/// Compared with GetType().ToString(), so only these exact types match; a subclass would
		/// fall through every branch.
		/// </summary>
		public const string strClsG01 = "ObvoZo.Pocket.ClsG01";
		public const string strClsG02 = "ObvoZo.Pocket.ClsG02";
		public const string strClsG03 = "ObvoZo.Pocket.ClsG03";

		/// <summary>
		/// Counters rewritten by CountFigData and read by CheckFigData right after it.
		/// </summary>
		private int CtG01  = 0;
		private int CtG02  = 0;
		private int CtG03  = 0;

		//----- Construnction
		public		ClsPocket()
		{
			Init();
		}
		//--- Init ---
		public		void	Init()
		{
			// Reused lists can call this to drop all figures; the constructor calls it as well.
			this.Clear();
		}
		//--- AddList ---
		public		void	AddList(ClsPocket	dList)
		{
			// Appends the same figure objects, so both lists then refer to shared figures.
			foreach (object a in dList){
				this.Add(a);
			}
		}
		//--- SetData ---
		public		void	SetData(ArrayList	strList)
		{
			// Sp starts as a default point, so the first G01, G02 or G03 line starts from that
			// default unless an earlier line has set it.
			ClsXYZ Sp	= new ClsXYZ();
			ClsXYZ Ep	= new ClsXYZ();
			ClsXYZ Cp	= new ClsXYZ();
			string Buff;

			foreach (string a in strList){
				Buff	= a.ToUpper();	//小文字の対策
				Ep.Load(0,Buff);
				// ORG, ST and ED lines make no figure, but they still reach Sp.Set(Ep) below and
				// so move the current point.
				if (!( Buff.StartsWith("ORG") || Buff.StartsWith("ST") || Buff.StartsWith("ED"))){
					if (Buff.StartsWith("G01")){
						ClsG01  a01	= new ClsG01();
						a01.Set(Sp,Ep);
						this.Add(a01);
					}
					else if (Buff.StartsWith("G02")){
						// Index 1 reads the arc centre from the same line that Ep was read from
						// with index 0.
						Cp.Load(1,Buff);
						// The radius is the planar distance from the arc start to the centre; for
						// example, start (0,0) and centre (5,0) give rr = 5.
						double rr	= Sp.Distance2D(Cp);
						ClsG02  a02	= new ClsG02();
						// G02 gets the end point before the start point, while G03 below gets
						// start then end; GetStartPoint and MakeTmpList read G02 points in that
						// same reversed sense.
						a02.Set(Cp,rr,Ep,Sp);
						this.Add(a02);
					}
					else if (Buff.StartsWith("G03")){
						Cp.Load(1,Buff);
						double rr	= Sp.Distance2D(Cp);
						ClsG03  a03	= new ClsG03();
						a03.Set(Cp,rr,Sp,Ep);
						this.Add(a03);
					}
				}
				// Runs for every line, including unknown ones, so the next figure always starts at
				// this line's end point.
				Sp.Set(Ep);
			}
		}

		public		ClsPocket	GetOffset01(int SwRL,double ll)
		{
			ClsPocket	Lines	= new ClsPocket();
			//
			ClsXYZ  Start		= new ClsXYZ();
			ClsXYZ	Center		= new ClsXYZ();
			ClsXYZ	End			= new ClsXYZ();
			ClsXYZ	Current		= new ClsXYZ();
//
			int	OffSetSide	= OffsetLeft;
			// For example, SwRL = 0 selects the right side.
			if (SwRL != ClsPocket.OffsetLeft){
				OffSetSide	= ClsPocket.OffsetRight;
			}

			// Builds new figures and leaves this list unchanged; any element that is not G01, G02
			// or G03 is left out of the result.
			foreach (object cObj in this){
				if (cObj.GetType().ToString() == ClsFigType.strClsG01){	//Line
					ClsG01	ln01	= (ClsG01)cObj;
					ClsLine	lin		= ln01.Offset(OffSetSide,ll);
					ClsG01	g01		= new ClsG01();
					g01.SetG01(lin);
					Lines.Add(g01);
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsG02){	//Arc
					ClsG02	ln02	= (ClsG02)cObj;
					ClsArc	ark		= ln02.Offset(OffSetSide,ll);
					ClsG02	g02		= new ClsG02();
					g02.SetG02(ark);
					Lines.Add(g02);
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsG03){	//Arc
					ClsG03	ln03	= (ClsG03)cObj;
					// A G03 arc receives the opposite side sign to a G02 arc, so a left offset
					// passes -1 for G03 and +1 for G02.
					ClsArc	ark		= ln03.Offset(-OffSetSide,ll);
					ClsG03	g03		= new ClsG03();
					g03.SetG03(ark);
					Lines.Add(g03);
				}
			}
			return Lines;
		}

		/// <summary>
		/// Keeps every G01 and only those arcs whose radius is still positive after offsetting; any
		/// other element type is dropped.
		/// </summary>
		public		ClsPocket	RemoveOff()
		{
			ClsPocket	Lines	= new ClsPocket();

			foreach (object cObj in this){
				if (cObj.GetType().ToString() == ClsFigType.strClsG01){	//Line
					Lines.Add(cObj);
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsG02){	//Arc
					ClsG02	ln02	= (ClsG02)cObj;
					if (ln02.rr > 0){
						Lines.Add(ln02);
					}
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsG03){	//Arc
					ClsG03	ln03	= (ClsG03)cObj;
					if (ln03.rr > 0){
						Lines.Add(ln03);
					}
				}
			}
			return Lines;
		}

		/// <summary>
		/// Removes in place every element that matches some element of Lines and returns this same
		/// list. It walks backwards so each RemoveAt does not shift the indexes still to be
		/// visited.
		/// </summary>
		public		ClsPocket	RemoveOff(ClsPocket	Lines)
		{
			int	cn	= this.Count;
			for (int ii = cn-1; ii>=0;ii--){
				object cObj	= this[ii];
				bool	Ret	= Lines.IsSame(cObj);
				if (Ret == true){
					RemoveAt(ii);
				}
			}
			return this;
		}

		/// <summary>
		/// An element is only compared with elements of its own type; an object of any other type
		/// always gives false.
		/// </summary>
		public		bool	IsSame(object obj)
		{
			string	ObjType	= obj.GetType().ToString();
			if (ObjType == ClsFigType.strClsG01){
				ClsG01	Fig	= (ClsG01)obj;
				foreach (object cObj in this){
					string	CType	= cObj.GetType().ToString();
					if (CType == ClsFigType.strClsG01){
						ClsG01	Fg	= (ClsG01)cObj;
						if (Fig.IsSame(Fg)){
							return true;
						}
					}
				}
			}
			else if (ObjType == ClsFigType.strClsG02){
				ClsG02	Fig	= (ClsG02)obj;
				foreach (object cObj in this){
					string	CType	= cObj.GetType().ToString();
					if (CType == ClsFigType.strClsG02){
						ClsG02	Fg	= (ClsG02)cObj;
						if (Fig.IsSame(Fg)){
							return true;
						}
					}
				}
			}
			else if (ObjType == ClsFigType.strClsG03){
				ClsG03	Fig	= (ClsG03)obj;
				foreach (object cObj in this){
					string	CType	= cObj.GetType().ToString();
					if (CType == ClsFigType.strClsG03){
						ClsG03	Fg	= (ClsG03)cObj;
						if (Fig.IsSame(Fg)){
							return true;
						}
					}
				}
			}
			return false;
		}

		//cf = 0 OpenFigure : cf = 1 ClosedFigure
		public		ClsPocket	GetOffsetFigCrossCalc2(int cf)
		{
			// Exd carries the crossing point found for the previous pair into the next pair's
			// edit.
			ClsXYZ		Exd		= new ClsXYZ();
			int	cn	= this.Count;
			int	cn2	= cn;
			// A closed figure (cf = 1) also pairs the last figure with the first; an open one (cf
			// = 0) has one pair fewer.
			if (cf == 0){
				cn2--;
			}
			ClsCrossPoint	cp	= new ClsCrossPoint();
			int	kk	= 0;
			for (int ii=0;ii<cn2;ii++){
				object	objA		= this[ii];
				int	i2	= ii + 1;
				// Wraps the neighbour index; for example, with cn = 4 and ii = 3, i2 becomes 0.
				if (i2 >= cn) i2	-= cn;
				object	objB	= this[i2];

				// Only pairs for which ChkEdge returns 0 are trimmed here.
				int	ret01		= ClsFig.ChkEdge(objA,objB);
				if (ret01 == 0){
					cp	= ClsFig.GetFigCrossPoint(objA,objB);
					if (cp.cf > 0){
						ClsXYZ	pa	= cp.pa;
						// With two crossings, the one with the smaller summed distance to both
						// figures is used; for example, 0.2+0.3 for pa against 0.1+0.1 for pb
						// picks pb.
						if (cp.cf > 1){
							double	dlA1	= ClsFig.GetMinimumLength(cp.pa,objA);
							double	dlA2	= ClsFig.GetMinimumLength(cp.pa,objB);
							double	dlB1	= ClsFig.GetMinimumLength(cp.pb,objA);
							double	dlB2	= ClsFig.GetMinimumLength(cp.pb,objB);
							if (dlA1+dlA2 > dlB1+dlB2){
								pa	= cp.pb;
							}
						}

						// The first trimmed pair uses the two-argument edit, because no earlier
						// crossing exists yet; later pairs also pass the previous crossing.
						if (kk == 0){
							objA	= ClsFig.EditEdgePoint(objA,pa);
							objB	= ClsFig.EditEdgePoint(objB,pa);
						}
						else{
							objA	= ClsFig.EditEdgePoint(objA,pa,Exd);
							objB	= ClsFig.EditEdgePoint(objB,pa,Exd);
						}
						Exd.Set(pa);
						if (kk == 0){
							kk++;
						}
					}
				}
			}
			return this;
		}

		/// <summary>
		/// Trims each figure against its next neighbour and, where ChkEdge allows it, its previous
		/// neighbour too. The crossing found for one pair is carried in NxPn to the next pair.
		/// </summary>
		public		ClsPocket	GetOffsetFigCrossCalc3(int cf)
		{
			int	cn	= this.Count;
			int	cn2	= cn;
			if (cf == 0){
				cn2--;
			}
			// Computed once from the figures' end points before any edit in the loop.
			ClsXYZList	CmnP			= GetCommonPoint();

			int	kk	= 0;
			ClsXYZ	NxNp	= new ClsXYZ();
			ClsXYZ	NxPn	= new ClsXYZ();
			for (int ii=0;ii<cn2;ii++){
				object	objA		= this[ii];
				int	i2	= ii + 1;
				if (i2 >= cn) i2	-= cn;
				object	objB	= this[i2];
				int	i3	= ii - 1;
				// The previous index wraps even for an open figure; for example, ii = 0 with cn =
				// 4 gives i3 = 3.
				if (i3 < 0) i3	+= cn;
				object	objC	= this[i3];
				int	ret01		= ClsFig.ChkEdge(objA,objB);
				if (ret01 == 0){
					NxNp	= GetOffsetCrossPoint(objA,objB);
					if (kk	== 0){
						objA	= ClsFig.EditEdgePoint(objA,NxNp,CmnP);
						objB	= ClsFig.EditEdgePoint(objB,NxNp,CmnP);
					}
					else{
						// OldPp defaults to the crossing of the previous pair and is replaced by a
						// fresh crossing of the previous figure with objA when ChkEdge returns 0
						// for them.
						ClsXYZ	OldPp	= new ClsXYZ();
						OldPp.Set(NxPn);
						int	ret02	= ClsFig.ChkEdge(objC,objA);
						if (ret02 == 0){
							OldPp	= GetOffsetCrossPoint(objC,objA);
							objA	= ClsFig.EditEdgePoint2(objA,NxNp,OldPp);
						}
						objA	= ClsFig.EditEdgePoint2(objA,NxNp,OldPp);
					}
				}
				else{
					// When objA and objB fail the edge check, only the crossing with the previous
					// figure is used to edit objA.
					ClsXYZ	NxPp	= new ClsXYZ();
					NxNp	= GetOffsetCrossPoint(objA,objB);
					int	ret02		= ClsFig.ChkEdge(objC,objA);
					if (ret02 == 0){
						NxPp	= GetOffsetCrossPoint(objC,objA);
						objA	= ClsFig.EditEdgePoint(objA,NxPp,CmnP);
					}
				}
				// Keeps this pair's crossing for use as OldPp in the next iteration.
				NxPn.Set(NxNp);
				if (kk == 0){
					kk++;
				}
			}
			return this;
		}

		/// <summary>
		/// Open-figure trim: only neighbouring pairs are joined, with no wrap, so the first start
		/// point and the last end point are never edited.
		/// </summary>
		public		ClsPocket	GetOffsetFigCrossCalcExceptStEd()
		{
			int	cn	= this.Count;

			ClsXYZ NxNp	= new ClsXYZ();
			ClsXYZ NxPn	= new ClsXYZ();

			for (int ii=0;ii<cn-1;ii++){
				object	objA	= this[ii];
				int i2	= ii + 1;
				object	objB	= this[i2];
				int ret01		= ClsFig.ChkEdge(objA,objB);

				if (ret01 == 0){
					NxNp	= GetOffsetCrossPoint(objA,objB);
					objA	= ClsFig.EditEdgePoint(objA,NxNp);
					objB	= ClsFig.EditEdgePoint(objB,NxNp);
				}
				else{
					NxNp	= GetOffsetCrossPoint(objA,objB);
					objA	= ClsFig.EditEdgePoint(objA,NxNp);
					objB	= ClsFig.EditEdgePoint(objB,NxNp);
				}
			}
			return this;
		}

		/// <summary>
		/// Returns a default point when the figures do not cross (cf ≤ 0); with two crossings it
		/// applies the same nearest-sum rule as GetOffsetFigCrossCalc2.
		/// </summary>
		private		ClsXYZ	GetOffsetCrossPoint(object objA, object objB)
		{
			ClsXYZ	pr	= new ClsXYZ();
			ClsCrossPoint	cp	= new ClsCrossPoint();
			
			cp		= ClsFig.GetFigCrossPoint(objA,objB);
			if (cp.cf > 0){
				pr	= cp.pa;
				if (cp.cf > 1){
					double	dlA1	= ClsFig.GetMinimumLength(cp.pa,objA);
					double	dlA2	= ClsFig.GetMinimumLength(cp.pa,objB);
					double	dlB1	= ClsFig.GetMinimumLength(cp.pb,objA);
					double	dlB2	= ClsFig.GetMinimumLength(cp.pb,objB);
					if (dlA1+dlA2 > dlB1+dlB2){
						pr	= cp.pb;
					}
				}
			}
			return pr;
		}

		/// <summary>
		/// Besides G-code figures, this also draws plain ClsLine and ClsArc elements, which lets
		/// the ClsLine lists built by GetMiddleDirectList be drawn.
		/// </summary>
		public		void	Draw(Graphics Gp, ClsSetData Csd, ClsLayer CLayer,int col,int width)
		{
			foreach (object cObj in this){
				if (cObj.GetType().ToString() == ClsFigType.strClsLine){
					ClsLine	Lin	= (ClsLine)cObj;
					Lin.Draw(Gp,Csd,CLayer,col,width);
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsArc){
					ClsArc Arc	= (ClsArc)cObj;
					Arc.Draw(Gp,Csd,CLayer,col,width);
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsG01){
					ClsG01	G01	= (ClsG01)cObj;
					G01.Draw(Gp,Csd,CLayer,col,width);
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsG02){
					ClsG02	G02	= (ClsG02)cObj;
					G02.Draw(Gp,Csd,CLayer,col,width);
				}
				else if (cObj.GetType().ToString() == ClsFigType.strClsG03){
					ClsG03	G03	= (ClsG03)cObj;
					G03.Draw(Gp,Csd,CLayer,col,width);
				}
			}
		}

		/// <summary>
		/// Builds one corrected middle line for each consecutive pair that meets at a shared point,
		/// without wrapping from last to first; pairs that do not meet give no entry. The result
		/// holds ClsLine objects.
		/// </summary>
		public ClsPocket GetMiddleDirectList(int chk, int SwRL, double ll)
		{
			ClsPocket mLines = new ClsPocket();
			int cn	= this.Count;
			cn--;
			for (int ii = 0; ii < cn; ii++){
				object	objA		= this[ii];
				int i2	= ii + 1;
				object	objB	= this[i2];
				ClsLine mLine	= GetOffsetMiddleLine(SwRL, ll, objA, objB);
				if (mLine != null){
					object	OoFg01 = ClsFig.Offset2(SwRL,ll,objA);
					object	OoFg02 = ClsFig.Offset2(SwRL,ll,objB);
					mLine	= mLine.OffsetMiddleLine(OoFg01 , OoFg02 );
					mLines.Add(mLine);
				}
			}
			return mLines;
		}

		public ClsLine GetOffsetMiddleLine(int SwRL, double ll,object objA,object objB)
		{
				// Takes the direction line at the end of objA and at the start of objB for the
				// chosen side and distance.
				ClsLine	LineA	= ClsFig.GetOffsetDirectLine(ClsFigType.SwEnd, SwRL, ll, objA);
				ClsLine	LineB	= ClsFig.GetOffsetDirectLine(ClsFigType.SwStart, SwRL, ll, objB);
				double dl	= LineA.Sp.Distance2D(LineB.Sp);
				// Both lines start at the shared corner when the figures meet within EPSS. For
				// example, ends (1,0) and (0,1) from corner (0,0) give a line to the midpoint
				// (0.5,0.5).
				if (dl < ClsCrossPoint.EPSS){
					ClsXYZ	Pt	= new ClsXYZ();
					Pt	= LineA.Ep.GetMiddlePoint(LineB.Ep);
					ClsLine	LineZ	= new ClsLine();
					LineZ.Set(LineA.Sp, Pt);
					return LineZ;
				}
				return null;
		}

		/// <summary>
		/// Compares each pair of lines once and edits them in place, so later pairs see end points
		/// that earlier pairs already shortened.
		/// </summary>
		public	ClsPocket LinesCross()
		{
			int	cn	= this.Count;

			for(int ii = 0;ii < cn-1;ii++){
				ClsLine	LineA	= (ClsLine)this[ii];
				for (int kk = ii+1; kk < cn;kk++){
					ClsLine	LineB	= (ClsLine)this[kk];
					ClsCrossPoint cp	= LineA.crsll(LineB);
					if (cp.cf > 0){
						double dlA1	= LineA.Length();		// LineA Length
						double dlA2	= LineA.Sp.Distance2D(cp.pa);	// LineAStart <=> Crossing-Point
						// A line's end moves to the crossing only when the crossing is nearer its
						// start than its full length and chkOnline reports it on the line.
						if ((dlA2 < dlA1) && (LineA.chkOnline(cp.pa) > 0)){		//交点が間に存在
							LineA.Ep.Set(cp.pa);
						}
						double dlB1	= LineB.Length();		// LineB Length
						double dlB2	= LineB.Sp.Distance2D(cp.pa);	// LineBStart <=> Crossing-Point
						if ((dlB2 < dlB1) && (LineB.chkOnline(cp.pa) > 0)){
							LineB.Ep.Set(cp.pa);
						}
					}
				}
			}
			return this;
		}

		/// <summary>
		/// Unlike LinesCross, this moves both end points only when the crossing lies on both lines.
		/// </summary>
		public	ClsPocket LinesCross2()
		{
			int	cn	= this.Count;

			for(int ii = 0;ii < cn-1;ii++){
				ClsLine	LineA	= (ClsLine)this[ii];
				for (int kk = ii+1; kk < cn;kk++){
					ClsLine	LineB	= (ClsLine)this[kk];
					ClsCrossPoint cp	= LineA.crsll(LineB);
					if (cp.cf > 0){
						if ((LineB.chkOnline(cp.pa) > 0) && (LineA.chkOnline(cp.pa) > 0)){
							LineA.Ep.Set(cp.pa);
							LineB.Ep.Set(cp.pa);
						}
					}
				}
			}
			return this;
		}

		/// <summary>
		/// Returns the smallest distance from any figure in this list to the end point of any line
		/// in Lines; it returns 0 when either list is empty.
		/// </summary>
		public		double	OffsetLimitLength(ClsPocket	Lines)
		{
			double Dist	= 0;
			int iCt		= 0;

			foreach (object obj in this){
				foreach (ClsLine objLn in Lines){
					double	dl	= ClsFig.DistanceLp(obj,objLn.Ep);	//End Obj -> To Line Distance
					if (iCt == 0){
						Dist	= dl;
					}
					if (Dist > dl){
						Dist	= dl;
					}
					iCt++;
				}
			}
			return Dist;
		}

		public		ClsPocket	GetLines()
		{
			ClsPocket	Lines	= new ClsPocket();

			foreach (object obj in this){
				if (obj.GetType().ToString() == ClsFigType.strClsG01){
					Lines.Add(obj);
				}
			}
			return Lines;
		}

		/// <summary>
		/// First collects later lines that chkOnLine reports as lying on an earlier line. It then
		/// adds every line of this list that lies on one of those, so the result can hold
		/// duplicates; RemoveOff(list) only needs a match.
		/// </summary>
		public		ClsPocket	ChkOnLines()
		{
			ClsPocket	chList= new ClsPocket();
			//--- 全て ---
			int	Count	= this.Count;
			for (int ii = 0; ii < Count-1;ii++)
			{
				ClsLine	objA	= (ClsLine)this[ii];	//先行
				objA.Ep.GetNormalVector(objA.Sp);	//正規化
				for (int jj = Count-1; jj > ii; jj--)
				{
					ClsLine	objB	= (ClsLine)this[jj];
					if (objA.chkOnLine(objB)){
						chList.Add(objB);
					}
				}
			}
			//1: 消すもののリストが存在 -----------------
			ClsPocket	FcList	= new ClsPocket();
			if (chList.Count > 0){
				Count	= this.Count;
				foreach (ClsLine objC in chList){
					for (int ii = Count -1;ii>=0;ii--){
						ClsLine	objP	= (ClsLine)this[ii];
						if (objC.chkOnLine(objP)){
							FcList.Add(objP);
						}
					}
				}
			}
			if (FcList.Count > 0){
				foreach(ClsLine objD in FcList){
					chList.Add(objD);
				}
			}
			return chList;
		}

		/// <summary>
		/// Writes one row per line as start, end and length with three decimals, then opens the
		/// written file in a separate process.
		/// </summary>
		public void DataOutLines(string strFlnm)
		{
			ArrayList	tmpList	= new ArrayList();
			string	strBuff;
			foreach (ClsLine lin in this){
				strBuff		= lin.Sp.toString3()+",";
				strBuff		= strBuff+lin.Ep.toString3()+",";
				strBuff		= strBuff+lin.Length().ToString("0.000");
				tmpList.Add(strBuff);
			}
			ClsSystem.PutStringData(strFlnm,tmpList);
			System.Diagnostics.Process.Start(@"NotePad.EXE",strFlnm);

		}
		/// <summary>
		/// An element of another type writes an empty row, so the row count always equals the
		/// element count.
		/// </summary>
		public void	DataOut(string strFlnm)
		{
			ArrayList	tmpList	= new ArrayList();
			string	strBuff;
			foreach (object objA in this){
				strBuff	= "";
				if (objA.GetType().ToString() == strClsG01){
					ClsG01	g01	= (ClsG01)objA;
					strBuff	= "G01,";
					strBuff	= strBuff+g01.Sp.toString3()+",";
					strBuff	= strBuff+g01.Ep.toString3()+",";
					strBuff	= strBuff+g01.Length().ToString("0.000");
				}
				else if (objA.GetType().ToString() == strClsG02){
					ClsG02	g02	= (ClsG02)objA;
					strBuff	= "G02,";
					strBuff	= strBuff+g02.Cp.toString3()+",";
					strBuff	= strBuff+g02.Sp.toString3()+",";
					strBuff	= strBuff+g02.Ep.toString3()+",";
					strBuff	= strBuff+g02.rr.ToString("0.000")+",";
					strBuff	= strBuff+g02.Length().ToString("0.000");
				}
				else if (objA.GetType().ToString() == strClsG03){
					ClsG03	g03	= (ClsG03)objA;
					strBuff	= "G03,";
					strBuff	= strBuff+g03.Cp.toString3()+",";
					strBuff	= strBuff+g03.Sp.toString3()+",";
					strBuff	= strBuff+g03.Ep.toString3()+",";
					strBuff	= strBuff+g03.rr.ToString("0.000")+",";
					strBuff	= strBuff+g03.Length().ToString("0.000");
				}
				tmpList.Add(strBuff);
			}
			ClsSystem.PutStringData(strFlnm,tmpList);
			System.Diagnostics.Process.Start(@"NotePad.EXE",strFlnm);
		}

		/// <summary>
		/// Returns 1 for more than three figures without counting them. For exactly one figure, it
		/// returns 1 if that figure is a full-circle arc and -1 if it is not an arc. Every other
		/// case returns 0, including an empty list. MakeOffset treats -1 as failure; for example, a
		/// lone G01 makes it return null.
		/// </summary>
		public int	CheckFigData()
		{
			int rtn	= 0;
			int iCt	= Count;
			if (iCt	>3) return 1;
			CountFigData();
			if (iCt	== 1){
				if (CtG02 == 1){
					ClsG02	g02		= (ClsG02)this[0];
					if (g02.IsCircle()){
						rtn	= 1;
					}
				}
				else if (CtG03 == 1){
					ClsG03	g03		= (ClsG03)this[0];
					if (g03.IsCircle()){
						rtn	= 1;
					}
				}
				else{
					rtn	= -1;
				}
			}
			return rtn;
		}

		public void	CountFigData()
		{
			CtG01	= 0;
			CtG02	= 0;
			CtG03	= 0;
			foreach (object obj in this){
				string	cname	= obj.GetType().ToString();
				if (cname == strClsG01){
					CtG01++;
				}
				else if (cname == strClsG02){
					CtG02++;
				}
				else if (cname == strClsG03){
					CtG03++;
				}
			}
		}

		/// <summary>
		/// The first element's box is copied in, and each later one widens it with its Max and Min
		/// corners; an empty list leaves AreaMaxMin unchanged.
		/// </summary>
		public void	GetAreaMaxMin()
		{
			int	jj	= 0;
			foreach (object obj in this){
				string	cname	= obj.GetType().ToString();
				ClsMaxMin	MaxMin	= new ClsMaxMin();
				if (cname == strClsG01){
					ClsG01	g01	= (ClsG01)obj;
					MaxMin	= g01.GetMaxMin();
				}
				else if (cname == strClsG02){
					ClsG02	g02	= (ClsG02)obj;
					MaxMin	= g02.GetMaxMin();
				}
				else if (cname == strClsG03){
					ClsG03	g03	= (ClsG03)obj;
					MaxMin	= g03.GetMaxMin();
				}
				if (jj == 0){
					AreaMaxMin.Set(MaxMin);
				}
				else{
					AreaMaxMin.ChkMaxMin(MaxMin.Max);
					AreaMaxMin.ChkMaxMin(MaxMin.Min);
				}
				jj++;
			}
		}

		/// <summary>
		/// Each row is the G code followed by the figure's own text; other element types give an
		/// empty row.
		/// </summary>
		public ArrayList GetNcList()
		{
			ArrayList	ncList	= new ArrayList();
			foreach (object obj in this){
				string	cname	= obj.GetType().ToString();
				string	buff	= "";
				if (cname == strClsG01){
					ClsG01	g01	= (ClsG01)obj;
					buff	= "G01"+g01.toString();
				}
				else if (cname == strClsG02){
					ClsG02	g02	= (ClsG02)obj;
					buff	= "G02"+g02.toString();
				}
				else if (cname == strClsG03){
					ClsG03	g03	= (ClsG03)obj;
					buff	= "G03"+g03.toString();
				}
				ncList.Add(buff);
			}
			return ncList;
		}

		public ArrayList MakeTmpList()
		{
			ArrayList	tmpList	= new ArrayList();
			// Two zero fields with six decimals are appended to every figure row.
			string	Dely	= ",0.000000,0.000000";

			foreach (object obj in this){
				string	cname	= obj.GetType().ToString();
				string	buff	= "";
				if (cname == strClsG01){
					ClsG01	g01	= (ClsG01)obj;
					buff	= "G01,"+g01.Ep.toString6()+Dely;
				}
				else if (cname == strClsG02){
					ClsG02	g02	= (ClsG02)obj;
					// G02 rows take Sp where G01 and G03 rows take Ep, which matches the reversed
					// point order SetData passes to G02.
					buff	= "G02,"+g02.Sp.toString6()+","+g02.Cp.toString6()+","+g02.rr.ToString("0.000000")+Dely;
				}
				else if (cname == strClsG03){
					ClsG03	g03	= (ClsG03)obj;
					buff	= "G03,"+g03.Ep.toString6()+","+g03.Cp.toString6()+","+g03.rr.ToString("0.000000")+Dely;
				}
				tmpList.Add(buff);
			}
			return tmpList;
		}

		/// <summary>
		/// Indexing element 0 throws on an empty list; an element of any other type yields a
		/// default point.
		/// </summary>
		public ClsXYZ	GetStartPoint()
		{
			ClsXYZ	pt	= new ClsXYZ();
			object	obj	= this[0];
			string	cname	= obj.GetType().ToString();
			if (cname == strClsG01){
				ClsG01	g01	= (ClsG01)obj;
				pt.Set(g01.Sp);
			}
			else if (cname == strClsG02){
				ClsG02	g02	= (ClsG02)obj;
				pt.Set(g02.Ep);		//Inverse
			}
			else if (cname == strClsG03){
				ClsG03	g03	= (ClsG03)obj;
				pt.Set(g03.Sp);
			}
			return pt;
		}
		//---------------------------------------------------
		// 線分一式の位置関係をオフセット処理で指定した位置に移動させる。
		//---------------------------------------------------
		// pit		： オフセット線分長
		// return	： Xzの座標一式がArrayListに生成されて返却される
		//---------------------------------------------------
		public ClsXYZList	MakePointZ(double pit)
		{
			// Wpt starts from its Init value, and each figure's points are generated from the last
			// point of the figure before it, so the list order sets the result.
			ClsXYZList	tmpList	= new ClsXYZList();
			ClsXYZ		Wpt		= new ClsXYZ();
			Wpt.Init();
			foreach (object cObj in this)
			{
				string	CType	= cObj.GetType().ToString();
				if (CType	== ClsPocket.strClsG01){
					ClsG01	Fg		= (ClsG01)cObj;
					ClsXYZList	tmpA	= Fg.MakePointZ(Wpt,pit);
					Wpt.Set(tmpA.GetEndP());
					tmpList.AddList(tmpA);
				}
				else if (CType	== ClsPocket.strClsG02){
					ClsG02	Fg		= (ClsG02)cObj;
					ClsXYZList tmpA	= Fg.MakePointZ(Wpt,pit);
					Wpt.Set(tmpA.GetEndP());
					tmpList.AddList(tmpA);
				}
				else if (CType	== ClsPocket.strClsG03){
					ClsG03	Fg		= (ClsG03)cObj;
					ClsXYZList tmpA	= Fg.MakePointZ(Wpt,pit);
					Wpt.Set(tmpA.GetEndP());
					tmpList.AddList(tmpA);
				}
			}
			return tmpList;
		}

		//---------------------------------------------------
		// 線分一式の位置関係をオフセット処理で指定した位置に移動させる。
		//---------------------------------------------------
		// pit		： オフセット線分長
		// return	： Xzの座標一式がArrayListに生成されて返却される
		//---------------------------------------------------
		public ClsXYZList	MakePointP(double pit)
		{
			// Only G01 figures use MakePointP; arcs still go through MakePointZ, with the same
			// chaining through Wpt.
			ClsXYZList	tmpList	= new ClsXYZList();
			ClsXYZ		Wpt		= new ClsXYZ();
			Wpt.Init();
			foreach (object cObj in this)
			{
				string	CType	= cObj.GetType().ToString();
				if (CType == ClsPocket.strClsG01){
					ClsG01	Fg		= (ClsG01)cObj;
					ClsXYZList	tmpA	= Fg.MakePointP(Wpt,pit);
					Wpt.Set(tmpA.GetEndP());
					tmpList.AddList(tmpA);
				}
					//--- MtCAMだけ ---
				else if (CType == ClsPocket.strClsG02){
					ClsG02	Fg		= (ClsG02)cObj;
					ClsXYZList tmpA	= Fg.MakePointZ(Wpt,pit);
					Wpt.Set(tmpA.GetEndP());
					tmpList.AddList(tmpA);
				}
				else if (CType == ClsPocket.strClsG03){
					ClsG03	Fg		= (ClsG03)cObj;
					ClsXYZList tmpA	= Fg.MakePointZ(Wpt,pit);
					Wpt.Set(tmpA.GetEndP());
					tmpList.AddList(tmpA);
				}
			}
			return tmpList;
		}
		/// <summary>
		/// Closed-figure offset. The offset copies are pruned in two passes (arcs with non-positive
		/// radius, then lines that lie on other lines), re-trimmed at their crossings with wrap,
		/// and checked by CheckFigData.
		/// </summary>
		public ClsPocket	MakeOffset(double ll,int Offset)
		{
			ClsPocket	pLine;
			//--- 中線ITEM作成 ---
			pLine		= GetMiddleDirectList(1,Offset,ll);

//--- 作成された中線補正線分の交点再計算 ---
			pLine		= pLine.LinesCross2();

			//--- オフセット線の取得 ---
			ClsPocket	OfLine01	= GetOffset01(Offset,ll);
															//1st	RemoveOff			:半径がマイナスになれば除去
			ClsPocket	OfLine02	= OfLine01.RemoveOff();
															//2nd		LinesOnCheck	:オフセット線上に補正線があるか検索
			ClsPocket	OfLine03	= OfLine02.GetLines();		// G01 Only
															//3rd		RemoveOff		:1stのRemoveOffだけではG01が不十分
															//			RemoveOffで除去されないのは削除する。
			ClsPocket	OfLine04	= OfLine03.ChkOnLines();
			// RemoveOff(list) removes from OfLine02 in place and returns it, so the crossing step
			// below sees the pruned OfLine02.
			OfLine01	= OfLine02.RemoveOff(OfLine04);
			//--- 交点再計算 ---
			ClsPocket	oLine		= OfLine02.GetOffsetFigCrossCalc3(1);
			int	Err	= oLine.CheckFigData();
			// A negative result, for example a single offset G01, makes the whole offset fail with
			// null.
			if (Err < 0) return null;
			return oLine;
		}
		/// <summary>
		/// Open-figure offset: drops arcs whose radius is no longer positive, then joins neighbours
		/// without wrap. There is no removal of lines lying on other lines and no CheckFigData
		/// test.
		/// </summary>
		public ClsPocket	MakeOffsetOpenFig(double ll,int Offset)
		{
			//--- オフセット線の取得 ---
			ClsPocket	OfLine01	= GetOffset01(Offset,ll);
			ClsPocket	OfLine02	= OfLine01.RemoveOff();
			//--- 交点再計算 ---
			ClsPocket	oLine		= OfLine02.GetOffsetFigCrossCalcExceptStEd();
			return oLine;
		}
		/// <summary>
		/// Sets every start, end and centre point to height zz; elements of other types keep their
		/// heights.
		/// </summary>
		public void	SetZ(double zz)
		{
			foreach (object cObj in this)
			{
				string	CType	= cObj.GetType().ToString();;
				if (CType	== strClsG01){
					ClsG01	Fg		= (ClsG01)cObj;
					Fg.Sp.z	=zz;
					Fg.Ep.z	=zz;
				}
				else if (CType	== strClsG02){
					ClsG02	Fg		= (ClsG02)cObj;
					Fg.Cp.z	=zz;
					Fg.Sp.z	=zz;
					Fg.Ep.z	=zz;
				}
				else if (CType	== strClsG03){
					ClsG03	Fg		= (ClsG03)cObj;
					Fg.Cp.z	=zz;
					Fg.Sp.z	=zz;
					Fg.Ep.z	=zz;
				}
			}
		}

		/// <summary>
		/// Builds points with the tool's Pt as pitch, then shifts them by the negated Tr and Rr
		/// through OffsetXZ.
		/// </summary>
		public ClsXYZList	MakePointP(ClsTool	cTool)
		{
			ClsXYZList	pList	= new ClsXYZList();
			ClsXYZList	aList	= MakePointP(cTool.Pt);
			pList	= aList.OffsetXZ(-cTool.Tr,-cTool.Rr);
			return pList;
		}

		public		ClsXYZList	GetCommonPoint()
		{
			ClsXYZList	pList	= new ClsXYZList();
			pList	= GetPointList();
			// Reduces the end point list from GetPointList with GetSameList;
			// GetOffsetFigCrossCalc3 passes the result to its edge edits.
			ClsXYZList	qList	= pList.GetSameList();
			return qList;
		}
		/// <summary>
		/// Adds two points per figure, start then end, in list order; elements of other types add
		/// nothing.
		/// </summary>
		public		ClsXYZList	GetPointList()
		{
			ClsXYZList	aList	= new ClsXYZList();
			//---
			foreach (object	obj in this){
				string	cname	= obj.GetType().ToString();
				if (cname == strClsG01){
					ClsG01	g01		= (ClsG01)obj;
					aList.Add(g01.Sp);
					aList.Add(g01.Ep);
				}
					//--- MtCAMだけ ---
				else if (cname == strClsG02){
					ClsG02	g02		= (ClsG02)obj;
					aList.Add(g02.Sp);
					aList.Add(g02.Ep);
				}
				else if (cname == strClsG03){
					ClsG03	g03		= (ClsG03)obj;
					aList.Add(g03.Sp);
					aList.Add(g03.Ep);
				}
			}
			return aList;
		}
	}
}
