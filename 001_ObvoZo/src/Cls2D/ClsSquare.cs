/*
 * Holds a rectangle as an element record Em, two corner points and four ClsLine edges, and hands
 * drawing, hit testing, area selection, bounding boxes and DXF export to those edges. The Set
 * overloads build the edges either from two opposite corners, as an axis-aligned outline at the
 * start point's z, or from a centre, two sizes and a rotation angle. Every query walks the edges
 * in the same order, A, B, C, D. Deleted elements are skipped by drawing and searching, and
 * GetMaxMin returns null for them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using ObvoZo;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;

using System.Drawing.Drawing2D;

namespace ObvoZo.Cls2D
{
    public class ClsSquare
    {
        /// <summary>
        /// Element attributes read here: figure type, colour, layer, line type, line width and the
        /// delete state.
        /// </summary>
        public ClsElm Em = new ClsElm();
        /// <summary>
        /// Opposite corners, written only by the two-corner Set overloads and by the copy Set;
        /// GetMaxMin seeds its box from them.
        /// </summary>
        public ClsXYZ Sp = new ClsXYZ();
        public ClsXYZ Ep = new ClsXYZ();

        /// <summary>
        /// The four edges, rebuilt by each geometry Set and then used by every draw, search and
        /// export call.
        /// </summary>
        private ClsLine LineA = new ClsLine();
        private ClsLine LineB = new ClsLine();
        private ClsLine LineC = new ClsLine();
        private ClsLine LineD = new ClsLine();

        public ClsSquare()
        {
            Init();
        }

        public void Init()
        {
            Em.Init();
            Em.FigType = ClsElmType.Fig_SQUARE;

            Sp.Init();
            Ep.Init();
            LineA.Init();
            LineB.Init();
            LineC.Init();
            LineD.Init();
        }

        /// <summary>
        /// Corners from Sp=(0,0,z) and Ep=(10,5,·) come out as AA=(0,0), BB=(10,0), CC=(10,5),
        /// DD=(0,5), joined AA→BB→CC→DD→AA; all four use Sp.z, so Ep.z has no effect on the edges.
        /// </summary>
        public void Set(ClsElm em, ClsXYZ sp, ClsXYZ ep)
        {
            Em.Init();
            Em.Set(em);
            Em.FigType = ClsElmType.Fig_SQUARE;

            Sp.Set(sp);
            Ep.Set(ep);

            ClsXYZ AA = new ClsXYZ(Sp.x, Sp.y, Sp.z);
            ClsXYZ BB = new ClsXYZ(Ep.x, Sp.y, Sp.z);
            ClsXYZ CC = new ClsXYZ(Ep.x, Ep.y, Sp.z);
            ClsXYZ DD = new ClsXYZ(Sp.x, Ep.y, Sp.z);
            LineA = new ClsLine(Em, AA, BB);
            LineB = new ClsLine(Em, BB, CC);
            LineC = new ClsLine(Em, CC, DD);
            LineD = new ClsLine(Em, DD, AA);
        }

        /// <summary>
        /// Same corner layout as the overload taking an element, but Em is reset and given only the
        /// type and the colour col.
        /// </summary>
        public void Set(ClsXYZ sp, ClsXYZ ep, int col)
        {
            Em.Init();
            Em.FigType = ClsElmType.Fig_SQUARE;
            Em.FigColor = col;

            Sp.Set(sp);
            Ep.Set(ep);

            ClsXYZ AA = new ClsXYZ(Sp.x, Sp.y, Sp.z);
            ClsXYZ BB = new ClsXYZ(Ep.x, Sp.y, Sp.z);
            ClsXYZ CC = new ClsXYZ(Ep.x, Ep.y, Sp.z);
            ClsXYZ DD = new ClsXYZ(Sp.x, Ep.y, Sp.z);
            LineA = new ClsLine(Em, AA, BB);
            LineB = new ClsLine(Em, BB, CC);
            LineC = new ClsLine(Em, CC, DD);
            LineD = new ClsLine(Em, DD, AA);
        }

        /// <summary>
        /// AA and BB lie at length lx from cp in directions th and th+π, and each is moved by ly at
        /// th±π/2, so lx and ly are used unhalved here. Only the four edges are rebuilt; Em, Sp and
        /// Ep keep their current values.
        /// </summary>
        public void Set(ClsElm em, ClsXYZ cp, double lx, double ly, double th)
        {
            double dd = th + Math.PI / 2;
            ClsXYZ AA = cp.polarToRect(lx, th);
            ClsXYZ BB = cp.polarToRect(lx, th + Math.PI);

            ClsXYZ A0 = AA.polarToRect(ly, dd);
            ClsXYZ B0 = BB.polarToRect(ly, dd);
            ClsXYZ B1 = BB.polarToRect(ly, dd + Math.PI);
            ClsXYZ A1 = AA.polarToRect(ly, dd + Math.PI);

            LineA = new ClsLine(Em, A0, B0);
            LineB = new ClsLine(Em, B0, B1);
            LineC = new ClsLine(Em, B1, A1);
            LineD = new ClsLine(Em, A1, A0);
        }

        /// <summary>
        /// Same construction as the overload above, but llx and lly are halved first, so the
        /// outline spans llx along th and lly across it.
        /// </summary>
        public void Set(ClsXYZ cp, double llx, double lly, double th)
        {
            double rx = 0.5 * llx;
            double ry = 0.5 * lly;
            double dd = th + Math.PI / 2;
            ClsXYZ AA = cp.polarToRect(rx, th);
            ClsXYZ BB = cp.polarToRect(rx, th + Math.PI);

            ClsXYZ A0 = AA.polarToRect(ry, dd);
            ClsXYZ B0 = BB.polarToRect(ry, dd);
            ClsXYZ B1 = BB.polarToRect(ry, dd + Math.PI);
            ClsXYZ A1 = AA.polarToRect(ry, dd + Math.PI);

            LineA = new ClsLine(Em, A0, B0);
            LineB = new ClsLine(Em, B0, B1);
            LineC = new ClsLine(Em, B1, A1);
            LineD = new ClsLine(Em, A1, A0);
        }

        /// <summary>
        /// Copies into this instance's existing objects through their Set methods rather than
        /// taking obj's references.
        /// </summary>
        public void Set(ClsSquare obj)
        {
            Em.Init();
            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            Ep.Set(obj.Ep);

            LineA.Set(obj.LineA);
            LineB.Set(obj.LineB);
            LineC.Set(obj.LineC);
            LineD.Set(obj.LineD);
        }

        /// <summary>
        /// Applies drawing attributes from the settings to Em only; the edge geometry is left as it
        /// is.
        /// </summary>
        public void Set(ClsSetData obj)
        {
            Em.FigColor = obj.LineCol;
            Em.Layer = obj.Layer;
            Em.LineType = obj.LineType;
            Em.LineWidth = obj.LineWidth;
        }

        /// <summary>
        /// Returns without drawing when there is no Graphics, the element is deleted, or CLayer
        /// rejects its layer.
        /// </summary>
        public void Draw(System.Drawing.Graphics Gp, ClsSetData cp, ClsLayer CLayer)
        {
            if (Gp == null)
                return;

            if (Em.ChkDel())
                return;

            if (! CLayer.ChkLayer(Em.Layer))
                return;

            LineA.Draw(Gp, cp, CLayer);
            LineB.Draw(Gp, cp, CLayer);
            LineC.Draw(Gp, cp, CLayer);
            LineD.Draw(Gp, cp, CLayer);
        }

        /// <summary>
        /// Draws with em's colour and width; unlike the other Draw it makes no null, delete or
        /// layer check of its own.
        /// </summary>
        public void Draw(ClsElm em, System.Drawing.Graphics Gp, ClsSetData cp, ClsLayer CLayer)
        {
            LineA.Draw(Gp, cp, CLayer, em.FigColor, em.LineWidth);
            LineB.Draw(Gp, cp, CLayer, em.FigColor, em.LineWidth);
            LineC.Draw(Gp, cp, CLayer, em.FigColor, em.LineWidth);
            LineD.Draw(Gp, cp, CLayer, em.FigColor, em.LineWidth);
        }

        /// <summary>
        /// A nonzero Del gives null. Otherwise the box starts at Sp, then grows to take in Ep and
        /// both ends of every edge.
        /// </summary>
        public ClsMaxMin GetMaxMin()
        {
            if (Em.Del == 0)
            {
                ClsMaxMin MaxMin = new ClsMaxMin();
                MaxMin.SetMax(Sp);
                MaxMin.SetMin(Sp);
                MaxMin.ChkMaxMin(Ep);
                MaxMin.ChkMaxMin(LineA.Sp);
                MaxMin.ChkMaxMin(LineA.Ep);
                MaxMin.ChkMaxMin(LineB.Sp);
                MaxMin.ChkMaxMin(LineB.Ep);
                MaxMin.ChkMaxMin(LineC.Sp);
                MaxMin.ChkMaxMin(LineC.Ep);
                MaxMin.ChkMaxMin(LineD.Sp);
                MaxMin.ChkMaxMin(LineD.Ep);
                return MaxMin;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first nonzero chkOnline result in edge order, so later edges are not tested
        /// once one hits; 0 when deleted or nothing is hit.
        /// </summary>
        public int search(ClsXYZ pp, double rr)
        {
            int Flag = 0;

            if (! Em.ChkDel())
            {
                Flag = LineA.chkOnline(pp, rr);
                if (Flag == 0)
                {
                    Flag = LineB.chkOnline(pp, rr);
                }
                if (Flag == 0)
                {
                    Flag = LineC.chkOnline(pp, rr);
                }
                if (Flag == 0)
                {
                    Flag = LineD.chkOnline(pp, rr);
                }
            }
            return Flag;
        }


        /// <summary>
        /// Same short-circuit as search, using each edge's chkInArea against the sp–ep area.
        /// </summary>
        public int chkInArea(ClsXYZ sp, ClsXYZ ep)
        {
            int Flag = 0;

            if (!Em.ChkDel())
            {
                Flag = LineA.chkInArea(sp, ep);
                if (Flag == 0)
                {
                    Flag = LineB.chkInArea(sp, ep);
                }
                if (Flag == 0)
                {
                    Flag = LineC.chkInArea(sp, ep);
                }
                if (Flag == 0)
                {
                    Flag = LineD.chkInArea(sp, ep);
                }
            }
            return Flag;
        }

        /// <summary>
        /// Adds the four edges in order A to D to a new list.
        /// </summary>
        public ClsVectorFig GetLineList()
        {
            ClsVectorFig Vec = new ClsVectorFig();
            Vec.Add(LineA);
            Vec.Add(LineB);
            Vec.Add(LineC);
            Vec.Add(LineD);
            return Vec;
        }

        /// <summary>
        /// Joins the four edges' DXF lists in edge order; each entry is cast to String, so a
        /// non-string entry would throw InvalidCastException.
        /// </summary>
        public ArrayList DxfOut()
        {
            ArrayList aDxfA = LineA.DxfOut();
            ArrayList aDxfB = LineB.DxfOut();
            ArrayList aDxfC = LineC.DxfOut();
            ArrayList aDxfD = LineD.DxfOut();
            ArrayList DxfLine = new ArrayList();

            foreach (String pt in aDxfA)
            {
                DxfLine.Add(pt);
            }
            foreach (String pt in aDxfB)
            {
                DxfLine.Add(pt);
            }
            foreach (String pt in aDxfC)
            {
                DxfLine.Add(pt);
            }
            foreach (String pt in aDxfD)
            {
                DxfLine.Add(pt);
            }
            return DxfLine;
        }

    }
}
