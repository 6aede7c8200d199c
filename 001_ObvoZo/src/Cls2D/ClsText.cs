/*
 * Holds one text element of a 2D drawing: its attributes in Em, its insertion point Sp, font,
 * brush, string format, text and angle in degrees. Draw places the string on a Graphics by
 * translating to the display position, rotating and scaling, and puts the transform back
 * afterwards. The text record from Save and the binary stream from Save(BinaryWriter) each have a
 * fixed field order, and the matching Load must read that order back. DxfOut and Hpgl2 write the
 * element for export. search, chkInArea and the three text-line getters share the mw and mh
 * fields, which model the text as a box of str.Length × mw by mh.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using ObvoZo.ClsSET;
using ObvoZo.Cls2D;

namespace ObvoZo.Cls2D
{
    public class ClsText
    {
        /// <summary>
        /// Em carries the figure color index, layer, line type, line width and delete flag that
        /// Draw, DxfOut and the hit tests read.
        /// </summary>
        public ClsElm Em = new ClsElm();
        public ClsXYZ Sp = new ClsXYZ();
        public Font Ft = new Font("Arial", 10);
        public Brush Bs = new SolidBrush(Color.Black);
        public StringFormat Df = new StringFormat();
        public String str = "";
        public double Angle = 0.0;
        #region コンストラクタ
        public ClsText()
        {
            // Init runs after the field initializers, so it replaces their values: for example the
            // font becomes Arial 11, not Arial 10.
            this.Init();
        }
        #endregion
        #region 初期化
        public void Init()
        {
            Em.Init();
            Em.FigType = ClsElmType.Fig_TEXT;

            Sp.Init();
            Ft = new Font("Arial", 11);
            Bs = new SolidBrush(Color.Black);
            // Em.Init has just reset the color, so the brush is built from that color index.
            SetBrush();

            Df = new StringFormat();
            str = "";
            Angle = 0.0;
        }
        #endregion
        #region セット
        public void Set(ClsText Dat)
        {
            Em.Set(Dat.Em);
            Sp.Set(Dat.Sp);
            // Ft, Bs and Df are reference types, so after this both elements hold the same Font,
            // Brush and StringFormat objects.
            Ft = Dat.Ft;
            Bs = Dat.Bs;
            Df = Dat.Df;
            str = Dat.str;
            Angle = Dat.Angle;
        }
        #endregion
        #region　同一存在チェック
        // 要素オブジェクトの同定
        public  bool IsSame(ClsText obj)
        {
            bool rc = false;
            // Two texts count as the same when their points are closer than ClsCrossPoint.EPSS and
            // their text and angle are equal; font, format and color are not compared.
            if (Sp.Distance3D(obj.Sp) < ClsCrossPoint.EPSS &&
                str.Equals(obj.str) &&
                Angle == obj.Angle &&
                mh == obj.mh &&
                mw == obj.mw)
            {
                rc = true;
            }
            return rc;
        }
        #endregion
        #region セーブデータの引渡し
        public void Set(ClsSetData obj)
        {

            // Only line attributes are copied here; the brush is not rebuilt, but Draw rebuilds it
            // from cp anyway.
            Em.FigColor = obj.LineCol;
            Em.Layer = obj.Layer;
            Em.LineType = obj.LineType;
            Em.LineWidth = obj.LineWidth;

        }
        #endregion
        #region パラメータを与えて設定する
        public void Set(ClsXYZ sp, String str, int col)
        {

            Em.FigColor = col;
            // col is an index into ClsColor.DefColor and must lie within that table.
            Bs = new SolidBrush(ClsColor.DefColor[col]);
            // The caller's ClsXYZ object is kept, not copied, so later changes to it move this
            // text. Angle keeps its value in this overload.
            Sp = sp;
            this.str = str;

        }

        public void Set(ClsXYZ sp, String str, double ang, int col)
        {

            Em.FigColor = col;
            Bs = new SolidBrush( ClsColor.DefColor[col] );
            Sp = sp;
            Angle = ang;
            this.str = str;

        }
        #endregion
        #region Brushの取得
        private Brush SetBrush(ClsSetData cp)
        {
            // The color index comes from Em.GetFigCol for this set of drawing data, and the new
            // brush also replaces Bs.
            int colNo = Em.GetFigCol(cp);
            Brush br = new SolidBrush(ClsColor.DefColor[colNo]);
            Bs   = br; 
            return br;
        }

        private void SetBrush()
        {
            int ColNo = Em.FigColor;
            Brush br = new SolidBrush(ClsColor.DefColor[ColNo]);
            Bs = br;
        }
        #endregion
        #region 描画システム
        /// <summary>
        /// mw is the width of one character and mh the text height, both in drawing units; scl ties
        /// the 11-point font to mh, so 5/12 of a 12-unit glyph gives 5 units.
        /// </summary>
        double mw = 4.0;
        double mh = 5.0;
        double scl = 5.0 / 12.0;      // mh / 12
        public void Draw(Graphics Gp, ClsSetData cp, ClsLayer CLayer)
        {
            // Deleted elements and elements on layers that CLayer does not pass are not drawn.
            if (Em.ChkDel()) return;                            // emが削除フラグ
            if (CLayer.ChkLayer(Em.Layer) == false) return;     // ClsLayerに登録必要

            ObvoZo.Cls2D.ClsLogFont log = new ClsLogFont();
            log.LogFont.lfEscapement = 300;

            ClsXYZ rp = new ClsXYZ();
            // The anchor is moved 10 units from Sp at Angle + 90 degrees, across the baseline; for
            // Angle 0 that is 90 degrees, or π/2 radians. DrawString places the layout's top-left
            // corner at the origin.
            double ang = (this.Angle + 90) * Math.PI / 180.0;
            rp = Sp.polarToRect(10, ang);
            ClsXYZ dp = new ClsXYZ();
            dp = rp.PosToDisp(cp);
            Bs = SetBrush(cp);

            double Pscl = cp.GetScale();

            // GDI+ prepends each transform call, so the text is scaled first, then rotated, then
            // moved to dp. For example, with Pscl 2 the glyphs are scaled by 10/12, about 0.833.
            Gp.ResetTransform();

            Gp.TranslateTransform((float)dp.x, (float)dp.y);
            // On screen the y axis points down, so a positive GDI+ rotation turns clockwise;
            // negating Angle turns the text counterclockwise.
            Gp.RotateTransform(-(float)Angle);
            Gp.ScaleTransform((float)(scl * Pscl), (float)(scl * Pscl ));
            try
            {
                Gp.DrawString(str, Ft, Bs, 0, 0, Df);
            }
            catch (System.IO.IOException)
            {
                // A string that cannot be drawn marks the element deleted, so later Draw, search
                // and chkInArea calls skip it.
                Em.Del = 1;              // 文字列がおかしい場合は削除する 
            }

            // The transform is reset so later drawing on the same Graphics is not rotated or
            // scaled.
            Gp.ResetTransform();
        }

        // 図面の色指定のパターン
        public void Draw(Graphics Gp, ClsSetData cp, ClsLayer CLayer, int col)
        {
            if (Em.ChkDel()) return;                            // emが削除フラグ
            if (CLayer.ChkLayer(Em.Layer) == false) return;     // ClsLayerに登録必要

            ObvoZo.Cls2D.ClsLogFont log = new ClsLogFont();
            log.LogFont.lfEscapement = 300;

            ClsXYZ rp = new ClsXYZ();
            double ang = (this.Angle + 90) * Math.PI / 180.0;
            rp = Sp.polarToRect(10, ang);
            ClsXYZ dp = new ClsXYZ();
            dp = rp.PosToDisp(cp);
            // Unlike the other overload, the color comes from col, which must index
            // ClsColor.DefColor. DrawString is not wrapped in a try here.
            Bs = new SolidBrush( ClsColor.DefColor[col] );

            double Pscl = cp.GetScale();

            Gp.ResetTransform();

            Gp.TranslateTransform((float)dp.x, (float)dp.y);
            Gp.RotateTransform(-(float)Angle);
            Gp.ScaleTransform((float)(scl * Pscl), (float)(scl * Pscl));

            Gp.DrawString(str, Ft, Bs, 0, 0, Df);

            Gp.ResetTransform();
        }
        #endregion
        #region ロード
        public ClsText Load(String str)
        {
            Em.Load(str);
            Sp.Load(0, str);

            // The text is field 8 of the comma-split record; Save writes its commas full-width.
            this.str = ClsValue.GetStrCommaPos(str, 8);

            // Font.ToString and StringFormat.ToString write commas of their own, so these two
            // fields are not taken by comma position. Their texts come from GetKagiKakkoData with
            // indices 0 and 1.
            Ft = GetFont(ClsValue.GetKagiKakkoData(0, str));
            Df = GetStringFormat(ClsValue.GetKagiKakkoData(1, str));
            // The angle is the field after the closing bracket of the format text.
            int angPos = str.LastIndexOf(']');
            // Save ends the format text with "]," and then the angle, so the remainder looks like
            // ",30,", and field 1 is "30". With no ']' the angle keeps its value.
            if (angPos >= 0) Angle = ClsValue.StrToDouble(ClsValue.GetStrCommaPos(str.Substring(angPos + 1), 1));

            // The brush is rebuilt because Em.Load may have changed the color index.
            Bs = new SolidBrush(ClsColor.DefColor[Em.FigColor]);
            return this;
        }
        #endregion
        #region セーブ
        public String Save()
        {
            String str = "";
            str = Em.Save() + ",";
            str = str + Sp.Save() + ",";
            // A comma in the text is written as a full-width comma, so the text is read back whole.
            str = str + this.str.Replace(",", "\uFF0C") + ",";
            str = str + Ft.ToString() + ",";
            str = str + Df.ToString() + ",";
            str = str + Angle.ToString() + ",";
            return str;
        }
        #endregion
        #region バイナリによるセーブ
        /// <summary>
        /// Binary Load reads these fields back in this exact order.
        /// </summary>
        public void Save(BinaryWriter obj)
        {

            Em.Save(obj);
            Sp.Save(obj);
            obj.Write(this.str);
            String str = Ft.ToString();
            obj.Write(str);
            str = Df.ToString();
            obj.Write(str);
            obj.Write(Angle);

        }
        #endregion
        #region バイナリによるロード
        public int Load(int sw, BinaryReader obj)
        {

            int rc = 0;
            try
            {
                // Em is read only when sw > 0, while Save always writes it, so sw must match the
                // stream's layout.
                if (sw > 0) Em.Load(obj);
                Sp.Load(obj);
                str = obj.ReadString();
                Ft = GetFont(obj.ReadString());
                Df = GetStringFormat(obj.ReadString());
                Angle = obj.ReadDouble();

            }
            catch (EndOfStreamException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Check");
                rc = -1;
            }
            catch (IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Check");
                rc = -1;
            }
            return rc;
        }
        #endregion
        #region フォントの取得
        public Font GetFont(String str)
        {
            Font fonObj = new Font("Arial", 11);
            String FonName = GetFontName(str);
            float FonSize = GetFontSize(str);
            int FonUnits = GetFontUnits(str);
            Byte GdiCharSet = GetFontGdiCharSet(str);
            Boolean GdiVerticalFont = GetFontGdiVerticalFont(str);
            // The returned Font is built from the name and size; for example "Name=Arial, Size=11"
            // gives Arial at 11.
            fonObj = new Font(FonName, FonSize);
            return fonObj;
        }

        public StringFormat GetStringFormat(String str)
        {
            int FormatFlags = GetFontFormatFlags(str);
            StringFormat sfObj = new StringFormat();
            // The integer is cast straight to the StringFormatFlags bit set, so 0 gives no flags.
            sfObj.FormatFlags = (StringFormatFlags)FormatFlags;
            return sfObj;
        }

        private String GetFontName(String str)
        {
            String rc = GetDivideStr(str, "Name=");
            return rc;
        }
        private float GetFontSize(String str)
        {
            String strWk = GetDivideStr(str, "Size=");
            return (float)ClsValue.StrToDouble(strWk);
        }
        private int GetFontUnits(String str)
        {
            String strWk = GetDivideStr(str, "Units=");
            return ClsValue.StrToInt(strWk);
        }
        private byte GetFontGdiCharSet(String str)
        {
            String strWk = GetDivideStr(str, "GdiCharSet=");
            return ClsValue.StrToByte(strWk);
        }
        private Boolean GetFontGdiVerticalFont(String str)
        {
            String strWk = GetDivideStr(str, "GdiVerticalFont=");
            Boolean rc = true;
           // The value counts as true unless it starts with "False", and that includes the case
           // where the key is missing.
           if (strWk.StartsWith("False")) rc = false;
            return rc;
        }
        private int GetFontFormatFlags(String str)
        {
            String strWk = GetDivideStr(str, "FormatFlags=");
            // FormatFlags is the last entry of the format text, so its value can carry the closing
            // ']', which StrToInt would not accept.
            if (strWk.EndsWith("]"))
            {
                int lenWk = strWk.Length;
                strWk = strWk.Substring(0, lenWk - 1);
            }
            return ClsValue.StrToInt(strWk);
        }
        private String GetDivideStr(String strA, String strB)
        { 
            // Finds the first place strB occurs in strA, comparing one character at a time, and
            // returns the text after it up to the next comma. Example: "Name=Arial, Size=11" with
            // "Name=" gives "Arial". If strB is not found, the whole of strA comes back.
            int lenA = strA.Length;
            int lenB = strB.Length;
            String rc = strA;
            for (int i=0; i<lenA-lenB; i++)
            {
                int jj = 0;
                for (int j = 0; j < lenB; j++)
                {
                    if(strA[i + j] != strB[j]) break;
                    jj++;
                }
                if (jj == lenB)
                {
                    rc = strA.Substring(i+jj);
                    rc = ClsValue.GetStrCommaPos(rc, 0);
                    break;
                }
            }
            return rc;
        }
        #endregion

        #region アフィン変換
        public ClsText Affine(ClsAffine Affine)
        {
            ClsText rc = new ClsText();
            // The copy shares the font, brush and format objects; only the insertion point is
            // transformed, and Angle and the text size stay unchanged.
            rc.Set(this);

            rc.Sp = Affine.Cvt(Sp);
            return rc;
        }
        #endregion
        #region Dxf出力
        public ArrayList DxfOut()
        {
            ObvoZo.ClsDXF.ClsDXF dxf = new ObvoZo.ClsDXF.ClsDXF();
            ArrayList Al = new ArrayList();

            // Each group code is followed by its value: 10, 20 and 30 give the insertion point, 40
            // a fixed height of 2.4, 1 the text, 41 a width factor of 0.83, 50 the rotation in
            // degrees, 51 oblique 0, and 72 and 73 the justification 0.
            Al.Add("  0");
            Al.Add("TEXT");
            Al.Add("  8");
            // The layer name has the form "_0-" + layer + "__" + layer, for example layer 3 gives
            // "_0-3__3", as declared in the LAYER table.
            String Str = "_0-" + Em.Layer + "__" + Em.Layer;
            Al.Add(Str);
            Al.Add("  6");
            Str = dxf.DxfLT.GetDxfLineType(Em.LineType);
            Al.Add(Str);
            Al.Add(" 62");
            Str = dxf.DxfLC.GetDxfLineColor(Em.FigColor).ToString();
            // In DXF, color 0 means BYBLOCK, so it is written as 7 instead.
            if (int.Parse(Str) == 0)
                Al.Add("   7");
            else
                Al.Add(Str);
            Al.Add(" 10");
            Al.Add(Sp.x.ToString());
            Al.Add(" 20");
            Al.Add(Sp.y.ToString());
            Al.Add(" 30");
            Al.Add(Sp.z.ToString());
            Al.Add(" 40");
            Al.Add("2.400000");
            Al.Add("  1");
            Al.Add(str);
            Al.Add(" 41");
            Al.Add("0.830000");
            Al.Add(" 50");
            Al.Add(Angle.ToString());
            Al.Add(" 51");
            Al.Add("0");
            Al.Add(" 72");
            Al.Add("0");
            Al.Add(" 73");
            Al.Add("0");

            return Al;
        }

        #endregion
        #region 線分上にある物体が指定点と交差するかを判定
        public int search(ClsXYZ pp, double rr)
        {
            // Returns the first nonzero result of testing pp with radius rr against the baseline,
            // then the middle line at 0.5 × mh, then the top line at mh. Deleted elements give 0.
            int rc = 0;
            if (!Em.ChkDel())
            {
                ClsLine line = GetTextUnderLine();       // 線分上にあるかをチェック
                rc = line.chkOnline(pp, rr);
                if (rc == 0)
                {
                    ClsLine ac = line.offSet(0.5 * mh);
                    rc = ac.chkOnline(pp, rr);
                }
                if (rc == 0)
                {
                    ClsLine au = line.offSet(mh);
                    rc = au.chkOnline(pp, rr);
                }
            }

            return rc;
        }
        #endregion
        #region 文字の位置
        // 下にある文字の線分を取得
        public ClsLine GetTextUnderLine()
        {
            int len = str.Length;
            // Example: "ABC" gives 3 × 4.0 = 12, so for Angle 0 the baseline runs 12 units from Sp
            // along the x direction.
            double cvLe = len * mw;
            double cvAng = Angle * Math.PI / 180.0;
            ClsXYZ cvPp = Sp.polarToRect(cvLe, cvAng);

            ClsLine line = new ClsLine(Sp, cvPp);
            return line;
        }

        // 中にある文字の線分を取得
        public ClsLine GetTextCenterLine()
        {
            ClsLine line = GetTextUnderLine();
            // The center line is offset by 2.5 and the upper line by 5, with the default mh of 5.
            ClsLine LC = line.offSet(0.5 * mh);
            return LC;
        }

        // 上にある文字の線分を取得
        public ClsLine GetTextUpperLine()
        {
            ClsLine line = GetTextUnderLine();
            ClsLine LC = line.offSet(1.0 * mh);
            return LC;
        }
        #endregion 文字の位置
        #region 範囲内にあるかチェック
        // 範囲内にあるかチェック
        public int chkInArea(ClsXYZ sp, ClsXYZ ep)
        {
            // Uses the same three lines and order as search, but tests them against the area
            // between sp and ep.
            int search = 0;
            if (!Em.ChkDel())
            {
                ClsLine line = GetTextUnderLine();       // 線分上にあるかをチェック
                search = line.chkInArea(sp, ep);
                if (search == 0)
                {
                    ClsLine LowL = GetTextCenterLine();
                    search = LowL.chkInArea(sp, ep);
                }
                if (search == 0)
                {
                    ClsLine LowU = GetTextUpperLine();
                    search = LowU.chkInArea(sp, ep);
                }
            }

            return search;
        }
        #endregion
        #region HPGL2形式で出力
        public string Hpgl2(double Scl, ClsXYZ Org)
        {
            ClsXYZ tp = new ClsXYZ();

            // Only a pen-up move to the scaled, shifted point is written, not the text. Example:
            // Sp (10, 20), Scl 2 and Org (5, 5) give "PU;PA25.000,45.000;".
            tp = Sp * Scl;
            tp += Org;

            string rtn = string.Format("PU;PA{0:F3},{1:F3};\n", tp.x, tp.y);
            return rtn;
        }
        #endregion

    }
}
