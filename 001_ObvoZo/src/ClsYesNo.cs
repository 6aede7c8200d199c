/*
 * Finds which line or arc of a vector figure lies under a clicked point. The caller sets Gp,
 * MPoint, vecFig, SetDat and CLayer, then calls ChkWhichFig, which draws the figure and returns
 * the index of the first matching element. GetFigNo maps that index through AtCnt to the number
 * the caller stored for it.
 */
using System.Drawing;
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsSET;

namespace ObvoZo
{
    public class ClsYesNo
    {
        /// <summary>
        /// pictureBox の座標データ
        /// </summary>
        public Graphics Gp;
        /// <summary>
        /// クリックした座標
        /// </summary>
        public ClsXYZ MPoint = new ClsXYZ();
        /// <summary>
        /// 描画用のデータ
        /// </summary>
        public ClsVectorFig vecFig = new ClsVectorFig();
        /// <summary>
        /// 元VectorFigのカウンタ
        /// </summary>
        public ArrayList AtCnt = new ArrayList();
        /// <summary>
        /// リストボックスで選択の設定
        /// </summary>
        public ClsSetData SetDat = new ClsSetData();
        /// <summary>
        /// カレントレイヤ
        /// </summary>
        public ClsLayer CLayer = new ClsLayer();
        public ClsYesNo()
        {
        }
        /// <summary>
        /// クリックした場所に近い要素を探す
        /// </summary>
        /// <returns>−１で〝ない″</returns>
        public int ChkWhichFig()
        {
            // The figure is drawn before the test on every call, so Gp must be set first.
            vecFig.Draw(Gp, SetDat, CLayer, 1);
            int ct = vecFig.Count;
            int num = -1;
            for (int i = 0; i < ct; i++)
            {
                object obj = vecFig[i];
                // The runtime type name is compared with the names in ClsFigType, so only lines
                // and arcs are tested and other element types never match.
                string str = obj.GetType().ToString();
                string strLine, strArc;
                strLine = ClsFigType.strClsLine;
                if (str == strLine)
                {
                    ClsLine line = (ClsLine)obj;
                    if (line.chkOnline(MPoint) > 0)
                    {
                        num = i;
                    }
                }
                strArc = ClsFigType.strClsArc;
                if (str == strArc)
                {
                    ClsArc arc = (ClsArc)obj;
                    if (arc.chkOnline(MPoint) > 0)
                    {
                        num = i;
                    }
                }
                // The scan stops at the first hit, so the lowest index wins when elements overlap.
                // -1 is returned when nothing matches or the list is empty.
                if (num != -1)
                {
                    break;
                }
            }
            return num;
        }
        /// <summary>
        /// 登録されているFigの番号を変換する
        /// CmFigDraw系の時にSetHedderCmFigをするため
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public int GetFigNo(int no)
        {
            // AtCnt must hold a boxed int at index no; another type makes the cast throw. An index
            // outside AtCnt throws ArgumentOutOfRangeException.
            int ret = (int)AtCnt[no];
            return ret;
        }
    }
}
