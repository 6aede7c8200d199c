/*
 * Unit tests that fix the expected behaviour of the plane-geometry code: crossings of lines and
 * circles, offsets, trims, corners, tangent circles, biarcs, gear teeth, steel section outlines,
 * point lists, polygons and affine transforms. Each test builds shapes from literal coordinates,
 * calls one operation and checks the result against hand-worked numbers. The P and Near helpers
 * keep coordinates short and compare them to three decimal places. Only the picker test touches a
 * form, which it drives through FormDriver.
 */
using System;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsFunc;
using ObvoZo.ClsSET;
using ObvoZo.ClsSW;
using ObvoZo.ClsVector;
using ObvoZo.Gear;
using TestShared;
using Xunit;

namespace ObvoZo.Tests
{
    public partial class GeometryTests
    {
        /// <summary>
        /// z defaults to 0, so plane cases pass only x and y.
        /// </summary>
        static ClsXYZ P(double x, double y, double z = 0) { return new ClsXYZ(x, y, z); }

        /// <summary>
        /// Compares each coordinate to three decimal places, so results built through trigonometry
        /// (such as cos 3π/8) match without exact equality.
        /// </summary>
        static void Near(ClsXYZ p, double x, double y, double z = 0)
        {
            Assert.Equal(x, p.x, 3);
            Assert.Equal(y, p.y, 3);
            Assert.Equal(z, p.z, 3);
        }

        [Fact]
        public void L1_LinesCrossAtTheirMiddle()
        {
            ClsLine a = new ClsLine();
            a.Set(new ClsXYZ(0, 0, 0), new ClsXYZ(10, 10, 0));
            ClsLine b = new ClsLine();
            b.Set(new ClsXYZ(0, 10, 0), new ClsXYZ(10, 0, 0));
            // The diagonals of the 10×10 square meet at (5,5); cf counts crossings and is 1 here.
            ClsCrossPoint cp = a.crsll(b);
            Assert.Equal(1, cp.cf);
            Assert.Equal(5, cp.pa.x, 6);
            Assert.Equal(5, cp.pa.y, 6);
        }

        [Fact]
        public void L1_CirclesCrossAtThreeFour()
        {
            ClsArc a = new ClsArc();
            a.Set(new ClsXYZ(0, 0, 0), 5);
            // Radius-5 circles centred at (0,0) and (6,0) share the chord where x² = (x−6)², so x
            // = 3 and y = ±√(25−9) = ±4. The points must mirror each other about the x axis, but
            // their order is not fixed.
            ClsCrossPoint cp = a.crsrr(new ClsXYZ(6, 0, 0), 5);
            Assert.Equal(2, cp.cf);
            Assert.Equal(3, cp.pa.x, 6);
            Assert.Equal(3, cp.pb.x, 6);
            Assert.Equal(0, cp.pa.y + cp.pb.y, 6);
            Assert.Equal(4, System.Math.Abs(cp.pa.y), 6);
        }

        /// <summary>
        /// Each row holds two segments, the expected count and the first crossing. The third row's
        /// sloped line from (3,−5) to (8,5) has slope 2, so it meets y = 0 at x = 3 + 5/2 = 5.5.
        /// The last row meets at (5,0), outside both segments, so crsll treats them as infinite
        /// lines.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 10, 0, 0, 1, 10, 1, 0, 0, 0)]      // parallel: no crossing
        [InlineData(0, 0, 0, 10, -5, 3, 5, 3, 1, 0, 3)]      // vertical x horizontal
        [InlineData(0, 0, 10, 0, 3, -5, 8, 5, 1, 5.5, 0)]    // horizontal x sloped
        [InlineData(0, 0, 1, 0, 5, -5, 5, -4, 1, 5, 0)]      // crossing beyond both segments still counts
        public void L1_LineCrossingBranches(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, int cf, double x, double y)
        {
            ClsCrossPoint cp = new ClsLine(P(x1, y1), P(x2, y2)).crsll(new ClsLine(P(x3, y3), P(x4, y4)));
            Assert.Equal(cf, cp.cf);
            // pa is only checked when a crossing exists.
            if (cf > 0)
                Near(cp.pa, x, y);
        }

        /// <summary>
        /// Each line is tested against a radius-5 circle at the origin. y = 5 touches it once, y =
        /// 6 misses it, and x = 3 crosses it at (3,±4).
        /// </summary>
        [Theory]
        [InlineData(-10, 0, 10, 0, 2)]   // through the centre
        [InlineData(-10, 5, 10, 5, 1)]   // tangent
        [InlineData(-10, 6, 10, 6, 0)]   // misses
        [InlineData(3, -5, 3, 5, 2)]     // vertical
        public void L1_LineAndCircleCountTheirCrossings(double x1, double y1, double x2, double y2, int cf)
        {
            ClsLine ln = new ClsLine(P(x1, y1), P(x2, y2));
            ClsArc c = new ClsArc(P(0, 0), 5);
            // Line-to-circle and circle-to-line must agree on the count and on the first point.
            ClsCrossPoint a = ln.crslr(c);
            ClsCrossPoint b = c.crsrl(ln);
            Assert.Equal(cf, a.cf);
            Assert.Equal(cf, b.cf);
            if (cf > 0)
            {
                // A crossing must lie on the circle (distance 5 from the centre) and on the line
                // (distance 0).
                Assert.Equal(5, a.pa.Distance2D(P(0, 0)), 4);
                Assert.Equal(0, ln.DistanceLP(a.pa), 4);
                Near(b.pa, a.pa.x, a.pa.y);
            }
        }

        /// <summary>
        /// Each row is a second circle tested against a radius-5 circle at the origin. In the last
        /// row, x²+y² = 25 and x²+(y−6)² = 25 give y = 3 and x = ±4, and pa must be the (−4,3) one.
        /// </summary>
        [Theory]
        [InlineData(10, 0, 5, 1, 5, 0)]   // touching outside
        [InlineData(20, 0, 5, 0, 0, 0)]   // apart
        [InlineData(1, 0, 1, 0, 0, 0)]    // one inside the other
        [InlineData(0, 0, 3, 0, 0, 0)]    // concentric
        [InlineData(0, 6, 5, 2, -4, 3)]   // centres on a vertical
        public void L1_CircleCrossingBranches(double cx, double cy, double r, int cf, double x, double y)
        {
            ClsCrossPoint cp = new ClsArc(P(0, 0), 5).crsrr(new ClsArc(P(cx, cy), r));
            Assert.Equal(cf, cp.cf);
            if (cf > 0)
                Near(cp.pa, x, y);
        }

        [Fact]
        public void L1_Arc3pRunsThroughTheMiddlePointOrGivesALine()
        {
            // The three points lie on the circle with centre (5,0) and radius 5. chkOnline is
            // nonzero for (5,5), which is on the arc through the middle point, and zero for
            // (5,−5), which is on the circle but off that arc.
            ClsArc arc = (ClsArc)new ClsArc().Arc3p(P(0, 0), P(5, 5), P(10, 0));
            Near(arc.Cp, 5, 0);
            Assert.Equal(5, arc.rr, 6);
            Assert.NotEqual(0, arc.chkOnline(P(5, 5), ClsCrossPoint.EPSS));
            Assert.Equal(0, arc.chkOnline(P(5, -5), ClsCrossPoint.EPSS));
            // Collinear points give a ClsLine instead of an arc, ending at the last point.
            ClsLine ln = (ClsLine)new ClsArc().Arc3p(P(0, 0), P(5, 0), P(10, 0));
            Near(ln.Ep, 10, 0);
        }

        [Fact]
        public void L2_LineOffsetTowardAPoint()
        {
            ClsLine ln = new ClsLine(P(0, 0), P(10, 0));
            // (5,5) lies above the line, so both ends move to y = 2.
            ClsLine of = ln.offSet(2, P(5, 5));
            Near(of.Sp, 0, 2);
            Near(of.Ep, 10, 2);
        }

        [Fact]
        public void L2_OffsetSidesOfLinesAndArcs()
        {
            ClsLine ln = new ClsLine(P(0, 0), P(10, 0));
            // A point below the line moves it to y = −2. With no point, or with a side of 1, this
            // left-to-right line moves to +y; a side of −1 moves it to −y.
            Near(ln.offSet(2, P(5, -5)).Sp, 0, -2);
            Near(ln.offSet(2).Sp, 0, 2);
            Near(ln.Offset(1, 2).Ep, 10, 2);
            Near(ln.Offset(-1, 2).Ep, 10, -2);
            ClsArc arc = new ClsArc(P(0, 0), 5, 0, Math.PI / 2);
            // For the radius-5 quarter arc, a point outside gives radius 7 and a point inside
            // gives radius 3. Side −1 also shrinks it to 3, with ends (3,0) and (0,3).
            Assert.Equal(7, arc.offSet(2, P(10, 10)).rr, 6);
            Assert.Equal(3, arc.offSet(2, P(1, 1)).rr, 6);
            ClsArc inner = arc.Offset(-1, 2);
            Near(inner.Sp, 3, 0);
            Near(inner.Ep, 0, 3);
            Assert.Null(arc.offSet(-6));
        }

        [Fact]
        public void L2_TrimKeepsThePiecesOutsideTheCut()
        {
            ClsLine ln = new ClsLine(P(0, 0), P(10, 0));
            ClsCrossPoint cq = new ClsCrossPoint();
            cq.pa.Set(P(3, 0));
            cq.pb.Set(P(6, 0));
            // Cutting [0,10] at 3 and 6 keeps [6,10] first and [0,3] second. When pa is the start
            // point, only the piece from 6 is left.
            var kept = ln.GetTrim(cq);
            Assert.Equal(2, kept.Count);
            Near(((ClsLine)kept[0]).Sp, 6, 0);
            Near(((ClsLine)kept[1]).Ep, 3, 0);
            cq.pa.Set(P(0, 0));
            kept = ln.GetTrim(cq);
            Assert.Single(kept);
            Near(((ClsLine)kept[0]).Sp, 6, 0);
            // The upper half-circle runs from (5,0) to (−5,0). Cutting at (3,4) and (−3,4) keeps
            // the piece from (−3,4) on and the piece ending at (3,4).
            ClsArc arc = new ClsArc(P(0, 0), 5, 0, Math.PI);
            cq.pa.Set(P(3, 4));
            cq.pb.Set(P(-3, 4));
            kept = arc.GetTrim(cq, cq.pa);
            Assert.Equal(2, kept.Count);
            Near(((ClsArc)kept[0]).Sp, -3, 4);
            Near(((ClsArc)kept[1]).Ep, 3, 4);
        }

        /// <summary>
        /// The first argument sits on the end that moves, and the second is the crossing that end
        /// moves to: the start moves to (3,0) or the end moves to (7,0).
        /// </summary>
        [Theory]
        [InlineData(0, 0, 3, 0, 3, 0, 10, 0)]    // crossing at the start
        [InlineData(10, 0, 7, 0, 0, 0, 7, 0)]    // crossing at the end
        public void L2_CornerMovesTheEndAtTheCrossingOfALine(double cx, double cy, double px, double py, double sx, double sy, double ex, double ey)
        {
            ClsLine c = new ClsLine(P(0, 0), P(10, 0)).GetCornerA(P(cx, cy), P(px, py));
            Near(c.Sp, sx, sy);
            Near(c.Ep, ex, ey);
        }

        /// <summary>
        /// The quarter arc runs from (5,0) to (0,5), and the chosen end moves to the crossing
        /// (3,4).
        /// </summary>
        [Theory]
        [InlineData(5, 0, 3, 4, 3, 4, 0, 5)]     // crossing at the start
        [InlineData(0, 5, 3, 4, 5, 0, 3, 4)]     // crossing at the end
        public void L2_CornerMovesTheEndAtTheCrossingOfAnArc(double cx, double cy, double px, double py, double sx, double sy, double ex, double ey)
        {
            ClsArc c = new ClsArc(P(0, 0), 5, 0, Math.PI / 2).GetCornerA(P(cx, cy), P(px, py));
            Near(c.Sp, sx, sy);
            Near(c.Ep, ex, ey);
        }

        [Fact]
        public void L2_ArcCopiesLeaveTheSourceAndKeepItsLayerAndColour()
        {
            ClsArc circle = new ClsArc(P(0, 0), 10);
            // DivideArc returns a piece starting at (0,−10), and the full circle it came from
            // stays a circle.
            Near(circle.DivideArc(P(10, 0)).Sp, 0, -10);
            Assert.True(circle.IsCircle());
            ClsArc arc = new ClsArc(P(0, 0), 10, P(10, 0), P(0, 10));
            // Calling Arc with other values leaves the centre and start of this arc unchanged.
            arc.Arc(P(5, 5), 2, P(7, 5), P(5, 7));
            Near(arc.Cp, 0, 0);
            Near(arc.Sp, 10, 0);
            arc.Em.Layer = 3;
            arc.Em.FigColor = 4;
            // extArc's result must carry the source's Layer and FigColor.
            ClsArc longer = arc.extArc(5, P(0, 10));
            Assert.Equal(new[] { 3, 4 }, new[] { longer.Em.Layer, longer.Em.FigColor });
        }

        /// <summary>
        /// Packs the figures in argument order, which is how the tangent-circle calls take their
        /// inputs.
        /// </summary>
        static ClsVectorFig Figs(params object[] figs)
        {
            ClsVectorFig vf = new ClsVectorFig();
            foreach (object o in figs) vf.Add(o);
            return vf;
        }

        [Fact]
        public void L3_CirclesTangentToBothAxes()
        {
            // A radius-2 circle tangent to both axes sits at (±2,±2), giving one circle per
            // quadrant and four in all.
            ClsVectorFig res = new ClsTangentCircle().CalcTanCircRFF(2, Figs(new ClsLine(P(-10, 0), P(10, 0)), new ClsLine(P(0, -10), P(0, 10))));
            Assert.Equal(4, res.Count);
            foreach (ClsArc c in res)
            {
                Assert.Equal(2, c.rr, 6);
                Assert.Equal(2, Math.Abs(c.Cp.x), 6);
                Assert.Equal(2, Math.Abs(c.Cp.y), 6);
            }
        }

        [Fact]
        public void L3_TangentCircleCasesFindTheirCentres()
        {
            ClsTangentCircle tc = new ClsTangentCircle();
            ClsPoint a = new ClsPoint(); a.Set(P(0, 0));
            ClsPoint b = new ClsPoint(); b.Set(P(2, 0));
            // Centres 2 from both (0,0) and (2,0) lie at x = 1, y = ±√(4−1) = ±√3, and pp[0] is
            // the upper one.
            ClsVectorFig pp = tc.CalcTanCircRFF(2, Figs(a, b));
            Assert.Equal(2, pp.Count);
            Near(((ClsArc)pp[0]).Cp, 1, Math.Sqrt(3));
            // The circle must pass through the origin and touch y = 2 with radius 2, so its centre
            // has y = 0 or y = 4. Only y = 0 can be 2 from the origin, giving (±2,0), and rpf[1]
            // is (2,0).
            ClsVectorFig rpf = tc.CalcTanCircRPF(2, P(0, 0), Figs(new ClsLine(P(-10, 2), P(10, 2))));
            Assert.Equal(2, rpf.Count);
            Near(((ClsArc)rpf[1]).Cp, 2, 0);
            // The gap between the circles runs from x = 5 to x = 7, so one radius-1 circle at
            // (6,0) touches both.
            ClsVectorFig cc = tc.CalcTanCircRFF(1, Figs(new ClsArc(P(0, 0), 5), new ClsArc(P(10, 0), 3)));
            Assert.Single(cc);
            Near(((ClsArc)cc[0]).Cp, 6, 0);
            // The right triangle with legs 10 has inradius (10 + 10 − 14.142)/2 = 2.929, centred
            // at (r,r).
            ClsVectorFig fff = tc.CalcTanCircFFF(Figs(new ClsLine(P(0, 0), P(10, 0)), new ClsLine(P(0, 0), P(0, 10)), new ClsLine(P(10, 0), P(0, 10))));
            Assert.Contains(fff.ToArray(), o => ((ClsArc)o).Cp.Distance2D(P(2.929, 2.929)) < 0.001 && Math.Abs(((ClsArc)o).rr - 2.929) < 0.001);
            // A single figure yields no tangent circles.
            Assert.Empty(tc.CalcTanCircRFF(2, Figs(a)));
        }

        [Fact]
        public void L3_TangentCirclesOfLargeCirclesAreFoundWithoutHanging()
        {
            ClsTangentCircle tc = new ClsTangentCircle();
            ClsVectorFig cc = tc.CalcTanCircFFF(Figs(new ClsArc(P(0, 0), 1000), new ClsArc(P(10000, 0), 2000), new ClsArc(P(3000, 7000), 1500)));
            // The expected centre is √(3217² + 3063²) ≈ 4442 from the origin, and 5442 − 4442 =
            // 1000, so the radius-1000 circle touches it from inside. A tolerance of 1 suits these
            // coordinates.
            Assert.Contains(cc.ToArray(), o => ((ClsArc)o).Cp.Distance2D(P(3217, 3063)) < 1 && Math.Abs(((ClsArc)o).rr - 5442) < 1);
        }

        [Fact]
        public void L3_BiarcSecondCentreWithANegativeRadius()
        {
            ClsEnkoHokan eh = new ClsEnkoHokan();
            eh.Set(P(19, 17), P(-12, -1), P(9, -9), P(-16, -1));
            ClsArc a2 = (ClsArc)eh.EnkoHenA(3)[1];
            // Both ends of the second arc must lie at distance rr from its centre, so rr has to
            // come out as the true distance.
            Assert.Equal(a2.rr, a2.Cp.Distance2D(a2.Sp), 4);
            Assert.Equal(a2.rr, a2.Cp.Distance2D(a2.Ep), 4);
        }

        [Fact]
        public void L2_LineStartOnTheOtherLinesEndIsReversedJoinedAndSplitEvenly()
        {
            ClsLine a = new ClsLine(P(0, 0), P(10, 0));
            // The other line ends at a's start, (0,0), and the result is a reversed, running from
            // (10,0) to (0,0).
            ClsLine r = a.ChkStartPoint(new ClsLine(P(5, 5), P(0, 0)));
            Near(r.Sp, 10, 0);
            Near(r.Ep, 0, 0);
            ClsVectorFig vf = Figs(new ClsLine(P(0, 0), P(10, 0)), new ClsLine(P(5, 5), P(0, 0)));
            // MakeLineList flips the second line to start at (0,0), where the first begins. vf[1]
            // still starts at (5,5), so the input list is not changed.
            ClsVectorFig o = vf.MakeLineList();
            Assert.Equal(2, o.Count);
            Near(((ClsLine)o[1]).Sp, 0, 0);
            Near(((ClsLine)o[1]).Ep, 5, 5);
            Near(((ClsLine)vf[1]).Sp, 5, 5);
            // Dividing length 8 into 4 gives 5 points spaced 2 apart, so pts[3] is at x = 6.
            ClsXYZList pts = new ClsLine(P(0, 0), P(8, 0)).GetPointList(4);
            Assert.Equal(5, pts.Count);
            Near((ClsXYZ)pts[3], 6, 0);
        }

        [Fact]
        public void L3_BiarcJoinsTwoArcsTangentiallyOrFallsBackToALine()
        {
            ClsEnkoHokan eh = new ClsEnkoHokan();
            eh.Set(P(0, 0), P(10, 0), P(20, 5), P(30, 5));
            // The first arc starts at (10,0), the second at (20,5), and they share an end. Their
            // centre distance equals the sum of the radii, so they touch at that end.
            ClsVectorFig arcs = eh.EnkoHokan();
            Assert.Equal(2, arcs.Count);
            ClsArc a1 = (ClsArc)arcs[0], a2 = (ClsArc)arcs[1];
            Near(a1.Sp, 10, 0);
            Near(a2.Sp, 20, 5);
            Near(a1.Ep, a2.Ep.x, a2.Ep.y);
            Assert.Equal(a1.Cp.Distance2D(a2.Cp), a1.rr + a2.rr, 4);
            eh.Set(P(0, 0), P(10, 0), P(20, 0), P(30, 0));
            // When all four points are collinear, EnkoHokan gives a single ClsLine.
            Assert.IsType<ClsLine>(Assert.Single(eh.EnkoHokan()));
        }

        [Fact]
        public void L4_GearRadiiAndOneTooth()
        {
            ClsGear g = new ClsGear();
            g.Init();
            g.Module = 2;
            g.Hasuu = 20;
            g.alf = 20 * Math.PI / 180;
            g.GetTcrBcr();
            g.GearSet();
            // With Module 2 and Hasuu 20, pcr = 2·20/2 = 20 and bsr = 20·cos 20° = 18.794. tcr =
            // 20 + 2 = 22 and bcr = 20 − 2.5 = 17.5, that is 1.25·Module below pcr.
            Assert.Equal(20, g.pcr, 6);
            Assert.Equal(18.794, g.bsr, 3);
            Assert.Equal(22, g.tcr, 6);
            Assert.Equal(17.5, g.bcr, 6);
            Assert.Equal(0.0316, g.tcs, 4);
            Assert.Equal(3, g.Draw(0, g.GetPit()).Count);
            g.DrawHa = 1;
            ClsVectorFig tooth = g.Draw(2, g.GetPit());
            ClsArc tip = (ClsArc)tooth[1];
            Assert.Equal(22, tip.rr, 6);
            // The tip arc's chord equals 2·22·sin(tcs), so tcs is half the angle the tip arc
            // spans.
            Assert.Equal(2 * 22 * Math.Sin(g.tcs), tip.Sp.Distance2D(tip.Ep), 4);
            Assert.Equal(11, tooth.Count);
        }

        [Fact]
        public void L4_TipArcMeetsTheFlanksWithBacklash()
        {
            ClsGear g = new ClsGear();
            // With bkl 0.1, each tip end must meet either end of its flank arc; Min allows either
            // flank direction.
            g.Init(); g.Module = 2; g.Hasuu = 20; g.alf = 20 * Math.PI / 180; g.bkl = 0.1;
            g.GetTcrBcr(); g.DrawHa = 1;
            ClsVectorFig tooth = g.Draw(2, g.GetPit());
            ClsArc tip = (ClsArc)tooth[1], left = (ClsArc)tooth[2], right = (ClsArc)tooth[3];
            Assert.Equal(0, Math.Min(tip.Sp.Distance2D(left.Sp), tip.Sp.Distance2D(left.Ep)), 4);
            Assert.Equal(0, Math.Min(tip.Ep.Distance2D(right.Sp), tip.Ep.Distance2D(right.Ep)), 4);
        }

        /// <summary>
        /// Each row is a catalogue line in the picker's comma format with the expected figure count
        /// and bounding box. The first character picks the section class. In the third row, 75 is
        /// the height and 40 the width.
        /// </summary>
        [Theory]
        [InlineData("H鋼,H-100x100x6x8,100,100,6,8,8,1500", 16, 100, 100)]
        [InlineData("L鋼,L-50x50x6,50,50,6,6.5,4.5,1500", 9, 50, 50)]
        [InlineData("[鋼,[-75x40x5x7,75.0 ,40.0 ,5.0 ,7.0 ,8.0 ,4.0,1500", 12, 40, 75)]
        [InlineData("I鋼,I-200x100x7x10,200,100,7,10,1500", 20, 100, 200)]
        public void L5_SteelSectionOutlineFromAPickerLine(string line, int count, double width, double height)
        {
            ClsVectorFig figs;
            if (line.StartsWith("H")) { ClsSteelH s = new ClsSteelH(); s.Set(line); figs = s.GetFigList(); }
            else if (line.StartsWith("L")) { ClsSteelL s = new ClsSteelL(); s.Set(line); figs = s.GetFigList(); }
            else if (line.StartsWith("[")) { ClsSteelC s = new ClsSteelC(); s.Set(line); figs = s.GetFigList(); }
            else { ClsSteelI s = new ClsSteelI(); s.Set(line); figs = s.GetFigList(); }
            Assert.Equal(count, figs.Count);
            ClsMaxMin mm = figs.GetMaxMin();
            // Every outline must have its lower-left corner at the origin.
            Near(mm.Min, 0, 0);
            Near(mm.Max, width, height);
        }

        [Fact]
        public void L5_PickerReturnsTheChosenCatalogueLine()
        {
            FormSwData frm = new FormSwData();
            // Runs the load handler, picks type 1 and kind 7, then presses OK. strRet must hold
            // the catalogue line, written with "1500.0", which ClsSteelL.Set reads back as Ll =
            // 1500.
            FormDriver.Call(frm, "FormSwData_Load");
            Assert.Equal(4, FormDriver.Get<System.Windows.Forms.ComboBox>(frm, "cmbType").Items.Count);
            FormDriver.Get<System.Windows.Forms.ComboBox>(frm, "cmbType").SelectedIndex = 1;
            FormDriver.Get<System.Windows.Forms.ComboBox>(frm, "cmbKind").SelectedIndex = 7;
            FormDriver.Call(frm, "CmdOK_Click");
            Assert.Equal("L鋼,L-50x50x6,50,50,6,6.5,4.5,1500.0", frm.strRet);
            ClsSteelL l = new ClsSteelL();
            l.Set(frm.strRet);
            Assert.Equal(1500, l.Ll, 6);
        }

        [Fact]
        public void L6_ArcSplitIntoPointsKeepsEveryStep()
        {
            ClsArc arc = new ClsArc(P(0, 0), 1);
            arc.Set(P(0, 0), 1, P(1, 0), P(0, 1));
            // A unit quarter arc from (1,0) to (0,1) with step 0.5 must give four points, the
            // third at angle 3π/8.
            ClsXYZList pts = ClsFig.GetPointList(arc, P(1, 0), 0.5);
            Assert.Equal(4, pts.Count);
            Near((ClsXYZ)pts[2], Math.Cos(3 * Math.PI / 8), Math.Sin(3 * Math.PI / 8));
        }

        [Fact]
        public void L6_SplineRegularPolygonAndSquare()
        {
            Cls3DSpline sp = new Cls3DSpline();
            for (int x = 0; x <= 4; x++)
                sp.pList.Add(P(x, x * x));
            // The input points lie on y = x². pts[1] = (1.5, 2.25) is also on that curve, and
            // pts[4] = (3,9) is an input point.
            ClsXYZList pts = sp.GetPointList(2);
            Assert.Equal(5, pts.Count);
            Near((ClsXYZ)pts[1], 1.5, 2.25);
            Near((ClsXYZ)pts[4], 3, 9);
            ClsNpoly np = new ClsNpoly();
            // A square with side 2 has inradius 1 and circumradius √2. Rotated π/4, its first
            // vertex is √2·(cos π/4, sin π/4) = (1,1), and the last edge closes back there.
            np.SetLenN(4, 2);
            Assert.Equal(1, np.InR, 6);
            Assert.Equal(Math.Sqrt(2), np.OtR, 6);
            ClsVectorFig sq = np.Draw(Math.PI / 4, P(0, 0));
            Assert.Equal(4, sq.Count);
            Near(((ClsLine)sq[0]).Sp, 1, 1);
            Near(((ClsLine)sq[3]).Ep, 1, 1);
            ClsSquare r = new ClsSquare();
            // edges[1] ends at the corner opposite the start and edges[3] returns to the start, so
            // the four edges close.
            r.Set(P(0, 0), P(10, 5), 0);
            ClsVectorFig edges = r.GetLineList();
            Near(((ClsLine)edges[1]).Ep, 10, 5);
            Near(((ClsLine)edges[3]).Ep, 0, 0);
        }

        [Fact]
        public void L6_PolygonFromInnerOrOuterRadius()
        {
            ClsNpoly np = new ClsNpoly();
            // A hexagon's side equals its circumradius, here 1. A triangle with inradius 1 has
            // circumradius 2 and side 2·√3.
            np.SetOtrN(6, 1);
            Assert.Equal(1, np.len, 6);
            np.SetInrN(3, 1);
            Assert.Equal(2, np.OtR, 6);
            Assert.Equal(2 * Math.Sqrt(3), np.len, 6);
        }

        [Fact]
        public void L7_RotateAPointAboutZ()
        {
            ClsAffine af = new ClsAffine();
            af.SetRotateZ(Math.PI / 2);
            // A quarter turn about z takes (1,0) to (0,1).
            Near(P(1, 0).Affine(af), 0, 1);
        }

        [Fact]
        public void L7_TransformsApplyInOrderToPointsAndFigures()
        {
            ClsAffine rm = new ClsAffine();
            rm.SetRotateZ(Math.PI / 2);
            rm.SetPararell(P(5, 0));
            // Transforms apply in call order. Rotating then shifting takes (1,0) to (0,1) and then
            // to (5,1); shifting then rotating takes (1,0) to (6,0) and then to (0,6).
            Near(P(1, 0).Affine(rm), 5, 1);
            ClsAffine mr = new ClsAffine();
            mr.SetPararell(P(5, 0));
            mr.SetRotateZ(Math.PI / 2);
            Near(P(1, 0).Affine(mr), 0, 6);
            ClsAffine ax = new ClsAffine();
            ax.SetRotateX(Math.PI / 2);
            // A quarter turn about x takes (0,1,0) to (0,0,1), and one about y takes (1,0,0) to
            // (0,0,−1).
            Near(P(0, 1).Affine(ax), 0, 0, 1);
            ClsAffine ay = new ClsAffine();
            ay.SetRotateY(Math.PI / 2);
            Near(P(1, 0).Affine(ay), 0, 0, -1);
            ClsAffine sm = new ClsAffine();
            sm.SetScale(2);
            sm.SetPararell(P(1, 1));
            // Scaling by 2 then shifting by (1,1) moves the centre to (1,1) and makes the radius
            // 10. The line end (1,2,3) becomes (2,4,6) and then (3,5,6); z is unmoved because the
            // shift's z is 0.
            ClsArc arc = new ClsArc(P(0, 0), 5, 0, Math.PI / 2).Affine(sm);
            Near(arc.Cp, 1, 1);
            Assert.Equal(10, arc.rr, 6);
            Near(new ClsLine(P(0, 0), P(1, 2, 3)).Affine(sm).Ep, 3, 5, 6);
        }
    }
}
