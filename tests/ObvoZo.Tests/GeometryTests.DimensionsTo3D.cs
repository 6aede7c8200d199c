/*
 * Tests the drawing geometry: dimension layout, saving in text and binary form, and the edit
 * dialog that stretches linked lines. It also covers reading figures from text records, snap-point
 * search by mode, and 3D triangles, vectors, matrices, planes and NURBS arc control points. The
 * unfolding tests run ClsDevelop and ClsDevelopNoLoop through their fixed call sequence to turn an
 * upper and a lower outline into outline and fold lines. The last tests cover the
 * bracket-by-bracket formula calculator and the Direct3D vertex buffers that figures build, which
 * are read back from the Draws list that Device keeps.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.DirectX.Direct3D;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.Cls3D;
using ObvoZo.ClsAscText;
using ObvoZo.ClsDim;
using ObvoZo.ClsDpDevelop;
using ObvoZo.ClsVector;
using TestShared;
using Xunit;

namespace ObvoZo.Tests
{
    public partial class GeometryTests
    {
        [Fact]
        public void L8_LengthDimensionBetweenTwoPoints()
        {
            ClsDimension dim = new ClsDimension();
            // A horizontal dimension (angle 0) from (0,0) to (40,0), placed through y = -10. The
            // extension lines run from 4 below the measured point to 4 past the dimension line.
            // The text anchor sits 1 above that line at the middle.
            dim.Set(P(0, 0), P(40, 0), P(20, -10), 0);
            Assert.Equal("40.000", dim.St);
            Near(dim.LineM.Sp, 0, -10);
            Near(dim.LineM.Ep, 40, -10);
            Near(dim.LineS.Sp, 0, -4);
            Near(dim.LineS.Ep, 0, -14);
            Near(dim.strSp.Sp, 20, -9);
        }

        [Fact]
        public void L8_AlignedAngleAndPositionDimensions()
        {
            ClsDimension al = new ClsDimension();
            // Measured along the direction atan2(4,3), the 3-4-5 offset (30,40) gives a length of
            // 50.
            al.Set(P(0, 0), P(30, 40), P(20, 10), Math.Atan2(4, 3));
            Assert.Equal("50.000", al.St);
            ClsDimension an = new ClsDimension();
            // The angle at (0,0) between the two arms is 90°. The arc radius is the distance from
            // the centre to the pick point (5,5), which is √50.
            an.SetAng(P(0, 0), P(10, 0), P(0, 10), P(5, 5));
            Assert.Equal("90.000", an.St);
            Assert.Equal(Math.Sqrt(50), an.DArc.rr, 6);
            ClsDimension po = new ClsDimension();
            // A position dimension writes the point as "(x,y)". Its leader ends at (65,10), at the
            // pick height.
            po.SetPos(P(10, -2.5), P(20, 10), 0);
            Assert.Equal("(10.000,-2.500)", po.St);
            Near(po.LineS.Ep, 65, 10);
        }

        [Fact]
        public void L8_DimensionSettingsSavedAndLoadedBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "L8_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            ClsDimensionSet ds = new ClsDimensionSet();
            ds.skima = 2; ds.mojiH = 3.5; ds.mojiW = 3; ds.Col = 7; ds.msKan = 1.5; ds.StrFmt = 2; ds.StrPos = 3;
            ds.Save(dir);
            ClsDimensionSet back = new ClsDimensionSet();
            back.Load(dir);
            // toString lists the seven settings in the order set, each followed by a comma.
            Assert.Equal("2,3.5,3,7,1.5,2,3,", back.toString());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void L8_DimensionAngleSurvivesATextRoundTrip()
        {
            ClsDimension dim = new ClsDimension(new ClsDimensionSet());
            dim.Set(P(0, 0), P(30, 40), P(20, 10), Math.Atan2(4, 3));
            ClsDimension back = new ClsDimension();
            // Save gives the text form and Load parses it. The angle must survive to nine
            // decimals.
            back.Load(dim.Save());
            Assert.Equal(dim.Th, back.Th, 9);
            Near(back.LineM.Ep, dim.LineM.Ep.x, dim.LineM.Ep.y);
        }

        [Fact]
        public void L8_AngleDimensionReadsBackItsArcFromBinary()
        {
            ClsDimension an = new ClsDimension(new ClsDimensionSet());
            an.Em.FigType = 66;
            an.SetAng(P(50, 50), P(60, 50), P(50, 60), P(55, 55));
            MemoryStream ms = new MemoryStream();
            an.Save(new BinaryWriter(ms));
            ms.Position = 0;
            ClsDimension back = new ClsDimension();
            // Load reports 0 and restores both the text and the arc's centre and radius.
            Assert.Equal(0, back.Load(1, new BinaryReader(ms)));
            Assert.Equal("90.000", back.St);
            Near(back.DArc.Cp, 50, 50);
            Assert.Equal(Math.Sqrt(50), back.DArc.rr, 6);
        }

        [Fact]
        public void L8_ANonNumberIsRefusedAndTheDialogStaysOpen()
        {
            ClsDimension dim = new ClsDimension();
            dim.Set(P(0, 0), P(40, 0), P(20, -10), 0);
            FormDimensionEdit frm = new FormDimensionEdit();
            frm.Dat = dim;
            frm.vecFig.Add(new ClsLine(P(0, 0), P(40, 0)));
            bool stayed = false;
            // FormDriver.When shows the dialog and runs this block on the open form.
            FormDriver.When<FormDimensionEdit>(() => frm.ShowDialog(), f =>
            {
                FormDriver.Get<System.Windows.Forms.TextBox>(f, "textBoxVal").Text = "abc";
                FormDriver.Get<System.Windows.Forms.Button>(f, "CmdOK").PerformClick();
                // The timer lets the OK click finish before it checks that the form is still
                // visible. It then closes the form so ShowDialog returns.
                System.Windows.Forms.Timer later = new System.Windows.Forms.Timer { Interval = 200 };
                later.Tick += (s, e) => { later.Stop(); stayed = f.Visible && !f.IsDisposed; f.Close(); };
                later.Start();
            });
            Assert.True(stayed);
            // The rejected entry leaves the dimension text as it was.
            Assert.Equal("40.000", dim.St);
        }

        [Fact]
        public void L8_EditingTheValueStretchesTheFigure()
        {
            ClsDimension dim = new ClsDimension();
            dim.Set(P(0, 0), P(40, 0), P(20, -10), 0);
            FormDimensionEdit frm = new FormDimensionEdit();
            frm.Dat = dim;
            frm.vecFig.Add(new ClsLine(P(0, 0), P(40, 0)));
            frm.vecFig.Add(new ClsLine(P(40, 0), P(40, 20)));
            frm.vecFig.Add(new ClsLine(P(40, 20), P(0, 20)));
            frm.vecFig.Add(new ClsLine(P(0, 20), P(0, 0)));
            // Calls the Load and OK handlers directly, without showing the form.
            FormDriver.Call(frm, "FormDimensionEdit_Load");
            Assert.Equal("40.000", FormDriver.Get<System.Windows.Forms.TextBox>(frm, "textBoxVal").Text);
            FormDriver.Get<System.Windows.Forms.TextBox>(frm, "textBoxVal").Text = "50";
            FormDriver.Call(frm, "CmdOK_Click");
            Assert.Equal("50", dim.St);
            // Changing the value from 40 to 50 moves the end of the dimension line to x = 50.
            Near(dim.LineM.Ep, 50, -10);
            // The four linked lines are still there, and their bounding box now ends at (50,20),
            // so the rectangle was stretched.
            ClsVectorFig shown = frm.vecFig.getSrchFigLC();
            Assert.Equal(4, shown.Count);
            Near(shown.GetMaxMin().Max, 50, 20);
        }

        [Fact]
        public void L8_LinkSearchStopsWhereTheChainReachesTheDimensionStart()
        {
            ClsVectorFig lines = new ClsVectorFig { new ClsLine(P(0, 0), P(40, 0)), new ClsLine(P(40, 0), P(40, 20)), new ClsLine(P(40, 20), P(0, 20)), new ClsLine(P(0, 20), P(0, 0)) };
            // Only one line of the closed rectangle is returned for the chain from (0,0) to
            // (40,0).
            Assert.Single(lines.GetLinkFigList(P(0, 0), P(40, 0)));
            ClsVectorFig arcs = new ClsVectorFig { new ClsArc(P(5, 0), 5, P(10, 0), P(0, 0)), new ClsArc(P(5, 0), 5, P(0, 0), P(10, 0)) };
            // The two half arcs join (0,0) and (10,0) in opposite directions, and only one is
            // returned.
            Assert.Single(arcs.GetLinkFigList(P(0, 0), P(10, 0)));
        }

        [Fact]
        public void L9_AsciiRecordsBecomeFigures()
        {
            // The records are a point, a line as six numbers, a line as two bracketed points, a
            // circle (centre and radius), and an arc as centre, radius and two end points. Then
            // come an arc through three bracketed points and three bare numbers, which become a
            // point.
            ArrayList recs = new ArrayList { "P,1,2,0", "L,0,0,0,10,0,0", "L(0,5,0),(10,5,0)", "C,5,5,0,3", "A,0,0,0,5,5,0,0,0,5,0", "A(0,0,0),(0,5,0),(-5,0,0)", "7,8,9" };
            ClsVectorFig figs = new ClsAsc().GetAscTextData(recs);
            Assert.Equal(new[] { "ClsPoint", "ClsLine", "ClsLine", "ClsArc", "ClsArc", "ClsArc", "ClsPoint" }, figs.ToArray().Select(o => o.GetType().Name).ToArray());
            Near(((ClsLine)figs[2]).Ep, 10, 5);
            Assert.Equal(3, ((ClsArc)figs[3]).rr, 6);
            Near(((ClsArc)figs[4]).Ep, 0, 5);
            Assert.Equal(5, ((ClsArc)figs[5]).rr, 6);
            Near(((ClsPoint)figs[6]).Sp, 7, 8, 9);
        }

        [Fact]
        public void L9_FigureTextRecordsSkipHeadersAndOtherTypes()
        {
            // The "VectorFig" header and the type-3 record give no figure. Type 1 is a line and
            // type 2 an arc (centre, radius, ends).
            ArrayList recs = new ArrayList { "VectorFig,3", "1,0,7,0,1,(0,0,0),(10,0,0),0,0,0", "2,0,7,0,1,(0,0,0),5,(5,0,0),(0,5,0),0,0,0", "3,0,7,0,1,(1,1,0)" };
            ClsVectorFig figs = new ObvoZo.ClsAscText.ClsAscText().GetAscTextData(recs);
            Assert.Equal(2, figs.Count);
            Near(((ClsLine)figs[0]).Ep, 10, 0);
            Assert.Equal(5, ((ClsArc)figs[1]).rr, 6);
        }

        /// <summary>
        /// Combines the mode numbers of every named mode into HitMode, then searches the figures
        /// near (x,y) within dist. The result's cf and pa are what the tests check.
        /// </summary>
        static ClsCrossPoint Snap(string modes, double x, double y, double dist, params object[] figs)
        {
            ClsHitModeArray list = new ClsHitModeArray();
            ClsNearPoints near = new ClsNearPoints();
            for (int i = 0; i < list.Count; i++)
                if (modes.Split(',').Contains(list.GetModeName(i)))
                    near.CHitMode.HitMode |= list.GetModeNo(i);
            return near.srchFig(null, P(x, y), dist, new ArrayList(figs), null);
        }

        [Fact]
        public void L10_NearestSnapPointIsReturnedAsACoordinate()
        {
            ClsNearPoints near = new ClsNearPoints();
            near.CHitMode.HitMode = 1;
            near.srchFig(null, P(9, 1), 3, new ArrayList { new ClsLine(P(0, 0), P(10, 0)) }, null);
            // getNearPoint returns the snapped coordinate: the line end (10,0) for a cursor at
            // (9,1).
            Near(near.getNearPoint(P(9, 1)), 10, 0);
        }

        [Fact]
        public void L10_SnapsToTheNearEndOfALine()
        {
            ClsCrossPoint cp = Snap("Edge", 9, 1, 3, new ClsLine(P(0, 0), P(10, 0)));
            // cf is 2 for the end point (10,0).
            Assert.Equal(2, cp.cf);
            Near(cp.pa, 10, 0);
        }

        [Fact]
        public void L10_ArcSnapsOnlyToAnAxisPointOnItAndKeepsItsEnds()
        {
            ClsArc arc = new ClsArc(P(0, 0), 10, P(10 * Math.Cos(Math.PI / 6), 5), P(-5, 10 * Math.Sin(Math.PI / 3)));
            // The arc runs from 30° to 120°. The bottom axis point (0,-10) near the cursor is not
            // on it, so cf is 0.
            Assert.Equal(0, Snap("Edge", 0, -9.5, 1, arc).cf);
            // The top axis point (0,10) lies on the arc at 90°, so the nearest edge point to
            // (0,11) is that point.
            Near(arc.GetEdgePoint(P(0, 11)), 0, 10);
            // The snap search leaves the arc's end point unchanged.
            Near(arc.Ep, -5, 10 * Math.Sin(Math.PI / 3));
        }

        /// <summary>
        /// The expected hits on the line from (0,0) to (10,0) are the midpoint (5,0) with cf 2 and
        /// the perpendicular foot (3,0) with cf 1. With Edge and Middle together, the nearer
        /// midpoint wins. With nothing in range, cf is 0 and the cursor is returned. The two
        /// diagonals cross at (5,5), and the circle's centre is (0,0).
        /// </summary>
        [Theory]
        [InlineData("Middle", 4, 1, 3, 2, 5, 0)]
        [InlineData("OnLine", 3, 1, 3, 1, 3, 0)]
        [InlineData("Edge,Middle", 4, 1, 3, 2, 5, 0)]
        [InlineData("Edge", 5, 5, 1, 0, 5, 5)]          // nothing near: the cursor itself
        [InlineData("Cross", 4, 6, 3, 2, 5, 5)]
        [InlineData("Center", 1, 1, 3, 2, 0, 0)]
        public void L10_SnapModes(string modes, double x, double y, double dist, int cf, double sx, double sy)
        {
            object[] figs = modes == "Cross" ? new object[] { new ClsLine(P(0, 0), P(10, 10)), new ClsLine(P(0, 10), P(10, 0)) }
                : modes == "Center" ? new object[] { new ClsArc(P(0, 0), 5) } : new object[] { new ClsLine(P(0, 0), P(10, 0)) };
            ClsCrossPoint cp = Snap(modes, x, y, dist, figs);
            Assert.Equal(cf, cp.cf);
            Near(cp.pa, sx, sy);
        }

        [Fact]
        public void L11_TriangleNormalAndCutAtZ()
        {
            ClsTriAngle3D tri = new ClsTriAngle3D();
            tri.Set(P(0, 0, 0), P(10, 0, 10), P(0, 10, 5), 9);
            // The edges (10,0,10) and (0,10,5) cross to give (-100,-50,100). Its length is 150, so
            // the unit normal is (-2/3,-1/3,2/3).
            Near(tri.GetNormalVector(), -2.0 / 3, -1.0 / 3, 2.0 / 3);
            ClsLine cut = tri.GetPosZLine(4);
            // At z = 4, the edge to (10,0,10) is cut at 0.4 of its length, giving (4,0,4). The
            // edge to (0,10,5) is cut at 0.8, giving (0,8,4).
            Near(cut.Sp, 4, 0, 4);
            Near(cut.Ep, 0, 8, 4);
            // z = 11 is above the highest corner (z = 10), so there is no cut line.
            Assert.Null(tri.GetPosZLine(11));
        }

        [Fact]
        public void L11_VectorElevationAndMatrixProduct()
        {
            // Rotate().y is the elevation: 0 for a vector in the XY plane and -π/4 for (1,0,-1).
            Assert.Equal(0, P(1, 1, 0).Rotate().y, 9);
            Assert.Equal(-Math.PI / 4, P(1, 0, -1).Rotate().y, 9);

            ClsMatrix33 two = new ClsMatrix33(), three = new ClsMatrix33();
            two.Init1();
            three.Init1();
            two = two.Multiple(2.0);
            three = three.Multiple(3.0);
            // Reads the private ff field by reflection to compare all nine entries: 2I × 3I = 6I.
            double[,] ff = (double[,])typeof(ClsMatrix33).GetField("ff", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(two.Multiple(three));
            Assert.Equal(new double[,] { { 6, 0, 0 }, { 0, 6, 0 }, { 0, 0, 6 } }, ff);
        }

        [Fact]
        public void L11_PlaneCrossingAndProjection()
        {
            ClsPlane pl = new ClsPlane();
            pl.pC.Set(P(0, 0, 5));
            pl.vN.Set(P(0, 0, 1));
            // The segment from z = 0 to z = 10 meets the plane z = 5 at (1,2,5).
            Near(pl.Cross(P(1, 2, 0), P(1, 2, 10)), 1, 2, 5);
            Near(pl.Projection(P(1, 2, 0)), 1, 2, 5);
            pl.pC.Set(P(0, 0, 0));
            pl.vN.Set(P(1, 1, 0));
            // The normal (1,1,0) is not of unit length. (4,0,3)·n/|n|² = 2, and subtracting 2n
            // gives (2,-2,3).
            Near(pl.Projection(P(4, 0, 3)), 2, -2, 3);
            Near(pl.Projection(P(2, -2, 7)), 2, -2, 7);
            Near(pl.Projection(P(0, 0, 0)), 0, 0, 0);
        }

        /// <summary>
        /// A 90° unit arc has inner control points (1,0.586) and (0.586,1) with weight 0.8047. A
        /// 180° arc has (1,2) and (-1,2) with weight 1/3.
        /// </summary>
        [Theory]
        [InlineData(0, 1, 90, 1, 0.586, 0.586, 1, 0.8047)]
        [InlineData(-1, 0, 180, 1, 2, -1, 2, 1.0 / 3)]
        public void L11_NurbsArcControlPoints(double ex, double ey, double deg, double x1, double y1, double x2, double y2, double w)
        {
            ClsNurbsArc na = new ClsNurbsArc();
            ClsXYZ nz = P(0, 0, 1);
            na.pS.Set(P(1, 0));
            na.pE.Set(P(ex, ey));
            na.rr = 1;
            // The sweep from pS to pE about nz comes back in radians.
            na.ang = na.CalcAngle(nz);
            Assert.Equal(deg, na.ang * 180 / Math.PI, 6);
            na.CreateCircleValue(nz);
            Assert.Equal(4, na.cPoints.Count);
            Near((ClsXYZ)na.cPoints[1], x1, y1);
            Near((ClsXYZ)na.cPoints[2], x2, y2);
            Assert.Equal(w, (double)na.weights[1], 4);
        }

        /// <summary>
        /// Turns a flat list of x,y pairs into points at height z.
        /// </summary>
        static ClsXYZList Ring(double z, params double[] xy)
        {
            ClsXYZList l = new ClsXYZList();
            for (int i = 0; i < xy.Length; i += 2)
                l.Add(P(xy[i], xy[i + 1], z));
            return l;
        }

        /// <summary>
        /// The unfolding steps run in this order. Check must give 0 before MakeDevelop. In the
        /// result, [0] is the outline and [1] the fold lines.
        /// </summary>
        static ClsVectorFig Develop(ClsXYZList up, ClsXYZList low, int sw)
        {
            ClsDevelop dev = new ClsDevelop();
            dev.SetUpper(up);
            dev.SetLower(low);
            dev.GetWeightCenter();
            dev.Move();
            dev.SetMinimumPoint();
            dev.MakeMatrix();
            dev.Search();
            Assert.Equal(0, dev.Check());
            return dev.MakeDevelop(sw);
        }

        [Fact]
        public void L12_ClosedOutlineOf200PointsUnfolds()
        {
            ClsXYZList up = new ClsXYZList(), low = new ClsXYZList();
            // i runs to 200, and i % 200 makes the last point repeat the first, which closes each
            // ring.
            for (int i = 0; i <= 200; i++)
            {
                double a = 2 * Math.PI * (i % 200) / 200;
                up.Add(P(10 * Math.Cos(a), 10 * Math.Sin(a), 10));
                low.Add(P(12 * Math.Cos(a), 12 * Math.Sin(a), 0));
            }
            ClsDevelopNoLoop dev = new ClsDevelopNoLoop();
            dev.SetUpper(up); dev.SetLower(low);
            dev.GetWeightCenter(); dev.Move(); dev.MakeMatrix();
            // This sequence has no SetMinimumPoint or Check. Search gives 400 entries, twice the
            // 200 distinct points.
            Assert.Equal(400, dev.Search().Length);
        }

        [Fact]
        public void L12_NoLoopFrustumFoldsOnlyAtItsCorners()
        {
            ClsXYZList up = new ClsXYZList(), low = new ClsXYZList();
            double[] cx = { -1, 1, 1, -1 }, cy = { -1, -1, 1, 1 };
            for (int k = 0; k < 4; k++)
            {
                low.Add(P(10 * cx[k], 10 * cy[k], 0));
                // Each side of the smaller top square gets 4 points, 16 in all, against 4 bottom
                // corners.
                for (int i = 0; i < 4; i++)
                    up.Add(P(5 * (cx[k] + (cx[(k + 1) % 4] - cx[k]) * i / 4.0), 5 * (cy[k] + (cy[(k + 1) % 4] - cy[k]) * i / 4.0), 10));
            }
            // Repeats each first point to close both outlines.
            up.Add(P(-5, -5, 10));
            low.Add(P(-10, -10, 0));
            ClsDevelopNoLoop dev = new ClsDevelopNoLoop();
            dev.SetUpper(up); dev.SetLower(low);
            dev.GetWeightCenter(); dev.Move(); dev.MakeMatrix(); dev.Search();
            // There are 3 fold lines, as for the plain square tube, despite the extra top points.
            Assert.Equal(3, ((ClsVectorFig)dev.MakeDevelop(0, 0)[1]).Count);
        }

        [Fact]
        public void L12_SquareTubeUnfoldsToARectangle()
        {
            ClsVectorFig fig = Develop(Ring(10, 0, 0, 10, 0, 10, 10, 0, 10), Ring(0, 0, 0, 10, 0, 10, 10, 0, 10), 0);
            ClsVectorFig outline = (ClsVectorFig)fig[0];
            ClsVectorFig folds = (ClsVectorFig)fig[1];
            // Unrolling the 10×10 tube gives a 40 × 10 strip: its perimeter by its height.
            Near(outline.GetMaxMin().Min, 0, -10);
            Near(outline.GetMaxMin().Max, 40, 0);
            Assert.Equal(3, folds.Count);
            Assert.All(folds.ToArray(), o => Assert.Equal(10, ((ClsLine)o).Length(), 6));
        }

        [Fact]
        public void L12_FoldLinesAndSlantEdges()
        {
            ClsXYZList low = Ring(0, 0, 0, 10, 0, 10, 10, 0, 10);
            // With sw set to 1, the same tube gives 7 lines instead of 3.
            Assert.Equal(7, ((ClsVectorFig)Develop(Ring(10, 0, 0, 10, 0, 10, 10, 0, 10), low, 1)[1]).Count);
            ClsVectorFig frustum = Develop(Ring(10, 2, 2, 8, 2, 8, 8, 2, 8), low, 0);
            ClsVectorFig outline = (ClsVectorFig)frustum[0];
            // The slant edge from (2,2,10) to (0,0,0) is √(4+4+100) = √108. It is followed by the
            // top side of 6 and the bottom side of 10.
            Assert.Equal(Math.Sqrt(108), ((ClsLine)outline[0]).Length(), 6);
            Assert.Equal(6, ((ClsLine)outline[1]).Length(), 6);
            Assert.Equal(10, ((ClsLine)outline[2]).Length(), 6);
            Assert.Equal(3, ((ClsVectorFig)frustum[1]).Count);
        }

        [Fact]
        public void L12_OutlinesOfOtherPointCountsFoldOnlyAtTheCorners()
        {
            // The extra bottom point at (5,0) adds no fold.
            ClsVectorFig fig = Develop(Ring(10, 0, 0, 10, 0, 10, 10, 0, 10), Ring(0, 0, 0, 5, 0, 10, 0, 10, 10, 0, 10), 0);
            ClsVectorFig folds = (ClsVectorFig)fig[1];
            Assert.Equal(3, folds.Count);
            Assert.All(folds.ToArray(), o => Assert.Equal(10, ((ClsLine)o).Length(), 6));
        }

        [Fact]
        public void L12_TriangleAngleAreaAndCentreDecideTheFolds()
        {
            ClsTriAngle a = new ClsTriAngle();
            a.Set(P(0, 0), P(4, 0), P(0, 3));
            ClsTriAngle flat = new ClsTriAngle();
            flat.Set(P(4, 0), P(4, 3), P(0, 3));
            ClsTriAngle up = new ClsTriAngle();
            up.Set(P(0, 0), P(0, 0, 5), P(4, 0));
            // A 3-4-5 right triangle has area 6 and centroid (4/3,1).
            Assert.Equal(6, a.AreaS(), 6);
            Near(a.GetWeightCenter(), 4.0 / 3, 1);
            Near(a.GetNormalVector(), 0, 0, 1);
            Assert.Equal(0, a.GetAngle(flat), 6);
            // `flat` is in the same plane, giving angle 0. `up` stands in the XZ plane, giving
            // π/2.
            Assert.Equal(Math.PI / 2, a.GetAngle(up), 6);
            ClsTriAngle line = new ClsTriAngle();
            line.Set(P(0, 0), P(1, 1), P(2, 2));
            // Three points on one line give area 0.
            Assert.Equal(0, line.AreaS(), 6);
        }

        [Fact]
        public void L13_ExpressionIsCalculated()
        {
            // Calc returns its result as a string.
            Assert.Equal(10, double.Parse(new ClsMathFormula().Calc("2*3+4")), 6);
        }

        /// <summary>
        /// Each call works only the innermost brackets, round or square. Without brackets, * and /
        /// come before + and -, and chains run left to right: 10-2-3 = 5, 8/2/2 = 2. A minus after
        /// an operator is read as a sign.
        /// </summary>
        [Theory]
        [InlineData("(2+3)*4", "5*4")]
        [InlineData("((1+2)*(3+4))", "((1+2)*7)")]
        [InlineData("[2+3]*2", "5*2")]
        [InlineData("10-2-3", "5")]
        [InlineData("8/2/2", "2")]
        [InlineData("2-3*4", "-10")]
        [InlineData("1.5*4", "6")]
        [InlineData("2*-3", "-6")]
        public void L13_OneBracketLevelPerCallAndOperatorOrder(string expr, string result)
        {
            Assert.Equal(result, new ClsMathFormula().Calc(expr));
        }

        [Fact]
        public void L13_CalcNonKakkoWorksAFlatExpression()
        {
            // 3*4 is worked first, then 2+12-1 = 13.
            Assert.Equal("13", new ClsMathFormula().CalcNonKakko("2+3*4-1"));
            // Numbers with no operator between them: the work ends when no + or - is left.
            Assert.True(System.Threading.Tasks.Task.Run(() => new ClsMathFormula().CalcNonKakko("1 2 3")).Wait(5000));
        }

        static CustomVertex.PositionColored V(double x, double y, double z)
        {
            CustomVertex.PositionColored v = new CustomVertex.PositionColored();
            // Direct3D vertices hold floats, so each coordinate is narrowed.
            v.X = (float)x; v.Y = (float)y; v.Z = (float)z;
            return v;
        }

        static void Same(CustomVertex.PositionColored e, CustomVertex.PositionColored a)
        {
            // Three decimals absorb the float rounding.
            Assert.Equal(e.X, a.X, 3);
            Assert.Equal(e.Y, a.Y, 3);
            Assert.Equal(e.Z, a.Z, 3);
        }

        [Fact]
        public void L14_LineArcAndTriangleDrawnWithTheirOwnCoordinates()
        {
            // Device stores one record in Draws for each Render draw call.
            Device dev = new Device();
            ClsLine ln = new ClsLine(P(0, 0, 1), P(10, 5, 2));
            ClsArc arc = new ClsArc(P(0, 0), 5, 0, Math.PI / 2);
            ClsTriAngle3D tri = new ClsTriAngle3D();
            tri.Set(P(0, 0, 0), P(10, 5, 0), P(0, 5, 3), 9);
            ln.CreateBuffer(dev);
            arc.CreateBuffer(dev);
            tri.CreateBuffer(dev);
            ln.Render(dev);
            arc.Render(dev);
            tri.Render(dev);
            Assert.Equal(3, dev.Draws.Count);
            DrawRecord l = dev.Draws[0], a = dev.Draws[1], t = dev.Draws[2];
            Assert.Equal(PrimitiveType.LineList, l.Type);
            Assert.Equal(1, l.PrimitiveCount);
            Same(V(0, 0, 1), l.Vertices[0]);
            Same(V(10, 5, 2), l.Vertices[1]);
            Assert.Equal(PrimitiveType.LineList, a.Type);
            // The quarter arc of radius 5 is drawn as 18 segments, which is 36 vertices from (5,0)
            // to (0,5), all at radius 5.
            Assert.Equal(18, a.PrimitiveCount);
            Same(V(5, 0, 0), a.Vertices[0]);
            Same(V(0, 5, 0), a.Vertices[35]);
            Assert.All(a.Vertices, v => Assert.Equal(5, Math.Sqrt(v.X * v.X + v.Y * v.Y), 3));
            Assert.Equal(PrimitiveType.TriangleList, t.Type);
            Assert.Equal(1, t.PrimitiveCount);
            Same(V(0, 0, 0), t.Vertices[0]);
            Same(V(10, 5, 0), t.Vertices[1]);
            Same(V(0, 5, 3), t.Vertices[2]);
        }

        [Fact]
        public void L14_FigureListCubeAndNcProgramRender()
        {
            Device dev = new Device();
            ClsVectorFig vf = new ClsVectorFig();
            ClsCube cube = new ClsCube();
            // The cube is centred on (1,2,3) with sides 2, 4 and 6, so its vertices span (0,0,0)
            // to (2,4,6). It is drawn as 12 indexed triangles.
            cube.Set(P(1, 2, 3), 2, 4, 6, 9);
            vf.Add(cube);
            // This zero-length line adds no draw. The nested full circle is drawn as 36 segments,
            // so there are only 2 draws.
            vf.Add(new ClsLine(P(1, 1), P(1, 1)));
            ClsVectorFig inner = new ClsVectorFig();
            inner.Add(new ClsArc(P(0, 0), 1));
            vf.Add(inner);
            vf.CreateBuffer(dev);
            vf.Render(dev);
            Assert.Equal(2, dev.Draws.Count);
            DrawRecord c = dev.Draws[0];
            Assert.True(c.Indexed);
            Assert.Equal(12, c.PrimitiveCount);
            Same(V(0, 0, 0), c.Vertices[0]);
            Same(V(2, 4, 6), c.Vertices[5]);
            Assert.Equal(36, dev.Draws[1].PrimitiveCount);

            Device dev2 = new Device();
            ClsVectorNcData nc = new ClsVectorNcData();
            // Each of the three blocks gives one draw. The coordinates come out at 1/1000 scale,
            // so X10 becomes 0.01. The G03 arc ends at (0,0.01).
            nc.Load(new ArrayList { "G90G01X10Y0", "X10Y10", "G03X0Y10I-5J0" });
            nc.CreateBuffer(dev2);
            nc.Render(dev2);
            Assert.Equal(3, dev2.Draws.Count);
            Same(V(0.01, 0, 0), dev2.Draws[0].Vertices[1]);
            Same(V(0.01, 0.01, 0), dev2.Draws[1].Vertices[1]);
            Same(V(0, 0.01, 0), dev2.Draws[2].Vertices.Last());
        }
    }
}
