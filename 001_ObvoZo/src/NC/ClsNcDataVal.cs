/*
 * Keeps NC program variables written as "#n" in a fixed array of 10000 doubles and evaluates lines
 * that assign or use them. For an assignment such as "#1001=-(13.5 + #3002)", EqualCheck finds the
 * '=' and StrCvtEqual tokenizes the right side with GetStrList. Convert then swaps each "#n" token
 * for its stored value, and the text goes to ClsMathFormula.Calc and CalcNonKakko. The result is
 * parsed and stored through Set. StrCvt replaces one variable reference inside other text, and
 * StrCvtKakko evaluates the part ClsMathFormula.GetKakkoString2 picks out for as long as a '['
 * remains. All methods share val, and Init clears it.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace ObvoZo.NC
{
    /// <summary>
    /// NCデータに記述される変数値を一時格納するクラス
    /// </summary>
    public class ClsNcDataVal
    {
        ///<remarks>変数値の最大格納数</remarks>
        private static int MAX = 10000;

        /// <summary>
        /// 各変数の値を保存する配列
        /// </summary>
        public double[] val = new double[MAX];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsNcDataVal()
        {
            Init();
        }

        /// <summary>
        /// 各データ変数をゼロで初期化する
        /// </summary>
        public void Init()
        {
            // Resets every slot to 0.0, discarding all values stored by earlier assignments.
            for (int i = 0; i < MAX; i++)
            {
                val[i] = 0.0;
            }
        }

        /// <summary>
        /// NCデータ変数にデータを登録する 
        /// </summary>
        /// <param name="str">#番号</param>
        /// <param name="xx">値</param>
        public void Set(string str, double xx)
        {
            // Only text that starts with '#' after trimming is stored; anything else is ignored
            // without error. The number after '#' indexes val directly, so it must be 0 to 9999 or
            // the write throws IndexOutOfRangeException. "#12" with 3.5 stores val[12] = 3.5.
            string s1 = str.Trim();
            if (s1.StartsWith("#"))
            {
                string s2 = s1.Substring(1);
                int no = ClsValue.StrToInt(s2);
                val[no] = xx;
            }
        }

        /// <summary>
        /// 数値変数文字列から番号を取り出す
        /// </summary>
        /// <param name="str">#arg1が2で始まる場合がある</param>
        /// <returns></returns>
        public int GetNcDataString(string str)
        {
            // Returns 0 when str has no '#', which callers cannot tell apart from "#0". Otherwise
            // only the text after the first '#' goes through ClsValue.strVal and StrToInt.
            int sts = 0;
            int len = str.Length;
            for (int i = 0; i < len; i++)
            {
                if (str[i] == '#')
                {
                    string s2 = str.Substring(i + 1);
                    string s3 = ClsValue.strVal(s2);
                    sts = ClsValue.StrToInt(s3);
                    break;
                }
            }
            return sts;
        }

        /// <summary>
        /// 数式部分文字列を切り出して配列にして返す
        /// </summary>
        /// <param name="str">#1001-#1002   , #1001/#1002ほか</param>
        /// <returns></returns>
        public ArrayList GetStrList(string str)
        {
            // Builds tokens for Convert: '#', digits and '.' collect in stmp, a space ends the
            // current token, and each of + - * / ( ) ends it and becomes a token of its own. Any
            // other character, such as a letter, '=' or '[', is dropped without ending the token,
            // so "#1A2" yields "#12". "#1001-#1002*0.2" gives "#1001", "-", "#1002", "*", "0.2".
            int len = str.Length;
            ArrayList strList = new ArrayList();
            string stmp = "";
            for (int i = 0; i < len; i++)
            {
                if (str[i] == '#')
                {
                    stmp += '#';
                }
                if (str[i] == '0')
                {
                    stmp += '0';
                }
                if (str[i] == '1')
                {
                    stmp += '1';
                }
                if (str[i] == '2')
                {
                    stmp += '2';
                }
                if (str[i] == '3')
                {
                    stmp += '3';
                }
                if (str[i] == '4')
                {
                    stmp += '4';
                }
                if (str[i] == '5')
                {
                    stmp += '5';
                }
                if (str[i] == '6')
                {
                    stmp += '6';
                }
                if (str[i] == '7')
                {
                    stmp += '7';
                }
                if (str[i] == '8')
                {
                    stmp += '8';
                }
                if (str[i] == '9')
                {
                    stmp += '9';
                }
                if (str[i] == '.')
                {
                    stmp += '.';
                }

                if (str[i] == ' ')
                {
                    if (stmp.Length > 0)
                    {
                        strList.Add(stmp);
                    }
                    stmp = "";
                }
                if (str[i] == '+')
                {
                    if (stmp.Length > 0)
                    {
                        strList.Add(stmp);
                    }
                    strList.Add("+");
                    stmp = "";
                }
                // A minus sign is always its own token, so "-(13.5 + #3002)" gives "-", "(",
                // "13.5", "+", "#3002", ")" and the sign is left for ClsMathFormula to apply.
                if (str[i] == '-')
                {
                    if (stmp.Length > 0)
                    {
                        strList.Add(stmp);
                    }
                    strList.Add("-");
                    stmp = "";
                }
                if (str[i] == '*')
                {
                    if (stmp.Length > 0)
                    {
                        strList.Add(stmp);
                    }
                    strList.Add("*");
                    stmp = "";
                }
                if (str[i] == '/')
                {
                    if (stmp.Length > 0)
                    {
                        strList.Add(stmp);
                    }
                    strList.Add("/");
                    stmp = "";
                }
                if (str[i] == '(')
                {
                    if (stmp.Length > 0)
                    {
                        strList.Add(stmp);
                    }
                    strList.Add("(");
                    stmp = "";
                }
                if (str[i] == ')')
                {
                    if (stmp.Length > 0)
                    {
                        strList.Add(stmp);
                    }
                    strList.Add(")");
                    stmp = "";
                }
            }
            // Flushes the last token, since inside the loop a token is only emitted when a
            // separator follows it.
            if (stmp.Length > 0)
            {
                strList.Add(stmp);
            }

            return strList;
        }

        /// <summary>
        /// n1+n2
        /// </summary>
        /// <param name="n1">変数格納欄番号</param>
        /// <param name="n2">変数格納欄番号</param>
        /// <returns></returns>
        public double Plus(int n1, int n2)
        {
            // n1 and n2 are slot numbers from 0 to 9999, not values.
            return (val[n1] + val[n2]);
        }
        /// <summary>
        /// n1-n2
        /// </summary>
        /// <param name="n1">変数格納欄番号</param>
        /// <param name="n2">変数格納欄番号</param>
        /// <returns></returns>
        public double Minus(int n1, int n2)
        {
            return (val[n1] - val[n2]);
        }

        /// <summary>
        /// n1*n2
        /// </summary>
        /// <param name="n1">変数格納欄番号</param>
        /// <param name="n2">変数格納欄番号</param>
        /// <returns></returns>
        public double Multi(int n1, int n2)
        {
            return (val[n1] * val[n2]);
        }

        /// <summary>
        /// n1/n2
        /// </summary>
        /// <param name="n1">変数格納欄番号</param>
        /// <param name="n2">変数格納欄番号</param>
        /// <returns></returns>
        public double Divid(int n1, int n2)
        {
            // Double division does not throw: a zero divisor gives positive or negative infinity,
            // or NaN when val[n1] is also 0.
            return (val[n1] / val[n2]);
        }

        /// <summary>
        /// 変数文字列を数値に変換する
        /// </summary>
        /// <param name="strList"></param>
        /// <returns></returns>
        public string Convert(ArrayList strList)
        {
            // Rewrites the passed list in place; RemoveAt followed by Insert at the same index
            // keeps the count at n, so the loop bound stays valid.
            int n = strList.Count;
            for (int i = 0; i < n; i++)
            {
                string tmp = (string)strList[i];
                if (tmp.StartsWith("#"))
                {
                    string st = tmp.Substring(1);
                    // Int32.Parse throws FormatException for "#" alone or "#1.5". A number outside
                    // 0 to 9999 throws on val.
                    int no = System.Int32.Parse(st);
                    // double.ToString() formats with the current culture, and a negative value
                    // brings its own sign, so "#1*#2" with val[1] = 2 and val[2] = -3 becomes
                    // "2*-3".
                    tmp = val[no].ToString();

                    strList.RemoveAt(i);
                    strList.Insert(i, tmp);
                }
            }

            string s1 = "";
            // Tokens are joined with no separator, so the spaces GetStrList removed do not come
            // back; "#1", "+", "#2" with values 2 and 3 gives "2+3".
            foreach (string s2 in strList)
            {
                s1 += s2;
            }

            return s1;
        }

        /// <summary>
        /// #3001=13.5
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int EqualCheck(string str)
        {
            // Returns the index of the first '=', or -1 when there is none; "#3001=13.5" gives 5.
            int pos = -1;

            int n = str.Length;
            for (int i = 0; i < n; i++)
            {
                if (str[i] == '=')
                {
                    pos = i;
                    break;
                }
            }
            return pos;
        }

        /// <summary>
        /// #3001=13.5
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int ValCheck(string str)
        {
            // Returns the index of the first '#', or -1 when there is none; StrCvt uses it to find
            // where the variable reference starts.
            int pos = -1;
            int n = str.Length;
            for (int i = 0; i < n; i++)
            {
                if (str[i] == '#')
                {
                    pos = i;
                    break;
                }
            }
            return pos;
        }

        /// <summary>
        /// #1001=-(13.5 + #3002) の演算と変数値書き込み
        /// </summary>
        /// <param name="str">=nn</param>
        /// <param name="pos"></param>
        public void StrCvtEqual(string str, int pos)
        {
            // pos is expected to be the '=' index from EqualCheck, with the target on the left and
            // the expression on the right; a pos of -1 makes Substring throw.
            string str1 = str.Substring(0, pos);
            string str2 = str.Substring(pos + 1);

            ArrayList strList1 = GetStrList(str2);
            str2 = Convert(strList1);
            ClsMathFormula fm = new ClsMathFormula();
            string str3 = fm.Calc(str2);
            str3 = fm.CalcNonKakko(str3);
            double ddata = 0.0;
            // An empty result from ClsMathFormula stores 0.0, and any other text that is not a
            // number makes Double.Parse throw FormatException.
            if (str3.Length > 0)
            {
                ddata = System.Double.Parse(str3);
            }
            str1 = str1.Trim();
            // Set skips a left side that does not begin with '#', so a line such as "X=5" is
            // evaluated but stores nothing.
            Set(str1, ddata);
        }

        /// <summary>
        /// []で囲まれた数式の変換
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string StrCvtKakko(string str)
        {
            string strRet = str;
            int n = ChkKakko(strRet);
            // Repeats until ChkKakko finds no '['. Each pass evaluates the text GetKakkoString2
            // returns and replaces every occurrence of it in strRet.
            while (n > 0)
            {
                ClsMathFormula fm = new ClsMathFormula();
                string strB = fm.GetKakkoString2(strRet);

                string strC = fm.Calc(strB);
                strRet = strRet.Replace(strB, strC);
                n = ChkKakko(strRet);
            }
            return strRet;
        }
        /// <summary>
        /// [] search pos
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int ChkKakko(string str)
        {
            // Returns the index of the first '[', or -1 when there is none.
            int k = -1;

            int len = str.Length;
            for (int i = 0; i < len; i++)
            {
                if (str[i] == '[')
                {
                    k = i;
                    break;
                }
            }
            return k;
        }

        /// <summary>
        /// "#1000-#1001*0.2"等 数値変数を含んだ文字列を数値に置き換える。 処理系の文字列変数に注意すること
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string StrCvt(string str)
        {
            string strRet = "";
            // The text is upper-cased before the search. str must contain '#', or Substring(-1)
            // throws. Only the first variable found is replaced, but every occurrence of its
            // text that is not followed by a digit is swapped.
            string sv = str.ToUpper();
            int PosV = ValCheck(sv);
            string stmp = sv.Substring(PosV);
            stmp = ChkDigitNo(stmp);  //入力文字だけ切り出す。
            int vLabel = GetValNo(stmp);
            // vLabel must be 0 to 9999; GetValNo returns -1 when no '#' leads.
            string std = val[vLabel].ToString();
            // The lookahead keeps "#1" from matching inside "#10": with val[1] = 2, "#1+#10*#1"
            // becomes "2+#10*2". The match evaluator inserts std as literal text.
            strRet = Regex.Replace(sv, Regex.Escape(stmp) + "(?![0-9])", m => std);
            // The result is the whole upper-cased string, so letters elsewhere in str come back in
            // upper case.
            return strRet;
        }

        /// <summary>
        /// 数値変数記述部分を切り出し
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string ChkDigitNo(string str)
        {
            // Keeps '#' and digits and drops any other character. Stops at the first '[', ']',
            // space or + - * /, so "#12] + 1" gives "#12".
            int len = str.Length;
            string stmp = "";
            for (int i = 0; i < len; i++)
            {
                if (str[i] == '#')
                {
                    stmp += '#';
                }
                if (str[i] == '0')
                {
                    stmp += '0';
                }
                if (str[i] == '1')
                {
                    stmp += '1';
                }
                if (str[i] == '2')
                {
                    stmp += '2';
                }
                if (str[i] == '3')
                {
                    stmp += '3';
                }
                if (str[i] == '4')
                {
                    stmp += '4';
                }
                if (str[i] == '5')
                {
                    stmp += '5';
                }
                if (str[i] == '6')
                {
                    stmp += '6';
                }
                if (str[i] == '7')
                {
                    stmp += '7';
                }
                if (str[i] == '8')
                {
                    stmp += '8';
                }
                if (str[i] == '9')
                {
                    stmp += '9';
                }
                if (str[i] == '[' || str[i] == ']' || str[i] == ' ' ||
                    str[i] == '+' || str[i] == '-' || str[i] == '*' || str[i] == '/')
                {
                    break;
                }
            }

            return stmp;
        }

        /// <summary>
        /// 数値変数包含文字データから番号を取り出す
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int GetValNo(string str)
        {
            // Returns -1 when the trimmed text does not start with '#'; "#12" gives 12.
            int no = -1;
            string s1 = str.Trim();
            if (s1.StartsWith("#"))
            {
                string s2 = s1.Substring(1);
                no = ClsValue.StrToInt(s2);
            }
            return no;
        }
    }
}
