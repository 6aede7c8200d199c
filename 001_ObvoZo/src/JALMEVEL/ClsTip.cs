//********************************************************************
//       ClsTip
//*******************************************************************
using System;

namespace ObvoZo.JALMEVEL
{
    /// <summary>
    /// チップ
    /// </summary>
    public class ClsTip
    {
        /// <summary>パッドと溝のクリアランス</summary>
        public double Clearace = 0.35;

        /// <summary>チップ左上のポイント</summary>
		public ObvoZo.Cls2D.ClsXYZ TipLeftTop = new ObvoZo.Cls2D.ClsXYZ();
        /// <summary>
        /// Effective width of the tip, set by SetTip as (thickness + Clearace) / cos(lead angle),
        /// and used as the x offset from TipLeftTop to the tip's right edge.
        /// </summary>
        public double TipT;
        /// <summary>
        /// Length of the tip downward from TipLeftTop, used as the y offset to the tip's bottom
        /// edge.
        /// </summary>
        public double TipL;
		/// <summary>
		/// In the methods shown, this point is only copied by Set and shifted by Move.
		/// </summary>
		public ObvoZo.Cls2D.ClsXYZ TipUnderPt = new ObvoZo.Cls2D.ClsXYZ();

        /// <summary>放電のない部分</summary>
        public ObvoZo.Cls2D.ClsArc BArcDt = new ObvoZo.Cls2D.ClsArc();
        /// <summary>放電の起こす部分</summary>
        public ObvoZo.Cls2D.ClsArc SArcDt = new ObvoZo.Cls2D.ClsArc();
        /// <summary>チップと円弧の接点から放電半径とのクロスする点までの直線</summary>
        public ObvoZo.Cls2D.ClsLine Se2Line = new ObvoZo.Cls2D.ClsLine();
        /// <summary>放電半径と円弧のクロスポイントから円周と交わるポイントまでの直線</summary>
        public ObvoZo.Cls2D.ClsLine Se3Line = new ObvoZo.Cls2D.ClsLine();
        /// <summary>チップの長辺</summary>
        public ObvoZo.Cls2D.ClsLine TipLine = new ObvoZo.Cls2D.ClsLine();


        /// <summary>角度定数</summary>
        double rad = Math.PI / 180;

        /// <summary>基準点</summary>
        ObvoZo.Cls2D.ClsXYZ BaseP = new ObvoZo.Cls2D.ClsXYZ(0, 0, 0);

        public void SetTip(double LeadAng, double tipt, double tipl)
        {
            //チップ厚みにクリアランスを加え、チップの傾きを考慮する
            double cl = tipt + Clearace;
            // Example: tipt 3 with Clearace 0.35 gives 3.35 at a lead angle of 0 and 6.7 at 60
            // degrees (cos 0.5); as the angle nears 90 the divisor nears zero and TipT grows
            // without bound.
            TipT = cl / Math.Cos(LeadAng * rad);
            TipL = tipl;
        }

        /// <summary>
        /// 小用のセット
        /// </summary>
        /// <param name="obj"></param>
        public void Set(ClsTip obj)
        {
            // Scalar fields are assigned directly, and each geometry member receives obj's value
            // through its own Set.
            Clearace = obj.Clearace;
            TipT = obj.TipT;
            TipL = obj.TipL;

            TipLeftTop.Set(obj.TipLeftTop);
            TipUnderPt.Set(obj.TipUnderPt);
            BArcDt.Set(obj.BArcDt);
            SArcDt.Set(obj.SArcDt);
            Se2Line.Set(obj.Se2Line);
            Se3Line.Set(obj.Se3Line);
            TipLine.Set(obj.TipLine);
        }

        /// <summary>
        /// 平行移動
        /// </summary>
        /// <param name="mv"></param>
        /// <returns></returns>
        public ClsTip Move(ObvoZo.Cls2D.ClsXYZ mv)
        {
            // All work is done on a new tip filled from this one, so this tip's own fields are not
            // reassigned.
            ClsTip rtn = new ClsTip();
            rtn.Set(this);

            ClsAffine af = new ClsAffine();
            af.Init();
            // Init runs before the translation is set so the transform starts from its initial
            // state before the shift is added.
            af.SetPararell(mv);

            rtn.TipLeftTop = af.Cvt(rtn.TipLeftTop);
            rtn.TipUnderPt=af.Cvt(rtn.TipUnderPt);
            rtn.BArcDt=rtn.BArcDt.Affine(af);
            rtn.SArcDt = rtn.SArcDt.Affine(af);
            rtn.Se2Line = rtn.Se2Line.Affine(af);
            rtn.Se3Line = rtn.Se3Line.Affine(af);
            rtn.TipLine = rtn.TipLine.Affine(af);
            return rtn;
        }

        /// <summary>
        /// 放電寸法(Se2Line、Se3LIne)コピー
        /// </summary>
        /// <param name="obj"></param>
        public void CopySeLine(ClsTip obj)
        {
            Se2Line.Set(obj.Se2Line);
            Se3Line.Set(obj.Se3Line);
        }

        /// <summary>
        /// 放電寸法(Se2Line、Se3LIne)のセット
        /// </summary>
        /// <param name="Hno"></param>
        /// <param name="Se4"></param>
        /// <param name="Rr"></param>
        public void SetSeLine(int Hno, double Se4, double Rr)
        {
            // The directions of the current Se2Line and Se3Line are read before both are
            // overwritten, so both lines must already hold usable lines, e.g. from CopySeLine.
            ObvoZo.Cls2D.ClsXYZ s2p = Se2Line.GetVector();
            ObvoZo.Cls2D.ClsXYZ s3p = Se3Line.GetVector();

            #region Se2Line

            //リードカットの角度によってずれないようにチップ右端から求める
            double xx = TipLeftTop.x + TipT + Se4;
            // CrsLY takes the positive root, so the start point lies on the upper half of the
            // circle of radius Rr - 2 about the origin.
            double yy = CrsLY(Rr - 2, xx);
            ObvoZo.Cls2D.ClsXYZ p = new ObvoZo.Cls2D.ClsXYZ(xx, yy, 0);
            ObvoZo.Cls2D.ClsXYZ s = p.Vector(s2p,50);
            Se2Line.Set(p, s);

            #endregion

            #region Se3Line

            //SE3直線を求める
            ObvoZo.Cls2D.ClsXYZ sep = new ObvoZo.Cls2D.ClsXYZ(SArcDt.Sp);
            // A full turn divided by Hno; e.g. Hno 8 gives about 0.785 rad (45 degrees). Hno 0
            // makes this division by zero yield infinity.
            double se3Ang = 6.28318530717959 / Hno;
            ClsAffine af = new ClsAffine();
            af.Init();
            af.SetRotateZ(-se3Ang);//反時計回りを正とする
            sep = af.Cvt(sep);//SE3の終点
            // Uses the old Se3Line direction with the value 50 to make the line's other point, so
            // the joining below is left to the intersection.
            ObvoZo.Cls2D.ClsXYZ sl = sep.Vector(s3p, 50);
            Se3Line.Set(sl, sep);
            #endregion

            //交点を求める
            ClsCrossPoint cp = Se2Line.crsll(Se3Line);
            //交点でつなぐ
            Se2Line.Ep.Set(cp.pa);
            // Both lines are cut or extended to the point where they cross, so Se2Line ends
            // exactly where Se3Line starts.
            Se3Line.Sp.Set(cp.pa);

            //チップ底面のアーク
            ObvoZo.Cls2D.ClsXYZ lefBottom = new ObvoZo.Cls2D.ClsXYZ(TipLeftTop);
            lefBottom.x = lefBottom.x + TipT;
            lefBottom.y = CrsLY(Rr - 2, lefBottom.x);//始点

            // The arc is drawn about the origin on radius Rr - 2, from the Se2 start point to the
            // point on that circle under the tip's right edge.
            BArcDt.Set(BaseP, Rr - 2, Se2Line.Sp, lefBottom);
        }


        public ObvoZo.Cls2D.ClsXYZ GetLeftTop(int InOut, double OutR, double InnR, double Ang)
        {
            ObvoZo.Cls2D.ClsXYZ st = new ObvoZo.Cls2D.ClsXYZ();

            //荒間
            double atr = (90 - Ang) * rad;
            // Point at radius OutR and angle (90 - Ang) degrees from the origin; e.g. Ang 0 gives
            // an angle of 90 degrees.
            st = BaseP.polarToRect(OutR, atr);
            if (InOut == 1)
            {
                ObvoZo.Cls2D.ClsArc loArcDt = new ObvoZo.Cls2D.ClsArc();
                loArcDt.Set(BaseP, InnR);
                st = BaseP.polarToRect(InnR, atr);
                // For InOut 1, x comes from the InnR radius and y is then lifted onto the OutR
                // circle at that x.
                st.y = CrsLY(OutR, st.x);
            }

            // Stored as the tip's corner, which SetSArcDt, SetSeLine, MakeFig and DrawTip all
            // read, so this must run first.
            TipLeftTop.Set(st);

            return st;
        }

        public void SetSArcDt(double FrnR, double sArcR, double LeadAng)
        {
            double cl = 2 / Math.Cos(LeadAng * rad);
            ObvoZo.Cls2D.ClsXYZ p = new ObvoZo.Cls2D.ClsXYZ
                (TipLeftTop.x + TipT - cl, TipLeftTop.y - TipL, 0);
            // Center at x = p.x - sArcR on the circle of radius FrnR + sArcR, so a circle of
            // radius sArcR there touches the FrnR circle from outside.
            ObvoZo.Cls2D.ClsXYZ cp = GetCenterHtr(FrnR, sArcR, p.x - sArcR);
            // With the center sArcR left of p, this is the rightmost point of the arc's circle,
            // directly above or below p.
            ObvoZo.Cls2D.ClsXYZ tlsp = new ObvoZo.Cls2D.ClsXYZ(p.x, cp.y, 0);
            ObvoZo.Cls2D.ClsXYZ sp = GetHtrStp(FrnR + 0.3, cp, sArcR);

            TipLine.Set(p, tlsp);
            SArcDt.Set(cp, sArcR, sp, tlsp);
        }


        /// <summary>
        /// Se2Line,Se3Line を求める
        /// <para>Set時必要</para> 
        /// </summary>
        /// <param name="Hno">球の数</param>
        /// <param name="RR"></param>
        /// <param name="Se1"></param>
        /// <param name="Se2"></param>
        /// <param name="Se3"></param>
        public void SetSeLine(int Hno, double RR, double Se1, double Se2, double Se3)
        {
            // Se2 starts on the circle of radius RR - 2 at x = tip right edge + Se1; Se2 is added
            // to that x and Se3 is used as an absolute y for the end point.
            ObvoZo.Cls2D.ClsXYZ p = GetSe1p(RR - 2, TipLeftTop.x + TipT + Se1);
            ObvoZo.Cls2D.ClsXYZ p1 = new ObvoZo.Cls2D.ClsXYZ(p.x + Se2, Se3, 0);
            Se2Line.Set(p, p1);

            //Se3
            double a = 6.28318530717959 / Hno;
            ClsAffine af = new ClsAffine();
            af.Init();
            af.SetRotateZ(-a);//反時計回りを正とする

            // Needs SArcDt already set, e.g. by SetSArcDt, because its start point is rotated by
            // one 1/Hno of a turn to end Se3Line.
            ObvoZo.Cls2D.ClsXYZ p2 = af.Cvt(SArcDt.Sp);

            // Se3Line starts at Se2Line's end, so the two lines are joined without an intersection
            // step.
            Se3Line.Set(p1, p2);

            #region チップ底面のアーク修正
            ObvoZo.Cls2D.ClsXYZ lefBottom = new ObvoZo.Cls2D.ClsXYZ(TipLeftTop.x + TipT,0,0);
            double s = CrsLY(RR - 2, lefBottom.x);
            lefBottom.y = s;//始点

            BArcDt.Set(BaseP, RR - 2, p, lefBottom);
            #endregion
        }

        /// <summary>
        /// GuiControl用
        /// </summary>
        /// <param name="Hno"></param>
        /// <param name="RR"></param>
        /// <param name="FrnR"></param>
        /// <param name="sArcR"></param>
        /// <param name="Se1"></param>
        /// <param name="Se2"></param>
        /// <param name="Se3"></param>
        /// <param name="LeadAng"></param>
        public void MakeFig(int Hno, double RR, double FrnR, double sArcR, double Se1, double Se2, double Se3,double LeadAng)
        {
            // Builds in one pass the same tip line, Sarc, Se2, Se3 and bottom arc as SetSArcDt
            // followed by the five-argument SetSeLine; TipLeftTop, TipT and TipL must already be
            // set.
            double cl = 2 / Math.Cos(LeadAng * rad);
            ObvoZo.Cls2D.ClsXYZ p = new ObvoZo.Cls2D.ClsXYZ
                (TipLeftTop.x + TipT - cl, TipLeftTop.y - TipL, 0);

            ObvoZo.Cls2D.ClsXYZ cp = GetCenterHtr(FrnR, sArcR, p.x - sArcR);
            ObvoZo.Cls2D.ClsXYZ tlsp = new ObvoZo.Cls2D.ClsXYZ(p.x, cp.y, 0);

            //Se2
            ObvoZo.Cls2D.ClsXYZ p1 = GetSe1p(RR - 2, TipLeftTop.x + TipT + Se1);
            ObvoZo.Cls2D.ClsXYZ p2 = new ObvoZo.Cls2D.ClsXYZ(p1.x + Se2, Se3, 0);

            //Se3始点
            ObvoZo.Cls2D.ClsXYZ sp = GetHtrStp(FrnR + 0.3, cp, sArcR);

            TipLine.Set(p, tlsp);
            Se2Line.Set(p1, p2);


            //放電寸法
            double a = 6.28318530717959 / Hno;
            ClsAffine af = new ClsAffine();

            af.Init();
            af.SetRotateZ(-a);//反時計回りを正とする
            ObvoZo.Cls2D.ClsXYZ p3 = af.Cvt(sp);
            // Se3Line runs from the end of Se2Line to the Sarc start point rotated by -2π/Hno.
            Se3Line.Set(p2, p3);

            #region チップ底面のアーク

            SArcDt.Set(cp, sArcR, sp, tlsp);

            ObvoZo.Cls2D.ClsXYZ lefBottom = new ObvoZo.Cls2D.ClsXYZ(TipLeftTop.x + TipT, 0, 0);
            double s = CrsLY(RR - 2, lefBottom.x);
            lefBottom.y = s;//始点

            BArcDt.Set(BaseP, RR - 2, p1, lefBottom);
        
            #endregion
        }

        #region FIg用アルゴリズム

        /// <summary>
        /// 放電部分の始点求める
        /// </summary>
        /// <param name="Fr">友内円半径</param>
        /// <param name="pc">放電部分の円中心</param>
        /// <param name="hr">寸法</param>
        /// <returns></returns>
        public ObvoZo.Cls2D.ClsXYZ GetHtrStp(double Fr, ObvoZo.Cls2D.ClsXYZ pc, double hr)
        {
            ObvoZo.Cls2D.ClsXYZ bp = new ObvoZo.Cls2D.ClsXYZ(0,0,0);
            ObvoZo.Cls2D.ClsArc ar0 = new ObvoZo.Cls2D.ClsArc(bp, Fr);
            ObvoZo.Cls2D.ClsArc ar1 = new ObvoZo.Cls2D.ClsArc(pc, hr);

            // Intersection of the circle of radius Fr about the origin with the circle of radius
            // hr about pc.
            ClsCrossPoint cp = ar0.crsrr(ar1);

            //２つの交点のうちY座標の大きい交点をとります。

            ObvoZo.Cls2D.ClsXYZ ch = cp.pa;
            // The point with the larger y is kept; when both are equal, pa stays.
            if (ch.y < cp.pb.y)
            {
                ch = cp.pb;
            }

            return ch;
        }
        public ObvoZo.Cls2D.ClsXYZ GetSe1p(double Fr, double xl)
        {
            // Same result as CrsLY, returned as the point (xl, y).
            double tr = Math.Sqrt((Fr - xl) * (Fr + xl));
            ObvoZo.Cls2D.ClsXYZ p = new ObvoZo.Cls2D.ClsXYZ(xl, tr, 0);
            return p;
        }
        public ObvoZo.Cls2D.ClsXYZ GetCenterHtr(double Fr, double Hr, double xx)
        {
            double r = Fr + Hr;
            // Example: Fr 20, Hr 5, xx 15 gives r 25 and yy = sqrt(10 × 40) = 20.
            double yy = Math.Sqrt((r - xx) * (r + xx));
            ObvoZo.Cls2D.ClsXYZ p = new ObvoZo.Cls2D.ClsXYZ(xx, yy, 0);
            return p;
        }
        public double CrsLY(double rr, double xx)
        {
            // Height of the circle of radius rr at x, written as (rr - xx)(rr + xx); e.g. rr 10,
            // xx 6 gives sqrt(4 × 16) = 8. If |xx| exceeds rr, Math.Sqrt returns NaN.
            double y = Math.Sqrt((rr - xx) * (rr + xx));
            return y;
        }

        /// <summary>
        /// チップの形を作る
        /// </summary>
        /// <returns></returns>
        public ObvoZo.ClsVector.ClsVectorFig DrawTip()
        {
            ObvoZo.ClsVector.ClsVectorFig rtn = new ObvoZo.ClsVector.ClsVectorFig();
            ObvoZo.Cls2D.ClsXYZ p = new ObvoZo.Cls2D.ClsXYZ(TipLeftTop);     //左上
            ObvoZo.Cls2D.ClsXYZ p1 = new ObvoZo.Cls2D.ClsXYZ(p);             //右上
            p1.x += TipT;
            ObvoZo.Cls2D.ClsXYZ p2 = new ObvoZo.Cls2D.ClsXYZ(p1);           // 右下
            // The rectangle is axis aligned, TipT wide and TipL tall below the corner, drawn from
            // p through p1, p2 and p3 back to p.
            p2.y -= TipL;
            ObvoZo.Cls2D.ClsXYZ p3 = new ObvoZo.Cls2D.ClsXYZ(p2);           //左下
            p3.x -= TipT;

            ObvoZo.Cls2D.ClsLine L = new ObvoZo.Cls2D.ClsLine(p, p1);
            rtn.Add(L);
            ObvoZo.Cls2D.ClsLine L1 = new ObvoZo.Cls2D.ClsLine(p1, p2);
            rtn.Add(L1);
            ObvoZo.Cls2D.ClsLine L2 = new ObvoZo.Cls2D.ClsLine(p2, p3);
            rtn.Add(L2);
            ObvoZo.Cls2D.ClsLine L3 = new ObvoZo.Cls2D.ClsLine(p3, p);
            rtn.Add(L3);

            return rtn;
        }

        /// <summary>
        /// Set後に書く
        /// </summary>
        /// <returns></returns>
        public ObvoZo.ClsVector.ClsVectorFig Draw()
        {
            // Adds the current members as they are, so the figure only shows the geometry once the
            // Set methods have filled them.
            ObvoZo.ClsVector.ClsVectorFig rtn = DrawTip();
            rtn.Add(BArcDt);
            rtn.Add(TipLine);
            rtn.Add(SArcDt);

            rtn.Add(Se2Line);
            rtn.Add(Se3Line);


            return rtn;
        }

        #endregion

        /// <summary>
        /// SE2の角度
        /// 放電寸法
        /// </summary>
        /// <returns></returns>
        public double GetSe2Angle()
        {
            ObvoZo.Cls2D.ClsXYZ p_origin = new ObvoZo.Cls2D.ClsXYZ(0, 0, 0);
            ObvoZo.Cls2D.ClsXYZ p_end = new ObvoZo.Cls2D.ClsXYZ(0, 100.0, 0);
            ObvoZo.Cls2D.ClsLine L = new ObvoZo.Cls2D.ClsLine(p_origin, p_end);
            double rtd = 0f;
            // The angle Se2Line.Angle gives against a vertical line from the origin, converted
            // from radians to degrees.
            rtd = Se2Line.Angle(L);
            rtd *= 180 / Math.PI;
            return rtd;
        }

        /// <summary>
        /// SE３の角度
        /// 放電寸法
        /// </summary>
        /// <returns></returns>
        public double GetSe3Angle()
        {
            ObvoZo.Cls2D.ClsXYZ p_origin = new ObvoZo.Cls2D.ClsXYZ(0, 0, 0);
            ObvoZo.Cls2D.ClsXYZ p_end = new ObvoZo.Cls2D.ClsXYZ(0, 100.0, 0);
            ObvoZo.Cls2D.ClsLine L = new ObvoZo.Cls2D.ClsLine(p_origin, p_end);
            double rtd = 0f;
            rtd = Se3Line.Angle(L);

            //90度足して回転方向を+にして考える
            rtd = Se3Line.Angle() + Math.PI / 2;

            rtd *= 180 / Math.PI;
            return rtd;
        }

    }
}
