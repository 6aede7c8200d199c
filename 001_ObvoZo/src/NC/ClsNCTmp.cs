/*
 * Rewrites NC path commands kept as text, made of a command name followed by parenthesised x,y,z
 * groups, by changing the z value inside those groups. GetKakkoStr locates a group, GetPos parses
 * it into a ClsXYZ, and ChangePos sets z and formats the point back. ChangPosZ chooses, by command
 * prefix, which groups get the start height and which get the cut height. Divide separately splits
 * a command line at every comma.
 */
using System;
using System.Collections;

using ObvoZo.Cls2D;

namespace ObvoZo.NC
    {
    /// <summary>
    /// 一時保存用のクラス。ベクトルデータ⇒NCデータへの途中経過を保存しておく
    /// </summary>
    public class ClsNcTmp
    {
        public ClsNcTmp()
        {
        }
        //////////////////////////////////////////////////
        //コマンド
        //   ,でコマンドを分割しリストへ保存
        //
        public System.Collections.ArrayList Divide(string str)
        {
            // Splits at every comma, including commas inside parentheses, so "G01(1,2,3)" gives
            // "G01(1", "2" and "3)"; an empty string gives one empty item.
            ArrayList arr1 = new ArrayList();
            string str2 = str;

            string[] s = str2.Split(new Char[] { ',' });
            int cnt = s.Length;

            for (int i = 0; i < cnt; i++)
            {
                arr1.Add(s[i]);
            }
            return arr1;
        }

        public string GetKakkoStr(int no, string str)
        {
            // Returns the no-th group with its parentheses by pairing the no-th '(' with the no-th
            // ')' in order of appearance, so groups are expected to be unnested. For
            // "G02(1,2,0)(3,4,0)", no = 1 gives "(3,4,0)". str may hold at most ten of each
            // bracket, and an empty str is returned unchanged.
            int[] pos1 = new int[10];
            int ip = 0;
            int[] pos2 = new int[10];
            int ip2 = 0;

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '(')
                {
                    pos1[ip] = i;
                    ip = ip + 1;
                }
                if (str[i] == ')')
                {
                    pos2[ip2] = i;
                    ip2 = ip2 + 1;
                }
            }
            string strx = str;
            if (str.Length > 0)
            {
                strx = str.Substring(pos1[no], pos2[no] - pos1[no] + 1);
            }
            return strx;
        }
        //////////////////////////////////////////////////
        //(区間)より区間を返す
        //
        public ClsXYZ GetPos(string str)
        {
            // Removes the parentheses and parses the first three comma-separated items as x, y and
            // z; fewer than three items throw.
            str = str.Replace("(", "");
            str = str.Replace(")", "");

            string[] s = str.Split(new Char[] { ',' });
            ClsXYZ pp = new ClsXYZ();
            pp.x = ClsValue.StrToDouble(s[0]);
            pp.y = ClsValue.StrToDouble(s[1]);
            pp.z = ClsValue.StrToDouble(s[2]);

            return pp;
        }
        //区間⇒"(x,y,z)"
        public string GetKakkoStr(ClsXYZ pp)
        {
            // Wraps the point's toString text in parentheses to form a group.
            string str = "(" + pp.toString() + ")";
            return str;
        }
        //"(x,y,z)"のzだけを変更する
        public string ChangePos(string str, double zz)
        {
            // Parses the group, replaces only z, and returns pp.toString() without adding
            // parentheses, unlike GetKakkoStr(ClsXYZ).
            ClsXYZ pp = new ClsXYZ();
            pp = this.GetPos(str);
            pp.z = zz;
            string strx = pp.toString();
            return strx;
        }
        //区間の始点終点のzの高さを変更する
        public string ChangPosZ(string strD, double StartZ, double CutZ)
        {
            // The command is upper-cased, then handled by prefix. ORG, ST10 to ST70, ED10 to ED70
            // and ED11 to ED71 get StartZ in their first group. ST11 to ST71 and G01 get CutZ in
            // their first group, and G02 and G03 get CutZ in both groups. Any other prefix returns
            // an empty string, because strx starts empty.
            string strx = "";
            string str2 = strD.ToUpper();
            if (str2.StartsWith("ORG"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                // Replace changes every occurrence of the group text in the line, not just the
                // first.
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("ST10") || str2.StartsWith("ST20") || str2.StartsWith("ST30") ||
                     str2.StartsWith("ST40") || str2.StartsWith("ST50") || str2.StartsWith("ST60") ||
                     str2.StartsWith("ST70"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("ST11") || str2.StartsWith("ST21") || str2.StartsWith("ST31") ||
                     str2.StartsWith("ST41") || str2.StartsWith("ST51") || str2.StartsWith("ST61") ||
                     str2.StartsWith("ST71"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, CutZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("ED10") || str2.StartsWith("ED20") || str2.StartsWith("ED30") ||
                     str2.StartsWith("ED40") || str2.StartsWith("ED50") || str2.StartsWith("ED60") ||
                     str2.StartsWith("ED70"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("ED11") || str2.StartsWith("ED21") || str2.StartsWith("ED31") ||
                     str2.StartsWith("ED41") || str2.StartsWith("ED51") || str2.StartsWith("ED61") ||
                     str2.StartsWith("ED71"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("G01"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, CutZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("G02"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, CutZ);
                strx = str2.Replace(s1, s2);
                // The second group is looked up in strx after the first replacement, so its
                // position reflects the edited text. Example: "G02(0,0,5)(10,0,5)" with CutZ -1
                // has z set to -1 in both groups.
                s1 = this.GetKakkoStr(1, strx);
                s2 = this.ChangePos(s1, CutZ);
                strx = strx.Replace(s1, s2);
            }
            else if (str2.StartsWith("G03"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, CutZ);
                strx = str2.Replace(s1, s2);
                s1 = this.GetKakkoStr(1, strx);
                s2 = this.ChangePos(s1, CutZ);
                strx = strx.Replace(s1, s2);
            }
            return strx;
        }
        //区間の始点終点のzの高さを変更する
        public string ChangPosZ(string strD, double StartZ)
        {
            // Only ORG, ST10 to ST70, ED10 to ED70 and ED11 to ED71 lines get StartZ in their
            // first group. Every other line, including ST11 to ST71, G01, G02 and G03, comes back
            // unchanged apart from upper-casing, because strx starts as the upper-cased input.
            string str2 = strD.ToUpper();
            string strx = str2;
            if (str2.StartsWith("ORG"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("ST10") || str2.StartsWith("ST20") || str2.StartsWith("ST30") ||
                     str2.StartsWith("ST40") || str2.StartsWith("ST50") || str2.StartsWith("ST60") ||
                     str2.StartsWith("ST70"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("ST11") || str2.StartsWith("ST21") || str2.StartsWith("ST31") ||
                     str2.StartsWith("ST41") || str2.StartsWith("ST51") || str2.StartsWith("ST61") ||
                     str2.StartsWith("ST71"))
            {
            }
            else if (str2.StartsWith("ED10") || str2.StartsWith("ED20") || str2.StartsWith("ED30") ||
                     str2.StartsWith("ED40") || str2.StartsWith("ED50") || str2.StartsWith("ED60") ||
                     str2.StartsWith("ED70"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("ED11") || str2.StartsWith("ED21") || str2.StartsWith("ED31") ||
                     str2.StartsWith("ED41") || str2.StartsWith("ED51") || str2.StartsWith("ED61") ||
                     str2.StartsWith("ED71"))
            {
                string s1;
                s1 = this.GetKakkoStr(0, str2);
                string s2;
                s2 = this.ChangePos(s1, StartZ);
                strx = str2.Replace(s1, s2);
            }
            else if (str2.StartsWith("G01"))
            {
            }
            else if (str2.StartsWith("G02"))
            {
            }
            else if (str2.StartsWith("G03"))
            {
            }
            return strx;
        }
    }
    }
