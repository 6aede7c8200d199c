/*
 * Searches, filters and measures the figures held in this ArrayList-based collection, and builds
 * tangent and corner geometry from them. Each element's kind is found by comparing
 * GetType().ToString() with the type-name strings in ClsFigType, so only exact type matches count.
 * Some methods recurse into nested ClsVectorFig elements, while others look only at the top level.
 * GetArea and GetVolume sweep a vertical line across a bounding box, gather its crossings with
 * GetCrossPoint, pair them with GetLineListFromXYZList and add up one slice per step. CalcTanLine
 * passes a two-element list to the SubTanLine helpers, and SubTanLinecc builds on SubTanLinepc.
 */
using System;
using System.Collections;
using Microsoft.DirectX.Direct3D;

using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.Cls3D;

namespace ObvoZo.ClsVector
{
	public partial class ClsVectorFig : ArrayList
	{
		/// <summary>
		/// Keeps the top-level lines and arcs whose kind bit is set in srchFlg, tested with a
		/// bitwise AND against SRCH_LINE and SRCH_ARC. A nested ClsVectorFig is searched
		/// recursively and added as one sub-collection, not flattened, and it is added even when
		/// the recursion finds nothing.
		/// </summary>
		public ClsVectorFig GetSearchFig(int srchFlg) {
			ClsVectorFig vecRtn = new ClsVectorFig();
			int ii, jj;
			jj = this.Count;
			for(ii = 0; ii < jj; ii++) {
				int flg = 0;
				Object obj = new Object();
				obj = (Object) this[ii];
				// Points, text and other kinds leave flg at 0 and are skipped.
				if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsLine) {
					if((srchFlg&SRCH_LINE)>0) flg=1;
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
					if((srchFlg&SRCH_ARC)>0) flg=1;
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsVecFig) {
					ClsVectorFig tmpVecFig = (ClsVectorFig) obj;
					vecRtn.Add(tmpVecFig.GetSearchFig(srchFlg));
				}
				if(flg>0) vecRtn.Add(obj);
			}
			return vecRtn;
		}

		/// <summary>
		/// Returns the indices, not the objects, of top-level lines and arcs whose search(pp, ll)
		/// returns 1. Points and nested collections are not tested, so an index from a nested list
		/// never appears.
		/// </summary>
		public ArrayList GetSearchFig(ClsXYZ pp, double ll) {
			ArrayList arrRtn = new ArrayList();
			int ii;
			for(ii = 0; ii < this.Count; ii++) {
				Object obj = new Object();
				obj = (Object) this[ii];
				if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsLine) {
					ClsLine tmpLine = new ClsLine();
					tmpLine = (ClsLine) obj;
					if(tmpLine.search(pp, ll) == 1) {
						arrRtn.Add(ii);
					}
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
					ClsArc tmpArc = new ClsArc();
					tmpArc = (ClsArc) obj;
					if(tmpArc.search(pp, ll) == 1) {
						arrRtn.Add(ii);
					}
				}
			}
			return arrRtn;
		}

		/// <summary>
		/// Same test as the index overload above, but it returns the matching line and arc objects
		/// themselves, in list order.
		/// </summary>
		public ClsVectorFig GetSearchFigLC(ClsXYZ pp, double ll) {
			ClsVectorFig vecRtn = new ClsVectorFig();
			int ii;
			for(ii = 0; ii < this.Count; ii++) {
				Object obj = new Object();
				obj = (Object) this[ii];
				if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsLine) {
					ClsLine tmpLine = new ClsLine();
					tmpLine = (ClsLine) obj;
					if(tmpLine.search(pp, ll) == 1) {
						vecRtn.Add(obj);
					}
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
					ClsArc tmpArc = new ClsArc();
					tmpArc = (ClsArc) obj;
					if(tmpArc.search(pp, ll) == 1) {
						vecRtn.Add(obj);
					}
				}
			}
			return vecRtn;
		}
		
		/// <summary>
		/// Returns the indices of top-level points, lines and arcs for which search returns 1 for
		/// both pp and pa with the same tolerance ll. If either test fails, the figure is left out.
		/// </summary>
		public ArrayList GetSearchFig(ClsXYZ pp, ClsXYZ pa, double ll) {
			ArrayList arrRtn = new ArrayList();
			int ii;
			for(ii = 0; ii < this.Count; ii++) {
				Object obj = new Object();
				obj = (Object) this[ii];
				if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsPoint) {
					ClsPoint tmpPoint = new ClsPoint();
					tmpPoint = (ClsPoint) obj;
					if(tmpPoint.search(pp, ll) == 1 && tmpPoint.search(pa, ll) == 1) {
						arrRtn.Add(ii);
					}
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsLine) {
					ClsLine tmpLine = new ClsLine();
					tmpLine = (ClsLine) obj;
					if(tmpLine.search(pp, ll) == 1 && tmpLine.search(pa, ll) == 1) {
						arrRtn.Add(ii);
					}
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
					ClsArc tmpArc = new ClsArc();
					tmpArc = (ClsArc) obj;
					if(tmpArc.search(pp, ll) == 1 && tmpArc.search(pa, ll) == 1) {
						arrRtn.Add(ii);
					}
				}
			}
			return arrRtn;
		}

		/// <summary>
		/// Same test as the index overload above, but it collects the matching point, line and arc
		/// objects instead of their positions.
		/// </summary>
		public ClsVectorFig GetSearchFigPLC(ClsXYZ pp, ClsXYZ pa, double ll) {
			ClsVectorFig vecRtn = new ClsVectorFig();
			int ii;
			for(ii = 0; ii < this.Count; ii++) {
				Object obj = new Object();
				obj = (Object) this[ii];
				if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsPoint) {
					ClsPoint tmpPoint = new ClsPoint();
					tmpPoint = (ClsPoint) obj;
					if(tmpPoint.search(pp, ll) == 1 && tmpPoint.search(pa, ll) == 1) {
						vecRtn.Add(obj);
					}
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsLine) {
					ClsLine tmpLine = new ClsLine();
					tmpLine = (ClsLine) obj;
					if(tmpLine.search(pp, ll) == 1 && tmpLine.search(pa, ll) == 1) {
						vecRtn.Add(obj);
					}
				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
					ClsArc tmpArc = new ClsArc();
					tmpArc = (ClsArc) obj;
					if(tmpArc.search(pp, ll) == 1 && tmpArc.search(pa, ll) == 1) {
						vecRtn.Add(obj);
					}
				}
			}
			return vecRtn;
		}

		/// <summary>
		/// CornerA の取得
		/// 線が交わる場合
		/// </summary>
		/// <param name="CrossP"></param>
		/// <param name="LineA"></param>
		/// <returns></returns>
		public Object GetCornerA(ClsXYZ CrossP, ClsLine LineA) {
			// Every line or arc that passes through an end of LineA overwrites objD, so the last
			// such figure in list order decides the result. LineA.Sp is tried before LineA.Ep. If
			// nothing matches, the plain new Object() is returned, so callers must check its type.
			int ii, pp;
			pp = this.Count;
			Object objD = new Object();
			for(ii=0; ii<pp; ii++) {
				Object obj = (Object) this[ii];
				if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsLine) {
					ClsLine Line = (ClsLine) obj;
					int Res = Line.chkOnline(LineA.Sp);
					if(Res > 0) {
						objD = Line.GetCornerA(CrossP, LineA.Sp);
					} else {
						Res = Line.chkOnline(LineA.Ep);
						if(Res > 0) {
							objD = Line.GetCornerA(CrossP, LineA.Ep);
						}
					}

				} else if(obj.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
					ClsArc Arc = (ClsArc) obj;
					int Res = Arc.chkOnline(LineA.Sp);
					if(Res > 0) {
						objD = Arc.GetCornerA(CrossP, LineA.Sp);
					} else {
						Res = Arc.chkOnline(LineA.Ep);
						if(Res > 0) {
							objD = Arc.GetCornerA(CrossP, LineA.Ep);
						}
					}
				}
			}
			return objD;
		}

		/// <summary>
		/// ClsVecrorFig に含まれる ClsText を抜き出す
		/// 2009.04.06;
		/// </summary>
		/// <returns></returns>
		public ClsVectorFig GetTextData() {
			// Gathers both text kinds, in list order, flattening nested collections through
			// AddList of their own recursive result.
			ClsVectorFig vecFigRtn = new ClsVectorFig();
			foreach(Object objFig in this) {
				if(objFig.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsText) {
					vecFigRtn.Add(objFig);
				}
				if(objFig.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsText2) {
					vecFigRtn.Add(objFig);
				}
				if(objFig.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsVecFig) {
					ClsVectorFig vecFigObj = (ClsVectorFig) objFig;
					vecFigRtn.AddList(vecFigObj.GetTextData());
				}
			}

			return vecFigRtn;
		}

		/// <summary>
		/// Returns the position of the first element with the same runtime type name as obj for
		/// which Equals is true, or -1 if there is none. The type check comes first, so an Equals
		/// override that treats other types as equal is never reached.
		/// </summary>
		public int GetIndex(Object obj) {
			int ii = -1;
			int jj = 0;
            foreach (Object vecObj in this)
            {
                if (vecObj.GetType().ToString() == obj.GetType().ToString())
                {
                    if (vecObj.Equals(obj))
                    {
                        ii = jj;
                        break;
                    }
                }
                jj++;
            }
            return ii;
		}
		
		/// <summary>
		/// Removes only the first element that Equals obj and then appends obj at the end. If obj
		/// was not in the list, it is just appended and Count grows by one.
		/// </summary>
		public void DataMoveLast(Object obj) {
			int ii;
			int jj = this.Count;
			for(ii=0; ii<jj; ii++) {
				Object obj1 = this[ii];
				if(obj1.Equals(obj)) {
					this.RemoveAt(ii);
					break;
				}
			}
			// Count is read again because RemoveAt may have shortened the list, and Insert at
			// Count appends.
			jj = this.Count;
			this.Insert(jj, obj);
		}

        /// <summary>
        /// 該当するIndexの内外判定用線を取得する
        /// </summary>
        /// <param name="no"></param>
        /// <param name="pp"></param>
        /// <returns></returns>
        public int ChkSearchEdge(int no, ClsXYZ pp) {
            // Skips the element at index no, so a figure never matches its own ends. Only
            // top-level lines and arcs are checked, using 3D distance against EPSS.
            int ii;
            int jj = this.Count;
            int ret = -1;
            for (ii = 0; ii < jj; ii++)
            {
                if (ii != no)
                {
                    Object vecObj = this[ii];
                    if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                    {
                        ClsArc tmpArc = (ClsArc)vecObj;
                        if (tmpArc.Sp.Distance3D(pp) < ClsCrossPoint.EPSS)
                            ret = ii;
                        if (tmpArc.Ep.Distance3D(pp) < ClsCrossPoint.EPSS)
                            ret = ii;
                    }
                    if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                    {
                        ClsLine tmpLine = (ClsLine)vecObj;
                        if (tmpLine.Sp.Distance3D(pp) < ClsCrossPoint.EPSS)
                            ret = ii;
                        if (tmpLine.Ep.Distance3D(pp) < ClsCrossPoint.EPSS)
                            ret = ii;
                    }
                    // -1 means that no other figure has an end within EPSS of pp. The search stops
                    // at the first match.
                    if (ret >= 0)
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 半径補正時に ［ 内向のArcの場合
        /// 始点、終点が外周である場合は、Lineで置き換える
        /// 
        /// 2006.02.20;
        /// </summary>
        /// <returns></returns>
        public ClsVectorFig ChkArcData()
        {
            // Keeps open arcs, whose Sp and Ep are farther apart than EPSS, when at least one end
            // touches no other figure. For example, an arc whose Sp meets a line and whose Ep
            // meets nothing is kept, while an arc with both ends joined to neighbours is dropped.
            // Closed circles and lines are never copied.
            ClsVectorFig vecFig = new ClsVectorFig();
            int ii;
            int jj = this.Count;
            
            for (ii = 0; ii < jj; ii++)
            {
                Object vecObj = this[ii];
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc tmpArc = (ClsArc)vecObj;
                    if (tmpArc.Sp.Distance3D(tmpArc.Ep) > ClsCrossPoint.EPSS)
                    {
                        // The Ep test runs only when Sp is joined, because an unjoined Sp already
                        // qualifies the arc.
                        int chkSp = ChkSearchEdge(ii, tmpArc.Sp);
                        if (chkSp < 0)
                        {
                            vecFig.Add(vecObj);
                        }
                        else
                        {
                            int chkEp = ChkSearchEdge(ii, tmpArc.Ep);
                            if (chkEp < 0)
                            {
                                vecFig.Add(vecObj);
                            }
                        }
                    }
                }
                else if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsVecFig)
                {
                    // The recursion checks neighbours only inside the nested collection, not
                    // against figures at this level, and its result is flattened into vecFig.
                    ClsVectorFig tmpVecFig = (ClsVectorFig)vecObj;
                    vecFig.AddList(tmpVecFig.ChkArcData());
                }
            }
            return vecFig;
        }

        public Object RemoveLast() {
            // Callers must ensure the list is not empty: with Count 0, ii stays 0 and the indexer
            // throws.
            int ii = this.Count;
            if (ii > 0)
                ii--;
            Object objRtn = this[ii];
            this.RemoveAt(ii);
            return objRtn;
        }

        /// <summary>
        /// 同一座標上の型、外形データをリストアップ
        /// </summary>
        /// <returns></returns>
        public ArrayList GetSameFig()
        {
            // Compares each pair once (kk > ii) and records the later index kk, so the first copy
            // of each duplicate is kept. For example, if items 0, 2 and 3 are the same line, the
            // result is [2, 3]. The Contains check keeps an index from being added twice. Only
            // lines and arcs are compared, using IsSame.
            ArrayList arr = new ArrayList();
            int ii, jj;
            jj = this.Count;
            for (ii = 0; ii < jj - 1; ii++)
            {
                Object objA = (Object)this[ii];
                
                for (int kk = ii + 1; kk < jj; kk++)
                {
                    Object objB = (Object)this[kk];
                    if (objA.GetType().ToString() == objB.GetType().ToString())
                    {
                        if (objA.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                        {
                            ClsLine lnA = (ClsLine)objA;
                            ClsLine lnB = (ClsLine)objB;
                            if (lnA.IsSame(lnB) && !arr.Contains(kk))
                                arr.Add(kk);
                        }
                        if (objA.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                        {
                            ClsArc arA = (ClsArc)objA;
                            ClsArc arB = (ClsArc)objB;
                            if (arA.IsSame(arB) && !arr.Contains(kk))
                                arr.Add(kk);
                        }
                    }
                }
            }
            // Sorts ascending, which DelFigList needs so that it removes from the highest index
            // down.
            arr.Sort();
            return arr;
        }

        /// <summary>
        /// 同一座標上の型、外形データを削除
        /// </summary>
        /// <returns></returns>
        public ClsVectorFig DeleteSameFig()
        {
            // Works on a copy, so this list is left unchanged. DelFigList reverses the arr list in
            // place.
            ArrayList arr = this.GetSameFig();
            ClsVectorFig vec = new ClsVectorFig();
            vec.AddList(this);
            vec.DelFigList(arr);
            return vec;
        }

        /// <summary>
        /// 指定したFigNoを返す
        /// </summary>
        /// <param name="FigNoList"></param>
        /// <returns></returns>
        public ClsVectorFig GetFigList(ArrayList FigNoList)
        {
            // Adds the elements in FigNoList order, repeating any duplicated index. The same
            // object references are shared with this list, not copied.
            ClsVectorFig retVec = new ClsVectorFig();
            foreach (int ii in FigNoList)
            {
                retVec.Add(this[ii]);
            }
            return retVec;
        }

        /// <summary>
        /// 指定したインデックスの図形を削除する
        /// </summary>
        /// <param name="FigNoList"></param>
        public void DelFigList(ArrayList FigNoList)
        {
            // Reverse turns an ascending list into a descending one, so each RemoveAt leaves the
            // lower, still-pending indices unchanged. The caller's list is changed in place. An
            // index list that is unsorted or has repeated entries would shift or fail later
            // removals.
            FigNoList.Reverse();
            foreach (int ii in FigNoList) {
                this.RemoveAt(ii);
            }
        }

        public double GetArea(double pit, ClsXYZ pMax, ClsXYZ pMin)
        {
            // Approximates the enclosed area by vertical slices of width pit, from pMin.x to
            // pMax.x inclusive, each running from pMin.y to pMax.y at z = 0. pit must be positive,
            // or pa.x never passes pMax.x and the loop does not end.
            ClsXYZ pa = new ClsXYZ();
            ClsXYZ pb = new ClsXYZ();
            pa.x = pMin.x;
            pa.y = pMin.y;
            pa.z = 0.0;
            pb.Set(pa);
            pb.y = pMax.y;

            double max_area = 0.0;
            while (pa.x <= pMax.x)
            {
                ClsLine lnH = new ClsLine(pa, pb);
                // The crossings are paired into inside spans, and each span adds length × pit. For
                // example, crossings at y = 1 and y = 4 with pit 0.5 add 3 × 0.5 = 1.5.
                ClsXYZList LineList = this.GetCrossPoint(lnH);
                ClsVectorFig tmpList = this.GetLineListFromXYZList(LineList);
                double arr = this.GetAreaFromLineList(pit, tmpList);
                max_area += arr;
                
                pa.x += pit;
                pb.x += pit;
            }
            return max_area;
        }

        public double GetVolume(double pit, ClsXYZ pMax, ClsXYZ pMin)
        {
            // Uses the same vertical sweep as GetArea, with the same need for a positive pit, but
            // each inside span is treated as a ring turned about the x axis.
            ClsXYZ pa = new ClsXYZ();
            ClsXYZ pb = new ClsXYZ();
            pa.x = pMin.x;
            pa.y = pMin.y;
            pa.z = 0.0;
            pb.Set(pa);
            pb.y = pMax.y;

            double max_volume = 0.0;
            while (pa.x <= pMax.x)
            {
                ClsLine lnH = new ClsLine(pa, pb);
                // The crossings of this slice are paired into spans, and each span's ring volume
                // is added by GetVolumeXaxisFromLineList.
                ClsXYZList LineList = this.GetCrossPoint(lnH);
                ClsVectorFig tmpList = this.GetLineListFromXYZList(LineList);
                max_volume += this.GetVolumeXaxisFromLineList(pit, tmpList);

                pa.x += pit;
                pb.x += pit;
            }
            return max_volume;
        }

        public ClsXYZList GetCrossPoint(ClsLine Line)
        {
            // Collects where Line crosses each top-level figure. cf is the number of crossings
            // found: pa is used when cf > 0, and an arc's second point pb is also used when cf >
            // 1. A point is kept only if it lies on the figure itself. A line must give chkOnline
            // == 1, while an arc accepts any positive result.
            ClsXYZList LineList = new ClsXYZList();
            foreach (Object vecObj in this)
            {
                ClsCrossPoint tmpCross = Line.cross(vecObj); 
                if (tmpCross.cf > 0)
                {
                    if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                    {
                        ClsLine tmpLine = (ClsLine)vecObj;
                        if (tmpLine.chkOnline(tmpCross.pa) == 1)
                        {
                            LineList.Add(tmpCross.pa);
                        }
                    }
                    if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                    {
                        ClsArc tmpArc = (ClsArc)vecObj;
                        if (tmpArc.chkOnline(tmpCross.pa) > 0)
                        {
                            LineList.Add(tmpCross.pa);
                        }
                    }
                }
                if (tmpCross.cf > 1 && vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc tmpArc = (ClsArc)vecObj;
                    if (tmpArc.chkOnline(tmpCross.pb) > 0)
                    {
                        LineList.Add(tmpCross.pb);
                    }
                }
            }
            // The list is replaced by Line.Sp.Sort's result. GetLineListFromXYZList pairs
            // neighbours in this order, so the order decides which spans count as inside.
            LineList = (ClsXYZList)Line.Sp.Sort(LineList);
            return LineList;
        }

        public ClsVectorFig GetLineListFromXYZList(ClsXYZList pList)
        {
            ClsVectorFig LineList = new ClsVectorFig();
            int jj = pList.Count;
            // Pairs points 0-1, 2-3 and so on into segments. An odd trailing point is dropped, so
            // 5 points give 2 lines.
            for (int ii = 0; ii < jj; ii += 2)
            {
                int nn = ii + 1;
                if (nn < jj)
                {
                    ClsLine LineA = new ClsLine();
                    LineA.Sp.Set((ClsXYZ)pList[ii]);
                    LineA.Ep.Set((ClsXYZ)pList[ii + 1]);
                    LineList.Add(LineA);
                }
            }
            return LineList;
        }

        public double GetAreaFromLineList(double pit, ClsVectorFig LineList)
        {
            double rtArea = 0.0;
            foreach (ClsLine lineA in LineList)
            {
                // Each span becomes a strip of width pit: for example, a span of length 3 with pit
                // 0.5 gives 1.5.
                double dLen = lineA.Length();
                rtArea += dLen * pit;
            }
            return rtArea;
        }

        public double GetVolumeXaxisFromLineList(double pit, ClsVectorFig LineList)
        {
            double rtVolume = 0.0;
            foreach (ClsLine lineA in LineList)
            {
                // Uses the span's end heights as the outer and inner radius, since (r1 + r2)(r1 −
                // r2) = r1² − r2². For example, Sp.y = 1, Ep.y = 3 and pit 0.5 give π × 4 × 2 ×
                // 0.5 ≈ 12.57. If Ep.y is below Sp.y, the term is negative.
                double rad1 = lineA.Ep.y;
                double rad2 = lineA.Sp.y;
                double vol = Math.PI * (rad1 + rad2) * (rad1 - rad2);
                rtVolume += vol * pit;
            }
            return rtVolume;
        }

        /// <summary>
        /// 円 ArcA のみを出力
        /// </summary>
        /// <returns></returns>
        public ClsVectorFig GetFigCircle()
        {
            // Returns arcs whose start and end are the same by IsSame, which are full circles,
            // flattening nested collections recursively.
            ClsVectorFig vecFig = new ClsVectorFig();
            foreach (Object vecObj in this)
            {
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arcA = (ClsArc)vecObj;
                    if (arcA.Sp.IsSame(arcA.Ep))
                    {
                        vecFig.Add(arcA);
                    }
                }
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsVecFig)
                {
                    ClsVectorFig vecFigObj = (ClsVectorFig)vecObj;
                    vecFig.AddList(vecFigObj.GetFigCircle());
                }
            }
            return vecFig;
        }

        /// <summary>
        /// 領域に含まれるObjectを出力
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="ep"></param>
        /// <returns></returns>
        public ClsVectorFig chkInArea(ClsXYZ sp, ClsXYZ ep)
        {
            // Keeps arcs and lines whose own chkInArea(sp, ep) is positive and recurses into
            // nested collections. Points and text are not tested.
            ClsVectorFig vec = new ClsVectorFig();
            foreach (Object vecObj in this)
            {
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arc = (ClsArc)vecObj;
                    if (arc.chkInArea(sp, ep) > 0)
                    {
                        vec.Add(arc);
                    }
                }
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                {
                    ClsLine lnA = (ClsLine)vecObj;
                    if (lnA.chkInArea(sp, ep) > 0)
                    {
                        vec.Add(lnA);
                    }
                }
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsVecFig)
                {
                    ClsVectorFig vecFigObj = (ClsVectorFig)vecObj;
                    vec.AddList(vecFigObj.chkInArea(sp, ep));
                }
            }
            return vec;
        }

        public int GetNcRepeatCnt()
        {
            // Counts only top-level points whose tp equals ClsPoint.NCRepeat. Nested collections
            // are not searched.
            int ii = 0;
            foreach (Object vecObj in this)
            {
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsPoint)
                {
                    ClsPoint ptA = (ClsPoint)vecObj;
                    if (ptA.tp == ClsPoint.NCRepeat)
                    {
                        ii++;
                    }
                }
            }
            return ii;
        }

        /// <summary>
        /// ClsArcと接するClsLineより法線ベクトルを求め、角コーナー用ClsArcを作成する
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="rr"></param>
        /// <returns></returns>
        public ClsVectorFig MakeCornerDList(ClsXYZ pp, double rr)
        {
            // For every top-level line, tries four arcs of radius rr starting at pp. The centre op
            // is taken from pp.Vector along the line's GetNormalVector, in each of its two
            // directions, and tp is the same step applied again from op. Each centre is tried with
            // both end orders, and an arc is kept only when the line passes through both of its
            // ends, so each line gives zero to four arcs.
            ClsVectorFig vecRtn = new ClsVectorFig();
            foreach (Object vecObj in this)
            {
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                {
                    ClsLine ln = (ClsLine)vecObj;
                    ClsXYZ vec = ln.Sp.GetNormalVector(ln.Ep);
                    ClsXYZ op = pp.Vector(vec, rr);
                    ClsXYZ tp = op.Vector(vec, rr);
                    ClsArc ac = new ClsArc(op, rr, pp, tp);
                    if (ln.chkOnline(ac.Sp) > 0 && ln.chkOnline(ac.Ep) > 0)
                    {
                        vecRtn.Add(ac);
                    }
                    ClsArc ac2 = new ClsArc(op, rr, tp, pp);
                    if (ln.chkOnline(ac2.Sp) > 0 && ln.chkOnline(ac2.Ep) > 0)
                    {
                        vecRtn.Add(ac2);
                    }
                    // The normal is taken from Ep toward Sp to get the opposite side from vec.
                    ClsXYZ vec2 = ln.Ep.GetNormalVector(ln.Sp);
                    ClsXYZ op2 = pp.Vector(vec2, rr);
                    ClsXYZ tp2 = op2.Vector(vec2, rr);
                    ClsArc ac3 = new ClsArc(op2, rr, pp, tp2);
                    if (ln.chkOnline(ac3.Sp) > 0 && ln.chkOnline(ac3.Ep) > 0)
                    {
                        vecRtn.Add(ac3);
                    }
                    ClsArc ac4 = new ClsArc(op2, rr, tp2, pp);
                    if (ln.chkOnline(ac4.Sp) > 0 && ln.chkOnline(ac4.Ep) > 0)
                    {
                        vecRtn.Add(ac4);
                    }
                }
            }
            return vecRtn;
        }


        /// <summary>
        /// 要素１と要素２で作成できる接線群を取得する
        /// </summary>
        /// <returns></returns>
        public ClsVectorFig CalcTanLine()
        {
            // Needs exactly two elements, or the result is empty. Point/point, point/arc in either
            // order and arc/arc are handled. Any pair involving another kind, such as a line, also
            // gives an empty result.
            ClsVectorFig vecFigRtn = new ClsVectorFig();

            int ii = this.Count;
            if(ii!=2)
                return vecFigRtn;

            Object objA = this[0];
            Object objB = this[1];
            if(objA.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsPoint) {
                if(objB.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsPoint) {
                    vecFigRtn = SubTanLinepp((ClsPoint) objA, (ClsPoint) objB);
                }
                if(objB.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
                    vecFigRtn = SubTanLinepc((ClsPoint) objA, (ClsArc) objB);
                }
            }
            if(objA.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
                if(objB.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsPoint) {
                    vecFigRtn = SubTanLinepc((ClsPoint) objB, (ClsArc) objA);
                }
                if(objB.GetType().ToString()==ObvoZo.ClsSET.ClsFigType.strClsArc) {
                    vecFigRtn = SubTanLinecc((ClsArc) objA, (ClsArc) objB);
                }
            }
            return vecFigRtn;
        }

        /// <summary>
        /// 要素２の円よりPointの接線群を取得する
        /// </summary>
        /// <param name="Obj1"></param>
        /// <param name="Obj2"></param>
        /// <returns></returns>
        public ClsVectorFig SubTanLinepc(ClsPoint Obj1, ClsArc Obj2)
        {
            ClsVectorFig vecTan = new ClsVectorFig();

            // The tangent length from a point to a circle is √(d² − r²), written here as (d + r)(d
            // − r). For example, d = 5 and r = 3 give 4. The circle of that radius around the
            // point crosses the given circle at the two tangent points. If the point is inside the
            // circle (d < r), Math.Sqrt returns NaN.
            double dLength = Obj1.Sp.Distance3D(Obj2.Cp);
            double rr = Math.Sqrt((dLength + Obj2.rr) * (dLength - Obj2.rr));
            ClsArc arcA = new ClsArc();
            arcA.Set(Obj1.Sp, rr);
            ClsCrossPoint crs = new ClsCrossPoint();
            crs = arcA.cross(Obj2);

            ClsLine lncA = new ClsLine();
            // Both tangent lines are added without checking crs.cf, so pa and pb are used as cross
            // returned them.
            lncA.Set(Obj1.Sp, crs.pa);
            vecTan.Add(lncA);
            ClsLine lncB = new ClsLine();
            lncB.Set(Obj1.Sp, crs.pb);
            vecTan.Add(lncB);

            return vecTan;
        }

        /// <summary>
        /// 要素２のPointよりPointの接線群を取得する ….. 本当は法線ですね
        /// </summary>
        /// <param name="Obj1"></param>
        /// <param name="Obj2"></param>
        /// <returns></returns>
        public ClsVectorFig SubTanLinepp(ClsPoint Obj1, ClsPoint Obj2)
        {
            // Returns just the single segment joining the two points.
            ClsVectorFig vecTan = new ClsVectorFig();
            ClsLine lncA = new ClsLine();
            lncA.Set(Obj1.Sp, Obj2.Sp);
            vecTan.Add(lncA);
            return vecTan;
        }

        /// <summary>
        /// 要素２の円よりCの接線群を取得する
        /// </summary>
        /// <param name="Obj1"></param>
        /// <param name="Obj2"></param>
        /// <returns></returns>
        public ClsVectorFig SubTanLinecc(ClsArc Obj1, ClsArc Obj2)
        {
            ClsVectorFig vecTan = new ClsVectorFig();
            ClsArc arcA = new ClsArc();
            ClsArc arcB = new ClsArc();
            ClsPoint pnt = new ClsPoint();
            // Reduces the smaller circle to its centre pnt. Around the larger centre, it builds
            // circles of radius R − r and R + r, which is the usual construction for outer and
            // inner tangents. For example, r = 1 and R = 3 give radii 2 and 4. When the radii are
            // equal, the else branch gives arcA radius 0.
            if (Obj1.rr < Obj2.rr)
            {
                pnt.Set(Obj1.Cp);
                arcA.Set(Obj2.Cp, Obj2.rr - Obj1.rr);
                arcB.Set(Obj2.Cp, Obj2.rr + Obj1.rr);
            }
            else
            {
                pnt.Set(Obj2.Cp);
                arcA.Set(Obj1.Cp, Obj1.rr - Obj2.rr);
                arcB.Set(Obj1.Cp, Obj1.rr + Obj2.rr);
            }
            ClsVectorFig vecCrs = new ClsVectorFig();
            // The point-to-circle tangents for each helper circle are given to chkTangentLine
            // along with both original circles, and that call fills vecTan. SubTanLinepc does not
            // use the list it is called on.
            vecCrs = vecCrs.SubTanLinepc(pnt, arcA);
            vecTan.chkTangentLine(vecCrs, Obj1, Obj2);
            vecCrs = vecCrs.SubTanLinepc(pnt, arcB);
            vecTan.chkTangentLine(vecCrs, Obj1, Obj2);
            return vecTan;
        }

        /// <summary>
        /// ClsArc中心Pointを基準に、左右のLineのClsXYZ座標を取り出す
        /// </summary>
        /// <param name="pd"></param>
        /// <param name="ang"></param>
        /// <param name="ll"></param>
        /// <returns></returns>
        public ClsVectorFig GetTanLineAng(ClsXYZ pd, double ang, double ll)
        {
            ClsVectorFig vecMap = new ClsVectorFig();
            // ang is in degrees and is changed to radians once. For each top-level arc, the two
            // circle points at rang ± π/2 from Cp are compared by 2D distance to pd. On a tie, ps2
            // is chosen.
            double rang = ang * Math.PI / 180.0;
            foreach (Object obj in this)
            {
                if (obj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arA = (ClsArc)obj;
                    ClsXYZ ps1 = arA.Cp.polarToRect(arA.rr, rang + Math.PI / 2.0);
                    ClsXYZ ps2 = arA.Cp.polarToRect(arA.rr, rang - Math.PI / 2.0);
                    double dis1 = ps1.Distance2D(pd);
                    double dis2 = ps2.Distance2D(pd);
                    if (dis1 < dis2)
                    {
                        ClsLine ln1 = new ClsLine();
                        ln1.Sp = ps1.polarToRect(ll, rang);
                        ln1.Ep = ps1.polarToRect(ll, rang + Math.PI);
                        vecMap.Add(ln1);
                    }
                    else
                    {
                        ClsLine ln2 = new ClsLine();
                        ln2.Sp = ps2.polarToRect(ll, rang);
                        ln2.Ep = ps2.polarToRect(ll, rang + Math.PI);
                        vecMap.Add(ln2);
                    }
                }
            }
            return vecMap;
        }

        /// <summary>
        /// 範囲内に存在するClsArcの中心座標のみを抜き出す
        /// </summary>
        /// <param name="MaxMin"></param>
        /// <returns></returns>
        public ClsVectorFig GetArcCpInArea(ObvoZo.ClsSET.ClsMaxMin MaxMin)
        {
            // Tests only the arc's centre with chkInArea and requires a result of exactly 1, but
            // adds the whole arc. Nested collections are not searched.
            ClsVectorFig vecFig = new ClsVectorFig();
            foreach (Object objA in this)
            {
                if (objA.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arc = (ClsArc)objA;
                    int flg = arc.Cp.chkInArea(MaxMin);
                    if (flg == 1)
                        vecFig.Add(arc);
                }
            }
            return vecFig;
        }

        /// <summary>
        /// GetTotalLength()
        /// ClsArc , ClsLine の長さを求める
        /// ClsArcの場合は
        /// 2πr * θ / (2π) 
        /// 　θ = ClsArc.θ
        /// </summary>
        public double GetTotalLength()
        {
            // Adds up the Length() of top-level lines and arcs only. Points, text and nested
            // collections contribute nothing.
            double dbLength = 0.0;
            foreach (Object objA in this)
            {
                if (objA.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                {
                    ClsLine lnA = (ClsLine)objA;
                    double len = lnA.Length();
                    dbLength += len;
                }
                if (objA.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arA = (ClsArc)objA;
                    double len = arA.Length();
                    dbLength += len;
                }
            }
            return dbLength;
        }
        
        public void Render(Microsoft.DirectX.Direct3D.Device device)
        {
            // Draws each supported kind with its own Render and recurses into nested collections.
            // Elements of any other kind are skipped without drawing.
            int jj = this.Count;
            for (int ii = 0; ii < jj; ii++)
            {
                Object vecObj = (Object)this[ii];
                if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                {
                    ClsLine ln = (ClsLine)vecObj;
                    ln.Render(device);
                }
                else if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc ac = (ClsArc)vecObj;
                    ac.Render(device);
                }
                else if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsTriAngle)
                {
                    ClsTriAngle3D tri3d = (ClsTriAngle3D)vecObj;
                    tri3d.Render(device);
                }
                else if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsCube)
                {
                    ClsCube cube3d = (ClsCube)vecObj;
                    cube3d.Render(device);
                }
                else if (vecObj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsVecFig)
                {
                    ClsVectorFig tmpvecFig = (ClsVectorFig)vecObj;
                    tmpvecFig.Render(device);
                }
            }
        }
	}
}
