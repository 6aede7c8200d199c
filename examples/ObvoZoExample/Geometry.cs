using System;
using System.Linq;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.Cls3D;
using ObvoZo.ClsAscText;
using ObvoZo.ClsDim;
using ObvoZo.ClsDpDevelop;
using ObvoZo.ClsFile;
using ObvoZo.ClsFunc;
using ObvoZo.ClsSW;
using ObvoZo.ClsVector;
using ObvoZo.Gear;

namespace ObvoZoExample
{
    static partial class Program
    {
        /// <summary>
        /// L1 2D intersections: "L1 x1 y1 x2 y2 x3 y3 x4 y4" crosses two lines (crsll);
        /// "L1 lr x1 y1 x2 y2 cx cy r" a line and a circle (ClsLine.crslr, ClsArc.crsrl);
        /// "L1 rr cx cy r cx cy r" two circles (crsrr); "L1 3p x1 y1 x2 y2 x3 y3" the arc through three points (Arc3p).
        /// </summary>
        static void L1(string[] a)
        {
            if (a[0] == "lr")
            {
                double[] w = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
                ClsLine ln = new ClsLine(new ClsXYZ(w[0], w[1], 0), new ClsXYZ(w[2], w[3], 0));
                ClsArc c = new ClsArc();
                c.Set(new ClsXYZ(w[4], w[5], 0), w[6]);
                Console.WriteLine("crslr:" + ln.crslr(c).toString());
                Console.WriteLine("crsrl:" + c.crsrl(ln).toString());
                return;
            }
            if (a[0] == "rr")
            {
                double[] w = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
                ClsArc c1 = new ClsArc();
                c1.Set(new ClsXYZ(w[0], w[1], 0), w[2]);
                ClsArc c2 = new ClsArc();
                c2.Set(new ClsXYZ(w[3], w[4], 0), w[5]);
                Console.WriteLine("crsrr:" + c1.crsrr(c2).toString());
                return;
            }
            if (a[0] == "3p")
            {
                double[] w = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
                object fig = new ClsArc().Arc3p(new ClsXYZ(w[0], w[1], 0), new ClsXYZ(w[2], w[3], 0), new ClsXYZ(w[4], w[5], 0));
                Console.WriteLine(GeoStr(fig));
                return;
            }
            double[] v = Array.ConvertAll(a, double.Parse);
            ClsLine l1 = new ClsLine();
            l1.Set(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0));
            ClsLine l2 = new ClsLine();
            l2.Set(new ClsXYZ(v[4], v[5], 0), new ClsXYZ(v[6], v[7], 0));
            ClsCrossPoint cp = l1.crsll(l2);
            Console.WriteLine(cp.cf > 0 ? "cross " + cp.pa.toString() : "no crossing");
        }

        /// <summary>
        /// L2 offset, trim and corner of a line or an arc. The figure is "line x1 y1 x2 y2" or "arc cx cy r sa ea"
        /// (degrees, counter-clockwise). "L2 off FIG d px py" offsets by d toward (px,py) (offSet) and to both sides
        /// (offSet(d), Offset(+1/-1, d)); "L2 trim FIG ax ay bx by" cuts out the part between a and b (GetTrim);
        /// "L2 corner FIG cx cy px py" moves the end at the crossing c to p (GetCornerA).
        /// </summary>
        static void L2(string[] a)
        {
            object fig = GeoFig(a, 1);
            double[] v = Array.ConvertAll(a.Skip(a[1] == "line" ? 6 : 7).ToArray(), double.Parse);
            ClsXYZ p1 = new ClsXYZ(v[0], v[1], 0);
            ClsXYZ p2 = v.Length > 3 ? new ClsXYZ(v[2], v[3], 0) : null;
            ClsLine ln = fig as ClsLine;
            ClsArc arc = fig as ClsArc;
            if (a[0] == "off")
            {
                Console.WriteLine("offSet toward p: " + GeoStr(ln != null ? (object)ln.offSet(v[0], new ClsXYZ(v[1], v[2], 0)) : arc.offSet(v[0], new ClsXYZ(v[1], v[2], 0))));
                Console.WriteLine("offSet(d):       " + GeoStr(ln != null ? (object)ln.offSet(v[0]) : arc.offSet(v[0])));
                Console.WriteLine("Offset(+1, d):   " + GeoStr(ln != null ? (object)ln.Offset(1, v[0]) : arc.Offset(1, v[0])));
                Console.WriteLine("Offset(-1, d):   " + GeoStr(ln != null ? (object)ln.Offset(-1, v[0]) : arc.Offset(-1, v[0])));
            }
            else if (a[0] == "trim")
            {
                ClsCrossPoint cq = new ClsCrossPoint();
                cq.cf = 2;
                cq.pa.Set(p1);
                cq.pb.Set(p2);
                foreach (object o in ln != null ? ln.GetTrim(cq) : arc.GetTrim(cq, p1))
                    Console.WriteLine("kept: " + GeoStr(o));
            }
            else
            {
                Console.WriteLine("corner: " + GeoStr(ln != null ? (object)ln.GetCornerA(p1, p2) : arc.GetCornerA(p1, p2)));
            }
        }

        /// <summary>
        /// L3 tangent circles and biarcs. A figure is "point x y", "line x1 y1 x2 y2", "circle cx cy r" or
        /// "arc cx cy r sa ea". "L3 rff r FIG FIG": circles of radius r tangent to two figures (CalcTanCircRFF);
        /// "L3 rpf r px py FIG": through a point and tangent to a figure (CalcTanCircRPF); "L3 fff FIG FIG FIG":
        /// tangent to three figures (CalcTanCircFFF); "L3 biarc x0 y0 x1 y1 x2 y2 x3 y3": two arcs from p1 to p2
        /// tangent to p0-p1 and p2-p3 (ClsEnkoHokan).
        /// </summary>
        static void L3(string[] a)
        {
            ClsTangentCircle tc = new ClsTangentCircle();
            ClsVectorFig res;
            if (a[0] == "biarc")
            {
                double[] v = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
                ClsEnkoHokan eh = new ClsEnkoHokan();
                eh.Set(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0), new ClsXYZ(v[4], v[5], 0), new ClsXYZ(v[6], v[7], 0));
                res = eh.EnkoHokan();
            }
            else if (a[0] == "rpf")
                res = tc.CalcTanCircRPF(double.Parse(a[1]), new ClsXYZ(double.Parse(a[2]), double.Parse(a[3]), 0), GeoFigs(a, 4));
            else if (a[0] == "rff")
                res = tc.CalcTanCircRFF(double.Parse(a[1]), GeoFigs(a, 2));
            else
                res = tc.CalcTanCircFFF(GeoFigs(a, 1));
            Console.WriteLine(res.Count + " figures");
            foreach (object o in res)
                Console.WriteLine(GeoStr(o));
        }

        /// <summary>
        /// L4 involute spur gear: "L4 m z alf mod teeth" (alf in degrees; mod 0 = pitch/tip/root circles,
        /// 1 = flanks as lines, 2 = flanks as arcs; teeth = how many teeth to draw).
        /// </summary>
        static void L4(string[] a)
        {
            ClsGear g = new ClsGear();
            g.Init();
            g.Module = double.Parse(a[0]);
            g.Hasuu = int.Parse(a[1]);
            g.alf = double.Parse(a[2]) * Math.PI / 180;
            g.GetTcrBcr();
            g.GearSet();
            g.DrawHa = int.Parse(a[4]);
            Console.WriteLine("pitch r=" + g.pcr + " base r=" + g.bsr.ToString("0.###") + " tip r=" + g.tcr + " root r=" + g.bcr);
            Console.WriteLine("half tooth angle at tip=" + g.tcs.ToString("0.#####") + " at root=" + g.bcs.ToString("0.#####") + " rad");
            ClsVectorFig figs = g.Draw(int.Parse(a[3]), g.GetPit());
            Console.WriteLine(figs.Count + " figures");
            foreach (object o in figs)
                Console.WriteLine(GeoStr(o));
        }

        /// <summary>
        /// L5 steel sections: "L5 list" prints the catalogue (ClsWcmbList); "L5 pick" opens the picker (FormSwData)
        /// and draws the chosen section; "L5 LINE" draws the section of a picker line "type,kind,numbers...,length",
        /// e.g. "H鋼,H-100x100x6x8,100,100,6,8,8,1500" (ClsSteelH/L/C/I.Set + GetFigList).
        /// </summary>
        static void L5(string[] a)
        {
            if (a[0] == "list")
            {
                ClsWcmbList list = new ClsWcmbList();
                list.SetSteelData();
                foreach (ClsCList c in list)
                    Console.WriteLine(c.Name + ": " + string.Join(" | ", c.dList.ToArray()));
                return;
            }
            string line = a[0];
            if (a[0] == "pick")
            {
                FormSwData frm = new FormSwData();
                frm.ShowDialog();
                line = frm.strRet;
                if (line == "") Stop("nothing picked");
                Console.WriteLine("picked: " + line);
            }
            ClsVectorFig figs;
            if (line.StartsWith("H")) { ClsSteelH h = new ClsSteelH(); h.Set(line); figs = h.GetFigList(); }
            else if (line.StartsWith("L")) { ClsSteelL l = new ClsSteelL(); l.Set(line); figs = l.GetFigList(); }
            else if (line.StartsWith("[")) { ClsSteelC c = new ClsSteelC(); c.Set(line); figs = c.GetFigList(); }
            else { ClsSteelI i = new ClsSteelI(); i.Set(line); figs = i.GetFigList(); }
            Console.WriteLine(figs.Count + " figures");
            foreach (object o in figs)
                Console.WriteLine(GeoStr(o));
        }

        /// <summary>
        /// L6 curves and shapes: "L6 spline n x y z x y z ..." interpolates n points per span (Cls3DSpline.GetPointList;
        /// the first and last points only guide); "L6 npoly n side|in|out value startDeg" a regular n-gon about the origin
        /// from its side, inscribed or circumscribed radius (ClsNpoly); "L6 square x1 y1 x2 y2" a rectangle from two
        /// corners, "L6 square cx cy width height deg" one about a centre (ClsSquare).
        /// </summary>
        static void L6(string[] a)
        {
            double[] v = Array.ConvertAll(a.Skip(a[0] == "npoly" ? 3 : 1).ToArray(), double.Parse);
            if (a[0] == "spline")
            {
                Cls3DSpline sp = new Cls3DSpline();
                for (int i = 1; i + 2 < v.Length; i += 3)
                    sp.pList.Add(new ClsXYZ(v[i], v[i + 1], v[i + 2]));
                foreach (ClsXYZ p in sp.GetPointList((int)v[0]))
                    Console.WriteLine(p.toString3());
                return;
            }
            ClsVectorFig figs;
            if (a[0] == "npoly")
            {
                ClsNpoly np = new ClsNpoly();
                int n = int.Parse(a[1]);
                if (a[2] == "side") np.SetLenN(n, v[0]);
                else if (a[2] == "in") np.SetInrN(n, v[0]);
                else np.SetOtrN(n, v[0]);
                Console.WriteLine("side=" + np.len.ToString("0.####") + " in r=" + np.InR.ToString("0.####") + " out r=" + np.OtR.ToString("0.####"));
                figs = np.Draw(v[1] * Math.PI / 180, new ClsXYZ());
            }
            else
            {
                ClsSquare sq = new ClsSquare();
                if (v.Length == 4)
                    sq.Set(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0), 0);
                else
                    sq.Set(new ClsXYZ(v[0], v[1], 0), v[2], v[3], v[4] * Math.PI / 180);
                figs = sq.GetLineList();
            }
            foreach (object o in figs)
                Console.WriteLine(GeoStr(o));
        }

        /// <summary>
        /// L7 affine transforms: "L7 OP... at x y z" or "L7 OP... FIG" (a line, arc or circle as in L2). The OPs are
        /// applied in order: "scale s", "move dx dy dz", "rotx deg", "roty deg", "rotz deg" (ClsAffine); the point or
        /// figure is then converted (ClsXYZ/ClsLine/ClsArc.Affine).
        /// </summary>
        static void L7(string[] a)
        {
            ClsAffine af = new ClsAffine();
            int i = 0;
            for (; a[i] != "at" && a[i] != "line" && a[i] != "arc" && a[i] != "circle"; i += a[i] == "move" ? 4 : 2)
            {
                double v = double.Parse(a[i + 1]);
                if (a[i] == "scale") af.SetScale(v);
                else if (a[i] == "move") af.SetPararell(new ClsXYZ(v, double.Parse(a[i + 2]), double.Parse(a[i + 3])));
                else if (a[i] == "rotx") af.SetRotateX(v * Math.PI / 180);
                else if (a[i] == "roty") af.SetRotateY(v * Math.PI / 180);
                else af.SetRotateZ(v * Math.PI / 180);
            }
            if (a[i] == "at")
            {
                Console.WriteLine(new ClsXYZ(double.Parse(a[i + 1]), double.Parse(a[i + 2]), double.Parse(a[i + 3])).Affine(af).toString3());
                return;
            }
            object fig = GeoFig(a, i);
            Console.WriteLine(GeoStr(fig is ClsLine ? (object)((ClsLine)fig).Affine(af) : ((ClsArc)fig).Affine(af)));
        }

        /// <summary>
        /// L8 dimensions: "L8 lin x1 y1 x2 y2 ox oy deg" a length dimension between two points, its line through o at
        /// the angle (ClsDimension.Set); "L8 ang cx cy x1 y1 x2 y2 ox oy" an angle at c (SetAng); "L8 pos x y ox oy deg"
        /// a position dimension (SetPos); "L8 set DIR skima mojiH mojiW col msKan fmt pos" saves the dimension settings
        /// to DIR\Dimension.SET and loads them back (ClsDimensionSet.Save/Load); "L8 edit x1 y1 x2 y2 ox oy deg FIG..."
        /// opens the value editor (FormDimensionEdit) on that length dimension of the figures (as in L3); it moves them.
        /// </summary>
        static void L8(string[] a)
        {
            if (a[0] == "set")
            {
                ClsDimensionSet ds = new ClsDimensionSet();
                ds.skima = double.Parse(a[2]); ds.mojiH = double.Parse(a[3]); ds.mojiW = double.Parse(a[4]);
                ds.Col = int.Parse(a[5]); ds.msKan = double.Parse(a[6]); ds.StrFmt = int.Parse(a[7]); ds.StrPos = int.Parse(a[8]);
                ds.Save(a[1]);
                ClsDimensionSet back = new ClsDimensionSet();
                back.Load(a[1]);
                Console.WriteLine("wrote " + ClsFlnmData.MakeFlnm(a[1], ds.strFlnm) + "; loaded back: " + back.toString());
                return;
            }
            double[] v = Array.ConvertAll(a.Skip(1).Take(a[0] == "ang" ? 8 : a[0] == "pos" ? 5 : 7).ToArray(), double.Parse);
            ClsDimension dim = new ClsDimension();
            if (a[0] == "ang")
                dim.SetAng(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0), new ClsXYZ(v[4], v[5], 0), new ClsXYZ(v[6], v[7], 0));
            else if (a[0] == "pos")
                dim.SetPos(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0), v[4] * Math.PI / 180);
            else
                dim.Set(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0), new ClsXYZ(v[4], v[5], 0), v[6] * Math.PI / 180);
            if (a[0] == "edit")
            {
                FormDimensionEdit frm = new FormDimensionEdit();
                frm.Dat = dim;
                frm.vecFig = GeoFigs(a, 8);
                frm.ShowDialog();
                foreach (object o in frm.vecFig.getSrchFigLC())
                    Console.WriteLine("figure " + GeoStr(o));
            }
            Console.WriteLine("text \"" + dim.St + "\" at " + dim.strSp.Sp.toString3());
            Console.WriteLine("dimension " + GeoStr(dim.LineM));
            Console.WriteLine("extension " + GeoStr(dim.LineS));
            Console.WriteLine("extension " + GeoStr(dim.LineE));
            if (a[0] == "ang")
                Console.WriteLine("dimension " + GeoStr(dim.DArc));
        }

        /// <summary>
        /// L9 ASCII figure import: "L9 asc FILE" reads records "P,x,y,z", "L,x1,y1,z1,x2,y2,z2", "C,cx,cy,cz,r",
        /// "A,cx,cy,cz,r,sx,sy,sz,ex,ey,ez" (or with (x,y,z) groups) (ClsAsc.GetAscTextData); "L9 text FILE" reads the
        /// figures' own text records "type,layer,colour,linetype,width,(x,y,z),(x,y,z)..." (ClsAscText.GetAscTextData).
        /// </summary>
        static void L9(string[] a)
        {
            System.Collections.ArrayList lines = Read(a[1]);
            ClsVectorFig figs = a[0] == "asc" ? new ClsAsc().GetAscTextData(lines) : new ClsAscText().GetAscTextData(lines);
            Console.WriteLine(figs.Count + " figures");
            foreach (object o in figs)
                Console.WriteLine(GeoStr(o));
        }

        /// <summary>
        /// L10 snap to the nearest point: "L10 MODES px py dist FIG..." with MODES names from the mode list joined by
        /// commas (e.g. "Edge,Middle"; ClsHitModeArray), the cursor (px,py), the search distance and the figures (as in
        /// L3) (ClsNearPoints.srchFig). cf: 0 nothing found, 1 foot of a perpendicular, 2 another snap point.
        /// </summary>
        static void L10(string[] a)
        {
            ClsHitModeArray modes = new ClsHitModeArray();
            ClsNearPoints near = new ClsNearPoints();
            for (int i = 0; i < modes.Count; i++)
                if (a[0].Split(',').Contains(modes.GetModeName(i)))
                    near.CHitMode.HitMode |= modes.GetModeNo(i);
            Console.WriteLine("modes " + a[0] + " = HitMode " + near.CHitMode.HitMode);
            ClsXYZ pp = new ClsXYZ(double.Parse(a[1]), double.Parse(a[2]), 0);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(10, 10)))
            {
                ClsCrossPoint cp = near.srchFig(g, pp, double.Parse(a[3]), GeoFigs(a, 4), new ObvoZo.ClsSET.ClsSetData());
                Console.WriteLine("cf=" + cp.cf + " " + cp.pa.toString3());
            }
        }

        /// <summary>
        /// L11 3D triangles and planes: "L11 tri x1 y1 z1 x2 y2 z2 x3 y3 z3 z" the triangle's normal and its cut at height
        /// z (ClsTriAngle3D.GetNormalVector, GetPosZLine); "L11 plane px py pz nx ny nz x1 y1 z1 x2 y2 z2" where the line
        /// p1-p2 meets the plane through p with normal n, and p1 projected on it (ClsPlane.Cross, Projection);
        /// "L11 nurbs cx cy sx sy ex ey" the rational cubic control points of the arc from s to e about c, counter-clockwise
        /// in the xy plane (ClsNurbsArc.CalcAngle, CreateCircleValue).
        /// </summary>
        static void L11(string[] a)
        {
            double[] v = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
            if (a[0] == "tri")
            {
                ClsTriAngle3D tri = new ClsTriAngle3D();
                tri.Set(new ClsXYZ(v[0], v[1], v[2]), new ClsXYZ(v[3], v[4], v[5]), new ClsXYZ(v[6], v[7], v[8]), 9);
                Console.WriteLine("normal " + tri.GetNormalVector().toString3());
                ClsLine cut = tri.GetPosZLine(v[9]);
                Console.WriteLine("cut at z=" + v[9] + ": " + (cut == null ? "none" : GeoStr(cut)));
            }
            else if (a[0] == "plane")
            {
                ClsPlane pl = new ClsPlane();
                pl.pC.Set(new ClsXYZ(v[0], v[1], v[2]));
                pl.vN.Set(new ClsXYZ(v[3], v[4], v[5]));
                ClsXYZ p1 = new ClsXYZ(v[6], v[7], v[8]);
                Console.WriteLine("crossing " + pl.Cross(p1, new ClsXYZ(v[9], v[10], v[11])).toString3());
                Console.WriteLine("projection of p1 " + pl.Projection(p1).toString3());
            }
            else
            {
                ClsNurbsArc na = new ClsNurbsArc();
                ClsXYZ nz = new ClsXYZ(0, 0, 1);
                na.pC.Set(new ClsXYZ(v[0], v[1], 0));
                na.pS.Set(new ClsXYZ(v[2], v[3], 0));
                na.pE.Set(new ClsXYZ(v[4], v[5], 0));
                na.rr = na.pC.Distance3D(na.pS);
                na.ang = na.CalcAngle(nz);
                Console.WriteLine("angle " + (na.ang * 180 / Math.PI).ToString("0.###") + " deg");
                na.CreateCircleValue(nz);
                for (int i = 0; i < na.cPoints.Count; i++)
                    Console.WriteLine("control " + ((ClsXYZ)na.cPoints[i]).toString3() + " weight " + ((double)na.weights[i]).ToString("0.####"));
            }
        }

        /// <summary>
        /// L12 unfold the surface between two 3D outlines: "L12 UPPER LOWER sw" with UPPER and LOWER files of "x,y,z"
        /// lines (closed rings, same turning direction); sw 1 draws every fold line, 0 only those between faces that
        /// are not flat (ClsDevelop: SetUpper, SetLower, GetWeightCenter, Move, SetMinimumPoint, MakeMatrix, Search,
        /// Check, MakeDevelop).
        /// </summary>
        static void L12(string[] a)
        {
            ClsXYZList up = new ClsXYZList();
            up.Set(Read(a[0]));
            ClsXYZList low = new ClsXYZList();
            low.Set(Read(a[1]));
            ClsDevelop dev = new ClsDevelop();
            dev.SetUpper(up);
            dev.SetLower(low);
            dev.GetWeightCenter();
            dev.Move();
            dev.SetMinimumPoint();
            dev.MakeMatrix();
            Console.WriteLine("steps (1 upper, 0 lower): " + dev.Search() + " check " + dev.Check());
            ClsVectorFig fig = dev.MakeDevelop(int.Parse(a[2]));
            foreach (object o in (ClsVectorFig)fig[0])
                Console.WriteLine("outline " + GeoStr(o));
            foreach (object o in (ClsVectorFig)fig[1])
                Console.WriteLine("fold    " + GeoStr(o));
        }

        /// <summary>
        /// L13 arithmetic expressions: "L13 EXPR" prints each step of ClsMathFormula.Calc (one bracket level at a time)
        /// until the value stays; "L13 flat EXPR" works an expression without brackets at once (CalcNonKakko).
        /// </summary>
        static void L13(string[] a)
        {
            ClsMathFormula mf = new ClsMathFormula();
            if (a[0] == "flat")
            {
                Console.WriteLine(mf.CalcNonKakko(a[1]));
                return;
            }
            for (string s = a[0], t = mf.Calc(s); ; s = t, t = mf.Calc(s))
            {
                Console.WriteLine(t);
                if (t == s)
                    break;
            }
        }

        /// <summary>
        /// L14 3D display on a Direct3D device (the stand-in records each draw call): "L14 FIG..." with lines, arcs,
        /// circles, "tri x1 y1 z1 x2 y2 z2 x3 y3 z3" (ClsTriAngle3D) and "cube cx cy cz lx ly lz" (ClsCube) put in a
        /// ClsVectorFig (CreateBuffer, Render); "L14 nc FILE" an NC program (ClsVectorNcData.Load, CreateBuffer, Render).
        /// Prints each draw call with its vertices.
        /// </summary>
        static void L14(string[] a)
        {
            Microsoft.DirectX.Direct3D.Device dev = new Microsoft.DirectX.Direct3D.Device();
            if (a[0] == "nc")
            {
                ClsVectorNcData nc = new ClsVectorNcData();
                nc.Load(Read(a[1]));
                nc.CreateBuffer(dev);
                nc.Render(dev);
            }
            else
            {
                ClsVectorFig vf = GeoFigs(a, 0);
                vf.CreateBuffer(dev);
                vf.Render(dev);
            }
            foreach (Microsoft.DirectX.Direct3D.DrawRecord r in dev.Draws)
            {
                Console.Write(r.Type + " x" + r.PrimitiveCount + (r.Indexed ? " indexed " + string.Join(",", r.Indices) : "") + ":");
                foreach (Microsoft.DirectX.Direct3D.CustomVertex.PositionColored p in r.Vertices)
                    Console.Write(" (" + p.X.ToString("0.###") + "," + p.Y.ToString("0.###") + "," + p.Z.ToString("0.###") + ")");
                Console.WriteLine();
            }
        }

        /// <summary>Reads the figures from a[i] on (see GeoFig) into a ClsVectorFig.</summary>
        static ClsVectorFig GeoFigs(string[] a, int i)
        {
            ClsVectorFig vf = new ClsVectorFig();
            for (; i < a.Length; i += 1 + GeoCount(a[i]))
                vf.Add(GeoFig(a, i));
            return vf;
        }

        /// <summary>How many numbers follow a figure's name.</summary>
        static int GeoCount(string name)
        {
            return name == "line" ? 4 : name == "arc" ? 5 : name == "circle" ? 3 : name == "tri" ? 9 : name == "cube" ? 6 : 2;
        }

        /// <summary>
        /// Reads "point x y", "line x1 y1 x2 y2", "circle cx cy r", "arc cx cy r sa ea" (degrees),
        /// "tri x1 y1 z1 x2 y2 z2 x3 y3 z3" or "cube cx cy cz lx ly lz" from a[i].
        /// </summary>
        static object GeoFig(string[] a, int i)
        {
            double[] v = Array.ConvertAll(a.Skip(i + 1).Take(GeoCount(a[i])).ToArray(), double.Parse);
            if (a[i] == "point")
            {
                ClsPoint pt = new ClsPoint();
                pt.Set(new ClsXYZ(v[0], v[1], 0));
                return pt;
            }
            if (a[i] == "tri")
            {
                ClsTriAngle3D t = new ClsTriAngle3D();
                t.Set(new ClsXYZ(v[0], v[1], v[2]), new ClsXYZ(v[3], v[4], v[5]), new ClsXYZ(v[6], v[7], v[8]), 9);
                return t;
            }
            if (a[i] == "cube")
            {
                ClsCube c = new ClsCube();
                c.Set(new ClsXYZ(v[0], v[1], v[2]), v[3], v[4], v[5], 9);
                return c;
            }
            if (a[i] == "circle")
                return new ClsArc(new ClsXYZ(v[0], v[1], 0), v[2]);
            if (a[i] == "line")
                return new ClsLine(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0));
            return new ClsArc(new ClsXYZ(v[0], v[1], 0), v[2], v[3] * Math.PI / 180, v[4] * Math.PI / 180);
        }

        /// <summary>A line as "line (sp)-(ep)", an arc as "arc c=(cp) r=rr (sp)-(ep)".</summary>
        static string GeoStr(object o)
        {
            if (o is ClsLine)
                return "line " + ((ClsLine)o).Sp.toString3() + "-" + ((ClsLine)o).Ep.toString3();
            if (o is ClsArc)
                return "arc c=" + ((ClsArc)o).Cp.toString3() + " r=" + ((ClsArc)o).rr.ToString("0.###") + " " + ((ClsArc)o).Sp.toString3() + "-" + ((ClsArc)o).Ep.toString3();
            if (o is ClsPoint)
                return "point " + ((ClsPoint)o).Sp.toString3();
            return o == null ? "(none)" : o.ToString();
        }
    }
}
