/*
 * Bounding-box, intersection, hit-test and edge-chaining routines over a list of figure objects
 * (lines, arcs, points, text, dimensions, NC data and nested lists). Each element's kind is found
 * by comparing its runtime type name string with the ClsFigType constants, so only an exact string
 * match selects a branch. The list itself is the only shared state, and GetSrchEdgeFig removes the
 * figures it consumes. Intersection work runs in a fixed order: getCrossPoint finds candidate
 * points and chkPointOnLine then confirms them. The Search methods run search on each element and
 * then pick one hit with getNearFig2.
 */
using System;
using System.Collections;
using System.Drawing;
/* ************************************************************************************************
 *                                                                                                *
 *                         ClsVectorFigure Class                                          *
 *             作成日・2002/12/07  Ver 1.00                                             *                
 *                                                                                                *
 **************************************************************************************************/
using ObvoZo.ClsSET;
using ObvoZo.Cls2D;
using ObvoZo.ClsElectric;
using ObvoZo.Chinretsu;
using ObvoZo.ClsDim;
using ObvoZo.NC;

namespace ObvoZo.ClsVector
{

	public partial class ClsVectorFig : ArrayList
	{
		/// <summary>
		/// Builds one box over all contributing elements, merging each one's extent with ChkMaxMin;
		/// elements of any other type, and null entries, add nothing.
		/// </summary>
		public ClsMaxMin GetMaxMin()
		{
			ArrayList st = new ArrayList();
			ClsMaxMin	mm = new ClsMaxMin();

			// Stays 0 until the first contributing element, which seeds the box with Set so that
			// the default values of a new ClsMaxMin never take part in the extremes.
			int cf = 0;
			for (int ii=0;ii<Count;ii++)	{

				object obj = new object();
				obj = this[ii];
				switch(ii)		{
					case 10300:
					case 10400:
					case 10500:
					case 10600:
					case 10700:
						string stt = ii.ToString("0000000") + mm.Max.toString() + mm.Min.toString();
						st.Add(stt);
						break;
				}
				if(obj!=null)	{

					if(obj.GetType().ToString() == ClsFigType.strClsLine)	{
						ClsLine	Line = new ClsLine();
						Line = (ClsLine)obj;
						ClsMaxMin	mmm = Line.GetMaxMin();
						if(mmm != null)	{
							if(cf == 0)	{
								mm.Set(mmm);
								cf++;
							}
							mm.ChkMaxMin(mmm);
						}
					}
					else if(obj.GetType().ToString() == ClsFigType.strClsPoint)	{
						// A point counts only while its Em.Del flag is 0, and it gives a single
						// corner, Sp, to the box.
						ClsPoint	Point = (ClsPoint)obj;
						if(Point.Em.Del == 0)	{
							if(cf == 0)	{
								mm.Set(Point.Sp);
								cf++;
							}
							mm.ChkMaxMin(Point.Sp);
						}

					}
					else if(obj.GetType().ToString() == ClsFigType.strClsSquare)	{
						// A square counts only when not deleted, and it contributes its two
						// corners, Sp and Ep.
						ClsSquare	Square = new ClsSquare();
						Square = (ClsSquare)obj;
						if(Square.Em.Del == 0)	{
							if(cf == 0)	{
								mm.Set(Square.Sp);
								cf++;
							}
							mm.ChkMaxMin(Square.Sp);
							mm.ChkMaxMin(Square.Ep);
						}
					}
					else if(obj.GetType().ToString() == ClsFigType.strClsArc)	{
						ClsArc	Arc = new ClsArc();
						Arc = (ClsArc)obj;
						ClsMaxMin	mmm = Arc.GetMaxMin();
						if(mmm != null)	{
							if(cf == 0)	{
								mm.Set(mmm);
								cf++;
							}
							mm.ChkMaxMin(mmm);
						}
					}
					else if(obj.GetType().ToString() == ClsFigType.strClsNode)	{
						ClsNode	Node = new ClsNode();
						Node = (ClsNode)obj;
						ClsMaxMin	mmm = Node.Arc.GetMaxMin();
						if(mmm != null)	{
							if(cf == 0)	{
								mm.Set(mmm);
								cf++;
							}
							mm.ChkMaxMin(mmm);
						}
					}
					else if(obj.GetType().ToString() == ClsFigType.strClsDim)	{
						ClsDimension	Dim = new ClsDimension();
						Dim = (ClsDimension)obj;
						// A dimension that seeds the box starts it at Sp; Ep and Op are then added
						// like those of every later dimension.
						if(Dim.Em.Del == 0)	{
							if(cf == 0)	{
								mm.Set(Dim.Sp);
								cf++;
							}
							mm.ChkMaxMin(Dim.Sp);
							mm.ChkMaxMin(Dim.Ep);
							mm.ChkMaxMin(Dim.Op);
						}

					}
					else if(obj.GetType().ToString() == ClsFigType.strClsChinretsu)	{
						ClsChinretsu	cha = new ClsChinretsu();
						cha = (ClsChinretsu)obj;
						// The chain's box is fetched before the delete check but used only when
						// Del is 0; after the seed, its Min and Max corners are merged one at a
						// time.
						ClsMaxMin	mmm = cha.GetMaxMin();
						if(cha.Em.Del == 0)	{
							if(cf == 0)	{
								mm.Set(mmm);
								cf++;
							}
							else	{
								mm.ChkMaxMin(mmm.Min);
								mm.ChkMaxMin(mmm.Max);
							}
						}
					}
					else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)	{
						ClsVectorFig vecFig = (ClsVectorFig)obj;
						// Nested lists are measured recursively with no delete check, so whatever
						// box the inner call returns is merged, including one it never seeded
						// because it had no contributing elements.
						ClsMaxMin	mmm = vecFig.GetMaxMin();
						if(cf == 0)	{
							mm.Set(mmm);
							cf++;
						}
						mm.ChkMaxMin(mmm);
					}
					
				}
			}
			// If no element contributed, this is still the newly constructed ClsMaxMin, unchanged.
			return mm;
		}
		/************************************************************************
		*						getVectorCrossPoint(jj)							*
		************************************************************************/
		public ArrayList getVectorCrossPoint(int	jj)	{
			// Collects every point where element jj meets another element: for each other index,
			// getCrossPoint proposes up to two candidates, and only candidates that chkPointOnLine
			// places on both figures are kept.
			int	hh=0;
			int	cf=0;
			ClsCrossPoint	cp = new ClsCrossPoint();
			ArrayList	pList = new ArrayList();

			for(hh=0;hh<Count;hh++)	{
				if(hh != jj)	{
					cp = getCrossPoint(jj,hh);
					// cp.cf is the candidate count, so pa is read when it is at least 1 and pb
					// only when it is 2.
					if(cp.cf > 0)	{
						cf = chkPointOnLine(jj,hh,cp.pa);
						if(cf > 0)	
							pList.Add(cp.pa);
						if(cp.cf > 1)	{
							cf = chkPointOnLine(jj,hh,cp.pb);
							if(cf > 0)
								pList.Add(cp.pb);
						}
					}
				}
			}

			return pList;
		}
		/************************************************************************
		*						getVectorCrossPoint(objA)						*
		************************************************************************/
		public ArrayList getVectorCrossPoint(object objA)	{
			// Gathers the points that ClsFig.GetCrossPointOnLine reports between objA and each
			// element in turn, including objA itself if it is in this list; the points are added
			// here with no further check.
			ClsCrossPoint	cp = new ClsCrossPoint();
			ArrayList	pList = new ArrayList();

			foreach(object objB in this)	{
				cp = ClsFig.GetCrossPointOnLine(objA,objB);
				if(cp.cf > 0)	{
					pList.Add(cp.pa);
					if(cp.cf > 1)	
						pList.Add(cp.pb);
				}
			}
			return pList;
		}
		/************************************************************************
		*						getCrossPoint(Line)								*
		************************************************************************/
		public	ClsLine	getCrossPoint(ClsLine	Line)	{
			// Finds where the given line meets the list's lines and arcs and returns the longest
			// span between those points, or null if there are fewer than two. Here cf counts the
			// points taken so far, up to 2.
			int		cf=0;
			ClsLine	retLine = new ClsLine();

			for(int hh=0;hh<Count;hh++)	{
				object obj = new object();
				obj = this[hh];
				ClsCrossPoint	cp = new ClsCrossPoint();
				if(obj.GetType().ToString() == ClsFigType.strClsLine)	{
					ClsLine	orgLine = (ClsLine)obj;
					cp = orgLine.crsll(Line);
					if(cp.cf > 0)	{
						// A line's intersection is kept only if pa lies on that element, which is
						// orgLine; when it does not, the whole result is dropped.
						if(orgLine.chkOnline(cp.pa) == 0) 
							cp.cf = 0;
					}
				}
				else if(obj.GetType().ToString() == ClsFigType.strClsArc)	{
					ClsArc	orgArc = (ClsArc)obj;
					cp = orgArc.crsrl(Line);
					// pb is tested first, so that when pa is dropped a surviving pb can be moved
					// into pa. Example: cf=2, pb on the arc and pa off it, gives cf=1 and pa=pb.
					// If both points are off the arc, cf ends at 0.
					if(cp.cf > 1)	{
						if(orgArc.chkOnline(cp.pb) == 0) 
							cp.cf--;
					}
					if(cp.cf > 0)	{
						if(orgArc.chkOnline(cp.pa) == 0) 	{
							cp.cf--;
							if(cp.cf == 1) cp.pa.Set(cp.pb);
						}
					}
				}
				// The first point becomes Sp and the second becomes Ep; each later point goes to
				// GetLongerLine and cf is set back to 2, so retLine always holds exactly two ends
				// once it has reached two points.
				if(cp.cf == 1 || cp.cf == 2)	{
					if(cf == 0) retLine.Sp.Set(cp.pa);
					if(cf == 1) retLine.Ep.Set(cp.pa);
					cf++;
				}
				if(cf > 2 )	{
					retLine = retLine.GetLongerLine(cp.pa);
					cf = 2;
				}
				// For two-point results, pb runs through the same fill-or-extend steps after pa.
				if(cp.cf == 2)	{
					if(cf == 0) retLine.Sp.Set(cp.pb);
					if(cf == 1) retLine.Ep.Set(cp.pb);
					cf++;
				}
				if(cf > 2 )	{
					retLine = retLine.GetLongerLine(cp.pb);
					cf = 2;
				}
			}
			// A single intersection, or none, leaves cf below 2, and the partly filled line is
			// discarded.
			if(cf == 2)
				return retLine;
			else
				return null;
		}
		/************************************************************************
		*						getCrossPoint(ii.jj)							*
		************************************************************************/
		public	ClsCrossPoint	getCrossPoint(int	ii,int	jj)	{
			// Returns the raw intersection of elements ii and jj. Only line/line, line/arc,
			// arc/line and arc/arc pairs are computed; any other pair, equal indexes, or an index
			// at or beyond Count gives the untouched new ClsCrossPoint.
			ClsCrossPoint	retPoint = new ClsCrossPoint();
			int	dataCount=Count;

			if(ii < dataCount && jj < dataCount && ii!=jj)	{
				object obja = new object();
				obja = this[ii];
				object objb = new object();
				objb = this[jj];
				if(obja.GetType().ToString() == ClsFigType.strClsLine)	{	// l-????
					ClsLine	Linea = new ClsLine();
					Linea = (ClsLine)obja;
					if(objb.GetType().ToString() == ClsFigType.strClsLine)	{	// l-l
						ClsLine	Lineb = new ClsLine();
						Lineb = (ClsLine)objb;
						// Only the second element's delete flag is checked here; the first element
						// is intersected whatever its Del value.
						if(Lineb.Em.Del == 0)	{
							retPoint  = Linea.crsll(Lineb);
						}
					}
					if(objb.GetType().ToString() == ClsFigType.strClsArc)	{	// l-a
						ClsArc	Arcb = new ClsArc();
						Arcb = (ClsArc)objb;
						if(Arcb.Em.Del == 0)	{
							retPoint  = Linea.crslr(Arcb);
						}
					}
				}
				if(obja.GetType().ToString() == ClsFigType.strClsArc)	{	// a-????
					ClsArc	Arca = new ClsArc();
					Arca = (ClsArc)obja;
					if(objb.GetType().ToString() == ClsFigType.strClsLine)	{	// a-l
						ClsLine	Lineb = new ClsLine();
						Lineb = (ClsLine)objb;
						if(Lineb.Em.Del == 0)	{
							retPoint  = Arca.crsrl(Lineb);
						}
					}

					if(objb.GetType().ToString() == ClsFigType.strClsArc)	{	// a-a
						ClsArc	Arcb = new ClsArc();
						Arcb = (ClsArc)objb;
						if(Arcb.Em.Del == 0)	{
							retPoint  = Arca.crsrr(Arcb);
						}
					}
				}
			}
			return retPoint;
		}
		/************************************************************************
		*						chkPointOnLine(ii,jj,pp)						*
		************************************************************************/
		public	int	chkPointOnLine(int  ii,int jj,ClsXYZ pp)	{
			// Tests pp against both elements within ClsCrossPoint.EPSS. The first element must
			// pass before the second is tested, and the second's result is what gets returned. If
			// element jj is neither a line nor an arc, the first element's result is returned.
			// Equal indexes, or an element ii of another type, give 0.
			ClsCrossPoint	cp= new ClsCrossPoint();
			int cf=0;

			if(ii != jj)	{

				object obja = new object();
				obja = this[ii];
				object objb = new object();
				objb = this[jj];

				if(obja.GetType().ToString() == ClsFigType.strClsLine)	{
					ClsLine	Line = new ClsLine();
					Line = (ClsLine)obja;
					cf=Line.chkOnline(pp,ClsCrossPoint.EPSS);
					if(cf > 0)	{
						if(objb.GetType().ToString() == ClsFigType.strClsLine)	{
							ClsLine	Linea = new ClsLine();
							Linea = (ClsLine)objb;
							cf =Linea.chkOnline(pp,ClsCrossPoint.EPSS);
						}
						if(objb.GetType().ToString() == ClsFigType.strClsArc)	{
							ClsArc	Arc = new ClsArc();
							Arc = (ClsArc)objb;
							cf =Arc.chkOnline(pp,ClsCrossPoint.EPSS);
						}
					}
				}
				if(obja.GetType().ToString() == ClsFigType.strClsArc)	{
					ClsArc	Arc = new ClsArc();
					Arc = (ClsArc)obja;
					cf=Arc.chkOnline(pp,ClsCrossPoint.EPSS);
					if(cf > 0)	{
						if(objb.GetType().ToString() == ClsFigType.strClsLine)	{
							ClsLine	Line = new ClsLine();
							Line = (ClsLine)objb;
							cf =Line.chkOnline(pp,ClsCrossPoint.EPSS);
						}
						if(objb.GetType().ToString() == ClsFigType.strClsArc)	{
							ClsArc	Arca = new ClsArc();
							Arca = (ClsArc)objb;
							cf =Arca.chkOnline(pp,ClsCrossPoint.EPSS);
						}
					}
				}
			}
			return cf;
		}
		//===========================================================================
		//	テキスト等の図形を検索
		//===========================================================================
		public int search(int Chk,int	ii,ClsXYZ	pp,double rr)	{
			// Hit-tests element ii at point pp with radius rr, but only if the element's kind is
			// enabled in the Chk bit mask; a null element or a masked-out kind gives 0. Callers
			// treat a return of 1 as a hit.
			int	cf = 0;

			object	obj = new object();
			obj = this[ii];
			if(obj==null) return cf;

			if(obj.GetType().ToString() == ClsFigType.strClsPoint)	{
				if((Chk & SRCH_POINT) > 0)	{
					ClsPoint	Point= (ClsPoint)obj;
					cf = Point.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsLine)	{
				if((Chk & SRCH_LINE) > 0)	{
					ClsLine	Line= (ClsLine)obj;
					cf = Line.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsArc)	{
				if((Chk & SRCH_ARC) > 0)	{
					ClsArc	Arc= (ClsArc)obj;
					cf = Arc.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsNcData)	{
				if((Chk & SRCH_NCDT) > 0)	{
					ClsNcData	Ncd = (ClsNcData)obj;
					cf = Ncd.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsText)	{
				if((Chk & SRCH_TEXT) > 0)	{
					ClsText	Text = (ClsText)obj;
					cf = Text.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsText2)	{
				if((Chk & SRCH_TEXT) > 0)	{
					ClsText2	Text = (ClsText2)obj;
					cf = Text.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsDim)	{
				if((Chk & SRCH_DIM) > 0)	{
					ClsDimension	Dim = (ClsDimension)obj;
					cf = Dim.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsChinretsu)	{
				// Chain figures are tested whatever the value of Chk.
				ClsChinretsu	cha = (ClsChinretsu)obj;
				cf = cha.search(pp,rr);
			}
			return cf;
		}
		public ClsVectorFig	SearchNearestFig(Graphics Gp,ClsSetData Csd,ClsLayer CLayer,int SrcChk,ClsXYZ pp,double ll)	{
			// Returns the elements that search reports as hit at pp, reduced to the single one
			// chosen by getNearFig2 when there is more than one. Gp, Csd and CLayer are not read
			// here.
			int	ii=0,cf=0;
			ClsVectorFig	tmp = new ClsVectorFig();

			// The scan runs from the last element to the first, so tmp holds the hits in reverse
			// list order and getNearFig2's index refers to that order.
			for(ii=Count - 1;ii>=0;ii--)	{
				object	obj = new object();
				obj = this[ii];
				cf=search(SrcChk,ii,pp,ll);
				if(cf == 1)	{
					tmp.Add(obj);
				}
			}
			if(tmp.Count > 1)	{
				int	ss = tmp.getNearFig2(pp);
				// A negative index from getNearFig2 leaves all the hits in the result.
				if(ss >= 0)	{
					object	obj = tmp[ss];
					tmp.Clear();
					tmp.Add(obj);
					
				}
			}

			return tmp;
		}
		public ClsVectorFig	Search1(Graphics Gp,ClsSetData Csd,ClsLayer CLayer,int SrcChk,ClsXYZ pp,double ll)	{
			// Works like SearchNearestFig, but also draws every element as it is scanned: hits
			// with the last Draw argument -1 and the rest with 0.
			int	ii=0,cf=0;
			object	obj = new object();
			ClsVectorFig	tmp = new ClsVectorFig();

			for(ii=Count - 1;ii>=0;ii--)	{
				obj = this[ii];
				cf=search(SrcChk,ii,pp,ll);
				if(cf == 1)	{

					tmp.Add(obj);
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,-1);
				}
				else	{
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,0);
				}
			}
			if(tmp.Count > 0)	{
				int	ss = tmp.getNearFig2(pp);
				if(ss >= 0)	{
					obj = tmp[ss];
				}
				// Every hit is redrawn with 0 and then only the chosen figure with -1, so on
				// screen only that figure keeps the -1 drawing; the returned list holds just that
				// figure.
				foreach(object objj in tmp)	{
					ClsFig.Draw(0,objj,Gp,Csd,CLayer,0);
				}
				ClsFig.Draw(0,obj,Gp,Csd,CLayer,-1);
				tmp.Clear();
				tmp.Add(obj);
			}
			return	tmp;
		}
		//==================================================================================
		//	片側エッジ探索
		//==================================================================================
		public ClsVectorFig	SearchEdgeLink(Graphics Gp,ClsSetData Csd,ClsLayer CLayer,int SrcChk,ClsXYZ pp,double ll)	{
			// Picks a single figure under pp in the same way as Search1, including the drawing,
			// and then hands that one-element list to GetSearchEdgeFig. An empty ClsVectorFig is
			// returned when nothing was hit.
			int	ii=0,cf=0;
			object	obj = new object();
			ClsVectorFig	tmp = new ClsVectorFig();

			for(ii=Count - 1;ii>=0;ii--)	{
				obj = this[ii];

				cf=search(SrcChk,ii,pp,ll);
				if(cf == 1)	{

					tmp.Add(obj);
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,-1);
				}
				else	{
					ClsFig.Draw(0,obj,Gp,Csd,CLayer,0);
				}
			}
			if(tmp.Count > 0)	{
				int	ss = tmp.getNearFig2(pp);
				if(ss >= 0)	{
					obj = tmp[ss];
				}
				foreach(object objj in tmp)	{
					ClsFig.Draw(0,objj,Gp,Csd,CLayer,0);
				}
				ClsFig.Draw(0,obj,Gp,Csd,CLayer,-1);
				tmp.Clear();
				tmp.Add(obj);
			}
			ClsVectorFig	rData = new ClsVectorFig();
			if(tmp.Count > 0)	{
				// Only reached with exactly one figure in tmp, because the block above clears tmp
				// down to the chosen object.
				rData = GetSearchEdgeFig(tmp);
			}
			return rData;
		}
		//===========================================================================
		//	テキスト等の図形を検索
		//===========================================================================
		public int searchEdge(int Chk,int	ii,ClsXYZ	pp,double rr)	{
			// Variant of search that skips deleted elements. Lines and NC data are tested with
			// their searchEdge against the fixed ClsCrossPoint.EPSS tolerance instead of rr, while
			// points still use rr. Arcs, text, dimensions and chains always give 0.
			int	cf = 0;

			object	obj = new object();
			obj = this[ii];
			if(obj==null) return cf;



			if(obj.GetType().ToString() == ClsFigType.strClsPoint)	{
				if((Chk & SRCH_POINT) > 0)	{
					ClsPoint	Point= (ClsPoint)obj;
					if(!Point.Em.ChkDel())
						cf = Point.search(pp,rr);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsLine)	{
				if((Chk & SRCH_LINE) > 0)	{
					ClsLine	Line= (ClsLine)obj;
					if(!Line.Em.ChkDel())
						cf = Line.searchEdge(pp,ClsCrossPoint.EPSS);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsArc)	{
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsNcData)	{
				if((Chk & SRCH_NCDT) > 0)	{
					ClsNcData	Ncd = (ClsNcData)obj;
					if(!Ncd.Em.ChkDel())
						cf = Ncd.searchEdge(pp,ClsCrossPoint.EPSS);
				}
			}
			return cf;
		}
		public int chkInArea(int ii,ClsXYZ sp,ClsXYZ ep,int SrcChk)	{
			// Per-element rectangle test between sp and ep, filtered by the SrcChk mask in the
			// same way as search; chains are tested regardless of the mask and dimensions are not
			// tested at all.
			int	cf = 0;
			object	obj = new object();
			obj = this[ii];

			if(obj.GetType().ToString() == ClsFigType.strClsPoint)	{
				if((SrcChk & SRCH_POINT) > 0)	{
					ClsPoint	Point= (ClsPoint)obj;
					cf = Point.chkInArea(sp,ep);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsLine)	{
				if((SrcChk & SRCH_LINE) > 0)	{
					ClsLine	Line= (ClsLine)obj;
					cf = Line.chkInArea(sp,ep);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsArc)	{
				if((SrcChk & SRCH_ARC) > 0)	{
					ClsArc	Arc= (ClsArc)obj;
					cf = Arc.chkInArea(sp,ep);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsText)	{
				if((SrcChk & SRCH_TEXT) > 0)	{
					ClsText	Text = (ClsText)obj;
					cf = Text.chkInArea(sp,ep);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsText2)	{
				if((SrcChk & SRCH_TEXT) > 0)	{
					ClsText2	Text = (ClsText2)obj;
					cf = Text.chkInArea(sp,ep);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsNcData)	{
				if((SrcChk & SRCH_NCDT) > 0)	{
					ClsNcData	Ncd = (ClsNcData)obj;
					cf = Ncd.chkInArea(sp,ep);
				}
			}
			else if(obj.GetType().ToString() == ClsFigType.strClsChinretsu)	{
				ClsChinretsu	Tana = (ClsChinretsu)obj;
				cf = Tana.chkInArea(sp,ep);
			}
			return cf;
		}
		//===========================================================================
		//	テキスト等の図形を検索
		//===========================================================================
		public ClsVectorFig	chkInArea(Graphics Gp,ClsSetData Csd,ClsLayer CLayer,ClsXYZ sp,ClsXYZ ep,int SrcChk)	{
			// Rectangle selection over the whole list: each element of an enabled kind (dimensions
			// included, and chains always) whose chkInArea is nonzero is drawn with -1 and
			// collected. Deleted elements are not filtered out, and elements that are not hit are
			// not redrawn.
			ClsVectorFig	tmp = new ClsVectorFig();

			foreach(object bb in this)	{
				int	cf = 0;
				if(bb.GetType().ToString() == ClsFigType.strClsPoint)	{
					if((SrcChk & SRCH_POINT) > 0)	{
						ClsPoint	Point= (ClsPoint)bb;
						cf = Point.chkInArea(sp,ep);
					}
				}
				else if(bb.GetType().ToString() == ClsFigType.strClsLine)	{
					if((SrcChk & SRCH_LINE) > 0)	{
						ClsLine	Line= (ClsLine)bb;
						cf = Line.chkInArea(sp,ep);
					}
				}
				else if(bb.GetType().ToString() == ClsFigType.strClsArc)	{
					if((SrcChk & SRCH_ARC) > 0)	{
						ClsArc	Arc= (ClsArc)bb;
						cf = Arc.chkInArea(sp,ep);
					}
				}
				else if(bb.GetType().ToString() == ClsFigType.strClsText)	{
					if((SrcChk & SRCH_TEXT) > 0)	{
						ClsText	Text= (ClsText)bb;
						cf = Text.chkInArea(sp,ep);
					}
				}
				else if(bb.GetType().ToString() == ClsFigType.strClsText2)	{
					if((SrcChk & SRCH_TEXT) > 0)	{
						ClsText2	Text= (ClsText2)bb;
						cf = Text.chkInArea(sp,ep);
					}
				}
				else if(bb.GetType().ToString() == ClsFigType.strClsNcData)	{
					if((SrcChk & SRCH_NCDT) > 0)	{
						ClsNcData	Ncd= (ClsNcData)bb;
						cf = Ncd.chkInArea(sp,ep);
					}
				}
				else if(bb.GetType().ToString() == ClsFigType.strClsChinretsu)	{
					ClsChinretsu	cha= (ClsChinretsu)bb;
					cf = cha.chkInArea(sp,ep);
				}
				else if(bb.GetType().ToString() == ClsFigType.strClsDim)	{
					if((SrcChk & SRCH_DIM) > 0)	{
						ClsDimension	Dim = (ClsDimension)bb;
						cf = Dim.chkInArea(sp,ep);
					}
				}
				if(cf != 0)	{
					ClsFig.Draw(0,bb,Gp,Csd,CLayer,-1);
					tmp.Add(bb);
				}
			}

			return tmp;
		}
		//===========================================================================
		//	辺を検索
		//===========================================================================
		public int chkInAreaEdge(int ii,ClsXYZ sp,ClsXYZ ep)	{
			// Rectangle test for edge selection that ignores any mask and skips deleted elements.
			// Lines and NC data use their chkInAreaEdge, while points and arcs use plain
			// chkInArea; other kinds give 0.
			int	cf = 0;
			object	opp = new object();
			opp = this[ii];

			if(opp.GetType().ToString() == ClsFigType.strClsPoint)	{
				ClsPoint	Point= (ClsPoint)opp;
				if(!Point.Em.ChkDel())
					cf = Point.chkInArea(sp,ep);
			}
			else if(opp.GetType().ToString() == ClsFigType.strClsLine)	{
				ClsLine	Line= (ClsLine)opp;
				if(!Line.Em.ChkDel())
					cf = Line.chkInAreaEdge(sp,ep);
			}
			else if(opp.GetType().ToString() == ClsFigType.strClsArc)	{
				ClsArc	Arc= (ClsArc)opp;
				if(!Arc.Em.ChkDel())
					cf = Arc.chkInArea(sp,ep);
			}
			else if(opp.GetType().ToString() == ClsFigType.strClsNcData)	{
				ClsNcData	Nc = (ClsNcData)opp;
				if(!Nc.Em.ChkDel())
					cf = Nc.chkInAreaEdge(sp,ep);
			}
			return cf;
		}
		//==================================================================================
		//	メモリから次の図形を検索し見つかれば削除後戻す
		//==================================================================================
		public	ClsXYZList GetSrchEdgeFig(object fig,ClsXYZ pp,double divAngle)	{
			// Converts the angle step from degrees to radians; for example, a divAngle of 10 gives
			// about 0.1745.
			double of = divAngle * Math.PI / 180;
			ClsXYZList	rData = new ClsXYZList();
			// A result of 1 means the walk starts at the figure's start point; any other value
			// starts it at the end point.
			int	cc = ClsFig.ChkWhich(fig,pp);
			ClsXYZ	ps = new ClsXYZ();
			ClsXYZ	pe = new ClsXYZ();;
			if(cc == 1)	{
				ps = ClsFig.GetStartPoint(fig);
			}
			else	{
				ps = ClsFig.GetEndPoint(fig);
			}
			rData.Add(ps);

			ClsXYZList	tmp = ClsFig.GetPointList(fig,ps,of);
			// pe is the last point produced for the figure, and it is where the next linked figure
			// is searched for.
			pe = tmp.Last();
			rData.AddList(tmp);

			// The starting figure leaves this list, so the search below cannot find it again;
			// ArrayList.Remove does nothing if fig is not in the list.
			Remove(fig);
			int	mm = 1;
			// Each pass finds a figure touching pe, removes it, appends its points (generated from
			// pe onward) and moves pe to their end. Because every pass shrinks the list, the walk
			// ends when getSearchEdgeFig returns -1, and the figures it used are gone from this
			// list.
			do	{
				mm = getSearchEdgeFig(pe);
				if(mm != -1)	{
					object	obj = new object();
					obj = this[mm];
					// The element is read before RemoveAt, since after removal the index mm names
					// a different element.
					RemoveAt(mm);
					tmp = ClsFig.GetPointList(obj,pe,of);
					pe = tmp.Last();
					rData.AddList(tmp);
				}
			}while(mm != -1);
			
			return	rData;
		}
	}
}
