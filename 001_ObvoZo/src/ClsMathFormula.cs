/*
 * Evaluates arithmetic text with +, -, *, / and round or square brackets, one bracket group at a
 * time. Calc picks the innermost group through GetKakkoString, which fills the MaeKakko and
 * AtoKakko position lists that GetPosAtoKakko then reads, so those two calls must run in that
 * order. CalcNonKakko turns bracket-free text into tokens with GetStrList. It then folds the list
 * with GetValMD until no * or / token remains, then with GetValPM for + and -, one operator per
 * call, left to right. Results are written back as text, so a caller repeats Calc until a plain
 * number remains.
 */
using System;

namespace ObvoZo {
    public class ClsMathFormula {

        /// <summary>
        /// Indexes of every '(' and '[' found by the last GetKakkoString scan, or of every '['
        /// after GetKakkoString2, in ascending order.
        /// </summary>
        System.Collections.ArrayList MaeKakko = new System.Collections.ArrayList();
        /// <summary>
        /// Indexes of the matching kind of closing brackets from the same scan, also ascending;
        /// GetPosAtoKakko reads this list.
        /// </summary>
        System.Collections.ArrayList AtoKakko = new System.Collections.ArrayList();
        /// <summary>
        /// Token list filled by GetStrList; the same instance is returned and cleared on each call,
        /// so a caller that keeps it sees it change on the next call.
        /// </summary>
        System.Collections.ArrayList strList = new System.Collections.ArrayList();

        public ClsMathFormula() {
            Init();
        }
        /// <summary>
        /// Clears only the bracket position lists; strList is cleared by GetStrList itself.
        /// </summary>
        public void Init() {
            this.MaeKakko.Clear();
            this.AtoKakko.Clear();
        }

        /// <summary>
        /// Returns the innermost bracket group with its brackets: the last opening bracket has no
        /// opener after it, so the first closing bracket at or past it is its match. For
        /// "2*(3+(4-1))" openers are at 2 and 5 and closers at 9 and 10, so 5 pairs with 9 and
        /// "(4-1)" comes back. Text with no brackets is returned whole; unequal opener and closer
        /// counts give an empty string.
        /// </summary>
        public string GetKakkoString(string str) {
            string ret = "";
            int n = str.Length;

            this.MaeKakko.Clear();
            this.AtoKakko.Clear();

            for (int i = 0; i <n; i++) {
                if (str[i] == '(') MaeKakko.Add(i);
                if (str[i] == '[') MaeKakko.Add(i);
                if (str[i] == ')') AtoKakko.Add(i);
                if (str[i] == ']') AtoKakko.Add(i);
            }
            if (MaeKakko.Count == AtoKakko.Count) {
                int c = MaeKakko.Count;
                if (c == 0) {
                    ret = str;
                } else {
                    c--;
                    int aa = (int)this.MaeKakko[c];
                    int cc = GetPosAtoKakko(aa);
                    ret = str.Substring(aa, cc - aa + 1);
                }

            }
            return ret;
        }
        /// <summary>
        /// Same search as GetKakkoString, but only square brackets are counted, so round ones are
        /// treated as plain text.
        /// </summary>
        public string GetKakkoString2(string str) {
            string ret = "";
            int n = str.Length;

            this.MaeKakko.Clear();
            this.AtoKakko.Clear();

            for (int i = 0; i < n; i++) {
                if (str[i] == '[') MaeKakko.Add(i);
                if (str[i] == ']') AtoKakko.Add(i);
            }
            if (MaeKakko.Count == AtoKakko.Count) {
                int c = MaeKakko.Count;
                if (c == 0) {
                    ret = str;
                } else {
                    c--;
                    int aa = (int)this.MaeKakko[c];
                    int cc = GetPosAtoKakko(aa);
                    ret = str.Substring(aa, cc - aa + 1);
                }

            }
            return ret;
        }
        /// <summary>
        /// Needs AtoKakko filled and non-empty, which both GetKakko methods ensure by calling this
        /// only when closers exist; if no closer lies at or past the position, the first closer is
        /// returned.
        /// </summary>
        public int GetPosAtoKakko(int PosMaeKakko) {
            //>=
            int ret = (int)this.AtoKakko[0];
            foreach (int n in AtoKakko) {
                if (PosMaeKakko <= n) {
                    ret = n;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Counts only '(' characters; square brackets are not counted.
        /// </summary>
        public int GetCountKakko(string str) {
            int ret = 0;
            int n = str.Length;
            for (int i = 0; i < n; i++) {
                if (str[i] == '(') ret++;
            }
            return ret;
        }
        /// <summary>
        /// Only round brackets are stripped, and Replace removes every occurrence, which for an
        /// innermost group is just its outer pair; a "[...]" group keeps its brackets.
        /// </summary>
        public string RemoveKakko(string str) {
            string ret = str;
            if (ret.StartsWith("(") == true) ret = ret.Replace("(", "");
            if (ret.EndsWith(")") == true) ret = ret.Replace(")", "");
            return ret;
        }
        public int GetCountPlusMinus(string str) {
            int ret = 0;
            int n = str.Length;
            for (int i = 0; i < n; i++) {
                if (str[i] == '+') ret++;
                if (str[i] == '-') ret++;
            }
            return ret;
        }
        /// <summary>
        /// Counts only tokens that are exactly "+" or "-", so a signed number token such as "-3"
        /// from GetStrList is not counted.
        /// </summary>
        public int GetCountPlusMinus(System.Collections.ArrayList strList) {
            int ret = 0;
            foreach (string s in strList) {
                if (s.Equals("+") == true) ret++;
                if (s.Equals("-") == true) ret++;
            }
            return ret;
        }
        public int GetCountMultiDivide(string str) {
            int ret = 0;
            int n = str.Length;
            for (int i = 0; i < n; i++) {
                if (str[i] == '*') ret++;
                if (str[i] == '/') ret++;
            }
            return ret;
        }
        public int GetCountMultiDivide(System.Collections.ArrayList strList) {
            int ret = 0;
            foreach (string s in strList) {
                if (s.Equals("*") == true) ret++;
                if (s.Equals("/") == true) ret++;
            }
            return ret;
        }
        /// <summary>
        /// Digits and '.' build up a number; a space or operator ends it. Any other character,
        /// brackets included, is dropped without ending the number. For "5*-2 + 1" the tokens are
        /// "5", "*", "-2", "+", "1".
        /// </summary>
        public System.Collections.ArrayList GetStrList(string str) {//文字に対して配列
            int n = str.Length;
            string s = "";
            this.strList.Clear();
            for (int i = 0; i < n; i++) {
                if (str[i] == '0') s += '0';
                if (str[i] == '1') s += '1';
                if (str[i] == '2') s += '2';
                if (str[i] == '3') s += '3';
                if (str[i] == '4') s += '4';
                if (str[i] == '5') s += '5';
                if (str[i] == '6') s += '6';
                if (str[i] == '7') s += '7';
                if (str[i] == '8') s += '8';
                if (str[i] == '9') s += '9';
                if (str[i] == '.') s += '.';
                if (str[i] == ' ') {
                    if (s.Length > 0) strList.Add(s);
                    s = "";
                }
                if (str[i] == '+') {
                    if (s.Length > 0) strList.Add(s);
                    strList.Add("+");
                    s = "";
                }
                if (str[i] == '-') {
                    if (s.Length > 0) strList.Add(s);
                    s = "";
                    // At the start or right after an operator, '-' is the sign of the number that follows.
                    if (strList.Count == 0 || "+-*/".Contains((string)strList[strList.Count - 1])) s = "-";
                    else strList.Add("-");
                }
                if (str[i] == '*') {
                    if (s.Length > 0) strList.Add(s);
                    strList.Add("*");
                    s = "";
                }
                if(str[i] == '/') {
                    if (s.Length > 0) strList.Add(s);
                    strList.Add("/");
                    s = "";
                }
            }
            if (s.Length > 0) strList.Add(s);

            return strList;
        }
        /// <summary>
        /// Works on a copy and applies only the first * or / it finds, replacing the operator and
        /// both neighbours with one result token, then returns. For "2","+","3","*","4" it yields
        /// "2","+","12". The operator needs a number on each side that double.Parse accepts.
        /// </summary>
        public System.Collections.ArrayList GetValMD(System.Collections.ArrayList strAList) {
            int n = strAList.Count;
            System.Collections.ArrayList strList = new System.Collections.ArrayList();
            for (int i = 0; i < n; i++) {
                strList.Add(strAList[i]);
            }
            double val1 = 0.0;
            double val2 = 0.0;
            double val = 0.0;
            string s1 = "";
            string s2 = "";
            string ss = "";
            int k = 0;
            for (int i = 0; i < n; i++) {
                ss = (string)strList[i];
                if (ss.Equals("*") == true) k = 1;
                if (ss.Equals("/") == true) k = 2;
                if (k > 0) {
                    s1 = (string)strList[i - 1];
                    val1 = double.Parse(s1);
                    s2 = (string)strList[i + 1];
                    val2 = double.Parse(s2);
                    val = val1 * val2;
                    if (k == 2) val = val1 / val2;
                    ss = val.ToString();
                    // The right operand goes before the left one: removing index i-1 first would
                    // shift every later token down one, so RemoveAt(i+1) would hit the wrong
                    // token.
                    strList.RemoveAt(i);
                    strList.Insert(i, ss);
                    strList.RemoveAt(i + 1);
                    strList.RemoveAt(i - 1);
                    return strList;
                }
            }
            return strList;
        }
        /// <summary>
        /// Like GetValMD but for + and -, taking the first such operator, so repeated calls work
        /// left to right: "10","-","4","+","1" becomes "6","+","1" and then "7". An operator at
        /// index 0 uses 0 as its left operand and removes nothing before it.
        /// </summary>
        public System.Collections.ArrayList GetValPM(System.Collections.ArrayList strAList) {
            int n = strAList.Count;
            System.Collections.ArrayList strList = new System.Collections.ArrayList();
            for (int i = 0; i < n; i++) {
                strList.Add(strAList[i]);
            }

            double val1 = 0.0;
            double val2 = 0.0;
            double val = 0.0;
            string s1 = "";
            string s2 = "";
            string ss = "";
            int k = 0;
            for (int i = 0; i < n; i++) {
                ss = (string)strList[i];
                if (ss.Equals("+") == true) k = 1;
                if (ss.Equals("-") == true) k = 2;
                if (k > 0) {
                    val1 = 0.0;
                    if (i > 0) {
                        s1 = (string)strList[i - 1];
                        val1 = double.Parse(s1);
                    }
                    s2 = (string)strList[i + 1];
                    val2 = double.Parse(s2);
                    val = val1 + val2;
                    if (k == 2) val = val1 - val2;
                    ss = val.ToString();
                    strList.RemoveAt(i);
                    strList.Insert(i, ss);
                    strList.RemoveAt(i + 1);
                    if (i > 0) strList.RemoveAt(i - 1);
                    return strList;
                }
            }
            return strList;
        }
        /// <summary>
        /// Resolves one bracket group per call: "2*(3+4)" becomes "2*7", and text without brackets
        /// becomes its value. Replace swaps every copy of the group text at once.
        /// </summary>
        public string Calc(string str) {
            string s0 = str;
            string KakkoString = GetKakkoString(s0);
            string retString = RemoveKakko(KakkoString);
            retString = CalcNonKakko(retString);

            // With unbalanced brackets both strings are empty, and String.Replace throws on an
            // empty old value, so the replace is skipped and the input comes back unchanged.
            if ((KakkoString.Length + retString.Length) != 0) {
                s0 = s0.Replace(KakkoString, retString);
            }
            return s0;
        }
        /// <summary>
        /// Evaluates bracket-free text, multiplication and division first, then addition and
        /// subtraction.
        /// </summary>
        public string CalcNonKakko(string str) {
            string s0 = str;
            string s1 = str;
            string s2 = str;

            System.Collections.ArrayList strList = GetStrList(s0);
            while (GetCountMultiDivide(strList) > 0) {
                strList = GetValMD(strList);
            }
            // A list of two or fewer tokens is left as is, so "5-" comes back unchanged instead of
            // being folded.
            while ((GetCountPlusMinus(strList) > 0) && (strList.Count > 2)) {
                strList = GetValPM(strList);
            }
            s2 = "";
            foreach (string s in strList) {
                s2 += s;
            }
            s0 = str;
            // Since s1 is the whole input, this Replace yields s2 itself; the joined tokens carry
            // no spaces.
            if (s1.Equals(s2) == false) {
                s0 = s0.Replace(s1, s2);
            }

            // Each pass hands s0 to a fresh instance's Calc, which works on that instance's own
            // lists instead of this one's.
            while (GetCountKakko(s0) > 0) {
                ClsMathFormula cMbMathFormula = new ClsMathFormula();
                s0 = cMbMathFormula.Calc(s0);
            }
            return s0;
        }
    }
}
