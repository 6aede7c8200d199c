/*
 * A string list built on ArrayList for text lines such as NC program lines and comma-separated
 * records. Most methods return a new ClsStrList and leave this one untouched; Init, the Set
 * methods and AddList change this list. Sort reorders comma-separated rows by chosen columns in
 * three steps. MakeSortData moves the key columns to the front, ArrayList.Sort orders the rows,
 * and RecoverSortData puts the columns back in their original places. Every element must be a
 * string, since each foreach casts to string.
 */
using System;
using System.Collections;

namespace ObvoZo.ClsStr
{
    /// <summary>
    /// 文字リスト
    /// </summary>
    public class ClsStrList : ArrayList
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            this.Clear();
            return;
        }
        /// <summary>
        /// 一致チェック
        /// </summary>
        /// <param name="str">チェックデータ</param>
        /// <returns></returns>
        public bool ChkSame(string str)
        {
            bool ret = false;
            // Equals is an exact, case-sensitive comparison. A null element in the list throws
            // here.
            foreach ( string obj in this)
            {
                if (obj.Equals(str))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 置き換え
        /// </summary>
        /// <param name="OldStr"></param>
        /// <param name="NewStr"></param>
        /// <returns></returns>
        public ClsStrList Replace(string OldStr, string NewStr)
        {
            ClsStrList strList = new ClsStrList();
            foreach (string str in this)
            {
                // Replace runs on every line and keeps the line count; Remove below also drops
                // lines that become empty.
                string aa = str.Replace(OldStr, NewStr);
                strList.Add(aa);
            }
            return strList;
        }
        /// <summary>
        /// 削除2
        /// </summary>
        /// <param name="strRmv"></param>
        /// <returns></returns>
        public ClsStrList Remove(string strRmv)
        {
            ClsStrList strList = new ClsStrList();
            foreach (string str in this)
            {
                // Example: removing "N" from "N10" gives "10", and removing it from "N" gives "",
                // which is dropped.
                string aa = str.Replace(strRmv, "");
                if (aa.Length > 0)
                {
                    strList.Add(aa);
                }
            }
            return strList;
        }
        /// <summary>
        /// 単純セット
        /// </summary>
        /// <param name="dList"></param>
        public void Set(ClsStrList dList)
        {
            this.Clear();
            foreach (string str in dList)
            {
                this.Add(str);
            }
        }
        public void Set(ArrayList dList)
        {
            this.Clear();
            foreach (string str in dList)
            {
                this.Add(str);
            }
        }

        /// <summary>
        /// 単純セット、但し１行目はヘッダーなので無視する
        /// </summary>
        /// <param name="dList"></param>
        public void Set2(ArrayList dList)
        {
            this.Clear();
            int ct = 0;
            // ct counts the elements seen, so only the first element is skipped. An empty or
            // one-element source leaves this list empty.
            foreach (string str in dList)
            {
                if (ct != 0)
                {
                    this.Add(str);
                }
                ct++;
            }
        }
        public void AddList(ClsStrList dList)
        {
            foreach (string str in dList)
            {
                this.Add(str);
            }
        }
        /// <summary>
        /// ORGだけ削除する
        /// </summary>
        /// <returns>削除データリスト</returns>
        public ClsStrList DelOno()
        {
            ClsStrList strList = new ClsStrList();
            foreach (string str in this)
            {
                // Drops every line starting with uppercase O, such as "O1234". A line starting
                // with lowercase o or with a space is kept.
                if (!str.StartsWith("O"))
                {
                    strList.Add(str);
                }
            }
            return strList;
        }
        /// <summary>
        /// M99を削除
        /// </summary>
        /// <returns></returns>
        public ClsStrList DelM99()
        {
            ClsStrList strList = new ClsStrList();
            foreach (string str in this)
            {
                int sw = 0;
                // Lines starting with M99 and empty lines are both dropped; sw records either
                // reason.
                if (str.StartsWith("M99"))
                {
                    sw = 1;
                }
                if (str.Length == 0)
                {
                    sw = 1;
                }
                if (sw == 0)
                {
                    strList.Add(str);
                }

            }
            return strList;
        }
        /// <summary>
        /// ブランクを削除
        /// </summary>
        /// <returns></returns>
        public ClsStrList DelNonStr()
        {
            ClsStrList strList = new ClsStrList();
            foreach (string str in this)
            {
                int sw = 0;
                if (str.Length == 0)
                {
                    sw = 1;
                }
                if (sw == 0)
                {
                    strList.Add(str);
                }

            }
            return strList;
        }
        /// <summary>
        /// データsNoで整理
        /// Noに定義されている番号以外は後ろに回す
        /// </summary>
        /// <param name="nList">番号リスト</param>
        /// <returns></returns>
        public ClsStrList Sort(ArrayList nList)
        {
            ClsStrList strList1;
            ClsStrList strList2;
            ClsStrList outList;

            // The three steps must run in this order with the same nList, because RecoverSortData
            // uses the nList positions to undo the column move made by MakeSortData.
            strList1 = MakeSortData(nList);
            // ArrayList.Sort uses the default comparer, so rows are ordered as whole strings with
            // the key columns first. Numbers compare as text, so "10" sorts before "9".
            strList1.Sort();
            strList2 = strList1.RecoverSortData(nList);
            outList = strList2;
            return outList;
        }
        /// <summary>
        /// リストデータを整えて並び替え可能にする
        /// </summary>
        /// <param name="nList"></param>
        /// <returns></returns>
        public ClsStrList MakeSortData(ArrayList nList)
        {
            ClsStrList strList = new ClsStrList();
            foreach (string str in this)
            {
                string[] refStr;
                int n,m;
                string tmpStr;
                int no,ct;
                int i;

                // Example: nList {"2","0"} and row "a,b,c" give "c,a,b". The listed columns come
                // first in nList order, then the unlisted ones in their original order. A listed
                // column beyond the end of the row adds an empty field.
                refStr = str.Split(new char[] { ',' });
                n = refStr.Length;
                m = nList.Count;
                tmpStr = "";
                for (i = 0; i < m; i++)
                {
                    no = ClsValue.StrToInt((string)nList[i]);
                    if (no < refStr.Length)
                    {
                        tmpStr += refStr[no] + ",";
                    }
                    else
                    {
                        tmpStr += ",";
                    }
                }
                for (ct = 0; ct < n; ct++)
                {
                    if (ChkExistNo(nList, ct) == false)
                    {
                        tmpStr += refStr[ct] + ",";
                    }
                }
                // Trailing commas are stripped, so trailing empty fields vanish and
                // RecoverSortData sees fewer fields. Example: "a,b," becomes "a,b".
                tmpStr = RemoveLastCommaAll(tmpStr);
                strList.Add(tmpStr);
            }
            return strList;
        }
        /// <summary>
        /// リストデータを復元する
        /// </summary>
        /// <param name="nList"></param>
        /// <returns></returns>
        public ClsStrList RecoverSortData(ArrayList nList)
        {
            ClsStrList strList = new ClsStrList();
            foreach (string str in this)
            {
                string[] refStr;
                int n;
                string tmpStr;
                int ct;
                int no;
                int i;
                refStr = str.Split(new char[] { ',' });
                n = refStr.Length;
                // ct starts at nList.Count, the position of the first unlisted column in the
                // sorted row, and advances each time an unlisted column is taken.
                ct = nList.Count;
                tmpStr = "";
                for (i = 0; i < n; i++)
                {
                    // For each original column i, no is where i sits in nList; -1 means i was not
                    // a key. Tracing "c,a,b" with nList {"2","0"}: i 0 takes refStr[1] "a", i 1
                    // takes refStr[2] "b", and i 2 takes refStr[0] "c", giving back "a,b,c".
                    no = this.ChkListNo(nList, i);
                    if (no == -1)
                    {
                        if (ct >= n)
                        {
                            tmpStr += ",";
                        }
                        else
                        {
                            tmpStr += refStr[ct] + ",";
                        }
                        ct++;
                    }
                    else
                    {
                        if (no >= n)
                        {
                            tmpStr += ",";
                            ct++;
                        }
                        else
                        {
                            tmpStr += refStr[no] + ",";
                        }
                    }

                }
                tmpStr = RemoveLastCommaAll(tmpStr);
                // Rows that are empty after the trailing commas are stripped are left out, so the
                // result can have fewer rows than the input.
                if (tmpStr.Length > 0)
                {
                    strList.Add(tmpStr);
                }
            }
            return strList;
        }
        /// <summary>
        /// 指定番号の確認
        /// </summary>
        /// <param name="nList"></param>
        /// <param name="no"></param>
        /// <returns>存在する時true</returns>
        public bool ChkExistNo(ArrayList nList, int no)
        {
            bool ret = false;
            int data; 
            foreach (string str in nList)
            {
                // Each entry of nList is parsed with StrToInt on every call, so nList must hold
                // strings; a non-string element makes the foreach cast throw.
                data = ClsValue.StrToInt(str);
                if (data == no)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// リスト上の位置を調べる
        /// </summary>
        /// <param name="nList"></param>
        /// <param name="no"></param>
        /// <returns></returns>
        public int ChkListNo(ArrayList nList, int no)
        {
            int no1 = -1;
            int pos = 0;
            int n;
            foreach (string str in nList)
            {
                n = ClsValue.StrToInt(str);
                if (n == no)
                {
                    no1 = pos;
                    break;
                }
                pos++;
            }
            return no1;
        }
        /// <summary>
        /// 先頭にセットする
        /// </summary>
        /// <param name="str"></param>
        public ClsStrList AddFirst(string str)
        {
            ClsStrList strList = new ClsStrList();
            strList.Add(str);
            strList.AddList(this);
            return strList;
        }
        public void Save(string strFlnm)
        {
            ClsSystem.PutStringData(strFlnm, this);
            return;
        }
        public string RemoveLastComma(string str)
        {
            string Data = str;
            if (str.EndsWith(","))
            {
                int n = str.Length-1;
                Data = str.Substring(0, n);
            }
            return Data;
        }
        public string RemoveLastCommaAll(string str)
        {
            string Data = str;
            // The do-while runs at least once. For an empty string, RemoveLastComma returns it
            // unchanged and the loop ends. Example: "a,,," becomes "a".
            do
            {
                Data = RemoveLastComma(Data);
            }while (Data.EndsWith(","));
            return Data;
        }
    }
}
