/*
 * Reads Parasolid text data held as a list of lines and breaks it into tokens and labelled
 * records. SetString must run first: it puts the lines up to and including the one holding
 * END_OF_HEADER into HeadList and every later line into DataList. DataListDivide10 can then
 * regroup DataList around the " 1 0 " separator, and DataListDivideSpace or DataListDivideSpace2
 * turns DataList into the token list SeptList. Analize, AnalizeA and AnalizeB read SeptList and
 * use NodeTypes to label tokens, the last two joining each recognised node with its following
 * field tokens into one comma-separated string. SetString only appends to HeadList and DataList,
 * while the divide methods replace DataList or SeptList.
 */
using System;
using System.Collections;

using ObvoZo.ClsStr;

namespace ObvoZo.ClsParasolid
    {
    public class Parasolid
    {
        //Parasolidの読取関係
        //テキストデータを読み込んでデータを取得する
        //文字列を読み込んでヘッダーとデータに分ける
        public void SetString(ArrayList strList)
        {
            // flg stays -1 while header lines are read and becomes 1 once the END_OF_HEADER line
            // is seen; that marker line itself goes to HeadList because the add happens before the
            // check.
            int flg = -1;
            foreach (string str in strList)
            {
                if (flg == -1)
                {
                    HeadList.Add(str);
                }
                else
                {
                    DataList.Add(str);
                }
                //ヘッダーの終端のチェック
                if (flg == -1)
                {
                    // Any result other than -1 from ClsString.ChkInStr switches to data mode;
                    // after that the check is skipped, so a later line holding the marker is
                    // stored as data.
                    int ii = ClsString.ChkInStr(str, strEndOfHeader);
                    if (ii != -1)
                    {
                        flg = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Flattens every data line into one token list, stores it as SeptList and returns that
        /// same ArrayList object.
        /// </summary>
        public ArrayList DataListDivideSpace()
        {
            ArrayList ar = new ArrayList();
            foreach (string x in DataList)
            {
                // Splitting on a single space keeps empty strings where spaces repeat or lead a
                // line, so "a  b" gives "a", "" and "b", and SeptList may hold empty entries.
                string[] s = x.Split(new Char[] { ' ' });
                int cnt = s.Length;

                for (int i = 0; i < cnt; i++)
                {
                    ar.Add(s[i]);
                }
            }
            SeptList = ar;
            return ar;
        }
        /// <summary>
        /// Like DataListDivideSpace, but first rejoins lines wrapped at 80 columns, drops empty
        /// pieces and splits S, V, + and - prefixes off tokens into separate entries.
        /// </summary>
        public ArrayList DataListDivideSpace2()
        {
            ArrayList ar = new ArrayList();
            String x = "";
            int kk;
            foreach (string x2 in DataList)
            {
                // Lines are joined with no separator, so a token cut at column 80 is rejoined
                // whole before splitting.
                x = x + x2;
                kk = 0;
                // A line ends the pending text when it is shorter than 80 characters or its 80th
                // character (index 79) is a space; otherwise the next line continues it. Text
                // still pending after the last line is not tokenised.
                if (x2.Length < 80)
                {
                    kk = 1;
                }
                else if (x2[79] == ' ')
                {
                    kk = 1;
                }
                if (kk == 1)
                {
                    string[] s = x.Split(new Char[] { ' ' });
                    int cnt = s.Length;
                    for (int i = 0; i < cnt; i++)
                    {
                        // Empty pieces left by repeated spaces are skipped here.
                        if (s[i].Length > 0)
                        {
                            if (s[i].StartsWith("S"))
                            {
                                // Replace removes every S in the token, so "S12" yields the
                                // entries "S" and "12".
                                string y1 = s[i].Replace("S", "");
                                ar.Add("S");
                                ar.Add(y1);
                            }
                            else if (s[i].StartsWith("V"))
                            {
                                string y1 = s[i].Replace("V", "");
                                ar.Add("V");
                                ar.Add(y1);
                            }
                            else if (s[i].StartsWith("+"))
                            {
                                // Substring(1) drops only the sign character, so "-0.5" yields "-"
                                // and "0.5".
                                string y1 = s[i].Substring(1);
                                ar.Add("+");
                                ar.Add(y1);
                            }
                            else if (s[i].StartsWith("-"))
                            {
                                string y1 = s[i].Substring(1);
                                ar.Add("-");
                                ar.Add(y1);
                            }
                            else
                            {
                                ar.Add(s[i]);
                            }
                        }
                    }
                    // Clearing the pending text starts the next logical record.
                    x = "";
                }
            }

            SeptList = ar;
            return ar;
        }
        /// <summary>
        /// Rebuilds DataList so each entry is the text between " 1 0 " separators; it returns
        /// nothing and leaves SeptList untouched.
        /// </summary>
        public void DataListDivide10()
        {
            ArrayList ar = new ArrayList();
            String x = "";
            int kk;
            foreach (string x2 in DataList)
            {
                x = x + x2;
                // The search runs on the joined text, so a separator split across a line break is
                // still found once both lines are joined.
                kk = ClsString.ChkInStr(x, strTerm);
                if (kk >= 0)
                {
                    // Example: joined text "A 1 0 B 1 0 C" splits into "A", "B" and "C"; "A" and
                    // "B" are stored, "C" is carried into the next line's text, and the separators
                    // are discarded.
                    string[] sp = x.Split(strSeparators, StringSplitOptions.None);
                    int cnt1 = sp.Length;
                    // Split always returns at least one element, so this branch is always taken.
                    if (cnt1 > 0)
                    {
                        for (int i = 0; i < cnt1 - 1; i++)
                        {
                            ar.Add(sp[i]);
                        }
                        x = sp[cnt1 - 1];
                    }
                }
            }
            // The final carry is always added, even when it is an empty string, as with an empty
            // DataList or text ending in a separator.
            ar.Add(x);
            DataList = ar;
        }
        /// <summary>
        /// Maps each SeptList token one-to-one to its NodeTypes.GetCodeA code; Init is called
        /// before any lookup, and SeptList must be filled by a divide method first or the result is
        /// empty.
        /// </summary>
        public ArrayList Analize()
        {
            NodeTypes NT = new NodeTypes();
            NT.Init();
            ArrayList ar = new ArrayList();
            foreach (string str in SeptList)
            {
                string strcode = NT.GetCodeA(str);
                ar.Add(strcode);
            }
            return ar;
        }
        public ArrayList AnalizeA()
        {
            NodeTypes NT = new NodeTypes();
            NT.Init();
            ArrayList ar = new ArrayList();
            int cnt = SeptList.Count;
            for (int j = 0; j < cnt; j++)
            {
                string str = (string)SeptList[j];

                string strcode = NT.GetCode(str);
                // A recognised node name appends the name and a fixed number of following tokens,
                // advancing j past them so they are not looked up themselves; e.g. LOOP found at
                // j=10 takes tokens 11 to 15, gives "token,LOOP,t11,...,t15", and the next
                // iteration starts at 16.
                if (strcode == "ASSEMBLY")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 30; i++)
                    {
                        // ++j is not checked against cnt, so a record cut short at the end of
                        // SeptList throws ArgumentOutOfRangeException.
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "INSTANCE")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 8; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "BODY")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 24; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "REGION")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 9; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "SHELL")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 9; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "FACE")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 14; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "LOOP")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 5; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "FIN")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 11; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "EDGE")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 10; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "VERTEX")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 8; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "LIST")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 12; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "ATTRIBUTE")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 8; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "POINTER_LIS_BLOCK")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 3; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "ATT_DEF_ID")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 1; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "FIELD_NAMES")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 1; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "ATTRIB_DEF")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 7; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "POINT")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 9; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "LINE")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 13; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "CIRCLE")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 17; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode == "ELIPSE")
                {
                    str = str + "," + strcode;
                    for (int i = 0; i < 17; i++)
                    {
                        str = str + "," + (string)SeptList[++j];
                    }
                }
                else if (strcode.Length > 0)
                {
                    // Other non-empty codes label only the token itself; an empty code leaves the
                    // token unchanged.
                    str = str + "," + strcode;
                }
                ar.Add(str);
            }
            return ar;
        }
        /// <summary>
        /// Table-driven form of AnalizeA: the number of field tokens taken per node comes from
        /// ClsNode.Version12 returned by NodeTypes.GetNode instead of a hard-coded branch.
        /// </summary>
        public ArrayList AnalizeB()
        {
            NodeTypes NT = new NodeTypes();
            NT.Init();
            ArrayList ar = new ArrayList();
            int cnt = SeptList.Count;
            for (int j = 0; j < cnt; j++)
            {
                string str = (string)SeptList[j];

                ClsNode x1 = NT.GetNode(str);

                // Tokens whose node has an empty NodeName pass through unchanged.
                if (x1.NodeName.Length > 0)
                {
                    str = str + "," + x1.NodeName;
                    int cnt1 = 0;
                    // Consumes Version12 following tokens with the same unchecked ++j as AnalizeA;
                    // e.g. with Version12 = 3 at j=4, tokens 5 to 7 are appended and scanning
                    // resumes at 8.
                    for (int i = 0; i < x1.Version12; i++)
                    {
                        string str1 = (string)SeptList[++j];
                        str = str + "," + str1;
                        if (i == 0)
                        {
                            cnt1 = ClsValue.StrToInt(str1);       //回数
                        }
                    }
                    // REAL_VALUES records take two more tokens after their Version12 fields, so
                    // such a record spans Version12 + 2 tokens after the name token.
                    if (x1.NodeName.Equals("REAL_VALUES"))
                    {
                        cnt1 = cnt1 - 1;
                        cnt1 = 2;   //データは２個で固定されている
                        for (int i = 0; i < cnt1; i++)
                        {
                            string str1 = (string)SeptList[++j];
                            str = str + "," + str1;
                        }
                    }
                }
                // Each position not consumed as a field yields exactly one output entry, so the
                // result is shorter than SeptList whenever nodes are recognised.
                ar.Add(str);
            }
            return ar;
        }
        //ヘッダー部
        ArrayList HeadList = new ArrayList();
        //読込まれたデータ
        ArrayList DataList = new ArrayList();
        //SEPTされたデータ
        ArrayList SeptList = new ArrayList();

        //strEndOfHeaderより以降がデータとして使う
        private string strEndOfHeader = "END_OF_HEADER";

        //データを読み込むときに10の数字が含まれる
        //その前までを一つとしてSEPT をする
        private string strTerm = " 1 0 ";
        //" 1 0 " でセパレーター
        private string[] strSeparators = new string[] { " 1 0 " };
    }
    }
