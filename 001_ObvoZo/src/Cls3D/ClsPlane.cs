/*
 * Models a plane as a point pC and a normal vN, and projects points onto it. Projection builds a
 * segment through a point along vN, sized by Length, and Cross intersects that segment with the
 * plane. Init must run before use to get the default normal, because the constructor leaves vN as
 * newly constructed.
 */
using System;

using Cls2D = ObvoZo.Cls2D;

namespace ObvoZo.Cls3D
{
    public class ClsPlane
    {
        public Cls2D.ClsXYZ pC = new Cls2D.ClsXYZ();
        public Cls2D.ClsXYZ vN = new Cls2D.ClsXYZ();

        public ClsPlane() { }

        public void Init()
        {
            pC.Init();
            vN.Init();

            vN.z = 1.0;
        }

        /// <summary>
        /// Divides the absolute iprod of (pp - pC) with vN by that offset's Distance3D. Math.Abs
        /// drops which side of the plane pp lies on.
        /// </summary>
        public double Length(Cls2D.ClsXYZ pp)
        {
            Cls2D.ClsXYZ vp = new Cls2D.ClsXYZ();
            vp.Set(pp);
            vp.minus(pC);

            double len= vp.Distance3D();

            double tl = vp.iprod(vN);

            
            double rr = Math.Abs(tl) / len;

            return rr;
        }

        /// <summary>
        /// p1-p2: line between Surface.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public Cls2D.ClsXYZ Cross(Cls2D.ClsXYZ p1,Cls2D.ClsXYZ p2)
        {
            // p= x + tu
            Cls2D.ClsXYZ x = new Cls2D.ClsXYZ();
            x.Set(p1);
            x.minus(this.pC);

            Cls2D.ClsXYZ u = new Cls2D.ClsXYZ();
            u.Set(p2);
            u.minus(p1);

            Cls2D.ClsXYZ cP = new Cls2D.ClsXYZ();

            double TT=u.iprod(vN);

            // When TT is zero the segment has no component along vN. cP is then returned as newly
            // constructed and is never set from p1.
            if (Math.Abs(TT) > 0)
            {
                double t2 = x.iprod(vN);

                // For example, t2 = 2 and TT = -4 give tn = 0.5, so cP is p1 plus half of u, the
                // midpoint of p1-p2.
                double tn = -t2 / TT;

                cP.Set(p1);

                u.Multiple(tn);

                cP.plus(u);


            }


            return cP;
        }

        public Cls2D.ClsXYZ Projection(Cls2D.ClsXYZ pp)
        {

            double len = Length(pp);
            // !(len > 0) also catches NaN, which a zero-over-zero result from Length would give,
            // and replaces it with 1.0.
            if (!(len > 0)) len = 1.0;

            Cls2D.ClsXYZ p1 = new Cls2D.ClsXYZ();
            // p1 and p2 differ only in the sign of len passed to pp.Vector with vN, so Cross gets
            // a segment through pp along the normal.
            p1 = pp.Vector(vN, -len);

            Cls2D.ClsXYZ p2 = new Cls2D.ClsXYZ();
            p2 = pp.Vector(vN, len);

            Cls2D.ClsXYZ px = Cross(p1,p2);

            return px;
        }
    }
}
