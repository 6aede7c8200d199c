/*
 * Turns a collection of drawing figures into HP-GL/2 command strings for a plotter, and encodes
 * Japanese text as plotter label commands. The drawing methods walk a ClsVectorFig and pick a
 * branch for each figure by comparing its runtime type name with the ClsFigType name constants.
 * For most figures they add a pen-select string from HpNewPen, then a line-type string from
 * HpLineType, then the figure's own Hpgl2 output, in that order, so the plotter state is set
 * before the geometry. PenNo is shared by every pen selection and maps colour indexes to pen
 * numbers. HpLtprn works with IsKanji, IsKana and Sft2Normal to turn Shift-JIS byte strings into
 * label commands.
 */
using System;
using System.Collections;

namespace ObvoZo.Plotter
{
    public class ClsHpgl2
    {
        #region クラス変数

        //原点座標
        public Cls2D.ClsXYZ Org = new ObvoZo.Cls2D.ClsXYZ();

        //拡大率
        public double Scl = 1;

        //ペン番号
        public int[] PenNo = new int[8];

        #endregion

        #region 原点設定

        public void SetOrg(Cls2D.ClsXYZ pp)
        {

            Org.Set(pp);

        }

        #endregion

        #region HP-GL2出力 XYZ

        /// <summary>
        /// Converts lines, arcs and points using the instance Scl and Org, each with its own colour
        /// and line type, three strings per figure; dimensions, texts and any other type add
        /// nothing, and no layer check is applied.
        /// </summary>
        public ArrayList PlotOut(ClsVector.ClsVectorFig vecFig)
        {

            ArrayList lis = new ArrayList();

            foreach (Object o1 in vecFig)
            {

                // The full type name is compared, so a subclass of a figure type has a different
                // name and falls through every branch.
                string s1 = o1.GetType().ToString();

                if (s1.Equals(ClsSET.ClsFigType.strClsLine))
                {

                    ObvoZo.Cls2D.ClsLine l1 = (ObvoZo.Cls2D.ClsLine)o1;
                    string fc1 = HpNewPen(l1.Em.FigColor);
                    // The pattern length is fixed at 5, which HpLineType writes as 0.050.
                    string lt1 = HpLineType(l1.Em.LineType, 5);
                    string ln1 = l1.Hpgl2(Scl, Org);

                    lis.Add(fc1);
                    lis.Add(lt1);
                    lis.Add(ln1);

                }
                else if (s1.Equals(ClsSET.ClsFigType.strClsArc))
                {

                    Cls2D.ClsArc ar1 = (ObvoZo.Cls2D.ClsArc)o1;
                    string fc1 = HpNewPen(ar1.Em.FigColor);
                    string lt1 = HpLineType(ar1.Em.LineType, 5);
                    string ln1 = ar1.Hpgl2(Scl, Org);

                    lis.Add(fc1);
                    lis.Add(lt1);
                    lis.Add(ln1);

                }
                else if (s1.Equals(ClsSET.ClsFigType.strClsPoint))
                {

                    Cls2D.ClsPoint p1 = (ObvoZo.Cls2D.ClsPoint)o1;
                    string fc1 = HpNewPen(p1.Em.FigColor);
                    string lt1 = HpLineType(p1.Em.LineType, 5);
                    string ln1 = p1.Hpgl2(Scl, Org);

                    lis.Add(fc1);
                    lis.Add(lt1);
                    lis.Add(ln1);

                }
                else if (s1.Equals(ClsSET.ClsFigType.strClsDim))
                {
                }
                else if (s1.Equals(ClsSET.ClsFigType.strClsText))
                {
                }
                else if (s1.Equals(ClsSET.ClsFigType.strClsText2))
                {
                }

            }

            return lis;

        }

        #endregion

        #region HP-GL2出力 Col Width 

        /// <summary>
        /// HPGL/2コマンドを出力する 色/線幅指定
        /// </summary>
        /// <param name="vecFig">図形データ</param>
        /// <param name="Csd">データ設定</param>
        /// <param name="CLayer">対象レイヤ</param>
        /// <param name="Col">出力色</param>
        /// <param name="Width">線幅</param>
        /// <param name="Scl">拡大率</param>
        /// <param name="pp">原点設定</param>
        public ArrayList DrawHpgl2ColWidth(ClsVector.ClsVectorFig vecFig, ClsSET.ClsSetData Csd,
                                      ClsSET.ClsLayer CLayer, int Col, int Width, double Scl, ObvoZo.Cls2D.ClsXYZ Org)
        {




            // Every figure is drawn with the pen at PenNo[Col] instead of its own colour, though
            // it keeps its own line type; the Scl and Org parameters hide the instance fields.
            ArrayList lis = new ArrayList();


            ClsSET.ClsSetData si = new ObvoZo.ClsSET.ClsSetData();
            si.Set(Csd);

            foreach (Object o1 in vecFig)
            {

                // Bare XYZ points skip the layer check and are always drawn with a solid line;
                // other figures are drawn only when CLayer.ChkLayer accepts their layer.
                if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsXYZ)
                {

                    ObvoZo.Cls2D.ClsXYZ p1 = new ObvoZo.Cls2D.ClsXYZ();
                    p1 = (ObvoZo.Cls2D.ClsXYZ)o1;

                    string fc1 = HpNewPen(Col);
                    // Line type 0 makes HpLineType emit "LT;", the solid line.
                    string lt1 = HpLineType(0, 5);
                    string ln1 = p1.Hpgl2(Scl, Org);

                    lis.Add(fc1);
                    lis.Add(lt1);
                    lis.Add(ln1);

                }



                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsPoint)
                {

                    Cls2D.ClsPoint p1 = new ObvoZo.Cls2D.ClsPoint();
                    p1 = (ObvoZo.Cls2D.ClsPoint)o1;

                    if (CLayer.ChkLayer(p1.Em.Layer))
                    {
                        string fc1 = HpNewPen(Col);
                        string lt1 = HpLineType(p1.Em.LineType, 5);
                        string ln1 = p1.Hpgl2(Scl, Org);

                        lis.Add(fc1);
                        lis.Add(lt1);
                        lis.Add(ln1);

                    }

                }



                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsLine)
                {

                    Cls2D.ClsLine l1 = new ObvoZo.Cls2D.ClsLine();
                    l1 = (ObvoZo.Cls2D.ClsLine)o1;

                    if (CLayer.ChkLayer(l1.Em.Layer))
                    {
                        string fc1 = HpNewPen(Col);
                        string lt1 = HpLineType(l1.Em.LineType, 5);
                        string ln1 = l1.Hpgl2(Scl, Org);

                        lis.Add(fc1);
                        lis.Add(lt1);
                        lis.Add(ln1);

                    }

                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsArc)
                {

                    Cls2D.ClsArc a1 = new ObvoZo.Cls2D.ClsArc();
                    a1 = (ObvoZo.Cls2D.ClsArc)o1;

                    if (CLayer.ChkLayer(a1.Em.Layer))
                    {
                        string fc1 = HpNewPen(Col);
                        string lt1 = HpLineType(a1.Em.LineType, 5);
                        string ln1 = a1.Hpgl2(Scl, Org);

                        lis.Add(fc1);
                        lis.Add(lt1);
                        lis.Add(ln1);

                    }
                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsDim)
                {

                    ObvoZo.ClsDim.ClsDimension d1 = new ObvoZo.ClsDim.ClsDimension();
                    d1 = (ObvoZo.ClsDim.ClsDimension)o1;

                    // Dimensions ignore Col and take slot 6 of PenNo, so their pen number depends
                    // on what was stored there.
                    if (CLayer.ChkLayer(d1.Em.Layer))
                    {
						//寸法線はペン6で出力
						string fc1 = HpNewPen(6);
						//実線で出力
                        string lt1 = HpLineType(0, 5);
 
                        lis.Add(fc1);
                       lis.Add(lt1);

                        // A dimension yields a list of commands, so each one is appended after the
                        // shared pen and line-type strings.
                        ArrayList a1 = d1.Hpgl2(Scl, Org);

                        foreach (string str1 in a1)
                        {
                            lis.Add(str1);
                        }
                    }

                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsText)
                {

                    Cls2D.ClsText t1 = new Cls2D.ClsText();
                    t1 = (Cls2D.ClsText)o1;

                    if (CLayer.ChkLayer(t1.Em.Layer))
                    {
                        string fc1 = HpNewPen(Col);
                        string lt1 = HpLineType(t1.Em.LineType, 5);
                        string ln1 = t1.Hpgl2(Scl, Org);

                        lis.Add(fc1);
                        lis.Add(lt1);
                        lis.Add(ln1);

                    }
                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsText2)
                {

                    Cls2D.ClsText2 t1 = new Cls2D.ClsText2();
                    t1 = (Cls2D.ClsText2)o1;

                    if (CLayer.ChkLayer(t1.Em.Layer))
                    {
                        string fc1 = HpNewPen(Col);
                        string lt1 = HpLineType(t1.Em.LineType, 5);
                        string ln1 = t1.Hpgl2(Scl, Org);

                        lis.Add(fc1);
                        lis.Add(lt1);
                        lis.Add(ln1);

                    }

                }


            }




            return lis;

        }

        #endregion

        #region HP-GL2出力 Col Width Scl Org

        /// <summary>
        /// Uses the same type dispatch but emits no pen or line-type commands and does no layer
        /// check, so each figure is drawn with whatever pen and line type earlier output left
        /// selected.
        /// </summary>
        public ArrayList DrawHpgl2ColWidth(ClsVector.ClsVectorFig vecFig, double Scl, Cls2D.ClsXYZ Org)
        {

            ArrayList lis = new ArrayList();

            foreach (Object o1 in vecFig)
            {


                if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsXYZ)
                {

                    ObvoZo.Cls2D.ClsXYZ p1 = new ObvoZo.Cls2D.ClsXYZ();
                    p1 = (ObvoZo.Cls2D.ClsXYZ)o1;

                    string ln1 = p1.Hpgl2(Scl, Org);

                    lis.Add(ln1);

                }



                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsPoint)
                {

                    Cls2D.ClsPoint p1 = new ObvoZo.Cls2D.ClsPoint();
                    p1 = (ObvoZo.Cls2D.ClsPoint)o1;

                    string ln1 = p1.Hpgl2(Scl, Org);

                    lis.Add(ln1);


                }



                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsLine)
                {

                    Cls2D.ClsLine l1 = new ObvoZo.Cls2D.ClsLine();
                    l1 = (ObvoZo.Cls2D.ClsLine)o1;

                    string ln1 = l1.Hpgl2(Scl, Org);

                    lis.Add(ln1);


                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsArc)
                {

                    Cls2D.ClsArc a1 = new ObvoZo.Cls2D.ClsArc();
                    a1 = (ObvoZo.Cls2D.ClsArc)o1;

                    string ln1 = a1.Hpgl2(Scl, Org);

                    lis.Add(ln1);


                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsDim)
                {

                    ObvoZo.ClsDim.ClsDimension d1 = new ObvoZo.ClsDim.ClsDimension();
                    d1 = (ObvoZo.ClsDim.ClsDimension)o1;

                    // Dimensions expand into several strings; every other figure adds exactly one.
                    ArrayList a1 = d1.Hpgl2(Scl, Org);

                    foreach (string str1 in a1)
                    {
                        lis.Add(str1);
                    }


                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsText)
                {

                    Cls2D.ClsText t1 = new Cls2D.ClsText();
                    t1 = (Cls2D.ClsText)o1;

                    string ln1 = t1.Hpgl2(Scl, Org);

                    lis.Add(ln1);


                }


                else if (o1.GetType().ToString() == ClsSET.ClsFigType.strClsText2)
                {

                    Cls2D.ClsText2 t1 = new Cls2D.ClsText2();
                    t1 = (Cls2D.ClsText2)o1;

                    string ln1 = t1.Hpgl2(Scl, Org);

                    lis.Add(ln1);


                }

            }

            return lis;

        }

        #endregion

        #region 線種の設定

        //ペン出力実線出力、0 - 9 で指定
        public string HpLineType(int x, int n)
        {

            string s1 = "";

            // Zero maps to "LT;". Other values fall into bands: below 4 (negatives included)
            // becomes pattern 2, 4 to 5 becomes 3, 6 to 7 becomes 5, and 8 or more becomes 6.
            if (x == 0)
            {
                s1 += "LT;\n";
            }
            else
            {
                if (x < 4)
                {
                    x = 2;
                }
                else if (x < 6)
                {
                    x = 3;
                }
                else if (x < 8)
                {
                    x = 5;
                }
                else
                {
                    x = 6;
                }

                // n is divided by 100; for example, x = 5 and n = 5 give pattern 3 and 0.05, so
                // the result is "LT03,0.050;\n".
                double d1 = (double)(n / 100.0);

                string spara = "LT" + x.ToString("00") + ",";
                spara += d1.ToString("0.000") + ";\n";

                s1 += spara;
            }

            return s1;

        }

        #endregion

        #region 新規ペン設定

        //ペン番号のセットと設定
        public string HpNewPen(int x)
        {

            // Writes the mapped pen as two digits; for example, PenNo[3] = 12 gives "SP12;\n".
            string s1 = "SP" + PenNo[x].ToString("00") + ";\n";

            return s1;

        }

        #endregion

        #region HPGL コマンド HP－GL漢字

        public unsafe ArrayList HpLtprn(string str, double mtaka, double mhaba, double xpit, double kaku)
        {
            const double RAD = (Math.PI / 180);
            ArrayList mList = new ArrayList();
            // SI takes its character width and height in centimetres.
            mtaka *= 0.1;	//mm→ｃｍに単位変更
            mhaba *= 0.1;	//mm→ｃｍに単位変更
            kaku *= RAD;		//角度→ラジアン

            int ch2, bflag;

            // DI sets the label direction from the cosine and sine of the angle; for example, 90
            // degrees gives "DI0.000,1.000;".
            string spara = string.Format("DI{0:0.000},{1:0.000};\n", Math.Cos(kaku), Math.Sin(kaku));
            mList.Add(spara);
            // Double-byte characters use the full width with negative extra space; the two
            // single-byte setups use 0.4 of the width.
            string spara1 = string.Format("SI{0:0.000},{1:0.000};ES-0.275,0;\n", mhaba, mtaka);
            string spara2 = string.Format("SI{0:0.000},{1:0.000};ES0,0;\n", mhaba * 0.4, mtaka);
            string spara3 = string.Format("SI{0:0.000},{1:0.000};ES0,0;\n", mhaba * 0.4, mtaka);

            // Tracks the kind of the open label: -1 means none yet, 1 double-byte, 2 half-width
            // kana, 0 any other byte.
            bflag = -1;
            for (int j = str.Length, p = 0; p < j; ++p)
            {
                spara = "";

                // Only the low byte of each char is examined, so str is expected to hold one
                // Shift-JIS byte per char.
                int ch = str[p] & 0xFF;

                // A control byte stops the scan; nothing from it onward is output.
                if (ch < 0x20)
                {
                    spara = string.Format("\x0003\n");
                    break;
                }

                if (this.IsKanji(ch))
                {
                    // Consumes the trail byte as well, so a lead byte in the last position makes
                    // str[++p] throw; Sft2Normal rewrites both bytes in place to JIS codes.
                    ch2 = str[++p];
                    Sft2Normal(&ch, &ch2);

                    if (bflag == 1) /* 前が漢字ならば  */
                    {
                        spara = string.Format("{0}{1}", (char)ch, (char)ch2);
                    }
                    else/*そうでないならｺﾏﾝﾄﾞ出力  */
                    {
                        // When the kind changes, including at the first character, "\x0003" ends
                        // any open LB label, then the size, character set selection, SA and a new
                        // LB follow.
                        spara = string.Format("\x0003\n{0}CS0;CA101;SA;LB{1}{2}", spara1, (char)ch, (char)ch2);
                    }
                    bflag = 1;

                }
                else if (this.IsKana(ch))
                {
                    if (bflag == 2) /* 前が半角ならば  */
                    {
                        spara = string.Format("{0}", (char)ch);
                    }
                    else/*そうでないならｺﾏﾝﾄﾞ出力  */
                    {
                        spara = string.Format("\x0003\n{0}CS0;CA8;SA;LB{1}", spara2, (char)ch);
                    }
                    bflag = 2;
                }
                else
                {
                    if (bflag == 0) /* 前が半角ならば  */
                    {
                        spara = string.Format("{0}", (char)ch);
                    }
                    else/*そうでないならｺﾏﾝﾄﾞ出力  */
                    {
                        spara = string.Format("\x0003\n{0}CS0;CA6;SA;LB{1}", spara3, (char)ch);
                    }
                    bflag = 0;
                }

                mList.Add(spara);
            }

            // Closes the final label only if one was opened; an empty string, or one that starts
            // with a control byte, yields only the DI string.
            if (bflag != -1)
            {
                mList.Add("\x0003\n");
            }

            return mList;
        }
        #endregion

        #region 文字コードシフト

        //===================
        //文字コードをシフト
        //入力：SJIS
        //出力：NEC JIS(電気的)
        //===================
        unsafe public int Sft2Normal(int* a, int* b)
        {
            // Worked example: bytes 0x88,0x9F become a1 = 0x88 and b1 = 0x9E, then 7 and 0x5E,
            // then a1 = 14 and, since b1 >= 0x5E, a1 = 15 and b1 = 0, and finally 0x30,0x21.
            int a1 = (*a) & 0xFF;
            int b1 = (*b) & 0xFF;

            // Lead bytes from 0xE0 up are moved down by 0x40 so they follow on from 0x9F, and
            // trail bytes above 0x7E move down by one to close the gap at 0x7F.
            if (a1 > 0x9f) a1 -= 0x40;
            if (b1 > 0x7e) b1 -= 0x01; /* 0x7f を除く */

            a1 -= 0x81;
            b1 -= 0x40;

            a1 <<= 1;
            // Each Shift-JIS lead byte covers two JIS rows; a trail offset of 0x5E or more selects
            // the second row.
            if (b1 >= 0x5e) /*	 0x60 〜 0x7e 	*/
            {
                a1++;
                b1 -= 0x5e;
            }
            a1 += 0x21;
            b1 += 0x21;

            *a = a1;
            *b = b1;

            // Returns the converted first byte shifted left by 8 with the low bit set; for the
            // example above this is 0x3001.
            return ((a1 << 8) | 0x0001);
        }
        #endregion

        #region バイトが漢字か

        public bool IsKanji(int ch)
        {
            ch &= 0xFF;

            // Shift-JIS lead-byte ranges: 0x80 to 0x9F and 0xE0 to 0xFF.
            if ((0x80 <= ch && ch < 0xa0) || (0xe0 <= ch)) return true;

            return false;

        }
        #endregion

        #region バイトがガタカナか

        public bool IsKana(int ch)
        {
            ch &= 0xFF;

            // Half-width katakana occupy the single bytes 0xA0 to 0xDF.
            if (0xa0 <= ch && ch < 0xe0) return true;

            return false;

        }
        #endregion

    }

}
