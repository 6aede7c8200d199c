using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsDim;
using ObvoZo.ClsDXF;
using ObvoZo.ClsParasolid;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using ObvoZo.IGES;
using ObvoZo.Plotter;

namespace ObvoZoExample
{
    static partial class Program
    {
        /// <summary>Reads a figure file in the library's text format (ClsVectorFig.Save records).</summary>
        static ClsVectorFig LoadFigs(string file)
        {
            ClsVectorFig vf = new ClsVectorFig();
            vf.Load(0, Read(file));
            return vf;
        }

        /// <summary>L15 read a DXF into figures: "L15 file.dxf" prints its layers, colours and figures.</summary>
        static void L15(string[] a)
        {
            ArrayList lines = Read(a[0]);
            ClsDXF dxf = new ClsDXF();
            dxf.GetArrayLayerAndColor(lines);
            ClsVectorFig vf = dxf.GetDxfData(0, 0, lines);
            Console.WriteLine("layers: " + string.Join(" ", dxf.ClsDxfLayer.ToArray()));
            Console.WriteLine("colours: " + string.Join(" ", dxf.ClsDxfColor.ToArray()));
            foreach (string s in vf.Save()) Console.WriteLine(s);
        }

        /// <summary>L16 check a DXF: "L16 file.dxf" shows DxfError.TXT (bad values) and DXF.CHK (entity positions).</summary>
        static void L16(string[] a)
        {
            ArrayList lines = Read(a[0]);
            ClsDXF dxf = new ClsDXF();
            ArrayList cor = dxf.ChkDxfData(lines);
            Console.WriteLine("corrected: " + cor.Count + " of " + lines.Count + " lines");
            dxf.GetFigDataList(cor);
        }

        /// <summary>L17 write figures as DXF: "L17 figs.txt out.dxf" (figs.txt in the library's text format).</summary>
        static void L17(string[] a)
        {
            LoadFigs(a[0]).DxfSave(a[1]);
            Console.WriteLine("written " + Path.GetFullPath(a[1]));
        }

        /// <summary>L18 save and load figures: "L18 figs.txt dir" saves text and binary files in dir and prints what each loads back.</summary>
        static void L18(string[] a)
        {
            ClsVectorFig vf = LoadFigs(a[0]);
            string txt = Path.Combine(a[1], "figs.txt");
            string bin = Path.Combine(a[1], "figs.bin");
            vf.SaveData(txt);
            using (BinaryWriter bw = new BinaryWriter(File.Create(bin)))
            {
                bw.Write(vf.Count);
                vf.Save(0, bw);
            }
            Console.WriteLine("text " + txt + ":");
            foreach (string s in LoadFigs(txt).Save()) Console.WriteLine(s);
            ClsVectorFig back = new ClsVectorFig();
            using (BinaryReader br = new BinaryReader(File.OpenRead(bin)))
                back.Load(br.ReadInt32(), br);
            Console.WriteLine("binary " + bin + ":");
            foreach (string s in back.Save()) Console.WriteLine(s);
        }

        /// <summary>L19 draw figures with GDI+: "L19 figs.txt out.png zoom" draws an A4 paper frame and the figures, origin at the centre.</summary>
        static void L19(string[] a)
        {
            ClsVectorFig vf = LoadFigs(a[0]);
            ClsSetData cp = new ClsSetData();
            cp.ZoomScale = double.Parse(a[2]);
            cp.Dp.Set(300, 200, 0);
            using (Bitmap bmp = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                cp.CPaper.DrawPaperwaku(g, cp);
                vf.Draw(g, cp, new ClsLayer());
                bmp.Save(a[1], ImageFormat.Png);
            }
            Console.WriteLine("paper " + cp.CPaper.getPaperSize() + ", drawn " + Path.GetFullPath(a[1]));
        }

        /// <summary>L20 measure and transform: "L20 figs.txt pit dx dy dist px py" prints bounds, length, area (strips of width pit),
        /// crossings of each figure with the others, then the figures moved by (dx,dy) and offset by dist toward (px,py).</summary>
        static void L20(string[] a)
        {
            double[] v = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
            ClsVectorFig vf = LoadFigs(a[0]);
            ClsMaxMin mm = vf.GetMaxMin();
            Console.WriteLine("max " + mm.Max.toString3() + " min " + mm.Min.toString3());
            Console.WriteLine("length " + vf.GetTotalLength().ToString("0.###"));
            Console.WriteLine("area " + vf.GetArea(v[0], mm.Max, mm.Min).ToString("0.###"));
            for (int i = 0; i < vf.Count; i++)
                foreach (ClsXYZ p in vf.getVectorCrossPoint(i)) Console.WriteLine("figure " + i + " crosses at " + p.toString3());
            vf.Move(new ClsXYZ(v[1], v[2], 0));
            Console.WriteLine("moved:");
            foreach (string s in vf.Save()) Console.WriteLine(s);
            Console.WriteLine("offset:");
            foreach (string s in vf.offSet(v[3], new ClsXYZ(v[4], v[5], 0)).Save()) Console.WriteLine(s);
        }

        /// <summary>L21 slice a triangle mesh and offset the cut: "L21 mesh.txt z px py r" (mesh in metres, TriAngle records)
        /// prints the cut lines at height z and the cut offset by r millimetres toward (px,py).</summary>
        static void L21(string[] a)
        {
            double[] v = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
            ClsVectorFig mesh = new ClsVectorFig().Load(Read(a[0]));
            Console.WriteLine("cut:");
            foreach (string s in mesh.SetTriAngleLine(v[0]).Save()) Console.WriteLine(s);
            Console.WriteLine("offset:");
            foreach (string s in mesh.GetOffsetList(new ClsXYZ(v[1], v[2], v[0]), v[3]).Save()) Console.WriteLine(s);
        }

        /// <summary>L22 CAD edits of a drawing: "L22 drawing.txt OP ..." runs the edits in order and prints the drawing after each
        /// (pick tolerance 0.4): "trim x y" cuts the span of the line or arc at (x,y) between its crossings (figTrim);
        /// "cornerR x y r" / "cornerC x y d" rounds / chamfers the corner near (x,y) (figCornerR/C); "offset x y px py d n"
        /// offsets the chain holding the figure at (x,y) n times by d toward (px,py) (figOff2); "dim x1 y1 x2 y2 mx my"
        /// a length dimension placed through (mx,my) (figDim); "hatch x1 y1 x2 y2 deg pitch" hatches the figures inside the
        /// box (figHatch); "tangent x1 y1 x2 y2 x y" the tangent line at (x,y) of the two circles picked at (x1,y1) and (x2,y2)
        /// (figTangentLine); "undo", "redo" (Undo/Redo).</summary>
        static void L22(string[] a)
        {
            ClsVecFigElm e = new ClsVecFigElm();
            e.vecFigElm.Load(0, Read(a[0]));
            ClsSetData cp = new ClsSetData();
            cp.ZoomScale = 10;
            ClsLayer lay = new ClsLayer();
            using (Bitmap bmp = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int i = 1; i < a.Length; )
                {
                    string op = a[i++];
                    Func<ClsXYZ> p = () => { i += 2; return new ClsXYZ(double.Parse(a[i - 2]), double.Parse(a[i - 1]), 0); };
                    Func<double> d = () => double.Parse(a[i++]);
                    if (op == "trim") e.figTrim(g, cp, lay, p(), 1);
                    else if (op == "cornerR") e.figCornerR(g, cp, lay, 0, p(), d(), 1, true);
                    else if (op == "cornerC") e.figCornerC(g, cp, lay, p(), d(), 1, true);
                    else if (op == "offset")
                    {
                        e.figOff2(g, cp, lay, 0, null, p(), 0, 0, 1);
                        e.figOff2(g, cp, lay, 3, null, p(), d(), (int)d(), 1);
                    }
                    else if (op == "dim") e.figDim(g, new ClsDimensionSet(), cp, new ClsHitMode(), lay, p(), p(), p(), 0, 1);
                    else if (op == "hatch") e.figHatch(0, g, cp, lay, p(), p(), d() * Math.PI / 180, d(), 0, 0, 1);
                    else if (op == "tangent")
                    {
                        e.figTangentLine(g, cp, lay, p(), 0, 1);
                        e.figTangentLine(g, cp, lay, p(), 2, 1);
                        ClsXYZ at = p();
                        e.figTangentLine(g, cp, lay, at, 4, 0);
                        e.figTangentLine(g, cp, lay, at, 4, 1);
                    }
                    else if (op == "undo") e.Undo();
                    else if (op == "redo") e.Redo();
                    Console.WriteLine("after " + op + ":");
                    foreach (string s in e.vecFigElm.Save()) Console.WriteLine("  " + s);
                }
            }
        }

        /// <summary>L23 HP-GL/2 output: "L23 figs.txt scale ox oy" prints the plotter commands of the figures scaled and moved
        /// to (ox,oy) (ClsHpgl2.PlotOut; colour n is plotted with pen n+1).</summary>
        static void L23(string[] a)
        {
            double[] v = Array.ConvertAll(a.Skip(1).ToArray(), double.Parse);
            ClsHpgl2 hp = new ClsHpgl2();
            hp.Scl = v[0];
            hp.SetOrg(new ClsXYZ(v[1], v[2], 0));
            for (int i = 0; i < hp.PenNo.Length; i++) hp.PenNo[i] = i + 1;
            foreach (string s in hp.PlotOut(LoadFigs(a[0]))) Console.Write(s);
        }

        /// <summary>L24 Parasolid text: "L24 file.x_t" splits the data after the END_OF_HEADER line into tokens
        /// (SetString, DataListDivideSpace2) and prints each node with its fields (AnalizeB).</summary>
        static void L24(string[] a)
        {
            Parasolid ps = new Parasolid();
            ps.SetString(Read(a[0]));
            Console.WriteLine("tokens: " + string.Join(" ", ps.DataListDivideSpace2().ToArray()));
            foreach (string s in ps.AnalizeB()) Console.WriteLine(s);
        }

        /// <summary>L25 IGES entity names: "L25 type form [type form ...]" prints the name of each entity type and form
        /// (ClsIGES.ElmName).</summary>
        static void L25(string[] a)
        {
            ClsIGES iges = new ClsIGES();
            for (int i = 0; i + 1 < a.Length; i += 2)
                Console.WriteLine(a[i] + "," + a[i + 1] + ": " + iges.ElmName(int.Parse(a[i]), int.Parse(a[i + 1])));
        }
    }
}
