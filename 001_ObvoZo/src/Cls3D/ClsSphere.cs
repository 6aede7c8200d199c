/*
 * Holds a sphere's centre, radius, colour number and, optionally, a Direct3D material; the Set
 * overloads leave the mesh, matrix, vertices and device fields untouched.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ObvoZo.Cls2D;


namespace ObvoZo.Cls3D
{
    public class ClsSphere
    {
        public ClsXYZ Cp = new ClsXYZ ();
        public int Col = 9;
        public double rr;
        public Vector3 vertices;
        public Mesh mesh;
        public Material mtrl;
        public Microsoft.DirectX.Matrix  Mat;
        public Microsoft.DirectX.Direct3D.Device device;
        //<summary>メンバ変数の初期化</summary>
        public ClsSphere()
        {
        }
        public void Set(ClsXYZ cp, double rl, int col)
        {
            Cp.Set(cp);
            rr = rl;
            Col = col;
        }
        /// <summary>
        /// This matches the three-argument Set but also stores the material; the other overload
        /// leaves mtrl unchanged.
        /// </summary>
        public void Set(ClsXYZ pp, double rl, int col, Material dMtrl)
        {
            Cp.Set (pp);
            rr = rl;
            Col = col;
            mtrl = dMtrl;
        }
    }
}
