/*
 * Describes the selected paper size as an index into parallel static tables of names, sizes and
 * centre values, and draws or measures the sheet outline in drawing coordinates. The id set by
 * Init or setPaperSize selects the row that the getters read from Px, Py, Cx, Cy and strPaperSize.
 * DrawPaperwaku and GetMaxMin both build the same four corners around the point -Op, using the
 * paper and scale held in the ClsSetData passed in. DrawPaperwaku converts the corners with
 * PosToDisp and draws a red frame, and GetMaxMin returns their maximum and minimum.
 */
using System.Windows.Forms;
using System.Drawing;

using ObvoZo.Cls2D;

namespace ObvoZo.ClsSET
{
    /// <summary>
    /// 用紙クラス
    /// ペーパーサイズ、ペーパーのセンター位置を求める
    /// </summary>
    public class ClsPaper
    {
        /// <summary>
        /// PAPER A0
        /// </summary>
        public const int pA0 = 0;
        /// <summary>
        /// PAPER A1
        /// </summary>
        public const int pA1 = 1;
        /// <summary>
        /// PAPER A2
        /// </summary>
        public const int pA2 = 2;
        /// <summary>
        /// PAPER A3
        /// </summary>
        public const int pA3 = 3;
        /// <summary>
        /// PAPER A4
        /// </summary>
        public const int pA4 = 4;
        /// <summary>
        /// PAPER MAX
        /// </summary>
        public const int Max = 5;

        /// <summary>
        /// 表示する用紙のid
        /// </summary>
        public int id;

        /// <summary>
        /// ペーパーサイズ名称
        /// </summary>
        public static string[] strPaperSize = new string[]{
            "A0",
            "A1",
            "A2",
            "A3",
            "A4",
        };
        /// <summary>
        /// ペーパーサイズ 横向き X座標
        /// </summary>
        public static int[] Px = new int[] {
                                1188, 
                                 840,
                                 594,
                                 420,
                                 297,
        };
        /// <summary>
        /// ペーパーサイズ 横向き Y座標
        /// </summary>
        public static int[] Py = new int[] {
                                 840,
                                 594,
                                 420,
                                 297,
                                 210,
        };
        /// <summary>
        /// ペーパーセンター 横向き X座標
        /// </summary>
        public static int[] Cx = new int[] {
                                        2220,
                                        1570,
                                        1110,
                                         785,
                                         555,
        };
        /// <summary>
        /// ペーパーセンター 横向き Y座標
        /// </summary>
        public static int[] Cy = new int[] {
                                         1570,
                                         1110,
                                         785,
                                         555,
                                         392,
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsPaper() { }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // PaperのId
            id = pA4;
        }
        /// <summary>
        /// ペーパー番号取得
        /// </summary>
        /// <returns>ペーパー番号</returns>
        public int getPaperSizeNo()
        {
            // id is an int field that starts at 0 (pA0), because the constructor does not call
            // Init. It becomes pA4 only once Init runs.
            return id;
        }
        /// <summary>
        /// ペーパーのセンタ位置取得
        /// </summary>
        /// <param name="Landscape">X,Y=true / Y.X=false</param>
        /// <returns>ペーパーセンター座標</returns>
        public ClsXYZ getPaperCenter(bool Landscape)
        {

            ObvoZo.Cls2D.ClsXYZ work = new ObvoZo.Cls2D.ClsXYZ();
            
            // Landscape uses the Cx/Cy row as x/y. Otherwise the two values are swapped, so pA4 in
            // portrait gives x = 392, y = 555.
            if (Landscape)
            {
                work.x = Cx[(int)id];
                work.y = Cy[(int)id];
            }
            else
            {
                work.y = Cx[(int)id];
                work.x = Cy[(int)id];
            }
            return work;
        }
        /// <summary>
        /// ペーパーのセンタ位置取得 スケール変更
        /// </summary>
        /// <param name="Landscape">X,Y=true / Y.X=false</param>
        /// <param name="scl">スケール値</param>
        /// <returns>ペーパーセンター座標</returns>
        public ClsXYZ getPaperCenter(bool Landscape, double scl)
        {
            // Unlike the other overload, this one returns the Px/Py size multiplied by scl, not
            // the Cx/Cy values. For pA4 in landscape with scl 2 the result is (594, 420).
            ClsXYZ work = new ClsXYZ();

            if (Landscape)
            {
                work.x = Px[(int)id] * scl;
                work.y = Py[(int)id] * scl;
            }
            else
            {
                // In portrait the width and height swap, so pA4 with scl 1 gives x = 210, y = 297.
                work.y = Px[(int)id] * scl;
                work.x = Py[(int)id] * scl;
            }
            return work;
        }
        /// <summary>
        /// ペーパー名称取得
        /// </summary>
        /// <returns>ペーパー名称</returns>
        public string getPaperSize()
        {
            // id must be 0..4 (pA0..pA4). All tables have Max = 5 entries and are indexed without
            // a check.
            return strPaperSize[id];
        }
        /// <summary>
        /// ペーパーサイズセット
        /// </summary>
        /// <param name="no">ペーパー番号</param>
        public void setPaperSize(int no)
        {
            // The value is stored as given, and every getter then indexes the five-entry tables
            // with it.
            id = no;
        }
        /// <summary>
        /// ペーパーサイズセット
        /// </summary>
        /// <param name="str">ペーパー名称</param>
        public void setPaperSize(string str)
        {

            // idの取得
            for (int i = 0; i < (int)Max; i++)
            {
                // Matching is exact and case-sensitive, and a name not in strPaperSize leaves id
                // unchanged. The loop does not stop early, but the names are distinct, so at most
                // one row matches.
                if (str == strPaperSize[i])
                {
                    id = i;
                }
            }
        }
        /// <summary>
        /// ペーパーサイズX値取得
        /// </summary>
        /// <returns>ペーパーサイズX値</returns>
        public int getPaperSizeX()
        {
            // X=横 Y=縦
            return Px[id];
        }
        /// <summary>
        /// ペーパーサイズY値取得
        /// </summary>
        /// <returns>ペーパーサイズY値</returns>
        public int getPaperSizeY()
        {
            // X=横 Y=縦
            return Py[id];
        }
        //----------------------------------
        /// <summary>
        /// ペーパーエリア描画
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="Csd">表示設定データ</param>
        public void DrawPaperwaku(System.Drawing.Graphics g, ClsSetData Csd)
        {
            // The size comes from Csd.CPaper, not from this instance's id. Half of each paper
            // dimension is divided by the display scale, and the rectangle is centred on -Op. For
            // example, A4 (297 x 210) at scale 1 with Op at the origin gives corners at x =
            // ±148.5, y = ±105.
            double xharf, yharf;
            ClsXYZ sp = new ClsXYZ();
            ClsXYZ ep = new ClsXYZ();

            // 半分の値を算出
            xharf = 0.5 * Csd.CPaper.getPaperSizeX() / Csd.CScale.Scale.x;
            yharf = 0.5 * Csd.CPaper.getPaperSizeY() / Csd.CScale.Scale.y;
            // ペーパーｎ座標
            ClsXYZ p1 = new ClsXYZ(-Csd.Op.x - xharf, -Csd.Op.y + yharf, 0);
            // The corners run p1 (-x,+y), p2 (+x,+y), p3 (+x,-y), p4 (-x,-y) around the centre, so
            // the four lines below trace the rectangle in order and close back at p1.
            ClsXYZ p2 = new ClsXYZ(-Csd.Op.x + xharf, -Csd.Op.y + yharf, 0);
            ClsXYZ p3 = new ClsXYZ(-Csd.Op.x + xharf, -Csd.Op.y - yharf, 0);
            ClsXYZ p4 = new ClsXYZ(-Csd.Op.x - xharf, -Csd.Op.y - yharf, 0);
            //--------------------------------------------------
            ClsXYZ p1d = p1.PosToDisp(Csd);
            ClsXYZ p2d = p2.PosToDisp(Csd);
            ClsXYZ p3d = p3.PosToDisp(Csd);
            ClsXYZ p4d = p4.PosToDisp(Csd);

            // The red pen of width 2 is created on each call and disposed at the end of the
            // method.
            Pen pen = new Pen(Color.Red, 2);

            sp.x = p1d.x;
            sp.y = p1d.y;
            ep.x = p2d.x;
            ep.y = p2d.y;
            g.DrawLine(pen, (float)sp.x, (float)sp.y, (float)ep.x, (float)ep.y);
            sp.x = p2d.x;
            sp.y = p2d.y;
            ep.x = p3d.x;
            ep.y = p3d.y;
            g.DrawLine(pen, (float)sp.x, (float)sp.y, (float)ep.x, (float)ep.y);
            sp.x = p3d.x;
            sp.y = p3d.y;
            ep.x = p4d.x;
            ep.y = p4d.y;
            g.DrawLine(pen, (float)sp.x, (float)sp.y, (float)ep.x, (float)ep.y);
            sp.x = p4d.x;
            sp.y = p4d.y;
            ep.x = p1d.x;
            ep.y = p1d.y;
            g.DrawLine(pen, (float)sp.x, (float)sp.y, (float)ep.x, (float)ep.y);

            pen.Dispose();
        }
        /// <summary>
        /// ペーパーサイズのマックス、またはミン取得
        /// <para>画面の表示用</para>
        /// </summary>
        /// <param name="Csd">表示設定</param>
        /// <returns>ペーパーサイズのクロスポイント</returns>
        public ClsCrossPoint GetMaxMin(ClsSetData Csd)
        {
            ClsCrossPoint ret = new ClsCrossPoint();
            double xharf, yharf;

            // 半分の値を算出
            xharf = 0.5 * Csd.CPaper.getPaperSizeX() / Csd.CScale.Scale.x;
            yharf = 0.5 * Csd.CPaper.getPaperSizeY() / Csd.CScale.Scale.y;
            // ペーパーｎ座標
            ClsXYZ p1 = new ClsXYZ(-Csd.Op.x - xharf, -Csd.Op.y + yharf, 0);
            ClsXYZ p2 = new ClsXYZ(-Csd.Op.x + xharf, -Csd.Op.y + yharf, 0);
            ClsXYZ p3 = new ClsXYZ(-Csd.Op.x + xharf, -Csd.Op.y - yharf, 0);
            ClsXYZ p4 = new ClsXYZ(-Csd.Op.x - xharf, -Csd.Op.y - yharf, 0);
            
            //////////////////////////////////////////////////////////
            ClsXYZ max = new ClsXYZ();
            ClsXYZ min = new ClsXYZ();

            // max and min start as freshly constructed points and are passed each corner in turn
            // through chkMax and chkMin.
            max.chkMax(p1);
            min.chkMin(p1);
            max.chkMax(p2);
            min.chkMin(p2);
            max.chkMax(p3);
            min.chkMin(p3);
            max.chkMax(p4);
            min.chkMin(p4);

            // pa carries the maximum point and pb the minimum point.
            ret.pa.Set(max);
            ret.pb.Set(min);

            return ret;
        }
    }
}
