/*
 * Gathers a DXF polyline from group codes given to DxfSet and vertices given to AddVertex, then
 * Add turns each pair of neighbouring vertices into a line or an arc in a ClsVectorFig. Set
 * deep-copies another polyline into fresh ClsDxfVertex objects, and Affine transforms the base
 * point and every vertex. VertexArray is an untyped ArrayList, and Add and Affine cast every entry
 * to ClsDxfVertex.
 */
using System;
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsDXF
{
    public class ClsDxfPolyLine
    {
        public ClsElm Em = new ClsElm();
        public ClsXYZ Sp = new ClsXYZ();
        /// <summary>
        /// Group-70 flag word; only bit 1 is read, by Add.
        /// </summary>
        public int vs;
        /// <summary>
        /// sw and ew hold groups 40 and 41; they are stored and copied but not used to build
        /// segments.
        /// </summary>
        public double sw;
        public double ew;
        public ArrayList VertexArray = new ArrayList();

        public ClsDxfPolyLine()
        {
            Init();
        }

        public void Init()
        {
            Em.Init();
            Sp.Init();
            vs = 0;
            sw = 0;
            ew = 0;
            VertexArray.Clear();
        }

        /// <summary>
        /// Init runs first so that copied vertices do not join old ones. Entries are matched by
        /// full type name: a ClsXYZ becomes a vertex with default Em and fk, and entries of any
        /// other type are dropped.
        /// </summary>
        public void Set(ClsDxfPolyLine obj)
        {
            Init();

            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            vs = obj.vs;
            sw = obj.sw;
            ew = obj.ew;

            foreach (Object s in obj.VertexArray)
            {
                if (s.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfVertex")
                {
                    ClsDxfVertex sVer = (ClsDxfVertex)s;
                    ClsDxfVertex vVer = new ClsDxfVertex();
                    vVer.Set(sVer.Sp);
                    vVer.Em.Set(sVer.Em);
                    vVer.fk = sVer.fk;
                    this.VertexArray.Add(vVer);
                }
                else if (s.GetType().ToString() == "ObvoZo.Cls2D.ClsXYZ")
                {
                    ClsXYZ sXYZ = (ClsXYZ)s;
                    ClsDxfVertex cVer = new ClsDxfVertex();
                    cVer.Set(sXYZ);
                    this.VertexArray.Add(cVer);
                }
            }
        }

        /// <summary>
        /// With n vertices the loop makes n−1 segments; three vertices give 0→1 and 1→2, plus 2→0
        /// when closed. Fewer than two vertices give no open segments.
        /// </summary>
        public ClsVectorFig Add()
        {
            ClsVectorFig VecFig = new ClsVectorFig();

            int i = 0;
            for (i = 0; i < VertexArray.Count - 1; i++)
            {
                ClsDxfVertex vSp = new ClsDxfVertex();
                ClsDxfVertex vEp = new ClsDxfVertex();
                vSp = (ClsDxfVertex)VertexArray[i];
                vEp = (ClsDxfVertex)VertexArray[i + 1];
                VecFig.AddList(VertexSub(vSp, vEp));
            }
            // Bit 1 of the group-70 value closes the outline. The closing segment runs from the
            // last vertex back to the first and uses the last vertex's fk. An empty list throws
            // here.
            if ((vs & 1) != 0)
            {
                i = VertexArray.Count - 1;
                ClsDxfVertex vSp = new ClsDxfVertex();
                ClsDxfVertex vEp = new ClsDxfVertex();
                vSp = (ClsDxfVertex)VertexArray[0];
                vEp = (ClsDxfVertex)VertexArray[i];
                VecFig.AddList(VertexSub(vEp, vSp));
            }
            return VecFig;
        }

        /// <summary>
        /// A zero fk gives a straight line carrying vSp's Em. Otherwise fk is the included angle: r
        /// = half the chord / sin(fk/2). For vSp=(0,0), vEp=(2,0) and fk=π, r = 1; if aTan3 gives 0
        /// for this chord, th stays 0 and the centre is (1,0). The arc's Em is not set from the
        /// vertex.
        /// </summary>
        public ClsVectorFig VertexSub(ClsDxfVertex vSp, ClsDxfVertex vEp)
        {
            ClsVectorFig VecFig = new ClsVectorFig();

            if (vSp.fk == 0)
            {
                ClsLine sLine = new ClsLine();
                sLine.Em.Set(vSp.Em);
                sLine.Em.FigType = ClsElmType.Fig_LINE;
                sLine.Sp.Set(vSp.Sp);
                sLine.Ep.Set(vEp.Sp);
                VecFig.Add(sLine);
            }
            else
            {
                double r = vSp.Sp.Distance2D(vEp.Sp);
                r = 0.5 * r / Math.Sin(0.5 * vSp.fk);
                double th = vSp.Sp.aTan3(vEp.Sp);
                th += 0.5 * (Math.PI - vSp.fk);
                ClsXYZ sCp = new ClsXYZ(vSp.Sp);
                ClsXYZ sSp = new ClsXYZ(vSp.Sp);
                ClsXYZ sEp = new ClsXYZ(vEp.Sp);
                sCp.x = vSp.Sp.x + r * Math.Cos(th);
                sCp.y = vSp.Sp.y + r * Math.Sin(th);

                // For fk between -2π and 0, this swap makes the arc run from vEp to vSp around the
                // centre on the other side, giving a clockwise arc from vSp to vEp.
                if (r < 0)
                {
                    r = -r;
                    sSp.Set(vEp.Sp);
                    sEp.Set(vSp.Sp);
                }

                if (vSp.fk > 0)
                {
                    ClsArc sArc = new ClsArc();
                    sArc.Cp = sCp;
                    sArc.rr = r;
                    sArc.Sp = sSp;
                    sArc.Ep = sEp;
                    VecFig.Add(sArc);
                }
                else
                {
                    ClsArc sArc = new ClsArc();
                    sArc.Cp = sCp;
                    sArc.rr = r;
                    sArc.Sp = sSp;
                    sArc.Ep = sEp;
                    VecFig.Add(sArc);
                }
            }
            return VecFig;
        }

        /// <summary>
        /// Handle, subclass marker, owner handle and extended-data codes (5, 100, 330, 1000–1005)
        /// are skipped before parsing. Every other value is parsed as a double, and only codes 10,
        /// 20, 30, 40, 41 and 70 are stored; 70 is truncated to int.
        /// </summary>
        public void DxfSet(int no, String str)
        {
            int fErr = 0;
            switch (no)
            {
                case 5:
                case 100:
                case 330:
                case 1000:
                case 1001:
                case 1002:
                case 1005:
                    fErr = 1;
                    break;
            }

            if (fErr > 0)
            {
                return;
            }

            double dd = ClsValue.StrToDouble(str);
            switch (no)
            {
                case 10:
                    this.Sp.x = dd;
                    break;
                case 20:
                    this.Sp.y = dd;
                    break;
                case 30:
                    this.Sp.z = dd;
                    break;
                case 40:
                    this.sw = dd;
                    break;
                case 41:
                    this.ew = dd;
                    break;
                case 70:
                    this.vs = (int)dd;
                    break;
            }
        }

        /// <summary>
        /// The entry's type is not checked here; Add and Affine cast every entry later.
        /// </summary>
        public void AddVertex(ClsDxfVertex obj)
        {
            this.VertexArray.Add(obj);
        }

        /// <summary>
        /// Sp is replaced by the returned point, while each vertex already in the list gets its Sp
        /// replaced in place.
        /// </summary>
        public void Affine(ClsAffine dat)
        {
            Sp = Sp.Affine(dat);

            int i, Cnt;
            Cnt = this.VertexArray.Count;

            for (i = 0; i < Cnt; i++)
            {
                ClsDxfVertex v = (ClsDxfVertex)this.VertexArray[i];
                v.Sp = v.Sp.Affine(dat);
            }
        }
    }
}
