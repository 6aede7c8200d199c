/*
 * Collects the group code and value pairs of a DXF dimension entity and turns them into drawable
 * lines and text. After Init, DxfSet is called once per pair: code 2 fills Name, codes 10 to 16,
 * 20 to 26 and 30 to 36 fill the x, y and z of the seven points in Pp, 50 fills th and 70 fills
 * vs, and the other codes are read and dropped. GetVectorFig then reads Pp, th and vs to build a
 * ClsVectorFig, which holds geometry only when vs is not 0, 4 or 5.
 */
using System.Windows.Forms;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsDXF
{
    public class ClsDxfDimension
    {
        /// <summary>
        /// 要素コード
        /// </summary>
        public ClsElm Em = new ClsElm();
        /// <summary>
        /// 座標番号
        /// </summary>
        public ClsXYZ[] Pp = new ClsXYZ[7];
        /// <summary>
        /// Dimension type from group code 70, cast from the parsed double; GetVectorFig chooses its
        /// branch on this value.
        /// </summary>
        public int vs;
        /// <summary>
        /// Value of group code 50, passed with the label text to ClsText2.Set in GetVectorFig.
        /// </summary>
        public double th;
        /// <summary>
        /// 呼称名
        /// </summary>
        public string Name="";
        /// <summary>
        /// 初期化
        /// </summary>
        public ClsDxfDimension()
        {
            Init();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            Name = "";
            Em.Init();
            // Figure type Fig_DIM marks a dimension element.
            Em.FigType = ClsElmType.Fig_DIM; //寸法
            vs = 0;
            th = 0;
            // Init replaces all seven points with new ClsXYZ objects, so Pp holds no null entries
            // after construction. Each index matches the last digit of its group codes, so 13, 23
            // and 33 all go to Pp[3].
            for (int i = 0; i < 7; i++)
            {
                Pp[i] = new ClsXYZ();
            }
        }
        /// <summary>
        /// 座標設定
        /// </summary>
        /// <param name="no">座標指定番号</param>
        /// <param name="str">値</param>
        public void DxfSet(int no, string str)
        {

            // sw decides whether the value is parsed. It is 0 for the name (code 2) and for the
            // codes marked DXF 2000, which are skipped without conversion. It is 1 for every other
            // code, whose value is converted to a double before the second switch.
            int sw = 0;
            double dd;
            switch (no)
            {
                case 2: //設定値
                    Name = str;
                    sw = 0;
                    break;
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
                // Codes that are not matched below, and those with empty case bodies, leave the
                // object unchanged. Example: code 23 with value "12.5" sets Pp[3].y to 12.5.
                switch (no)
                {
                    //呼称
                    case 10:
                        Pp[0].x = dd;
                        break;
                    case 20:
                        Pp[0].y = dd;
                        break;
                    case 30:
                        Pp[0].z = dd;
                        break;
                    case 11:
                        Pp[1].x = dd;
                        break;
                    case 21:
                        Pp[1].y = dd;
                        break;
                    case 31:
                        Pp[1].z = dd;
                        break;
                    //終
                    case 12:
                        Pp[2].x = dd;
                        break;
                    case 22:
                        Pp[2].y = dd;
                        break;
                    case 32:
                        Pp[2].z = dd;
                        break;
                    //始
                    case 13:
                        Pp[3].x = dd;
                        break;
                    case 23:
                        Pp[3].y = dd;
                        break;
                    case 33:
                        Pp[3].z = dd;
                        break;
                    //中
                    case 14:
                        Pp[4].x = dd;
                        break;
                    case 24:
                        Pp[4].y = dd;
                        break;
                    case 34:
                        Pp[4].z = dd;
                        break;
                    //寸法差
                    case 15:
                        Pp[5].x = dd;
                        break;
                    case 25:
                        Pp[5].y = dd;
                        break;
                    case 35:
                        Pp[5].z = dd;
                        break;
                    case 16:
                        Pp[6].x = dd;
                        break;
                    case 26:
                        Pp[6].y = dd;
                        break;
                    case 36:
                        Pp[6].z = dd;
                        break;

                    //公差
                    case 37:
                    case 38:
                    case 39:
                    //50は文字の斜め回転
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 27:
                    case 28:
                    case 29:
                        break;
                    case 50:
                        th = dd;
                        break;

                    //レイヤー情報
                    case 8:
                        break;
                    case 70:
                        // The cast drops any fraction, so a parsed 1.9 would store 1.
                        vs = (int)dd;
                        break; 
                    //線の色
                    case 6:
                        break;
                    case 5:
                        break;
                    case 17:
                    case 18:
                    case 19:
                        break;
                }
            }
        }

        /// <summary>
        /// ベクターデータにして戻す
        /// </summary>
        /// <returns></returns>
        public ClsVectorFig GetVectorFig()
        {
            ClsVectorFig aaa = new ClsVectorFig();
            // vs holds the whole group 70 value. Any value other than exactly 0, 4 or 5, including
            // one with extra bits set such as 32, takes the default branch. The values 0, 4 and 5
            // return an empty figure.
            switch (vs)
            {
                case 0:
                    //資料範囲寸法
                    break;
                case 4:
                    //斜め寸法
                    break;
                case 5:
                    //角度
                    break;
                default:
                    ClsXYZ pp;
                    pp = new ClsXYZ();
                    // A first pp is derived from Pp[3] using the length and angle measured between
                    // Pp[4] and Pp[0]. Its value is later replaced by the result of
                    // GetVerticalSpPoint on the first line.
                    double len = Pp[4].Distance2D(Pp[0]);
                    double ang = Pp[4].aTan3(Pp[0]);
                    pp = Pp[3].polarToRect(len, ang);
                    ClsLine line;
                    line = new ClsLine();
                    line.Em.Set(7, 6, 1);
                    line.Set(Pp[0], Pp[4]);
                    aaa.Add(line);
                    // pp is re-derived from the line Pp[0] to Pp[4], so the two lines added next
                    // both end at this point.
                    pp = line.GetVerticalSpPoint(pp);

                    line = new ClsLine();
                    line.Em.Set(7, 6, 1);
                    line.Set(Pp[3],pp);
                    aaa.Add(line);
                    line = new ClsLine();
                    line.Em.Set(7, 6, 1);
                    line.Set(Pp[0], pp);
                    aaa.Add(line);

                    // The label is the 2D distance between Pp[4] and Pp[3], formatted with
                    // double.ToString and the current culture, so it can carry many decimal
                    // places. It is placed at Pp[1].
                    len = Pp[4].Distance2D(Pp[3]);
                    string str = len.ToString();
                    ClsText2 text = new ClsText2();
                    text.Set(Pp[1], str, th, 6);
                    aaa.Add(text);
                    break;
            }
            // The default branch returns three lines and one text; every other branch returns no
            // elements.
            return aaa;
        }
    }
}
