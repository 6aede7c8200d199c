/*
 * Finds, measures and counts figures in a list that can hold lines, arcs, points, texts,
 * dimensions, NC data and nested figure lists in one ArrayList. Each method tells kinds apart by
 * comparing the runtime type name with the strings in ClsFigType, so a figure matches a branch
 * only when its exact type name equals the stored string. The search methods walk the list and ask
 * each figure's own search or DistanceLP with a tolerance, which comes from getL(cp) or from the
 * caller. They collect hits into a new ClsVectorFig, go down into nested lists and merge those
 * results with AddList. Index-based helpers work on the one element chosen by figNum, and GetCt
 * refreshes the count fields that callers read afterwards.
 */
using System;
using System.Collections;
using ObvoZo.ClsDim;
using ObvoZo.Cls2D;
using ObvoZo.NC;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsVector
{
	public partial class ClsVectorFig:System.Collections.ArrayList
	{
		//============================================================
		/// <summary>
		/// äiî[ÇµÇƒÇ¢ÇÈê}å`ÇÃÇ§ÇøÅAä÷êîÇÃà¯êîÇ≈éwíËÇ≥ÇÍÇƒÇ¢ÇÈê}å`Ç∆ì_Ç∆ÇÃãóó£ÇãÅÇﬂÇÈ
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="figNum"></param>
		/// <returns></returns>
		//============================================================
		public double DistanceLP(ClsXYZ pp,int figNum)
		{
			// 2000.0 is returned for an empty list and for any element that is not a line, point,
			// arc or nested list, so it loses to any smaller real distance a caller compares it
			// with.
			double len=2000.0;
			// Only an empty list is guarded; a figNum outside 0..Count-1 still makes the ArrayList
			// indexer throw ArgumentOutOfRangeException, and a null element throws at GetType.
			if(this.Count>0)
			{
				object obj=new object();
				obj=this[figNum];
				// The first branch whose type name matches decides which figure's own DistanceLP
				// measures the distance to pp.
				if(obj.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine l=new ClsLine();
					l=(ClsLine)obj;
					len=l.DistanceLP(pp);
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsPoint)
				{
					ClsPoint pa=new ClsPoint();
					pa=(ClsPoint)obj;
					len=pa.DistanceLP(pp);
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc ar=new ClsArc();
					ar=(ClsArc)obj;
					len=ar.DistanceLP(pp);
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					// A nested list is queried with the same figNum, so the result is the distance
					// to the element at that index inside the nested list, not to the nested list
					// as a whole.
					ClsVectorFig vg=(ClsVectorFig)obj;
					len=vg.DistanceLP(pp,figNum);
				}
			}
			return len;
		}
		//============================================================
		/// <summary>
		/// äiî[ÇµÇƒÇ¢ÇÈê}å`ÇÃÇ§ÇøÅAä÷êîÇÃà¯êîÇ≈éwíËÇ≥ÇÍÇƒÇ¢ÇÈê}å`Ç´ì_Ç™ê¸è„Ç…Ç†ÇÈÇ©Ç«Ç§Ç©
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="figNum"></param>
		/// <returns></returns>
		//============================================================
		public int ChkOnLine(ClsXYZ pp,int figNum)
		{
			// 0 is the result for an empty list, for points and for any other kind; lines and arcs
			// return whatever their chkOnline reports.
			int ret=0;
			if(this.Count>0)
			{
				object obj=new object();
				obj=this[figNum];
				if(obj.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine l=new ClsLine();
					l=(ClsLine)obj;
					// 0.001 is a fixed tolerance written separately in the line and arc branches,
					// so changing one leaves the other as it is.
					ret=l.chkOnline(pp,0.001);
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc ar=new ClsArc();
					ar=(ClsArc)obj;
					ret=ar.chkOnline(pp,0.001);
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					// As in DistanceLP, the nested list is tested at the same index figNum.
					ClsVectorFig vg=(ClsVectorFig)obj;
					ret=vg.ChkOnLine(pp,figNum);
				}
			}
			return ret;
		}

		//============================================================
		/// <summary>
		/// äiî[ÇµÇƒÇ¢ÇÈê}å`ÇÃÇ§ÇøÅAä÷êîÇÃà¯êîÇ≈éwíËÇ≥ÇÍÇƒÇ¢ÇÈê}å`Ç∆ì_Ç∆ÇÃãóó£ÇãÅÇﬂÇÈ
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="figNum"></param>
		/// <returns></returns>
		//============================================================
		public double DistanceEdge(ClsXYZ pp,int figNum)
		{
			// Gives the 3D distance from pp to the nearer endpoint of a line or arc, for example
			// 3.0 when Sp is 3.0 away and Ep is 5.0 away; every other kind keeps 2000.0, and with
			// no empty-list check figNum must be a valid index.
			double len=2000.0;
			object obj=new object();
			obj=this[figNum];
			if(obj.GetType().ToString()==ClsFigType.strClsLine)
			{
				ClsLine ln=new ClsLine();
				ln=(ClsLine)obj;
				double len1,len2;
				len1=ln.Sp.Distance3D(pp);
				len2=ln.Ep.Distance3D(pp);
				len=len1;
				if(len1>len2)
				{
					len=len2;
				}
			}
			else if(obj.GetType().ToString()==ClsFigType.strClsArc)
			{
				ClsArc ar=new ClsArc();
				ar=(ClsArc)obj;
				double len1,len2;
				len1=ar.Sp.Distance3D(pp);
				len2=ar.Ep.Distance3D(pp);
				len=len1;
				if(len1>len2)
				{
					len=len2;
				}
			}
			return len;
		}

		//============================================================
		/// <summary>
		/// 2008/10/16Åi{j Å@ç≈íZãóó£ÇÃìÒì_ÇìÒã¸ç≈ãﬂãóó£ÇÃìÒì_Ç…çƒóòópÇ∑ÇÈÅB
		/// ç≈íZãóó£ÇÃìÒì_ÇÇ¨ÇÕÇå^Ç∆ÇµÇƒÇ›ÇƒÇ¢ÇÈéûÇ…É}ÉEÉXÉ_ÉEÉìÇµÇ»Ç¢ÇΩÇﬂÅA
		/// </summary>
		/// <param name="figNo"></param>
		/// <param name="CrossP"></param>
		/// <param name="pp"></param>
		//============================================================
		public object ReMake(int figNo,ClsXYZ CrossP,ClsXYZ pp)
		{
			// The result for a line or arc is a new ClsLine or ClsArc filled by Set from figure
			// figNo, with one endpoint set to pp; this method does not put it back into the list,
			// and other kinds come back as the stored object.
			object o = this[figNo];
			if(o.GetType().ToString()==ClsFigType.strClsLine)
			{
				ClsLine lin=new ClsLine();
				lin.Set((ClsLine)o);
				// An endpoint lying within ClsCrossPoint.EPSS of CrossP is the one replaced by pp;
				// Sp is tested first, so when both ends are that close only Sp moves.
				if(lin.Sp.Distance3D(CrossP) < ClsCrossPoint.EPSS)
				{
					lin.Sp.Set(pp);
				}
				else if(lin.Ep.Distance3D(CrossP) < ClsCrossPoint.EPSS)
				{
					lin.Ep.Set(pp);
				}
				else
				{
					//Ç±Ç±Ç™îªíËÇ∑ÇÈèÍèä--><--------îªíËï˚ñ@ÇÕÅAï`âÊéûÇ…ê¸ÇÃï˚ï˚Ç™Ç∑ÇÔÇ¢Ç…Ç»ÇÂ----->
					double len=lin.Sp.Distance3D(CrossP);
					double len1=lin.Sp.Distance3D(pp);
					if(len<len1)
					{
						lin.Ep.Set(pp);
					}
					else
					{
						lin.Sp.Set(pp);
					}
				}
				o= lin;
			}
			else if(o.GetType().ToString()==ClsFigType.strClsArc)
			{
				ClsArc ac=new ClsArc();
				ac.Set((ClsArc)o);
				if(ac.Sp.Distance3D(CrossP) < ClsCrossPoint.EPSS)
				{
					ac.Sp.Set(pp);
				}
				else if(ac.Ep.Distance3D(CrossP) < ClsCrossPoint.EPSS)
				{
					ac.Ep.Set(pp);
				}
				else
				{
					//Ç±Ç±Ç™îªíËÇ∑ÇÈèÍèä--><-------îªíËï˚ñ@ÇÕÅAï`âÊéûÇ…ê¸ÇÃï˚ï˚Ç™Ç∑ÇÔÇ¢Ç…Ç»ÇÀÇÈ----->
					double len=ac.getAngle(CrossP);
					double len1=ac.getAngle(pp);
					if(len<len1)
					{
						ac.Ep.Set(pp);
					}
					else
					{
						ac.Sp.Set(pp);
					}
				}
				o= ac;
			}
			return o;			// ç°âÒçÏê¨ÇµÇΩ
		}

		//============================================================
		/// <summary>
		/// ï`âÊéûÇ…ê¸ÇÃï˚ï˚ÇÃer
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="figNum"></param>
		/// <returns></returns>
		//============================================================
		public ClsXYZ GetNextEdgePoint(ClsXYZ pp,int figNum)
		{
			// Returns the endpoint of a line or arc that is nearer to pp, Sp on a tie; the result
			// is the object the Sp or Ep property returns, not a value made here, and only other
			// kinds get the fresh ClsXYZ.
			ClsXYZ endpoint=new ClsXYZ();
			object obj=new object();
			obj=this[figNum];
			if(obj.GetType().ToString()==ClsFigType.strClsLine)
			{
				ClsLine ln=new ClsLine();
				ln=(ClsLine)obj;
				double len1,len2;
				len1=ln.Sp.Distance3D(pp);
				len2=ln.Ep.Distance3D(pp);
				endpoint=ln.Sp;
				if(len1>len2)
				{
					endpoint=ln.Ep;
				}
			}
			// This is a plain if rather than else-if, but the two type names cannot both match, so
			// at most one branch runs.
			if(obj.GetType().ToString()==ClsFigType.strClsArc)
			{
				ClsArc ar=new ClsArc();
				ar=(ClsArc)obj;
				double len1,len2;
				len1=ar.Sp.Distance3D(pp);
				len2=ar.Ep.Distance3D(pp);
				endpoint=ar.Sp;
				if(len1>len2)
				{
					endpoint=ar.Ep;
				}
			}
			return endpoint;
		}
		//============================================================
		/// <summary>
		/// äiî[ÇµÇƒÇ¢ÇÈê}å`ÇÃêîÇÇ¬Ç©Çﬁ
		/// </summary>
		//============================================================
		public int GetCt()
		{
			// All six counters are reset first because the loop only increments them; without the
			// reset a second call would add onto the previous totals.
			this.CtPoint=0;
			this.CtLine=0;
			this.CtArc=0;
			this.CtNcDt=0;
			this.CtText=0;
			this.CtDim=0;

			foreach(object obj in this)
			{
				if(obj!=null)
				{
					if(obj.GetType().ToString()==ClsFigType.strClsPoint)
					{
						ClsPoint pa=(ClsPoint)obj;
						// Figures whose Em.ChkDel() is true are treated as deleted and are not
						// counted; null entries are skipped without error.
						if(!pa.Em.ChkDel()) this.CtPoint++;
					}
					else if(obj.GetType().ToString()==ClsFigType.strClsLine)
					{
						ClsLine l=(ClsLine)obj;
						if(!l.Em.ChkDel()) this.CtLine++;
					}
					else if(obj.GetType().ToString()==ClsFigType.strClsArc)
					{
						ClsArc ar=(ClsArc)obj;
						if(!ar.Em.ChkDel()) this.CtArc++;
					}
					else if(obj.GetType().ToString()==ClsFigType.strClsNcData)
					{
						ClsNcData nc=(ClsNcData)obj;
						if(!nc.Em.ChkDel()) this.CtNcDt++;
					}
					else if(obj.GetType().ToString()==ClsFigType.strClsText)
					{
						ClsText te=(ClsText)obj;
						if(!te.Em.ChkDel()) this.CtText++;
					}
					else if(obj.GetType().ToString()==ClsFigType.strClsText2)
					{
						// ClsText and ClsText2 both add to CtText, so the two text kinds share one
						// total.
						ClsText2 t2=(ClsText2)obj;
						if(!t2.Em.ChkDel()) this.CtText++;
					}
					else if(obj.GetType().ToString()==ClsFigType.strClsDim)
					{
						ClsDimension dm=(ClsDimension)obj;
						if(!dm.Em.ChkDel()) this.CtDim++;
					}
					else if(obj.GetType().ToString()==ClsFigType.strClsVecFig)
					{
						ClsVectorFig v1=(ClsVectorFig)obj;
						// The nested list recounts itself first, which also overwrites its own
						// counter fields, and its totals are then added, so the counts cover every
						// level of nesting.
						v1.GetCt();
						this.CtPoint=this.CtPoint+v1.CtPoint;
						this.CtLine=this.CtLine+v1.CtLine;
						this.CtArc=this.CtArc+v1.CtArc;
						this.CtNcDt=this.CtNcDt+v1.CtNcDt;
						this.CtText=this.CtText+v1.CtText;
						this.CtDim=this.CtDim+v1.CtDim;
					}
				}
			}
			// Only CtLine is returned; the other totals must be read from the fields after this
			// call.
			return this.CtLine;
		}
		//============================================================
		/// <summary>
		/// â¡çHç\ê¨ÇÃlayerÇ™àÍívÇ∑ÇÈê}å`ÇÉäÉXÉgÇ≈ï‘Ç∑
		/// </summary>
		/// <param name="Lay"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig GetSrchFigLayer(int Lay)
		{
			// Collects non-deleted lines and arcs whose ChkLayer(Lay) is true into a new list that
			// holds the same objects; nested lists are not searched, and a null element throws at
			// GetType.
			ClsVectorFig vg=new ClsVectorFig();
			int ct=this.Count;
			for(int i=0;i<ct;i++)
			{
				int ret=0;
				object obj=new object();
				obj=this[i];
				if(obj.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine l=(ClsLine)obj;
					if(!l.Em.ChkDel())
					{
						if(l.ChkLayer(Lay))
						{
							ret=1;
						}
					}
				}
				else if(obj.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc ar=(ClsArc)obj;
					if(!ar.Em.ChkDel())
					{
						if(ar.ChkLayer(Lay))
						{
							ret=1;
						}
					}
				}
				// ret stays 0 for every other kind, so points, texts and nested lists never enter
				// the result.
				if(ret>0)
				{
					vg.Add(obj);
				}
			}
			return vg;
		}

		//============================================================
		/// <summary>
		/// Çsëaë¢ÇÃì_ÇïtâØÇµÇƒÇ¢ÇÈê¸ÇÃÇ§ÇøÅA(ç›ïWåŸèÿÇÃílÇ…19Ç0.38mmà»ì‡)
		/// Ç»ÇÒÇ¢Ç»éwíËÇëÊÇÈçıÇÃÉäÉXÉgÇë„ì¸Ç∑ÇÈ
		/// </summary>
		/// <param name="cp"></param>
		/// <param name="CLayer"></param>
		/// <param name="pp"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFigLC(System.Drawing.Graphics Gp,ClsSetData cp,ClsLayer CLayer,ClsXYZ pp)
		{
			// The tolerance comes from getL(cp); lines and arcs are kept when search(pp, setL)
			// returns a positive value, and Em.ChkDel() is not checked here, unlike in
			// GetSrchFigLayer.
			ClsVectorFig vg=new ClsVectorFig();
			double setL=getL(cp);
			int Ct =this.Count;
			for(int i=0;i<Ct;i++)
			{
				object o = new object();
				o=this[i];
				if(o.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine l=new ClsLine();
					l=(ClsLine)o;
						if(l.search(pp,setL)>0)
						{
							vg.Add(l);
						}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc a=new ClsArc();
					a=(ClsArc)o;
						if(a.search(pp,setL)>0)
						{
							vg.Add(a);
						}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					// Nested lists are searched with this same overload, which uses getL(cp).
					vg.AddList(vf.getSrchFigLC(Gp,cp,CLayer,pp));
				}
			}
			return vg;
		}
		//============================================================
		/// <summary>
		/// Çsëaë¢ÇÃì_ÇïtâØÇµÇƒÇ¢ÇÈê¸ÇÃÇ§ÇøÅA(ç›ïWåŸèÿÇÃílÇ…19Ç0.38mmà»ì‡)
		/// Ç»ÇÒÇ¢Ç»éwíËÇëÊÇÈçıÇÃÉäÉXÉgÇë„ì¸Ç∑ÇÈ
		/// </summary>
		/// <param name="cp"></param>
		/// <param name="CLayer"></param>
		/// <param name="pp"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFigLC(System.Drawing.Graphics Gp,ClsSetData cp,ClsLayer CLayer,ClsXYZ pp,double ll)
		{
			// Same search with the tolerance given as ll, but each line or arc that is not hit is
			// drawn with Draw(Gp, cp, CLayer), so the call also draws every figure it misses and
			// only returns the hits.
			ClsVectorFig vg=new ClsVectorFig();
			double setL=ll;
			int Ct =this.Count;
			for(int i=0;i<Ct;i++)
			{
				object o = new object();
				o=this[i];
				if(o.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine l=new ClsLine();
					l=(ClsLine)o;
					if(l.search(pp,setL)>0)
					{
						vg.Add(l);
					}
					else
					{
						l.Draw(Gp, cp, CLayer);
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc a=new ClsArc();
					a=(ClsArc)o;
					if(a.search(pp,setL)>0)
					{
						vg.Add(a);
					}
					else
					{
						a.Draw(Gp, cp, CLayer);
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					// setL is passed down, so nested lists also use ll and also draw their misses
					// on Gp.
					vg.AddList(vf.getSrchFigLC(Gp,cp,CLayer,pp,setL));
				}
			}
			return vg;
		}

//============================================================
		/// <summary>
		/// Çsëaë¢ÇÃì_ÇïtâØÇµÇƒÇ¢ÇÈê¸ÇÃÇ§ÇøÅA(ç›ïWåŸèÿÇÃílÇ…19Ç0.38mmà»ì‡)
		/// Ç»ÇÒÇ¢Ç»éwíËÇëÊÇÈçıÇÃÉäÉXÉgÇë„ì¸Ç∑ÇÈ
		/// </summary>
		/// <param name="sw"></param>
		/// <param name="cp"></param>
		/// <param name="CLayer"></param>
		/// <param name="pp"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFig(int sw,System.Drawing.Graphics Gp,ClsSetData cp,ClsLayer CLayer,ClsXYZ pp)
		{
			// Collects hits of every kind enabled in sw, using a tolerance from getL(cp); the loop
			// is a foreach, so a null element throws at GetType.
			ClsVectorFig vg=new ClsVectorFig();
			double setL=getL(cp);
			foreach(object o in this)
			{
				if(o.GetType().ToString()==ClsFigType.strClsLine)
				{
					// sw is a bit mask of SRCH_POINT, SRCH_LINE, SRCH_ARC, SRCH_NCDT, SRCH_TEXT and
					// SRCH_DIM. Nested lists are always searched with the same mask.
					if((sw & ClsVectorFig.SRCH_LINE) >0 )
					{
						ClsLine l=(ClsLine)o;
						if(l.search(pp,setL)>0)
						{
							vg.Add(l);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsPoint)
				{
					if((sw & ClsVectorFig.SRCH_POINT) >0 )
					{
						ClsPoint pa=(ClsPoint)o;
						if(pa.search(pp,setL)>0)
						{
							vg.Add(pa);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsArc)
				{
					if((sw & ClsVectorFig.SRCH_ARC) >0 )
					{
						ClsArc a=(ClsArc)o;
						if(a.search(pp,setL)>0)
						{
							vg.Add(a);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsText)
				{
					if((sw & ClsVectorFig.SRCH_TEXT) >0 )
					{
						ClsText t=(ClsText)o;
						if(t.search(pp,setL)>0)
						{
							vg.Add(t);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsText2)
				{
					// ClsText2 is gated by the same SRCH_TEXT bit as ClsText.
					if((sw & ClsVectorFig.SRCH_TEXT) >0 )
					{
						ClsText2 t2=(ClsText2)o;
						if(t2.search(pp,setL)>0)
						{
							vg.Add(t2);
						}
					}
				}

				else if(o.GetType().ToString()==ClsFigType.strClsDim)
				{
					if((sw & ClsVectorFig.SRCH_DIM) >0 )
					{
						ClsDimension d=(ClsDimension)o;
						if(d.search(pp,setL)>0)
						{
							vg.Add(d);
						}
					}
				}
				
				else if(o.GetType().ToString()==ClsFigType.strClsNcData)
				{
					if((sw & ClsVectorFig.SRCH_NCDT) >0 )
					{
						ClsNcData nc=(ClsNcData)o;
						if(nc.search(pp,setL)>0)
						{
							vg.Add(nc);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					vg.AddList(vf.getSrchFig(sw,Gp,cp,CLayer,pp));
				}
			}
			return vg;
		}

		//============================================================
		/// <summary>
		/// Çsëaë¢ÇÃì_ÇïtâØÇµÇƒÇ¢ÇÈê¸ÇÃÇ§ÇøÅAÇªÇÃÉåÉCÉÑÅ[ï\é¶Ç™çsÇ»ÇÌÇÍÇƒÇ¢ÇÈähååÇÃÇ›É`ÉFÉbÉNÇ∑ÇÈ
		/// Ç‹ÇΩÇÕCAM-NC(L3/L5)ÇÃÉåÉCÉÑÅ[ÇÃÉ`ÉFÉbÉNÇ∑ÇÈÅAéwíËÇµÇ»Ç´ÇÍÇŒÉfÉtÉHÉãÉgÇÃl
		/// (Ç»ÇÒÇ¢Ç»éwíËÇëÊÇÈçıÇÃÉäÉXÉgÇë„ì¸Ç∑ÇÈ)
		/// </summary>
		/// <param name="Lay"></param>
		/// <param name="cp"></param>
		/// <param name="CLayer"></param>
		/// <param name="pp"></param>
		/// <returns></returns>
		//============================================================

		public ClsVectorFig getSrchFigLC(System.Drawing.Graphics Gp,ClsSetData cp,ClsLayer CLayer,ClsXYZ pp,int Lay)
		{
			// A line or arc must pass ChkLayer(Lay) first; because of &&, search is not called
			// when the layer does not match, and deleted figures are not filtered out here.
			ClsVectorFig vg=new ClsVectorFig();
			double setL=getL(cp);
			int Ct =this.Count;
			for(int i=0;i<Ct;i++)
			{
				object o = new object();
				o=this[i];
				if(o.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine l=new ClsLine();
					l=(ClsLine)o;
					Boolean ll=l.ChkLayer(Lay);
					if(ll && l.search(pp,setL)>0)
					{
						vg.Add(l);
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc a=new ClsArc();
					a=(ClsArc)o;
					Boolean ll=a.ChkLayer(Lay);
					if(ll && a.search(pp,setL)>0)
					{
						vg.Add(a);
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					vg.AddList(vf.getSrchFigLC(Gp,cp,CLayer,pp,Lay));
				}
			}
			return vg;
		}

		//============================================================
		/// <summary>
		/// Çsëaë¢ÇÃì_ÇïtâØÇµÇƒÇ¢ÇÈê¸ÇÃÇ§ÇøÅA(ç›ïWåŸèÿÇÃílÇ…19Ç0.38mmà»ì‡)
		/// Ç»ÇÒÇ¢Ç»éwíËÇëÊÇÈçıÇÃÉäÉXÉgÇë„ì¸Ç∑ÇÈÅB
		/// ämíËå`âªç€Ç›ÇÃê}å`ÇÕèúÇ≠ÅB
		/// </summary>
		/// <param name="cp"></param>
		/// <param name="CLayer"></param>
		/// <param name="pp"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFigLCP(System.Drawing.Graphics Gp,ClsSetData cp,ClsLayer CLayer,ClsXYZ pp)
		{
			// Like the getL(cp) overload, but points are searched too and null entries are skipped
			// instead of throwing.
			ClsVectorFig vg=new ClsVectorFig();
			double setL=getL(cp);
			int Ct =this.Count;
			for(int i=0;i<Ct;i++)
			{
				object o = new object();
				o=this[i];
				if(o!=null)
				{
					if(o.GetType().ToString()==ClsFigType.strClsPoint)
					{
						ClsPoint l=new ClsPoint();
						l=(ClsPoint)o;
						if(l.search(pp,setL)>0)
						{
							vg.Add(l);
						}
					}
					else if(o.GetType().ToString()==ClsFigType.strClsLine)
					{
						ClsLine l=new ClsLine();
						l=(ClsLine)o;
						if(l.search(pp,setL)>0)
						{
							vg.Add(l);
						}
					}
					else if(o.GetType().ToString()==ClsFigType.strClsArc)
					{
						ClsArc a=new ClsArc();
						a=(ClsArc)o;
						if(a.search(pp,setL)>0)
						{
							vg.Add(a);
						}
					}
					else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
					{
						ClsVectorFig vf=(ClsVectorFig)o;
						vg.AddList(vf.getSrchFigLCP(Gp,cp,CLayer,pp));
					}
				}
			}
			return vg;
		}
		//============================================================
		/// <summary>
		/// âiî[ÇµÇƒÇ¢ÇÈê^ÇÃì‡ïîÇÃê}å`ÇÃÇ§ÇøÅAconvãyÇ…íËã`Ç≥ÇÍÇƒÇ¢ÇÈê}å`ÇÃÇ›ÅAï‘Ç∑ÅBi170Å`202Åj
		/// </summary>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFigLC()
		{
			// Flattens all non-deleted lines and arcs from this list and from every nested list
			// into one new list; no position or tolerance is involved.
			ClsVectorFig vg=new ClsVectorFig();
			int Ct =this.Count;
			for(int i=0;i<Ct;i++)
			{
				int ret=0;
				object o = new object();
				o=this[i];
				if(o.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine l=new ClsLine();
					l=(ClsLine)o;
					if(!l.Em.ChkDel()) ret=1;		// íˆÇÓ
				}
				else if(o.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc a=new ClsArc();
					a=(ClsArc)o;
					if(!a.Em.ChkDel()) ret=1;		// íˆÇÓ
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					vg.AddList(vf.getSrchFigLC());
				}
				// ret is set only for lines and arcs, so a nested list itself is never added, only
				// the figures it returns.
				if(ret>0) vg.Add(o);
			}
			return vg;
		}
		//============================================================
		/// <summary>
		/// ínìxÇïtÇØÇƒåüçıÅ@â‚‚Ç¬çÜ
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="ll"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFigLC(ClsXYZ pp,double ll)
		{
			// Searches without any drawing objects: lines and arcs that search(pp, ll) reports as
			// hits are collected at every depth, and null entries are skipped.
			ClsVectorFig vg=new ClsVectorFig();
			double setL=ll;
			int Ct =this.Count;
			for(int i=0;i<Ct;i++)
			{
				object o = new object();
				o=this[i];
				if(o!=null)
				{
					if(o.GetType().ToString()==ClsFigType.strClsLine)
					{
						ClsLine l=new ClsLine();
						l=(ClsLine)o;
						if(l.search(pp,setL)>0)
						{
							vg.Add(l);
						}
					}
					else if(o.GetType().ToString()==ClsFigType.strClsArc)
					{
						ClsArc a=new ClsArc();
						a=(ClsArc)o;
						if(a.search(pp,setL)>0)
						{
							vg.Add(a);
						}
					}
					else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
					{
						ClsVectorFig vf=(ClsVectorFig)o;
						vg.AddList(vf.getSrchFigLC(pp,setL));
					}
				}
			}
			return vg;
		}
		//============================================================
		/// <summary>
		/// ínìxÇïtÇØÇƒåüçıÉäÉXÉgÇê}å`ÇÃéÌóﬁÇ¿ÇªÇ§Ç≈âiî[Ç∑ÇÈ
		/// </summary>
		/// <param name="sw"></param>
		/// <param name="pp"></param>
		/// <param name="ll"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFig(int sw,ClsXYZ pp,double ll)
		{
			// Same mask rules as the Graphics overload, with the tolerance ll passed straight to
			// each figure's search; a null element throws at GetType.
			ClsVectorFig vg=new ClsVectorFig();
			foreach(object o in this)
			{
				if(o.GetType().ToString()==ClsFigType.strClsLine)
				{
					if((sw & ClsVectorFig.SRCH_LINE) >0 )
					{
						ClsLine l=(ClsLine)o;
						if(l.search(pp,ll)>0)
						{
							vg.Add(l);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsPoint)
				{
					if((sw & ClsVectorFig.SRCH_POINT) >0 )
					{
						ClsPoint pa=(ClsPoint)o;
						if(pa.search(pp,ll)>0)
						{
							vg.Add(pa);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsArc)
				{
					if((sw & ClsVectorFig.SRCH_ARC) >0 )
					{
						ClsArc a=(ClsArc)o;
						if(a.search(pp,ll)>0)
						{
							vg.Add(a);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsText)
				{
					if((sw & ClsVectorFig.SRCH_TEXT) >0 )
					{
						ClsText t=(ClsText)o;
						if(t.search(pp,ll)>0)
						{
							vg.Add(t);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsText2)
				{
					if((sw & ClsVectorFig.SRCH_TEXT) >0 )
					{
						ClsText2 t2=(ClsText2)o;
						if(t2.search(pp,ll)>0)
						{
							vg.Add(t2);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsDim)
				{
					if((sw & ClsVectorFig.SRCH_DIM) >0 )
					{
						ClsDimension d=(ClsDimension)o;
						if(d.search(pp,ll)>0)
						{
							vg.Add(d);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsNcData)
				{
					if((sw & ClsVectorFig.SRCH_NCDT) >0 )
					{
						ClsNcData nc=(ClsNcData)o;
						if(nc.search(pp,ll)>0)
						{
							vg.Add(nc);
						}
					}
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					vg.AddList(vf.getSrchFig(sw,pp,ll));
				}
			}
			return vg;
		}
		//============================================================
		/// <summary>
		/// ns,ec,arc,öF,layÇ™àÍívÇµÇΩê}å`ÇéwíËÇµÇΩê}å`Ç≈éÊÇËèoÇ∑Åi170Å`213Åj
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="no"></param>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchFigLC(ClsXYZ pp,int no)
		{
			// Picks the no lines or arcs nearest to pp, nearest first, measured by each figure's
			// DistanceLP; no at 0 or below returns an empty list.
			int Ct =this.Count;
			// ag holds the distance for each line or arc at the same index as tmp.
			ArrayList ag = new ArrayList();
			ClsVectorFig tmp = new ClsVectorFig();

			for(int i=0;i<Ct;i++)
			{
				object o = new object();
				o=this[i];
				if(o.GetType().ToString()==ClsFigType.strClsLine)
				{
					ClsLine bb = new ClsLine();
					bb=(ClsLine)o;
					double t=bb.DistanceLP(pp);
					ag.Add(t);
					tmp.Add(o);
				}
				else if(o.GetType().ToString()==ClsFigType.strClsArc)
				{
					ClsArc aaa= new ClsArc();
					aaa=(ClsArc)o;
					double t= aaa.DistanceLP(pp);
					ag.Add(t);
					tmp.Add(o);
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					// Every line and arc of the nested list is a candidate, however few it holds.
					ClsVectorFig sub=new ClsVectorFig();
					sub.AddList(vf);
					// Only lines and arcs in sub are taken, so a list nested one level deeper is
					// skipped; sub.DistanceLP(pp, m) gives the distance of element m.
					for(int m=0;m<sub.Count;m++)
					{
						string t=sub[m].GetType().ToString();
						if(t==ClsFigType.strClsLine || t==ClsFigType.strClsArc)
						{
							ag.Add(sub.DistanceLP(pp,m));
							tmp.Add(sub[m]);
						}
					}
				}
			}
			// Takes the first no entries by repeated minimum search; tmp and ag stay aligned,
			// since nested results are added to tmp together with their distance in ag.
			// If no exceeds the candidate count, tmp[0] throws once tmp runs out.
			ClsVectorFig vz=new ClsVectorFig();
			// Each pass seeds with index 0 and only swaps when a later distance is strictly
			// smaller; the chosen entry, including index 0, is removed from tmp and ag, so the
			// next pass picks the next nearest figure.
			for(int k=0;k<no;k++)
			{
				// vz.Add reserves slot k, which is overwritten below with the nearest remaining
				// figure. Example: distances 5, 2, 7 with no at 2 pick index 1 (2.0) first, leave
				// 5 and 7, then pick index 0 (5.0).
				vz.Add(tmp[0]);						// ç≈çÇÇÕé¿ç€ÇÕÇ∆ÇËÇ†Ç¶Ç∏
				double d1=(double)(ag[0]);
				int ret=0;
				// Ct is read again on each pass because tmp loses one entry after every pick.
				Ct=tmp.Count;
				for(int j=1;j<Ct;j++)
				{
					double d2 = (double)ag[j];			// ÇÊÅ[ÇÊÅ[ìäì_éÆ
					if(d1>d2)
					{
						ret=j;
						d1=d2;
					}
				}
				if(ret>=0)
				{
					// Removing the chosen entry from both tmp and ag keeps their indexes aligned
					// for the next pass.
					vz[k]= tmp[ret];
					tmp.RemoveAt(ret);
					ag.RemoveAt(ret);
				}
			}
			return vz;
		}
		//============================================================
		/// <summary>
		/// NCÉfÅ[É^ÉäÉXÉgÇÃíäèo
		/// </summary>
		/// <returns></returns>
		//============================================================
		public ClsVectorFig getSrchNcDt()
		{
			// Collects every non-deleted ClsNcData at any depth into one flat list; other kinds
			// and deleted entries are left out, and a null element throws at GetType.
			ClsVectorFig Vf=new ClsVectorFig();
			int Ct =this.Count;
			for(int i=0;i<Ct;i++)
			{
				int ret=0;
				object o = new object();
				o=this[i];
				if(o.GetType().ToString()==ClsFigType.strClsNcData)
				{
					ClsNcData l=new ClsNcData();
					l=(ClsNcData)o;
					if(!l.Em.ChkDel()) ret=1;
				}
				else if(o.GetType().ToString()==ClsFigType.strClsVecFig)
				{
					ClsVectorFig vf=(ClsVectorFig)o;
					Vf.AddList(vf.getSrchNcDt());
				}
				if(ret==1) Vf.Add(o);
			}
			return Vf;
		}
	}

}
