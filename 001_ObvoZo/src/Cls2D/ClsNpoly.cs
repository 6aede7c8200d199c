/*
 * Computes a regular polygon with nn vertices from one given size (side length, inscribed radius
 * or circumscribed radius) and draws it as a closed chain of lines. Each Set method fills len,
 * InR, OtR and the step angle dTh together, and Draw reads only OtR and dTh, so one of them must
 * run first; otherwise the fields are still zero.
 */
using System;
using ObvoZo.ClsVector;

namespace ObvoZo.Cls2D
{
    public class ClsNpoly
{
    public int nn=3;
    public double len;
    public double Ang;
    public double dTh;
    public double InR;
    public double OtR;


        /// <summary>
        /// データの定義
        /// </summary>
        /// <param name="n">多角形頂点数</param>
        /// <param name="ll">一辺の長さ</param>
        public void SetLenN(int n, double ll)
        {
            nn = n;
            len = ll;
            double ThN;
            double r0, r1, r2;
            // ThN is half the central angle. Since r0 equals sin(ThN), r1 is cos(ThN). For n=4 and
            // ll=2, OtR = 1/sin(π/4) ≈ 1.414 and InR = 1.414 × 0.707 = 1.
            ThN = Math.PI / (double)nn;
            dTh=2 * ThN;
            r2 = 0.5 * ll;
            OtR=0.5 *ll/ Math.Sin(ThN);
            r0 = r2 / OtR;
            r1 = Math.Sqrt((1 - r0 * r0));
            InR=OtR * r1;
        }

        public void SetInrN(int n, double rl)
        {
            nn = n;
            double X, Th;
            Th  = Math.PI / (double)nn;
            dTh =2*Th;
            X = rl * Math.Tan(Th);
            len = 2 * X;
            InR = rl;
            OtR=InR / Math.Cos(Th);
        }

        public void SetOtrN(int n, double rl)
        {
            nn = n;
            double  Th;
            Th  = Math.PI / (double)nn;
            dTh =2*Th;
            OtR = rl; 
            InR=rl* Math.Cos(Th);
            len=2*rl*Math.Sin(Th);
        }
    public ClsVectorFig Draw(double StAng, ClsXYZ pp)
    {
        ClsVectorFig vFig2 = new ClsVectorFig();
        this.Ang = StAng;
        for (int cn = 0; cn < nn; cn++)
        {
            double th = Ang + (double)cn * dTh;
            ClsXYZ pA = pp.polarToRect(OtR, th);
            ClsXYZ pB = pp.polarToRect(OtR, th + dTh);
            if (cn == (nn - 1))
            {
                // The last edge ends at StAng itself rather than at StAng + nn·dTh, so the outline
                // closes exactly on its first vertex without rounding drift.
                pB = pp.polarToRect(OtR, StAng);
            }
            ClsLine l1 = new ClsLine(pA, pB);
            vFig2.Add((ClsLine)l1);
        }
        return vFig2;
    }
}
}
