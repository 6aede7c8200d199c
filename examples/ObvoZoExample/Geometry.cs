using System;
using ObvoZo;
using ObvoZo.Cls2D;

namespace ObvoZoExample
{
    static partial class Program
    {
        /// <summary>L1 2D intersections: "L1 x1 y1 x2 y2 x3 y3 x4 y4" crosses two lines.</summary>
        static void L1(string[] a)
        {
            double[] v = Array.ConvertAll(a, double.Parse);
            ClsLine l1 = new ClsLine();
            l1.Set(new ClsXYZ(v[0], v[1], 0), new ClsXYZ(v[2], v[3], 0));
            ClsLine l2 = new ClsLine();
            l2.Set(new ClsXYZ(v[4], v[5], 0), new ClsXYZ(v[6], v[7], 0));
            ClsCrossPoint cp = l1.crsll(l2);
            Console.WriteLine(cp.cf > 0 ? "cross " + cp.pa.toString() : "no crossing");
        }
    }
}
