/*
 * Draws, deduplicates, transforms and moves the figure objects held in this ArrayList, whose
 * entries may also be nested ClsVectorFig groups. Every method picks its handling by comparing
 * each entry's runtime type name with the ClsFigType strings, and recurses into nested groups
 * where it has a branch for them. All drawing overloads except the colMode one reload the shared
 * csData field from the passed settings and call SetSheetFmt on it when SwScale is 1 before
 * drawing. AffineConvert and Move2 return new lists, while both Delete overloads and Move act on
 * this list or its entries. Move2 follows connected lines and arcs from an end point and moves or
 * stretches the segments it reaches.
 */
using System.Collections;
using System.Drawing;
using ObvoZo.Cls2D;
using ObvoZo.Chinretsu;
using ObvoZo.ClsDim;
using ObvoZo.ClsSET;
using ObvoZo.NC;
using ObvoZo.ClsElectric;




namespace ObvoZo.ClsVector
{
    public partial class ClsVectorFig : System.Collections.ArrayList
    {
        /// <summary>
        /// Draws every figure in list order using csData, while dimensions and nested groups
        /// receive cp itself. Items whose type name matches no branch, such as ClsXYZ, are skipped
        /// without notice. NC data items are only collected in the first loop and painted after all
        /// other items, so they end up on top of them.
        /// </summary>
        public void Draw(Graphics g, ClsSetData cp, ClsLayer CLayer)
        {
            // csData is reloaded from cp on each call, and SetSheetFmt runs on it only after that
            // load when SwScale is 1; the dimension and nested-group branches below are handed cp,
            // not this adjusted csData.
            csData.Set( cp);

            if (SwScale == 1) csData.SetSheetFmt();
            ArrayList ar_NcData = new ArrayList();

            int j = this.Count;
            for (int i = 0; i < j; i++)
            {
                object v = this[i];
                // A null entry shows a message box for each occurrence and is skipped, so drawing
                // continues with the next item instead of failing on v.GetType().
                if ((v == null))
                {
                    System.Windows.Forms.MessageBox.Show("Null Data");
                    continue;
                }


                // Dispatch compares the full runtime type name with ClsFigType strings, so only
                // exact types match; an instance of a subclass falls through every branch.
                if (v.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint w = new ClsPoint();
                    w = (ClsPoint)v;
                    w.Draw(g, csData, CLayer);
                }

                else if (v.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine w = new ClsLine();
                    w = (ClsLine)v;
                    w.Draw(g, csData, CLayer);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc w = new ClsArc();
                    w = (ClsArc)v;
                    w.Draw(g, csData, CLayer);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText w = new ClsText();
                    w = (ClsText)v;
                    w.Draw(g, csData, CLayer);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 w = new ClsText2();
                    w = (ClsText2)v;
                    w.Draw(g, csData, CLayer);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension w = (ClsDimension)v;
                    w.Draw(g, cp, CLayer);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ar_NcData.Add(v);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsSquare)
                {
                    ClsSquare w = new ClsSquare();
                    w = (ClsSquare)v;
                    w.Draw(g, csData, CLayer);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsNode)
                {
                    ClsNode w = new ClsNode();
                    w = (ClsNode)v;
                    // Nodes and branches take an explicit color and width, here the item's own
                    // Em.FigColor and Em.LineWidth.
                    w.Draw(g, csData, CLayer, w.Em.FigColor, w.Em.LineWidth);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsBranch)
                {
                    ClsBranch w = new ClsBranch();
                    w = (ClsBranch)v;
                    w.Draw(g, csData, CLayer, w.Em.FigColor, w.Em.LineWidth);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsChinretsu)
                {
                    ClsChinretsu w = new ClsChinretsu();
                    w = (ClsChinretsu)v;
                    w.Draw(g, csData, CLayer);
                }

                else if (v.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    // The nested group recurses with the original cp, so it reloads its own csData
                    // and applies its own SwScale.
                    ClsVectorFig w = (ClsVectorFig)v;
                    w.Draw(g, cp, CLayer);
                }

            }
            // NC items drawn here keep their relative list order and, being last, paint over any
            // figure drawn in the first pass.
            j = ar_NcData.Count;
            for (int i = 0; i < j; i++)
            {
                ClsNcData This_ = new ClsNcData();
                This_ = (ClsNcData)ar_NcData[i];

               

                This_.Draw(g, cp, CLayer);
            }
        }
        /// <summary>
        /// Removes at most one item: the first line or arc of obj's exact type whose IsSame returns
        /// true for obj. For any other type, or when nothing matches, the list is left unchanged.
        /// ii tracks the foreach position so RemoveAt hits the matching element.
        /// </summary>
        public void Delete(object obj)
        {
            int ii = 0;
            foreach (object ob in this)
            {
                if (ob.GetType().ToString() == obj.GetType().ToString())
                {
                    if (ob.GetType().ToString() == ClsFigType.strClsLine)
                    {
                        ClsLine cl = (ClsLine)ob;
                        if (cl.IsSame((ClsLine)obj))
                        {
                            // The break right after RemoveAt is required: continuing the foreach
                            // after changing the ArrayList would make its enumerator throw
                            // InvalidOperationException.
                            this.RemoveAt(ii);
                            break;
                        }
                    }
                    if (ob.GetType().ToString() == ClsFigType.strClsArc)
                    {
                        ClsArc ca = (ClsArc)ob;
                        if (ca.IsSame((ClsArc)obj))
                        {
                            this.RemoveAt(ii);
                            break;
                        }
                    }
                }
                ii++;
            }
        }
        /// <summary>
        /// Flags rather than removes: for each figure in dList it scans this list, keeps the first
        /// equal item of the same type and marks every further equal one through ClsFig.SetDel.
        /// Example: with this list holding lines A, A, A and dList holding A, the first A is kept
        /// and the second and third are flagged. Count does not change here.
        /// </summary>
        public void Delete(ClsVectorFig dList)
        {
            foreach (object ob in dList)
            {
                object obj;
                obj = ob;
                int jj = 0;
                foreach (object oo in this)
                {
                    // Already flagged items are ignored, so a later dList entry cannot take one of
                    // them as its first match.
                    if (ClsFig.ChkDel(oo)) continue;
                    if (obj.GetType().ToString() == oo.GetType().ToString())
                    {
                        if (ClsFig.IsSame(obj, oo))
                        {
                            // jj restarts at zero for each dList entry, so each entry leaves its
                            // own first unflagged match in place and flags only the ones after it.
                            if (jj > 0) ClsFig.SetDel(oo);
                            jj++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws through ClsFig.Draw with the passed cp and this list's SwScale, without touching
        /// csData. Each non-group item is painted twice, first in ClsColor.BackColor and then in
        /// colMode. Nested groups are copied into a fresh ClsVectorFig with AddList and drawn
        /// recursively with the same colMode.
        /// </summary>
        public void Draw(Graphics gp, ClsSetData cp, ClsLayer CLayer, int colMode)
        {
            int i = this.Count;


            foreach (object ob in this)
            {
                if (ob.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig w = (ClsVectorFig)ob;
                    ClsVectorFig w1 = new ClsVectorFig();
                    w1.AddList(w);
                    w1.Draw(gp, cp, CLayer, colMode);
                }
                else
                {
                    // The background-color pass comes first, so the colMode pass is painted over
                    // it and is the color left visible.
                    ClsFig.Draw(SwScale, ob, gp, cp, CLayer, ClsColor.BackColor);

                    ClsFig.Draw(SwScale, ob, gp, cp, CLayer, colMode);
                }
            }

        }

        /// <summary>
        /// Draws only the item at index ii. An empty list returns at once, but ii is not otherwise
        /// checked, so an index outside 0..Count-1 makes the ArrayList indexer throw
        /// ArgumentOutOfRangeException. col picks the color: -1 gives 19, -2 gives
        /// ClsColor.BackColor, and any col of 0 or more is replaced by the figure's own
        /// Em.GetFigCol(Csd).
        /// </summary>
        public void Draw(Graphics gp, ClsSetData Csd, ClsLayer CLayer, int ii, int col)
        {

            csData.Set( Csd);

            if (SwScale == 1) csData.SetSheetFmt();
            if (this.Count == 0) return;
            object ob = new object();
            ob = this[ii];
            int cc;
            cc = col;
            // Worked example: col = -1 gives cc = 19 and col = -2 gives the background color; the
            // later col > -1 tests stay false, so these reach Draw unchanged. col = 4 sets cc to 4
            // here, then the branch overwrites it with the figure's own color. A col below -2
            // passes through as it is.
            if (col == -1) cc = 19;
            if (col == -2) cc = ClsColor.BackColor;
            if (ob.GetType().ToString() == ClsFigType.strClsXYZ)
            {
                ClsXYZ This_ = new ClsXYZ();
                This_ = (ClsXYZ)ob;

                // ClsXYZ receives raw col, not cc, and ClsColor.BackWidth as width, so -1 and -2
                // are not translated for this type.
                This_.draw(gp, csData, col, ClsColor.BackWidth);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsPoint)
            {
                ClsPoint This_ = new ClsPoint();
                This_ = (ClsPoint)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer, cc,This_.Em.LineWidth);

            }
            else if (ob.GetType().ToString() == ClsFigType.strClsLine)
            {
                ClsLine This_ = new ClsLine();
                This_ = (ClsLine)ob;
                
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                
                This_.Draw(gp, csData, CLayer, cc, This_.Em.LineWidth);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsArc)
            {
                ClsArc This_ = new ClsArc();
                This_ = (ClsArc)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer, cc, This_.Em.LineWidth);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsDim)
            {
                ClsDimension This_ = new ClsDimension();
                This_ = (ClsDimension)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer, cc, This_.Em.LineWidth);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsText)
            {
                ClsText This_ = new ClsText();
                This_ = (ClsText)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                // Unlike the other branches, ClsText gets Csd rather than csData, so the
                // SetSheetFmt adjustment made to csData is not passed to it.
                This_.Draw(gp, Csd, CLayer, cc);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsText2)
            {
                ClsText2 This_ = new ClsText2();
                This_ = (ClsText2)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer, cc);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsNcData)
            {
                ClsNcData This_ = new ClsNcData();
                This_ = (ClsNcData)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer, cc, This_.Em.LineWidth);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsNode)
            {
                ClsNode This_ = new ClsNode();
                This_ = (ClsNode)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer,  cc,  This_.Em.LineWidth);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsBranch)
            {
                ClsBranch This_ = new ClsBranch();
                This_ = (ClsBranch)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer, cc, This_.Em.LineWidth);
            }
            else if (ob.GetType().ToString() == ClsFigType.strClsChinretsu)
            {
                ClsChinretsu This_ = new ClsChinretsu();
                This_ = (ClsChinretsu)ob;
                if (col > -1) cc = This_.Em.GetFigCol(Csd);
                This_.Draw(gp, csData, CLayer, cc, This_.Em.LineWidth);

            }

            else if (ob.GetType().ToString() == ClsFigType.strClsVecFig)
            {
                ClsVectorFig This_ = (ClsVectorFig)ob;

                // The nested group goes through ClsFig.Draw with raw col and Csd, so the -1/-2
                // mapping above is not applied to it.
                ClsFig.Draw(SwScale, This_, gp, Csd, CLayer, col);
            }
        }
        /// <summary>
        /// Draws every item with the same Col and Width; ClsText and ClsText2 take only Col. Types
        /// without a branch here, including nested groups, ClsChinretsu and ClsSquare, are not
        /// drawn.
        /// </summary>
        public void DrawColWidth(Graphics gp, ClsSetData Csd, ClsLayer CLayer, int Col, int Width)
        {

            csData.Set( Csd);
            if (SwScale == 1) csData.SetSheetFmt();
            for (int i = 0; i < this.Count; i++)
            {
                object ob = new object();
                ob = this[i];

                if (ob.GetType().ToString() == ClsFigType.strClsXYZ)
                {
                    ClsXYZ This_ = new ClsXYZ();
                    This_ = (ClsXYZ)ob;
                    This_.draw(gp, csData, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint This_ = new ClsPoint();
                    This_ = (ClsPoint)ob;

                    This_.Draw(gp, csData, CLayer, Col, Width);

                }
                else if (ob.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine This_ = new ClsLine();
                    This_ = (ClsLine)ob;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc This_ = new ClsArc();
                    This_ = (ClsArc)ob;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension This_ = new ClsDimension();
                    This_ = (ClsDimension)ob;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText This_ = new ClsText();
                    This_ = (ClsText)ob;

                    This_.Draw(gp, csData, CLayer, Col);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 This_ = new ClsText2();
                    This_ = (ClsText2)ob;

                    This_.Draw(gp, csData, CLayer, Col);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData This_ = new ClsNcData();
                    This_ = (ClsNcData)ob;

                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsNode)
                {
                    ClsNode This_ = new ClsNode();
                    This_ = (ClsNode)ob;

                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsBranch)
                {
                    ClsBranch This_ = new ClsBranch();
                    This_ = (ClsBranch)ob;

                    This_.Draw(gp, csData, CLayer, Col, Width);

                }

            }
        }

        /// <summary>
        /// Like DrawColWidth, but each figure's width comes from its own Em.LineWidth, with ClsXYZ
        /// fixed at 1 and text types taking no width. Nested groups recurse with Csd, so each
        /// reloads its own csData. ClsChinretsu and ClsSquare have no branch and are skipped.
        /// </summary>
        public void DrawCol(Graphics gp, ClsSetData Csd, ClsLayer CLayer, int Col)
        {

            csData.Set( Csd);

            if (SwScale == 1) csData.SetSheetFmt();
            for (int i = 0; i < this.Count; i++)
            {
                object ob = new object();
                ob = this[i];
                int Width = 1;

                if (ob.GetType().ToString() == ClsFigType.strClsXYZ)
                {
                    ClsXYZ This_ = new ClsXYZ();
                    This_ = (ClsXYZ)ob;
                    Width = 1;
                    This_.draw(gp, csData, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint This_ = new ClsPoint();
                    This_ = (ClsPoint)ob;
                    Width = This_.Em.LineWidth;
                    This_.Draw(gp, csData, CLayer, Col, Width);

                }
                else if (ob.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine This_ = new ClsLine();
                    This_ = (ClsLine)ob;
                    Width = This_.Em.LineWidth;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc This_ = new ClsArc();
                    This_ = (ClsArc)ob;
                    Width = This_.Em.LineWidth;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension This_ = new ClsDimension();
                    This_ = (ClsDimension)ob;
                    Width = This_.Em.LineWidth;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText This_ = new ClsText();
                    This_ = (ClsText)ob;

                    This_.Draw(gp, csData, CLayer, Col);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 This_ = new ClsText2();
                    This_ = (ClsText2)ob;

                    This_.Draw(gp, csData, CLayer, Col);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData This_ = new ClsNcData();
                    This_ = (ClsNcData)ob;
                    Width = This_.Em.LineWidth;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsNode)
                {
                    ClsNode This_ = new ClsNode();
                    This_ = (ClsNode)ob;
                    Width = This_.Em.LineWidth;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }
                else if (ob.GetType().ToString() == ClsFigType.strClsBranch)
                {
                    ClsBranch This_ = new ClsBranch();
                    This_ = (ClsBranch)ob;
                    Width = This_.Em.LineWidth;
                    This_.Draw(gp, csData, CLayer, Col, Width);
                }

                else if (ob.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig This_ = (ClsVectorFig)ob;

                    This_.DrawCol(gp, Csd, CLayer, Col);
                }

            }
        }
        /// <summary>
        /// Builds a new ClsVectorFig holding, in list order, the result of Affine for each point,
        /// line, arc, text, text2, dimension and NC item; nested groups are converted recursively
        /// and added as nested groups. Other types such as ClsXYZ, ClsSquare, ClsNode, ClsBranch or
        /// ClsChinretsu have no branch and are left out, so the result's Count can be smaller than
        /// this list's.
        /// </summary>
        public ClsVectorFig AffineConvert(ClsAffine Affine)
        {
            ClsVectorFig cls = new ClsVectorFig();

            for (int i = 0; i < this.Count; i++)
            {
                object v = this[i];
                if (v.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint w = new ClsPoint();
                    w = (ClsPoint)v;
                    cls.Add(w.Affine(Affine));
                }

                else if (v.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine w = new ClsLine();
                    w = (ClsLine)v;

                    cls.Add(w.Affine(Affine));
                }
                else if (v.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc w = new ClsArc();
                    w = (ClsArc)v;

                    cls.Add(w.Affine(Affine));
                }
                else if (v.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText w = new ClsText();
                    w = (ClsText)v;

                    cls.Add(w.Affine(Affine));
                }
                else if (v.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 w = new ClsText2();
                    w = (ClsText2)v;

                    cls.Add(w.Affine(Affine));
                }
                else if (v.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension w = new ClsDimension();
                    w = (ClsDimension)v;
                    cls.Add(w.Affine(Affine));
                }
                else if (v.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData w = new ClsNcData();
                    w = (ClsNcData)v;
                    cls.Add(w.Affine(Affine));
                }
                else if (v.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig w = (ClsVectorFig)v;
                    cls.Add(w.AffineConvert(Affine));
                }


            }
            return cls;
        }
        /// <summary>
        /// Translates entries by mv. Points are moved through the stored reference itself, and
        /// nested groups recurse so the shift reaches any depth. Types without a branch, such as
        /// texts and dimensions, keep their position.
        /// </summary>
        public void Move(ClsXYZ mv)
        {
            int j = this.Count;

            for (int i = 0; i < j; i++)
            {
                object v = new object();
                v = this[i];
                if (v.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint w = (ClsPoint)v;
                    w.Sp.move(mv);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine w = new ClsLine((ClsLine)v);
                    w.Sp.move(mv);
                    w.Ep.move(mv);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc w = new ClsArc((ClsArc)v);
                    w.Cp.move(mv);
                    w.Sp.move(mv);
                    w.Ep.move(mv);
                }
                else if (v.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig w = (ClsVectorFig)v;
                    w.Move(mv);
                }
            }
        }

        /// <summary>
        /// Follows a chain of connected lines and arcs starting from the end point pe and returns
        /// new copies of the items it reaches, moved by mv or, for a line, stretched; items not
        /// reached are absent from the result. The list is walked once in order, so a segment is
        /// found only if it comes after the segment it connects to. pe is advanced in place through
        /// pe.Set, and ps is compared with each segment's far end to detect a return to the start.
        /// </summary>
        public ClsVectorFig Move2(ClsXYZ ps, ClsXYZ pe, ClsXYZ mv)
        {
            ClsVectorFig cls = new ClsVectorFig();
            // IntDrawNo counts segments taken into the chain, plus closures back onto ps, and
            // decides how each matched line is moved: under 2 the whole copy moves, at exactly 2
            // only the end touching the chain moves, above 2 the copy is added unmoved. It is
            // local, so a nested group's Move2 counts from zero on its own.
            int IntDrawNo = 0;

            int l1 = this.Count;
            // Two points count as coincident when Distance3D is below ClsCrossPoint.EPSS; exact
            // equality is never required.
            double EPS = ClsCrossPoint.EPSS;
            for (int i = 0; i < l1; i++)
            {
                object v = new object();
                v = this[i];
                if (v.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint w = new ClsPoint((ClsPoint)v);
                    // A point is copied and moved only when it lies on the current pe; it does not
                    // advance the chain.
                    if (w.Sp.Distance3D(pe) < EPS)
                    {
                        ClsPoint W = new ClsPoint();
                        W.Set(w);
                        W.Sp.move(mv);
                        cls.Add(W);
                    }
                }
                else if (v.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine w = new ClsLine((ClsLine)v);

                    int svSE = 0;
                    // svSE records which end touched pe: 1 for Sp, 2 for Ep. pe then jumps to the
                    // opposite end so the next item is matched against the new chain end. If that
                    // opposite end lies on ps, the chain has returned to its start and IntDrawNo
                    // gets an extra step.
                    if (w.Sp.Distance3D(pe) < EPS)
                    {
                        svSE = 1;
                        pe.Set(w.Ep);
                        if (w.Ep.Distance3D(ps) < EPS) IntDrawNo++;
                    }
                    else if (w.Ep.Distance3D(pe) < EPS)
                    {
                        svSE = 2;
                        pe.Set(w.Sp);
                        if (w.Sp.Distance3D(ps) < EPS) IntDrawNo++;
                    }
                    if (svSE > 0)
                    {
                        ClsLine w1;
                        w1 = new ClsLine();
                        w1.Set(w);
                        
                        // When w1.Fl is true the line is moved whole, and IntDrawNo only goes from
                        // 0 to 1, so such lines do not push the count toward the stretch case.
                        if (w1.Fl)
                        {
                            if (IntDrawNo == 0) IntDrawNo++;
                            w1.Sp.move(mv);
                            w1.Ep.move(mv);
                        }
                        else
                        {
                            // Trace with Fl false and no closures: the first matched line makes
                            // IntDrawNo 1 and moves whole; the second makes it 2 and is stretched;
                            // a third makes it 3 and is copied unmoved. If the first line already
                            // ends on ps, the closure step gives 1 and this step 2, so even that
                            // first line is only stretched.
                            IntDrawNo++;
                            if (IntDrawNo < 2)
                            {
                                w1.Sp.move(mv);
                                w1.Ep.move(mv);
                            }

                            else if (IntDrawNo == 2)
                            {

                                // svSE 1 means Sp sat on the old pe, so only Sp moves and Ep stays
                                // on the new chain end; svSE 2 does the same for Ep.
                                if (svSE == 1)

                                    w1.Sp.move(mv);

                                if (svSE == 2)

                                    w1.Ep.move(mv);
                            }
                        }
                        cls.Add(w1);
                    }
                }
                else if (v.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc w = new ClsArc((ClsArc)v);
                    int svSE = 0;
                    if (w.Sp.Distance3D(pe) < EPS)
                    {
                        svSE = 1;
                        pe.Set(w.Ep);
                        if (w.Ep.Distance3D(ps) < EPS) IntDrawNo++;
                    }
                    else if (w.Ep.Distance3D(pe) < EPS)
                    {
                        svSE = 2;
                        pe.Set(w.Sp);
                        if (w.Sp.Distance3D(ps) < EPS) IntDrawNo++;
                    }
                    // This center test runs after pe may already have been advanced to the arc's
                    // far end, so Cp is compared with that new end, or with the original pe when
                    // neither end matched; a center hit alone is enough to include the arc.
                    if (w.Cp.Distance3D(pe) < EPS)
                        svSE = 3;
                    if (svSE > 0)
                    {
                        ClsArc w1;
                        w1 = new ClsArc();
                        w1.Set(w);
                       
                        // Arcs follow the same counting as lines but have no partial stretch: with
                        // IntDrawNo under 2 the center and both ends move, otherwise the copy is
                        // added unchanged.
                        if (w1.Fl)
                        {
                            if (IntDrawNo == 0) IntDrawNo++;
                        }
                        else
                        {
                            IntDrawNo++;
                        }
                        if (IntDrawNo < 2)
                        {
                            w1.Cp.move(mv);
                            w1.Sp.move(mv);
                            w1.Ep.move(mv);
                        }
                        cls.Add(w1);
                    }
                }
                else if (v.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    // IntDrawNo starts again at zero inside the recursive call, so the move and
                    // stretch count is not shared between this level and the nested group.
                    ClsVectorFig w = (ClsVectorFig)v;
                    // The result of the nested group is added as a group when it matched anything, and
                    // the call also rewrites pe through pe.Set, so it affects how the outer chain continues.
                    ClsVectorFig sub = w.Move2(ps, pe, mv);
                    // Empty results are dropped, so the returned list never holds an empty nested
                    // group.
                    if (sub.Count > 0) cls.Add(sub);
                }
            }
            return cls;
        }
    }
}
