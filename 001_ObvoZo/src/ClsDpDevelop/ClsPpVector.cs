/*
 * Takes two rows of three points, p and q, that share the edge pb–qb. It builds both diagonal
 * splits of the quad on each side of that edge and compares the normals of the triangles meeting
 * across it. NvSort orders the four combinations by the Distance3D of their normal differences.
 * GetVtype then gives the combination with the smallest difference and GetValue its size. Set must
 * come before NvSort, and NvSort before either getter.
 */
namespace ObvoZo.ClsDpDevelop {
    using ObvoZo.Cls2D;
    using System;
    using System.Collections;



    public class ClsPpVector {
        /// <summary>
        /// Combination codes stored in iList: a first letter a means pTa and b means qTa; a second
        /// letter a means pTb and b means qTb.
        /// </summary>
        public const int TypeVaa = 0;
        public const int TypeVab = 1;
        public const int TypeVba = 2;
        public const int TypeVbb = 3;

        public ArrayList iList = new ArrayList();
        public ClsTriAngle pTa = new ClsTriAngle();
        public ClsTriAngle qTa = new ClsTriAngle();
        public ClsTriAngle pTb = new ClsTriAngle();
        public ClsTriAngle qTb = new ClsTriAngle();
        public ClsXYZ nVaa = new ClsXYZ();
        public ClsXYZ nVab = new ClsXYZ();
        public ClsXYZ nVba = new ClsXYZ();
        public ClsXYZ nVbb = new ClsXYZ();

        /// <summary>
        /// pTa splits the a-side quad by the diagonal pa–qb and qTa by qa–pb; pTb and qTb split the
        /// b-side quad by qb–pc and pb–qc. Each difference vector pairs one a-side normal with one
        /// b-side normal.
        /// </summary>
        public void Set(ClsXYZ pa, ClsXYZ pb, ClsXYZ pc, ClsXYZ qa, ClsXYZ qb, ClsXYZ qc) {
            pTa.Set(pa, qb, pb);
            qTa.Set(qa, qb, pb);

            pTb.Set(pb, qb, pc);
            qTb.Set(pb, qb, qc);

            ClsXYZ Na = pTa.GetNormalVector();
            ClsXYZ Nb = pTb.GetNormalVector();
            ClsXYZ Nc = qTa.GetNormalVector();
            ClsXYZ Nd = qTb.GetNormalVector();

            nVaa = Na - Nb;
            nVab = Na - Nd;
            nVba = Nc - Nb;
            nVbb = Nc - Nd;
        }

        /// <summary>
        /// Rebuilds iList as 0 to 3 with the matching lengths, then sorts both lists together in
        /// ascending order, so iList[0] ends as the combination with the smallest difference.
        /// </summary>
        public void NvSort() {
            int i, j;

            iList.Clear();

            ArrayList nV = new ArrayList();
            for (i = 0 ; i < 4 ; i++) {
                iList.Add(i);
                switch (i) {
                case TypeVaa:
                    nV.Add(nVaa.Distance3D());
                    break;
                case TypeVab:
                    nV.Add(nVab.Distance3D());
                    break;
                case TypeVba:
                    nV.Add(nVba.Distance3D());
                    break;
                case TypeVbb:
                    nV.Add(nVbb.Distance3D());
                    break;
                }
            }

            // Selection sort ascending: Min keeps the smaller value. Ties keep
            // the earlier index, so for equal lengths Vaa wins over Vab, and so on.
            for (i = 0 ; i < 3 ; i++) {
                double Min = (double)nV[i];
                int no = i;
                for (j = i + 1 ; j < 4 ; j++) {
                    if (Min > (double)nV[j]) {
                        no = j;
                        Min = (double)nV[j];
                    }
                }
                if (no != i) {
                    Min = (double)nV[i];
                    nV[i] = nV[no];
                    nV[no] = Min;
                    int in1 = (int)iList[i];
                    iList[i] = iList[no];
                    iList[no] = in1;
                }
            }
        }

        /// <summary>
        /// Reads iList, which stays empty until NvSort has run.
        /// </summary>
        public int GetVtype() {
            return (int)iList[0];
        }

        /// <summary>
        /// Recomputes the length for the chosen combination rather than reading the sorted list.
        /// </summary>
        public double GetValue() {
            double d = 0;
            int Type = GetVtype();
            switch (Type) {
            case TypeVaa:
                d = nVaa.Distance3D();
                break;
            case TypeVab:
                d = nVab.Distance3D();
                break;
            case TypeVba:
                d = nVba.Distance3D();
                break;
            case TypeVbb:
                d = nVbb.Distance3D();
                break;
            }
            return d;
        }

    }
}
