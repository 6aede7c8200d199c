/*
 * Holds a DXF LINE entity while its group codes are read and converts it to the program's ClsLine.
 * After Init, SetDxfData or DxfSet is called for each code and value pair: codes 10, 20 and 30
 * fill the start point and codes 11, 21 and 31 fill the end point. GetLine then hands the element
 * data and both points to a new ClsLine. Affine replaces both points with their transformed
 * values.
 */
using System.Windows.Forms;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsDXF
{
   	/// <summary>
    /// DXF座標
    /// </summary>
    public class ClsDxfLine
    {
        /// <summary>
        /// 図形共通部
        /// </summary>
        public ClsElm Em = new ClsElm();
        /// <summary>
        /// 始点
        /// </summary>
        public ClsXYZ Sp = new ClsXYZ();
        /// <summary>
        /// 終点座標
        /// </summary>
        public ClsXYZ Ep = new ClsXYZ();
        /// <summary>
        /// 初期化
        /// </summary>
        public ClsDxfLine()
        {
            Init();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            Em.Init();
            // Figure type Fig_LINE marks a line element; Init sets it after Em.Init clears it.
            Em.FigType = ClsElmType.Fig_LINE; //線分
            Sp.Init();
            Ep.Init();
        }
        /// <summary>
        /// 座標設定
        /// </summary>
        /// <param name="obj"></param>
        public void Set(ClsDxfLine obj)
        {
            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            Ep.Set(obj.Ep);
        }
        /// <summary>
        /// 指定座標に値を設定する
        /// </summary>
        /// <param name="no">座標指定番号</param>
        /// <param name="str">値</param>
        public void DxfSet(int no, string str)
        {

            // sw is 0 for the DXF 2000 codes, which are skipped without conversion, and 1 for all
            // other codes.
            int sw = 0;
            double dd;
            switch (no)
            {
                case 100:        /*DXF 2000 */
                case 5:
                case 330:        /*DXF 2000 */
                case 1000:       /*DXF 2000 */
                case 1001:       /*DXF 2000 */
                case 1002:       /*DXF 2000 */
                case 1005:       /*DXF 2000 */
                    sw = 0;
                    break;
                default:
                    sw = 1;
                    break;
            }
            if (sw > 0)
            {
                dd = ClsValue.StrToDouble(str);
                // Example: code 21 with value "7" sets Ep.y to 7. The layer code (8), the line
                // colour code (6) and any unlisted code change nothing.
                switch (no)
                {
                    case 10:
                        Sp.x = dd;
                        break;
                    case 20:
                        Sp.y = dd;
                        break;
                    case 30:
                        Sp.z = dd;
                        break;
                    case 11:
                        Ep.x = dd;
                        break;
                    case 21:
                        Ep.y = dd;
                        break;
                    case 31:
                        Ep.z = dd;
                        break;
                    //レイヤー情報
                    case 8:
                        break;
                    //線の色
                    case 6:
                        break;
                    case 5:
                        break;
                }
            }
        }
        public ClsLine GetLine()
        {
            ClsLine line0 = new ClsLine();
            // GetLine does not call Init or Set on the new line; it assigns this object's three
            // members directly.
            line0.Em = this.Em;
            line0.Sp = this.Sp;
            line0.Ep = this.Ep;
            return line0;
        }
        /// <summary>
        /// DXFデータセット
        /// </summary>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        public void SetDxfData(string strA,string strB)
        {
            // A code whose integer value is 0 returns early, so group 0, which starts a new entity
            // in DXF, never reaches DxfSet.
            int aa = ClsValue.StrToInt(strA);
            if (aa == 0)
            {
                return;
            }
            double bb = ClsValue.StrToDouble(strB);
            DxfSet(aa, strB);
        }
        public void Affine(ClsAffine dat)
        {
            // Each point is replaced by the value Affine returns for it, so both ends go through
            // the same transform.
            Sp = Sp.Affine(dat);
            Ep = Ep.Affine(dat);
        }
    }
}
