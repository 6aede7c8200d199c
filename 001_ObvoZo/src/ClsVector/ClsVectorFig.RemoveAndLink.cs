/*
 * Extends the figure list (an ArrayList of lines, arcs, points, text and nested ClsVectorFig
 * lists) with editing helpers. It appends fixed corner and cap outlines, and removes figures that
 * match other figures. It builds filtered or offset copies, merges arcs, and writes text dumps. It
 * also chains lines and arcs that share end points into one connected run, and marks figures
 * deleted while recording ClsNop undo entries. Many methods change this list in place:
 * GetLinkFigList removes each figure it takes, and GetFigList calls it twice, once from each end
 * of a seed figure. GetFigList then uses GetStartEnd to find the free end of the run and calls
 * GetLinkFigList again on the combined result to put it in order.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using ObvoZo;
using ObvoZo.ClsSET;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsVector
{
    public partial class ClsVectorFig : ArrayList // Gambar CAD
    {
        //===================================corner
        public void AddCornerAngleLU(ClsElm em, ClsXYZ pc, double len, double wid)
        {
            // Adds four chained lines, each starting at the previous line's Ep, forming an angle
            // outline that runs from pc + len on the x axis down to pc - len on the y axis. For
            // example, with pc = (0,0), len = 100 and wid = 10 the points are (100,0), (90,-10),
            // (10,-10), (10,-90) and (0,-100). All lines copy em and keep pc.z.
            ClsLine Ln;

            Ln = new ClsLine();
            Ln.Em.Set(em);
            Ln.Sp.Set(pc.x + len, pc.y, pc.z);
            Ln.Ep.Set(pc.x + len - wid, pc.y - wid, pc.z);
            this.Add(Ln);
            
            ClsLine Ln2 = new ClsLine();
            Ln2.Em.Set(em);
            Ln2.Sp.Set(Ln.Ep);
            Ln2.Ep.Set(pc.x + wid, pc.y - wid, pc.z);
            this.Add(Ln2);
            
            ClsLine Ln3 = new ClsLine();
            Ln3.Em.Set(em);
            Ln3.Sp.Set(Ln2.Ep);
            Ln3.Ep.Set(pc.x + wid, pc.y - len + wid, pc.z);
            this.Add(Ln3);
            
            ClsLine Ln4 = new ClsLine();
            Ln4.Em.Set(em);
            Ln4.Sp.Set(Ln3.Ep);
            Ln4.Ep.Set(pc.x, pc.y - len, pc.z);
            this.Add(Ln4);
        }

        public void AddCornerAngleRU(ClsElm em, ClsXYZ pc, double len, double wid)
        {
            // Mirror of AddCornerAngleLU across the y axis through pc. With pc = (0,0), len = 100
            // and wid = 10 the points are (-100,0), (-90,-10), (-10,-10), (-10,-90) and (0,-100).
            ClsLine Ln;

            Ln = new ClsLine();
            Ln.Em.Set(em);
            Ln.Sp.Set(pc.x - len, pc.y, pc.z);
            Ln.Ep.Set(pc.x - len + wid, pc.y - wid, pc.z);
            this.Add(Ln);

            ClsLine Ln2 = new ClsLine();
            Ln2.Em.Set(em);
            Ln2.Sp.Set(Ln.Ep);
            Ln2.Ep.Set(pc.x - wid, pc.y - wid, pc.z);
            this.Add(Ln2);

            ClsLine Ln3 = new ClsLine();
            Ln3.Em.Set(em);
            Ln3.Sp.Set(Ln2.Ep);
            Ln3.Ep.Set(pc.x - wid, pc.y - len + wid, pc.z);
            this.Add(Ln3);

            ClsLine Ln4 = new ClsLine();
            Ln4.Em.Set(em);
            Ln4.Sp.Set(Ln3.Ep);
            Ln4.Ep.Set(pc.x, pc.y - len, pc.z);
            this.Add(Ln4);
        }
        //===================================cap
        public void AddUnderCap(ClsElm em, ClsXYZ pc, double wid, double hei)
        {
            // Adds five lines: two outer verticals of height hei at pc.x ± wid/2, and between them
            // an inner three-sided outline inset by a fixed 5 units that does not scale with wid
            // or hei. For wid = 60, hei = 40 and pc = (0,0), the outer lines are at x = ±30 from y
            // = -40 to 0, and the inner path is (-25,-35) → (-25,-5) → (25,-5) → (25,-35).
            ClsLine Ln;

            Ln = new ClsLine();
            Ln.Em.Set(em);
            Ln.Sp.Set(pc.x - 0.5 * wid, pc.y - hei, pc.z);
            Ln.Ep.Set(pc.x - 0.5 * wid, pc.y, pc.z);
            this.Add(Ln);

            ClsLine Ln2 = new ClsLine();
            Ln2.Em.Set(em);
            // The inner outline starts from its own points, not from Ln.Ep, so it is not joined to
            // the outer left line.
            Ln2.Sp.Set(pc.x - 0.5 * wid + 5, pc.y - hei + 5, pc.z);
            Ln2.Ep.Set(pc.x - 0.5 * wid + 5, pc.y - 5, pc.z);
            this.Add(Ln2);

            ClsLine Ln3 = new ClsLine();
            Ln3.Em.Set(em);
            Ln3.Sp.Set(Ln2.Ep);
            Ln3.Ep.Set(pc.x + 0.5 * wid - 5, pc.y - 5, pc.z);
            this.Add(Ln3);

            ClsLine Ln4 = new ClsLine();
            Ln4.Em.Set(em);
            Ln4.Sp.Set(Ln3.Ep);
            Ln4.Ep.Set(pc.x + 0.5 * wid - 5, pc.y - hei + 5, pc.z);
            this.Add(Ln4);

            ClsLine Ln5 = new ClsLine();
            Ln5.Em.Set(em);
            // The right outer line runs top to bottom, the reverse of the left outer line.
            Ln5.Sp.Set(pc.x + 0.5 * wid, pc.y, pc.z);
            Ln5.Ep.Set(pc.x + 0.5 * wid, pc.y - hei, pc.z);
            this.Add(Ln5);
        }

        //========================================================
        public ClsVectorFig Remove(ClsVectorFig VecDat)
        {
            // Removes from both lists each pair where an element of this list Equals an element of
            // VecDat, so VecDat is consumed as a side effect and only its unmatched figures
            // remain. Returns this list itself, not a copy.
            int NumVecFig = this.Count;
            int NumDat = VecDat.Count;

            int n = 0;
            int k = 0;
            do
            {
                NumDat = VecDat.Count;
                // Both scans run from the back, so RemoveAt(n) and RemoveAt(k) only shift elements
                // that the loops have already passed.
                for (n = NumDat - 1; n >= 0; n--)
                {
                    object dat = VecDat[n];
                    NumVecFig = this.Count;
                    for (k = NumVecFig - 1; k >= 0; k--)
                    {
                        object Fig2 = this[k];

                        if (Fig2.Equals(dat))
                        {
                            this.RemoveAt(k);
                            VecDat.RemoveAt(n);
                            // Each VecDat entry removes at most one matching figure per pass;
                            // duplicates are handled by later passes as long as the count keeps
                            // falling.
                            break;
                        }
                    }
                }
                // A pass that removes nothing ends the loop, so a figure that is not in this list
                // stays in VecDat.
            } while (VecDat.Count > 0 && VecDat.Count < NumDat);

            return this;
        }

        public ClsVectorFig Remove02(ClsVectorFig VecDat)
        {
            // Same pairwise removal as Remove, but both scans run from the front and reread Count
            // on every test, so the loop bounds follow the removals.
            int NumVecFig = this.Count;
            int NumDat = VecDat.Count;

            int n = 0;
            int k = 0;
            do
            {
                NumDat = VecDat.Count;
                for (n = 0; n < VecDat.Count; n++)
                {
                    object dat = VecDat[n];
                    for (k = 0; k < this.Count; k++)
                    {
                        object Fig2 = this[k];

                        if (Fig2.Equals(dat))
                        {
                            this.RemoveAt(k);
                            VecDat.RemoveAt(n);
                            break;
                        }
                    }
                }
            } while (VecDat.Count > 0 && VecDat.Count < NumDat);

            return this;
        }

        public void RemoveObj(object dat)
        {
            // Removes at most one element: the last one that ClsFig.IsSame or Equals reports as
            // matching dat. An empty list or no match leaves the list unchanged.
            int NumVecFig = this.Count;
            int k = 0;

            for (k = NumVecFig - 1; k >= 0; k--)
            {
                object Fig2 = this[k];
                if (ClsFig.IsSame(Fig2, dat))
                {
                    RemoveAt(k);
                    return;
                }
                else if (Fig2.Equals(dat))
                {
                    RemoveAt(k);
                    return;
                }
            }
        }

        public void RemoveObj02(object dat)
        {
            // Front-to-back form of RemoveObj, so the first matching element is the one removed.
            // NumVecFig is read once, which is safe here because the method returns right after
            // the single RemoveAt.
            int NumVecFig = this.Count;
            int k = 0;

            for (k = 0; k < NumVecFig; k++)
            {
                object Fig2 = this[k];
                if (ClsFig.IsSame(Fig2, dat))
                {
                    RemoveAt(k);
                    return;
                }
                else if (Fig2.Equals(dat))
                {
                    RemoveAt(k);
                    return;
                }
            }
        }

        public ClsVectorFig GetNcDataFigList()
        {
            // Returns a new flat list of the lines and arcs whose Em.Del is 0, in list order.
            // Nested lists are expanded in place by recursion, so a figure inside a nested list
            // appears at the nested list's position.
            ClsVectorFig OutList = new ClsVectorFig();
            int i = 0;
            //----------------- search Edge
            i = 0;
            for (i = 0; i < this.Count; i++)
            {
                object obj = new object();
                obj = this[i];
                int pos = 0;

                // Types are matched by comparing the runtime type name with the ClsFigType
                // strings, so an object is taken only when its type name equals one of them
                // exactly. Points, text and other types fall through with pos = 0 and are not
                // copied.
                if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine obj01 = (ClsLine)obj;
                    if (obj01.Em.Del == 0)
                    {
                        pos = 1;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc obj01 = (ClsArc)obj;
                    if (obj01.Em.Del == 0)
                    {
                        pos = 1;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig wkvec = (ClsVectorFig)obj;
                    // The nested list itself is never added; only the figures the recursive call
                    // returns are.
                    OutList.AddList(wkvec.GetNcDataFigList());
                }

                if (pos == 1)
                {
                    OutList.Add(obj);
                }
            }
            return OutList;
        }

        /// <summary>
        /// Collects points whose tp is not Point, searching nested collections recursively.
        /// Every other figure type is ignored.
        /// </summary>
        public ClsVectorFig GetNcPointList()
        {
            ClsVectorFig OutList = new ClsVectorFig();
            int i = 0;
            //----------------- search
            i = 0;
            for (i = 0; i < this.Count; i++)
            {
                object obj = new object();
                obj = this[i];
                int pos = 0;

                // A point whose tp equals ClsPoint.Point is skipped; any other tp value is kept.
                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint obj01 = (ClsPoint)obj;
                    if (obj01.tp != ClsPoint.Point)
                    {
                        pos = 1;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig wkvec = (ClsVectorFig)obj;
                    OutList.AddList(wkvec.GetNcPointList());
                }

                if (pos == 1)
                {
                    OutList.Add(obj);
                }
            }
            return OutList;
        }

        /// <summary>
        /// Builds a new list holding only the points whose tp is not NCRepeat. Lines, arcs and
        /// nested collections are dropped, and this collection is left unchanged.
        /// </summary>
        public ClsVectorFig RemoveRetPoint()
        {
            ClsVectorFig OutList = new ClsVectorFig();
            // Only the top level is scanned, so points inside nested lists are not collected here,
            // unlike in GetNcPointList.
            foreach (object obj in this)
            {
                int pos = 0;

                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint obj01 = (ClsPoint)obj;
                    if (obj01.tp != ClsPoint.NCRepeat)
                    {
                        pos = 1;
                    }
                }

                if (pos == 1)
                {
                    OutList.Add(obj);
                }
            }
            return OutList;

        }

        public ClsVectorFig getPararell(ClsXYZ pt, double ll)
        {
            // Builds a new flat list in which each line and arc is replaced by the result of
            // getPararellLine or getPararellArc with the same pt and ll. Nested lists are
            // processed recursively and their results are added in place. Figures of other types
            // have no counterpart in the output.
            ClsVectorFig vec = new ClsVectorFig();
            int num = this.Count;
            for (int k = 0; k < num; k++)
            {
                object Fig = this[k];
                if (Fig.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine Ln = (ClsLine)Fig;
                    vec.Add(Ln.getPararellLine(pt, ll));
                }

                if (Fig.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc Ar = (ClsArc)Fig;
                    vec.Add(Ar.getPararellArc(pt, ll));
                }

                if (Fig.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig vc = (ClsVectorFig)Fig;
                    vec.AddList(vc.getPararell(pt,ll));
                }
            }
            return vec;
        }

        //======================================================   
        public ClsVectorFig GetArcDataSeiri()
        {
            // Expects every element to be a ClsArc; the casts throw InvalidCastException on any
            // other type. An empty list returns null rather than an empty list, so callers must
            // check for null.
            ClsVectorFig VecFig001 = new ClsVectorFig();

            int n = this.Count;
            if (n == 0)
            {
                return null;
            }
            else if (n == 1)
            {
                ClsArc Ar1 = (ClsArc)this[0];
                VecFig001.Add(Ar1);
            }
            else
            {
                ClsArc arc1 = (ClsArc)this[0];
                ClsArc arc2 = (ClsArc)this[n - 1];

                // Joins the last arc onto the first when both have exactly equal rr and the first
                // arc's Sp lies within EPSS of the last arc's Ep. The first arc then takes the
                // last arc's Sp and the last arc is removed from this list, which changes the
                // caller's data. For example, with [A, B, C], where C ends where A starts, the
                // result is [A with C's start, B] and this list also loses C.
                if (arc1.rr == arc2.rr && arc1.Sp.Distance3D(arc2.Ep) < ClsCrossPoint.EPSS)
                {
                    arc1.Sp = arc2.Sp;
                    RemoveAt(n - 1);
                }

                VecFig001.Add(arc1);

                // Count is reread because RemoveAt may have shortened the list by one.
                n = this.Count;
                for (int i = 1; i < n; i++)
                {
                    ClsArc arc = (ClsArc)this[i];
                    VecFig001.Add(arc);
                }
            }

            return VecFig001;
        }

        public ClsVectorFig GetArcDataLink()
        {
            // Merges runs of adjacent arcs into single arcs. Elements must all be ClsArc, and an
            // empty list returns null. Only neighbours in list order are compared, so arcs that
            // connect but are not next to each other stay separate.
            ClsVectorFig VecFig001 = new ClsVectorFig();

            int n = this.Count;
            if (n == 0)
            {
                return null;
            }

            int i = 0;
            // The working arc is built with the ClsArc constructor from the list element, and
            // merges change its Ep, not the element in this list.
            ClsArc arc = new ClsArc((ClsArc)this[i]);
            for (i = 1; i < n; i++)
            {
                int fl = 1;

                ClsArc arc1 = (ClsArc)this[i];
                // A merge needs a shared centre in 2D within EPSS, radii within EPSS of each
                // other, and the working arc's Ep within EPSS of the next arc's Sp.
                if (arc.Cp.Distance2D(arc1.Cp) < ClsCrossPoint.EPSS && Math.Abs(arc.rr - arc1.rr) < ClsCrossPoint.EPSS && arc.Ep.Distance3D(arc1.Sp) < ClsCrossPoint.EPSS)
                {
                    double a0 = arc.getAngle(arc.Ep);
                    double a1 = arc1.getAngle(arc1.Ep);

                    // The merge happens only when the end angle grows, as getAngle reports it. For
                    // example, a0 = 90 and a1 = 180 extend the working arc to the next arc's Ep.
                    // If a1 is smaller, for example when the run wraps past the zero angle, the
                    // arcs are kept apart.
                    if (a0 < a1)
                    {
                        arc.Ep = arc1.Ep;
                        fl = 0;
                    }
                }

                if (fl > 0)
                {
                    // When the arcs do not merge, the finished arc is output and a new working arc
                    // is started from the current element.
                    VecFig001.Add(arc);

                    arc = new ClsArc(arc1);
                }
            }

            // The last working arc is still pending after the loop and is handed to AddChk here.
            VecFig001.AddChk(arc);

            return VecFig001;
        }

        //======================================================
        public void PutStringData(string flnm)
        {
            // Collects the toString text of every line and arc, including those in nested lists
            // through GetStringDataList, writes the lines to flnm, and then starts Notepad.exe
            // with that file. Other figure types produce no text.
            ArrayList list = new ArrayList();

            int cnt = Count;
            for (int i = 0; i < cnt; i++)
            {
                object fg = this[i];

                if (fg.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc arc = (ClsArc)fg;
                    list.Add(arc.toString());
                }

                if (fg.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine line = (ClsLine)fg;
                    list.Add(line.toString());
                }

                if (fg.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig vecfig = (ClsVectorFig)fg;

                    ArrayList list01 = vecfig.GetStringDataList();
                    foreach (string str in list01)
                    {
                        list.Add(str);
                    }
                }
            }

            ClsSystem.PutStringData(flnm, list);

            // Process.Start only launches Notepad; it does not wait for it to close.
            System.Diagnostics.Process.Start("Notepad.exe", flnm);
        }

        public ArrayList GetStringDataList()
        {
            // Same collection as PutStringData, but returns the strings in list order instead of
            // writing them. The recursion into nested lists flattens their text into this list.
            ArrayList list = new ArrayList();

            int cnt = Count;
            for (int i = 0; i < cnt; i++)
            {
                object fg = this[i];

                if (fg.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc arc = (ClsArc)fg;
                    list.Add(arc.toString());
                }

                if (fg.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine line = (ClsLine)fg;
                    list.Add(line.toString());
                }

                if (fg.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig vecfig = (ClsVectorFig)fg;

                    ArrayList list01 = vecfig.GetStringDataList();
                    foreach (string str in list01)
                    {
                        list.Add(str);
                    }
                }
            }

            return list;
        }

        //======================================================
        public void SaveData(string strFlnm)
        {
            // Writes whatever Save returns for this list to strFlnm through
            // ClsSystem.PutStringData.
            ArrayList list = Save();

            ClsSystem.PutStringData(strFlnm, list);
        }
        //===============================================================  
        //Koneksi garis seting yg mana(s) bergerak ke posisi (Tp). Kelemahan : 
        //sekali bergerak tak bs benar, kronologis koneksi td hilang, A dekat B tp bukan terhubung lgsg (malah A terhubung dg C)
        public ClsVectorFig GetLinkFigList(ClsXYZ Tp)
        {
            // Starting at Tp, repeatedly asks getSearchEdgeFig for the index of a figure at that
            // point, moves that figure from this list into the result, and moves Tp to the
            // figure's other end. The walk ends when getSearchEdgeFig returns -1 or searchEdge
            // returns 0. The figures taken are removed from this list, so a second call cannot
            // pick them up again.
            ClsVectorFig VecFig001 = new ClsVectorFig();

            object obj = new object();
            int pos = 0;
            while (pos != -1)
            {
                // For a figure that is neither a line nor an arc, Tp is left unchanged and the
                // next search starts from the same point.
                pos = getSearchEdgeFig(Tp);
                if (pos != -1)
                {
                    obj = this[pos];
                    
                    VecFig001.Add(obj);

                    this.RemoveAt(pos);

                    if (obj.GetType().ToString() == ClsFigType.strClsLine)
                    {
                        ClsLine obj01 = (ClsLine)obj;

                        int flag = obj01.searchEdge(Tp, ClsCrossPoint.EPSS);
                        if (flag == 0)
                        {
                            break;
                        }
                        else if (flag == 2)
                        {
                            // searchEdge returning 2 sends the walk on from the figure's Sp; 1
                            // sends it on from its Ep.
                            Tp = obj01.Sp;
                        }
                        else if (flag == 1)
                        {
                            Tp = obj01.Ep;
                        }
                    }
                    else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                    {
                        ClsArc obj01 = (ClsArc)obj;

                        int flag = obj01.searchEdge(Tp, ClsCrossPoint.EPSS);
                        if (flag == 0)
                        {
                            break;
                        }
                        else if (flag == 2)
                        {
                            Tp = obj01.Sp;
                        }
                        else if (flag == 1)
                        {
                            Tp = obj01.Ep;
                        }
                    }
                }
            }

            return VecFig001;
        }

        public ClsVectorFig GetLinkFigList(ClsXYZ ps, ClsXYZ pe)
        {
            // Walks like GetLinkFigList(Tp), starting at pe and stopping early once the walk
            // reaches a figure end within EPSS of ps, so a closed loop ends where it began.
            // Figures taken are removed from this list.
            ClsVectorFig VecFig001 = new ClsVectorFig();

            ClsXYZ tt = new ClsXYZ();
            // tt gets its own copy of pe through Set, so pe is left unchanged.
            tt.Set(pe);

            object obj = new object();
            int Cnt = 0;
            int pos = 0;
            while (pos != -1)
            {
                pos = getSearchEdgeFig(tt);
                if (pos != -1)
                {
                    obj = this[pos];
                    VecFig001.Add(obj);

                    this.RemoveAt(pos);

                    int flag = 0;
                    if (obj.GetType().ToString() == ClsFigType.strClsLine)
                    {
                        ClsLine obj01 = (ClsLine)obj;

                        flag = obj01.searchEdge(tt, ClsCrossPoint.EPSS);
                        if (flag == 0)
                        {
                            break;
                        }
                        else if (flag == 2)
                        {
                            tt = obj01.Sp;

                            // The stop at ps comes before the Fl count, so the figure that reaches
                            // ps is in the result but is not counted.
                            if (obj01.Sp.Distance3D(ps) < ClsCrossPoint.EPSS)
                            {
                                break;
                            }
                        }
                        else if (flag == 1)
                        {
                            tt = obj01.Ep;

                            if (obj01.Ep.Distance3D(ps) < ClsCrossPoint.EPSS)
                            {
                                break;
                            }
                        }
                        // Cnt counts the figures taken whose Fl is false.
                        if (obj01.Fl == false)
                        {
                            Cnt++;
                        }
                    }
                    else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                    {
                        ClsArc obj01 = (ClsArc)obj;

                        flag = obj01.searchEdge(tt, ClsCrossPoint.EPSS);
                        if (flag == 0)
                        {
                            break;
                        }
                        else if (flag == 2)
                        {
                            tt = obj01.Sp;

                            if (obj01.Sp.Distance3D(ps) < ClsCrossPoint.EPSS)
                            {
                                break;
                            }
                        }
                        else if (flag == 1)
                        {
                            tt = obj01.Ep;

                            if (obj01.Ep.Distance3D(ps) < ClsCrossPoint.EPSS)
                            {
                                break;
                            }
                        }
                        if (obj01.Fl == false)
                        {
                            Cnt++;
                        }
                    }

                    // When a third figure with Fl false has been taken, Cnt is 3 and the walk
                    // stops with that figure already in the result.
                    if (Cnt > 2)
                    {
                        break;
                    }
                }
            }

            return VecFig001;
        }

        //===============================================================  
        public ClsCrossPoint GetStartEnd()
        {
            // Finds the two open ends of a chain. pa and pb start as the first figure's start and
            // end, and each later figure moves whichever end it touches, according to
            // ClsFig.chkEdge, to its own far end. The result depends on order: figures must come
            // in the order they attach, and one that touches neither current end is skipped. An
            // empty list returns two new ClsXYZ values.
            ClsXYZ pa = new ClsXYZ();
            ClsXYZ pb = new ClsXYZ();

            int i = 0;
            object obj = new object();
            int cnt = this.Count;
            for (i = 0; i < cnt; i++)
            {
                obj = this[i];

                if (i == 0)
                {
                    pa = ClsFig.GetStartPoint(obj);
                    pb = ClsFig.GetEndPoint(obj);
                }
                else
                {
                    int fl = ClsFig.chkEdge(obj, pa);

                    if (fl == 1)
                    {
                        pa = ClsFig.GetEndPoint(obj);
                    }
                    if (fl == 2)
                    {
                        pa = ClsFig.GetStartPoint(obj);
                    }
                    // pb is tried only when the figure does not touch pa, so a figure touching
                    // both ends only moves pa.
                    if (fl == 0)
                    {
                        fl = ClsFig.chkEdge(obj, pb);
                        if (fl == 1)
                        {
                            pb = ClsFig.GetEndPoint(obj);
                        }

                        if (fl == 2)
                        {
                            pb = ClsFig.GetStartPoint(obj);
                        }
                    }
                }
            }

            ClsCrossPoint crsP = new ClsCrossPoint();
            crsP.pa = pa;
            crsP.pb = pb;

            return crsP;
        }
        //===============================================================
        public ClsVectorFig GetFigList(ClsXYZ pp)
        {
            // Takes the figure nearest pp (null if getNearFig finds none) and collects every
            // figure connected to it from both of its ends. The figures taken are removed from
            // this list. The result is the connected run re-walked into one chain.
            ClsVectorFig VecFig001 = new ClsVectorFig();

            int pos = getNearFig(pp);

            if (pos < 0)
            {
                return null;
            }

            object objs = new object();
            objs = this[pos];
            VecFig001.Add(objs);
            this.RemoveAt(pos);

            ClsXYZ ps = new ClsXYZ();
            ps = ClsFig.GetStartPoint(objs);
            ClsXYZ pe = new ClsXYZ();
            pe = ClsFig.GetEndPoint(objs);

            ClsXYZ tt = new ClsXYZ();
            tt.Set(ps);

            ClsVectorFig aaa = new ClsVectorFig();
            // The first walk goes outward from the seed's start, and its figures follow the seed
            // in the result.
            aaa = GetLinkFigList(tt);
            VecFig001.AddChk(aaa);

            tt.Set(pe);
            aaa = GetLinkFigList(tt);
            // Rebuilding is needed only when figures also hang off the seed's end. Otherwise the
            // seed plus the start-side chain are already in walk order.
            if (aaa.Count > 0)
            {
                // Both end pairs are taken before the merge so that the end-side chain's ends can
                // be compared with the ends of what was collected so far.
                ClsCrossPoint crsP = aaa.GetStartEnd();

                ClsCrossPoint crsP1 = VecFig001.GetStartEnd();


                VecFig001.AddChk(aaa);

                // Each branch finds which end of the end-side chain touches the collected part and
                // sets crsP.pa to its other end, the free end of the whole run. When none match,
                // crsP.pa keeps the chain's first end.
                if (crsP.pa.Distance3D(crsP1.pa) < ClsCrossPoint.EPSS)
                {
                    crsP.pa = crsP.pb;
                    crsP.pb = crsP1.pb;
                }
                else if (crsP.pa.Distance3D(crsP1.pb) < ClsCrossPoint.EPSS)
                {
                    crsP.pa = crsP.pb;
                    crsP.pb = crsP1.pa;
                }
                else if (crsP.pb.Distance3D(crsP1.pa) < ClsCrossPoint.EPSS)
                {
                    crsP.pb = crsP1.pb;
                }
                else if (crsP.pb.Distance3D(crsP1.pb) < ClsCrossPoint.EPSS)
                {
                    crsP.pb = crsP1.pa;
                }

                ClsVectorFig fig2 = new ClsVectorFig();
                // The final walk runs on VecFig001, which removes every figure it takes from
                // VecFig001. The fresh list fig2 therefore replaces it, ordered from crsP.pa along
                // the run.
                fig2 = VecFig001.GetLinkFigList(crsP.pa);

                VecFig001 = fig2;
            }

            return VecFig001;
        }
        //===============================================================
        public ClsVectorFig GetFigList(object objS)
        {
            // Same as GetFigList(ClsXYZ) but with the seed given directly. objS is typed object,
            // so this.Remove resolves to ArrayList.Remove(object), which removes the first element
            // equal to objS and does nothing when objS is absent.
            ClsVectorFig VecFig001 = new ClsVectorFig();

            VecFig001.Add(objS);

            this.Remove(objS);

            ClsXYZ ps = new ClsXYZ();
            ps = ClsFig.GetStartPoint(objS);

            ClsXYZ pe = new ClsXYZ();
            pe = ClsFig.GetEndPoint(objS);

            ClsXYZ tt = new ClsXYZ();
            tt.Set(ps);

            ClsVectorFig aaa = new ClsVectorFig();
            aaa = GetLinkFigList(tt);
            VecFig001.AddChk(aaa);

            tt.Set(pe);
            aaa = GetLinkFigList(tt);
            if (aaa.Count > 0)
            {
                ClsCrossPoint crsP = aaa.GetStartEnd();
                ClsCrossPoint crsP1 = VecFig001.GetStartEnd();

                VecFig001.AddChk(aaa);

                // As in the point overload, the branches set crsP.pa to the free end of the
                // end-side chain before the combined list is re-walked.
                if (crsP.pa.Distance3D(crsP1.pa) < ClsCrossPoint.EPSS)
                {
                    crsP.pa = crsP.pb;
                    crsP.pb = crsP1.pb;
                }
                else if (crsP.pa.Distance3D(crsP1.pb) < ClsCrossPoint.EPSS)
                {
                    crsP.pa = crsP.pb;
                    crsP.pb = crsP1.pa;
                }
                else if (crsP.pb.Distance3D(crsP1.pa) < ClsCrossPoint.EPSS)
                {
                    crsP.pb = crsP1.pb;
                }
                else if (crsP.pb.Distance3D(crsP1.pb) < ClsCrossPoint.EPSS)
                {
                    crsP.pb = crsP1.pa;
                }

                ClsVectorFig fig2 = new ClsVectorFig();
                fig2 = VecFig001.GetLinkFigList(crsP.pa);

                VecFig001 = fig2;
            }

            return VecFig001;
        }
        //===============================================================


        public void SetUnDel(int no)
        {
            // Clears the delete mark through Em.SetUnDel on the element at index no for each
            // listed figure type. An index out of range shows a message box instead. An element of
            // an unlisted type, including a nested ClsVectorFig, is left as is and nothing reports
            // it.
            int NumVecFig = this.Count;
            if (no >= 0 && no < NumVecFig)
            {
                object obj = this[no];
                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    // The object created here is replaced at once by the cast element, so SetUnDel
                    // acts on the element already in the list.
                    ClsPoint obj01 = new ClsPoint();
                    obj01 = (ClsPoint)obj;

                    obj01.Em.SetUnDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine obj01 = new ClsLine();
                    obj01 = (ClsLine)obj;

                    obj01.Em.SetUnDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc obj01 = new ClsArc();
                    obj01 = (ClsArc)obj;
                    obj01.Em.SetUnDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText obj01 = new ClsText();
                    obj01 = (ClsText)obj;

                    obj01.Em.SetUnDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 obj01 = new ClsText2();
                    obj01 = (ClsText2)obj;

                    obj01.Em.SetUnDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDim.ClsDimension obj01 = new ClsDim.ClsDimension();
                    obj01 = (ClsDim.ClsDimension)obj;

                    obj01.Em.SetUnDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    NC.ClsNcData obj01 = new NC.ClsNcData();
                    obj01 = (NC.ClsNcData)obj;

                    obj01.Em.SetUnDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsChinretsu)
                {
                    Chinretsu.ClsChinretsu obj01 = new Chinretsu.ClsChinretsu();
                    obj01 = (Chinretsu.ClsChinretsu)obj;

                    obj01.Em.SetUnDel();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("SetUnDel Error ");
            }
        }

        public int SetDel(int no)
        {
            // Marks the element at index no deleted and returns 0. It returns 1 when no is out of
            // range, where a message box is also shown, or when the element's type is not in the
            // list. UndoDelCmd records an undo entry only when the result is 0.
            int fl = 0;
            int NumVecFig = this.Count;
            if (no >= 0 && no < NumVecFig)
            {
                object obj = this[no];
                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint obj01 = new ClsPoint();
                    obj01 = (ClsPoint)obj;
                    obj01.Em.SetDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine obj01 = (ClsLine)obj;
                    obj01.Em.SetDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc obj01 = new ClsArc();
                    obj01 = (ClsArc)obj;
                    obj01.Em.SetDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText obj01 = new ClsText();
                    obj01 = (ClsText)obj;
                    obj01.Em.SetDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 obj01 = new ClsText2();
                    obj01 = (ClsText2)obj;
                    obj01.Em.SetDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDim.ClsDimension obj01 = new ClsDim.ClsDimension();
                    obj01 = (ClsDim.ClsDimension)obj;
                    obj01.Em.SetDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    NC.ClsNcData obj01 = new NC.ClsNcData();
                    obj01 = (NC.ClsNcData)obj;
                    obj01.Em.SetDel();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsChinretsu)
                {
                    Chinretsu.ClsChinretsu obj01 = new Chinretsu.ClsChinretsu();
                    obj01 = (Chinretsu.ClsChinretsu)obj;
                    obj01.Em.SetDel();
                }
                else
                {
                    fl = 1;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("SetDel Error ");
                fl = 1;
            }

            return fl;
        }

        public void SetDel(object obj)
        {
            bool cFlg;

            // Marks every element that has the same type name as obj and for which ClsFig.IsSame
            // is true, not only the first one, and searches nested lists recursively. Null
            // elements are skipped.
            foreach (object Obj in this)
            {
                if (Obj != null)
                {
                    // The same-type test comes first, so a nested list is compared as a whole with
                    // obj when obj is itself a ClsVectorFig. The recursive branch is taken only
                    // when obj is another type.
                    if (Obj.GetType().ToString() == obj.GetType().ToString())
                    {
                        cFlg = ClsFig.IsSame(Obj, obj);
                        if (cFlg)
                        {
                            ClsFig.SetDel(Obj);
                        }
                    }
                    else if (Obj.GetType().ToString() == ClsFigType.strClsVecFig)
                    {
                        ClsVectorFig vec1;
                        vec1 = new ClsVectorFig();
                        vec1 = (ClsVectorFig)Obj;
                        vec1.SetDel(obj);

                    }
                }
            }
        }

        //--------------
        public void UndoDelCmd(int pos, object obj)
        {
            // this[pos] throws ArgumentOutOfRangeException for a bad pos before any check runs.
            // The element is marked deleted only if it IsSame obj.
            object obj001;
            obj001 = this[pos];
            bool cFlg = ClsFig.IsSame(obj001, obj);
            if (cFlg)
            {
                int fl = SetDel(pos);
                if (fl == 0)
                {
                    // The undo record, holding the type NOP_TYPE_DEL and pos, is appended to this
                    // same figure list. It is added only when SetDel returned 0.
                    ClsNop nop = new ClsNop(ClsNop.NOP_TYPE_DEL, pos);

                    Add(nop);
                }
            }
        }
        //---------------
        public void UndoDelCmd(object obj)
        {
            // Marks all matching figures, searching nested lists through SetDel(object), and
            // appends a ClsNop holding obj to this list. The ClsNop is appended even when nothing
            // matched.
            ClsNop nop = new ClsNop();

            SetDel(obj);

            nop.Adrs.Add(obj);
            Add(nop);
        }
        //---------------
        public void UndoDelCmd(ClsVectorFig pAdrsList)
        {
            // Each figure in pAdrsList is marked deleted directly through ClsFig.SetDel without
            // searching this list for it. A ClsNop listing them is appended to this list only when
            // pAdrsList is not empty.
            ClsNop nop = new ClsNop();

            foreach (object obj in pAdrsList)
            {
                ClsFig.SetDel(obj);
                nop.Adrs.Add(obj);
            }

            if (nop.Adrs.Count > 0)
            {
                Add(nop);
            }
        }
    }
}
