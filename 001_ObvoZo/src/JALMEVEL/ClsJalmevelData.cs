/*
 * Models a set of numeric tool parameters and turns them into 2D vector figures: circles, repeated
 * tip outlines, cut lines and dimensioned detail views. Init or Load fills the scalar fields, and
 * Save writes them back as "label,value" text lines. DrawMain turns those scalars into the four
 * ClsTip members and into AngleSe2 and AngleSe3. Draw, GetZHeightDim161, GetFig169 and
 * DrawTipFigure then read that tip state, so DrawMain must run before them. The cut-line and "169"
 * helpers build their geometry around the shared origin field po and return ClsVectorFig
 * collections that callers place with ClsAffine.
 */
using System;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsDim;

namespace ObvoZo.JALMEVEL
{
    /// <summary>
    /// One instance holds the input scalars together with tip geometry and angles derived from
    /// them. Drawing calls overwrite the derived members in place, so results depend on which
    /// method ran last.
    /// </summary>
    public class ClsJalmevelData
    {
        /// <summary>
        /// rod through Gno, except skth, are the eighteen values that Save writes and Load reads
        /// back. Init supplies their defaults.
        /// </summary>
        public double rod;
        public double rid;
        public double htr;
        public double frn;
        public double ski;
        public double led;
        public double tit;
        public double til;
        public double se1;
        public double se2;
        public double se3;
        public double se4;
        public double skei;
        public double wid;
        /// <summary>
        /// skth is set only by Init, from ski, and copied by Set. Save and Load do not touch it, so
        /// loading a new ski leaves skth at its old value.
        /// </summary>
        public double skth;

        /// <summary>
        /// hno is the number of tip copies DrawMain places around the origin, one every 2π/hno
        /// radians.
        /// </summary>
        public int hno;
        /// <summary>
        /// skt reaches ClsTip.GetLeftTop as its InOut argument through Draw. When skt is 1,
        /// GetZHeightDim161 snaps the tip point onto the rid circle.
        /// </summary>
        public int skt;
        /// <summary>
        /// ltp picks how cTipA and cTipB are ordered or exchanged (0, 1 or 2) in the DrawMain
        /// variants, in GetZHeightDim161 and in DrawTipFigure.
        /// </summary>
        public int ltp;
        public int Gno;

        /// <summary>
        /// Degrees-to-radians factor. Init uses it only for skth.
        /// </summary>
        private double rad = (Math.PI / 180.0);

        /// <summary>
        /// Filled by DrawMain from cTipA. Draw treats both values as degrees and multiplies them by
        /// π/180 before rotating.
        /// </summary>
        public double AngleSe2;
        public double AngleSe3;

        /// <summary>
        /// cTipA and cTipB are the two tip outlines for each cutting position. cTipC and cTipD are
        /// filled only when ltp is 2.
        /// </summary>
        public ClsTip cTipA = new ClsTip();
        public ClsTip cTipB = new ClsTip();
        public ClsTip cTipC = new ClsTip();
        public ClsTip cTipD = new ClsTip();
        /// <summary>
        /// Holds the tip point rotated back by one pitch, written by GetZHeightDim161.
        /// </summary>
        public ObvoZo.Cls2D.ClsXYZ TipZpos = new ObvoZo.Cls2D.ClsXYZ();
        /// <summary>
        /// Written by GetAngA69AB. Ang169B is in radians and is used directly as a rotation angle.
        /// </summary>
        public double Ang169A;
        public double Ang169B;
        /// <summary>
        /// Receives the offset line l2 each time GetFig169Sub or GetFig169SubYoko runs.
        /// </summary>
        public ObvoZo.Cls2D.ClsLine Line169A = new ClsLine();
        /// <summary>
        /// Shared origin for the 169 helpers and GetFig169Line. Methods that declare a local po,
        /// such as Draw and DrawMain, shadow this field and leave it unchanged.
        /// </summary>
        private ClsXYZ po = new ClsXYZ(0.0, 0.0, 0.0);

        /// <summary>
        /// Resets every persisted scalar to fixed defaults. The tips, the angles and TipZpos keep
        /// whatever an earlier draw left in them.
        /// </summary>
        public void Init()
        {
            rod = 130.0;
            rid = 40.0;
            htr = 6.0;
            hno = 4;
            frn = 62.0;
            ski = 20.0;
            // With ski = 20, skth = 20 × π/180 ≈ 0.349 rad.
            skth = ski * rad;
            skt = 0;
            led = 16.0;
            ltp = 0;
            tit = 4.0;
            til = 25.0;
            se1 = 12.6;
            se2 = 4.00;
            se3 = 13.0;
            se4 = 10.8;
            skei = 40.0;
            wid = 40.0;
            Gno = 0;
        }

        /// <summary>
        /// Copies the scalars, both Se angles, all four tips and TipZpos from obj. Ang169A, Ang169B
        /// and Line169A are not copied.
        /// </summary>
        public void Set(ClsJalmevelData obj)
        {
            rod = obj.rod;
            rid = obj.rid;
            htr = obj.htr;
            hno = obj.hno;
            frn = obj.frn;
            ski = obj.ski;
            skt = obj.skt;
            led = obj.led;
            ltp = obj.ltp;
            tit = obj.tit;
            til = obj.til;
            se1 = obj.se1;
            se2 = obj.se2;
            se3 = obj.se3;
            se4 = obj.se4;
            skei = obj.skei;
            wid = obj.wid;
            Gno = obj.Gno;
            skth = obj.skth;
            AngleSe2 = obj.AngleSe2;
            AngleSe3 = obj.AngleSe3;
            cTipA.Set(obj.cTipA);
            cTipB.Set(obj.cTipB);
            cTipC.Set(obj.cTipC);
            cTipD.Set(obj.cTipD);
            TipZpos.Set(obj.TipZpos);
        }

        /// <summary>
        /// Emits one "label,value" line per persisted field in a fixed order. Doubles are written
        /// with one decimal, so 4.26 is saved as "4.3" and reloads as 4.3. Integers are written
        /// without decimals.
        /// </summary>
        public System.Collections.ArrayList Save()
        {
            System.Collections.ArrayList strList = new System.Collections.ArrayList();
            string tempStr = "";

            // The labels are padded with spaces before the comma. Load matches with StartsWith, so
            // the padding does not affect reading.
            tempStr = "外径    ," + rod.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "内径    ," + rid.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "小円径  ," + htr.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "刃数    ," + hno.ToString("0");
            strList.Add(tempStr);
            tempStr = "Ｆ径    ," + frn.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "スクイ角," + ski.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "スクイ種," + skt.ToString("0");
            strList.Add(tempStr);
            tempStr = "リード角," + led.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "リード種," + ltp.ToString("0");
            strList.Add(tempStr);
            tempStr = "チップ厚," + tit.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "チップ長," + til.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "背１    ," + se1.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "背２    ," + se2.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "背３    ," + se3.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "背４    ," + se4.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "Ｓ径    ," + skei.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "幅      ," + wid.ToString("0.0");
            strList.Add(tempStr);
            tempStr = "G54No   ," + Gno.ToString("0");
            strList.Add(tempStr);
            return strList;
        }

        /// <summary>
        /// Assigns each line to a field by the label before the first comma. Lines whose label
        /// matches nothing are skipped, and fields with no line keep their current values. A
        /// matching line that has no comma makes strary[1] throw IndexOutOfRangeException.
        /// </summary>
        public void Load(System.Collections.ArrayList strList)
        {
            foreach (string tempStr in strList)
            {
                // Only parts 0 and 1 are read, so any further commas on a line are ignored.
                string[] strary = tempStr.Split(',');
                if (strary[0].StartsWith("外径"))
                {
                    rod = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("内径"))
                {
                    rid = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("小円径"))
                {
                    htr = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("刃数"))
                {
                    hno = ClsValue.StrToInt(strary[1]);
                }
                else if (strary[0].StartsWith("Ｆ径"))
                {
                    frn = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("スクイ角"))
                {
                    ski = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("スクイ"))
                {
                    skt = ClsValue.StrToInt(strary[1]);
                }
                else if (strary[0].StartsWith("リード角"))
                {
                    led = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("リード種"))
                {
                    ltp = ClsValue.StrToInt(strary[1]);
                }
                else if (strary[0].StartsWith("チップ厚"))
                {
                    tit = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("チップ長"))
                {
                    til = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("背１"))
                {
                    se1 = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("背２"))
                {
                    se2 = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("背３"))
                {
                    se3 = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("背４"))
                {
                    se4 = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("Ｓ径"))
                {
                    skei = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("幅"))
                {
                    wid = ClsValue.StrToDouble(strary[1]);
                }
                else if (strary[0].StartsWith("G54No"))
                {
                    Gno = ClsValue.StrToInt(strary[1]);
                }
            }
        }

        /// <summary>
        /// Builds the base figure once. When Sw is 1 it also lays out extra views in a row, spaced
        /// by rod + 20 (150 with the default rod of 130). At 1× is a copy rotated by -AngleSe2, at
        /// +1× in y is the tip side view, at 2× a copy rotated by -AngleSe3, at 4× and 5× plain
        /// copies, and at 6× a copy plus the two 169 lines rotated by -Ang169B.
        /// </summary>
        public ClsVectorFig Draw(int Sw)
        {
            ClsVectorFig vfSe = new ClsVectorFig();
            // Runs first because it fills the tips and AngleSe2/AngleSe3 that every later view
            // reads.
            vfSe = DrawMain(0, skt, ltp);
            ClsVectorFig vfs = new ClsVectorFig();
            vfs.Set(vfSe);
            ClsVectorFig vf = new ClsVectorFig();
            vf.Add(vfs);

            if (Sw == 1)
            {
                // This local po shadows the origin field, so moving it does not shift the 169
                // geometry.
                ClsXYZ po = new ClsXYZ(rod + 20.0, 0.0, 0.0);
                ClsAffine af = new ClsAffine();
                af.Init();
                af.SetRotateZ(-AngleSe2 * (Math.PI / 180.0));
                af.SetPararell(po);
                ClsVectorFig vfse = vfs.AffineConvert(af);
                vf.Add(vfse);

                // vfs is reused here for the tip view. It is cleared and refilled from vfSe before
                // each later base copy.
                vfs = DrawTipFigure();
                po.Set(0.0, rod + 20.0, 0.0);
                af.Init();
                af.SetPararell(po);
                ClsVectorFig vft = vfs.AffineConvert(af);
                vf.Add(vft);

                po.Set(2.0 * (rod + 20.0), 0.0, 0.0);
                vfs.Clear();
                vfs.Set(vfSe);
                af.Init();
                af.SetRotateZ(-AngleSe3 * (Math.PI / 180.0));
                af.SetPararell(po);
                ClsVectorFig vff = vfs.AffineConvert(af);
                vf.Add(vff);

                po.Set(4.0 * (rod + 20.0), 0.0, 0.0);
                vfs.Clear();
                vfs.Set(vfSe);
                af.Init();
                af.SetPararell(po);
                ClsVectorFig vfr = vfs.AffineConvert(af);
                vf.Add(vfr);

                po.Set(5.0 * (rod + 20.0), 0.0, 0.0);
                vfs.Clear();
                vfs.Set(vfSe);
                af.Init();
                af.SetPararell(po);
                ClsVectorFig vfe = vfs.AffineConvert(af);
                vf.Add(vfe);

                // Must run before GetFig169Line and the rotation below, because it sets Ang169B
                // from the current tip arc endpoints.
                GetAngA69AB();

                po.Set(6.0 * (rod + 20.0), 0.0, 0.0);
                vfs.Clear();
                vfs.Set(vfSe);
                ClsVectorFig v169 = GetFig169Line();
                vfs.Add(v169);
                af.Init();
                af.SetRotateZ(-Ang169B);
                af.SetPararell(po);
                ClsVectorFig v160f = vfs.AffineConvert(af);
                vf.Add(v160f);
            }
            return vf;
        }

        /// <summary>
        /// Returns two lines of length 2·ll crossing at (cx, cy), one vertical and one horizontal,
        /// both with LineType 1.
        /// </summary>
        public ClsVectorFig DrawCenterLine(double cx, double cy, double ll)
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsXYZ sp = new ClsXYZ(cx, cy - ll, 0.0);
            ClsXYZ ep = new ClsXYZ(cx, cy + ll, 0.0);
            ClsXYZ sp1 = new ClsXYZ(cx - ll, cy, 0.0);
            ClsXYZ ep1 = new ClsXYZ(cx + ll, cy, 0.0);

            ClsLine el0 = new ClsLine(sp, ep);
            el0.Em.LineType = 1;
            vf.Add(el0);
            ClsLine el1 = new ClsLine(sp1, ep1);
            el1.Em.LineType = 1;
            vf.Add(el1);
            return vf;
        }

        /// <summary>
        /// Draws three circles of radius rod/2, frn/2 and skei/2 around the origin. It then sets up
        /// cTipA and cTipB from the scalars, stores AngleSe2/AngleSe3, and repeats the tip figure
        /// hno times around the origin. The branching on the lead uses the field ltp.
        /// </summary>
        public ClsVectorFig DrawMain(int SwCenter, int InOut, int LeadType)
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsXYZ sp = new ClsXYZ(0.0, 0.0, 0.0);
            ClsXYZ ep = new ClsXYZ(0.0, rod * 0.5, 0.0);
            // A zero rid is replaced permanently by rod. This affects later calls and also the rod
            // != rid test below.
            if (rid == 0.0)
            {
                rid = rod;
            }
            ClsLine el = new ClsLine(sp, ep);
            if (SwCenter > 0)
            {
                DrawCenterLine(0.0, 0.0, rod * 0.5 + 20.0);
            }
            // 外径
            ClsArc arc0 = new ClsArc();
            arc0.Set(sp, rod * 0.5);
            vf.Add(arc0);
            // Ｆ径
            ClsArc arc1 = new ClsArc();
            arc1.Set(sp, frn * 0.5);
            vf.Add(arc1);
            // Ｓ径
            ClsArc arc2 = new ClsArc();
            arc2.Set(sp, skei * 0.5);
            vf.Add(arc2);

            //チップ
            cTipA.SetTip(led, tit, til);
            // The tip setup order matters: SetTip gives the sizes, GetLeftTop places the tip
            // between the rod and rid radii, and SetSArcDt adds the arc data that CopySeLine and
            // SetSeLine build on.
            cTipA.GetLeftTop(InOut, 0.5 * rod, 0.5 * rid, ski);
            cTipA.SetSArcDt(0.5 * frn, htr, led);
            // With no lead, cTipB starts as an exact copy of cTipA. B receives the outer-radius se
            // lines, which are copied into A before A gets its own inner-radius line.
            if (led == 0.0)
            {
                cTipB.Set(cTipA);
                cTipB.SetSeLine(hno, 0.5 * rod, se1, se2, se3);
                cTipA.CopySeLine(cTipB);
                cTipA.SetSeLine(hno, se4, 0.5 * rid);
            }
            else
            {
                // B is shifted along x by wid·tan(led). With wid 40 and led 16°, cpd = 40 × 0.2867
                // ≈ 11.47.
                double cpd = wid * Math.Tan(led * (Math.PI / 180.0));
                ClsXYZ po = new ClsXYZ(cpd, 0.0, 0.0);
                cTipB.Set(cTipA);
                cTipB = cTipB.Move(po);
                cTipB.SetSeLine(hno, 0.5 * rod, se1, se2, se3);
                cTipA.CopySeLine(cTipB);
                cTipA.SetSeLine(hno, se4, 0.5 * rid);
                // For ltp 1 the two tips exchange roles through a temporary, so cTipA ends up
                // holding the shifted tip.
                if (ltp == 1)
                {
                    ClsTip ctp = new ClsTip();
                    ctp.Set(cTipA);
                    cTipA.Set(cTipB);
                    cTipB.Set(ctp);
                }
                // For ltp 2, cTipC and cTipD keep copies of B and A. They are not drawn here.
                if (ltp == 2)
                {
                    cTipC.Set(cTipB);
                    cTipD.Set(cTipA);
                }
            }

            ClsVectorFig vft = cTipA.Draw();
            // Both angles are read from cTipA after any exchange, so for ltp 1 they come from the
            // shifted tip.
            AngleSe2 = cTipA.GetSe2Angle();
            AngleSe3 = cTipA.GetSe3Angle();
            vf.Add(vft);

            // The second tip is drawn only if it can differ from the first, that is when there is
            // a lead or when rid differs from rod.
            int sw = 0;
            if (led != 0.0)
            {
                sw = 1;
            }
            if (rod != rid)
            {
                sw = 1;
            }
            if (sw > 0)
            {
                ClsVectorFig vfst = cTipB.Draw();
                vft.Add(vfst);
            }
            // Each pass rotates the previous copy by th, so the copies land at cumulative angles.
            // With hno 4, th = π/2 and three copies appear at 90°, 180° and 270°. If hno is 1 or
            // less the loop does not run.
            double th = (2.0 * Math.PI) / hno;
            ClsAffine af = new ClsAffine();
            for (int i = 0; i < hno - 1; i++)
            {
                af.Init();
                af.SetRotateZ(th);
                vft = vft.AffineConvert(af);
                vf.Add(vft);
            }
            return vf;
        }

        /// <summary>
        /// Same construction as DrawMain, except that ltp 1 does not exchange the tips, and for ltp
        /// 2 cTipC copies A and cTipD copies B.
        /// </summary>
        public ClsVectorFig DrawMain01(int SwCenter, int InOut, int LeadType)
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsXYZ sp = new ClsXYZ(0.0, 0.0, 0.0);
            ClsXYZ ep = new ClsXYZ(0.0, rod * 0.5, 0.0);
            if (rid == 0.0)
            {
                rid = rod;
            }
            ClsLine el = new ClsLine(sp, ep);
            if (SwCenter > 0)
            {
                DrawCenterLine(0.0, 0.0, rod * 0.5 + 20.0);
            }
            // 外径
            ClsArc arc0 = new ClsArc();
            arc0.Set(sp, rod * 0.5);
            vf.Add(arc0);
            // Ｆ径
            ClsArc arc1 = new ClsArc();
            arc1.Set(sp, frn * 0.5);
            vf.Add(arc1);
            // Ｓ径
            ClsArc arc2 = new ClsArc();
            arc2.Set(sp, skei * 0.5);
            vf.Add(arc2);

            //チップ
            cTipA.SetTip(led, tit, til);
            cTipA.GetLeftTop(InOut, 0.5 * rod, 0.5 * rid, ski);
            cTipA.SetSArcDt(0.5 * frn, htr, led);
            if (led == 0.0)
            {
                cTipB.Set(cTipA);
                cTipB.SetSeLine(hno, 0.5 * rod, se1, se2, se3);
                cTipA.CopySeLine(cTipB);
                cTipA.SetSeLine(hno, se4, 0.5 * rid);
            }
            else
            {
                double cpd = wid * Math.Tan(led * (Math.PI / 180.0));
                ClsXYZ po = new ClsXYZ(cpd, 0.0, 0.0);
                cTipB.Set(cTipA);
                cTipB = cTipB.Move(po);
                cTipB.SetSeLine(hno, 0.5 * rod, se1, se2, se3);
                cTipA.CopySeLine(cTipB);
                cTipA.SetSeLine(hno, se4, 0.5 * rid);
                if (ltp == 2)
                {
                    cTipC.Set(cTipA);
                    cTipD.Set(cTipB);
                }
            }

            ClsVectorFig vft = cTipA.Draw();
            AngleSe2 = cTipA.GetSe2Angle();
            AngleSe3 = cTipA.GetSe3Angle();
            vf.Add(vft);

            int sw = 0;
            if (led != 0.0)
            {
                sw = 1;
            }
            if (rod != rid)
            {
                sw = 1;
            }
            if (sw > 0)
            {
                ClsVectorFig vfst = cTipB.Draw();
                vft.Add(vfst);
            }
            double th = (2.0 * Math.PI) / hno;
            ClsAffine af = new ClsAffine();
            for (int i = 0; i < hno - 1; i++)
            {
                af.Init();
                af.SetRotateZ(th);
                vft = vft.AffineConvert(af);
                vf.Add(vft);
            }
            return vf;
        }

        /// <summary>
        /// Variant in which ltp also changes how the tips are built. For ltp 0, and for ltp 2 with
        /// a lead, the path matches DrawMain. Otherwise cTipA is built by MakeFig, cTipB is derived
        /// from it with the inner se line, and the two are exchanged.
        /// </summary>
        public ClsVectorFig DrawMain02(int SwCenter, int InOut, int LeadType)
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsXYZ sp = new ClsXYZ(0.0, 0.0, 0.0);
            ClsXYZ ep = new ClsXYZ(0.0, rod * 0.5, 0.0);
            if (rid == 0.0)
            {
                rid = rod;
            }
            ClsLine el = new ClsLine(sp, ep);
            if (SwCenter > 0)
            {
                DrawCenterLine(0.0, 0.0, rod * 0.5 + 20.0);
            }
            // 外径
            ClsArc arc0 = new ClsArc();
            arc0.Set(sp, rod * 0.5);
            vf.Add(arc0);
            // Ｆ径
            ClsArc arc1 = new ClsArc();
            arc1.Set(sp, frn * 0.5);
            vf.Add(arc1);
            // Ｓ径
            ClsArc arc2 = new ClsArc();
            arc2.Set(sp, skei * 0.5);
            vf.Add(arc2);

            //チップ
            cTipA.SetTip(led, tit, til);
            cTipA.GetLeftTop(InOut, 0.5 * rod, 0.5 * rid, ski);
            cTipA.SetSArcDt(0.5 * frn, htr, led);
            if (led == 0.0)
            {
                if (ltp == 0)
                {
                    cTipB.Set(cTipA);
                    cTipB.SetSeLine(hno, 0.5 * rod, se1, se2, se3);
                    cTipA.CopySeLine(cTipB);
                    cTipA.SetSeLine(hno, se4, 0.5 * rid);
                }
                else
                {
                    // MakeFig receives every size itself here, instead of going through the
                    // SetSeLine pair used in the ltp 0 path.
                    cTipA.MakeFig(hno, 0.5 * rod, 0.5 * frn, htr, se1, se2, se3, led);
                    cTipB.Set(cTipA);
                    cTipB.SetSeLine(hno, se4, 0.5 * rid);
                    ClsTip ctp = new ClsTip();
                    ctp.Set(cTipA);
                    cTipA.Set(cTipB);
                    cTipB.Set(ctp);
                }
            }
            else
            {
                double cpd = wid * Math.Tan(led * (Math.PI / 180.0));
                ClsXYZ po = new ClsXYZ(cpd, 0.0, 0.0);
                // ltp 2 takes the plain path for A and B and then builds C and D separately below.
                if (ltp == 0 || ltp == 2)
                {
                    cTipB.Set(cTipA);
                    cTipB = cTipB.Move(po);
                    cTipB.SetSeLine(hno, 0.5 * rod, se1, se2, se3);
                    cTipA.CopySeLine(cTipB);
                    cTipA.SetSeLine(hno, se4, 0.5 * rid);
                }
                else
                {
                    cTipA.MakeFig(hno, 0.5 * rod, 0.5 * frn, htr, se1, se2, se3, led);
                    cTipB.Set(cTipA);
                    cTipB = cTipB.Move(po);
                    cTipB.SetSeLine(hno, se4, 0.5 * rid);
                    ClsTip ctp = new ClsTip();
                    ctp.Set(cTipA);
                    cTipA.Set(cTipB);
                    cTipB.Set(ctp);
                }
                // Runs after the A/B branch, so cTipC starts from the unexchanged cTipA and is
                // rebuilt with GetLeftTop, SetSArcDt and MakeFig.
                if (ltp == 2)
                {
                    cTipC.Set(cTipA);
                    cTipC.GetLeftTop(InOut, 0.5 * rod, 0.5 * rid, ski);
                    cTipC.SetSArcDt(0.5 * frn, htr, led);
                    cTipC.MakeFig(hno, 0.5 * rod, 0.5 * frn, htr, se1, se2, se3, led);
                    cTipD.Set(cTipA);
                    cTipD = cTipD.Move(po);
                    cTipD.SetSeLine(hno, se4, 0.5 * rid);
                    // C and D are exchanged the same way A and B are in the ltp 1 path.
                    ClsTip ctp = new ClsTip();
                    ctp.Set(cTipC);
                    cTipC.Set(cTipD);
                    cTipD.Set(ctp);
                }
            }

            ClsVectorFig vft = cTipA.Draw();
            AngleSe2 = cTipA.GetSe2Angle();
            AngleSe3 = cTipA.GetSe3Angle();
            vf.Add(vft);

            int sw = 0;
            if (led != 0.0)
            {
                sw = 1;
            }
            if (rod != rid)
            {
                sw = 1;
            }
            if (sw > 0)
            {
                ClsVectorFig vfst = cTipB.Draw();
                vft.Add(vfst);
            }
            double th = (2.0 * Math.PI) / hno;
            ClsAffine af = new ClsAffine();
            for (int i = 0; i < hno - 1; i++)
            {
                af.Init();
                af.SetRotateZ(th);
                vft = vft.AffineConvert(af);
                vf.Add(vft);
            }
            return vf;
        }
        /// <summary>
        /// Returns the point at x = xx on the circle of radius Fr + Hr about the origin, taking the
        /// positive y. For Fr 31, Hr 6, xx 10: lr = 37 and ly = √(27 × 47) ≈ 35.62. If |xx| &gt;
        /// lr, Math.Sqrt gives NaN.
        /// </summary>
        public ClsXYZ GetCenterHtr(double Fr, double Hr, double xx)
        {
            double lr = Fr + Hr;
            double ly = Math.Sqrt((lr - xx) * (lr + xx));
            ClsXYZ po = new ClsXYZ(xx, ly, 0.0);
            return po;
        }

        /// <summary>
        /// Intersects the origin circle of radius Fr with the circle of radius hr at pc, and
        /// returns whichever crossing point has the larger y. On a tie, pa is kept.
        /// </summary>
        public ClsXYZ GetHtrStp(double Fr, ClsXYZ pc, double hr)
        {
            ClsXYZ po = new ClsXYZ(0.0, 0.0, 0.0);
            ClsArc farc = new ClsArc(po, Fr);
            ClsArc harc = new ClsArc(pc, hr);
            ClsCrossPoint cp = farc.crsrr(harc);
            ClsXYZ tp = cp.pa;
            if (tp.y < cp.pb.y)
            {
                tp = cp.pb;
            }
            return tp;
        }
        /// <summary>
        /// Point form of CrsLY: x = xl, y = √(Fr² − xl²), upper half only.
        /// </summary>
        public ClsXYZ GetSe1p(double Fr, double xl)
        {
            double yl = Math.Sqrt((Fr - xl) * (Fr + xl));
            ClsXYZ po = new ClsXYZ(xl, yl, 0.0);
            return po;
        }

        /// <summary>
        /// Height of the circle of radius rr at abscissa xx, written as (rr − xx)(rr + xx) to avoid
        /// squaring. For rr 65, xx 16: √(49 × 81) = 63. Gives NaN when |xx| &gt; rr.
        /// </summary>
        public double CrsLY(double rr, double xx)
        {
            double yyy = Math.Sqrt((rr - xx) * (rr + xx));
            return yyy;
        }

        /// <summary>
        /// Builds the same frame as DrawSeFig and returns only the trimmed line l5. That line runs
        /// parallel to l4, from (Ls, 0) to (Le, −wid), at distance off + off3 using op as the
        /// reference point. It is cut at the horizontal lines y = off + off2 and y = −wid − off −
        /// off2.
        /// </summary>
        public ClsLine GetLeadCutLine(int sw, double wid, double Ls, double Le, double off, double off2, double off3)
        {
            ClsXYZ ep1 = new ClsXYZ(0, off + off2, 0.0);
            ClsXYZ ep2 = new ClsXYZ(Ls + Le, off + off2, 0.0);
            ClsXYZ sp1 = new ClsXYZ(0.0, 0.0, 0.0);
            ClsXYZ sp2 = new ClsXYZ(Ls, 0.0, 0.0);
            ClsXYZ sp3 = new ClsXYZ(0.0, -wid, 0.0);
            ClsXYZ sp4 = new ClsXYZ(Le, -wid, 0.0);
            ClsXYZ sp5 = new ClsXYZ(0, -wid - off - off2, 0.0);
            ClsXYZ sp6 = new ClsXYZ(Ls + Le, -wid - off - off2, 0.0);
            ClsLine l1 = new ClsLine(ep1, sp5);
            ClsLine l2 = new ClsLine(sp1, sp2);
            ClsLine l3 = new ClsLine(sp3, sp4);
            ClsLine l4 = new ClsLine(sp2, sp4);
            // sw scales how far the reference point sits beyond Ls. With sw 0 it is exactly at x =
            // Ls.
            ClsXYZ op = new ClsXYZ(Ls + sw * (off + off2), 0.0, 0.0);
            ClsLine l5 = l4.getPararellLine(op, off + off3);
            ClsLine l6 = new ClsLine(ep1, ep2);
            // The start of l5 is moved to its crossing with the top line, and the end to its
            // crossing with the bottom line, so the returned segment spans the full band.
            ClsCrossPoint cp = l5.crsll(l6);
            l5.Sp.Set(cp.pa);
            l6.Ep.Set(cp.pa);
            ClsLine l7 = new ClsLine(sp5, sp6);
            cp = l5.crsll(l7);
            l5.Ep.Set(cp.pa);
            l7.Ep.Set(cp.pa);
            return l5;
        }

        /// <summary>
        /// Draws the frame, the slanted line l4 and its trimmed parallel l5. It adds four
        /// dimensions: the full height from y = 0 down to the bottom line, the lengths of the
        /// trimmed top and bottom lines, and the top band height off + off2.
        /// </summary>
        public ClsVectorFig DrawSeFig(int sw, double Wid, double La, double Lb, double Off, double Off2, double Off3)
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsXYZ ep1 = new ClsXYZ(0, Off + Off2, 0.0);
            ClsXYZ ep2 = new ClsXYZ(La + Lb, Off + Off2, 0.0);
            ClsXYZ sp1 = new ClsXYZ(0.0, 0.0, 0.0);
            ClsXYZ sp2 = new ClsXYZ(La, 0.0, 0.0);
            ClsXYZ sp3 = new ClsXYZ(0.0, -Wid, 0.0);
            ClsXYZ sp4 = new ClsXYZ(Lb, -Wid, 0.0);
            ClsXYZ sp5 = new ClsXYZ(0, -Wid - Off - Off2, 0.0);
            ClsXYZ sp6 = new ClsXYZ(La + Lb, -Wid - Off - Off2, 0.0);
            ClsLine l1 = new ClsLine(ep1, sp5);
            vf.Add(l1);
            ClsLine l2 = new ClsLine(sp1, sp2);
            vf.Add(l2);
            ClsLine l3 = new ClsLine(sp3, sp4);
            vf.Add(l3);
            ClsLine l4 = new ClsLine(sp2, sp4);
            vf.Add(l4);
            ClsXYZ op = new ClsXYZ(La + sw * (Off + Off2), 0.0, 0.0);
            ClsLine l5 = l4.getPararellLine(op, Off + Off3);
            ClsLine l6 = new ClsLine(ep1, ep2);
            ClsCrossPoint cp = l5.crsll(l6);
            l5.Sp.Set(cp.pa);
            l6.Ep.Set(cp.pa);
            ClsLine l7 = new ClsLine(sp5, sp6);
            cp = l5.crsll(l7);
            l5.Ep.Set(cp.pa);
            l7.Ep.Set(cp.pa);
            vf.Add(l6);
            vf.Add(l7);
            vf.Add(l5);

            ClsDimension d0 = new ClsDimension();
            d0.Init();
            // Vertical dimensions use angle π/2 and sit 10 units left of x = 0. Horizontal ones
            // use angle 0 and sit 10 units above or below their lines.
            ClsXYZ dan = new ClsXYZ(-10.0, (sp5.y + sp1.y) * 0.5, 0.0);
            d0.Set(sp1, sp5, dan, Math.PI / 2.0);
            vf.Add(d0);

            ClsDimension d4 = new ClsDimension();
            d4.Init();
            // l6 and l7 were trimmed to the l5 crossings above, so these dimensions measure up to
            // the slanted cut rather than to La + Lb.
            ClsXYZ dan4 = new ClsXYZ((l6.Sp.x + l6.Ep.x) * 0.5, ep1.y + 10.0, 0.0);
            d4.Set(l6.Sp, l6.Ep, dan4, 0.0);
            vf.Add(d4);

            ClsDimension d5 = new ClsDimension();
            d5.Init();
            ClsXYZ dan5 = new ClsXYZ((l7.Sp.x + l7.Ep.x) * 0.5, l7.Ep.y - 10.0, 0.0);
            d5.Set(l7.Sp, l7.Ep, dan5, 0.0);
            vf.Add(d5);

            ClsDimension d1 = new ClsDimension();
            d1.Init();
            ClsXYZ dan1 = new ClsXYZ(-10.0, (ep1.y + sp1.y) * 0.5, 0.0);
            d1.Set(ep1, sp1, dan1, Math.PI / 2.0);
            vf.Add(d1);

            return vf;
        }

        /// <summary>
        /// Guide lines stand at x = Off, 0, −Wid and −Wid − Off. The line from (0, Ys) to (−Wid,
        /// Ye) is offset by Off1 with sp8 as reference, and its ends are moved onto the two outer
        /// guides. With Wid 40 and Off 5, the result spans x = 5 to x = −45.
        /// </summary>
        public ClsLine GetCutLine(double Wid, double Ys, double Ye, double Off, double Off1)
        {
            // The guides reach 30 units above and below y = 0. Only their x positions affect the
            // crossings.
            double ofs = 30.0;
            ClsXYZ sp1 = new ClsXYZ(Off, ofs, 0.0);
            ClsXYZ sp2 = new ClsXYZ(0.0, ofs, 0.0);
            ClsXYZ sp3 = new ClsXYZ(-Wid, ofs, 0.0);
            ClsXYZ sp4 = new ClsXYZ(-Wid - Off, ofs, 0.0);

            ClsXYZ sp5 = new ClsXYZ(Off, -ofs, 0.0);
            ClsXYZ sp6 = new ClsXYZ(0.0, Ys, 0.0);
            ClsXYZ sp7 = new ClsXYZ(-Wid, Ye, 0.0);
            ClsXYZ sp8 = new ClsXYZ(-Wid - Off, -ofs, 0.0);

            ClsLine l1 = new ClsLine(sp1, sp5);
            ClsLine l2 = new ClsLine(sp2, sp6);
            ClsLine l3 = new ClsLine(sp3, sp7);
            ClsLine l4 = new ClsLine(sp4, sp8);

            ClsLine l5 = new ClsLine(sp6, sp7);
            // l2 and l3 are built but only l1 and l4 are used for trimming.
            ClsLine l6 = l5.offSet(Off1, sp8);

            ClsCrossPoint cp1 = l6.crsll(l1);
            l6.Sp.Set(cp1.pa);

            ClsCrossPoint cp2 = l6.crsll(l4);
            l6.Ep.Set(cp2.pa);

            return l6;
        }

        /// <summary>
        /// Draws the GetCutLine construction with its guides, and shortens the outer guides l1 and
        /// l4 so they end on the cut line. It adds four vertical dimensions from the origin: to Ys
        /// and the right cut end on the right side, and to Ye and the left cut end on the left
        /// side.
        /// </summary>
        public ClsVectorFig DrawFigCutLine(double Wid, double Ys, double Ye, double Off, double Off1)
        {
            ClsXYZ po = new ClsXYZ(0.0, 0.0, 0.0);
            double ofs = 30.0;
            ClsXYZ sp1 = new ClsXYZ(Off, ofs, 0.0);
            ClsXYZ sp2 = new ClsXYZ(0.0, ofs, 0.0);
            ClsXYZ sp3 = new ClsXYZ(-Wid, ofs, 0.0);
            ClsXYZ sp4 = new ClsXYZ(-Wid - Off, ofs, 0.0);

            ClsXYZ sp5 = new ClsXYZ(Off, -ofs, 0.0);
            ClsXYZ sp6 = new ClsXYZ(0.0, Ys, 0.0);
            ClsXYZ sp7 = new ClsXYZ(-Wid, Ye, 0.0);
            ClsXYZ sp8 = new ClsXYZ(-Wid - Off, -ofs, 0.0);

            ClsLine l1 = new ClsLine(sp1, sp5);
            ClsLine l2 = new ClsLine(sp2, sp6);
            ClsLine l3 = new ClsLine(sp3, sp7);
            ClsLine l4 = new ClsLine(sp4, sp8);

            ClsLine l5 = new ClsLine(sp6, sp7);
            ClsLine l6 = l5.offSet(Off1, sp8);

            ClsCrossPoint cp1 = l6.crsll(l1);
            l6.Sp.Set(cp1.pa);
            l1.Ep.Set(cp1.pa);
            // sp5 and sp8 are moved to the crossing points so that d1 and d3 measure to the ends
            // of the cut line rather than to the ±30 guide ends.
            sp5.Set(cp1.pa);

            ClsCrossPoint cp2 = l6.crsll(l4);
            l6.Ep.Set(cp2.pa);
            l4.Ep.Set(cp2.pa);
            sp8.Set(cp2.pa);

            ClsVectorFig vf = new ClsVectorFig();
            vf.Add(l1);
            vf.Add(l2);
            vf.Add(l3);
            vf.Add(l4);
            vf.Add(l6);

            ClsDimension d0 = new ClsDimension();
            d0.Init();
            // The right-hand dimensions are stacked 10 and 20 units beyond x = Off.
            ClsXYZ dan = new ClsXYZ(Off + 10.0, 0.0, 0.0);
            d0.Set(po, sp6, dan, Math.PI / 2.0);
            vf.Add(d0);

            ClsDimension d1 = new ClsDimension();
            d1.Init();
            ClsXYZ dan1 = new ClsXYZ(Off + 20.0, 0.0, 0.0);
            d1.Set(po, sp5, dan1, Math.PI / 2.0);
            vf.Add(d1);

            ClsDimension d2 = new ClsDimension();
            d2.Init();
            // The left-hand pair sits at −wid − Off − 10 and −20, using the class field wid rather
            // than the Wid parameter.
            ClsXYZ dan2 = new ClsXYZ(-wid - Off - 10.0, 0.0, 0.0);
            d2.Set(po, sp7, dan2, Math.PI / 2.0);
            vf.Add(d2);

            ClsDimension d3 = new ClsDimension();
            d3.Init();
            ClsXYZ dan3 = new ClsXYZ(-wid - Off - 20.0, 0.0, 0.0);
            d3.Set(po, sp8, dan3, Math.PI / 2.0);
            vf.Add(d3);
            return vf;
        }

        /// <summary>
        /// Takes the midpoint of cTipB's Se2Line and cTipA's TipLeftTop, which DrawMain must
        /// already have set. It rotates the tip point back by one pitch, stores it in TipZpos, and
        /// dimensions both heights against (rod/2, 0). The result is shifted by (xl, yl).
        /// </summary>
        public ClsVectorFig GetZHeightDim161(double xl, double yl)
        {
            ClsVectorFig vf = new ClsVectorFig();

            ClsXYZ sp0 = new ClsXYZ(0.5 * rod, 0.0, 0.0);
            ClsXYZ sp1 = cTipB.Se2Line.Sp;
            ClsXYZ ep1 = cTipB.Se2Line.Ep;
            ClsXYZ lef1 = cTipA.TipLeftTop;
            // For ltp 1 the roles are read from the opposite tips, matching the exchange of cTipA
            // and cTipB in DrawMain.
            if (ltp == 1)
            {
                sp1 = cTipA.Se2Line.Sp;
                ep1 = cTipA.Se2Line.Ep;
                lef1 = cTipB.TipLeftTop;
            }
            ClsXYZ hp1 = sp1.Middle(ep1);
            ClsXYZ tp1 = new ClsXYZ(lef1);
            // With skt 1 the tip point is lifted or dropped onto the rid/2 circle at the same x,
            // using CrsLY.
            if (skt == 1)
            {
                double yyy = CrsLY(0.5 * rid, tp1.x);
                tp1.y = yyy;
            }

            ClsAffine af = new ClsAffine();
            af.Init();
            // A rotation of −2π/hno moves the point back by one tip pitch. With hno 4 that is
            // −90°.
            af.SetRotateZ(-(Math.PI * 2.0) / hno);
            tp1 = af.Cvt(tp1);
            TipZpos.Set(tp1);
            ClsXYZ mp = hp1.Middle(tp1);

            ClsDimension dm0 = new ClsDimension();
            dm0.Init();
            // The two dimensions are placed 10 and 15 units right of the outer radius so they do
            // not overlap.
            ClsXYZ mp0 = new ClsXYZ(0.5 * rod + 10.0, mp.y, 0.0);
            dm0.Set(sp0, hp1, mp0, Math.PI / 2.0);
            vf.Add(dm0);

            ClsDimension dm1 = new ClsDimension();
            dm1.Init();
            ClsXYZ mp1 = sp0.Middle(tp1);
            ClsXYZ mp2 = new ClsXYZ(0.5 * rod + 15.0, tp1.y, 0.0);
            dm1.Set(sp0, tp1, mp2, Math.PI / 2.0);
            vf.Add(dm1);

            // The translation is applied last, so every point above is computed about the origin.
            ClsXYZ po = new ClsXYZ(xl, yl, 0.0);
            ClsAffine af1 = new ClsAffine();
            af1.Init();
            af1.SetPararell(po);
            ClsVectorFig vf1 = vf.AffineConvert(af1);
            return vf1;
        }

        /// <summary>
        /// One vertical dimension from (rod/2, 0) to the start of cTipA's TipLine, placed 10 units
        /// right of the outer radius and then shifted by (xl, yl).
        /// </summary>
        public ClsVectorFig GetZHeightDim164(double xl, double yl)
        {
            ClsVectorFig vf = new ClsVectorFig();

            ClsXYZ sp0 = new ClsXYZ(0.5 * rod, 0.0, 0.0);
            ClsXYZ hp1 = cTipA.TipLine.Sp;
            ClsXYZ mp1 = sp0.Middle(hp1);

            ClsDimension dm0 = new ClsDimension();
            dm0.Init();
            ClsXYZ mp0 = new ClsXYZ(0.5 * rod + 10.0, mp1.y, 0.0);
            dm0.Set(sp0, hp1, mp0, Math.PI / 2.0);
            vf.Add(dm0);

            ClsXYZ po = new ClsXYZ(xl, yl, 0.0);
            ClsAffine af1 = new ClsAffine();
            af1.Init();
            af1.SetPararell(po);
            vf = vf.AffineConvert(af1);
            return vf;
        }

        /// <summary>
        /// Measures how far the arc endpoints of cTipA and cTipB lie from a line through po at
        /// Ang169B + 90°. It passes these distances to GetFig169SubYoko and, when sw is 1, moves
        /// and rotates the result by Ang169B.
        /// </summary>
        public ClsVectorFig GetFig169(int sw,double off)
        {
            ClsVectorFig vff = new ClsVectorFig();
            ClsXYZ ply = cTipA.BArcDt.Ep;
            ClsXYZ ply2 = cTipB.BArcDt.Ep;

            ClsLine l1 = new ClsLine(po, ply);
            ClsLine l2 = new ClsLine(po, ply2);

            GetAngA69AB();

            double ang = Ang169B;
            // ip is only a direction point 50 units from po. DistanceLP then measures the
            // distances of ply and ply2 to the line through po and ip.
            ClsXYZ ip = po.polarToRect(50.0, ang + (Math.PI / 2.0));
            ClsLine l3 = new ClsLine(po, ip);
            double d1 = l3.DistanceLP(ply);
            double d2 = l3.DistanceLP(ply2);
            // When rod equals rid both sides use d1, so the two ends of the drawn band get the
            // same depth.
            if (rod == rid)
            {
                d2 = d1;
            }
            ClsVectorFig vf = GetFig169SubYoko(d1, d2, off);
            if (sw == 1)
            {
                // With rod 130, wid 40 and off 5, the figure is moved to x = −65 − 40 − 5 − 30 =
                // −140.
                ClsXYZ spp=new ClsXYZ(-0.5*rod-wid-off-30.0,0.0,0.0);
                ClsAffine af=new ClsAffine();
                af.Init();
                af.SetPararell(spp);
                af.SetRotateZ(ang);
                vf=vf.AffineConvert(af);
            }
            vff.Add(vf);

            return vff;
        }

        /// <summary>
        /// Vertical layout: a slanted line runs from (0, xa) to (wid, xb), and a parallel line at
        /// distance off is trimmed by the two verticals. The steps, base line and two vertical
        /// dimensions close the outline. All points are relative to po, and the trimmed parallel is
        /// stored in Line169A.
        /// </summary>
        public ClsVectorFig GetFig169Sub(double xa, double xb, double off)
        {
            ClsVectorFig vff = new ClsVectorFig();
            ClsXYZ sp1 = new ClsXYZ(po.x, po.y + xa, po.z);
            ClsXYZ sp2 = new ClsXYZ(po.x + wid, po.y + xb, po.z);
            ClsXYZ ep1 = new ClsXYZ(po.x - off - 1.0, po.y, po.z);
            ClsXYZ ep2 = new ClsXYZ(sp2.x + off + 1.0, po.y, po.z);
            ClsXYZ s3 = new ClsXYZ(sp1.x, sp1.y + off, sp1.z);
            ClsXYZ s2 = new ClsXYZ(sp2.x, po.y, po.z);
            ClsLine l1 = new ClsLine(sp1, sp2);
            // s3 lies off units above sp1 and serves as the reference point for the side on which
            // the parallel is taken.
            ClsLine l2 = l1.getPararellLine(s3, off);
            ClsLine l3 = new ClsLine(po, sp1);
            ClsLine l4 = new ClsLine(s2, sp2);
            ClsCrossPoint cp1 = l3.crsll(l2);
            l3.Ep.Set(cp1.pa);
            l2.Sp.Set(cp1.pa);
            ClsCrossPoint cp2 = l4.crsll(l2);
            l4.Ep.Set(cp2.pa);
            l2.Ep.Set(cp2.pa);
            // in1 and in2 carry the heights of the trimmed parallel out to the ends of the base
            // line at ±(off + 1).
            ClsXYZ in1 = new ClsXYZ(ep1.x, cp1.pa.y, po.z);
            ClsXYZ in2 = new ClsXYZ(ep2.x, cp2.pa.y, po.z);
            ClsLine l5 = new ClsLine(ep1, in1);
            ClsLine l6 = new ClsLine(ep2, in2);
            ClsLine l7 = new ClsLine(in1, cp1.pa);
            ClsLine l8 = new ClsLine(in2, cp2.pa);
            ClsLine l9 = new ClsLine(ep1, ep2);
            vff.Add(l1);
            vff.Add(l2);
            vff.Add(l3);
            vff.Add(l4);
            vff.Add(l5);
            vff.Add(l6);
            vff.Add(l7);
            vff.Add(l8);
            vff.Add(l9);
            ClsXYZ os1 = new ClsXYZ(ep2.x + 10.0, ep2.y, ep2.z);
            ClsDimension ds1 = new ClsDimension();
            ds1.Set(ep2, in2, os1, Math.PI / 2.0);
            vff.Add(ds1);

            ClsXYZ so = new ClsXYZ(ep1.x - 10.0, ep1.y, ep1.z);
            ClsDimension dso = new ClsDimension();
            dso.Set(ep1, in1, so, Math.PI / 2.0);
            vff.Add(dso);
            Line169A.Set(l2);
            return vff;
        }

        /// <summary>
        /// The same construction as GetFig169Sub turned a quarter turn. The slanted line runs from
        /// (xa, 0) to (xb, −wid), the band extends along y, and the dimensions are horizontal
        /// (angle 0).
        /// </summary>
        public ClsVectorFig GetFig169SubYoko(double xa, double xb, double off)
        {
            ClsVectorFig vff = new ClsVectorFig();
            ClsXYZ sp1 = new ClsXYZ(po.x + xa, po.y, po.z);
            ClsXYZ sp2 = new ClsXYZ(po.x + xb, po.y - wid, po.z);
            ClsXYZ ep1 = new ClsXYZ(po.x, po.y + off + 1.0, po.z);
            ClsXYZ ep2 = new ClsXYZ(po.x, sp2.y - off - 1.0, po.z);
            ClsXYZ s3 = new ClsXYZ(sp1.x + off, sp1.y, sp1.z);
            ClsXYZ s2 = new ClsXYZ(po.x, sp2.y, po.z);
            ClsLine l1 = new ClsLine(sp1, sp2);
            ClsLine l2 = l1.getPararellLine(s3, off);
            ClsLine l3 = new ClsLine(po, sp1);
            ClsLine l4 = new ClsLine(s2, sp2);
            ClsCrossPoint cp1 = l3.crsll(l2);
            l3.Ep.Set(cp1.pa);
            l2.Sp.Set(cp1.pa);
            ClsCrossPoint cp2 = l4.crsll(l2);
            l4.Ep.Set(cp2.pa);
            l2.Ep.Set(cp2.pa);
            ClsXYZ in1 = new ClsXYZ(cp1.pa.x, ep1.y, po.z);
            ClsXYZ in2 = new ClsXYZ(cp2.pa.x, ep2.y, po.z);
            ClsLine l5 = new ClsLine(ep1, in1);
            ClsLine l6 = new ClsLine(ep2, in2);
            ClsLine l7 = new ClsLine(in1, cp1.pa);
            ClsLine l8 = new ClsLine(in2, cp2.pa);
            ClsLine l9 = new ClsLine(ep1, ep2);
            vff.Add(l1);
            vff.Add(l2);
            vff.Add(l3);
            vff.Add(l4);
            vff.Add(l5);
            vff.Add(l6);
            vff.Add(l7);
            vff.Add(l8);
            vff.Add(l9);
            // Dimension anchors sit 10 units diagonally out from each base end so the two labels
            // separate.
            ClsXYZ os1 = new ClsXYZ(ep2.x + 10.0, ep2.y - 10.0, ep2.z);
            ClsDimension ds1 = new ClsDimension();
            ds1.Set(ep2, in2, os1, 0.0);
            vff.Add(ds1);

            ClsXYZ so = new ClsXYZ(ep1.x + 10.0, ep1.y + 10.0, ep1.z);
            ClsDimension dso = new ClsDimension();
            dso.Set(ep1, in1, so, 0.0);
            vff.Add(dso);
            Line169A.Set(l2);
            return vff;
        }

        /// <summary>
        /// Step table on rod: below 120 gives 25, 120 to 170 inclusive gives 18, above 170 gives 15
        /// (in degrees). The default rod of 130 gives 18, and 170.1 gives 15.
        /// </summary>
        private double Get169Angle()
        {
            double ret = 0.0;
            if (rod < 120.0)
            {
                ret += 25.0;
            }
            else if (rod <= 170.0)
            {
                ret += 18.0;
            }
            else
            {
                ret += 15.0;
            }
            return ret;
        }

        /// <summary>
        /// Ang169B is the direction from po to cTipA's arc endpoint, reduced by Get169Angle
        /// converted to radians. Ang169A is whatever l1.Angle(l2) returns for the two endpoint
        /// rays.
        /// </summary>
        private void GetAngA69AB()
        {
            ClsXYZ ply = cTipA.BArcDt.Ep;
            ClsXYZ ply2 = cTipB.BArcDt.Ep;

            ClsLine l1 = new ClsLine(po, ply);
            ClsLine l2 = new ClsLine(po, ply2);

            // For example, a ray at π/2 with rod 130 gives Ang169B = 90° − 18° = 72° ≈ 1.257 rad.
            double ang = l1.Angle();
            ang -= Get169Angle() * (Math.PI / 180.0);
            Ang169A = l1.Angle(l2);
            Ang169B = ang;
        }

        /// <summary>
        /// Two rays from po to the arc endpoints of cTipA and cTipB. Draw overlays them on the last
        /// copy.
        /// </summary>
        public ClsVectorFig GetFig169Line()
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsXYZ ply = cTipA.BArcDt.Ep;
            ClsXYZ ply2 = cTipB.BArcDt.Ep;

            ClsLine l1 = new ClsLine(po, ply);
            ClsLine l2 = new ClsLine(po, ply2);

            vf.Add(l1);
            vf.Add(l2);
            return vf;
        }

        /// <summary>
        /// Side view of the two tips: cTipB's top edge stays in place and cTipA's sits wid higher,
        /// joined by the side lines t0 and t1. The ends are cut with 1-unit clearance lines.
        /// Projection lines whose lengths come from the circle heights end on a 1-unit relief,
        /// drawn as an arc or as a straight line. The view is dimensioned by width, side length and
        /// the two outer projections.
        /// </summary>
        public ClsVectorFig DrawTipFigure()
        {
            ClsVectorFig vf = new ClsVectorFig();
            ClsXYZ lt1 = new ClsXYZ();
            ClsXYZ rt1 = new ClsXYZ();

            ClsXYZ lb1 = new ClsXYZ();
            ClsXYZ rb1 = new ClsXYZ();

            ClsXYZ lt2 = new ClsXYZ();
            ClsXYZ rt2 = new ClsXYZ();
            // Each edge starts at the tip's TipLeftTop and runs TipT to the right.
            lt1.Set(cTipB.TipLeftTop);
            rt1 = new ClsXYZ(lt1);
            rt1.x += cTipB.TipT;
            lt2.Set(cTipA.TipLeftTop);
            lt2.y += wid;
            rt2 = new ClsXYZ(lt2);
            rt2.x += cTipA.TipT;
            ClsLine tl1 = new ClsLine(lt1, rt1);
            ClsLine tl2 = new ClsLine(lt2, rt2);
            ClsLine t0 = new ClsLine(lt1, lt2);
            ClsLine t1 = new ClsLine(rt1, rt2);
            ClsLine cll1 = new ClsLine();
            ClsLine cll2 = new ClsLine();
            // ang0 is the direction of the left side, and dst0 is the spacing between the two
            // sides. Both are reused for the perpendicular cuts below.
            double ang0 = t0.Angle();
            double dst0 = t0.DistanceLP(t1.Sp);

            // The cut lines sit 1 unit outside each tip edge. Each is crossed with one side, and a
            // perpendicular of length dst0 from that crossing reaches the other side.
            lt1.y -= 1.0;
            rt1.y -= 1.0;
            ClsLine ctl1 = new ClsLine(lt1, rt1);

            // ltp 0 starts the bottom cut from the right side t1, and other values start from t0.
            // The top cut below uses the opposite side, so the two cuts are mirrored.
            if (ltp == 0)
            {
                ClsCrossPoint ccp1 = ctl1.crsll(t1);
                rb1 = ccp1.pa.polarToRect(dst0, ang0 + (Math.PI / 2.0));
                cll1.Set(ccp1.pa, rb1);
                t1.Sp.Set(ccp1.pa);
                t0.Sp.Set(rb1);
            }
            else
            {
                ClsCrossPoint ccp1 = ctl1.crsll(t0);
                lb1 = ccp1.pa.polarToRect(dst0, ang0 - (Math.PI / 2.0));
                cll1.Set(ccp1.pa, lb1);
                t1.Sp.Set(lb1);
                t0.Sp.Set(ccp1.pa);
            }
            lt2.y += 1.0;
            rt2.y += 1.0;
            ClsLine ctl2 = new ClsLine(lt2, rt2);
            if (ltp == 0)
            {
                ClsCrossPoint ccp2 = ctl2.crsll(t0);
                lb1 = ccp2.pa.polarToRect(dst0, ang0 - (Math.PI / 2.0));
                cll2.Set(ccp2.pa, lb1);
                t0.Ep.Set(ccp2.pa);
                t1.Ep.Set(lb1);
            }
            else
            {
                {
                    ClsCrossPoint ccp2 = ctl2.crsll(t1);
                    rb1 = ccp2.pa.polarToRect(dst0, ang0 + (Math.PI / 2.0));
                    cll2.Set(ccp2.pa, rb1);
                    t0.Ep.Set(rb1);
                    t1.Ep.Set(ccp2.pa);
                }
            }

            ClsXYZ pc = tl1.Sp.Middle(tl2.Sp);
            // xyy1 is the mean of rid and rod, and half of it is used as a radius. With rid 40 and
            // rod 130 that radius is 42.5.
            double xyy1 = 0.5 * (rid + rod);
            // ddd is subtracted from each circle height, so every projection length is measured
            // relative to cTipA's top minus its TipL.
            double ddd = cTipA.TipLeftTop.y - cTipA.TipL;
            double yy1 = CrsLY(0.5 * rod, lt2.x) - ddd;
            double yy2 = CrsLY(0.5 * xyy1, pc.x) - ddd;
            double yy31 = CrsLY(0.5 * rid, lt1.x) - ddd;
            // For ltp 0 the outer and inner radii trade places between the top and bottom
            // projections.
            if (ltp == 0)
            {
                yy1 = CrsLY(0.5 * rid, lt2.x) - ddd;
                yy31 = CrsLY(0.5 * rod, lt1.x) - ddd;
            }
            // Projection lines start df = 15 units beyond their base points along the normal, so
            // they stand clear of the outline.
            double df = 15.0;
            ang0 += (Math.PI / 2.0);
            ClsXYZ rtp1 = t0.Ep.polarToRect(df, ang0);
            ClsXYZ ltp1 = tl2.Sp.polarToRect(df, ang0);
            ClsXYZ pd1 = pc.polarToRect(df, ang0);
            ClsXYZ pdd11 = tl1.Sp.polarToRect(df, ang0);
            ClsXYZ lep1 = t0.Sp.polarToRect(df, ang0);
            ClsXYZ rrp1 = rtp1.polarToRect(yy1, ang0);
            ClsXYZ lpp = ltp1.polarToRect(yy1, ang0);
            ClsXYZ llp = pd1.polarToRect(yy2, ang0);
            ClsXYZ lrp1 = pdd11.polarToRect(yy31, ang0);
            ClsXYZ lerp = lep1.polarToRect(yy31, ang0);
            ClsLine rtQ1 = new ClsLine(rtp1, rrp1);
            ClsLine ltQ1 = new ClsLine(ltp1, lpp);
            ClsLine plQ1 = new ClsLine(pd1, llp);
            ClsLine ptQ1 = new ClsLine(pdd11, lrp1);
            ClsLine lpQ1 = new ClsLine(lep1, lerp);
            ClsLine lrtq1 = new ClsLine(rtp1, lep1);
            // A straight relief is used when there is no lead, or when Arc3p yields a zero radius
            // for the three end points. Otherwise an arc through them is drawn.
            int sw0 = 1;
            if (led == 0.0)
            {
                sw0 = 0;
            }
            if (sw0 == 1)
            {
                ClsArc arcC = new ClsArc();
                arcC.Arc3p(lpp, llp, lrp1);
                if (arcC.rr == 0.0)
                {
                    sw0 = 0;
                }
            }
            if (sw0 == 0)
            {
                ClsLine clt = new ClsLine();
                clt.Set(lpp, lrp1);
                ClsLine cltA = new ClsLine();
                // The relief line is offset 1 unit and the two outer projections are trimmed to
                // it. If a crossing reports cf other than 1, that end stays at a default ClsXYZ.
                cltA = clt.Offset(-1, 1.0);
                ClsCrossPoint ccp1 = cltA.crsll(rtQ1);
                ClsXYZ rt11 = new ClsXYZ();
                if (ccp1.cf == 1)
                {
                    rt11.Set(ccp1.pa);
                }
                ClsCrossPoint ccp2 = cltA.crsll(lpQ1);
                ClsXYZ rt22 = new ClsXYZ();
                if (ccp2.cf == 1)
                {
                    rt22.Set(ccp2.pa);
                }
                cltA.Sp.Set(rt11);
                cltA.Ep.Set(rt22);
                rtQ1.Ep.Set(rt11);
                lpQ1.Ep.Set(rt22);
                ClsXYZ dop = new ClsXYZ(pc);
                dop.x += 40.0;
                ClsDimension dw0 = new ClsDimension();
                // The dimensions are shared by both branches: edge spacing 40 right of pc, the
                // length of t1 20 off it, and each trimmed projection 15 off to its outer side.
                dw0.Set(tl1.Sp, tl2.Sp, dop, Math.PI / 2.0);
                ClsXYZ dop2 = new ClsXYZ(pc);
                dop2 = dop2.polarToRect(20.0, t1.Angle() - (Math.PI / 2.0));
                ClsDimension dw1 = new ClsDimension();
                dw1.Set(t1.Sp, t1.Ep, dop2, t1.Angle());
                ClsXYZ dop3 = rtQ1.Sp.Middle(rtQ1.Ep);
                ang0 = rtQ1.Angle();
                dop3 = dop3.polarToRect(15.0, ang0 - (Math.PI / 2.0));
                ClsDimension dw1a = new ClsDimension();
                dw1a.Set(rtQ1.Sp, rtQ1.Ep, dop3, ang0);
                ClsXYZ dop4 = lpQ1.Sp.Middle(lpQ1.Ep);
                ang0 = lpQ1.Angle();
                dop4 = dop4.polarToRect(15.0, ang0 + (Math.PI / 2.0));
                ClsDimension dw1b = new ClsDimension();
                dw1b.Set(lpQ1.Sp, lpQ1.Ep, dop4, ang0);
                vf.Add(clt);
                vf.Add(cltA);
                vf.Add(dw0);
                vf.Add(dw1);
                vf.Add(dw1a);
                vf.Add(dw1b);
            }
            else
            {
                ClsArc ca1 = new ClsArc();
                ca1.Arc3p(lpp, llp, lrp1);
                ca1.Sp.Set(lpp);
                ca1.Ep.Set(lrp1);
                ClsArc ca2 = new ClsArc();
                ca2.Set(ca1);
                // The second arc is 1 unit larger in radius. Its crossings with the outer
                // projections become its own ends and the new ends of those lines.
                ca2.rr++;
                ClsXYZ nrb1 = ca2.crsrl(rtQ1, rrp1);
                ClsXYZ nrt1 = ca2.crsrl(lpQ1, lerp);
                ca2.Sp.Set(nrb1);
                ca2.Ep.Set(nrt1);

                rtQ1.Ep.Set(nrb1);
                lpQ1.Ep.Set(nrt1);
                ClsXYZ dop = new ClsXYZ(pc);
                dop.x += 40.0;
                ClsDimension dw0 = new ClsDimension();
                dw0.Set(tl1.Sp, tl2.Sp, dop, Math.PI / 2.0);
                ClsXYZ dop2 = new ClsXYZ(pc);
                dop2 = dop2.polarToRect(20.0, t1.Angle() - (Math.PI / 2.0));
                ClsDimension dw1 = new ClsDimension();
                dw1.Set(t1.Sp, t1.Ep, dop2, t1.Angle());
                ClsXYZ dop3 = rtQ1.Sp.Middle(rtQ1.Ep);
                ang0 = rtQ1.Angle();
                dop3 = dop3.polarToRect(15.0, ang0 - (Math.PI / 2.0));
                ClsDimension dw1a = new ClsDimension();
                dw1a.Set(rtQ1.Sp, rtQ1.Ep, dop3, ang0);
                ClsXYZ dop4 = lpQ1.Sp.Middle(lpQ1.Ep);
                ang0 = lpQ1.Angle();
                dop4 = dop4.polarToRect(15.0, ang0 + (Math.PI / 2.0));
                ClsDimension dw1b = new ClsDimension();
                dw1b.Set(lpQ1.Sp, lpQ1.Ep, dop4, ang0);
                vf.Add(ca1);
                vf.Add(ca2);
                vf.Add(dw0);
                vf.Add(dw1);
                vf.Add(dw1a);
                vf.Add(dw1b);
            }
            // The outline, cut lines and projections are added after the branch so that both
            // relief styles share them.
            vf.Add(tl1);
            vf.Add(tl2);
            vf.Add(t0);
            vf.Add(t1);
            vf.Add(cll1);
            vf.Add(cll2);
            vf.Add(rtQ1);
            vf.Add(ltQ1);
            vf.Add(plQ1);
            vf.Add(ptQ1);
            vf.Add(lpQ1);
            vf.Add(lrtq1);
            return vf;
        }
    }
}
