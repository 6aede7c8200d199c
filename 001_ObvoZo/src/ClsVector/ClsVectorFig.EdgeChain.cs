/*
 * Works on a figure list to gather its lines and arcs, find duplicates and follow connected chains
 * of figures by their end points. PickUpFig flattens nested lists into one line list and one arc
 * list, and SameFigList reports later copies that IsSame accepts. The chain search starts at a
 * figure's start or end point, pulls every undeleted line or arc touching the current points out
 * of this list through GetSrchEdgeFigP, then searches the points GetPointList gives for those
 * figures. It repeats these rounds until one finds nothing. Because found figures are removed from
 * this list, the search consumes it: each entry is collected at most once, the rounds must end,
 * and later searches on the same list see only what is left.
 */
using System.Collections;

using ObvoZo.Cls2D;

namespace ObvoZo.ClsVector
{
    public partial class ClsVectorFig : ArrayList
    {
        /// <summary> 指定パス上の図形を拾って加工パス上の図形リストに登録する関数 </summary>
        public ClsVectorFig PickUpFig()
        {
            // Returns a two-entry list in which entry 0 holds the undeleted lines and entry 1 the
            // undeleted arcs; nested ClsVectorFig lists are flattened by recursion, and other
            // figure types are left out. The recursion below relies on this same shape when it
            // reads list[0] and list[1].
            ClsVectorFig lineList = new ClsVectorFig();
            ClsVectorFig arcList = new ClsVectorFig();

            foreach (object obj in this)
            {
                if (obj.GetType().ToString() == ClsSET.ClsFigType.strClsLine)
                {//対象の図形が直線だった場合
                    ClsLine line = (ClsLine)obj;
                    if (!line.Em.ChkDel())
                        lineList.Add(obj);
                }

                if (obj.GetType().ToString() == ClsSET.ClsFigType.strClsArc)
                {//対象の図形が円弧だった場合
                    ClsArc arc = (ClsArc)obj;
                    if (!arc.Em.ChkDel())
                        arcList.Add(obj);
                }

                if (obj.GetType().ToString() == ClsSET.ClsFigType.strClsVecFig)
                {
                    ClsVectorFig figList = (ClsVectorFig)obj;
                    ClsVectorFig list = figList.PickUpFig();

                    ClsVectorFig lineList2 = (ClsVectorFig)list[0];
                    foreach (object obj2 in lineList2)
                    {
                        lineList.Add(obj2);//対象図形が直線だった場合
                    }

                    ClsVectorFig arcList2 = (ClsVectorFig)list[1];
                    foreach (object obj2 in arcList2)
                    {
                        arcList.Add(obj2);//対象図形が円弧だった場合
                    }

                }
            }

            ClsVectorFig vlist = new ClsVectorFig();
            vlist.Add(lineList);
            vlist.Add(arcList);

            return vlist;
        }
        /// <summary> 指定した図形と近接している図形を調べるための関数 </summary>
        public ClsVectorFig SameFigList()
        {
            // For each undeleted line or arc, finds the first later figure of the same kind that
            // IsSame accepts, adds that later one and moves on to the next i. Three identical
            // lines A, B, C give B (matched by A) and C (matched by B), so one copy stays out of
            // the result. Deleted figures are skipped only as the earlier member of a pair.
            ClsVectorFig sameFigList = new ClsVectorFig();

            for (int i = 0; i < this.Count - 1; i++)
            {
                object obj = this[i];

                if (obj.GetType().ToString() == ClsSET.ClsFigType.strClsLine)
                {
                    ClsLine lineA = (ClsLine)obj;
                    if (lineA.Em.ChkDel())
                        continue;
                    for (int j = (i + 1); j < this.Count; j++)
                    {
                        object obj2 = this[j];

                        if (obj2.GetType().ToString() == ClsSET.ClsFigType.strClsLine)
                        {
                            ClsLine lineB = (ClsLine)obj2;

                            if (lineA.IsSame(lineB))
                            {
                                sameFigList.Add(lineB);
                                break;
                            }
                        }
                    }
                }

                if (obj.GetType().ToString() == ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arcA = (ClsArc)obj;
                    if (arcA.Em.ChkDel())
                        continue;
                    for (int j = (i + 1); j < this.Count; j++)
                    {
                        object obj2 = this[j];

                        if (obj2.GetType().ToString() == ClsSET.ClsFigType.strClsArc)
                        {
                            ClsArc arcB = (ClsArc)obj2;

                            if (arcA.IsSame(arcB))
                            {
                                sameFigList.Add(arcB);
                                break;
                            }
                        }
                    }
                }
            }

            return sameFigList;
        }
        /// <summary> 指定したグループ要素ごとに近接している図形リストを取得するための関数 </summary>
        public ClsVectorFig GetSearchEdgeFig(ClsVectorFig dList)
        {
            // Runs the chain search for each element of dList and stores each result as one group.
            // Each search removes what it collects from this list, so a figure taken for an
            // earlier group cannot reappear in a later one, and dList order decides which group
            // receives figures reachable from several elements.
            ClsVectorFig searchEdgeFigGList = new ClsVectorFig();
            ClsVectorFig searchEdgeFigList = new ClsVectorFig();
            foreach (object dobj in dList)
            {
                searchEdgeFigList = GetSearchEdgeFig(dobj);
                searchEdgeFigGList.Add(searchEdgeFigList);
            }
            return searchEdgeFigGList;
        }
        /// <summary> 指定した図形と近接している図形を調べるための関数 </summary>
        public ClsVectorFig GetSearchEdgeFig(object obj)
        {
            // Searches from the start point first and then from the end point over whatever the
            // first search left, and appends both results.
            ClsVectorFig searchEdgeFigList = new ClsVectorFig();

            ClsVectorFig searchEdgeFigListSp = GetSearchEdgeFigSp(obj);
            searchEdgeFigList.AddList(searchEdgeFigListSp);

            ClsVectorFig searchEdgeFigListEp = GetSearchEdgeFigEp(obj);
            searchEdgeFigList.AddList(searchEdgeFigListEp);

            return searchEdgeFigList;
        }
        /// <summary> 指定した図形の始点に近接した図形を調べるための関数 </summary>
        public ClsVectorFig GetSearchEdgeFigSp(object obj)
        {
            // Returns the figures connected through the start point of an undeleted line or arc,
            // in the order the rounds found them; other types or a deleted figure give an empty
            // list.
            ClsVectorFig searchEdgeFigList = new ClsVectorFig();
            // searchCenter is the start point; each round keeps, per searched point, the far ends
            // of the figures found there.
            ClsXYZ searchCenter = new ClsXYZ();

            string type = obj.GetType().ToString();

            if (type == ClsSET.ClsFigType.strClsLine)
            {
                ClsLine line = (ClsLine)obj;
                if (!line.Em.ChkDel())
                {
                    searchCenter.Set(line.Sp);
                    ClsVectorFig tSearchFig = GetSrchEdgeFigP(searchCenter);
                    searchEdgeFigList.AddList(tSearchFig);
                    ClsXYZList points = tSearchFig.GetPointList(searchCenter);
                    // The body runs at least once, even with no points, and stops after the first
                    // round that adds nothing; since each find removes a figure from this list,
                    // the rounds cannot go on forever.
                    do
                    {
                        ClsXYZList nextPoints = new ClsXYZList();
                        tSearchFig = new ClsVectorFig();
                        foreach (ClsXYZ point in points)
                        {
                            ClsVectorFig searchEdgeFig2 = GetSrchEdgeFigP(point);
                            tSearchFig.AddList(searchEdgeFig2);
                            // With a branch, several points are searched in one round, and each
                            // keeps the far ends of its own figures for the next round.
                            foreach (ClsXYZ next in searchEdgeFig2.GetPointList(point))
                                nextPoints.Add(next);
                        }
                        points = nextPoints;
                        searchEdgeFigList.AddList(tSearchFig);
                    } while (tSearchFig.Count > 0);
                }
            }

            // Arcs go through the same rounds as lines, starting from arc.Sp.
            if (type == ClsSET.ClsFigType.strClsArc)
            {
                ClsArc arc = (ClsArc)obj;
                if (!arc.Em.ChkDel())
                {
                    searchCenter.Set(arc.Sp);
                    ClsVectorFig tSearchFig = GetSrchEdgeFigP(searchCenter);
                    searchEdgeFigList.AddList(tSearchFig);
                    ClsXYZList points = tSearchFig.GetPointList(searchCenter);
                    do
                    {
                        ClsXYZList nextPoints = new ClsXYZList();
                        tSearchFig = new ClsVectorFig();
                        foreach (ClsXYZ point in points)
                        {
                            ClsVectorFig searchEdgeFig2 = GetSrchEdgeFigP(point);
                            tSearchFig.AddList(searchEdgeFig2);
                            foreach (ClsXYZ next in searchEdgeFig2.GetPointList(point))
                                nextPoints.Add(next);
                        }
                        points = nextPoints;
                        searchEdgeFigList.AddList(tSearchFig);
                    } while (tSearchFig.Count > 0);
                }
            }
            return searchEdgeFigList;
        }
        /// <summary> 指定した図形の終点に近接した図形を調べるための関数 </summary>
        public ClsVectorFig GetSearchEdgeFigEp(object obj)
        {
            // Mirrors GetSearchEdgeFigSp but starts at the end point. The first search is given
            // line.Ep or arc.Ep directly, and searchCenter is used only to ask GetPointList for
            // the next points.
            ClsVectorFig searchEdgeFigList = new ClsVectorFig();
            ClsXYZ searchCenter = new ClsXYZ();

            string type = obj.GetType().ToString();


            if (type == ClsSET.ClsFigType.strClsLine)
            {
                ClsLine line = (ClsLine)obj;
                if (!line.Em.ChkDel())
                {
                    searchCenter.Set(line.Ep);
                    ClsVectorFig tSearchFig = GetSrchEdgeFigP(line.Ep);
                    searchEdgeFigList.AddList(tSearchFig);
                    ClsXYZList points = tSearchFig.GetPointList(searchCenter);
                    do
                    {
                        ClsXYZList nextPoints = new ClsXYZList();
                        tSearchFig = new ClsVectorFig();
                        foreach (ClsXYZ point in points)
                        {
                            ClsVectorFig searchEdgeFig2 = GetSrchEdgeFigP(point);
                            tSearchFig.AddList(searchEdgeFig2);
                            foreach (ClsXYZ next in searchEdgeFig2.GetPointList(point))
                                nextPoints.Add(next);
                        }
                        points = nextPoints;
                        searchEdgeFigList.AddList(tSearchFig);
                    } while (tSearchFig.Count > 0);
                }
            }

            if (type == ClsSET.ClsFigType.strClsArc)
            {
                ClsArc arc = (ClsArc)obj;
                if (!arc.Em.ChkDel())
                {
                    searchCenter.Set(arc.Ep);
                    ClsVectorFig tSearchFig = GetSrchEdgeFigP(arc.Ep);
                    searchEdgeFigList.AddList(tSearchFig);
                    ClsXYZList points = tSearchFig.GetPointList(searchCenter);
                    do
                    {
                        ClsXYZList nextPoints = new ClsXYZList();
                        tSearchFig = new ClsVectorFig();
                        foreach (ClsXYZ point in points)
                        {
                            ClsVectorFig searchEdgeFig2 = GetSrchEdgeFigP(point);
                            tSearchFig.AddList(searchEdgeFig2);
                            foreach (ClsXYZ next in searchEdgeFig2.GetPointList(point))
                                nextPoints.Add(next);
                        }
                        points = nextPoints;
                        searchEdgeFigList.AddList(tSearchFig);
                    } while (tSearchFig.Count > 0);
                }
            }
            return searchEdgeFigList;
        }
        /// <summary> 選択図形のノードに指定点が接してたら "Vector形状ファイル"の図形を取得する </summary>
        public ClsVectorFig GetSrchEdgeFigP(ClsXYZ pp)
        {
            // Moves every undeleted line or arc for which ChkEdgePoint(pp) is positive out of this
            // list into the returned list, which ends up in reverse list order.
            ClsVectorFig dFigList = new ClsVectorFig();

            int cnt = this.Count;
            // The index runs downward so that RemoveAt(j) shifts only entries already checked;
            // counting upward would skip the entry after each removal.
            for (int j = cnt - 1; j >= 0; j--)
            {
                object obj = (object)this[j];
                string type = obj.GetType().ToString();
                if (type == ClsSET.ClsFigType.strClsLine)
                {
                    ClsLine line = (ClsLine)obj;
                    if (!line.Em.ChkDel() && line.ChkEdgePoint(pp) > 0)
                    {
                        dFigList.Add(line);
                        this.RemoveAt(j);
                    }
                }
                else if (type == ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arc = (ClsArc)obj;
                    if (!arc.Em.ChkDel() && arc.ChkEdgePoint(pp) > 0)
                    {
                        dFigList.Add(arc);
                        this.RemoveAt(j);
                    }
                }
            }
            return dFigList;
        }
        /// <summary> DrawList から ノードのListを取得する関数 </summary>
        public ClsXYZList GetPointList(ClsXYZ pp)
        {
            // For each line or arc in this list whose ChkEdgePoint(pp) is positive, adds the point
            // GetEdgePointOp returns for pp; figures that do not touch pp add nothing. Deleted
            // figures are not filtered here; the search calls it only on lists GetSrchEdgeFigP has
            // already filtered.
            ClsXYZList pList = new ClsXYZList();
            foreach (object obj in this)
            {
                string type = obj.GetType().ToString();
                if (type == ClsSET.ClsFigType.strClsLine)
                {
                    ClsLine line = (ClsLine)obj;
                    if (line.ChkEdgePoint(pp) > 0)
                    {
                        ClsXYZ xyz = line.GetEdgePointOp(pp);
                        pList.Add(xyz);
                    }
                }
                else if (type == ClsSET.ClsFigType.strClsArc)
                {
                    ClsArc arc = (ClsArc)obj;
                    if (arc.ChkEdgePoint(pp) > 0)
                    {
                        ClsXYZ xyz = arc.GetEdgePointOp(pp);
                        pList.Add(xyz);
                    }
                }
            }
            return pList;
        }
    }
}
