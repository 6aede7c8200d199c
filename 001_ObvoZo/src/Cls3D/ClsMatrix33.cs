/*
 * Stores a 3×3 matrix of doubles and provides zero and identity initialisation, copying, scaling,
 * multiplication and a Gauss–Jordan inverse. Every operation except Init, Init1 and Set builds and
 * returns a new matrix, leaving this one unchanged.
 */
namespace ObvoZo.Cls3D {
    using System;

    public class ClsMatrix33 {
        private Double[,] ff = new Double[3, 3];

        public ClsMatrix33() {
            Init();
        }

        public void Init() {
            for (int i = 0 ; i < 3 ; i++) {
                for (int j = 0 ; j < 3 ; j++) {
                    ff[i, j] = 0.0;
                }
            }
        }

        public void Init1() {
            for (int i = 0 ; i < 3 ; i++) {
                for (int j = 0 ; j < 3 ; j++) {
                    ff[i, j] = 0.0;
                    if (i == j) {
                        ff[i, j] = 1.0;
                    }
                }
            }
        }

        public void Set(ClsMatrix33 vv) {
            for (int i = 0 ; i < 3 ; i++) {
                for (int j = 0 ; j < 3 ; j++) {
                    this.ff[i, j] = vv.ff[i, j];
                }
            }
        }

        /// <summary>
        /// Gauss–Jordan inversion done in place on a copy. Writing 1 at the pivot and 0 at each
        /// eliminated entry before the row operations leaves the storage holding the inverse. No
        /// rows are swapped, so a zero on the working diagonal divides by zero and yields
        /// infinities or NaN rather than an exception. Example: diag(2, 4, 1) becomes diag(0.5,
        /// 0.25, 1).
        /// </summary>
        public ClsMatrix33 Inverse() {
            int i, j, k;
            ClsMatrix33 ff0 = new ClsMatrix33();
            ClsMatrix33 fff;

            ff0.Set(this);

            for (i = 0 ; i < 3 ; i++) {
                Double d = ff0.ff[i, i];
                ff0.ff[i, i] = 1.0;             //元行列 1
                for (j = 0 ; j < 3 ; j++) {
                    ff0.ff[i, j] /= d;
                }

                for (j = 0 ; j < 3 ; j++) {
                    if (j != i) {
                        d = ff0.ff[j, i];
                        ff0.ff[j, i] = 0.0;     //元行列 0
                        for (k = 0 ; k < 3 ; k++) {
                            ff0.ff[j, k] -= (d * ff0.ff[i, k]);
                        }
                    }
                }
            }
            fff = ff0;
            return fff;
        }

        /// <summary>
        /// Scales every entry into a fresh matrix, e.g. 2 times the identity gives 2 on the
        /// diagonal.
        /// </summary>
        public ClsMatrix33 Multiple(Double dd) {
            ClsMatrix33 ff0 = new ClsMatrix33();
            for (int i = 0 ; i < 3 ; i++) {
                for (int j = 0 ; j < 3 ; j++) {
                    ff0.ff[i, j] = dd * ff[i, j];
                }
            }
            return ff0;
        }

        /// <summary>
        /// Row-by-column product, the same as Multiple2.
        /// </summary>
        public ClsMatrix33 Multiple(ClsMatrix33 dd) {
            // ff0 starts at zero from its constructor, so each entry's sum accumulates from zero.
            ClsMatrix33 ff0 = new ClsMatrix33();

            for (int i = 0 ; i < 3 ; i++) {
                for (int j = 0 ; j < 3 ; j++) {
                    for (int k = 0 ; k < 3 ; k++) {
                        ff0.ff[i, j] += (this.ff[i, k] * dd.ff[k, j]);
                    }
                }
            }
            return ff0;
        }

        public ClsMatrix33 Multiple2(ClsMatrix33 dd) {
            ClsMatrix33 ff0 = new ClsMatrix33();

            for (int i = 0 ; i < 3 ; i++) {
                for (int j = 0 ; j < 3 ; j++) {
                    ff0.ff[i, j] += ff[i, 0] * dd.ff[0, j];
                    ff0.ff[i, j] += ff[i, 1] * dd.ff[1, j];
                    ff0.ff[i, j] += ff[i, 2] * dd.ff[2, j];
                }
            }
            return ff0;
        }

    }
}
