/*
 * Interpolates a smooth 3D curve through the control points in pList. GetPointList slides a
 * four-point window along the list and weights the window with the basis functions b1 to b4,
 * producing no samples for each interior pair of neighbouring points. The curve passes exactly
 * through every interior control point.
 */
using System.Collections;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsFunc
{
    //－座標値登録
    //－セグメント数設定
    public class Cls3DSpline
    {
        public ClsXYZList pList = new ClsXYZList();

        public Cls3DSpline()
        {
        }

        //－すべて登録
        public ClsXYZList GetPointList(int no)
        {
            ClsXYZList outList = new ClsXYZList();

            int CNT = pList.Count;

            // Only pairs that have a neighbour on both sides get a segment, so at least four
            // points are needed; with five points and no = 4 the loop runs for n = 1 and 2, giving
            // 8 samples plus the closing point, 9 in all.
            for (int n = 1; n < CNT - 2; n++)
            {
                ClsXYZ p1 = (ClsXYZ)pList[n - 1];
                ClsXYZ xa = (ClsXYZ)pList[n];
                ClsXYZ xb = (ClsXYZ)pList[n + 1];
                ClsXYZ p4 = (ClsXYZ)pList[n + 2];
                for (int x = 0; x < no; x++)
                {
                    ClsXYZ p = new ClsXYZ();
                    // t runs from 0 up to but not including 1, so each segment starts exactly on
                    // xa, and its end is emitted as the next segment's start.
                    double t = (double)x / (double)no;
                    double w1 = b1(t);
                    double w2 = b2(t);
                    double w3 = b3(t);
                    double w4 = b4(t);
                    p.x = (p1.x * w1) + (xa.x * w2) + (xb.x * w3) + (p4.x * w4);
                    p.y = (p1.y * w1) + (xa.y * w2) + (xb.y * w3) + (p4.y * w4);
                    p.z = (p1.z * w1) + (xa.z * w2) + (xb.z * w3) + (p4.z * w4);
                    ((ArrayList)outList).Add(p);
                }
            }
            // Adds the end of the last segment, which t never reaches; with no = 0 this is the
            // only point returned.
            ClsXYZ xx = (ClsXYZ)pList[CNT - 2];
            ((ArrayList)outList).Add(xx);
            return outList;
        }

        //-３次関数：4点補間曲線
        private double b1(double xx)
        {
            // Lagrange basis on the nodes -1, 0, 1 and 2: b1 is 1 at -1 and 0 at the other nodes,
            // and b2, b3 and b4 do the same for 0, 1 and 2, so at t = 0 the weights are 0, 1, 0,
            // 0.
            double ss = -xx * (xx - 1) * (xx - 2) / 6.0;
            return ss;
        }

        private double b2(double xx)
        {
            double ss = (xx + 1) * (xx - 1) * (xx - 2) / 2.0;
            return ss;
        }

        private double b3(double xx)
        {
            double ss = -(xx + 1) * xx * (xx - 2) / 2.0;
            return ss;
        }

        private double b4(double xx)
        {
            double ss = (xx + 1) * xx * (xx - 1) / 6.0;
            return ss;
        }
    }
}
