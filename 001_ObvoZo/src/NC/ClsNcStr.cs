/*
 * Holds the lines of one NC program and produces NC words, meaning an address letter followed by a
 * formatted number. Subprograms are located by their call lines, reduced to an "O" program name
 * and repeat count, and then cut out of strList into a new ClsNcStr. When the block is not in the
 * current text, it is loaded from a .NC file next to strPath. The formatting methods round a value
 * to a digit setting (keta), skip the word when the rounded value has not changed, can output the
 * difference from the previous value, and can add a leading "+" and trim trailing zeros.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace ObvoZo.NC
{
    public class ClsNcStr
    {
        /// <summary>
        /// Folder prefix for subprogram files. Init does not clear it, and it is joined to the file
        /// name with no separator, so it must end with one.
        /// </summary>
        public string strPath = "";
        public string Flnm = "";
        public int Pos;
        public int Cnt;
        public int Lop;
        /// <summary>
        /// Starts at -1 and is reset to -1 by Init.
        /// </summary>
        public int Parent = -1;
        public ArrayList strList = new ArrayList();
        /// <summary>
        /// Used only for its GetChkTen check, which decides whether the NcDataToStr overloads trim
        /// trailing zeros.
        /// </summary>
        ClsNcKeta NcKeta = new ClsNcKeta();

        // コンストラクタ
        public ClsNcStr()
        {
            Init();
        }

        // 初期化
        public void Init()
        {
            Flnm = "";
            Pos = 0;
            Cnt = 0;
            Lop = 0;
            Parent = -1;
            strList.Clear();
        }

        // サブプログラム読み出し     O      xMyyyy;   x,Mは任意 　y ：数値
        public ArrayList GetNcSubProgramLoad(string strSub)
        {
            // Turns each call line that starts with strSub into a program name, then removes
            // duplicates while keeping the order in which names first appear.
            ArrayList SubList = new ArrayList();

            foreach (string str in strList)
            {
                if (str.StartsWith(strSub))
                {
                    string sSub = GetSubProgram(strSub, str);
                    SubList.Add(sSub);
                }
            }

            ArrayList SubNo = ChkSubProgram(SubList);
            return SubNo;
        }

        private ArrayList ChkSubProgram(ArrayList SubList)
        {
            ArrayList SubNo = new ArrayList();

            // A simple nested scan: each name is compared with every name already kept, which
            // costs quadratic time for long lists.
            foreach (string str in SubList)
            {
                int no = 0;
                foreach (string sn in SubNo)
                {
                    if (sn.Equals(str))
                    {
                        no = 1;
                    }
                }
                if (no == 0)
                {
                    SubNo.Add(str);
                }
            }

            return SubNo;
        }

        public string GetSubProgram(string strM, string str)
        {
            //  O(##9989MLx) ⇒ Oxxxx 　 O(##9089MLx) ⇒ Oxxxx
            string sSub = str.Replace("(", "");
            sSub = sSub.Replace(")", "");
            
            string strID = strM + "P";
            sSub = sSub.Replace(strID, "O");
            sSub = sSub.Replace(strM, "");

            // The cut happens only when 'L' is found after the first character; without an 'L' the
            // whole string is kept.
            int px = GetPosL(sSub);
            if (px > 0)
            {
                sSub = sSub.Substring(0, px);
            }
            return sSub;
        }

        private int GetPosL(string str)
        {
            int pL = -1;
            int len = str.Length;
            // Scans from the end down to index 1 and returns the last 'L'. A match at index 0 is
            // not reported, so the result is -1.
            for (int i = len - 1; i > 0; i--)
            {
                if (str[i] == 'L')
                {
                    pL = i;
                    break;
                }
            }
            return pL;
        }

        public int GetSubLNo(string str)
        {
            //  O(##9089MLx) ⇒ Oxxxx 　 O(##9989MLx) ⇒ Oxxxx
            int pL = GetPosL(str);
            // The repeat count defaults to 1 when there is no 'L'. Example: "O1234L[3]" gives
            // "[3]", then "3", then 3. Any other text after the 'L' makes int.Parse throw.
            int lNo = 1;
            if (pL != -1)
            {
                string wkLNo = str.Substring(pL + 1);

                wkLNo = wkLNo.Replace("[", "");
                wkLNo = wkLNo.Replace("]", "");
                lNo = int.Parse(wkLNo);
            }
            return lNo;
        }

        public ClsNcStr GetNcSubProgram(string strSub)
        {
            ArrayList ncList = new ArrayList();

            ClsNcStr NcSub = new ClsNcStr();
            int mode = 0;

            // Splits strList in two. The line starting with strSub, and every line up to and
            // including the next line starting with "M99", go to NcSub. Everything else is kept. A
            // later line that starts with strSub again adds another block, and with no "M99" the
            // capture runs to the end.
            foreach (string str in strList)
            {
                if (str.StartsWith(strSub))
                {
                    // The mode is set before the line is added and cleared after it, so both the
                    // start line and the M99 line belong to the subprogram.
                    mode = 1;
                    NcSub.Flnm = strSub;
                }

                if (mode == 1)
                {
                    NcSub.strList.Add(str);
                }
                else
                {
                    ncList.Add(str);
                }

                if (str.StartsWith("M99"))
                {
                    mode = 0;
                }
            }
            // This instance loses the extracted lines, so calling it again for the same strSub
            // finds nothing here and looks for the file instead.
            strList = ncList;

            if (NcSub.strList.Count == 0)
            {
                // The path is copied so that the new instance can build the file name from the
                // same folder.
                NcSub.strPath = strPath;
                NcSub = NcSub.GetNcSubFile(strSub);
            }

            return NcSub;
        }

        public ClsNcStr GetNcSubFile(string strSub)
        {
            ClsNcStr NcSub = new ClsNcStr();
            string fn = strPath + strSub;
            // The check is case-sensitive, so a name ending in ".nc" gets ".NC" added.
            if (!fn.EndsWith(".NC"))
                fn = fn + ".NC";
            
            // When the file is missing, the result has an empty Flnm and no lines.
            if (File.Exists(fn))
            {
                ArrayList wkDat = ClsSystem.GetStringData(0, fn);

                NcSub.Flnm = strSub;
                foreach (string wk in wkDat)
                {
                    NcSub.strList.Add(wk);
                }
            }

            return NcSub;
        }
  
        /// <summary>
        /// Rounds xx to the precision selected by keta by formatting and parsing it back. Example:
        /// keta 3 turns 1.23456 into 1.235. Settings 7 to 9 keep 1 to 3 decimals here, and NcStr
        /// later scales them to whole numbers.
        /// </summary>
        public double NcStrVal(int NcKeta, double xx)
        {
            string w = "";
            switch (NcKeta)
            {
                case 0:
                    w = xx.ToString("#0.");
                    break;
                case 1:
                    w = xx.ToString("#0.0");
                    break;
                case 2:
                    w = xx.ToString("#0.00");
                    break;
                case 3:
                    w = xx.ToString("#0.000");
                    break;
                case 4:
                    w = xx.ToString("#0.0000");
                    break;
                case 5:
                    w = xx.ToString("#0.00000");
                    break;
                case 6:
                    w = xx.ToString("#0.000000");
                    break;
                case 7:
                    w = xx.ToString("#0.0");    //*10
                    break;
                case 8:
                    w = xx.ToString("#0.00");   //*100
                    break;
                case 9:
                    w = xx.ToString("#0.000");    //*1000
                    break;
                default:
                    w = xx.ToString("#0.000");
                    break;
            }
            xx = ClsValue.StrToDouble(w);
            return xx;
        }

        public string NcStr(int NcKeta, double xx)
        {
            string w = "";
            switch (NcKeta)
            {
                case 0:
                    w = xx.ToString("#0.");
                    break;
                case 1:
                    w = xx.ToString("#0.0");
                    break;
                case 2:
                    w = xx.ToString("#0.00");
                    break;
                case 3:
                    w = xx.ToString("#0.000");
                    break;
                case 4:
                    w = xx.ToString("#0.0000");
                    break;
                case 5:
                    w = xx.ToString("#0.00000");
                    break;
                case 6:
                    w = xx.ToString("#0.000000");
                    break;

                // Settings 7 to 9 print an integer count of tenths, hundredths or thousandths.
                // Example: keta 8 with 1.23 gives "123".
                case 7:
                    xx = xx * 10;
                    w = xx.ToString("#0");
                    break;
                case 8:
                    xx = xx * 100;
                    w = xx.ToString("#0");
                    break;
                case 9:
                    xx = xx * 1000;
                    w = xx.ToString("#0");
                    break;
                default:
                    w = xx.ToString("#0.000");
                    break;
            }
            return w;
        }
        public string NcDataToStr(int Dmg, int keta, string ncStr, int ai,
                                double pV, double nV)
        {
            string wstr = "";

            // Both values are rounded first, so changes smaller than the output precision count as
            // no change. Example: keta 3 with 1.0002 and 1.0004 gives an empty string.
            pV = NcStrVal(keta, pV);
            nV = NcStrVal(keta, nV);

            if (Math.Abs(pV - nV) == 0)
            {
                return wstr;
            }

            // With ai equal to 1, the word holds the difference from the previous value. Example:
            // pV 1.5 and nV 2.25 give 0.75, and with keta 3 and address "X" that is "X0.750".
            if (ai == 1)
            {
                nV = nV - pV;
            }

            // With DmgOn, zero and positive values get an explicit "+", for example "X+0.750".
            // Negative values already carry their "-".
            if (Dmg == ClsNcMake.DmgOn)
            {
                if (nV >= 0)
                {
                    wstr = wstr + ncStr + "+" + NcStr(keta, nV);
                }
                else
                {
                    wstr = wstr + ncStr + NcStr(keta, nV);
                }
            }
            else
            {
                wstr = wstr + ncStr + NcStr(keta, nV);
            }
            // When trimming is enabled, "X+0.750" becomes "X+0.75".
            if (NcKeta.GetChkTen(keta))
            {
                wstr = TrimRight0(wstr);
            }

            return wstr;
        }

        /// <summary>
        /// Unlike NcDataToStr, the value is neither rounded nor compared with a previous one, so a
        /// word is always produced. The ai argument is not used here.
        /// </summary>
        public string NcDataOrgToStr(int Dmg, int keta, string ncStr, int ai, double nV)
        {
            string wstr = "";
            if (Dmg == ClsNcMake.DmgOn)
            {
                if (nV >= 0)
                {
                    wstr = wstr + ncStr + "+" + NcStr(keta, nV);
                }
                else
                {
                    wstr = wstr + ncStr + NcStr(keta, nV);
                }
            }
            else
            {
                wstr = wstr + ncStr + NcStr(keta, nV);
            }
            if (NcKeta.GetChkTen(keta))
            {
                wstr = TrimRight0(wstr);
            }

            return wstr;
        }

        /// <summary>
        /// Gives the same result as the overload with an address, but returns only the signed
        /// number.
        /// </summary>
        public string NcDataToStr(int Dmg, int keta, int ai,
                                double pV, double nV)
        {
            string wstr = "";

            pV = NcStrVal(keta, pV);
            nV = NcStrVal(keta, nV);

            if (Math.Abs(pV - nV) == 0)
            {
                return wstr;
            }

            if (ai == 1)
            {
                nV = nV - pV;
            }

            if (Dmg == ClsNcMake.DmgOn)
            {
                if (nV >= 0)
                {
                    wstr = wstr + "+" + NcStr(keta, nV);
                }
                else
                {
                    wstr = wstr + NcStr(keta, nV);
                }
            }
            else
            {
                wstr = wstr + NcStr(keta, nV);
            }
            if (NcKeta.GetChkTen(keta))
            {
                wstr = TrimRight0(wstr);
            }

            return wstr;
        }

        /// <summary>
        /// Always produces a word, because there is no previous value to compare with.
        /// </summary>
        public string NcDataToStr(int Dmg, int keta, string ncStr, double nV)
        {
            string wstr = "";

            nV = NcStrVal(keta, nV);

            if (Dmg == ClsNcMake.DmgOn)
            {
                if (nV >= 0)
                {
                    wstr = wstr + ncStr + "+" + NcStr(keta, nV);
                }
                else
                {
                    wstr = wstr + ncStr + NcStr(keta, nV);
                }
            }
            else
            {
                wstr = wstr + ncStr + NcStr(keta, nV);
            }

            if (NcKeta.GetChkTen(keta))
            {
                wstr = TrimRight0(wstr);
            }

            return wstr;
        }

        public string ncDataToStrX(int NcKeta, string NcStr, int ai, double pV, double nV, int sw, int swValDel)
        {
            string wstr = "";
            double Ksa = 0;

            // Ksa is half a unit of the last printed digit. When the change is smaller than that
            // and swValDel is 0, no word is written. Setting 7 has no entry of its own and uses
            // the default 0.0005.
            switch (NcKeta)
            {
                case 0: Ksa = 0.5; break;
                case 1: Ksa = 0.05; break;
                case 2: Ksa = 0.005; break;
                case 3: Ksa = 0.0005; break;
                case 4: Ksa = 0.00005; break;
                case 5: Ksa = 0.000005; break;
                case 6: Ksa = 0.0000005; break;
                case 8: Ksa = 0.005; break;
                default: Ksa = 0.0005; break;
            }

            // Passing swValDel other than 0 forces the word out even when nothing has changed.
            // ClsNcAnaEnv uses this to always emit Z.
            if (Math.Abs(pV - nV) < Ksa && swValDel == 0)
            {
                return wstr;
            }

            if (ai == 1)
            {
                nV = nV - pV;
            }
            string ws = "";
            switch (NcKeta)
            {
                case 0:
                    ws = nV.ToString("#0.");
                    break;
                case 1:
                    ws = nV.ToString("#0.0");
                    break;
                case 2:
                    ws = nV.ToString("#0.00");
                    break;
                case 3:
                    ws = nV.ToString("#0.000");
                    break;
                case 4:
                    ws = nV.ToString("#0.0000");
                    break;
                case 5:
                    ws = nV.ToString("#0.00000");
                    break;
                case 6:
                    ws = nV.ToString("#0.000000");
                    break;
                case 7:
                    nV = nV * 10;
                    ws = nV.ToString("#0");
                    // Trimming is switched off for the integer formats, because removing zeros
                    // would change the number. Example: "Z100" would become "Z1".
                    sw = 0;
                    break;
                case 8:
                    nV = nV * 100;
                    ws = nV.ToString("#0");
                    sw = 0;
                    break;
                case 9:
                case -3:
                    nV = nV * 1000;
                    ws = nV.ToString("#0");
                    sw = 0;
                    break;
            }
            // For a keta outside 0 to 9 and -3, ws stays empty and only the address letter is
            // returned.
            wstr = wstr + NcStr + ws;
            if (sw > 0)
            {
                wstr = TrimRight0(wstr);
            }

            return wstr;
        }

        public string ncDataToStrXDmg(int NcKeta, string NcStr, int ai, double pV, double nV, int sw, int swValDel)
        {
            string wstr = "";
            double Ksa = 0;

            switch (NcKeta)
            {
                case 0: Ksa = 0.5; break;
                case 1: Ksa = 0.05; break;
                case 2: Ksa = 0.005; break;
                case 3: Ksa = 0.0005; break;
                case 4: Ksa = 0.00005; break;
                case 5: Ksa = 0.000005; break;
                case 6: Ksa = 0.0000005; break;
                case 8: Ksa = 0.005; break;
                default: Ksa = 0.0005; break;
            }

            if (Math.Abs(pV - nV) < Ksa && swValDel == 0)
            {
                return wstr;
            }

            if (ai == 1)
            {
                nV = nV - pV;
            }
            string ws = "";
            switch (NcKeta)
            {
                case 0:
                    ws = nV.ToString("#0.");
                    break;
                case 1:
                    ws = nV.ToString("#0.0");
                    break;
                case 2:
                    ws = nV.ToString("#0.00");
                    break;
                case 3:
                    ws = nV.ToString("#0.000");
                    break;
                case 4:
                    ws = nV.ToString("#0.0000");
                    break;
                case 5:
                    ws = nV.ToString("#0.00000");
                    break;
                case 6:
                    ws = nV.ToString("#0.000000");
                    break;
                case 7:
                    nV = nV * 10;
                    ws = nV.ToString("#0");
                    sw = 0;
                    break;
                case 8:
                    nV = nV * 100;
                    ws = nV.ToString("#0");
                    sw = 0;
                    break;
                case 9:
                case -3:
                    nV = nV * 1000;
                    ws = nV.ToString("#0");
                    sw = 0;
                    break;
            }

            // The sign test uses the value after scaling. Zero is written as "+0..." and negative
            // values rely on the "-" already in ws.
            if (nV < 0)
            {
                wstr = wstr + NcStr + ws;
            }
            else
            {
                wstr = wstr + NcStr + "+" + ws;
            }
            if (sw > 0)
            {
                wstr = TrimRight0(wstr);
            }

            return wstr;
        }

        public string TrimRight0(string NcStr)
        {
            // Removes at most six trailing '0' characters and stops removing once the last
            // character is not '0'. Example: "Z12.000" becomes "Z12." and "X+0.750" becomes
            // "X+0.75". The decimal point is kept.
            string wStr = NcStr;

            for (int i = 0; i < 6; i++)
            {
                string ws = wStr;
                int len = ws.Length;
                if (len == 0)
                {
                    break;
                }
                if (ws[len - 1] == '0')
                {
                    wStr = ws.Substring(0, len - 1);
                }
            }
            return wStr;
        }
    }
}
