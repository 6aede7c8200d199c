/*
 * Holds a box's centre Pc, the Pl point and a Direct3D material. Set copies the two points into
 * the existing fields, and the mesh, matrix, angles and device are not assigned here.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using ObvoZo.Cls2D;

namespace ObvoZo.Cls3D
{
    public class ClsBox
    {
        public Mesh mesh = null;
        public Material mtrl;

        public Matrix Mat;
        public double AngX;
        public double AngY;
        public double AngZ;

        public Device device;

        // 中央座標値
        public ClsXYZ Pc = new ClsXYZ();

        // 粗さ
        public ClsXYZ Pl = new ClsXYZ();

        public ClsBox()
        {
        }

        public void Set(ClsXYZ pp,ClsXYZ pl,Material dMtrl)
        {
            Pc.Set(pp);
            Pl.Set(pl);
            mtrl = dMtrl;
        }
    }
}
