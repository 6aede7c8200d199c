using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using ObvoZo.Cls2D;
using ObvoZo.Cls3D;
using ObvoZo.ClsDim;
using ObvoZo.ClsDXF;
using ObvoZo.ClsParasolid;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using ObvoZo.IGES;
using ObvoZo.Offset;
using ObvoZo.Plotter;
using TestShared;
using Xunit;

namespace ObvoZo.Tests
{
    /// <summary>
    /// Figure and file jobs L15-L25. The DXF reader and checker write Tmp.TXT, DxfError.TXT and
    /// DXF.CHK in the current folder, so each test runs in a temp folder of its own.
    /// </summary>
    public class FigureTests : TempFolder
    {
        public FigureTests() { Enter(); }

        static ClsXYZ P(double x, double y, double z = 0) { return new ClsXYZ(x, y, z); }

        /// <summary>The lines of a DXF file whose ENTITIES section holds the given code/value pairs.</summary>
        static ArrayList Dxf(params string[] pairs)
        {
            ArrayList l = new ArrayList { "  0", "SECTION", "  2", "ENTITIES" };
            l.AddRange(pairs);
            l.AddRange(new[] { "  0", "ENDSEC", "  0", "EOF" });
            return l;
        }

        static ClsVectorFig Read(ArrayList lines)
        {
            return new ClsDXF.ClsDXF().GetDxfData(0, 0, lines);
        }

        static ClsLine Line(double x1, double y1, double x2, double y2)
        {
            return new ClsLine(P(x1, y1), P(x2, y2));
        }

        static ClsArc Arc(double cx, double cy, double r, ClsXYZ sp, ClsXYZ ep)
        {
            ClsArc a = new ClsArc();
            a.Set(P(cx, cy), r, sp, ep);
            return a;
        }

        static void Same(ClsXYZ want, ClsXYZ got)
        {
            Assert.True(want.Distance3D(got) < 1e-6, "want " + want.toString() + " got " + got.toString());
        }

        [Fact]
        public void L15_DxfIsReadIntoFiguresWithLayersAndColours()
        {
            ArrayList lines = Dxf("  0", "LINE", "  8", "A", " 62", "1", " 10", "0", " 20", "0", " 30", "0", " 11", "10", " 21", "0", " 31", "0",
                "  0", "ARC", "  8", "B", " 62", "3", " 10", "5", " 20", "5", " 30", "0", " 40", "2", " 50", "0", " 51", "90",
                "  0", "POINT", "  8", "B", " 10", "1", " 20", "2", " 30", "0");
            ClsDXF.ClsDXF dxf = new ClsDXF.ClsDXF();
            dxf.GetArrayLayerAndColor(lines);
            ClsVectorFig vf = dxf.GetDxfData(0, 0, lines);

            Assert.Equal(new object[] { "A", "B" }, dxf.ClsDxfLayer.ToArray());
            Assert.Equal(new object[] { "1", "3" }, dxf.ClsDxfColor.ToArray());
            Assert.Equal(3, vf.Count);
            ClsLine ln = (ClsLine)vf[0];
            Same(P(10, 0), ln.Ep);
            Assert.Equal(6, ln.Em.FigColor);
            ClsArc arc = (ClsArc)vf[1];
            Assert.Equal(1, arc.Em.Layer);
            Same(P(7, 5), arc.Sp);
            Same(P(5, 7), arc.Ep);
            ClsPoint pt = (ClsPoint)vf[2];
            Same(P(1, 2), pt.Sp);
            Assert.Equal(1, pt.Em.Layer);
        }

        [Fact]
        public void L16_DxfCheckCutsASecondDecimalPointAndListsEntities()
        {
            ArrayList lines = Dxf("  0", "LINE", "  8", "A", " 10", "10.5.3", " 20", "0", " 11", "1", " 21", "1");
            ClsDXF.ClsDXF dxf = new ClsDXF.ClsDXF();

            ArrayList cor = dxf.ChkDxfData(lines);
            Assert.Equal(lines.Count, cor.Count);
            Assert.Equal("10", cor[8]);
            Assert.Equal("10.5", cor[9]);
            Assert.Equal(new[] { "10,10.5.3" }, ClsSystem.GetStringData("DxfError.TXT").Cast<string>().ToArray());
            Assert.Equal(new object[] { "LINE,5" }, dxf.GetFigDataList(cor).ToArray());
        }

        [Fact]
        public void L17_DxfSaveIsReadBackToTheSameFiguresOnDeclaredLayers()
        {
            ClsVectorFig vf = new ClsVectorFig();
            vf.Add(Line(0, 0, 10, 0));
            ClsArc arc = Arc(5, 5, 2, P(7, 5), P(5, 7));
            arc.Em.Layer = 1;
            vf.Add(arc);
            string fl = Path.Combine(dir, "out.dxf");
            vf.DxfSave(fl);

            ArrayList lines = ClsSystem.GetStringData(fl);
            ClsDXF.ClsDXF dxf = new ClsDXF.ClsDXF();
            dxf.GetArrayLayerAndColor(lines);
            ClsVectorFig back = dxf.GetDxfData(0, 0, lines);
            Assert.Equal(vf.Save().ToArray(), back.Save().ToArray());
            // The entities sit on the layers the file's LAYER table declares.
            Assert.Equal(new object[] { "_0-0__0", "_0-1__1" }, dxf.ClsDxfLayer.ToArray());
        }

        [Fact]
        public void L18_RotatedTextLoadsBackItsAngle()
        {
            ClsText t = new ClsText();
            t.Sp.Set(P(1, 2));
            t.str = "abc";
            t.Angle = 30.5;
            Assert.Equal(30.5, new ClsText().Load(t.Save()).Angle);

            // A comma in the text comes back full-width, and the fields after it keep their places.
            t.str = "a,b";
            Assert.Equal("a\uFF0Cb", new ClsText().Load(t.Save()).str);
            ClsText2 t2 = new ClsText2 { str = "a,b", Angle = 30.5, mh = 4, Sm = 2 };
            ClsText2 back2 = new ClsText2().Load(t2.Save());
            Assert.Equal(new object[] { "a\uFF0Cb", 30.5, 4.0, 2 }, new object[] { back2.str, back2.Angle, back2.mh, back2.Sm });
        }

        [Fact]
        public void L18_BinarySaveOfAGroupWithADeletedFigureLoadsBack()
        {
            ClsLine gone = Line(0, 0, 1, 0);
            gone.Em.Del = 1;
            ClsVectorFig vf = new ClsVectorFig { new ClsVectorFig { gone, Line(1, 0, 2, 0) }, Line(5, 5, 6, 6) };
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(vf.Count);
            vf.Save(0, bw);
            bw.Flush();
            ClsVectorFig back = new ClsVectorFig();
            int rc = -1;
            Assert.Empty(FormDriver.Answer(() =>
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(ms.ToArray())))
                    rc = back.Load(br.ReadInt32(), br);
            }));
            Assert.Equal(0, rc);
            Assert.Equal(2, back.Count);
            Assert.Single((ClsVectorFig)back[0]);
            Same(P(6, 6), ((ClsLine)back[1]).Ep);
        }

        [Fact]
        public void L18_TextAndBinaryFilesLoadBackWhatWasSaved()
        {
            ClsVectorFig vf = new ClsVectorFig();
            vf.Add(Line(0, 0, 10, 0));
            ClsText2 tx = new ClsText2();
            tx.Sp.Set(P(1, 1));
            tx.str = "R5";
            tx.Angle = 30;
            vf.Add(tx);
            ClsDimension dim = new ClsDimension(new ClsDimensionSet());
            dim.Set(P(0, 0), P(20, 0), P(10, -3), 0);
            vf.Add(dim);
            ClsTriAngle3D tri = new ClsTriAngle3D();
            tri.Set(P(0, 0), P(10, 0, 5), P(0, 10, 5), 3);
            vf.Add(tri);
            ClsVectorFig grp = new ClsVectorFig();
            grp.Add(Arc(20, 0, 3, P(23, 0), P(23, 0)));
            grp.Add(Line(20, 0, 30, 0));
            vf.Add(grp);

            string txt = Path.Combine(dir, "figs.txt");
            vf.SaveData(txt);
            ClsVectorFig fromText = new ClsVectorFig();
            fromText.Load(0, ClsSystem.GetStringData(txt));

            string bin = Path.Combine(dir, "figs.bin");
            using (BinaryWriter bw = new BinaryWriter(File.Create(bin)))
            {
                bw.Write(vf.Count);
                vf.Save(0, bw);
            }
            ClsVectorFig fromBin = new ClsVectorFig();
            int rc = -1;
            var seen = FormDriver.Answer(() =>
            {
                using (BinaryReader br = new BinaryReader(File.OpenRead(bin)))
                    rc = fromBin.Load(br.ReadInt32(), br);
            });
            Assert.Empty(seen);
            Assert.Equal(0, rc);

            Assert.Equal(vf.Save().ToArray(), fromText.Save().ToArray());
            Assert.Equal(vf.Save().ToArray(), fromBin.Save().ToArray());
            Assert.Equal("20.000", ((ClsDimension)fromText[2]).St);
            Assert.Equal(30, ((ClsText2)fromText[1]).Angle);
        }

        [Fact]
        public void L19_DrawPaintsTheFiguresAndThePaperFrame()
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsLine ln = Line(0, 0, 10, 0);
            ln.Em.FigColor = ClsColor.LColor_BLUE;
            vf.Add(ln);
            ClsSetData cp = new ClsSetData();
            cp.Dp.Set(300, 200, 0);
            using (Bitmap bmp = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                cp.CPaper.DrawPaperwaku(g, cp);
                vf.Draw(g, cp, new ClsLayer());
                // 1.6 pixels a unit: the line runs from x 300 to 316, the A4 frame's top edge is at y 32.
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(308, 200).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(320, 200).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(300, 32).ToArgb());
                // A negative colour in the ranged arc draw means the arc's own colour.
                ClsArc arc = new ClsArc(P(0, 0), 10, P(10, 0), P(0, 10));
                arc.Draw(g, cp, new ClsLayer(), -1, 1, new ClsCrossPoint { pa = arc.Sp, pb = arc.Ep });
            }
        }

        /// <summary>How many pixel rows the text covers when drawn at the given height and width.</summary>
        static int InkHeight(double height, double width, bool coloured)
        {
            ClsText2 t = new ClsText2();
            t.Set(P(0, 0), "HH", 2);
            t.Set(height, width);
            ClsSetData cp = new ClsSetData();
            cp.Dp.Set(100, 200, 0);
            using (Bitmap bmp = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                if (coloured) t.Draw(g, cp, new ClsLayer(), 2); else t.Draw(g, cp, new ClsLayer());
                return Enumerable.Range(0, 300).Count(y => Enumerable.Range(0, 400).Any(x => bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()));
            }
        }

        [Fact]
        public void L19_TextHeightScalesItUpAndWidthAcross()
        {
            Assert.True(InkHeight(24, 6, false) > InkHeight(6, 24, false));
            Assert.True(InkHeight(24, 6, true) > InkHeight(6, 24, true));
        }

        [Fact]
        public void L20_SquareIsMeasuredMovedAndOffset()
        {
            ClsVectorFig vf = new ClsVectorFig();
            vf.Add(Line(0, 0, 10, 0));
            vf.Add(Line(10, 0, 10, 10));
            vf.Add(Line(10, 10, 0, 10));
            vf.Add(Line(0, 10, 0, 0));
            vf.Add(Arc(10, 5, 2, P(12, 5), P(12, 5)));

            ClsMaxMin mm = vf.GetMaxMin();
            Same(P(12, 10), mm.Max);
            Same(P(0, 0), mm.Min);
            Assert.Equal(40 + 4 * Math.PI, vf.GetTotalLength(), 6);
            Assert.Equal(100, vf.GetArea(0.01, mm.Max, mm.Min), 0);
            ArrayList crs = vf.getVectorCrossPoint(4);
            Assert.Equal(2, crs.Count);
            Same(P(10, 7), (ClsXYZ)crs[0]);

            vf.Move(P(1, 2));
            Same(P(1, 2), ((ClsLine)vf[0]).Sp);
            Same(P(11, 7), ((ClsArc)vf[4]).Cp);
            ClsVectorFig off = vf.offSet(1, P(6, 7));
            Assert.Equal(3, ((ClsArc)off[0]).rr, 6);
            Same(P(1, 3), ((ClsLine)off[4]).Sp);
        }

        /// <summary>The four sides of a 0.1 box (metres) standing on z = 0, two triangles a side.</summary>
        static ClsVectorFig BoxMesh()
        {
            ClsVectorFig mesh = new ClsVectorFig();
            ArrayList lines = new ArrayList();
            double[][] c = { new[] { 0.0, 0.0 }, new[] { 0.1, 0.0 }, new[] { 0.1, 0.1 }, new[] { 0.0, 0.1 } };
            for (int i = 0; i < 4; i++)
            {
                double[] a = c[i], b = c[(i + 1) % 4];
                lines.Add(string.Format("TriAngle,9,({0},{1},0),({2},{3},0),({2},{3},0.1)", a[0], a[1], b[0], b[1]));
                lines.Add(string.Format("TriAngle,9,({0},{1},0),({2},{3},0.1),({0},{1},0.1)", a[0], a[1], b[0], b[1]));
            }
            return mesh.Load(lines);
        }

        [Fact]
        public void L21_TriangleChainSkipsATriangleWithAZeroLengthCut()
        {
            ClsTriAngle3D cut = new ClsTriAngle3D();
            cut.Set(P(0, 0, -5), P(10, 0, 5), P(0, 10, 5), 3);
            ClsTriAngle3D touch = new ClsTriAngle3D();
            touch.Set(P(0, 0, 0), P(10, 0, 10), P(0, 10, 10), 3);
            Assert.Single(new ClsVectorFig { cut, touch }.GetLineOfTriAngleList(0));
            Assert.Single(new ClsVectorFig { touch, cut }.GetLineOfTriAngleList(0));
            Assert.Single(new ClsVectorFig { touch }.SetTriAngleLine(5));
            // A face the slice misses keeps no cut line, and its copies keep none.
            ClsVectorFig sliced = new ClsVectorFig { touch };
            Assert.Empty(sliced.GetOffsetPointList(P(0, 0, 20), 1));
            ClsVectorFig copy = new ClsVectorFig();
            copy.Set(sliced);
            Assert.Null(((ClsTriAngle3D)copy[0]).Line);
            Assert.Null(touch.meterToMM().Line);
        }

        [Fact]
        public void L21_MeshCutAtAHeightIsOffsetInward()
        {
            ClsVectorFig mesh = BoxMesh();
            Assert.Equal(8, mesh.SetTriAngleLine(0.05).Count);

            ClsVectorFig off = mesh.GetOffsetList(P(0.05, 0.05, 0.05), 10);
            Assert.Equal(8, off.Count);
            foreach (ClsLine ln in off)
                foreach (ClsXYZ p in new[] { ln.Sp, ln.Ep })
                {
                    Assert.True(Math.Abs(p.x - 0.01) < 1e-9 || Math.Abs(p.x - 0.09) < 1e-9 || Math.Abs(p.y - 0.01) < 1e-9 || Math.Abs(p.y - 0.09) < 1e-9, p.toString());
                    Assert.InRange(p.x, 0.01 - 1e-9, 0.09 + 1e-9);
                    Assert.InRange(p.y, 0.01 - 1e-9, 0.09 + 1e-9);
                }
        }

        static ClsArc LiveArc(ClsVecFigElm cad)
        {
            return cad.vecFigElm.GetFigDataList().OfType<ClsArc>().FirstOrDefault(a => !a.Em.ChkDel());
        }

        [Fact]
        public void L22_TrimCornerUndoAndRedo()
        {
            ClsVecFigElm cad = new ClsVecFigElm();
            cad.vecFigElm.Load(0, new ArrayList { "1,0,0,0,2,(0,0,0),(20,0,0),0,0,0", "1,0,0,0,2,(20,0,0),(20,10,0),0,0,0",
                "1,0,0,0,2,(20,10,0),(0,10,0),0,0,0", "1,0,0,0,2,(0,10,0),(0,0,0),0,0,0", "1,0,0,0,2,(10,-5,0),(10,15,0),0,0,0" });
            ClsSetData cp = new ClsSetData();
            cp.ZoomScale = 10;
            ClsLayer lay = new ClsLayer();
            using (Bitmap bmp = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                cad.figTrim(g, cp, lay, P(10, 5), 1);
                ClsLine[] cut = cad.vecFigElm.GetFigDataList().OfType<ClsLine>().Where(l => !l.Em.ChkDel() && l.Sp.x == 10).ToArray();
                Assert.Equal(2, cut.Length);
                Assert.Equal(10, cut.Sum(l => l.Length()), 6);

                cad.figCornerR(g, cp, lay, 0, P(1, 1), 2, 1, true);
                Same(P(2, 2), LiveArc(cad).Cp);
                Assert.DoesNotContain(cad.vecFigElm.GetFigDataList().OfType<ClsLine>(), l => !l.Em.ChkDel() && (l.Sp.IsSame(P(0, 0)) || l.Ep.IsSame(P(0, 0))));

                cad.Undo();
                Assert.Null(LiveArc(cad));
                cad.Redo();
                Same(P(2, 2), LiveArc(cad).Cp);
            }
        }

        [Fact]
        public void L23_PlotOutGivesPenLineTypeAndScaledGeometry()
        {
            ClsVectorFig vf = new ClsVectorFig();
            vf.Add(Line(0, 0, 10, 0));
            ClsArc arc = Arc(5, 5, 2, P(7, 5), P(5, 7));
            arc.Em.LineType = 1;
            arc.Em.FigColor = 2;
            vf.Add(arc);
            ClsHpgl2 hp = new ClsHpgl2();
            hp.Scl = 40;
            hp.SetOrg(P(100, 100));
            for (int i = 0; i < hp.PenNo.Length; i++) hp.PenNo[i] = i + 1;

            Assert.Equal(new object[] { "SP01;\n", "LT;\n", "PA;PU100.000,100.000,PD500.000,100.000;\n",
                "SP03;\n", "LT02,0.050;\n", "PU;PA380.000,300.000;PD;\nAA300.000,300.000,90.000,5;\n" }, hp.PlotOut(vf).ToArray());
            Assert.Equal(new object[] { "DI1.000,0.000;\n", "\x0003\nSI0.200,0.500;ES0,0;\nCS0;CA6;SA;LBA", "B", "\x0003\n" },
                hp.HpLtprn("AB", 5, 5, 0, 0).ToArray());
        }

        [Fact]
        public void L24_ParasolidDataIsSplitIntoNodesWithTheirFields()
        {
            Parasolid ps = new Parasolid();
            ps.SetString(new ArrayList { "PART1", "**END_OF_HEADER**", "29 1 2 3 0 0 1.5 2.5 3", "83 2 0 0 1.25 2.5" });
            Assert.Equal(15, ps.DataListDivideSpace2().Count);
            Assert.Equal(new object[] { "29,POINT,1,2,3,0,0,1.5,2.5,3", "83,REAL_VALUES,2,0,0,1.25,2.5" }, ps.AnalizeB().ToArray());
        }

        [Fact]
        public void L25_IgesEntityNamesByTypeAndForm()
        {
            ClsIGES iges = new ClsIGES();
            Assert.Equal("Line", iges.ElmName(110, 0));
            Assert.Equal("Group", iges.ElmName(402, 7));
            Assert.Equal("Name", iges.ElmName(406, 15));
            Assert.Equal("INVALID ENTITY", iges.ElmName(406, 99));
        }

        [Fact]
        public void DxfPolylinesAndSolidBecomeTypedLinesAndArcs()
        {
            ClsVectorFig vf = Read(Dxf(
                "  0", "LWPOLYLINE", "  8", "C", " 90", "3", " 70", "1", " 10", "0", " 20", "0", " 10", "10", " 20", "0", " 42", "1", " 10", "10", " 20", "10",
                "  0", "POLYLINE", "  8", "D", " 66", "1", " 10", "0", " 20", "0", " 30", "0",
                "  0", "VERTEX", "  8", "D", " 10", "0", " 20", "0", "  0", "VERTEX", "  8", "D", " 10", "5", " 20", "0", "  0", "SEQEND", "  8", "D",
                "  0", "SOLID", "  8", "C", " 10", "0", " 20", "0", " 11", "1", " 21", "0", " 12", "0", " 22", "1", " 13", "1", " 23", "1"));

            Assert.Equal(5, vf.Count);
            ClsArc bulge = (ClsArc)vf[1];
            Same(P(10, 5), bulge.Cp);
            Assert.Equal(5, bulge.rr, 6);
            Same(P(10, 10), ((ClsLine)vf[2]).Sp);
            Same(P(0, 0), ((ClsLine)vf[2]).Ep);
            Assert.All(new[] { vf[0], vf[2], vf[3] }, o => Assert.Equal(ClsElmType.Fig_LINE, ((ClsLine)o).Em.FigType));
            // The SOLID's corners 1,2,4,3 make its outline: each edge is a side of the unit square.
            ClsVectorFig solid = (ClsVectorFig)vf[4];
            Assert.All(solid.Cast<ClsLine>(), l => Assert.Equal(1, l.Length(), 6));
        }

        [Fact]
        public void DxfPolylineClockwiseBulgeIsTheMinorArc()
        {
            ClsVectorFig vf = Read(Dxf(
                "  0", "POLYLINE", "  8", "D", " 66", "1", " 10", "0", " 20", "0", " 30", "0",
                "  0", "VERTEX", "  8", "D", " 10", "0", " 20", "0", " 42", "-0.414213562373095", "  0", "VERTEX", "  8", "D", " 10", "10", " 20", "0",
                "  0", "SEQEND", "  8", "D"));

            ClsArc arc = (ClsArc)vf[0];
            Same(P(5, -5), arc.Cp);
            Assert.Equal(Math.PI / 2, arc.getAngleDistance(), 6);
        }

        [Fact]
        public void DxfLwPolylineInsertedTwiceLandsAtEachInsert()
        {
            ClsDxfLwPolyLine lw = new ClsDxfLwPolyLine();
            lw.DxfSet(10, "0"); lw.DxfSet(20, "0"); lw.DxfSet(10, "1"); lw.DxfSet(20, "0");
            ClsDxfBlock blk = new ClsDxfBlock { Name = "B" };
            blk.dList.Add(lw);
            ClsDxfBlockList blocks = new ClsDxfBlockList { blk };
            ClsDxfInsert ins = new ClsDxfInsert { Name = "B", Sp = P(100, 0) };

            blocks.GetDxfList(ins);
            ClsLine second = (ClsLine)blocks.GetDxfList(ins).GetVectorFig()[0];
            Same(P(100, 0), second.Sp);
        }

        [Fact]
        public void DxfRightAlignedTextEndsAtItsAlignmentPoint()
        {
            ClsVectorFig vf = Read(Dxf("  0", "TEXT", "  8", "T", " 10", "0", " 20", "0", " 40", "2", " 41", "1", "  1", "ABC",
                " 72", "2", " 11", "10", " 21", "5", " 73", "0"));
            Same(P(4, 0), ((ClsText2)vf[0]).Sp);
        }

        [Fact]
        public void DxfTextsCircleAndDimensionBlock()
        {
            ArrayList lines = new ArrayList { "  0", "SECTION", "  2", "BLOCKS", "  0", "BLOCK", "  8", "0", "  2", "*D1", " 10", "0", " 20", "0",
                "  0", "LINE", "  8", "0", " 10", "0", " 20", "-2", " 11", "10", " 21", "-2", "  0", "ENDBLK", "  8", "0", "  0", "ENDSEC" };
            lines.AddRange(Dxf("  0", "DIMENSION", "  8", "0", "  2", "*D1", " 70", "0",
                "  0", "MTEXT", "  8", "T", " 10", "2", " 20", "3", " 40", "2.5", "  1", "{\\fArial|b0;\\H2.5;AB%%d}",
                "  0", "TEXT", "  8", "T", " 10", "1", " 20", "1", " 40", "2", " 50", "30", "  1", "R5%%p0.1",
                "  0", "CIRCLE", "  8", "0", " 10", "20", " 20", "0", " 40", "3"));
            ClsVectorFig vf = Read(lines);

            Assert.Equal(4, vf.Count);
            Same(P(10, -2), ((ClsLine)((ClsVectorFig)vf[0])[0]).Ep);
            Assert.Equal("AB°", ((ClsText2)vf[1]).str);
            Assert.Equal("R5±0.1", ((ClsText2)vf[2]).str);
            Assert.Equal(30, ((ClsText2)vf[2]).Angle);
            ClsArc circle = (ClsArc)vf[3];
            Same(P(23, 0), circle.Sp);
            Assert.True(circle.IsCircle());
        }

        [Fact]
        public void ChainOffsetFollowsTheSideOfItsStartFigure()
        {
            // A "D": bottom line, right half circle, top line drawn backwards, left line.
            ClsLine bottom = Line(0, 0, 10, 0);
            ClsArc half = Arc(10, 5, 5, P(10, 0), P(10, 10));
            ClsVectorFig d = new ClsVectorFig { bottom, half, Line(0, 10, 10, 10), Line(0, 10, 0, 0) };
            ClsOffset chain = new ClsOffset();
            chain.Set(d);
            Assert.Equal(4, chain.Count);

            ClsVectorFig inner = chain.GetOffset(P(5, 5), 1, bottom).Convert();
            Same(P(1, 1), ((ClsLine)inner[0]).Sp);
            Assert.Equal(4, ((ClsArc)inner[1]).rr, 6);
            Same(P(10, 1), ((ClsArc)inner[1]).Sp);
            Same(P(1, 9), ((ClsLine)inner[2]).Sp);

            ClsVectorFig outer = chain.GetOffset(P(20, 5), 1, half).Convert();
            Assert.Equal(6, ((ClsArc)outer[1]).rr, 6);
            Same(P(-1, -1), ((ClsLine)outer[0]).Sp);
            Same(P(-1, 11), ((ClsLine)outer[3]).Sp);

            Assert.Empty(new ClsOffset().GetOffset(P(0, 0), 1, null));
        }

        [Fact]
        public void BoundsOfEmptyListsAndGroups()
        {
            ClsVectorFig empty = new ClsVectorFig();
            Same(P(0, 0), empty.GetMaxMin().Max);
            Same(P(0, 0), empty.GetMaxMin().Min);
            Assert.Equal(0, empty.GetTotalLength());

            ClsVectorFig grouped = new ClsVectorFig { new ClsVectorFig { Line(5, 5, 6, 6) } };
            Same(P(6, 6), grouped.GetMaxMin().Max);
            Same(P(5, 5), grouped.GetMaxMin().Min);

            ClsDimension dim = new ClsDimension();
            dim.Set(P(0, 0), P(40, 0), P(20, -10), 0);
            Same(P(40, 0), new ClsVectorFig { dim }.GetMaxMin().Max);

            Assert.Empty(BoxMesh().GetOffsetList(P(0.05, 0.05, 0.5), 10));
        }

        [Fact]
        public void RemovingAFigureThatIsNotInTheListEnds()
        {
            ClsLine kept = Line(0, 0, 1, 0), gone = Line(1, 0, 2, 0), absent = Line(5, 5, 6, 6);
            ClsVectorFig vf = new ClsVectorFig { kept, gone };
            Assert.True(System.Threading.Tasks.Task.Run(() => vf.Remove(new ClsVectorFig { gone, absent })).Wait(5000));
            Assert.Equal(new object[] { kept }, vf.ToArray());
            Assert.True(System.Threading.Tasks.Task.Run(() => vf.Remove02(new ClsVectorFig { absent, kept })).Wait(5000));
            Assert.Empty(vf);
        }

        [Fact]
        public void GroupCopyWithSettingsColoursItsCube()
        {
            ClsCube cube = new ClsCube();
            cube.Set(P(0, 0, 0), 1, 1, 1, 9);
            ClsVectorFig copy = new ClsVectorFig();
            copy.Set(new ClsSetData { LineCol = 3 }, new ClsVectorFig { cube });
            Assert.Equal(3, ((ClsCube)Assert.Single(copy)).Col);
        }

        [Fact]
        public void BinaryLoadOfAShortFileStopsWithAMessage()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            new ClsVectorFig { Line(0, 0, 1, 0) }.Save(0, bw);
            bw.Flush();
            ClsVectorFig back = new ClsVectorFig();
            int rc = 0;
            var seen = FormDriver.Answer(() =>
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(ms.ToArray())))
                    rc = back.Load(2, br);
            });
            Assert.Equal(-1, rc);
            Assert.Single(back);
            Assert.StartsWith("Check", seen[0]);
        }
    }
}
