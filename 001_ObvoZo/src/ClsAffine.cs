/*
 * Holds a 4x4 affine matrix ff that maps 3D points written as row vectors (x, y, z, 1), so Cvt
 * computes p·ff. Init resets ff to identity. Each SetScale, SetPararell and SetRotate call
 * multiplies ff on the right by a new matrix, so the transforms act on points in the order they
 * were called. The Angle fields keep only the last angle passed to each rotation, not a running
 * total.
 */
using System;

using ObvoZo.Cls2D;

namespace ObvoZo {
    public class ClsAffine {
        /// <summary>
        /// The transform matrix. Row 3 holds the translation, and rows 0–2 of column 3 stay zero
        /// under every operation here.
        /// </summary>
        double[,] ff = new double[4, 4];
        /// <summary>
        /// Scratch copy of the previous ff. The in-place products read from it so that a column
        /// overwritten early cannot feed into the columns computed after it.
        /// </summary>
        double[,] ft = new double[4, 4];
        public double AngleX, AngleY, AngleZ;
        public ClsAffine() {
            Init();
        }
        public void Init() {
            for (int i = 0; i < 4; i++) {
                for (int j = 0; j < 4; j++) {
                    ff[i, j] = 0;
                }
            }
            ff[0, 0] = 1;
            ff[1, 1] = 1;
            ff[2, 2] = 1;
            ff[3, 3] = 1;
            AngleX = 0.0f;
            AngleY = 0.0f;
            AngleZ = 0.0f;
        }
        public void Set(ClsAffine obj) {
            for (int i = 0; i < 4; i++) {
                for (int j = 0; j < 4; j++) {
                    ff[i, j] = obj.ff[i, j];
                    ft[i, j] = obj.ft[i, j];
                }
            }
            AngleX = obj.AngleX;
            AngleY = obj.AngleY;
            AngleZ = obj.AngleZ;
        }
        private void Copyff2ft() {
            for (int i = 0; i < 4; i++) {
                for (int j = 0; j < 4; j++) {
                    ft[i, j] = ff[i, j];
                }
            }
        }
        /// <summary>
        /// Scales columns 0–2, which is ff times diag(sc, sc, sc, 1), so any translation already in
        /// row 3 is scaled too. The column-3 multiply by 1 changes nothing.
        /// </summary>
        public void SetScale(double sc) {
            for (int i = 0; i < 4; i++) {
                ff[i, 0] *= sc;
                ff[i, 1] *= sc;
                ff[i, 2] *= sc;
                ff[i, 3] *= 1;
            }
        }
        public void SetScale(ClsXYZ sc) {
            for (int i = 0; i < 4; i++) {
                ff[i, 0] *= sc.x;
                ff[i, 1] *= sc.y;
                ff[i, 2] *= sc.z;
                ff[i, 3] *= 1;
            }
        }
        public void SetScale(double xs, double ys, double zs) {
            for (int i = 0; i < 4; i++) {
                ff[i, 0] *= xs;
                ff[i, 1] *= ys;
                ff[i, 2] *= zs;
                ff[i, 3] *= 1;
            }
        }
        /// <summary>
        /// Multiplies on the right by a translation. Starting from identity, ft[3,3] is 1, so
        /// ff[3,0] becomes mv.x and Cvt then adds mv.x to every x.
        /// </summary>
        public void SetPararell(ClsXYZ mv) {
            Copyff2ft();
            for (int i = 0; i < 4; i++) {
                ff[i, 0] = ft[i, 0] + ft[i, 3] * mv.x;
                ff[i, 1] = ft[i, 1] + ft[i, 3] * mv.y;
                ff[i, 2] = ft[i, 2] + ft[i, 3] * mv.z;
                ff[i, 3] = ft[i, 3];
            }
        }
        /// <summary>
        /// Example from identity with th = π/2: cth = 0 and sth = 1, so Cvt maps (0, 1, 0) to (0,
        /// 0, 1).
        /// </summary>
        public void SetRotateX(double th) {
            Copyff2ft();
            double cth = System.Math.Cos(th);
            double sth = System.Math.Sin(th);
            for (int i = 0; i < 4; i++) {
                ff[i, 0] = ft[i, 0];
                ff[i, 1] = ft[i, 1] * cth - ft[i, 2] * sth;
                ff[i, 2] = ft[i, 1] * sth + ft[i, 2] * cth;
                ff[i, 3] = ft[i, 3];
            }
            AngleX = th;
        }
        public void SetRotateY(double th) {
            Copyff2ft();
            double cth = System.Math.Cos(th);
            double sth = System.Math.Sin(th);
            for (int i = 0; i < 4; i++) {
                ff[i, 0] = ft[i, 0] * cth + ft[i, 2] * sth;
                ff[i, 1] = ft[i, 1];
                ff[i, 2] = (-ft[i, 0]) * sth + ft[i, 2] * cth;
                ff[i, 3] = ft[i, 3];
            }
            AngleY = th;
        }
        /// <summary>
        /// Matches SetRotateY except that the x term feeding column 2 is added instead of
        /// subtracted.
        /// </summary>
        public void SetRotateYn(double th) {
            Copyff2ft();
            double cth = System.Math.Cos(th);
            double sth = System.Math.Sin(th);
            for (int i = 0; i < 4; i++) {
                ff[i, 0] = ft[i, 0] * cth + ft[i, 2] * sth;
                ff[i, 1] = ft[i, 1];
                ff[i, 2] = (ft[i, 0]) * sth + ft[i, 2] * cth;
                ff[i, 3] = ft[i, 3];
            }
            AngleY = th;
        }
        public void SetRotateZ(double th) {
            Copyff2ft();
            double cth = System.Math.Cos(th);
            double sth = System.Math.Sin(th);
            for (int i = 0; i < 4; i++) {
                ff[i, 0] = ft[i, 0] * cth - ft[i, 1] * sth;
                ff[i, 1] = ft[i, 0] * sth + ft[i, 1] * cth;
                ff[i, 2] = ft[i, 2];
                ff[i, 3] = ft[i, 3];
            }
            AngleZ = th;
        }
        /// <summary>
        /// Computes the row vector times ff. The w component is not computed because it stays 1 for
        /// these matrices.
        /// </summary>
        public ClsXYZ Cvt(ClsXYZ pp) {
            ClsXYZ pr = new ClsXYZ();
            pr.x = pp.x * ff[0, 0] + pp.y * ff[1, 0] + pp.z * ff[2, 0] + 1 * ff[3, 0];
            pr.y = pp.x * ff[0, 1] + pp.y * ff[1, 1] + pp.z * ff[2, 1] + 1 * ff[3, 1];
            pr.z = pp.x * ff[0, 2] + pp.y * ff[1, 2] + pp.z * ff[2, 2] + 1 * ff[3, 2];
            return pr;
        }
        /// <summary>
        /// Multiplies by the transpose of ff. Row 3, which holds the translation, is never read,
        /// and for a matrix built only from rotations this undoes the rotation that Cvt applies.
        /// </summary>
        public ClsXYZ CvtT(ClsXYZ pp) {
            ClsXYZ pr = new ClsXYZ();
            pr.x = pp.x * ff[0, 0] + pp.y * ff[0, 1] + pp.z * ff[0, 2] + 1 * ff[0, 3];
            pr.y = pp.x * ff[1, 0] + pp.y * ff[1, 1] + pp.z * ff[1, 2] + 1 * ff[1, 3];
            pr.z = pp.x * ff[2, 0] + pp.y * ff[2, 1] + pp.z * ff[2, 2] + 1 * ff[2, 3];
            return pr;
        }
        /// <summary>
        /// Writes one matrix row per line, with each value given to three decimals and followed by
        /// a comma.
        /// </summary>
        public string toString() {
            string strr = "";
            for (int i = 0; i < 4; i++) {
                for (int j = 0; j < 4; j++) {
                    strr += (ff[i, j]).ToString("0.000") + ",";
                }
                strr += "\n";
            }
            return strr;
        }
    }
}
