/*
 * Static helpers that turn loosely formatted text into numbers, read comma-separated fields, cut
 * out bracketed text, evaluate simple arithmetic strings and write a figure report. Most number
 * readers keep only the leading run of number-like characters (strVal2 or strVal3) and parse that,
 * so trailing units or words are ignored and text with no number reads as 0. The field readers
 * build a comma position list with a leading 0 (GetCtComma2) and slice between neighbouring
 * entries. StrCalc splits at the rightmost operator and recurses on the left part, so expressions
 * run strictly left to right. ElmInfoOut walks a ClsVectorFig, builds one or two report lines per
 * recognised figure plus a total length, and passes them to ClsSystem.PutStringData.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using ObvoZo.NC;


namespace ObvoZo
{
    public class ClsValue
    {
        public ClsValue()
        {
        }
        /// <summary>
        /// Strips spaces, commas and double quotes before reading, so "1,234.6" becomes "1234.6";
        /// StrToDouble reads it and ToString("0") rounds it to a whole-number string, giving 1235
        /// after int.Parse.
        /// </summary>
        public static int StrToInt(string str)
        {
            int val = 0;
            //不要なスペースやコンマをカット
            str = str.Replace(" ", "");
            str = str.Replace(",", "");
            str = str.Replace("\"", "");

            str = ClsValue.StrToDouble(str).ToString("0");
            if (str.Length > 0)
                val = int.Parse(str);

            return val;
        }
        /// <summary>
        /// Parses the stripped text directly as an int, with no decimal or exponent handling, and
        /// keeps only the low 8 bits: 300 becomes 44 and -1 becomes 255. Text that is empty after
        /// stripping gives 0.
        /// </summary>
        public static byte StrToByte(string str)
        {
            byte val = 0;
            //不要なスペースやコンマをカット
            str = str.Replace(" ", "");
            str = str.Replace(",", "");
            str = str.Replace("\"", "");

            if (str.Length > 0)
            {
                int tmp = int.Parse(str);
                val = (byte)(0xff & tmp);
            }

            return val;
        }
        /// <summary>
        /// Follows the same stripping, StrToDouble reading and rounding as StrToInt.
        /// </summary>
        public static int StrToInt2(string str)
        {
            int val = -1;
            //不要なスペースやコンマをカット
            str = str.Replace(" ", "");
            str = str.Replace(",", "");
            str = str.Replace("\"", "");

            str = ClsValue.StrToDouble(str).ToString("0");
            if (str.Length > 0)
                val = int.Parse(str);

            return val;
        }
        /// <summary>
        /// The value comes from the leading numeric run that strVal2 takes from the unstripped
        /// input, parsed directly as an int: "1,234" gives 1 because the run stops at the comma,
        /// and a run such as "12.5" is not rounded, so int.Parse throws a FormatException on it.
        /// </summary>
        public static int StrToInt3(string str)
        {
            string tStr = ClsValue.strVal2(str);

            int val = 0;
            //不要なスペースやコンマをカット
            str = str.Replace(" ", "");
            str = str.Replace(",", "");
            str = str.Replace("\"", "");

            str = ClsValue.StrToDouble(str).ToString("0");
            if (tStr.Length > 0)
                val = int.Parse(tStr);

            return val;
        }
        /// <summary>
        /// Parses only the leading run of digits, signs, dots and E/e that strVal2 takes from the
        /// trimmed input, so "12.5mm" gives 12.5, "1,234" gives 1 because the run stops at the
        /// comma, and text with no leading number gives 0.
        /// </summary>
        public static double StrToDouble(string str)
        {
            string tStr = ClsValue.strVal2(str);
            // A run of exactly "E00" has no mantissa that double.Parse could read, so it is mapped
            // to 0 before parsing.
            if (tStr.Equals("E" + "00"))//E00
            {
                return 0;
            }
            double val = 0;
            //不要なスペースやコンマをカット
            str = str.Replace(" ", "");
            str = str.Replace(",", "");
            str = str.Replace("\"", "");

            if (tStr.Length > 0)
                val = double.Parse(tStr);

            return val;
        }
        //STR文字列を数値変換
        public static double StrToDouble2(string str)
        {
            // Works like StrToDouble but goes through strVal3, which stops at E or e, so "1.5E3"
            // gives 1.5 rather than 1500.
            string tStr = ClsValue.strVal3(str);

            double val = 0;
            //不要なスペースやコンマをカット
            tStr = tStr.Replace(" ", "");
            tStr = tStr.Replace(",", "");
            tStr = tStr.Replace("\"", "");

            if (tStr.Length > 0)
                val = double.Parse(tStr);

            return val;
        }
        //STR文字列を座標XYZ変換
        public static ClsXYZ StrToXYZ(string strA, string strB, string strC)
        {
            // Each coordinate goes through StrToDouble, so an empty or non-numeric part becomes 0.
            ClsXYZ xyz = new ClsXYZ();

            xyz.x = StrToDouble(strA);
            xyz.y = StrToDouble(strB);
            xyz.z = StrToDouble(strC);

            return xyz;
        }
        /// <summary>
        /// Returns the index of the first uppercase 'E', or -1; a lowercase 'e' is not matched.
        /// </summary>
        public static int GetPosE(string str)
        {
            int jj = (-1);
            int cnt = str.Length;
            for (int i = 0; i < cnt; i++)
            {
                if ((str[i] == 'E'))
                {
                    jj = i;
                    break;
                }
            }

            return jj;
        }
        /// <summary>
        /// Returns the text before the last backslash, without the separator: "C:\dir\sub\file.txt"
        /// gives "C:\dir\sub". With no backslash, fPos stays 0 and the result is empty.
        /// </summary>
        public static string GetDirPath(string str)
        {
            int i;
            int cnt = str.Length;
            int fPos = 0;
            for (i = 0; i < cnt; i++)
            {
                if (str[i] == '\\')
                {
                    fPos = i;
                }
            }

            string retStr = str.Substring(0, fPos);
            return retStr;
        }
        /// <summary>
        /// Returns 1 only for the ASCII digits '0' to '9' and 0 for anything else, including
        /// full-width digits.
        /// </summary>
        public static int IsDigitVal(char cc)//数字かどうかを判定する
        {
            int i = 0;
            if (cc == '0')
                i = 1;
            if (cc == '1')
                i = 1;
            if (cc == '2')
                i = 1;
            if (cc == '3')
                i = 1;
            if (cc == '4')
                i = 1;
            if (cc == '5')
                i = 1;
            if (cc == '6')
                i = 1;
            if (cc == '7')
                i = 1;
            if (cc == '8')
                i = 1;
            if (cc == '9')
                i = 1;
            return i;
        }
        /// <summary>
        /// Extends IsDigitVal with '.', '+', '-', 'E' and 'e', the characters a number with an
        /// exponent can contain.
        /// </summary>
        public static int IsNumericalVal(char cc)//数字かどうかを判定する
        {
            int i = 0;
            i = IsDigitVal(cc);
            if (cc == '.')
                i = 1;
            if (cc == '+')
                i = 1;
            if (cc == '-')
                i = 1;
            if (cc == 'E')
                i = 1;
            if (cc == 'e')
                i = 1;
            return i;
        }
        /// <summary>
        /// Same as IsNumericalVal without the exponent letters; strVal3 scans with it.
        /// </summary>
        public static int IsNumericalVal2(char cc)//数字かどうかを判定する
        {
            int i = 0;
            i = IsDigitVal(cc);
            if (cc == '.')
                i = 1;
            if (cc == '+')
                i = 1;
            if (cc == '-')
                i = 1;
            return i;
        }
        /// <summary>
        /// Adds '*' and '/' so IsNumericalStr can accept a whole arithmetic expression.
        /// </summary>
        public static int IsNumericalCalc(char cc)//数字かどうかを判定する
        {
            int i = 0;
            i = IsNumericalVal(cc);
            if (cc == '*')
                i = 1;
            if (cc == '/')
                i = 1;
            return i;
        }
        /// <summary>
        /// Collects every digit anywhere in the string and drops everything else, dots and signs
        /// included: "a-1.5b2" gives "152". A string with no digits gives "0".
        /// </summary>
        public static string strVal(string str)
        {
            int i = 0;
            int cnt = str.Length;
            string tStr = "";

            for (i = 0; i < cnt; i++)
            {
                if (IsDigitVal(str[i]) == 1)
                    tStr = tStr + str[i];
            }

            if (tStr.Length == 0)
                tStr = "0";

            return tStr;
        }
        /// <summary>
        /// Trims, then copies characters until the first one IsNumericalVal rejects, so "-12.5mm"
        /// keeps "-12.5". One trailing '+' or '-' is then cut ("12-" becomes "12"), and an empty
        /// result becomes "0", so callers can parse the result without an empty check.
        /// </summary>
        public static string strVal2(string strA)
        {
            int i = 0;
            string str = strA.Trim();
            int cnt = str.Length;
            string tStr = "";

            for (i = 0; i < cnt; i++)
            {
                if(IsNumericalVal(str[i]) != 1)
                    break;
                tStr = tStr + str[i];
            }

            cnt = tStr.Length;
            int endPoint = 0;
            if (tStr.EndsWith("-"))
                endPoint = 1;
            if (tStr.EndsWith("+"))
                endPoint = 1;
            if (tStr.EndsWith("/"))
                endPoint = 1;
            if (tStr.EndsWith("*"))
                endPoint = 1;
            if (endPoint == 1)
                tStr = tStr.Remove((cnt - 1), 1);

            if (tStr.Length == 0)
                tStr = "0";

            return tStr;
        }
        /// <summary>
        /// Same as strVal2 but also stops at E or e, so "1.5E3" yields "1.5".
        /// </summary>
        public static string strVal3(string strA)
        {
            int i = 0;
            string str = strA.Trim();
            int cnt = str.Length;
            string tStr = "";

            for (i = 0; i < cnt; i++)
            {
                if (IsNumericalVal2(str[i]) != 1)
                    break;
                tStr = tStr + str[i];
            }

            cnt = tStr.Length;
            int endPoint = 0;
            if (tStr.EndsWith("-"))
                endPoint = 1;
            if (tStr.EndsWith("+"))
                endPoint = 1;
            if (tStr.EndsWith("/"))
                endPoint = 1;
            if (tStr.EndsWith("*"))
                endPoint = 1;
            if (endPoint == 1)
                tStr = tStr.Remove((cnt - 1), 1);

            if (tStr.Length == 0)
                tStr = "0";

            return tStr;
        }
        /// <summary> 指定した文字の位置を取得する関数 </summary>
        /// <param name="str"></param>
        public static ArrayList GetCtComma(string str)
        {
            // Returns the index of every comma as boxed ints in order: "a,b,,c" gives 1, 3, 4.
            ArrayList commaCt = new ArrayList();

            int strLen = str.Length;
            int i = 0;

            for (i = 0; i < strLen; i++)
            {
                if (str.Substring(i, 1) == ",")
                {
                    commaCt.Add(i);
                }
            }

            return commaCt;
        }
        /// <summary> 指定した文字の位置を取得する関数 </summary>
        /// <param name="str"></param>
        public static ArrayList GetCntChar(string str, char cc)
        {
            // Same scan as GetCtComma, for any given character.
            ArrayList charCt = new ArrayList();

            int strLen = str.Length;
            int i = 0;

            for (i = 0; i < strLen; i++)
            {
                if (str[i] == cc)
                {
                    charCt.Add(i);
                }
            }

            return charCt;
        }
        /// <summary> 指定した文字の位置を取得する関数,開始位置を０に追加する </summary>
        /// <param name="str"></param>
        public static ArrayList GetCtComma2(string str)
        {
            // Putting 0 in front of the comma positions makes entry n mark where field n begins:
            // "ab,cde,f" gives 0, 2, 6. Entry 0 is the first character, not a comma, which is why
            // the field readers treat pos 0 differently.
            ArrayList commaCt = new ArrayList();
            int strLen = str.Length;
            int i = 0;
            commaCt.Add(0);
            for (i = 0; i < strLen; i++)
            {
                if (str.Substring(i, 1) == ",")
                {
                    commaCt.Add(i);
                }
            }

            return commaCt;
        }
        /// <summary> 指定文字の個数を返す関数 </summary>
        public static int GetCtChar(string str, char cc)
        {
            // Counts the occurrences of cc; no match gives 0.
            int strLen = str.Length;
            int st = 0;
            int i = 0;

            for (i = 0; i < strLen; i++)
            {
                if (str[i] == cc)
                {
                    st++;
                }
            }

            return st;
        }
        /// <summary>
        /// Slices out field pos of a comma-separated line. With "ab,cde,f" and entries 0, 2, 6, pos
        /// 0 starts at 0 with length 2-0-1+1 = 2 ("ab"), pos 1 starts at 3 with length 6-2-1 = 3
        /// ("cde"), and pos 2 is the last entry, so it runs to the end ("f"). Empty fields give "",
        /// and a pos past the last entry makes the ArrayList index throw.
        /// </summary>
        public static string GetStrCommaPos(string str, int pos)
        {
            ArrayList commaCt = GetCtComma2(str);
            int store = 0, nLen = 0;
            store = (int)(commaCt[pos]) + 1;
            // Entry 0 is not a comma, so field 0 starts on it rather than after it, and its length
            // gets the matching +1 below.
            if (pos == 0)
                store = store - 1;
            if ((pos + 1) >= commaCt.Count)
            {
                nLen = str.Length - store;
            }
            else
            {
                nLen = (int)(commaCt[pos + 1]) - (int)(commaCt[pos]) - 1;
                if (pos == 0)
                    nLen = nLen + 1;
            }
            string retStr = str.Substring(store, nLen);

            return retStr;
        }
        /// <summary>
        /// Uses the same slicing as GetStrCommaPos, then int.Parse on the raw field, so an empty
        /// field or one with a decimal point throws.
        /// </summary>
        public static int GetIntCommaPos(string str, int pos)
        {
            ArrayList commaCt = GetCtComma2(str);
            int store = 0, nLen = 0;
            store = (int)(commaCt[pos]) + 1;
            if (pos == 0)
                store = store - 1;
            if ((pos + 1) >= commaCt.Count)
            {
                nLen = str.Length - store;
            }
            else
            {
                nLen = (int)(commaCt[pos + 1]) - (int)(commaCt[pos]) - 1;
                if (pos == 0)
                    nLen = nLen + 1;
            }
            string retStr = str.Substring(store, nLen);

            return int.Parse(retStr);
        }
        /// <summary>
        /// Keeps the low 8 bits of the integer field, as StrToByte does.
        /// </summary>
        public static byte GetByteCommaPos(string str, int pos)
        {
            int tmp = ClsValue.GetIntCommaPos(str,pos);
            return (byte)(0xff & tmp);
        }       
        //,,,,,,,100.00,,,,,,,,
        public static double GetDoubleCommaPos(string str, int pos)
        {
            // Unlike GetStrCommaPos, a pos past the last field returns 0 instead of throwing, and
            // the field is read through StrToDouble. In a sparse row like the one above, empty
            // fields read as 0 and "100.00" reads as 100.
            ArrayList commaCt = GetCtComma2(str);
            int store = 0, nLen = 0;
            int cnt = commaCt.Count;
            if (pos >= cnt)
            {
                return 0;
            }
            store = (int)(commaCt[pos]) + 1;
            if (pos == 0)
                store = store - 1;
            if ((pos + 1) >= commaCt.Count)
            {
                nLen = str.Length - store;
            }
            else
            {
                nLen = (int)(commaCt[pos + 1]) - (int)(commaCt[pos]) - 1;
                if (pos == 0)
                    nLen = nLen + 1;
            }
            string retStr = str.Substring(store, nLen);

            return StrToDouble(retStr);
        }
        /// <summary>
        /// Writes a text report of the figures to FileName and returns the element count; an empty
        /// list returns 0 and writes no file. Each line and arc adds a second report line with its
        /// length and angle and adds to a running total that is written last. Points, NC data and
        /// texts add one line and no length, and elements of any other type write nothing but still
        /// count in the returned number.
        /// </summary>
        public static int ElmInfoOut(string FileName, ClsVectorFig VecFig)
        {
            if(VecFig.Count == 0)
                return 0;
            ArrayList sb = new ArrayList();
            double totLen = 0;
            int i = 0;
            int cnt = VecFig.Count;
            for (i = 0; i < cnt; i++)
            {
                object obj = VecFig[i];
                //ClsVectorFigから図形取出し
                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint pointFig = (ClsPoint)obj;
                    sb.Add("Point  "+pointFig.toString());
                }
                if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine line = (ClsLine)obj;
                    sb.Add("Line   " + line.Save());
                    double len = line.Sp.Distance3D(line.Ep);//直線の距離計算式
                    // The line angle is scaled by 180/π into degrees; the arc angles below are
                    // printed without this scaling.
                    double ang = (line.Sp.aTan3(line.Ep)) * 180.0 / Math.PI;
                    sb.Add("       Len =" + len.ToString("0.000") + " Ang=" + ang.ToString());
                    totLen = totLen + len;
                }
                if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    double len = 0;
                    double ang = 0;
                    ClsArc arc = (ClsArc)obj;
                    // Ends farther apart than ClsCrossPoint.EPSS mean an open arc, whose length is
                    // rr times getAngleDistance. Coinciding ends are taken as a full circle with
                    // angle 2π, so a radius of 10 gives a length of 62.832.
                    if(arc.Sp.Distance3D(arc.Ep) > ClsCrossPoint.EPSS)
                    {
                        sb.Add("Arc    " + arc.Save());
                        ang = arc.getAngleDistance();
                        len = arc.rr * ang;
                    }
                    else
                    {
                        sb.Add("Circle " + arc.Em.Save() + arc.toStringCR());
                        ang = Math.PI * 2;
                        len = arc.rr * ang;
                    }
                    sb.Add("       Len =" + len.ToString("0.000") + " Ang=" + ang.ToString());
                    totLen = totLen + len;
                }
                if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData ncDt = (ClsNcData)obj;
                    sb.Add("NCDT   " + ncDt.toString());
                }

                if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText txt = (ClsText)obj;
                    sb.Add("TEXT   " + txt.Save());
                }

                if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 txt2 = (ClsText2)obj;
                    sb.Add("TEXT2   " + txt2.Save());
                }
            }

            // Only line and arc lengths reach this total.
            sb.Add("Total Len = " + totLen.ToString("0.000") + " mm");
            ClsSystem.PutStringData(FileName, sb);
            return cnt;
        }
        /// <summary>
        /// Splits at the rightmost operator, evaluates the left part recursively and reads the
        /// right part with StrToDouble2, so operators apply strictly left to right with no
        /// precedence: "2+3*4" becomes (2+3)*4 = 20. A string with no usable operator, or with any
        /// character that IsNumericalStr rejects, is returned unchanged.
        /// </summary>
        public static string StrCalc(string str)
        {
            int caPos = GetCalcPos(str);
            // A leading sign is not split on, because GetCalcPos ignores index 0: "-3+4" splits at
            // '+', the left part "-3" comes back unchanged, and the result is "1".
            if (caPos > 0 && IsNumericalStr(str) > 0)
            {
                string tStrA = str.Substring(0, caPos);
                string tStrB = str.Substring(caPos, 1);
                string tStrC = str.Substring(caPos + 1);
                string tStrAA = StrCalc(tStrA);
                double tAA = ClsValue.StrToDouble2(tStrAA);
                double tBB = ClsValue.StrToDouble2(tStrC);
                double calc = 0;
                if (tStrB[0] == '-')
                    calc = tAA - tBB;
                if (tStrB[0] == '+')
                    calc = tAA + tBB;
                if (tStrB[0] == '*')
                    calc = tAA * tBB;
                // Division by zero follows double arithmetic and yields infinity or NaN rather
                // than an exception.
                if (tStrB[0] == '/')
                    calc = tAA / tBB;

                str = calc.ToString();
            }

            return str;
        }
        /// <summary>
        /// Scans from the end for the last operator character. An operator at index 0 counts as a
        /// sign and, like having no operator at all, yields 0, which StrCalc reads as nothing to
        /// split.
        /// </summary>
        public static int GetCalcPos(string str)
        {
            int pos = 0;

            int cnt = str.Length;
            for (int i = (cnt - 1); i >= 0; i--)
            {
                int res = ChkCalcKigo(str[i]);
                if (res > 0)
                {
                    if (i <= 0)
                        break;
                    pos = i;
                    break;
                }
            }

            return pos;
        }
        /// <summary>
        /// Returns 0 at the first character IsNumericalCalc rejects and 1 otherwise, so an empty
        /// string returns 1.
        /// </summary>
        public static int IsNumericalStr(string str)
        {
            int cnt = str.Length;
            int res = 1;
            for (int i = 0; i < cnt; i++)
            {
                int res2 = ClsValue.IsNumericalCalc(str[i]);
                if (res2 == 0)
                {
                    res = 0;
                    break;
                }
            }

            return res;
        }
        /// <summary>
        /// Returns 1 to 4 for '-', '+', '*' and '/' and 0 otherwise; GetCalcPos tests only for
        /// non-zero.
        /// </summary>
        public static int ChkCalcKigo(char cc)
        {
            int res = 0;
            if (cc == '-')
                res = 1;
            if (cc == '+')
                res = 2;
            if (cc == '*')
                res = 3;
            if (cc == '/')
                res = 4;
            return res;
        }
        /// <summary>
        /// Records the positions of '[' and ']' in order and returns the text between the no-th '['
        /// and the no-th ']'. Brackets pair by order of appearance, not by nesting: "a[12]b[34]"
        /// with no 1 gives "34". An empty string is returned as is, and more than ten of either
        /// bracket overflow the arrays and throw.
        /// </summary>
        public static string GetKagiKakkoData(int no, string str)
        {
            int[] kk = new int[10];//最大10−−−
            int j = 0;
            int[] kk2 = new int[10];//最大10−−−
            int j2 = 0;
            int i;
            for (i = 0; i < (int)str.Length; i++)
            {
                if (str[i] == '[')
                {
                    kk[j] = i;
                    j = j + 1;
                }
                if (str[i] == ']')
                {
                    kk2[j2] = i;
                    j2 = j2 + 1;
                }
            }
            string tmp = str;
            if (str.Length > 0)
                tmp = str.Substring(kk[no]+1, kk2[no] - 1 - kk[no]);
            return tmp;
        }
        /// <summary>
        /// Does the same lookup for round brackets. Because pairing follows order of appearance,
        /// nested input splits oddly: "(a(b))" with no 0 gives "a(b", since the first ')' pairs
        /// with the first '('.
        /// </summary>
        public static string GetKakkoData(int no, string str)
        {
            int[] kk = new int[10];//最大10−−−
            int j = 0;
            int[] kk2 = new int[10];//最大10−−−
            int j2 = 0;
            int i;
            for (i = 0; i < (int)str.Length; i++)
            {
                if (str[i] == '(')
                {
                    kk[j] = i;
                    j = j + 1;
                }
                if (str[i] == ')')
                {
                    kk2[j2] = i;
                    j2 = j2 + 1;
                }
            }
            string tmp = str;
            if (str.Length > 0)
                tmp = str.Substring(kk[no]+1, kk2[no] - 1 - kk[no]);
            return tmp;
        }
        /// <summary>
        /// Pairs brackets as GetKakkoData does, but the result keeps both brackets: "x(ab)" with no
        /// 0 gives "(ab)".
        /// </summary>
        public static string GetKakkoData2(int no, string str)
        {
            int[] kk = new int[10];//最大10−−−
            int j = 0;
            int[] kk2 = new int[10];//最大10−−−
            int j2 = 0;
            int i;
            for (i = 0; i < (int)str.Length; i++)
            {
                if (str[i] == '(')
                {
                    kk[j] = i;
                    j = j + 1;
                }
                if (str[i] == ')')
                {
                    kk2[j2] = i;
                    j2 = j2 + 1;
                }
            }
            string tmp = str;
            if (str.Length > 0)
                tmp = str.Substring(kk[no], kk2[no] - kk[no] + 1);

            return tmp;
        }
        /// <summary>
        /// Returns 1 when the path contains '*' or File.Exists is false for it, and 0 otherwise;
        /// the wildcard test runs before the file system is queried.
        /// </summary>
        public static int ChkFlnm(string str)
        {
            int cnt = str.Length;
            for (int i = 0; i < cnt; i++)
            {
                char cc = str[i];
                if (cc == '*')
                    return 1;//NG
            }

            if (!System.IO.File.Exists(str))
                return 1;//NG
            return 0;//OK
        }
        //“+10.200(A1/A2)”
        public static int KakkoExist(string str)
        {
            // Returns the index of the first ')' or -1. RemoveKakko treats only values above 0 as
            // a hit, so a ')' at index 0 ends its loop.
            int brk = (-1);
            int cnt = str.Length;
            for (int i = 0; i < cnt; i++)
            {
                char cc = str[i];
                if(cc == ')')//始めて現われた')'を判定
                {
                    brk = i;
                    break;
                }
            }
            return brk;
        }
        /// <summary>
        /// Walks back from stPos down to index 1 and returns the index of the nearest '('; index 0
        /// is never examined, and when no '(' is found, stPos itself comes back. In
        /// "+10.200(A1/A2)" with stPos 13 it returns 7.
        /// </summary>
        public static int GetMaeKakkoPos(int stPos, string str)
        {
            int maePos = stPos;
            int cnt = str.Length;
            for (int i = maePos; i > 0; i--)
            {
                char cc = str[i];
                if (cc == '(')//始めて現われた'('を判定
                {
                    maePos = i;
                    break;
                }
            }
            return maePos;
        }
        //“+10.200(A1/A2)”
        public static string RemoveKakko(string str)
        {
            // Each pass takes the first ')' and the nearest '(' before it, which form an innermost
            // pair, and deletes that span: "a(b(c))d" becomes "a(b)d" and then "ad". Every pass
            // removes at least the ')', so the loop ends.
            string retStr = str;

            int brk = ClsValue.KakkoExist(retStr);
            do
            {
                string tStr = retStr;
                if (brk > 0)//括弧HIT!
                {
                    int brkSt = ClsValue.GetMaeKakkoPos(brk, retStr);
                    // If the nearest '(' sits at index 0 or is missing, brkSt equals brk and only
                    // the ')' is removed, so "(x)" becomes "(x".
                    tStr = retStr.Remove(brkSt, (brk - brkSt + 1));//'('から')'の間を削除する
                }
                retStr = tStr;
                brk = ClsValue.KakkoExist(retStr);
            } while (brk > 0);
            return retStr;
        }
        /// <summary>
        /// Returns the index of the first occurrence of cc, or -1.
        /// </summary>
        public static int ChkStrInChar(string str, char cc)
        {
            int brk = (-1);
            int cnt = str.Length;
            for (int i = 0; i < cnt; i++)
            {
                char cc2 = str[i];
                if (cc2 == cc)
                {
                    brk = i;
                    break;
                }
            }
            return brk;
        }
        /// <summary>
        /// Reads from pos to the end through StrToDouble, which parses only the leading number:
        /// "A1.200)" at pos 1 reads "1.200)" and gives 1.2.
        /// </summary>
        public static double GetVal(string str, int pos)
        {             
            string tStr = str.Substring(pos); //A1.200)
            double calc = ClsValue.StrToDouble(tStr);
            return calc;
        }
        /// <summary>
        /// Same as GetVal but through StrToDouble2, so an exponent is not read.
        /// </summary>
        public static double GetVal2(string str, int pos)
        {
            string tStr = str.Substring(pos); //A1.200)
            double calc = ClsValue.StrToDouble2(tStr);
            return calc;
        }
        /// <summary> strData文字中にstrSrc文字があるかどうか確認 </summary>
        public static int ChkInStr(string strData, string strSrc)
        {
            // Performs a plain substring search that returns the first start index of strSrc in
            // strData, or -1: "abcde" with "cd" gives 2. The outer bound cnt - cnt2 + 1 keeps
            // strData[i + j] inside the string.
            int i = 0, j = 0;
            int cnt = strData.Length;
            int cnt2 = strSrc.Length;
            int chkStPoint = (-1);

            for (i = 0; i < (cnt - cnt2 + 1); i++)
            {
                if (strData[i] == strSrc[0])
                {
                    for (j = 0; j < cnt2; j++)
                    {
                        if (strData[i+j] == strSrc[j])
                        {
                            chkStPoint = i;
                        }
                        else
                        {
                            chkStPoint = (-1);
                            break;
                        }
                    }
                }

                if (chkStPoint > (-1))
                    break;
            }
            return chkStPoint;
        }
        //”abc、de、ghi fgh”
        public static ArrayList Split(string str, char cc)
        {
            // Splits on cc and drops empty pieces, so repeated, leading or trailing separators add
            // nothing: "a,,b," split on ',' gives "a" and "b". strCnt marks that the current piece
            // has at least one character.
            ArrayList strList = new ArrayList();
            int strCnt = 0;
            string ss = "";
            int cnt = str.Length;
            for (int i = 0; i < cnt; i++)
            {
                if (str[i] == cc)
                {
                    if (strCnt > 0)
                    {
                        strList.Add(ss);
                        strCnt = 0;
                        ss = "";
                    }
                }
                else
                {
                    strCnt = 1;
                    ss = ss + str[i];
                }
            }

            if (strCnt > 0)
                strList.Add(ss);
            return strList;
        }
        /// <summary> 指定した文字数に左詰めして返す </summary>
        /// <param name="no">指定文字列数</param>
        public static string Format(int no, string str,double xx)
        {
            // Formats xx with the format string and pads spaces on the left up to no characters,
            // which right-aligns the number: no 8 with "0.00" and 3.14159 gives four spaces and
            // "3.14". Longer results are returned whole, not cut.
            string ss = xx.ToString(str);
            int ll = ss.Length;
            if(ll < no)
            {
                string ss2 = "";
                int ll2 = no - ll;
                for(ll=0;ll<ll2;ll++)
                {
                    ss2 = ss2 + " ";
                }
                ss = ss2 + ss;
            }
            return ss;
        }
    }
}
