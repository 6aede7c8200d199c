/*
 * Stores up to two results, pa and pb, with cf giving how many are valid: 0, 1 or 2. getkon solves
 * ax² + bx + c = 0 and getkon2 takes the parabola's vertex x. Both write only the x of pa and pb,
 * so the other coordinates keep their earlier values. getCenterPoint instead fills the object from
 * the crossing of two lines built from three points. Callers then pick the result nearer to or
 * farther from a point, or ask which results lie on a line or arc.
 */
using System;
using ObvoZo.Cls2D;

namespace ObvoZo {
    /// <summary>
    /// 直線・線とY=ax^2+bx+cにより進行方向が変わらない時の反射点クラス
    /// 反射点は次頂点ポイントの確認によりPA,PBを判定する
    /// </summary>
    public class ClsCrossPoint {
        #region 定数
        /// <summary>
        /// EPS5 decides when a or b counts as zero, and EPSS is the negative discriminant limit in
        /// getkon.
        /// </summary>
        public static double EPSS = 0.0001;
        public static double EPS5 = 0.0005;
        public static double EPS6 = 0.0000005;
        #endregion

        #region 変数
        /// <summary>1つ又は２つのどちらか</summary>
        public int cf;
        /// <summary>クロスポイント１</summary>
        public ClsXYZ pa = new ClsXYZ();
        /// <summary>クロスポイント２</summary>
        public ClsXYZ pb = new ClsXYZ();
        #endregion

        #region メソッド
        public ClsCrossPoint() {
            Init();
        }

        /// <summary>
        /// Sets cf to 0 and resets both points, so a reused object reports no result until a solver
        /// runs.
        /// </summary>
        public void Init() {
            cf = 0;
            pa.Init();
            pb.Init();
        }

        public string toString() {
            string str = " " + cf + " " + pa.toString() + pb.toString(); 
            return (str);
        }

        /// <summary>
        /// Y=ax^2+bx+c用クロスポイント　2種
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public ClsCrossPoint getkon(double a, double b, double c) {
            double ss;
            double eps = EPSS;
            double eps1 = 0.00001;

            // When |a| is below 0.0005 the equation is treated as linear, so bx + c = 0 gives x =
            // -c/b. If |b| is also below 0.0005, there is no result.
            if (Math.Abs(a) < EPS5) {/* 一次式の場合 */
                if (Math.Abs(b) < EPS5)
                    cf = 0;     /* a=0，b=0  交点無し */
                else {
                    cf = 1;
                    pa.x = pb.x = -c/b;      /*     a=0       交点は1点 */
                }
            } else {                 /*  以下二次方程式 */
                // Dividing by a gives x² + bx + c = 0, which has the same roots.
                b /= a;             /* ここからa=1に変更 */
                c /= a;

                ss = b*b-4.0*c;

                // A discriminant below -0.0001 gives no root. From -0.0001 up to 0.00001 it counts
                // as a double root at -b/2, so near-tangent cases give one point.
                if (ss < -eps)
                    cf=0;
                else if (ss < eps1) {    /* 判別式が０の場合 */
                    cf = 1;
                    pa.x = pb.x = -b/2.0;       /*             交点は1点 */
                } else {                 /* 判別式が正 */
                    cf = 2;            /*             交点は２点 */
                    if(ss>0)
                        ss = Math.Sqrt(ss);
                    // Choosing the sign that matches -b adds magnitudes instead of subtracting
                    // them. pa.x is never zero here because the square root is positive, so pb.x =
                    // c/pa.x follows from the product of the roots. For example, x² - 3x + 2 gives
                    // ss = 1, pa.x = (3 + 1)/2 = 2 and pb.x = 2/2 = 1.
                    if (b < 0.0)
                        pa.x = (-b+ss)/2;
                    else
                        pa.x = (-b-ss)/2;     /* 根と係数の関係を使う */
                    pb.x = c/pa.x;        /* 根と係数の関係を使う*/
                }
            }
            return (this);
        }

        /// <summary>
        /// Y=aX^2+bX+c用クロスポイント　１種
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public ClsCrossPoint getkon2(double a, double b, double c) {
            // Same linear handling as getkon. Otherwise one result at x = -b/(2a), the parabola's
            // vertex; for example, a = 2 and b = -8 give x = 2.
            if (Math.Abs(a) < EPS5) {/* 一次式の場合 */
                if (Math.Abs(b) < EPS5)
                    cf = 0;     /* a=0，b=0  交点無し */
                else {
                    cf = 1;
                    pa.x = pb.x = -c/b;      /*     a=0       交点は1点 */
                }
            } else {
                b /= a;             /* ここからa=1に変更 */
                c /= a;
                cf = 1;
                pa.x = pb.x = -b / 2.0;       /*             交点は1点 */
            }
            return (this);
        }



        /// <summary>
        /// クロスポイント clsCrossPoint代入
        /// </summary>
        /// <param name="pt"></param>
        public void Set(ClsCrossPoint pt) {
            cf = pt.cf;
            pa.Set(pt.pa);
            pb.Set(pt.pb);
        }

        /// <summary>
        /// 句線用　円中心点取得　2次元のみ
        /// </summary>
        /// <returns></returns>
        public ClsCrossPoint getCenterPoint(ClsXYZ Sp,ClsXYZ Mp,ClsXYZ Ep) {
            // Builds a line for Sp–Mp and one for Mp–Ep, takes getVerticalLine(100) of each and
            // crosses the two. The result is both copied into this object and returned.
            ClsLine obj1 = new ClsLine(Sp, Mp);
            ClsLine mline1 = obj1.getVerticalLine(100);
            ClsLine obj2 = new ClsLine(Mp, Ep);
            ClsLine mline2 = obj2.getVerticalLine(100);
            ClsCrossPoint cp = new ClsCrossPoint();
            cp = mline1.crsll(mline2);
            Set(cp);
            return(cp);
        }

        /// <summary>
        /// pp座標クロスポイントの近い座標を返します
        /// </summary>
        /// <param name="pp"></param>
        /// <returns></returns>
        public ClsXYZ compareNearPoint(ClsXYZ pp) {
            ClsXYZ rp = new ClsXYZ();
            // Returns pa or pb itself rather than a copy, so changing the result changes this
            // object. When the distances are equal, pb is returned.
            if (cf == 0) {
                rp = null;
            } else if (cf == 1) {
                rp = pa;
            } else {
                double l1 = pa.Distance3D(pp);
                double l2 = pb.Distance3D(pp);
                if (l1 >= l2) {
                    rp = pb;
                } else if (l1 < l2) {
                    rp = pa;
                }
            }
            return (rp);
        }

        /// <summary>
        /// pp座標クロスポイントの遠い座標を返します
        /// </summary>
        /// <param name="pp"></param>
        /// <returns></returns>
        public ClsXYZ compareFarPoint(ClsXYZ pp) {
            ClsXYZ rp = new ClsXYZ();
            if (cf == 0) {
                rp = null;
            } else if (cf == 1) {
                rp = pa;
            } else {
                double l1 = pa.Distance3D(pp);
                double l2 = pb.Distance3D(pp);
                // Mirror of compareNearPoint: pa is returned when the distances are equal, and
                // null when cf is 0.
                if (l1 >= l2) {
                    rp = pa;
                } else if (l1 < l2) {
                    rp = pb;
                }
            }
            return (rp);
        }

        /// <summary>
        /// どの点が線上か示す
        /// 戻値　0:クロスポイントが内部、1:Aの点が最終点と一致、2:Ｂの点が最終点と一致
        /// 　　　3:A,B共に最終点と一致
        /// </summary>
        /// <returns></returns>
        public int WhichOnLine(ClsLine obj) {
            // The result is a bit mask: 1 when chkOnline reports pa on the line, plus 2 for pb, so
            // 3 means both. Both points are tested whatever the value of cf.
            int ii = obj.chkOnline(pa);
            int jj = obj.chkOnline(pb);
            int rt = 0;
            if (ii > 0) {
                rt = 1;
            }
            if (jj > 0) {
                rt += 2;
            }
            return (rt);
        }

        /// <summary>
        /// どの点が線上か示す
        /// 戻値　0:クロスポイントが内部、1:Aの点が最終点と一致、2:Ｂの点が最終点と一致
        /// 　　　3:A,B共に最終点と一致
        /// </summary>
        /// <returns></returns>
        public int WhichOnLine(ClsArc obj) {
            // Same mask as the line version, using the arc's chkOnline.
            int ii = obj.chkOnline(pa);
            int jj = obj.chkOnline(pb);
            int rt = 0;
            if (ii > 0) {
                rt = 1;
            }
            if (jj > 0) {
                rt += 2;
            }
            return (rt);
        }
        #endregion
    }
}
