/*
 * Replaces the segment pp[1]–pp[2] of a four-point polyline with two arcs meeting at a shared
 * point, with a straight line, or with nothing, depending on how the outer chord pp[0]–pp[3]
 * relates to it. Callers fill the points and attributes with Set, then call EnkoHokan, which asks
 * ChkSpline for a case and dispatches to EnkoHenN, EnkoHenA or a plain ClsLine. Both arc builders
 * take the direction of each leg and the bisectors at pp[1] and pp[2], and solve a 2x2 linear
 * system for the two radii. Each arc is then passed to Enko00, which sets its direction. The qc,
 * qb and qr fields carry the centre, meeting point and radii from ChkXbYbHenA to EnkoHenA, and
 * each call overwrites them.
 */
using System;
using ObvoZo.ClsVector;

namespace ObvoZo.Cls2D {
    //---------------------------------------------
	//   Ｒ２４．６．４
	//   エンコ半角で変形される場合の始点・終点の導出処理
	//---------------------------------------------
    public class ClsEnkoHokan {
        /// <summary>
        /// Init creates only pp[0] to pp[3], so pp[4] stays null; pp[1]–pp[2] is the segment that
        /// gets rewritten and pp[0], pp[3] are its neighbours.
        /// </summary>
        private ClsXYZ[] pp = new ClsXYZ[5];
        /// <summary>
        /// Copied only into the ClsLine of case 3 in EnkoHokan; the other lines and arcs built here
        /// do not receive these attributes.
        /// </summary>
        public ClsElm Em = new ClsElm();
        /// <summary>
        /// Centre of the current arc: ChkXbYbHenA sets it for the first arc, and EnkoHenA and
        /// EnkoHenN later overwrite it with the second arc's centre.
        /// </summary>
        private ClsXYZ qc = new ClsXYZ();
        /// <summary>
        /// Meeting point of the two arcs in the EnkoHenA path, set by ChkXbYbHenA.
        /// </summary>
        private ClsXYZ qb = new ClsXYZ();
        /// <summary>
        /// Radii from the EnkoHenA path: x is the radius at pp[1] and y the radius at pp[2]. They
        /// can be negative until EnkoHenA takes their magnitudes.
        /// </summary>
        private ClsXYZ qr = new ClsXYZ();
        public ClsEnkoHokan() {     //コンストラクタ
			Init();
		}
        //---- 入力値の初期化 ----
        public void Init() {
            Em.Init();
            // New point objects are created here so that both Set overloads can write into them.
            pp[0] = new ClsXYZ();
            pp[1] = new ClsXYZ();
            pp[2] = new ClsXYZ();
            pp[3] = new ClsXYZ();
            qc.Init();
            qb.Init();
            qr.Init();
        }
        //---- データのセット ----
        public void Set(ClsElm Em) {
            this.Em.Set(Em);
        }
        //---- データのセット ----
        public void Set(ClsXYZ pa, ClsXYZ pb, ClsXYZ pc, ClsXYZ pd) {
            // Writes into the existing pp objects instead of keeping the caller's references.
            // Order matters: pb and pc are the segment ends, and pa and pd are their neighbours.
            pp[0].Set(pa);
            pp[1].Set(pb);
            pp[2].Set(pc);
            pp[3].Set(pd);
        }
        //==================
        //  エンコ半角処理
        //==================
        public ClsVectorFig EnkoHokan() {
            ClsVectorFig vf = new ClsVectorFig();
            // A result of 0 (parallel but not collinear) matches no case, so an empty figure is
            // returned.
            int ret = ChkSpline();
            switch (ret) {
                case 1:		//----エンコ・半角処理(システム生成Ｒの場合)
                    // Argument 0 keeps both bisectors. 1, 2 or 3 would replace the first, the
                    // second or both by a perpendicular to the neighbouring leg.
                    vf.AddChk(EnkoHenN(0));
                    break;
                case 2:		//----エンコ・半角処理(手入力生成Ｒの場合)
                    vf.AddChk(EnkoHenA(0));
                    break;
                case 3:		//----線分
                    ClsLine L1 = new ClsLine();
                    L1.Em.Set(Em);
                    L1.Sp.Set(pp[1]);
                    L1.Ep.Set(pp[2]);
                    vf.Add(L1);
                    break;
            }
            return (vf);
        }
        //==========================================
        //  補正するかしないかのフラグ   Ｒ２３．２．１５
        //==========================================
        public int ChkSpline() {
            int ret= 3; 
            
            double am1;
            double bm1;
            double ym1;
            // Each line is written as a*x + b*y = y with b = -1 for a slope, or as (1, 0, x) for a
            // vertical line, so one determinant handles both. Example: pp[1]=(0,2) and pp[2]=(2,0)
            // give slope -1 and (am1, bm1, ym1) = (-1, -1, -2).
            if (Math.Abs(pp[2].x - pp[1].x) < ClsCrossPoint.EPSS) {
                am1 = 1;
                bm1 = 0;
                ym1 = pp[1].x;
            } else {
                am1 = (pp[2].y - pp[1].y) / (pp[2].x - pp[1].x);
                bm1 = -1;
                ym1 = am1 * pp[1].x - pp[1].y;
            }

            double am2;
            double bm2;
            double ym2;
            // Same form for the outer chord pp[0]–pp[3]; with pp[0]=(0,0) and pp[3]=(2,2) it is
            // (1, -1, 0).
            if (Math.Abs(pp[3].x - pp[0].x) < ClsCrossPoint.EPSS) {
                am2 = 1;
                bm2 = 0;
                ym2 = pp[0].x;
            } else {
                am2 = (pp[3].y - pp[0].y) / (pp[3].x - pp[0].x);
                bm2 = -1;
                ym2 = am2 * pp[0].x - pp[0].y;
            }

            // dd is the 2x2 determinant. Near zero means the lines are parallel, and equal
            // right-hand sides then mean they coincide, which reduces the job to the straight
            // segment of case 3.
            double dd = am1 * bm2 - am2 * bm1;
            if( Math.Abs(dd) < ClsCrossPoint.EPSS ) {   //両線分が平行
                ret = 0;
                if( Math.Abs(ym1-ym2) < ClsCrossPoint.EPSS ) {    //かつ平行線分
                    ret = 3;
                }
            } else {
                // Cramer's rule. In the example, dd = 2, xc = (2 - 0)/2 = 1 and yc = (0 + 2)/2 =
                // 1.
                double xc = (bm2 * ym1 - bm1 * ym2) / dd;
                double yc = (am1 * ym2 - am2 * ym1) / dd;
                ret = ChkCase( xc, yc );
            }
            return ret;
        }
        //------------------
        //  ケースの振替
        //------------------
        public int ChkCase(double xc, double yc) {
            int ret = 1;
            // pMin and pMax are updated by chkMin and chkMax over pp[1..3]. An intersection inside
            // their range, with EPSS slack, gives case 2 and anywhere else case 1. The example
            // point (1,1) lies within (0,0)–(2,2), so it gives case 2.
            ClsXYZ pMin = new ClsXYZ(pp[0]);
            ClsXYZ pMax = new ClsXYZ(pp[0]);
            for (int jj = 1; jj < 4; jj++) {
                pMin.chkMin(pp[jj]);
                pMax.chkMax(pp[jj]);
            }

            if (pMin.x - ClsCrossPoint.EPSS < xc &&
                xc < pMax.x + ClsCrossPoint.EPSS &&
                pMin.y - ClsCrossPoint.EPSS < yc &&
                yc < pMax.y + ClsCrossPoint.EPSS) {
                    ret = 2;
            }
            return ret;
        }

        //--------------------
        //  エンコ・半角処理    ｼｽﾃﾑ生成Ｒ用
        //--------------------
        public ClsVectorFig EnkoHenN(int jj) {
            double[] th = new double[4];
            double[] ta = new double[4];
            int i;
            for (i = 0; i < 4; i++) {
                th[i] = 0;
                ta[i] = 0;
            }

            // th[i] is the normalised aTan3 direction from pp[i-1] to pp[i]: th[1] is the incoming
            // leg, th[2] the segment and th[3] the outgoing leg; th[0] stays 0.
            for (i = 1; i < 4; i++) {
                th[i] = pp[i - 1].aTan3(pp[i]);
                th[i] = ChkAngle(th[i]);
            }

            // ta[1] and ta[2] are the GetTh bisectors at pp[1] and pp[2]; the first arc centre is
            // placed along ta[1] and the second along ta[2].
            ta[1] = GetTh(pp[0], pp[1], pp[2]);
            ta[2] = GetTh(pp[1], pp[2], pp[3]);
            if (jj == 1 || jj == 3) {
                // ChkTh12 returns +1 or -1, so ta[1] becomes th[1] turned a quarter turn toward
                // the side that ChkTh12 selects.
                ta[1] = th[1] + ChkTh12(th[1], ta[1]) * Math.PI / 2;
            }
            if (jj == 2 || jj == 3) {
                ta[2] = th[3] + ChkTh12(th[3], ta[2]) * Math.PI / 2;
            }
            for (i = 0; i < 4; i++) {
                ta[i] = ChkAngle(ta[i]);
            }

            double d1 = pp[1].Distance2D(pp[2]);
            ClsXYZ rr = new ClsXYZ();
            // cf = 0 asks for the meeting point on the left normal of the segment direction th[2];
            // rr.x is the radius at pp[1] and rr.y the radius at pp[2].
            rr = Getr1r2(0, ta[1], ta[2], th[2], d1);

            ClsVectorFig V1 = new ClsVectorFig();
            // If either radius is below EPS5, the result is a bare line pp[1]–pp[2] without Em.
            if( Math.Abs(rr.x) < ClsCrossPoint.EPS5 ||
                Math.Abs(rr.y) < ClsCrossPoint.EPS5 ) {
                    ClsLine LL = new ClsLine(pp[1],pp[2]);
                    V1.Add(LL);
                    return V1;
            }

            ClsXYZ p0 = new ClsXYZ();
            p0.Set(pp[1]);

            ClsArc cArg = new ClsArc();
            cArg.Cp = p0.polarToRect(rr.x, ta[1]);

            ClsXYZ pb = new ClsXYZ();
            pb = ChkXbYb(cArg.Cp,rr.x, th[2], th[1], pp[1],pp[2]);

            // If the direction from the centre to pb clashes with the left normal assumed for cf =
            // 0, the system is solved again with cf = 1, which uses the opposite normal, and the
            // centre and pb are recomputed.
            int iFlag = ChkEx3(cArg.Cp, pb, th[2]);
            object obj;
            if (iFlag > 0) {
                rr = Getr1r2(1, ta[1], ta[2], th[2], d1);
                if (Math.Abs(rr.x) < ClsCrossPoint.EPS5 ||
                    Math.Abs(rr.y) < ClsCrossPoint.EPS5) {
                    ClsLine LL = new ClsLine(pp[1], pp[2]);
                    V1.Add(LL);
                    return V1;
                }
                cArg.Cp = pp[1].polarToRect(rr.x, ta[1]);
                pb = ChkXbYb(cArg.Cp, rr.x, th[2], th[1], pp[1], pp[2]);
            }

            // First arc: from pp[1] to pb around cArg.Cp, with its direction checked against the
            // incoming leg th[1].
            obj=Enko00(pp[1], pb, cArg.Cp, rr.x, th[1], 0);
            V1.Add(obj);

            // The second centre lies rr.y along ta[2] from pp[2]. The reference direction th[3]+pi
            // is the outgoing leg reversed, because this arc is built from pp[2] back toward pb.
            qc = pp[2].polarToRect(rr.y, ta[2]);
            obj=Enko00(pp[2], pb, qc, rr.y, th[3]+Math.PI, 0);
            V1.Add(obj);
            return V1;
        }
        
        //--------------------
        //  エンコ・半角処理    手入力Ｒ用
        //--------------------
        public ClsVectorFig EnkoHenA(int jj) {
            double[] th = new double[4];
            double[] ta = new double[4];

            int i;
            for (i = 0; i < 4; i++) {   //ベクトル配列の初期化
                th[i] = 0;
                ta[i] = 0;
            }
            for (i = 1; i < 4; i++) {
                th[i] = pp[i - 1].aTan3(pp[i]);
                th[i] = ChkAngle(th[i]);
            }

            ta[1] = GetTh(pp[0], pp[1], pp[2]);
            ta[2] = GetTh(pp[1], pp[2], pp[3]);
            // If the incoming leg is within 0.01 rad of the segment direction and the bisectors
            // are within a quarter turn of each other, ta[1] is flipped by pi. Otherwise the same
            // test is applied at pp[2] with the outgoing leg, and ta[2] is flipped instead.
            int kakudoKekka = KakudoHantei(th[1], th[2]);
            if (kakudoKekka > 0) {
                if (WhichTh(ta[1], ta[2]) == 1) {
                    ta[1] += Math.PI;
                }
            } else {
                kakudoKekka = KakudoHantei(th[2], th[3]);
                if (kakudoKekka > 0) {
                    if (WhichTh(ta[1], ta[2]) == 1) {
                        ta[2] += Math.PI;
                    }
                }
            }
            if (jj == 1 || jj == 3) {
                ta[1] = th[1] + ChkTh12(th[1], ta[1]) * Math.PI / 2;
            }
            if (jj == 2 || jj == 3) {
                ta[2] = th[3] + ChkTh12(th[3], ta[2]) * Math.PI / 2;
            }

            // ta[3] is the segment direction, and ta[0] is the angle ChkXbYbHenA uses from the
            // first centre toward the meeting point. Example: th[2] = 0 and ta[1] = ta[2] = pi/2
            // give ta[0] = 0 - pi/2 + pi/2 = 0.
            ta[3] = th[2];
            ta[0] = 2 * th[2] - (ta[1] + ta[2]) * 0.5 + Math.PI * 0.5;
            for (i = 0; i < 4; i++) {
                ta[i] = ChkAngle(ta[i]);
            }

            double d1 = pp[1].Distance2D(pp[2]);
            // This call fills qc, qb and qr, and may leave ta[0] turned by pi. The returned angle
            // goes into th[0], which this method does not read again.
            th[0] = ChkXbYbHenA(pp[1], pp[2], ta);

            // The solver can return signed radii. qc already carries the sign of qr.x; a negative qr.y
            // puts the second centre on the far side of pp[2], so ta[2] is turned by pi before the
            // magnitudes are taken.
            if (qr.y < 0) {
                ta[2] += Math.PI;
            }
            qr.x = Math.Abs(qr.x);
            qr.y = Math.Abs(qr.y);
            ClsVectorFig V1 = new ClsVectorFig();
            // A degenerate radius gives a bare line pp[1]–pp[2].
            if (qr.x < ClsCrossPoint.EPS5 ||
                qr.y < ClsCrossPoint.EPS5) {
                    ClsLine LL = new ClsLine();
                    LL.Sp.Set( pp[1] );
                    LL.Ep.Set( pp[2] );
                    V1.Add(LL);
            } else {
                object obj = Enko00(pp[1], qb, qc, qr.x, th[1], 0);
                V1.Add(obj);

                // qc is replaced here by the second centre, so the field ends up holding the pp[2]
                // side.
                qc = pp[2].polarToRect(qr.y, ta[2]);
                obj = Enko00(pp[2], qb, qc, qr.y, th[3] + Math.PI, 0);
                V1.Add(obj);
            }
            return V1;
        }
        //------------------------
        //  エンコ補正の実効処理    杓文字型の場合
        //------------------------
        private object Enko02(ClsXYZ pa, ClsXYZ pb, ClsXYZ pc, double rr, double th, int mm) {
             // Works like Enko00, except that the swap writes into pa and pb themselves, so the
             // caller's points change. Also, the straight case builds a line only when the ends
             // are more than EPSS apart and otherwise returns a plain object.
             double ta = pc.aTan3(pa);
            double tz = pc.aTan3(pb);
            ta = ChkAngle(ta);
            tz = ChkAngle(tz);

            ClsXYZ p2 = pc.polarToRect(rr, ta + Math.PI / 36);
            double thx = pa.aTan3( p2 );
            thx = ChkAngle(thx);
            double ww;
            ClsXYZ p5;
            if (WhichTh(thx, th) == 0) {    //向き合わせ処理
                ww = ta;
                ta = tz;
                tz = ww;
                p5 = new ClsXYZ(pa);
                pa.Set(pb);
                pb.Set(p5);
            }

            object obj = new object();
            if (Math.Abs(ta - tz) < ClsCrossPoint.EPSS || rr > 9999.999) {
                    double eps = pa.Distance2D(pb);
                    if( eps > ClsCrossPoint.EPSS ) {
                        ClsLine L1 = new ClsLine(pa,pb);
                        obj = L1;
                    }
            } else {
                ClsArc a1 = new ClsArc(pc, rr, pa,pb);
                obj = a1;
            }
            return obj;
        }

        //------------------------
        //  エンコ補正の実効処理
        //------------------------
        private object Enko00(ClsXYZ pa, ClsXYZ pb, ClsXYZ pc, double rr, double th, int mm) {
            // ta and tz are the angles of pa and pb as seen from the centre pc.
            double ta = pc.aTan3(pa);
            double tz = pc.aTan3(pb);
            ta = ChkAngle(ta);
            tz = ChkAngle(tz);

            // p2 lies pi/36 (5 degrees) further round the circle from pa. The direction from pa to
            // p2 approximates how the arc leaves pa as the angle increases.
            ClsXYZ p2 = pc.polarToRect(rr, ta + Math.PI / 36);
            double thx = pa.aTan3(p2);
            thx = ChkAngle(thx);
            ClsXYZ pp1 = new ClsXYZ(pa);
            ClsXYZ pp2 = new ClsXYZ(pb);
            // If that direction is not within a quarter turn of th, the ends and their angles are
            // swapped so the arc runs from pb to pa. pp1 and pp2 are new objects, so pa and pb
            // stay as they are.
            if (WhichTh(thx, th) == 0) {    //向き合わせ処理
                double ww = ta;
                ta = tz;
                tz = ww;
                ClsXYZ p5 = new ClsXYZ(pp1);
                pp1.Set(pp2);
                pp2.Set(p5);
            }

            object obj = new object();
            // Equal end angles, or a radius above 9999.999, give a straight line between the ends
            // instead of an arc.
            if (Math.Abs(ta - tz) < ClsCrossPoint.EPSS || rr > 9999.999) {
                ClsLine L1 = new ClsLine(pp1, pp2);
                obj = L1;
            } else {
                ClsArc a1 = new ClsArc(pc, rr, pp1, pp2);
                obj = a1;
            }
            return obj;
        }
        //----------------------
        //  エンコ補正角度判定
        //----------------------
        private int KakudoHantei(double th1, double th2) {
            double w;
            th1 = ChkAngle(th1);
            th2 = ChkAngle(th2);
            w = Math.Abs(th1 - th2);

            int iFlag = 0;
            // Angles count as equal within 0.01 rad, and the 2*pi test catches pairs on either
            // side of zero. Example: 0.003 and 6.28 differ by 6.277, which is within 0.01 of 2*pi,
            // so the flag is 1.
            if (w < 0.01 || Math.Abs(w - Math.PI * 2) < 0.01) {
                iFlag = 1;
            }
            return iFlag;
        }
        //----------------
        //  例外ケース
        //----------------
        private int ChkEx3(ClsXYZ pa, ClsXYZ pb, double th) {
            ClsXYZ ptc = new ClsXYZ();
            ClsXYZ ptd = new ClsXYZ();

            // ptd is the left normal of th and ptc the unit direction from pa to pb; a sign clash
            // in either component sets the flag. Example: th = 0 gives ptd = (0,1), and pb
            // straight below pa gives ptc about (0,-1), so the flag is 1.
            ptd.Set(-Math.Sin(th), Math.Cos(th), 0.0);
            double ar = pa.aTan3(pb);
            ar = ChkAngle(ar);
            ptc.Set(Math.Cos(ar), Math.Sin(ar), 0.0);

            int iFlag = 0;
            if (ptd.x * ptc.x < 0 || ptd.y * ptc.y < 0) {
                iFlag = 1;
            }
            return iFlag;
        }
        //------------------------
        //  オフセット先点の決定
        //------------------------
        private ClsXYZ ChkXbYb(ClsXYZ cp, double rr, double th1, double th2, ClsXYZ ps, ClsXYZ pe) {
            ClsXYZ pb = new ClsXYZ();

            //  円弧に対し、始点・終点が同じ方向にオフセットするか判定
            int whS = WhichTh(th1 + Math.PI / 2, th2);
            // If the left normal th1+pi/2 is within a quarter turn of th2, pb goes there, and
            // failing that, onto the right normal. When neither holds, pt is taken if it lies on
            // the other side of ps–pe from cp, and pt1 otherwise.
            int whE = WhichTh(th1 - Math.PI / 2, th2);
            if (whS == 1) {
                th1 = th1 + Math.PI / 2;
                pb = cp.polarToRect(rr, th1);
            } else if (whE == 1) {
                th1 = th1 - Math.PI / 2;
                pb = cp.polarToRect(rr, th1);
            } else {
                ClsXYZ pt = new ClsXYZ();
                ClsXYZ pt1 = new ClsXYZ();
                pt = cp.polarToRect(rr, th1 + Math.PI / 2);
                pt1 = cp.polarToRect(rr, th1 - Math.PI / 2);

                int n2 = ChkOverUnder(ps, pe, cp);
                whS = ChkOverUnder(ps, pe, pt) * n2;
                whE = ChkOverUnder(ps, pe, pt1) * n2;

                if (whS < 0) {
                    pb.Set(pt);
                } else {
                    pb.Set(pt1);
                }
            }
            return pb;
        }
        //--------------------------
        //  オフセットベクトルの決定
        //--------------------------
        private double ChkXbYbHenA(ClsXYZ p1, ClsXYZ p2, double[] th) {

            // Builds one candidate with th[0] as passed and another with th[0]+pi, and keeps the
            // one whose meeting point is closer to the midpoint of p1–p2; a tie keeps the first.
            // th is the caller's array, so th[0] changes there as well.
            double d1 = p1.Distance2D(p2);

            ClsXYZ rr = Getr1r2HenA(d1, th);
            qc = p1.polarToRect(rr.x, th[1]);
            qb = qc.polarToRect(rr.x, th[0]);

            th[0] += Math.PI;
            ClsXYZ rr1 = Getr1r2HenA(d1, th);
            ClsXYZ qc1 = new ClsXYZ();
            qc1 = p1.polarToRect(rr1.x, th[1]);
            ClsXYZ qb1 = new ClsXYZ();
            qb1 = qc1.polarToRect(rr1.x, th[0]);

            ClsXYZ pm = new ClsXYZ();
            pm.x = (p1.x + p2.x) / 2;
            pm.y = (p1.y + p2.y) / 2;
            double d21 = pm.Distance2D(qb1);
            double d20 = pm.Distance2D(qb);
            if (d21 < d20) {
                qc.Set(qc1);
                qb.Set(qb1);
                qr.Set(rr1);
            } else {
                // Restores th[0] so the caller's angle is unchanged when the first candidate wins.
                th[0] -= Math.PI;
                qr.Set(rr);
            }
            return th[0];
        }
        private ClsXYZ Getr1r2HenA(double d1, double[] th) {
            ClsXYZ[] PPx = new ClsXYZ[4];
            int i;
            for (i = 0; i < 4; i++) {
                // PPx[i] is the unit vector u_i at angle th[i].
                PPx[i] = new ClsXYZ(Math.Cos(th[i]), Math.Sin(th[i]), 0);
            }

            // Both flags set means u1 is opposite u2 and equal to u3, i.e. the bisectors lie along
            // the segment and face apart. In that case both radii are a quarter of the segment
            // length.
            int iFlag = 0;
            if (Math.Abs(PPx[1].x + PPx[2].x) < ClsCrossPoint.EPSS &&
                Math.Abs(PPx[1].y + PPx[2].y) < ClsCrossPoint.EPSS) {
                iFlag++;
            }
            if (Math.Abs(PPx[1].x - PPx[3].x) < ClsCrossPoint.EPSS &&
                Math.Abs(PPx[1].y - PPx[3].y) < ClsCrossPoint.EPSS) {
                iFlag++;
            }
            ClsXYZ rr = new ClsXYZ();
            if (iFlag == 2) {
                rr.x = d1 / 4;
                rr.y = d1 / 4;
            } else {
                // Otherwise Cramer's rule solves rr.x*(u1+u0) - rr.y*(u2-u0) = d1*u3. This is the
                // vector sum p1 to the first centre, on to the meeting point, on to the second
                // centre and back into p2, which must equal the segment.
                ClsXYZ G = new ClsXYZ();
                G.x = PPx[1].x + PPx[0].x;
                G.y = PPx[1].y + PPx[0].y;

                ClsXYZ L = new ClsXYZ();
                L.x = PPx[2].x - PPx[0].x;
                L.y = PPx[2].y - PPx[0].y;

                double dd = G.x * L.y - L.x * G.y;
                // When G and L are parallel the radii are made equal, r*(G-L) = d1*u3. It is
                // solved from the y components when the x components of G and L match, and from x
                // otherwise.
                if (Math.Abs(dd) < ClsCrossPoint.EPSS) {
                    if (Math.Abs(G.x - L.x) < ClsCrossPoint.EPSS) {
                        rr.y = rr.x = d1 * PPx[3].y / (G.y - L.y);
                    } else {
                        rr.y = rr.x = d1 * PPx[3].x / (G.x - L.x);
                    }
                } else {
                    rr.x = d1 * (PPx[3].x * L.y - PPx[3].y * L.x) / dd;
                    rr.y = d1 * (PPx[3].x * G.y - PPx[3].y * G.x) / dd;
                }
            }
            return rr;
        }
        //--------------------------
        //  上下関係のチエック
        //--------------------------
        private int ChkOverUnder(ClsXYZ ps, ClsXYZ pe, ClsXYZ pc) {
            // w1 - w2 is the cross product of ps→pe and ps→pc. The result is 1 when it is positive
            // and -1 when it is negative or pc is on the line. Example: ps=(0,0), pe=(1,0),
            // pc=(0,1) give w1 = 1 and w2 = 0, so the result is 1.
            double w1 = (pe.x - ps.x) * (pc.y - ps.y);
            double w2 = (pe.y - ps.y) * (pc.x - ps.x);
            int iFlag = -1;
            if (Math.Abs(w1) < ClsCrossPoint.EPSS) {
                if (w2 < 0) {
                    iFlag = 1;
                }
            } else if (Math.Abs(w2) < ClsCrossPoint.EPSS) {
                if (w1 > 0) {
                    iFlag = 1;
                }
            } else if (w1 > w2) {
                iFlag = 1;
            }
            return iFlag;
        }
        //------------------
        //  際判定
        //------------------
        private int WhichTh(double th1, double th2) {
            th1 = ChkAngle(th1);
            th2 = ChkAngle(th2);
            // Returns 1 when the angles are within a quarter turn of each other, counting across
            // zero. Example: 10° and 350° give dth = 340°, which is above 270°, so 1; 10° and 100°
            // give exactly 90°, which is not below, so 0.
            double dth = Math.Abs(th1 - th2);
            int iFlag = 0;
            if (dth < Math.PI / 2) {
                iFlag = 1;
            }
            if (dth > Math.PI * 3 / 2) {
                iFlag = 1;
            }
            return iFlag;
        }
        //------------------
        //  角度の正規化
        //------------------
        public double ChkAngle(double th) {
            // Brings th into [0, 2*pi) by whole turns. Each pass removes one turn, so the loop
            // count grows with the size of th.
            while (th >= Math.PI * 2) {
                th -= Math.PI * 2;
            }

            while (th < 0) {
                th += Math.PI * 2;
            }
            return th;
        }
        //------------------
        //  ｴﾝｺ半角角度の算出
        //------------------
        public double GetTh(ClsXYZ p1, ClsXYZ p2, ClsXYZ p3) {
            double th1 = p2.aTan3(p1);
            th1 = ChkAngle(th1);
            double th2 = p2.aTan3(p3);
            th2 = ChkAngle(th2);

            // Mean of the two directions. When they differ by more than pi the mean points into
            // the reflex side, so it is turned back by pi. Example: 350° and 10° average to 180°,
            // and the 340° gap turns the result to 0°.
            double thM = (th1 + th2) / 2;
            if (Math.Abs(th2 - th1) > Math.PI) {
                thM = thM - Math.PI;
            }
            thM = ChkAngle(thM);
            return thM;
        }
        //----------------
        //  半角の際判定
        //----------------
        public int ChkTh12(double th1, double th2) {
            int iFlag = 1;
            th1 = ChkAngle(th1);
            th2 = ChkAngle(th2);

            // th2 is moved down one turn when the raw gap exceeds pi, and -1 then means th1 is
            // above th2. Example: th1 = 10° and th2 = 350° make th2 = -10°, so the result is -1.
            if (Math.Abs(th1 - th2) > Math.PI) {
                th2 -= Math.PI * 2;
            }

            if (th1 > th2) {
                iFlag = -1;
            }
            return iFlag;
        }

        //---------------------------------
        //  エンコ補正に係る角度と長さの計算
        //---------------------------------
        public ClsXYZ Getr1r2(int cf, double th1, double th2, double th3, double dd) {
            // Solves g.x*r1 + g.y*r2 = g.z and l.x*r1 + l.y*r2 = l.z. That is r1*(u1+n) -
            // r2*(u2+n) = dd*u3, where u_i is the unit vector at th_i and n is the left normal of
            // th3 for cf = 0, or its opposite for cf > 0.
            ClsXYZ rr = new ClsXYZ();
            double[] cos = new double[4];
            double[] sin = new double[4];
            double ret;
            ClsXYZ g = new ClsXYZ();
            ClsXYZ l = new ClsXYZ();

            cos[1] = Math.Cos(th1);
            cos[2] = Math.Cos(th2);
            cos[3] = Math.Cos(th3);

            sin[1] = Math.Sin(th1);
            sin[2] = Math.Sin(th2);
            sin[3] = Math.Sin(th3);

            if (cf > 0) {
                g.x = cos[1] + sin[3];
                g.y = -sin[3] - cos[2];

                l.x = sin[1] - cos[3];
                l.y = -sin[2] + cos[3];
            } else {
                g.x = cos[1] - sin[3];
                g.y = sin[3] - cos[2];

                l.x = sin[1] + cos[3];
                l.y = -sin[2] - cos[3];
            }

            g.z = dd * cos[3];
            l.z = dd * sin[3];

            ret = l.x * g.y - g.x * l.y;
            // For a singular system, rr is returned without x or y assigned here, and callers
            // compare its parts against EPS5.
            if (Math.Abs(ret) < ClsCrossPoint.EPSS) {  //平行になる場合
            } else {
                rr.x = (g.y * l.z - l.y * g.z) / ret;
                rr.y = (l.x * g.z - g.x * l.z) / ret;
            }
            return rr;
        }
    }
}
