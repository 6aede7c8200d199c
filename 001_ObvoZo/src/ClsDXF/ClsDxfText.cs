/*
 * Turns the group code/value pairs of DXF TEXT and MTEXT entities into a text figure with an
 * insertion point, height, width, angle and string. DxfSet is called once per pair. ClsDxfText
 * moves the insertion point Sp from the alignment point Cp after every pair, following the
 * horizontal and vertical alignment codes. ClsDxfMtext instead appends text chunks, strips MTEXT
 * formatting and shifts Sp vertically only when code 73 arrives. GetText passes the gathered
 * values to a ClsText2, and Affine moves Sp.
 */
using System;
using System.Collections;
using System.IO;
using ObvoZo.ClsParasolid;

namespace ObvoZo.ClsDXF
{
    /// <summary>
    /// 簡易図
    /// Text
    /// </summary>
    public class ClsDxfText
    {
        #region Const

        /// <summary>
        /// These are the code 72 values kept in hPos; only HorizonCenter and HorizonRight make
        /// DxfSet move Sp, and the others leave it where codes 10 and 20 put it.
        /// </summary>
        public const int HorizonLeft   = 0;
        public const int HorizonCenter = 1;
        public const int HorizonRight  = 2;
        public const int HorizonEdge   = 3;
        public const int HorizonMiddle = 4;
        public const int HorizonFit    = 5;

        #endregion


        /// <summary>
        /// 要素
        /// </summary>
        public ClsElm Em = new ClsElm();

        /// <summary>
        /// 招き位置
        /// </summary>
        public ObvoZo.Cls2D.ClsXYZ Sp = new ObvoZo.Cls2D.ClsXYZ();

        /// <summary>
        /// フォント
        /// </summary>
        public System.Drawing.Font Ft = new System.Drawing.Font("ＭＳ ゴシック", 11);

        /// <summary>
        /// 塗色
        /// </summary>
        public System.Drawing.Brush Bs = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

        /// <summary>
        /// 文字
        /// </summary>
        public System.Drawing.StringFormat Df = new System.Drawing.StringFormat();

        /// <summary>
        /// 水平位置
        /// </summary>
        public int hPos;

        /// <summary>
        /// 
        /// </summary>
        public int Dirct;

        /// <summary>
        /// 簡易図
        /// </summary>
        public double th;
            
        /// <summary>
        /// 文字列
        /// </summary>
        public string str = "";

        /// <summary>
        /// 文字高さ
        /// </summary>
        public double Height = 1;

        /// <summary>
        /// 文字幅
        /// </summary>
        public double Width = 1;

        /// <summary>
        /// 
        /// </summary>
        public ObvoZo.Cls2D.ClsXYZ Cp = new ObvoZo.Cls2D.ClsXYZ();

        //DXF
        //水平
        //72 0 Left
        //72 1 Center
        //72 2 Right
        //72 3 Edge
        //72 4 Middle
        //72 5 Fit


        /// <summary>
        /// 簡易図
        /// </summary>
        public int yi;


        /// <summary>
        /// 簡易図
        /// </summary>
        public ClsDxfText()
        {
            Init();
        }


        /// <summary>
        /// 簡易図
        /// </summary>
        public void Init()
        {
            Em.Init();
            // Fig_TEXT2 tags the element as text; Init clears Sp but leaves str, Height, Width and
            // Cp as they are.
            Em.FigType = ClsElmType.Fig_TEXT2;
            Sp.Init();
        }

        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="obj"></param>
        public void Set(ClsDxfText obj)
        {
            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            str = obj.str;

            // Font, Brush and StringFormat are reference types, so both objects share them, and
            // disposing one object's font or brush affects the other.
            Ft = obj.Ft;
            Bs = obj.Bs;
            Df = obj.Df;

            hPos = obj.hPos;
            Dirct = obj.Dirct;
            th = obj.th;

            Height = obj.Height;
            Width = obj.Width;
        }


        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="no"></param>
        /// <param name="str"></param>
        public void DxfSet(int no, string str)
        {
            // Codes 5, 100, 330 and 1000 to 1005 (handle, subclass marker, owner pointer and
            // extended data) are skipped without touching any field or realigning.
            switch (no)
            {
                case 5:
                case 100:
                case 330:
                case 1000:
                case 1001:
                case 1002:
                case 1005:
                    break;
                default:
                    switch (no)
                    {
                        case 1:
                            // Percent codes are replaced as the string is read, so str already
                            // holds the symbols; each code 1 replaces the whole string, unlike in
                            // ClsDxfMtext.
                            this.str = CnvertPercentMoji(str);
                            break;
                        case 10:
                            Sp.x = ClsValue.StrToDouble(str);
                            break;
                        case 20:
                            Sp.y = ClsValue.StrToDouble(str);
                            break;
                        case 30:
                            Sp.z = ClsValue.StrToDouble(str);
                            break;
                        // Codes 11, 21 and 31 give the alignment point, from which the switches
                        // below derive Sp.
                        case 11:
                            Cp.x = ClsValue.StrToDouble(str);
                            break;
                        case 21:
                            Cp.y = ClsValue.StrToDouble(str);
                            break;
                        case 31:
                            Cp.z = ClsValue.StrToDouble(str);
                            break;
                        case 40:
                            Height = ClsValue.StrToDouble(str);
                            break;
                        case 41:
                            // The factor scales the current Height, so code 40 must come first or
                            // the default Height of 1 is used. With Height 10, a factor of 0.7
                            // gives 7 and 0.05 gives 5, while 1.2 gives 12, which exceeds 10 and
                            // is also cut to 5.
                            double wd = ClsValue.StrToDouble(str);
                            Width = Height * wd;
                            if (wd < 0.1) Width = Height * 0.5;
                            if (Width > Height) Width = Height * 0.5;
                            break;
                        case 50:
                            th = ClsValue.StrToDouble(str);
                            break;
                        case 71:
                            Dirct = ClsValue.StrToInt(str);
                            break;
                        case 72:
                            hPos = ClsValue.StrToInt(str);
                            break;
                        case 73:
                            yi = ClsValue.StrToInt(str);
                            break;
                        default:
                            break;
                    }

                    // This runs after every handled code, so Sp reflects the last values read in
                    // any code order; with centre alignment, any Sp from codes 10 and 20 is
                    // replaced entirely by Cp.
                    switch (hPos)
                    {
                        case ClsDxfText.HorizonCenter:
                            {
                                Sp.Set(Cp);
                            }
                            break;
                        case ClsDxfText.HorizonRight:
                            {
                                // Width counts as the width of one character: Cp.x 100, Width 2.5
                                // and four characters give Sp.x 90. A later code 1 changes the
                                // length, and the next code applies the shift again.
                                Sp.x = Cp.x - (Width * this.str.Length);
                            }
                            break;
                        default:
                            {

                            }
                            break;
                    }

                    // Values 0 and 1, and unknown values, leave Sp.y as read; 2 and 3 put it half
                    // a height and a full height below Cp.y, so Cp.y 20 with Height 5 gives 17.5
                    // or 15.
                    switch (yi)
                    {
                        default:
                        case 0:
                        case 1:
                            {

                            }
                            break;
                        case 2:
                            {
                                Sp.y = Cp.y - (Height * 0.5);
                            }
                            break;
                        case 3:
                            {
                                Sp.y = Cp.y - Height;
                            }
                            break;

                    }

                    break;
            }
        }

        /// <summary>
        /// 簡易図
        /// </summary>
        /// <returns></returns>
        public Cls2D.ClsText2 GetText()
        {
            // Height and Width become mh and mw, and th becomes Angle; since alignment is already
            // folded into Sp, Cp, hPos and yi are not passed on.
            Cls2D.ClsText2 tgtTx = new Cls2D.ClsText2();
            tgtTx.Em = Em;
            tgtTx.Sp = Sp;
            tgtTx.str = str;

            tgtTx.mh = Height;
            tgtTx.mw = Width;
            tgtTx.Angle = th;

            return tgtTx;
        }

        /// <summary>
        /// Replace is case-sensitive, so the lower- and upper-case forms need separate calls; a
        /// string without percent codes comes back unchanged.
        /// </summary>
        public string CnvertPercentMoji(string str)
        {
            string tgt = str;
            tgt = tgt.Replace("%%c", "φ");
            tgt = tgt.Replace("%%d", "°");
            tgt = tgt.Replace("%%p", "±");

            tgt = tgt.Replace("%%C", "φ");
            tgt = tgt.Replace("%%D", "°");
            tgt = tgt.Replace("%%P", "±");

            return tgt;
        }

        /// <summary>
        /// 投影
        /// </summary>
        /// <param name="dat"></param>
        public void Affine(ClsAffine dat)
        {
            // Only Sp, the point GetText uses, is transformed; Cp and th stay as read.
            Sp = Sp.Affine(dat);
        }

    }

    /// <summary>
    /// 簡易図
    /// </summary>
    public class ClsDxfMtext : ClsDxfText
    {
        #region Const
        const int Apoint01 = 1;
        const int Apoint02 = 2;
        const int Apoint03 = 3;

        const int Apoint04 = 4;
        const int Apoint05 = 5;
        const int Apoint06 = 6;

        const int Apoint07 = 7;
        const int Apoint08 = 8;
        const int Apoint09 = 9;


        const int Direct01 = 1;
        const int Direct02 = 2;
        const int Direct03 = 3;
        const int Direct04 = 4;

        #endregion

        /// <summary>
        /// Strips one outer pair of braces, turns paragraph breaks into newlines and drops overline
        /// and underline toggles: {\Labc\l\Pdef} becomes abc, a newline, then def.
        /// </summary>
        private string StrMtext(string str)
        {
            int Len = str.Length;
            
            // The opening brace is removed even without a closing one, and a closing brace is
            // removed only after an opening one.
            if (str.StartsWith("{"))
            {
                str = str.Substring(1);

                if (str.EndsWith("}"))
                {
                    Len = str.Length;
                    str = str.Substring(0, Len - 1);
                }
            }

            // Full-width braces are handled the same way after the ASCII pair, so a string wrapped
            // in both loses both.
            if (str.StartsWith("｛"))
            {
                str = str.Substring(1);

                if (str.EndsWith("｝"))
                {
                    Len = str.Length;
                    str = str.Substring(0, Len - 1);
                }
            }


            str = str.Replace("\\p", "\n");
            str = str.Replace("\\P", "\n");
            
            str = str.Replace("\\O", "");
            str = str.Replace("\\o", "");

            str = str.Replace("\\L", "");
            str = str.Replace("\\l", "");

            return str;
        }


        /// <summary>
        /// 簡易図
        /// </summary>
        /// <param name="no"></param>
        /// <param name="str"></param>
        public void DxfSet(int no, string str)
        {
            // This hides the base DxfSet rather than overriding it, so a call through a
            // ClsDxfText-typed reference runs the base version.
            switch (no)
            {
                case 5:
                case 100:
                case 330:
                case 1000:
                case 1001:
                case 1002:
                case 1005:
                    break;
                default:
                    switch (no)
                    {
                        case 1:
                            // Code 1 appends rather than replaces, joining onto the chunks already
                            // gathered from code 3.
                            this.str += CnvertPercentMoji(str);

                            //_xxx_;削除
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\c");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\f");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\H");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\S");
                            this.str = ClsStr.ClsString.ReplaceSemicolonString(this.str, "\\A");

                            // The cleanup runs over the whole accumulated text each time. Code 3
                            // chunks received before this code 1 are cleaned too, while later
                            // chunks only get the percent conversion.
                            this.str = StrMtext(this.str);

                            break;

                        case 3:
                            this.str += CnvertPercentMoji(str);
                            break;

                        case 10:
                            Sp.x = ClsValue.StrToDouble(str);
                            break;

                        case 20:
                            Sp.y = ClsValue.StrToDouble(str);
                            break;
                        case 30:
                            Sp.z = ClsValue.StrToDouble(str);
                            break;

                        case 11:
                            Cp.x = ClsValue.StrToDouble(str);
                            break;

                        case 21:
                            Cp.y = ClsValue.StrToDouble(str);
                            break;

                        case 31:
                            Cp.z = ClsValue.StrToDouble(str);
                            break;

                        case 72:
                            // hPos is stored, but this method never shifts Sp horizontally from it
                            // or from Cp.
                            hPos = ClsValue.StrToInt(str);
                            break;

                        case 40:
                            Height = ClsValue.StrToDouble(str);
                            break;

                        // These are the same limits as in ClsDxfText: the width becomes half the
                        // height when the factor is below 0.1 or above 1.
                        case 41:
                            double wd = ClsValue.StrToDouble(str);
                            Width = Height * wd;
                            if (wd < 0.1) Width = Height * 0.5;
                            if (Width > Height) Width = Height * 0.5;
                            break;

                        case 50:
                            th = ClsValue.StrToDouble(str);
                            break;

                        case 73:
                            yi = ClsValue.StrToInt(str);
                            break;

                        default:
                            break;
                    }

                    // The shift is applied once, when code 73 arrives, and measured from the
                    // current Sp.y rather than Cp: Sp.y 50 with Height 4 and a value of 2 gives
                    // 48. Codes 20 and 40 must therefore come first, and a second code 73 shifts
                    // again.
                    if (no == 73)
                    switch (yi)
                    {
                        default:
                            {
                            }
                            break;
                        //中央
                        case 2:
                            {
                                Sp.y = Sp.y - (Height * 0.5);
                            }
                            break;
                        case 3:
                            {
                                Sp.y = Sp.y - Height;
                            }
                            break;

                    }

                    break;
            }

        }

        /// <summary>
        /// 色形態を抜き出す
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetColStr(string str)
        {

            // Looks for an upper-case \C first and tries a lower-case \c only when ChkInStr
            // returns -1. On a hit (n > 0), the piece found by Divide and GetTilSemicolon is
            // removed from str and the rest returned; when neither is found, the search text
            // itself comes back.
            string strRtn = "\\C";

            //大文字
            int n = ClsStr.ClsString.ChkInStr(str, "\\C");

            if (n > 0)
            {
                string txt = ClsStr.ClsString.Divide(str, n);
                string tgt = ClsStr.ClsString.GetTilSemicolon(txt);
                strRtn = str.Replace(tgt, "");
            }

            //チェック
            if (n == -1)
            {
                strRtn = "\\c";

                //小文字
                n = ClsStr.ClsString.ChkInStr(str, "\\c");

                if (n > 0)
                {
                    string txt = ClsStr.ClsString.Divide(str, n);
                    string tgt = ClsStr.ClsString.GetTilSemicolon(txt);
                    strRtn = str.Replace(tgt, "");
                }
            }


            return strRtn;
        }

        /// <summary>
        /// 色形態を抜き出して、コードを削除する
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string ColorDataRemove(string str)
        {
            // Removes from str the text GetColStr returns followed by a semicolon; if that text
            // does not occur, str comes back unchanged.
            string txtStr = GetColStr(str);
            txtStr += ";";

            str = str.Replace(txtStr, "");
            return str;
        }
    }

}
