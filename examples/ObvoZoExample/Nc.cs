using System;
using System.Drawing;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using ObvoZo.NC;

namespace ObvoZoExample
{
    static partial class Program
    {
        static ClsXYZ Pt(string s)
        {
            string[] v = s.Split(',');
            return new ClsXYZ(double.Parse(v[0]), double.Parse(v[1]), 0);
        }

        /// <summary>Adds the closed polygon through the points a[from] ... a[to - 1] to the drawing, on the layer.</summary>
        static ClsVecFigElm Polygon(ClsVecFigElm cad, int layer, string[] a, int from, int to)
        {
            for (int i = from; i < to; i++)
            {
                ClsLine l = new ClsLine(Pt(a[i]), Pt(a[i + 1 < to ? i + 1 : from]));
                l.Em.Layer = layer;
                cad.vecFigElm.Add(l);
            }
            return cad;
        }

        /// <summary>The CAD commands draw their preview as they work; this gives them a small bitmap.</summary>
        static void OnScreen(Action<Graphics> draw)
        {
            using (Bitmap bmp = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bmp))
                draw(g);
        }

        /// <summary>The NC jobs' settings, in the program folder (see L26); the NC file of an earlier run is removed.</summary>
        static ClsNcEnv NcEnv()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            ClsNcEnv env = new ClsNcEnv();
            System.IO.File.Delete(env.NcFlnm());
            return env;
        }

        /// <summary>Says where the NC file went, or stops where the library made none (it has said why, or made nothing).</summary>
        static void Written(string file)
        {
            if (!System.IO.File.Exists(file)) Stop("no NC file made");
            Console.WriteLine("written " + System.IO.Path.GetFullPath(file));
        }

        /// <summary>L26 wire-EDM contour NC: "L26 sx,sy px,py x1,y1 x2,y2 ..." cuts the closed contour
        /// through the vertices from the start hole sx,sy, entering on the figure under px,py. The NC jobs
        /// L26-L29 run in the program's folder, which holds the header/footer template WIRE(SEIBU).PAI
        /// the default settings name, and write their TMP files and O2000.NC there.</summary>
        static void L26(string[] a)
        {
            ClsVecFigElm cad = Polygon(new ClsVecFigElm(), 0, a, 2, a.Length);
            ClsNcEnv env = NcEnv();
            OnScreen(g => cad.figNcdt(g, 0, new ClsSetData(), new ClsLayer(), env, Pt(a[0]), Pt(a[1]), Pt(a[1]), ClsNcType.NC_2D, 0));
            Written(env.NcFlnm());
        }

        /// <summary>L27 multi-pass repeat cutting: "L27 cf passes tab sx,sy px,py x1,y1 x2,y2 ..." (cf 64
        /// normal, 68 symmetry, 72 fixed, 74 fixed with return, 76 fixed symmetry) cuts the closed contour
        /// the given number of passes, leaving a tab of the given length that the last part cuts off.</summary>
        static void L27(string[] a)
        {
            ClsVecFigElm cad = Polygon(new ClsVecFigElm(), 0, a, 5, a.Length);
            ClsNcEnv env = NcEnv();
            env.NcDef.CutNo = int.Parse(a[1]);
            env.NcDef.Nokosi = double.Parse(a[2]);
            OnScreen(g => cad.figNcdt2(g, new ClsSetData(), new ClsLayer(), env, Pt(a[3]), Pt(a[4]), Pt(a[4]), int.Parse(a[0]), 0));
            Written(env.NcFlnm());
        }

        /// <summary>L28 wire taper NC: "L28 sx,sy pa.x,pa.y pb.x,pb.y x1,y1 ... / u1,v1 ..." cuts the lower
        /// contour (layer 1, entered under pa) with the upper contour (layer 2, entered under pb).</summary>
        static void L28(string[] a)
        {
            int up = Array.IndexOf(a, "/");
            ClsVecFigElm cad = Polygon(Polygon(new ClsVecFigElm(), 1, a, 3, up), 2, a, up + 1, a.Length);
            ClsNcEnv env = NcEnv();
            env.WTaper.bLayer = 1;
            env.WTaper.aLayer = 2;
            OnScreen(g => cad.figNcdtTp(g, new ClsSetData(), new ClsLayer(), env, Pt(a[0]), Pt(a[1]), Pt(a[2]), ClsNcType.NC_2DTaper));
            Written(env.NcFlnm());
        }

        /// <summary>L29 Z-stepped NC: "L29 3D|3DZ startZ cutZ x1,y1,z1 x2,y2,z2 ..." writes the path through the
        /// points, starting and ending at startZ (NcMake3D cuts every move at cutZ, NcMake3DZ keeps each
        /// point's own z).</summary>
        static void L29(string[] a)
        {
            ClsVectorFig path = new ClsVectorFig();
            for (int i = 4; i < a.Length; i++)
                path.Add(new ClsLine(Pt3(a[i - 1]), Pt3(a[i])));
            ClsNcEnv env = NcEnv();
            env.StartZ = double.Parse(a[1]);
            env.CutZ = double.Parse(a[2]);
            ClsNcMake make = new ClsNcMake();
            ObvoZo.ClsSystem.PutStringData("Tmp3D.Tmp", make.NcData.NcTmpOut3D(path));
            if (a[0] == "3D")
                make.NcMake3D(1, 0, "Tmp3D.Tmp", env, new ClsXYZ());
            else
                make.NcMake3DZ(1, 0, "Tmp3D.Tmp", env, new ClsXYZ());
            Written(env.NcFlnm());
        }

        static ClsXYZ Pt3(string s)
        {
            string[] v = s.Split(',');
            return new ClsXYZ(double.Parse(v[0]), double.Parse(v[1]), double.Parse(v[2]));
        }

        /// <summary>L30 NC settings: "L30 absinc offset passes tab gcodemodal lowerlayer,upperlayer" saves
        /// NcData.INI in the current folder and prints what loads back from it.</summary>
        static void L30(string[] a)
        {
            ClsNcEnv env = new ClsNcEnv();
            env.NcDef.AbsInc = byte.Parse(a[0]);
            env.NcDef.Offset = int.Parse(a[1]);
            env.NcDef.CutNo = int.Parse(a[2]);
            env.NcDef.Nokosi = double.Parse(a[3]);
            env.SwGcodeModal = int.Parse(a[4]);
            env.WTaper.bLayer = int.Parse(a[5].Split(',')[0]);
            env.WTaper.aLayer = int.Parse(a[5].Split(',')[1]);
            env.Save("");
            ClsNcEnv back = new ClsNcEnv();
            back.Load("");
            Console.WriteLine("saved " + System.IO.Path.GetFullPath(ClsNcEnv.strNcIni) + ", loaded back:");
            Console.WriteLine("NcDef " + back.NcDef.toString());
            Console.WriteLine("WireTaper " + string.Join(",", (string[])back.WTaper.toString().ToArray(typeof(string))));
            Console.WriteLine("NcTaperCode " + back.NcTaperCode + " SwNcKeta " + back.SwNcKeta + " SwGcodeModal " + back.SwGcodeModal);
            Console.WriteLine("HFP file " + back.HfpFlnm() + ", NC file " + back.NcFlnm());
        }

        /// <summary>L31 read and edit an NC program: "L31 file.NC abs|inc|move [dx,dy,dz]" prints the
        /// program converted to absolute (G90), to incremental (G91) or moved by dx,dy,dz, and its lengths.</summary>
        static void L31(string[] a)
        {
            ClsVectorNcData nc = new ClsVectorNcData();
            nc.Load(Read(a[0]));
            ClsVectorNcData len = nc.LoadState(nc);
            Console.WriteLine("length all " + len.LenAll * 1000 + " cut " + len.LenCut * 1000);
            ClsVectorNcData chg = a[1] == "abs" ? nc.ChgIncAbs(3) : a[1] == "inc" ? nc.ChgAbsInc(3) : nc.ChgMove(3, 0, Pt3(a[2]));
            foreach (string line in chg.Save())
                Console.WriteLine(line);
        }

        /// <summary>L32 hole-position NC: "L32 cx,cy,r[,layer,colour] ..." lists a G00 move to each circle
        /// centre, grouped by layer, colour and radius, each group with its subprogram call.</summary>
        static void L32(string[] a)
        {
            ClsVectorFig fig = new ClsVectorFig();
            foreach (string s in a)
            {
                string[] v = s.Split(',');
                ClsArc c = new ClsArc(new ClsXYZ(double.Parse(v[0]), double.Parse(v[1]), 0), double.Parse(v[2]));
                if (v.Length > 3) c.Em.Layer = int.Parse(v[3]);
                if (v.Length > 4) c.Em.FigColor = int.Parse(v[4]);
                fig.Add(c);
            }
            ObvoZo.NCANA.ClsNcAnaOut ana = new ObvoZo.NCANA.ClsNcAnaOut();
            ana.Set(fig);
            ana.DataCheck();
            foreach (string line in ana.GetPosList())
                Console.WriteLine(line);
        }

        /// <summary>L33 pocket tool paths: "L33 contour.Tmp pitch count offset" offsets the closed contour of a
        /// TMP file (as L26 writes it) inward count times by pitch (offset 1 left, -1 right) and writes
        /// the paths to POCKET.TMP.</summary>
        static void L33(string[] a)
        {
            ObvoZo.Pocket.ClsPocket contour = new ObvoZo.Pocket.ClsPocket();
            contour.SetData(Read(a[0]));
            ObvoZo.Pocket.ClsPocketList paths = new ObvoZo.Pocket.ClsPocketList();
            paths = paths.MakePocList(contour, double.Parse(a[1]), int.Parse(a[2]), int.Parse(a[3]));
            paths.MakeTmpFiles("POCKET.TMP", new ClsXYZ(), paths.Count > 0 ? ((ObvoZo.Pocket.ClsPocket)paths[0]).GetStartPoint() : new ClsXYZ());
            Console.WriteLine(paths.Count + " paths written to " + System.IO.Path.GetFullPath("POCKET.TMP"));
            foreach (string line in Read("POCKET.TMP"))
                Console.WriteLine(line);
        }

        /// <summary>L34 cam profile: "L34 curve step offset ang,rad ..." divides the profile every step degrees
        /// along the cam curve (ClsCamCurve type 0-10), prints the points (angle, radius, x, y, z), the points
        /// of the follower offset by offset, and how many lines and arcs draw the profile.</summary>
        static void L34(string[] a)
        {
            ObvoZo.CAM.ClsCAM cam = new ObvoZo.CAM.ClsCAM();
            for (int i = 3; i < a.Length; i++)
            {
                ObvoZo.CAM.ClsCamData d = new ObvoZo.CAM.ClsCamData();
                d.Set(double.Parse(a[i].Split(',')[0]), double.Parse(a[i].Split(',')[1]));
                cam.Add(d);
            }
            Console.WriteLine("curve " + new ObvoZo.CAM.ClsCamCurve().CamName[int.Parse(a[0])]);
            ObvoZo.CAM.ClsCAM div = cam.GetDivideData(new ClsXYZ(), double.Parse(a[1]), int.Parse(a[0]));
            foreach (ObvoZo.CAM.ClsCamData d in div)
                Console.WriteLine(d.toString());
            Console.WriteLine("offset " + a[2]);
            foreach (ObvoZo.CAM.ClsCamData d in div.GetOffsetData(new ClsXYZ(), double.Parse(a[2])))
                Console.WriteLine(d.toString());
            Console.WriteLine(div.DisplayLine().Count + " lines, " + div.GetArcPartsData().Count + " arcs");
        }

        /// <summary>Draws the figures black on white into a PNG of the given width, fitted to their extent.</summary>
        static void Png(ClsVectorFig fig, string file, int width)
        {
            ClsMaxMin mm = fig.GetMaxMin();
            ClsSetData csd = new ClsSetData();
            csd.ViewScale = 1;
            csd.ZoomScale = (width - 20) / Math.Max(mm.Max.x - mm.Min.x, mm.Max.y - mm.Min.y);
            csd.Zp = new ClsXYZ(mm.Min.x, mm.Max.y, 0);
            csd.Dp = new ClsXYZ(10, 10, 0);
            using (Bitmap bmp = new Bitmap(width, (int)((mm.Max.y - mm.Min.y) * csd.ZoomScale) + 20))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                fig.Draw(g, csd, new ClsLayer());
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            Console.WriteLine("drawn " + System.IO.Path.GetFullPath(file));
        }

        /// <summary>L35 cutter drawing and tool tables: "L35 cutter.txt drawing.png [tools.txt] [atc.txt]" loads the
        /// cutter data (lines "外径,130" ... as ClsJalmevelData.Save writes them), checks it, draws its views,
        /// and reads and prints back the tool table (加工工具設定) and the ATC table (ＡＴＣ設定).</summary>
        static void L35(string[] a)
        {
            ObvoZo.JALMEVEL.ClsJalmevelData cutter = new ObvoZo.JALMEVEL.ClsJalmevelData();
            cutter.Init();
            cutter.Load(Read(a[0]));
            ObvoZo.JALMEVEL.ClsLeadType lead = new ObvoZo.JALMEVEL.ClsLeadType();
            int err = lead.ChkError(cutter.rod, cutter.rid, cutter.led, cutter.skt, cutter.ltp);
            Console.WriteLine("check " + err + " " + lead.ErrMessage(err));
            if (err == 1) Stop("no drawing");
            if (err > 1) cutter.rid = cutter.rod;   // as the message says
            Png(cutter.Draw(1), a[1], 1200);
            if (a.Length > 2)
            {
                ObvoZo.JALMEVEL.ClsSetToolList tools = new ObvoZo.JALMEVEL.ClsSetToolList();
                tools.Set(Read(a[2]));
                foreach (string line in tools.Save())
                    Console.WriteLine(line);
            }
            if (a.Length > 3)
            {
                ObvoZo.JALMEVEL.ClsATCList atc = new ObvoZo.JALMEVEL.ClsATCList();
                atc.Set(Read(a[3]));
                foreach (string line in atc.Save())
                    Console.WriteLine(line);
            }
        }

        /// <summary>L36 RS-232C settings: "L36 port bps bit parity stopbit term xonoff code" (list indexes) saves
        /// them to RS232C.INI in the current folder and prints the values read back from it.</summary>
        static void L36(string[] a)
        {
            ObvoZo.Rs232C.ClsRs232c rs = new ObvoZo.Rs232C.ClsRs232c();
            rs.Init();
            rs.Set(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7]);
            rs.Save("RS232C.INI");
            ObvoZo.Rs232C.ClsRs232c back = new ObvoZo.Rs232C.ClsRs232c();
            back.Init();
            back.Load("RS232C.INI");
            Console.WriteLine("saved " + System.IO.Path.GetFullPath("RS232C.INI") + ": " + back.toString());
            Console.WriteLine("port " + back.GetPort() + ", " + back.GetBps() + " bps, " + back.GetBit() + " bits, parity "
                + back.GetParity() + ", stop bits " + back.GetStopBit() + ", terminator "
                + back.GetTerm().Replace("\r", "CR").Replace("\n", "LF") + ", flow " + back.GetXonOff() + ", code " + back.GetCord());
        }

        /// <summary>L37 store-display layout: "L37 stand.txt drawing.png" reads a display stand in its text form
        /// (TanaDai line, shelf count, TANA lines), prints it as saved again, saves and reloads it in the
        /// binary form (STAND.BIN) and draws it.</summary>
        static void L37(string[] a)
        {
            ObvoZo.Chinretsu.ClsChinretsu stand = new ObvoZo.Chinretsu.ClsChinretsu();
            stand.Init();
            if (stand.LoadStr(Read(a[0])) == null) Stop(a[0] + " is not a display stand (first line not TanaDai)");
            foreach (string line in stand.SaveStr())
                Console.WriteLine(line);
            using (System.IO.BinaryWriter w = new System.IO.BinaryWriter(System.IO.File.Create("STAND.BIN")))
                stand.Save(w);
            ObvoZo.Chinretsu.ClsChinretsu back = new ObvoZo.Chinretsu.ClsChinretsu();
            back.Init();
            using (System.IO.BinaryReader r = new System.IO.BinaryReader(System.IO.File.OpenRead("STAND.BIN")))
                back.Load(1, r);
            Console.WriteLine("binary " + System.IO.Path.GetFullPath("STAND.BIN") + " read back:");
            foreach (string line in back.SaveStr())
                Console.WriteLine(line);
            ClsVectorFig fig = new ClsVectorFig();
            fig.Add(back);
            Png(fig, a[1], 600);
        }

        /// <summary>L38 schematic symbols: "L38 drawing.png colour width x,y,r,A,B ... x1,y1,x2,y2 ..." sets a node
        /// (circle with labels A and B) for each five-value item and a branch for each four-value item,
        /// in the given colour and line width, and draws them.</summary>
        static void L38(string[] a)
        {
            ClsSetData design = new ClsSetData();
            design.LineCol = int.Parse(a[1]);
            design.LineWidth = int.Parse(a[2]);
            ClsVectorFig fig = new ClsVectorFig();
            for (int i = 3; i < a.Length; i++)
            {
                string[] v = a[i].Split(',');
                if (v.Length == 5)
                {
                    ObvoZo.ClsElectric.ClsNode node = new ObvoZo.ClsElectric.ClsNode();
                    node.Set(new ClsXYZ(double.Parse(v[0]), double.Parse(v[1]), 0), double.Parse(v[2]), v[3], v[4]);
                    node.Set(design);
                    fig.Add(node);
                }
                else
                {
                    ObvoZo.ClsElectric.ClsBranch branch = new ObvoZo.ClsElectric.ClsBranch();
                    branch.Set(new ClsXYZ(double.Parse(v[0]), double.Parse(v[1]), 0), new ClsXYZ(double.Parse(v[2]), double.Parse(v[3]), 0));
                    branch.Set(design);
                    fig.Add(branch);
                }
            }
            Png(fig, a[0], 600);
        }
    }
}
