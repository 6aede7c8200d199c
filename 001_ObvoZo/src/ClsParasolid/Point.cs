/*
 * A plain data record: an integer Id, a coordinate Vec and five more integer fields, all public
 * and unchecked.
 */
using Cls2D = ObvoZo.Cls2D;

namespace ObvoZo.ClsParasolid
{
    public class Point
    {
        public int Id;
        public Cls2D.ClsXYZ Vec = new Cls2D.ClsXYZ();
        public int AtGroup;
        public int PtOwner;
        public int NtPoint;
        public int PrPoint;
        public int Etc;

        public Point() { }
    }
}
