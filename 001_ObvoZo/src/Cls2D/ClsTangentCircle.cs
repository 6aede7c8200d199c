/*
 * Computes circles tangent to 2D figures: points, lines, and arcs, where an arc counts only by its
 * centre and radius. CalcTanCircRFF and CalcTanCircRPF take a fixed radius and two figures, or one
 * figure and a coordinate, and find centres by crossing offset lines and circles. CalcTanCircFFF
 * takes three figures and leaves the radius free. The three-figure solvers shift coordinates so
 * that one circle's centre is the origin and fold its radius into the other figures, so that
 * circle becomes a point. They then solve for circles through the origin by finding a root angle
 * with fth, restore the radius, test tangency and shift back. No state is kept between calls, and
 * each call returns a new ClsVectorFig of ClsArc results.
 */
using System;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;

namespace ObvoZo.Cls2D {
    /// <summary>
    /// Has no fields, so nothing carries over between calls and the default constructor sets
    /// nothing up.
    /// </summary>
    public class ClsTangentCircle {
        public ClsTangentCircle() {}

        /// <summary>
        /// Finds circles touching three circles, where a point arrives as an arc of radius 0. objA
        /// gets the smallest radius, objB the larger of the other two and objC the smaller. The
        /// comparisons are strict, so on a tie the earlier argument stays. Example: radii 3, 1, 2
        /// set ic to 1 and objA to obj2, then objB to obj1 and objC to obj3.
        /// </summary>
        public ClsVectorFig SubTanCircFFFccc(ClsArc obj1, ClsArc obj2, ClsArc obj3) {
            ClsVectorFig vf_ret = new ClsVectorFig();

            ClsArc objA = new ClsArc();
            ClsArc objB = new ClsArc();
            ClsArc objC = new ClsArc();

            // ic ends as 0, 1 or 2 for whichever of obj1, obj2, obj3 was last put into objA.
            objA.Set(obj1);
            int ic = 0;
            if (objA.rr > obj2.rr) {
                ic = 1;
                objA.Set(obj2);
            }
            if (objA.rr > obj3.rr) {
                ic = 2;
                objA.Set(obj3);
            }
            if (ic == 0) {
                if (obj2.rr < obj3.rr) {
                    objB.Set(obj3.Cp, obj3.rr);
                    objC.Set(obj2.Cp, obj2.rr);
                } else {
                    objB.Set(obj2.Cp, obj2.rr);
                    objC.Set(obj3.Cp, obj3.rr);
                }
            }
            if (ic == 1) {
                if (obj1.rr < obj3.rr) {
                    objB.Set(obj3.Cp, obj3.rr);
                    objC.Set(obj1.Cp, obj1.rr);
                } else {
                    objB.Set(obj1.Cp, obj1.rr);
                    objC.Set(obj3.Cp, obj3.rr);
                }
            }
            if (ic == 2) {
                if (obj1.rr < obj2.rr) {
                    objB.Set(obj2.Cp, obj2.rr);
                    objC.Set(obj1.Cp, obj1.rr);
                } else {
                    objB.Set(obj1.Cp, obj1.rr);
                    objC.Set(obj2.Cp, obj2.rr);
                }
            }
            // B and C are moved into a frame whose origin is A's centre, because SubTanCircFFFccc2
            // needs A there to fold it into a point at the origin. Example: A at (1,1) puts B at
            // (5,1) to (4,0).
            ClsXYZ pb = new ClsXYZ();
            pb = objB.Cp.minus(objA.Cp);
            ClsArc objB1 = new ClsArc();
            objB1.Set(pb, objB.rr);
            ClsXYZ pc = new ClsXYZ();
            pc = objC.Cp.minus(objA.Cp);
            ClsArc objC1 = new ClsArc();
            objC1.Set(pc, objC.rr);
            // The eight sign triples cover the combinations of contact with A, B and C. pm1 sets
            // how A's radius is folded in, and pm2 and pm3 combine with it for B and C. Each call
            // returns only circles that passed its own tangency tests.
            vf_ret.AddChk(SubTanCircFFFccc2(1, 1, 1, objA.rr, objB1, objC1));
            vf_ret.AddChk(SubTanCircFFFccc2(1, 1, -1, objA.rr, objB1, objC1));
            vf_ret.AddChk(SubTanCircFFFccc2(1, -1, 1, objA.rr, objB1, objC1));
            vf_ret.AddChk(SubTanCircFFFccc2(1, -1, -1, objA.rr, objB1, objC1));
            vf_ret.AddChk(SubTanCircFFFccc2(-1, 1, 1, objA.rr, objB1, objC1));
            vf_ret.AddChk(SubTanCircFFFccc2(-1, 1, -1, objA.rr, objB1, objC1));
            vf_ret.AddChk(SubTanCircFFFccc2(-1, -1, 1, objA.rr, objB1, objC1));
            vf_ret.AddChk(SubTanCircFFFccc2(-1, -1, -1, objA.rr, objB1, objC1));
            ClsVectorFig vf_ans = new ClsVectorFig();
            int i, iCountList;
            iCountList = vf_ret.Count;
            // Results are in A-centred coordinates. plus with A's centre moves each centre back,
            // and a new arc is built from that centre and radius for the answer list.
            for (i = 0; i < iCountList; i++) {
                ClsArc pCrossArc = new ClsArc();
                pCrossArc = (ClsArc)vf_ret[i];
                pCrossArc.Cp.plus(objA.Cp);
                ClsArc buf1 = new ClsArc();
                buf1.Set(pCrossArc.Cp, pCrossArc.rr);
                vf_ans.Add(buf1);
            }
            return vf_ans;
        }
        /// <summary>
        /// Solves one sign case with A's centre at the origin and its radius ra. Growing or
        /// shrinking the sought circle by pm1·ra makes it pass through the origin and changes B's
        /// and C's radii to |rB - pm1·pm2·ra| and |rC - pm1·pm3·ra|. Example: ra = 1 and rB = 3
        /// give 2 when pm1·pm2 = 1 and 4 when it is -1. SubTanCircFFFocc then finds circles through
        /// the origin touching the changed B and C.
        /// </summary>
        public ClsVectorFig SubTanCircFFFccc2(int pm1, int pm2, int pm3, double ra, ClsArc ObjB, ClsArc ObjC) {
            ClsVectorFig vf_ret = new ClsVectorFig();
            double db;
            db = ObjB.rr - pm1 * pm2 * ra;
            db = Math.Abs(db);
            ClsArc objBR = new ClsArc();
            objBR.Set(ObjB.Cp, db);
            double dc;
            dc = ObjC.rr - pm1 * pm3 * ra;
            dc = Math.Abs(dc);
            ClsArc objCR = new ClsArc();
            objCR.Set(ObjC.Cp, dc);
            vf_ret = SubTanCircFFFocc(objBR, objCR);
            ClsVectorFig vf_ans = new ClsVectorFig();
            int iCountList = vf_ret.Count;
            if (iCountList > 0) {
                for (int i = 0; i < iCountList; i++) {
                    ClsArc pCrossArc = new ClsArc();
                    pCrossArc = (ClsArc)vf_ret[i];
                    // The found radius r' is turned back with |r' - pm1·ra|; for example r' = 5,
                    // ra = 1 and pm1 = 1 give 4. A zero radius is dropped. A candidate is kept
                    // only when chkTangentCircle returns a positive value for the unchanged B with
                    // pm2 and then for C with pm3. This is the only test the candidates from
                    // SubTanCircFFFocc get.
                    double dr = pCrossArc.rr - pm1 * ra;
                    dr = Math.Abs(dr);
                    ClsArc pCC = new ClsArc();
                    pCC.Set(pCrossArc.Cp, dr);
                    if (dr > 0) {
                        int icf;
                        icf = ObjB.chkTangentCircle(pm2, pCC);
                        if (icf > 0) {
                            icf = ObjC.chkTangentCircle(pm3, pCC);
                            if (icf > 0) {
                                vf_ans.Add(pCC);
                            }
                        }
                    }
                }
            }
            return vf_ans;
        }
        /// <summary>
        /// Returns sixteen candidate circles through the origin touching obj2 and obj3, two from
        /// FFFcc for each of the eight sign triples. None is checked here, so callers must test
        /// them.
        /// </summary>
        public ClsVectorFig SubTanCircFFFocc(ClsArc obj2, ClsArc obj3) {
            ClsVectorFig vf_temp = new ClsVectorFig();
            vf_temp.AddList(FFFcc(1, 1, 1, obj2, obj3));
            vf_temp.AddList(FFFcc(1, 1, -1, obj2, obj3));
            vf_temp.AddList(FFFcc(1, -1, 1, obj2, obj3));
            vf_temp.AddList(FFFcc(1, -1, -1, obj2, obj3));
            vf_temp.AddList(FFFcc(-1, 1, 1, obj2, obj3));
            vf_temp.AddList(FFFcc(-1, 1, -1, obj2, obj3));
            vf_temp.AddList(FFFcc(-1, -1, 1, obj2, obj3));
            vf_temp.AddList(FFFcc(-1, -1, -1, obj2, obj3));
            ClsVectorFig rVList = new ClsVectorFig();
            for (int i = 0; i < vf_temp.Count; i++) {
                ClsArc obj = new ClsArc();
                obj = (ClsArc)vf_temp[i];
                rVList.Add(obj);
            }
            return rVList;
        }
        /// <summary>
        /// A circle through the origin with centre da·u, where u = (cos θ, sin θ), has radius da.
        /// It touches a circle with centre P and radius R when |P|² - R² = 2·da·(P·u + s·R), so db
        /// and dc hold |P|² - R² for obj2 and obj3. Requiring the same da for both gives du·cos θ +
        /// dt·sin θ + da = 0. In that equation the constant term da uses pm1 as s for obj2 and pm2
        /// as s for obj3, and fth solves it for θ.
        /// </summary>
        public ClsVectorFig FFFcc(int pm, int pm1, int pm2, ClsArc obj2, ClsArc obj3) {
            ClsVectorFig rVList = new ClsVectorFig();
            double db = obj2.Cp.x * obj2.Cp.x + obj2.Cp.y * obj2.Cp.y - obj2.rr * obj2.rr;
            double dc = obj3.Cp.x * obj3.Cp.x + obj3.Cp.y * obj3.Cp.y - obj3.rr * obj3.rr;
            // Example: obj2 at (4,0) with radius 1 gives db = 16 - 1 = 15.
            double dt = db * obj3.Cp.y - dc * obj2.Cp.y;
            double du = db * obj3.Cp.x - dc * obj2.Cp.x;
            double da = pm2 * db * obj3.rr - pm1 * dc * obj2.rr;
            ClsXYZ Obj = new ClsXYZ(du, dt, 0);
            // The search starts at the angle aTan3 gives for (du, dt), negated when pm is -1, with
            // a 5° first step. The two fth calls differ only in that step's sign, so they walk
            // away from the start in opposite directions and can end on different roots.
            double d_th0 = Obj.aTan3();
            double d_pth = 5.0 * Math.PI / 180.0;
            double d_th;
            d_th = fth(du, dt, da, pm * d_th0, d_pth);
            // getXYR takes the radius from obj2 alone, using sign pm1 and half of db. Contact with
            // obj3 holds only as closely as fth met its equation.
            ClsArc objA1 = getXYR(pm1, obj2, 0.5 * db, d_th);
            d_th = fth(du, dt, da, pm * d_th0, -d_pth);
            ClsArc objA2 = getXYR(pm1, obj2, 0.5 * db, d_th);
            rVList.Add(objA1);
            rVList.Add(objA2);
            return rVList;
        }
        /// <summary>
        /// Walks from th0 in steps of pth to an angle where aa·cos θ + bb·sin θ + cc is within 2e-7
        /// of zero. pth is subtracted, so a positive step walks downward, and every sign change
        /// reverses and halves it. The walk stops once it leaves th0 ± 2π and then returns th0,
        /// which eth still holds. Example: aa = 1, bb = cc = 0, th0 = 0, pth = 5°: eighteen steps
        /// reach -90°, where cos is below 2e-7, and about -π/2 is returned.
        /// </summary>
        public double fth(double aa, double bb, double cc, double th0, double pth) {
            double dth = th0;
            double eth = dth;
            double dEPS = 2.0e-7;
            int idx = 0;
            double df0 = aa * Math.Cos(dth) + bb * Math.Sin(dth) + cc;
            // A start angle that already solves the equation is returned without stepping.
            if (Math.Abs(df0) < dEPS) {
                idx = 1;
            }

            while (idx == 0 && th0 - 2 * Math.PI <= dth && dth <= th0 + 2 * Math.PI) {
                // The step only shrinks after a sign change, so a step too small to move dth
                // means dth already sits on the root; take it rather than loop for ever.
                if (dth - pth == dth) {
                    eth = dth;
                    break;
                }
                dth -= pth;
                double df = aa * Math.Cos(dth) + bb * Math.Sin(dth) + cc;
                if (Math.Abs(df) < dEPS) {
                    idx = 1;
                    eth = dth;
                }
                // A sign change means the root was passed, so stepping back with half the step
                // keeps it bracketed ever tighter.
                if (df0 * df < 0) {
                    pth = pth * (-0.5);
                }
                df0 = df;
            }
            return eth;
        }
        /// <summary>
        /// Builds the circle through the origin whose centre lies along angle th and which touches
        /// obj, with radius da = |aa / (P·u + pm·R)|. Example: obj at (4,0) with radius 1, aa = 7.5
        /// and th = 0. pm = 1 gives dd = 5 and da = 1.5, a circle at (1.5,0) whose centre is 2.5 =
        /// 1.5 + 1 from obj's. pm = -1 gives dd = 3 and da = 2.5, with centres 1.5 = 2.5 - 1 apart.
        /// An exactly zero dd leaves da at 0, giving a zero-radius arc at the origin.
        /// </summary>
        public ClsArc getXYR(int pm, ClsArc obj, double aa, double th) {
            ClsArc rV = new ClsArc();
            double dd = obj.Cp.x * Math.Cos(th) + obj.Cp.y * Math.Sin(th) + pm * obj.rr;
            double da = 0.0;
            if (Math.Abs(dd) > 0.0) {
                da = Math.Abs(aa / dd);
            }
            ClsXYZ cp = new ClsXYZ();
            cp.Set(da * Math.Cos(th), da * Math.Sin(th), 0);
            rV.Set(cp, da);
            return rV;
        }
        /// <summary>
        /// Combines two line triples into one read as ret.x·X + ret.y·Y = ret.z: the points where
        /// A's a·X + b·Y + c equals io times B's. getCirclTh and getCirclXYR read the triple this
        /// way. Example: (1,0,-2) and (0,1,-3) with io = 1 give (1,-1,-1), that is X - Y = -1,
        /// where X - 2 = Y - 3; io = -1 gives (1,1,5), that is X + Y = 5.
        /// </summary>
        public ClsXYZ getLFabc(int io, ClsXYZ ObjA, ClsXYZ ObjB) {
            ClsXYZ ret = new ClsXYZ();
            ret.z = -ObjA.z + io * ObjB.z;

            ret.x = ObjA.x - io * ObjB.x;
            ret.y = ObjA.y - io * ObjB.y;

            return ret;
        }


        //９項目、２要素 二円接線演算
        public ClsVectorFig CalcTanCircRFF(double rl, ClsVectorFig vecHoj) {
            // Finds circles of fixed radius rl touching both figures in vecHoj. A count other than
            // two, or a pair whose type names match none of ClsFigType's three, returns an empty
            // list. Mixed pairs are reordered so each helper gets a point before a line and a line
            // before an arc. Arc then point, for instance, calls SubTanCircRFFpc with the point
            // first.
            ClsVectorFig VL = new ClsVectorFig();
            int vecNum = vecHoj.Count;
            if (vecNum != 2) {
                return VL;
            }
            Object o1 = vecHoj[0];
            Object o2 = vecHoj[1];
            // Types are told apart by the full runtime type name from GetType().ToString(),
            // compared as a string with ClsFigType's constants, so the names must match exactly.
            if (o1.GetType().ToString() == ClsFigType.strClsPoint) {
                if (o2.GetType().ToString() == ClsFigType.strClsPoint) {
                    VL = SubTanCircRFFpp(rl, (ClsPoint)o1, (ClsPoint)o2);
                } else if (o2.GetType().ToString() == ClsFigType.strClsLine) {
                    VL = SubTanCircRFFpl(rl, (ClsPoint)o1, (ClsLine)o2);
                } else if (o2.GetType().ToString() == ClsFigType.strClsArc) {
                    VL = SubTanCircRFFpc(rl, (ClsPoint)o1, (ClsArc)o2);
                }
            } else if (o1.GetType().ToString() == ClsFigType.strClsLine) {
                if (o2.GetType().ToString() == ClsFigType.strClsPoint) {
                    VL = SubTanCircRFFpl(rl, (ClsPoint)o2, (ClsLine)o1);
                } else if (o2.GetType().ToString() == ClsFigType.strClsLine) {
                    VL = SubTanCircRFFll(rl, (ClsLine)o1, (ClsLine)o2);
                } else if (o2.GetType().ToString() == ClsFigType.strClsArc) {
                    VL = SubTanCircRFFlc(rl, (ClsLine)o1, (ClsArc)o2);
                }
            } else if (o1.GetType().ToString() == ClsFigType.strClsArc) {
                if (o2.GetType().ToString() == ClsFigType.strClsPoint) {
                    VL = SubTanCircRFFpc(rl, (ClsPoint)o2, (ClsArc)o1);
                } else if (o2.GetType().ToString() == ClsFigType.strClsLine) {
                    VL = SubTanCircRFFlc(rl, (ClsLine)o2, (ClsArc)o1);
                } else if (o2.GetType().ToString() == ClsFigType.strClsArc) {
                    VL = SubTanCircRFFcc(rl, (ClsArc)o1, (ClsArc)o2);
                }
            }
            return VL;
        }
        //１２項目、１要素＋ｐｔ 二円接線演算
        public ClsVectorFig CalcTanCircRPF(double rl, ClsXYZ pp, ClsVectorFig vecHoj) {
            // Works as CalcTanCircRFF does, with the coordinate pp as the second figure. pp is
            // wrapped in a new ClsPoint and paired with vecHoj's single entry, and any other count
            // returns an empty list.
            ClsVectorFig VL = new ClsVectorFig();
            int vecNum = vecHoj.Count;
            if (vecNum != 1) {
                return VL;
            }
            Object o1 = vecHoj[0];
            ClsPoint op2 = new ClsPoint();
            op2.Set(pp);
            if (o1.GetType().ToString() == ClsFigType.strClsPoint) {
                VL = SubTanCircRFFpp(rl, (ClsPoint)o1, op2);
            } else if (o1.GetType().ToString() == ClsFigType.strClsLine) {
                VL = SubTanCircRFFpl(rl, op2, (ClsLine)o1);
            } else if (o1.GetType().ToString() == ClsFigType.strClsArc) {
                VL = SubTanCircRFFpc(rl, op2, (ClsArc)o1);
            }
            return VL;
        }
        //１６項目、２項目　ｐｔ　ｐｔ
        public ClsVectorFig SubTanCircRFFpp(double rr, ClsPoint Obj1, ClsPoint Obj2) {
            // Centres lie rr from both points, so they are the crossings of the two circles of
            // radius rr around them. crsrr gives the count of crossings in cf and the points in pa
            // and pb. ObjA and ObjB are reused for the results once the crossing is done, so at
            // most two circles come back.
            ClsArc ObjA = new ClsArc();
            ObjA.Set(Obj1.Sp, rr);
            ClsArc ObjB = new ClsArc();
            ObjB.Set(Obj2.Sp, rr);
            ClsVectorFig VL = new ClsVectorFig();
            ClsCrossPoint cp = new ClsCrossPoint();

            cp = ObjA.crsrr(ObjB);
            if (cp.cf > 0) {
                ObjA.Set(cp.pa, rr);
                VL.Add(ObjA);
                if (cp.cf == 2) {
                    ObjB.Set(cp.pb, rr);
                    VL.Add(ObjB);
                }
            }
            return VL;
        }
        /// <summary>
        /// Centres lie rr from the point and rr from the line. The parallels on both sides, taken
        /// with 1 and -1, are therefore crossed with the circle of radius rr about the point. A
        /// crossing is kept only if its distance back to the point is rr within ClsCrossPoint.EPSS,
        /// and it enters VL through AddChk.
        /// </summary>
        public ClsVectorFig SubTanCircRFFpl(double rr, ClsPoint Obj1, ClsLine Obj2) {
            ClsArc ObjA = new ClsArc();
            ObjA.Set(Obj1.Sp, rr);
            ClsLine PCL = new ClsLine();
            PCL = Obj2.getPararellLine(1, rr);
            ClsVectorFig VL = new ClsVectorFig();
            ClsCrossPoint cp = new ClsCrossPoint();
            ClsArc objhoj;
            cp = PCL.crslr(ObjA);
            if (cp.cf > 0) {
                if (Math.Abs(Obj1.Sp.Distance3D(cp.pa) - rr) < ClsCrossPoint.EPSS) {
                    objhoj = new ClsArc();
                    objhoj.Set(cp.pa, rr);
                    VL.AddChk(objhoj);
                }
                if (cp.cf > 1) {
                    if (Math.Abs(Obj1.Sp.Distance3D(cp.pb) - rr) < ClsCrossPoint.EPSS) {
                        objhoj = new ClsArc();
                        objhoj.Set(cp.pb, rr);
                        VL.AddChk(objhoj);
                    }
                }
            }
            PCL = new ClsLine();
            PCL = Obj2.getPararellLine(-1, rr);
            cp = PCL.crslr(ObjA);
            if (cp.cf > 0) {
                if (Math.Abs(Obj1.Sp.Distance3D(cp.pa) - rr) < ClsCrossPoint.EPSS) {
                    objhoj = new ClsArc();
                    objhoj.Set(cp.pa, rr);
                    VL.AddChk(objhoj);
                }
                if (cp.cf > 1) {
                    if (Math.Abs(Obj1.Sp.Distance3D(cp.pb) - rr) < ClsCrossPoint.EPSS) {
                        objhoj = new ClsArc();
                        objhoj.Set(cp.pb, rr);
                        VL.AddChk(objhoj);
                    }
                }
            }
            return VL;
        }
        /// <summary>
        /// Centres lie rr from the point and, measured from the arc's centre, Obj2.rr + rr for
        /// contact from outside or |Obj2.rr - rr| for contact from inside. Each of the two
        /// crossings can add two circles. Example: Obj2.rr = 5 and rr = 2 give crossing radii 7 and
        /// 3.
        /// </summary>
        public ClsVectorFig SubTanCircRFFpc(double rr, ClsPoint Obj1, ClsArc Obj2) {
            ClsArc ObjA = new ClsArc();
            ObjA.Set(Obj1.Sp, rr);
            ClsArc ObjB = new ClsArc();
            ObjB.Set(Obj2.Cp, Obj2.rr + rr);
            ClsVectorFig VL = new ClsVectorFig();
            ClsCrossPoint cp = new ClsCrossPoint();

            cp = ObjA.crsrr(ObjB);
            ClsArc objhoj;

            if (cp.cf > 0) {
                objhoj = new ClsArc();
                objhoj.Set(cp.pa, rr);
                VL.Add(objhoj);
                if (cp.cf > 1) {
                    objhoj = new ClsArc();
                    objhoj.Set(cp.pb, rr);
                    VL.Add(objhoj);
                }
            }
            ClsArc ObjC = new ClsArc();
            // The absolute value keeps the inner radius non-negative when rr is larger: Obj2.rr =
            // 2 and rr = 5 give 3.
            ObjC.Set(Obj2.Cp, Math.Abs(Obj2.rr - rr));
            cp = ObjA.crsrr(ObjC);
            if (cp.cf > 0) {
                objhoj = new ClsArc();
                objhoj.Set(cp.pa, rr);
                VL.Add(objhoj);
                if (cp.cf > 1) {
                    objhoj = new ClsArc();
                    objhoj.Set(cp.pb, rr);
                    VL.Add(objhoj);
                }
            }
            return VL;
        }
        /// <summary>
        /// Each of the four side pairs of the two lines' parallels at distance rr gives at most one
        /// centre, where the parallels cross.
        /// </summary>
        public ClsVectorFig SubTanCircRFFll(double rr, ClsLine Obj1, ClsLine Obj2) {
            ClsVectorFig VL = new ClsVectorFig();
            VL.Add(SubTanCircRFFll2(1, 1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFll2(1, -1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFll2(-1, 1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFll2(-1, -1, rr, Obj1, Obj2));
            return VL;
        }
        public ClsArc SubTanCircRFFll2(int io1, int io2, double rr, ClsLine Obj1, ClsLine Obj2) {
            ClsArc ObjA = new ClsArc();
            ClsLine PCL1 = new ClsLine();
            PCL1 = Obj1.getPararellLine(io1, rr);
            ClsLine PCL2 = new ClsLine();
            PCL2 = Obj2.getPararellLine(io2, rr);
            ClsCrossPoint cp = new ClsCrossPoint();
            cp = PCL1.crsll(PCL2);
            // If the parallels do not cross, cf is not positive and ObjA goes back as constructed.
            if (cp.cf > 0) {
                ObjA.Set(cp.pa, rr);
            }
            return ObjA;
        }
        /// <summary>
        /// io1 chooses the side of the line's parallel, and io2 chooses whether rr is added to or
        /// taken from the arc's radius. The four pairs cover both sides and both kinds of contact.
        /// </summary>
        public ClsVectorFig SubTanCircRFFlc(double rr, ClsLine Obj1, ClsArc Obj2) {
            ClsVectorFig VL = new ClsVectorFig();
            VL.AddChk(SubTanCircRFFlc2(1, 1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFlc2(1, -1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFlc2(-1, 1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFlc2(-1, -1, rr, Obj1, Obj2));
            return VL;
        }
        /// <summary>
        /// Crossing the parallel with the circle of radius Obj2.rr + io2·rr gives centres rr from
        /// the line and at that radius from the arc's centre. For example, Obj2.rr = 5 and rr = 2
        /// give 7 for io2 = 1 and 3 for io2 = -1.
        /// </summary>
        public ClsVectorFig SubTanCircRFFlc2(int io1, int io2, double rr, ClsLine Obj1, ClsArc Obj2) {
            ClsLine PCL1 = new ClsLine();
            PCL1 = Obj1.getPararellLine(io1, rr);
            ClsArc ObjB = new ClsArc();
            ObjB.Set(Obj2.Cp, Obj2.rr + io2 * rr);
            ClsCrossPoint cp = new ClsCrossPoint();
            cp = PCL1.crslr(ObjB);
            ClsVectorFig VL = new ClsVectorFig();
            if (cp.cf > 0) {
                ClsArc objB = new ClsArc();
                objB.Set(cp.pa, rr);
                VL.Add(objB);
                if (cp.cf == 2) {
                    ClsArc objC = new ClsArc();
                    objC.Set(cp.pb, rr);
                    VL.Add(objC);
                }
            }
            return VL;
        }
        /// <summary>
        /// Tries outside and inside contact with each arc, and every sign pair can add two circles.
        /// </summary>
        public ClsVectorFig SubTanCircRFFcc(double rr, ClsArc Obj1, ClsArc Obj2) {
            ClsVectorFig VL = new ClsVectorFig();

            VL.AddChk(SubTanCircRFFcc2(1, 1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFcc2(1, -1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFcc2(-1, 1, rr, Obj1, Obj2));
            VL.AddChk(SubTanCircRFFcc2(-1, -1, rr, Obj1, Obj2));
            return VL;
        }
        /// <summary>
        /// Centres lie |r1 + io1·rr| from the first centre and |r2 + io2·rr| from the second, so
        /// they are the crossings of those two circles. The absolute value keeps a radius
        /// non-negative when rr exceeds an arc's radius: r1 = 1, rr = 3 and io1 = -1 give 2.
        /// </summary>
        public ClsVectorFig SubTanCircRFFcc2(int io1, int io2, double rr, ClsArc Obj1, ClsArc Obj2) {
            ClsArc ObjA = new ClsArc();
            ObjA.Set(Obj1.Cp, Math.Abs(Obj1.rr + io1 * rr));
            ClsArc ObjB = new ClsArc();
            ObjB.Set(Obj2.Cp, Math.Abs(Obj2.rr + io2 * rr));
            ClsCrossPoint cp = new ClsCrossPoint();
            cp = ObjA.crsrr(ObjB);
            ClsVectorFig VL = new ClsVectorFig();

            if (cp.cf > 0) {
                ClsArc objB = new ClsArc();
                objB.Set(cp.pa, rr);
                VL.Add(objB);
            }
            if (cp.cf > 1) {
                ClsArc objC = new ClsArc();
                objC.Set(cp.pb, rr);
                VL.Add(objC);
            }
            return VL;
        }

        //16項目　３要素
        public ClsVectorFig CalcTanCircFFF(ClsVectorFig vecHoj) {
            // Finds circles of free radius touching the three figures in vecHoj. Each point
            // becomes an arc of radius 0 at its Sp, so every combination reaches one of four
            // solvers: three circles, a line with two circles, two lines with a circle, or three
            // lines. Lines are passed first. Example: point, line, arc calls
            // SubTanCircFFFlcc(line, arc, point-arc). A count other than three, or an unmatched
            // type name, gives an empty list.
            ClsVectorFig VL = new ClsVectorFig();
            int cLineNum = vecHoj.Count;
            if (cLineNum != 3) {
                return VL;
            }
            Object o1 = vecHoj[0];
            Object o2 = vecHoj[1];
            Object o3 = vecHoj[2];
            if (o1.GetType().ToString() == ClsFigType.strClsPoint) {
                ClsPoint opt1 = new ClsPoint();
                opt1 = (ClsPoint)o1;
                ClsArc ottA = new ClsArc();
                ottA.Set(opt1.Sp, 0);
                if (o2.GetType().ToString() == ClsFigType.strClsPoint) {
                    ClsPoint opt2 = new ClsPoint();
                    opt2 = (ClsPoint)o2;
                    ClsArc ottB = new ClsArc();
                    ottB.Set(opt2.Sp, 0);
                    // Three points become three zero-radius circles, so SubTanCircFFFccc looks for
                    // circles through all three.
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottC = new ClsArc();
                        ottC.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFccc(ottA, ottB, ottC);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFlcc((ClsLine)o3, ottA, ottB);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFccc((ClsArc)o3, ottA, ottB);
                    }
                } else if (o2.GetType().ToString() == ClsFigType.strClsLine) {
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottC = new ClsArc();
                        ottC.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFlcc((ClsLine)o2, ottA, ottC);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFllc((ClsLine)o2, (ClsLine)o3, ottA);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFlcc((ClsLine)o2, (ClsArc)o3, ottA);
                    }
                } else if (o2.GetType().ToString() == ClsFigType.strClsArc) {
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottC = new ClsArc();
                        ottC.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFccc((ClsArc)o2, ottA, ottC);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFlcc((ClsLine)o3, (ClsArc)o2, ottA);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFccc((ClsArc)o2, (ClsArc)o3, ottA);
                    }
                }
            } else if (o1.GetType().ToString() == ClsFigType.strClsLine) {
                if (o2.GetType().ToString() == ClsFigType.strClsPoint) {
                    ClsPoint opt2 = new ClsPoint();
                    opt2 = (ClsPoint)o2;
                    ClsArc ottA = new ClsArc();
                    ottA.Set(opt2.Sp, 0);
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottB = new ClsArc();
                        ottB.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFlcc((ClsLine)o1, ottA, ottB);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFllc((ClsLine)o1, (ClsLine)o3, ottA);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFlcc((ClsLine)o1, (ClsArc)o3, ottA);
                    }
                } else if (o2.GetType().ToString() == ClsFigType.strClsLine) {
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottA = new ClsArc();
                        ottA.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFllc((ClsLine)o1, (ClsLine)o2, ottA);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFlll((ClsLine)o1, (ClsLine)o2, (ClsLine)o3);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFllc((ClsLine)o1, (ClsLine)o2, (ClsArc)o3);
                    }
                } else if (o2.GetType().ToString() == ClsFigType.strClsArc) {
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottA = new ClsArc();
                        ottA.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFlcc((ClsLine)o1, (ClsArc)o2, ottA);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFllc((ClsLine)o1, (ClsLine)o3, (ClsArc)o2);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFlcc((ClsLine)o1, (ClsArc)o2, (ClsArc)o3);
                    }
                }
            } else if (o1.GetType().ToString() == ClsFigType.strClsArc) {
                if (o2.GetType().ToString() == ClsFigType.strClsPoint) {
                    ClsPoint opt2 = new ClsPoint();
                    opt2 = (ClsPoint)o2;
                    ClsArc ottA = new ClsArc();
                    ottA.Set(opt2.Sp, 0);
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottC = new ClsArc();
                        ottC.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFccc((ClsArc)o1, ottA, ottC);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        ClsPoint opt1 = new ClsPoint();
                        opt1 = (ClsPoint)o2;
                        ClsArc ottB = new ClsArc();
                        ottB.Set(opt1.Sp, 0);
                        VL = SubTanCircFFFlcc((ClsLine)o3, (ClsArc)o1, ottB);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFccc((ClsArc)o1, (ClsArc)o3, ottA);
                    }
                } else if (o2.GetType().ToString() == ClsFigType.strClsLine) {
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottB = new ClsArc();
                        ottB.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFlcc((ClsLine)o2, (ClsArc)o1, ottB);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFllc((ClsLine)o2, (ClsLine)o3, (ClsArc)o1);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFlcc((ClsLine)o2, (ClsArc)o1, (ClsArc)o3);
                    }
                } else if (o2.GetType().ToString() == ClsFigType.strClsArc) {
                    if (o3.GetType().ToString() == ClsFigType.strClsPoint) {
                        ClsPoint opt3 = new ClsPoint();
                        opt3 = (ClsPoint)o3;
                        ClsArc ottC = new ClsArc();
                        ottC.Set(opt3.Sp, 0);
                        VL = SubTanCircFFFccc((ClsArc)o1, (ClsArc)o2, ottC);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsLine) {
                        VL = SubTanCircFFFlcc((ClsLine)o3, (ClsArc)o1, (ClsArc)o2);
                    } else if (o3.GetType().ToString() == ClsFigType.strClsArc) {
                        VL = SubTanCircFFFccc((ClsArc)o1, (ClsArc)o2, (ClsArc)o3);
                    }
                }
            }
            return VL;
        }
        //接線３３ 項目　直線３個　線入力
        public ClsVectorFig SubTanCircFFFlll(ClsLine obj1, ClsLine obj2, ClsLine obj3) {
            // Three lines: getLineABC's triples go through SubTanCircFFFlll2 for the four pairs of
            // side signs. The collected arcs are then passed through AddChk once more into a fresh
            // list.
            ClsVectorFig VL = new ClsVectorFig();
            ClsXYZ pA = new ClsXYZ();
            ClsXYZ pB = new ClsXYZ();
            ClsXYZ pC = new ClsXYZ();
            pA = obj1.getLineABC();
            pB = obj2.getLineABC();
            pC = obj3.getLineABC();
            VL.AddChk(SubTanCircFFFlll2(1, 1, pA, pB, pC));
            VL.AddChk(SubTanCircFFFlll2(1, -1, pA, pB, pC));
            VL.AddChk(SubTanCircFFFlll2(-1, 1, pA, pB, pC));
            VL.AddChk(SubTanCircFFFlll2(-1, -1, pA, pB, pC));
            ClsVectorFig vf_cl = new ClsVectorFig();
            int i, iCl;
            iCl = VL.Count;
            for (i = 0; i < iCl; i++) {
                ClsArc cobj = new ClsArc();
                cobj = (ClsArc)VL[i];
                vf_cl.AddChk(cobj);
            }

            return vf_cl;
        }
        /// <summary>
        /// For one sign pair, builds two lines with getLFabc: one where A's expression equals io1
        /// times B's, and one where it equals io2 times C's. Their crossing is taken as a centre,
        /// and A's expression there gives the radius. The second and third blocks do the same with
        /// B and then C as the base line. getCirclXYR leaves the arc as constructed when it finds
        /// no point, and only arcs with rr &gt; 0 are kept.
        /// </summary>
        public ClsVectorFig SubTanCircFFFlll2(int io1, int io2, ClsXYZ pA, ClsXYZ pB, ClsXYZ pC) {
            ClsVectorFig rVList = new ClsVectorFig();
            ClsXYZ qA = new ClsXYZ();
            qA = getLFabc(io1, pA, pB);
            ClsXYZ qB = new ClsXYZ();
            qB = getLFabc(io2, pA, pC);
            double d_th;
            d_th = getCirclTh(qA, qB);
            ClsArc resultA = new ClsArc();
            resultA = getCirclXYR(qA, pA, d_th);
            if (resultA.rr > 0.0) {
                rVList.Add(resultA);
            }
            qA = getLFabc(io1, pB, pA);
            qB = getLFabc(io2, pB, pC);
            d_th = getCirclTh(qA, qB);
            ClsArc resultB = new ClsArc();
            resultB = getCirclXYR(qA, pB, d_th);
            if (resultB.rr > 0.0) {
                rVList.Add(resultB);
            }
            qA = getLFabc(io1, pC, pA);
            qB = getLFabc(io2, pC, pB);
            d_th = getCirclTh(qA, qB);
            ClsArc resultC = new ClsArc();
            resultC = getCirclXYR(qA, pC, d_th);
            if (resultC.rr > 0.0) {
                rVList.Add(resultC);
            }
            return rVList;
        }
        //接線３３ 項目　直線１円２　線入力
        public ClsVectorFig SubTanCircFFFlcc(ClsLine obj1, ClsArc obj2, ClsArc obj3) {
            // Handles a line and two circles. The larger circle becomes objA and the smaller objB,
            // with obj2 as objA on a tie. The line and objA are moved into a frame centred on
            // objB, so the smaller circle is the one folded into a point. objB goes to
            // SubTanCircFFFlcc2 unmoved, as only its radius is read there.
            ClsVectorFig VL = new ClsVectorFig();
            ClsLine objL = new ClsLine();
            ClsArc objA = new ClsArc();
            ClsArc objB = new ClsArc();
            objA.Set(obj2);
            int ic = 0;
            if (objA.rr < obj3.rr) {
                ic = 1;
            }
            if (ic == 0) {
                objA.Set(obj2.Cp, obj2.rr);
                objB.Set(obj3.Cp, obj3.rr);
            }
            if (ic == 1) {
                objA.Set(obj3.Cp, obj3.rr);
                objB.Set(obj2.Cp, obj2.rr);
            }
            objL.Set(obj1);
            objL.Sp.minus(objB.Cp);
            objL.Ep.minus(objB.Cp);
            ClsLine objA1 = new ClsLine(objL);
            ClsXYZ pc = new ClsXYZ();
            pc = objA.Cp.minus(objB.Cp);
            ClsArc objA2 = new ClsArc();
            objA2.Set(pc, objA.rr);
            // The eight sign triples: io1 sets the side of the line, io2 sets how objB's radius
            // changes objA's, and io3 sets how the radius is restored afterwards.
            VL.AddChk(SubTanCircFFFlcc2(1, 1, 1, objA1, objA2, objB));
            VL.AddChk(SubTanCircFFFlcc2(1, 1, -1, objA1, objA2, objB));
            VL.AddChk(SubTanCircFFFlcc2(1, -1, 1, objA1, objA2, objB));
            VL.AddChk(SubTanCircFFFlcc2(1, -1, -1, objA1, objA2, objB));
            VL.AddChk(SubTanCircFFFlcc2(-1, 1, 1, objA1, objA2, objB));
            VL.AddChk(SubTanCircFFFlcc2(-1, 1, -1, objA1, objA2, objB));
            VL.AddChk(SubTanCircFFFlcc2(-1, -1, 1, objA1, objA2, objB));
            VL.AddChk(SubTanCircFFFlcc2(-1, -1, -1, objA1, objA2, objB));
            // plus with objB's centre moves each result back to the caller's coordinates before it
            // enters through AddChk.
            ClsVectorFig Vectorcl = new ClsVectorFig();
            int i, iCl;
            iCl = VL.Count;
            for (i = 0; i < iCl; i++) {
                ClsArc objNo = new ClsArc();
                objNo = (ClsArc)VL[i];
                objNo.Cp.plus(objB.Cp);
                ClsArc Buf1 = new ClsArc();
                Buf1.Set(objNo.Cp, objNo.rr);
                Vectorcl.AddChk(Buf1);
            }
            return Vectorcl;
        }
        /// <summary>
        /// Solves one sign case with the smaller circle obj3 at the origin. A parallel of obj1 is
        /// taken with side flag 0 for io1 = 1 and 1 for io1 = -1, and with CArc, whose only set
        /// field is obj3's radius. obj2's radius becomes obj2.rr - io2·obj3.rr. The eight
        /// SubTanCircPFFplc calls give circles through the origin touching both, and each is
        /// checked below.
        /// </summary>
        public ClsVectorFig SubTanCircFFFlcc2(int io1, int io2, int io3, ClsLine obj1, ClsArc obj2, ClsArc obj3) {
            ClsVectorFig rVList = new ClsVectorFig();
            int i_t;
            i_t = 0;
            if (io1 == -1) {
                i_t = 1;
            }
            ClsArc CArc = new ClsArc();
            CArc.rr = (obj3.rr);
            ClsLine para1;
            para1 = obj1.getPararellLine(i_t, CArc);
            double dr1 = (obj2.rr - io2 * obj3.rr);
            ClsArc CArc1 = new ClsArc();
            CArc1.Set(obj2.Cp, dr1);
            rVList.Add(SubTanCircPFFplc(1, 1, 1, para1, CArc1));
            rVList.Add(SubTanCircPFFplc(-1, 1, 1, para1, CArc1));
            rVList.Add(SubTanCircPFFplc(1, 1, -1, para1, CArc1));
            rVList.Add(SubTanCircPFFplc(-1, 1, -1, para1, CArc1));
            rVList.Add(SubTanCircPFFplc(1, -1, 1, para1, CArc1));
            rVList.Add(SubTanCircPFFplc(-1, -1, 1, para1, CArc1));
            rVList.Add(SubTanCircPFFplc(1, -1, -1, para1, CArc1));
            rVList.Add(SubTanCircPFFplc(-1, -1, -1, para1, CArc1));
            ClsVectorFig pCrossList1 = new ClsVectorFig();
            int i, icl;
            icl = rVList.Count;
            for (i = 0; i < icl; i++) {
                ClsArc obj = new ClsArc();
                obj = (ClsArc)rVList[i];
                // The radius is turned back with |r - io3·obj3.rr|; for example r = 4, obj3.rr = 1
                // and io3 = 1 give 3. The centre's distance to the original line must then equal
                // that radius within EPSS.
                dr1 = Math.Abs(obj.rr - io3 * obj3.rr);
                double dd1;
                dd1 = obj1.DistanceLP(obj.Cp);
                int ik1, ik2;
                ik1 = 0;
                if (Math.Abs(dr1 - dd1) < ClsCrossPoint.EPSS) {
                    ik1 = 1;
                }
                ClsArc CArc2 = new ClsArc();
                CArc2.Set(obj.Cp, dr1);
                ik2 = 0;
                ik2 = obj2.chkC(io2 * io3, CArc2);
                // ik1 is 0 or 1, so the product is 1 only when the line test passed and chkC with
                // io2·io3 against obj2 returned exactly 1.
                if (ik1 * ik2 == 1) {
                    CArc2.Set(obj.Cp, dr1);
                    pCrossList1.Add(CArc2);
                }
            }
            return pCrossList1;
        }
        /// <summary>
        /// Finds a circle through the origin touching line (a,b,c) from getLineABC and circle CArc
        /// with centre P and radius R. With pC.z = (|P|² - R²)/2 the radius is pC.z / (P·u +
        /// io2·R). Requiring a·X + b·Y + c at the centre to equal io1 times that radius gives
        /// pC.x·cos θ + pC.y·sin θ + da = 0. io sets the sign of fth's first 5° step from the angle
        /// of (pC.x, pC.y), and getXYR turns the root angle into the arc.
        /// </summary>
        public ClsArc SubTanCircPFFplc(int io, int io1, int io2, ClsLine CLine, ClsArc CArc) {
            ClsXYZ pA = new ClsXYZ();
            pA = CLine.getLineABC();
            ClsXYZ pC = new ClsXYZ();
            pC.z = 0.5 * (CArc.Cp.x * CArc.Cp.x + CArc.Cp.y * CArc.Cp.y - CArc.rr * CArc.rr);
            pC.x = pC.z * pA.x + pA.z * CArc.Cp.x;
            pC.y = pC.z * pA.y + pA.z * CArc.Cp.y;
            double d_th = pC.aTan3();
            double d_pth = 5.0 * Math.PI / 180.0;
            double da = io2 * pA.z * CArc.rr - io1 * pC.z;
            double d_th0 = fth(pC.x, pC.y, da, d_th, io * d_pth);
            ClsArc result = new ClsArc();
            result = getXYR(io2, CArc, pC.z, d_th0);
            return result;
        }
        //接線４２ 項目　２直線１円　線入力
        public ClsVectorFig SubTanCircFFFllc(ClsLine obj1, ClsLine obj2, ClsArc obj3) {
            // Handles two lines and a circle. Both lines are moved into a frame centred on obj3's
            // centre, so that circle is the one folded into a point. objA, built from obj3, goes
            // to SubTanCircFFFllc2 unmoved because only its radius is read there. The results of
            // the eight sign triples are moved back with plus and gathered through AddChk.
            ClsVectorFig VL = new ClsVectorFig();
            ClsLine objL1 = new ClsLine();
            ClsLine objL2 = new ClsLine();
            ClsArc objA = new ClsArc(obj3);
            objL1.Set(obj1);
            objL1.Sp.minus(objA.Cp);
            objL1.Ep.minus(objA.Cp);
            ClsLine objZ1 = new ClsLine(objL1);
            objL2.Set(obj2);
            objL2.Sp.minus(objA.Cp);
            objL2.Ep.minus(objA.Cp);
            ClsLine objZ2 = new ClsLine(objL2);
            VL.AddChk(SubTanCircFFFllc2(1, 1, 1, objZ1, objZ2, objA));
            VL.AddChk(SubTanCircFFFllc2(1, 1, -1, objZ1, objZ2, objA));
            VL.AddChk(SubTanCircFFFllc2(1, -1, 1, objZ1, objZ2, objA));
            VL.AddChk(SubTanCircFFFllc2(1, -1, -1, objZ1, objZ2, objA));
            VL.AddChk(SubTanCircFFFllc2(-1, 1, 1, objZ1, objZ2, objA));
            VL.AddChk(SubTanCircFFFllc2(-1, 1, -1, objZ1, objZ2, objA));
            VL.AddChk(SubTanCircFFFllc2(-1, -1, 1, objZ1, objZ2, objA));
            VL.AddChk(SubTanCircFFFllc2(-1, -1, -1, objZ1, objZ2, objA));
            ClsVectorFig Vectorcl = new ClsVectorFig();
            int i, iCl;
            iCl = VL.Count;
            for (i = 0; i < iCl; i++) {
                ClsArc objcl = new ClsArc();
                objcl = (ClsArc)VL[i];
                objcl.Cp.plus(objA.Cp);
                ClsArc Buf1 = new ClsArc();
                Buf1.Set(objcl.Cp, objcl.rr);
                Vectorcl.AddChk(Buf1);
            }
            return Vectorcl;
        }
        /// <summary>
        /// io1 and io2 pick, as side flags 0 or 1, the parallels of obj1 and obj2 taken with obj3's
        /// radius. SubTanCircPFFoll finds circles through the origin touching both parallels, and
        /// io3 then restores the radius.
        /// </summary>
        public ClsVectorFig SubTanCircFFFllc2(int io1, int io2, int io3, ClsLine obj1, ClsLine obj2, ClsArc obj3) {
            ClsVectorFig rVList = new ClsVectorFig();
            int i_t;
            i_t = 0;
            if (io1 == -1) {
                i_t = 1;
            }
            ClsArc CArc = new ClsArc();
            CArc.rr = (obj3.rr);

            ClsLine para1;
            para1 = obj1.getPararellLine(i_t, CArc);
            int i_t2;
            i_t2 = 0;
            if (io2 == -1) {
                i_t2 = 1;
            }
            ClsLine para2;
            para2 = obj2.getPararellLine(i_t2, CArc);
            rVList.Add(SubTanCircPFFoll(1, 1, 1, para1, para2));
            rVList.Add(SubTanCircPFFoll(-1, 1, 1, para1, para2));
            rVList.Add(SubTanCircPFFoll(1, 1, -1, para1, para2));
            rVList.Add(SubTanCircPFFoll(-1, 1, -1, para1, para2));
            rVList.Add(SubTanCircPFFoll(1, -1, 1, para1, para2));
            rVList.Add(SubTanCircPFFoll(-1, -1, 1, para1, para2));
            rVList.Add(SubTanCircPFFoll(1, -1, -1, para1, para2));
            rVList.Add(SubTanCircPFFoll(-1, -1, -1, para1, para2));
            ClsVectorFig pCrossList1 = new ClsVectorFig();
            double dr1;
            int i, icl;
            icl = rVList.Count;
            for (i = 0; i < icl; i++) {
                ClsArc obj = new ClsArc();
                obj = (ClsArc)rVList[i];
                // The restored radius |r - io3·obj3.rr| must match the centre's distance to both
                // original lines within EPSS. The candidate's rr is overwritten with it before the
                // candidate is kept.
                dr1 = Math.Abs(obj.rr - io3 * obj3.rr);
                double dd1;
                dd1 = obj1.DistanceLP(obj.Cp);
                int ik1, ik2;
                ik1 = 0;
                if (Math.Abs(dr1 - dd1) < ClsCrossPoint.EPSS) {
                    ik1 = 1;
                }
                double dd1a;
                dd1a = obj2.DistanceLP(obj.Cp);
                ik2 = 0;
                if (Math.Abs(dr1 - dd1a) < ClsCrossPoint.EPSS) {
                    ik2 = 1;
                }
                if (ik1 * ik2 == 1) {
                    obj.rr = dr1;
                    pCrossList1.Add(obj);
                }
            }
            return pCrossList1;
        }
        /// <summary>
        /// Finds a circle through the origin touching lines A and B, each given as (a,b,c). A
        /// centre da·u touches A when da·(aA·cos θ + bA·sin θ - io1) = -cA, and touches B likewise
        /// with io2. Eliminating da gives pC.x·cos θ + pC.y·sin θ + pC.z = 0. fth solves this
        /// starting from the angle of (pC.x, pC.y), with a first step signed by io.
        /// </summary>
        public ClsArc SubTanCircPFFoll(int io, int io1, int io2, ClsLine CLineA, ClsLine CLineB) {
            ClsXYZ pA = new ClsXYZ();
            pA = CLineA.getLineABC();
            ClsXYZ pB = new ClsXYZ();
            pB = CLineB.getLineABC();
            ClsXYZ pC = new ClsXYZ();
            pC.x = -pA.z * pB.x + pB.z * pA.x;
            pC.y = -pA.z * pB.y + pB.z * pA.y;
            double d_th = pC.aTan3();
            double d_pth = 5.0 * Math.PI / 180.0;
            pC.z = io2 * pA.z - io1 * pB.z;
            double d_th0 = fth(pC.x, pC.y, pC.z, d_th, io * d_pth);
            ClsArc CArc = new ClsArc();
            // getXYR with this arc, centre (-aA, -bA) and radius io1, gets dd = io1 - aA·cos θ -
            // bA·sin θ. So da = |cA / dd| is the radius given by line A's contact condition.
            CArc.Cp.x = -pA.x;
            CArc.Cp.y = -pA.y;
            CArc.rr = io1;
            ClsArc result = new ClsArc();
            result = getXYR(1, CArc, pA.z, d_th0);
            return result;
        }
        //接線３３ 項目　直線　線(１，２)，点(３)入力，
        public ClsArc getCirclXYR(ClsXYZ pA, ClsXYZ Cp, double th) {
            // Finds the point where the ray at angle th meets the line pA.x·X + pA.y·Y = pA.z. da
            // is a signed distance, so a negative da lands on the opposite side of the origin. The
            // radius is |X·Cp.x + Y·Cp.y + Cp.z| at that point. A |dd| below EPSS, or a point
            // within EPSS of the origin, leaves ret as constructed.
            ClsArc ret = new ClsArc();
            double dd = pA.x * Math.Cos(th) + pA.y * Math.Sin(th);
            double da = 0;
            if (Math.Abs(dd) >= ClsCrossPoint.EPSS) {
                da = pA.z / dd;
            }
            if (Math.Abs(da) > ClsCrossPoint.EPSS) {
                double daX = da * Math.Cos(th);
                double daY = da * Math.Sin(th);
                double dr = Math.Abs(Cp.x * daX + Cp.y * daY + Cp.z);
                ClsXYZ pr = new ClsXYZ(daX, daY, 0);
                ret.Set(pr, dr);
            }
            return ret;
        }
        /// <summary>
        /// Returns the direction of the crossing of lines pA and pB, each read as x·X + y·Y = z. pC
        /// is that crossing times the determinant pA.x·pB.y - pA.y·pB.x, so a negative determinant
        /// reverses it, and the signed da of getCirclXYR absorbs that. Example: (1,-1,-1) and
        /// (1,1,5) give pC = (4,6), pointing at (2,3), where X - Y = -1 and X + Y = 5 meet.
        /// </summary>
        public double getCirclTh(ClsXYZ pA, ClsXYZ pB) {
            ClsXYZ pC = new ClsXYZ();
            pC.x = pA.z * pB.y - pB.z * pA.y;
            pC.y = -pA.z * pB.x + pB.z * pA.x;
            return pC.aTan3();

        }
    }
}
