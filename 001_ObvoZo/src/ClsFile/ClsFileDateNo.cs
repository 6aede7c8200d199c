/*
 * Filters lists of file names by a year-month or a number held in the name, and picks one data
 * file from a folder after asking the user. SelectYM and SelectNo pass each entry through
 * ClsFlnmData.GetFlnm before reading it, while GetNoList reads each entry with GetNo as it stands.
 * GetDataFile and GetDataFileNo get their candidates from ClsFlnmData.GetFiles, sort them as
 * strings and return the entry that sorts last. They return an empty string when nothing is found
 * or the user declines. The filters keep matching entries in their input order.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Forms;

namespace ObvoZo.ClsFile
{
    /// <summary>
    /// 日付と番号で抽出的なことをする クラス
    /// </summary>
    public class ClsFileDateNo
    {
        /// <summary>
        /// 指定されたリストで指定された年月のリストを返す
        /// </summary>
        /// <param name="strFlnmList">指定されたリスト</param>
        /// <param name="strYM">指定された年月（西暦4桁、月2桁の6桁数字）</param>
        /// <returns></returns>
        public ArrayList SelectYM(ArrayList strFlnmList, string strYM)
        {
            // Holds the ToString() text of each matching entry, not the text GetFlnm returns, so
            // callers get back the same names they passed in.
            ArrayList returnList = new ArrayList();
            int n1 = strFlnmList.Count;
            for (int i = 0; i < n1; i++)
            {
                string str1 = strFlnmList[i].ToString();
                string str2 = ClsFlnmData.GetFlnm(str1);
                // Takes the six characters at index 3 to 8, so the name needs at least 9
                // characters or Substring throws; "ABC202404-1.dat" gives "202404". EndsWith makes
                // a six-digit strYM an exact match, while a shorter one such as "04" matches any
                // name whose six characters end in it.
                string str3 = str2.Substring(3, 6);
                if (str3.EndsWith(strYM))
                {
                    returnList.Add(str1);
                }
            }
            return returnList;
        }
        /// <summary>
        /// 指定されたリストで指定された番号のリストを返す
        /// </summary>
        /// <param name="strFlnmList">指定された文字列リスト</param>
        /// <param name="strNo">指定された番号（数字文字列）</param>
        /// <returns></returns>
        public ArrayList SelectNo(ArrayList strFlnmList, string strNo)
        {
            ArrayList returnList = new ArrayList();

            int n1 = strFlnmList.Count;
            for (int i = 0; i < n1; i++)
            {
                string str1 = strFlnmList[i].ToString();
                string str2 = ClsFlnmData.GetFlnm(str1);
                // The number between '-' and '.' must equal strNo, as in GetNoList.
                string str3 = GetNo(str2);
                // Equals compares ordinally and exactly, so "07" does not match a name numbered
                // "7".
                if (str3.Equals(strNo))
                {
                    returnList.Add(str1);
                }
            }
            return returnList;
        }
        /// <summary>
        /// ファイル名から日付を取得
        /// </summary>
        /// <param name="strFlnm">4文字目から8文字を取り出す</param>
        /// <returns></returns>
        public string GetDate(string strFlnm)
        {
            // Eight characters from index 3, so "ABC20240415-1.dat" gives "20240415"; a name
            // shorter than 11 characters throws ArgumentOutOfRangeException.
            string str2 = strFlnm.Substring(3, 8);
            return str2;
        }
        /// <summary>
        /// ファイル名から番号の文字列を取得
        /// </summary>
        /// <param name="strFlnm">'-'の後から'.'の前までを取り出す</param>
        /// <returns></returns>
        public string GetNo(string strFlnm)
        {
            // Splitting on '-' and then on '.' keeps the text after the first '-' up to the next
            // '-' or '.': "ABC202404-12.dat" gives "12" and "A-1-2.dat" gives "1". A name with no
            // '-' throws IndexOutOfRangeException at tmp[1].
            string[] tmp = strFlnm.Split('-');
            string[] tmp2 = tmp[1].Split('.');
            return tmp2[0];
        }
        /// <summary>
        /// ファイル名リストから番号指定でリストを切り出す
        /// </summary>
        /// <param name="FlnmList">切り出し元</param>
        /// <param name="strNo">番号</param>
        /// <returns></returns>
        public ArrayList GetNoList(ArrayList FlnmList, string strNo)
        {
            ArrayList lst = new ArrayList();

            int n1 = FlnmList.Count;
            for (int i = 0; i < n1; i++)
            {
                string str1 = FlnmList[i].ToString();
                string str2 = GetNo(str1);
                // This is an exact match, so "7" does not match "17".
                if (str2.Equals(strNo))
                {
                    lst.Add(str1);
                }
            }
            return lst;
        }

        /// <summary>
        /// 指定したフォルダから指定した種類のファイルを検索し、結果をメッセージで問い合わせる
        /// 指定したフォルダには同種データが多数存在するのを前提とする
        /// </summary>
        /// <param name="strPath">検索するフォルダ名</param>
        /// <param name="strType">拡張子を指定</param>
        /// <returns>ファイル名と拡張子</returns>
        public string GetDataFile(string strPath, string strType)
        {
            ArrayList strList = ClsFlnmData.GetFiles(strPath, strType);

            // Stays empty when no file of the type exists or the user answers No, so callers must
            // test for an empty string.
            string strRet = "";
            int n = strList.Count;
            if (n > 0)
            {
                n = strList.Count;
                if (n == 1)
                {
                    string str1 = "データがありました。読み込みますか";
                    if (MessageBox.Show(str1, "Check", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        strRet = (string)strList[n - 1];
                    }
                }
                else if (n > 1)
                {
                    // Sorting puts the names in ascending string order, so index n - 1 is the name
                    // that sorts last; with "a-1.dat" and "a-2.dat" it returns "a-2.dat".
                    strList.Sort();
                    string s1 = "複数のデータがありました。最初のデータを読み込みますか";
                    if (MessageBox.Show(s1, "Check", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        strRet = (string)strList[n - 1];
                    }
                }
            }
            return strRet;
        }


        /// <summary>
        /// 指定したフォルダから指定した種類のファイルを検索、番号のマッチしたファイルに確認メッセージを出す
        /// 指定したフォルダには同種データが多数存在するのを前提とする
        /// </summary>
        /// <param name="Sw">メッセージ表示するかどうかのスイッチ</param>
        /// <param name="strPath">検索するフォルダ名</param>
        /// <param name="strType">拡張子を指定</param>
        /// <param name="strNo">番号：識別のため</param>
        /// <returns>ファイル名と拡張子</returns>
        public string GetDataFileNo(int Sw, string strPath, string strType, string strNo)
        {
            ArrayList strList = ClsFlnmData.GetFiles(strPath, strType);

            string strRet = "";
            int n = strList.Count;
            if (n > 0)
            {
                // Narrows the files to those whose GetNo text equals strNo; the name that sorts
                // last among them is returned.
                strList = GetNoList(strList, strNo);
                n = strList.Count;
                if (n > 0)
                {
                    strList.Sort();
                    string str1 = "データがありました。読み込みますか";
                    // Only Sw == 1 shows the Yes/No question; any other value returns the match
                    // without asking.
                    if (Sw == 1)
                    {
                        if (MessageBox.Show(str1, "Check", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            strRet = (string)strList[n - 1];
                        }
                    }
                    else
                    {
                        strRet = (string)strList[n - 1];
                    }
                }
            }
            return strRet;
        }
    }
}
