/*
 * Describes an I-section steel profile by its height, flange width, web thickness and flange
 * thickness, read from a comma-separated record, and turns it into a closed drawing outline.
 * GetFigList starts at the base point, walks once around the profile, and returns twelve straight
 * segments and eight fillet arcs in walking order. Set or direct assignment must give the fields
 * sizes before GetFigList, because they start at zero.
 */
using System;
using ObvoZo.ClsSW;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsSW
{
    public class ClsSteelI
    {
        //基準パラメータ
        //中心線情報
        //中心線の高さ方向はNC座標のY軸と同じ
        public double Va;    //高さ方向の長さ
        /// <summary>
        /// In GetFigList, Vb is the full width of both flanges, and the web of thickness T1 is
        /// centred in it, between x = (Vb - T1) / 2 and x = (Vb + T1) / 2.
        /// </summary>
        public double Vb;    //上フランジの幅
        public double T1;    //腹板の厚み
        /// <summary>
        /// T2 sets the flange thickness at both the bottom, up to y = T2, and the top, down to y =
        /// Va - T2.
        /// </summary>
        public double T2;    //フランジ(水平線)の厚み
        public double Ll;    //中心線の傾き

        public void Init()
        {
            Va = 0;
            Vb = 0;
            T1 = 0;
            T2 = 0;
            Ll = 0;
        }
        /// <summary>
        /// Expects at least seven comma-separated items. Items 0 and 1 are skipped, and items 2 to
        /// 6 fill Va, Vb, T1, T2 and Ll in that order; fewer items throw IndexOutOfRangeException.
        /// </summary>
        public void Set(String str)
        {
            string[] s = str.Split(new Char[] { ',' });
            Va = ClsValue.StrToDouble(s[2]);
            Vb = ClsValue.StrToDouble(s[3]);
            T1 = ClsValue.StrToDouble(s[4]);
            T2 = ClsValue.StrToDouble(s[5]);
            Ll = ClsValue.StrToDouble(s[6]);
        }
        //実際に図面上で作図したときの線分配列を求める
        public ClsVectorFig GetFigList()
        {
            ClsVectorFig vorg = new ClsVectorFig();
            // dd is used as the radius of every fillet arc and as the offset of each arc's end
            // points from the corner it rounds.
            double dd = 6.0; //倍率
            ClsCrossPoint CR = new ClsCrossPoint(); //交点計算
            ClsXYZ pp = new ClsXYZ();           //基準点
            ClsXYZ[] pt = new ClsXYZ[20];       //線上の座標
            for (int i = 0; i < 20; i++)
            {
                // Each point is built from the base point pp, and the offsets below are added to
                // that start, so all coordinates are relative to pp.
                pt[i] = new ClsXYZ(pp);
            }
            ClsXYZ[] ptc = new ClsXYZ[10];       //円の中心
            for (int i = 0; i < 10; i++)
            {
                ptc[i] = new ClsXYZ(pp);
            }
            //1/4を作図しているのを拡張
            ClsLine[] li = new ClsLine[12];
            ClsArc[] arg = new ClsArc[10];
            // The left edge of the bottom flange rises to T2 - dd. With Va = 200, Vb = 100, T1 = 6
            // and T2 = 8, pt[1] is at y = 2, and arg[0], centred at (6, 2), turns onto the flange
            // top at pt[2] = (6, 8).
            pt[1].y = pt[1].y + T2 - dd;
            li[0] = new ClsLine(pt[0], pt[1]);
            pt[2].x = pt[2].x + dd;
            pt[2].y = pt[2].y + T2;
            ptc[0].x = pt[2].x;
            ptc[0].y = pt[1].y;
            arg[0] = new ClsArc(ptc[0], pt[2], pt[1]);
            // The flange top stops dd short of the web's left face at (Vb - T1) / 2, which is 47
            // in the example. So pt[3].x = 41, and arg[1], centred at (41, 14), rounds into the
            // web at pt[4] = (47, 14).
            pt[3].x = pt[3].x + (Vb - T1) / 2.0 - dd;
            pt[3].y = pt[2].y;
            li[1] = new ClsLine(pt[2], pt[3]);
            pt[4].x = pt[4].x + (Vb - T1) / 2.0;
            pt[4].y = pt[4].y + T2 + dd;
            ptc[1].x = pt[3].x;
            ptc[1].y = pt[4].y;
            arg[1] = new ClsArc(ptc[1], pt[3], pt[4]);
            pt[5].x = pt[4].x;
            // The web face rises to dd below the underside of the top flange, which is Va - T2 -
            // dd = 186 in the example.
            pt[5].y = pt[5].y + Va - T2 - dd;
            li[2] = new ClsLine(pt[4], pt[5]);
            ptc[2].x = pt[5].x - dd;
            ptc[2].y = pt[5].y;
            pt[6].x = ptc[2].x;
            pt[6].y = ptc[2].y + dd;
            arg[2] = new ClsArc(ptc[2], pt[5], pt[6]);
            pt[7].x = pt[2].x;
            pt[7].y = pt[7].y + Va - T2;
            li[3] = new ClsLine(pt[6], pt[7]);
            // pt[8] lies on the left edge dd above the underside of the top flange, mirroring
            // pt[1] at the bottom.
            pt[8].y = pt[8].y + Va - T2 + dd;
            ptc[3].x = pt[7].x;
            ptc[3].y = pt[8].y;
            arg[3] = new ClsArc(ptc[3], pt[8], pt[7]);
            pt[9].y = pt[9].y + Va;
            li[4] = new ClsLine(pt[8], pt[9]);
            // The top edge spans the full width Vb at height Va.
            pt[10].x = pt[10].x + Vb;
            pt[10].y = pt[10].y + Va;
            li[5] = new ClsLine(pt[9], pt[10]);
            pt[11].x = pt[10].x;
            pt[11].y = pt[8].y;
            li[6] = new ClsLine(pt[10], pt[11]);
            pt[12].x = pt[11].x - dd;
            pt[12].y = pt[11].y - dd;
            ptc[4].x = pt[12].x;
            ptc[4].y = pt[11].y;
            arg[4] = new ClsArc(ptc[4], pt[12], pt[11]);
            // The right side mirrors the left. The web's right face is at (Vb + T1) / 2, which is
            // 53 in the example, so pt[13] = (59, 192) and pt[14] = (53, 186).
            pt[13].x = pt[13].x + (Vb + T1) / 2.0 + dd;
            pt[13].y = pt[12].y;
            li[7] = new ClsLine(pt[12], pt[13]);
            pt[14].x = pt[13].x - dd;
            pt[14].y = pt[13].y - dd;
            ptc[5].x = pt[13].x;
            ptc[5].y = pt[13].y - dd;
            arg[5] = new ClsArc(ptc[5], pt[13], pt[14]);
            pt[15].x = pt[14].x;
            pt[15].y = pt[4].y;
            li[8] = new ClsLine(pt[14], pt[15]);
            pt[16].x = pt[15].x + dd;
            pt[16].y = pt[15].y - dd;
            ptc[6].x = pt[16].x;
            ptc[6].y = pt[15].y;
            arg[6] = new ClsArc(ptc[6], pt[15], pt[16]);
            pt[17].x = pt[12].x;
            pt[17].y = pt[2].y;
            li[9] = new ClsLine(pt[16], pt[17]);
            pt[18].x = pt[11].x;
            pt[18].y = pt[1].y;
            ptc[7].x = pt[17].x;
            ptc[7].y = pt[18].y;
            arg[7] = new ClsArc(ptc[7], pt[18], pt[17]);
            // pt[19] gets only the full width and keeps the base y, so li[11] closes the outline
            // back to pt[0] along the bottom edge.
            pt[19].x = pt[10].x;
            li[10] = new ClsLine(pt[18], pt[19]);
            li[11] = new ClsLine(pt[19], pt[0]);

            // Entities are added in walking order around the profile, so each one meets the next
            // at a shared point.
            vorg.Add(li[0]);
            vorg.Add(arg[0]);
            vorg.Add(li[1]);
            vorg.Add(arg[1]);
            vorg.Add(li[2]);
            vorg.Add(arg[2]);
            vorg.Add(li[3]);
            vorg.Add(arg[3]);
            vorg.Add(li[4]);
            vorg.Add(li[5]);
            vorg.Add(li[6]);
            vorg.Add(arg[4]);
            vorg.Add(li[7]);
            vorg.Add(arg[5]);
            vorg.Add(li[8]);
            vorg.Add(arg[6]);
            vorg.Add(li[9]);
            vorg.Add(arg[7]);
            vorg.Add(li[10]);
            vorg.Add(li[11]);
            return vorg;
        }
    }
}
