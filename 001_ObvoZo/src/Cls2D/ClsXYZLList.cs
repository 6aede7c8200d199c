/*
 * Keeps ordered lists of points for 2D geometry. ClsXYZLList holds ClsXYZL entries, each a point
 * paired with a parameter l. Its Add overloads derive l from a line or an arc: the distance from
 * the line's start, or the angle the arc reports. SortL then orders the points along that element,
 * and Seiri drops neighbours that coincide. ClsXYZList holds plain ClsXYZ points used as a
 * polyline or closed outline. It has helpers to build the list from lines, remove near-duplicates,
 * shift or scale every point, turn the points back into line segments and write them to a text
 * file.
 */
using System;
using System.Diagnostics;
using System.Collections;

using ObvoZo.ClsSET;
using ObvoZo.ClsVector;

namespace ObvoZo
{
	namespace Cls2D
	{
		/// <summary>
		/// Every method here casts elements to ClsXYZL, so anything else added through the base
		/// ArrayList.Add makes those casts throw InvalidCastException.
		/// </summary>
		public class ClsXYZLList : ArrayList
		{
			public		ClsXYZLList()
			{
				Init();
			}
	
			public void Init()
			{
				this.Clear() ;
			}

			/// <summary>
			/// 始点による整列
			/// 最小値より最大値へ
			/// </summary>
			/// <returns></returns>
			public ClsXYZLList SortL()
			{
				// This is a selection sort by l, smallest first. Each pass removes the minimum
				// from this list and appends it to the result, so afterwards this list is empty
				// and the caller must use the returned list. With fewer than two entries it
				// returns this list itself, unchanged.
				ClsXYZLList	XYZLList	=	new ClsXYZLList();

				if(this.Count<2){
					return this;
				}
				
				do{
					int	lcount		=	this.Count;
					int	minN		=	0;
					ClsXYZL	minXYZL		=	(ClsXYZL)this[minN];

					for(int i=1;i<lcount;i++){
						ClsXYZL obj	=	(ClsXYZL)this[i];
						// The strict > keeps the earliest of equal l values, so ties keep their
						// order: l values 3, 1a, 1b come out as 1a, 1b, 3.
						if(minXYZL.l	>	obj.l ){
							minN	=	i;
							// A new ClsXYZL is built from the found entry; when index 0 is already
							// the minimum, that entry itself moves to the result.
							minXYZL		=	new ClsXYZL(obj);
						}
					}
					this.RemoveAt(minN);
					XYZLList.Add(minXYZL);
	
				}while(this.Count>0);

				return XYZLList;
			}

			/// <summary>
			/// Works in place on this list. It removes an entry that lies within ClsCrossPoint.EPSS
			/// of the entry just before it in both 3D position and l, and keeps the earlier of the
			/// two. It only runs with three or more entries, so a lone pair of duplicates is left
			/// alone.
			/// </summary>
			public ClsXYZLList	Seiri()
			{
				int	cnt=this.Count;
				ArrayList	poolA	=	new ArrayList();
				if(cnt>2){
					// Walks backward, comparing each entry i with i-1. For A, A', B where A'
					// matches A, only index 1 is pooled.
					for(int i=cnt-1;i>0;i--){
						ClsXYZL	PA	=	(ClsXYZL)this[i];
						int	iii=i-1;
						ClsXYZL	PB	=	(ClsXYZL)this[iii];
						if((PA.Distance3D(PB)<ClsCrossPoint.EPSS) 
							&& (Math.Abs(PA.l-PB.l)<ClsCrossPoint.EPSS)){
							poolA.Add(i);
							//	一致しているので取り除く処理
							//	今回は、iii は残す
						}
					}
					poolA.Sort();
					if(poolA.Count>0){
						// Indices are removed from the highest down, so each RemoveAt leaves the
						// positions still waiting to be removed unshifted.
						for(int i=(poolA.Count-1);i>-1;i--){
							int	no=(int)poolA[i];
							this.RemoveAt(no);
						}
					}
				}
				return this;
			}

			//	呼出し配列
			public void Add(ClsArc Arc,ClsXYZ pp){
				ClsXYZL	PP	=	new ClsXYZL();
				double angle	=	Arc.getAngle(pp);
				PP.Set(pp,angle);
				this.Add(PP);
			}

			/// <summary>
			/// The start and end points take the x and y components of getAngle() as their l
			/// values.
			/// </summary>
			public void Add(ClsArc Arc){
				ClsXYZ angle	=	Arc.getAngle();
				ClsXYZL	PP	=	new ClsXYZL();
				PP.Set(Arc.Sp,angle.x);
				this.Add(PP);
				ClsXYZL	p2	=	new ClsXYZL();
				p2.Set(Arc.Ep,angle.y);
				this.Add(p2);
			}

			/// <summary>
			/// l is the 3D distance from Lin.Sp to pp, so SortL orders points along the line from
			/// its start.
			/// </summary>
			public void Add(ClsLine Lin,ClsXYZ pp){
				ClsXYZL PP	=	new ClsXYZL();
				double ll		=	Lin.Sp.Distance3D(pp);
				PP.Set(pp,ll);
				this.Add(PP);
			}

			/// <summary>
			/// The start gets l 0 and the end gets the line length; a line from (0,0,0) to (3,4,0)
			/// gives l values 0 and 5.
			/// </summary>
			public void Add(ClsLine Lin){
				ClsXYZL ss	=	new ClsXYZL();
				ClsXYZL ee	=	new ClsXYZL();
				ss.Set(Lin.Sp,0);
				ee.Set(Lin.Ep,Lin.Sp.Distance3D(Lin.Ep));
				this.Add(ss);
				this.Add(ee);

			}

			public ClsXYZ GetClsXYZ(int no)
			{
				ClsXYZL	pp		=	(ClsXYZL)this[no];
				ClsXYZ	xyz		=	pp.getXYZ();
				return xyz;
			}

			public string	toString()
			{
				string	str="";
				int	n	=	this.Count;
				for(int i=0;i<n;i++){
					ClsXYZ	pp	=	(ClsXYZ)GetClsXYZ(i);
					str	=	str + pp.toString() + "\n";
				}
				return(str);
			}

		}

		public class ClsXYZList : ArrayList
		{
			public ClsXYZList()
			{
				Clear();
			}

			public void Add(ClsLine Line)
			{
				this.Add(Line.Sp);
				this.Add(Line.Ep);
			}

			public void	AddList(ClsXYZList pList)
			{
				foreach(ClsXYZ pp in pList){
					this.Add(pp);
				}
			}

			/// <summary>
			/// Appends the first line's start, then every line's end. For lines that each begin
			/// where the previous one ended, each joint therefore appears once.
			/// </summary>
			public void	AddList(ClsVectorFig LineList)
			{
				int	cnt	=	0;
				foreach(ClsLine	Line in LineList){
					if(cnt==0){
						this.Add(Line.Sp);
					}
					this.Add(Line.Ep);
					cnt++;
				}
			}

			/// <summary>
			/// Returns a new list holding the first point and each later point that is not within
			/// ClsCrossPoint.EPSS of a point already kept. The first point is removed from this
			/// list, which keeps the rest.
			/// </summary>
			public ClsXYZList Seiri()
			{
				ClsXYZList	XYZList	=	new ClsXYZList();
				if(this.Count>0){
					XYZList.Add(this[0]);
					this.RemoveAt(0);
					foreach(ClsXYZ pp in this){
						if(XYZList.ChkSame(pp)==0){
							XYZList.Add(pp);
						}
					}
				}
				return XYZList;
			}

			public void Set(ArrayList strList)
			{
				foreach(string wrk in strList){
					ClsXYZ	pp	=	new ClsXYZ();
					pp.Set(wrk);
					this.Add(pp);	
				}
			}

			public void SetNo(ArrayList strList)
			{
				foreach(string wrk in strList){
					ClsXYZ	pp	=	new ClsXYZ();
					pp.SetNo(wrk);
					this.Add(pp);
				}
			}

			/// <summary>
			/// Returns 1 when any stored point lies within ClsCrossPoint.EPSS of pp, otherwise 0;
			/// an empty list gives 0.
			/// </summary>
			public int	ChkSame(ClsXYZ	pp)
			{
				int	chk=0;
				foreach(ClsXYZ ppp in this){
					if(pp.Distance3D(ppp)<ClsCrossPoint.EPSS){
						chk=1;
						break;
					}
				}
				return chk;
			}

			public double GetX(int no)
			{
				ClsXYZ	pp		=	(ClsXYZ)this[no];
				return pp.x;
			}

			public double GetY(int no)
			{
				ClsXYZ	pp		=	(ClsXYZ)this[no];
				return pp.y;
			}

			public double GetZ(int no)
			{
				ClsXYZ	pp		=	(ClsXYZ)this[no];
				return pp.z;
			}
			public ClsXYZ GetDat(int no)
			{
				ClsXYZ	pp		=	(ClsXYZ)this[no];
				return pp;
			}

			/// <summary>
			/// Subtracts Count once from an index at or past the end, so with four points Get(5)
			/// returns index 1.
			/// </summary>
			public ClsXYZ Get(int no)
			{
				int	n			=	this.Count;
				if(no>=n){
					no	=	no - n;
				}

				return	(ClsXYZ)this[no];
			}
	
			/// <summary>
			/// Builds a closed outline. Line i runs from point i to point i+1, and the last line
			/// runs back to point 0. Three points give three lines; one point gives a single line
			/// from that point to itself.
			/// </summary>
			public ClsVectorFig	MakeLineList()
			{
				ClsVectorFig	LineList	=	new ClsVectorFig();
				int	lcnt	=	this.Count;
				for(int i=0;i<lcnt;i++){
					int	n	=	i+1;
					if(n>=lcnt){
						n	=	n	- lcnt;
					}
					ClsXYZ	k	=	(ClsXYZ)this[i];
					ClsXYZ	l	=	(ClsXYZ)this[n];
					ClsLine	line	=	new ClsLine(k,l);
					LineList.Add(line);
				}
				return LineList;
			}

			/// <summary>
			/// Sums every point with plus and divides by the count, giving the average position.
			/// </summary>
			public ClsXYZ GetWeightPos()
			{
				ClsXYZ	pp	=	new ClsXYZ();
				int	cnt	=	0;
				foreach(ClsXYZ p in this){
					pp.plus(p);
					cnt++;
				}
				pp	=	pp.Divide(cnt);
				return pp;
			}

			/// <summary>
			/// Minus, Plus, Divide and Multiple each return a new list holding the ClsXYZ operator
			/// result for every point.
			/// </summary>
			public ClsXYZList Minus(ClsXYZ obj)
			{
				ClsXYZList	list=new ClsXYZList();
				ClsXYZ pp;
				foreach(ClsXYZ px in this){
					pp	=	px - obj;
					list.Add(pp);
				}
				return list;
			}

			public ClsXYZList Plus(ClsXYZ obj)
			{
				ClsXYZList	list=new ClsXYZList();
				ClsXYZ pp;
				foreach(ClsXYZ px in this){
					pp	=	px + obj;
					list.Add(pp);
				}
				return list;
			}
		
			public ClsXYZList Minus(double dd)
			{
				ClsXYZList	list=new ClsXYZList();
				ClsXYZ pp;
				foreach(ClsXYZ px in this){
					pp	=	px - dd;
					list.Add(pp);
				}
				return list;
			}

			public ClsXYZList Plus(double dd)
			{
				ClsXYZList	list=new ClsXYZList();
				ClsXYZ pp;
				foreach(ClsXYZ px in this){
					pp	=	px + dd;
					list.Add(pp);
				}
				return list;
			}
		
			public ClsXYZList Divide(double dd)
			{
				ClsXYZList	list=new ClsXYZList();
				ClsXYZ pp;
				foreach(ClsXYZ px in this){
					pp	=	px / dd;
					list.Add(pp);
				}
				return list;
			}
		
			public ClsXYZList Multiple(double dd)
			{
				ClsXYZList	list=new ClsXYZList();
				ClsXYZ pp;
				foreach(ClsXYZ px in this){
					pp	=	px * dd;
					list.Add(pp);
				}
				return list;
			}
		
			/// <summary>
			/// Rotates the order so index no comes first: a,b,c,d with no 2 becomes c,d,a,b. The
			/// same point objects go into the new list.
			/// </summary>
			public ClsXYZList Renum(int no)
			{
				ClsXYZList	list=new ClsXYZList();
				int	cnt	=	this.Count;
				for(int i=no;i<cnt;i++){
					ClsXYZ pp	=	(ClsXYZ)this[i];
					list.Add(pp);
				}
				for(int i=0;i<no;i++){
					ClsXYZ pp	=	(ClsXYZ)this[i];
					list.Add(pp);	
				}
				return list;
			}

			public ArrayList	SaveTxt()
			{
				ArrayList list=new ArrayList();
				foreach(ClsXYZ pp in this){
					string str	=	pp.toString();
					list.Add(str);
				}
				return list;
			}
	
			/// <summary>
			/// Writes the SaveTxt lines to strFlnm, then opens the file in Notepad. The path is
			/// quoted so spaces survive. ListUp does the same.
			/// </summary>
			public void	Save(string strFlnm)
			{
				ArrayList list1	=	SaveTxt();
				ClsSystem.PutStringData(strFlnm,list1);
				Process.Start("NotePad.EXE","\"" + strFlnm + "\"");
			}

			public ClsXYZ	Last()
			{
				ClsXYZ pp	=	new ClsXYZ();
				if(this==null){
					pp		=	null;
				}else{
					int	cnt	=	this.Count;
					cnt--;
					pp	=	(ClsXYZ)this[cnt];
				}
				return pp;
			}
	

			public ArrayList		GetDataList()
			{
				ArrayList list=new ArrayList();
				foreach(ClsXYZ pp in this){
					string strq	=	pp.toString3();
					list.Add(strq);
				}
				return list;
			}

			/// <summary>
			/// Compares the first and last points with Same, telling whether the list closes on
			/// itself.
			/// </summary>
			public bool	ChkSame1Last()
			{
				int	cnt	=	this.Count;
				ClsXYZ ppS	=	(ClsXYZ)this[0];
				ClsXYZ ppE	=	(ClsXYZ)this[cnt-1];
				bool bRt	=	ppS.Same(ppE);
				return bRt;
			}

			public void ListUp(string strFlnm)
			{
				ArrayList	listA	=	SaveTxt();
				ClsSystem.PutStringData(strFlnm,listA);
				Process.Start("NotePad.exe","\"" + strFlnm + "\"");
			}
	
			public ClsXYZ	GetSartP()
			{
				ClsXYZ	pp=(ClsXYZ)this[0];
				return pp;
			}

			public ClsXYZ	GetEndP()
			{
				int	n		=	this.Count;
				ClsXYZ	pp		=	(ClsXYZ)this[n-1];
				return pp;
			}

			/// <summary>
			/// Returns 0 for no match, 1 for the start and 2 for the end. When start and end
			/// coincide, the end check runs last, so 2 wins.
			/// </summary>
			public int ChkEdgePoint(ClsXYZ pp)
			{
				int	rt	=	0;
				ClsXYZ Sp	=	GetSartP();
				ClsXYZ Ep	=	GetEndP();
				if(pp.IsSameEps6(Sp)==true){
					rt=1;
				}
				if(pp.IsSameEps6(Ep)==true){
					rt=2;
				}
				return rt;
			}


			public ClsXYZList ExchangeSE()
			{
				ClsXYZList obj		=	new ClsXYZList();
				int Cnt				=	this.Count;
				for(int i=Cnt-1;i>=0;i--){
					ClsXYZ	aaa	=	(ClsXYZ)this[i];
					obj.Add(aaa);
				}
				return obj;
			}

			public ClsXYZList OffsetXZ(double xl,double zl)
			{
				ClsXYZ	obj;
				ClsXYZList	pList	=	new ClsXYZList();
				foreach(ClsXYZ px in this){
					obj	=	new ClsXYZ();
					obj.x	=	px.x + xl;
					obj.y	=	px.y;
					obj.z	=	px.z + zl;
					pList.Add(obj);
				}
				return pList;
			}

			/// <summary>
			/// Adds each point that has an IsSame match later in the list. For A,B,A,A this returns
			/// the A at index 0 and the A at index 2; the last copy of a group is never added.
			/// </summary>
			public ClsXYZList	GetSameList()
			{
				ClsXYZList	sameList	=	new ClsXYZList();
				int	lcount	=	this.Count;
				for(int nn	=	0;nn<lcount-1;nn++){
					int	sss	=	0;
					for(int i=nn+1;i<lcount;i++){			
						ClsXYZ		q	=	(ClsXYZ)this[nn];
						ClsXYZ		p	=	(ClsXYZ)this[i];
						bool	ch	=	q.IsSame(p);
						if(ch==true){	
							sss=1;
						}
					}
					if(sss==1){
						sameList.Add(this[nn]);
					}
				}
				return sameList;	
			}

			/// <summary>
			/// The first point sets the bounds through Set, and each later point widens them
			/// through ChkMaxMin. An empty list returns a fresh ClsMaxMin.
			/// </summary>
			public ClsMaxMin GetMaxMin()
			{
				ClsMaxMin	CmaxMin	=	new ClsMaxMin();
				int	cnt	=	0;
				foreach(ClsXYZ pp in this){
					if(cnt==0){
						cnt++;
						CmaxMin.Set(pp);
					}else{
						CmaxMin.ChkMaxMin(pp);
					}
				}
				return CmaxMin;
			}
		}
	}
}
