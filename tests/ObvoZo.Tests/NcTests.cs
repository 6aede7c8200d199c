/*
 * Runs the NC output routines end to end: each test builds a drawing, drives one routine against a
 * throwaway bitmap's Graphics, and reads the written O2000.NC back to compare it line by line or
 * by summed moves. Other tests cover temp-file taper data, 3D Z paths, settings round trips,
 * absolute/incremental conversion of loaded programs and grouping of hole centres into subprogram
 * calls. Every test depends on the current folder set up by the constructor.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using ObvoZo.NC;
using TestShared;
using Xunit;

namespace ObvoZo.Tests
{
    /// <summary>
    /// NC and CAM jobs L26-L38. The NC code writes its TMP and NC files in the current folder and
    /// reads the header/footer template from there, so each test runs in a temp folder holding the
    /// shipped template.
    /// </summary>
    public class NcTests : TempFolder
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts in a fresh folder.
        /// </summary>
        public NcTests() { Enter("WIRE(SEIBU).PAI"); }

        static ClsXYZ P(double x, double y, double z = 0) { return new ClsXYZ(x, y, z); }

        /// <summary>A drawing holding the closed polygon through the points (x, y pairs), on the layer.</summary>
        static ClsVecFigElm Polygon(ClsVecFigElm cad, int layer, params double[] xy)
        {
            // Reads the values in (x,y) pairs. j wraps to 0 on the last pair, closing the polygon:
            // for the 8-value rectangle, i = 6 gives the edge from (0,10) back to (0,0).
            for (int i = 0; i < xy.Length; i += 2)
            {
                int j = (i + 2) % xy.Length;
                ClsLine l = new ClsLine(P(xy[i], xy[i + 1]), P(xy[j], xy[j + 1]));
                l.Em.Layer = layer;
                cad.vecFigElm.Add(l);
            }
            return cad;
        }

        /// <summary>
        /// A 20×10 rectangle on layer 0, running counterclockwise from the origin.
        /// </summary>
        static ClsVecFigElm Rect() { return Polygon(new ClsVecFigElm(), 0, 0, 0, 20, 0, 20, 10, 0, 10); }

        static void OnScreen(Action<Graphics> draw)
        {
            // The bitmap only supplies a Graphics to draw on; nothing reads it afterwards.
            using (Bitmap bmp = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bmp))
                draw(g);
        }

        static string[] Nc() { return File.ReadAllLines("O2000.NC"); }

        [Fact]
        public void L26_ContourCutRunsRoundFromTheStartHoleAndBack()
        {
            OnScreen(g => Rect().figNcdt(g, 0, new ClsSetData(), new ClsLayer(), new ClsNcEnv(), P(-5, 5), P(0, 3), P(0, 3), 11, 0));
            // From the hole at (−5,5), X5 reaches (0,5) on the left edge. The moves Y−5, X20, Y10,
            // X−20 and Y−5 go round the rectangle back to (0,5), and X−5 returns to the hole, so X
            // and Y each sum to 0.
            Assert.Equal(new[] { "%", "(O2000)", "G92X-5.Y5.", "G91", "G01G40X5.", "G01Y-5.", "X20.", "Y10.", "X-20.", "Y-5.", "G40G01X-5.", "%" }, Nc());
        }

        [Fact]
        public void L27_SecondPassRunsBackAndTheTabIsCutLast()
        {
            ClsNcEnv env = new ClsNcEnv();
            env.NcDef.CutNo = 2;
            env.NcDef.Nokosi = 2;
            OnScreen(g => Rect().figNcdt2(g, new ClsSetData(), new ClsLayer(), env, P(-5, 5), P(0, 3), P(0, 3), ClsNcType.NC_CtRpt11, 0));
            // The first pass stops at Y−3 instead of Y−5, leaving Nokosi 2 uncut. The second pass
            // runs the rectangle the other way, and the 2-unit tab is cut last before G00 returns
            // to the hole.
            Assert.Equal(new[] { "%", "(O2000)", "G92X-5.Y5.", "G91", "G01G40X5.", "G01Y-5.", "X20.", "Y10.", "X-20.", "Y-3.", "G40",
                "G01G41", "G01Y3.", "X20.", "Y-10.", "X-20.", "Y5.", "G40G01X-5.",
                "G01G41X5.", "G01Y2.", "G40G01", "G00X-5.Y-2.", "%" }, Nc());
        }

        /// <summary>Where the incremental moves after the G92 line end, relative to it.</summary>
        static double[] End(string[] nc)
        {
            // Sums every X and Y value after the G92 line, which holds absolute values. Any
            // program that ends back at the start hole gives (0,0).
            double[] end = new double[2];
            foreach (string line in nc.Where(l => !l.StartsWith("G92")))
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, "([XY])(-?[0-9.]+)"))
                    end[m.Groups[1].Value == "X" ? 0 : 1] += double.Parse(m.Groups[2].Value);
            return end;
        }

        [Theory]
        [InlineData(ClsNcType.NC_CtRpt11)]
        [InlineData(ClsNcType.NC_CtRpt12)]
        [InlineData(ClsNcType.NC_CtRpt21)]
        [InlineData(ClsNcType.NC_CtRpt22)]
        [InlineData(ClsNcType.NC_CtRpt24)]
        public void L27_EveryRepeatTypeEndsBackAtTheStartHole(int cf)
        {
            ClsNcEnv env = new ClsNcEnv();
            env.NcDef.CutNo = 2;
            env.NcDef.Nokosi = 2;
            OnScreen(g => Rect().figNcdt2(g, new ClsSetData(), new ClsLayer(), env, P(-5, 5), P(0, 3), P(0, 3), cf, 0));
            // Every repeat type must net zero movement.
            Assert.Equal(new double[] { 0, 0 }, End(Nc()));
        }

        [Theory]
        [InlineData(1, 19, 9, 1, "G01Y5.U1.V-1.", "X20.U-1.V-1.")]
        [InlineData(-1, 21, 11, -1, "G01Y5.U-1.V1.", "X20.U1.V1.")]
        public void L28_TaperMovesCarryTheUpperContourLessTheLower(double x0, double x1, double y1, double y0, string first, string second)
        {
            // Layer 1 is the 20×10 lower contour. Layer 2 is the upper contour, inset by 1 in the
            // first row and outset by 1 in the second, so the U and V values flip sign between
            // rows. The final return cancels them to U0V0.
            ClsVecFigElm cad = Polygon(Polygon(new ClsVecFigElm(), 1, 0, 0, 20, 0, 20, 10, 0, 10), 2, x0, y0, x1, y0, x1, y1, x0, y1);
            ClsNcEnv env = new ClsNcEnv();
            env.WTaper.bLayer = 1;
            env.WTaper.aLayer = 2;
            OnScreen(g => cad.figNcdtTp(g, new ClsSetData(), new ClsLayer(), env, P(-5, 5), P(0, 3), P(x0, 3), ClsNcType.NC_2DTaper));
            string[] nc = Nc();
            Assert.Equal(new[] { "G01G40X5.", first, second }, nc.Skip(4).Take(3));
            Assert.Equal("G40G01X-5.U0V0", nc[nc.Length - 2]);
        }

        [Fact]
        public void L28_MarkedPointsBecomeMovesAndACounterClockwiseArcRunsToItsEnd()
        {
            ClsNcData nd = new ClsNcData();
            ClsArc arc = new ClsArc(P(0, 0), 10, 0, Math.PI / 2);
            // The temp lines are written by hand, except A's second line, which NcTmpOutSub builds
            // for the radius-10 quarter arc.
            File.WriteAllLines("B.Tmp", new[] { "ST11,(12.0,0.0,0.0),,0", "NCP,(0.0,12.0,0.0),M00,0" });
            File.WriteAllLines("A.Tmp", new[] { "ST11,(10.0,0.0,0.0),,0", nd.NcTmpOutSub(arc, arc.Sp) });
            // Every line after the first in the first file must be a G01 move. The second file
            // must end at (0,10), where the counterclockwise arc ends.
            ArrayList files = nd.NcTaperData(2, Directory.GetCurrentDirectory(), new ArrayList { "B.Tmp", "A.Tmp" }, 0.01, 0.01);
            Assert.All(File.ReadAllLines((string)files[0]).Skip(1), l => Assert.StartsWith("G01,", l));
            Assert.StartsWith("G01,(0.0000000,10.0000000,", File.ReadAllLines((string)files[1]).Last());
        }

        [Fact]
        public void L27_RepeatJointOnAnArcCutFromItsStartIsKept()
        {
            ClsArc arc = new ClsArc(P(0, 0), 10, 0, Math.PI / 2);
            // Both strListNcOutTmp implementations must emit an ME20 line for a repeat joint at
            // 45° on the arc, that is at (7.07, 7.07).
            foreach (Func<ClsVectorFig, ArrayList> cut in new Func<ClsVectorFig, ArrayList>[] {
                joints => new ClsNcData().strListNcOutTmp(arc, arc.Sp, joints), joints => new ClsTmpFiles().strListNcOutTmp(arc, arc.Sp, joints) })
            {
                ClsPoint joint = new ClsPoint { tp = ClsPoint.NCRepeat, Nokosi = 1, Sp = P(0, 0).polarToRect(10, Math.PI / 4) };
                Assert.Contains(cut(new ClsVectorFig { joint }).Cast<string>(), l => l.StartsWith("ME20"));
            }
        }

        [Fact]
        public void L27_RepeatJointIsCutAlsoWithNoTab()
        {
            ClsVecFigElm cad = Rect();
            // The repeat joint sits on the top edge at (10,10). Nokosi is 0, so there is no tab.
            cad.vecFigElm.Add(new ClsPoint { tp = ClsPoint.NCRepeat, Nokosi = 1, Sp = P(10, 10) });
            ClsNcEnv env = new ClsNcEnv();
            env.NcDef.CutNo = 2;
            env.NcDef.Nokosi = 0;
            OnScreen(g => cad.figNcdt(g, 0, new ClsSetData(), new ClsLayer(), env, P(-5, 5), P(0, 3), P(0, 3), ClsNcType.NC_CtRpt01, 0));
            string[] nc = Nc();
            Assert.Equal(new[] { "G01G40", "G01X-1.", "G40G01", "%" }, nc.Skip(nc.Length - 4));
        }

        [Fact]
        public void L29_ZSteppedPathKeepsEachDepthOrCutsAtTheCuttingDepth()
        {
            ClsVectorFig path = new ClsVectorFig();
            // The path steps down from z −1 to −3, with StartZ 5 and CutZ −2.
            ClsXYZ[] pts = { P(0, 0, -1), P(10, 0, -1), P(10, 10, -2), P(0, 10, -2), P(0, 0, -3) };
            for (int i = 1; i < pts.Length; i++)
                path.Add(new ClsLine(pts[i - 1], pts[i]));
            ClsNcEnv env = new ClsNcEnv();
            env.StartZ = 5;
            env.CutZ = -2;
            ClsNcMake make = new ClsNcMake();
            ClsSystem.PutStringData("Tmp3D.Tmp", make.NcData.NcTmpOut3D(path));
            make.NcMake3DZ(0, 0, "Tmp3D.Tmp", env, new ClsXYZ());
            // NcMake3DZ follows each depth: Z−6 drops from 5 to −1, two moves add Z−1 each, and Z8
            // climbs from −3 back to 5.
            Assert.Equal(new[] { "%", "(O2000)", "G92X0.Y0.", "G91", "G01G40Z-6.", "G01X10.", "Y10.Z-1.", "X-10.", "Y-10.Z-1.", "G40G01Z8.", "%" }, Nc());
            new ClsNcMake().NcMake3D(0, 0, "Tmp3D.Tmp", env, new ClsXYZ());
            // NcMake3D cuts flat at CutZ: Z−7 drops from 5 to −2, and Z7 climbs back.
            Assert.Equal(new[] { "%", "(O2000)", "G92X0.Y0.", "G91", "G01G40Z-7.", "G01X10.", "Y10.", "X-10.", "Y-10.", "G40G01Z7.", "%" }, Nc());
        }

        [Fact]
        public void L30_SettingsLoadBackAndTheLoadedModalGCodeTakesEffect()
        {
            ClsNcEnv env = new ClsNcEnv();
            env.NcDef.Offset = 2;
            env.NcDef.CutNo = 3;
            env.NcDef.Nokosi = 0.5;
            env.WTaper.bLayer = 1;
            env.WTaper.aLayer = 2;
            env.NcTaperCode = 2;
            env.SwGcodeModal = 1;
            // Saves the settings and loads them into a new instance; both parts must come back
            // unchanged.
            env.Save("");
            ClsNcEnv back = new ClsNcEnv();
            back.Load("");
            Assert.Equal(env.NcDef.toString(), back.NcDef.toString());
            Assert.Equal(env.WTaper.toString(), back.WTaper.toString());
            Assert.Equal(new[] { 2, 3, 1 }, new[] { back.NcTaperCode, back.SwNcKeta, back.SwGcodeModal });
            // Offset is cleared so the path matches L26. The loaded SwGcodeModal = 1 then writes
            // G01 on every move.
            back.NcDef.Offset = 0;
            OnScreen(g => Rect().figNcdt(g, 0, new ClsSetData(), new ClsLayer(), back, P(-5, 5), P(0, 3), P(0, 3), 11, 0));
            Assert.Equal(new[] { "G01G40X5.", "G01Y-5.", "G01X20.", "G01Y10.", "G01X-20.", "G01Y-5." }, Nc().Skip(4).Take(6));
        }

        [Fact]
        public void L30_AbsoluteSettingWritesPositionsWithTheAbsoluteTemplate()
        {
            // Builds the absolute template from the incremental one by swapping G91 for G90.
            File.WriteAllText("WIRE(SEIBU).PAA", File.ReadAllText("WIRE(SEIBU).PAI").Replace("G91", "G90"));
            ClsNcEnv env = new ClsNcEnv();
            env.NcDef.AbsInc = ClsNcDef.Absolute;
            OnScreen(g => Rect().figNcdt(g, 0, new ClsSetData(), new ClsLayer(), env, P(-5, 5), P(0, 3), P(0, 3), 11, 0));
            // Positions are now absolute: the cut enters at X0 (x = 0), and its last move, Y5,
            // returns to the entry point (0,5).
            Assert.Equal(new[] { "%", "(O2000)", "G92X-5.Y5.", "G90", "G01G40X0.", "G01Y0.", "X20.", "Y10.", "X0.", "Y5.", "G40G01X-5.", "%" }, Nc());
        }

        /// <summary>
        /// Abs and Inc describe the same path. The G03 runs from (20,0) to (30,10) around the
        /// centre 10 above its start, and the G02 runs on to (40,20).
        /// </summary>
        static readonly string[] Abs = { "%", "G90G92X0.Y0.", "G00X10.Y0.", "G01X20.Y0.F100", "G03X30.Y10.I0.J10.", "G02X40.Y20.I10.J0.", "G01Y30.", "M02", "%" };
        static readonly string[] Inc = { "%", "G91G92X0.Y0.", "G00X10.", "G01X10.F100", "G03X10.Y10.I0.J10.", "G02X10.Y10.I10.J0.", "G01Y10.", "M02", "%" };

        static ClsVectorNcData Program(string[] lines) { return new ClsVectorNcData().Load(new ArrayList(lines)); }

        [Fact]
        public void L31_ProgramConvertsBetweenAbsoluteAndIncremental()
        {
            ClsVectorNcData len = Program(Abs).LoadState(Program(Abs));
            Assert.Equal(61.416, len.LenAll * 1000, 3);
            Assert.Equal(51.416, len.LenCut * 1000, 3);
            Assert.Equal(new[] { "%", "G91G92", "G00X10.", "G01X10.F100", "G03X10.Y10.I0.J10.", "G02X10.Y10.I10.J0.", "G01Y10.", "M02", "%" },
                Program(Abs).ChgAbsInc(3).Save().ToArray());
            Assert.Equal(new[] { "%", "G90G92", "G00X10.", "G01X20.F100", "G03X30.Y10.I0.J10.", "G02X40.Y20.I10.J0.", "G01Y30.", "M02", "%" },
                Program(Inc).ChgIncAbs(3).Save().ToArray());
        }

        [Fact]
        public void L31_MoveShiftsAbsolutePositionsAndKeepsIncrementalMoves()
        {
            Assert.Equal(new[] { "G00X15.", "G01X25.F100", "G03X35.Y15.I0.J10.", "G02X45.Y25.I10.J0.", "G01Y35." },
                Program(Abs).ChgMove(3, 0, P(5, 5)).Save().ToArray().Skip(2).Take(5));
            Assert.Equal(Inc.Skip(2).Take(5), Program(Inc).ChgMove(3, 0, P(5, 5)).Save().ToArray().Skip(2).Take(5));
        }

        [Fact]
        public void L32_HoleCentresAreGroupedByLayerColourAndRadius()
        {
            // The input is two radius-2.5 circles on layer 0, one radius-4 circle on layer 0, one
            // radius-2.5 circle on layer 1, and a line that yields nothing. Each group gets a
            // comment header, and each hole gets a G00 and an M98 call whose P number counts up
            // per group.
            ClsVectorFig fig = new ClsVectorFig();
            foreach (double[] c in new[] { new double[] { 10, 10, 2.5, 0 }, new double[] { 30, 10, 2.5, 0 }, new double[] { 20, 20, 4, 0 }, new double[] { 5, 5, 2.5, 1 } })
            {
                ClsArc arc = new ClsArc(P(c[0], c[1]), c[2]);
                arc.Em.Layer = (int)c[3];
                fig.Add(arc);
            }
            fig.Add(new ClsLine(P(0, 0), P(1, 1)));
            ObvoZo.NCANA.ClsNcAnaOut ana = new ObvoZo.NCANA.ClsNcAnaOut();
            ana.Set(fig);
            ana.DataCheck();
            Assert.Equal(new[] { "( Lay00, Col00, R2.500)", "G00X10.Y10.", "M98P1001L1", "G00X30.Y10.", "M98P1001L1",
                "( Lay00, Col00, R4.000)", "G00X20.Y20.", "M98P1002L1", "( Lay01, Col00, R2.500)", "G00X5.Y5.", "M98P1003L1" },
                ana.GetPosList().ToArray());
        }

        [Fact]
        public void L32_GroupsComeInAscendingRadius()
        {
            ClsVectorFig fig = new ClsVectorFig();
            // The radius-4 circle is added first, yet the radius-2.5 group comes first and gets
            // P1001.
            fig.Add(new ClsArc(P(20, 20), 4));
            fig.Add(new ClsArc(P(10, 10), 2.5));
            ObvoZo.NCANA.ClsNcAnaOut ana = new ObvoZo.NCANA.ClsNcAnaOut();
            ana.Set(fig);
            ana.DataCheck();
            Assert.Equal(new[] { "( Lay00, Col00, R2.500)", "G00X10.Y10.", "M98P1001L1", "( Lay00, Col00, R4.000)", "G00X20.Y20.", "M98P1002L1" },
                ana.GetPosList().ToArray());
        }
    }
}
