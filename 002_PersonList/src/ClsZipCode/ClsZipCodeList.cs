/*
 * Keeps a list of ClsZipCode entries built from text lines. Load reads a file's lines through
 * ClsSystem.GetStringData and passes them to Set, which parses each line into a new ClsZipCode and
 * appends it. Set never clears the list, so call Init before loading again or the entries pile up.
 * GetCodeSrch collects the entries whose ChkCode accepts a given code into a new list and leaves
 * this one unchanged.
 */
using System.Collections;
using ObvoZo;

namespace PersonList.ClsZipCode
{
    public class ClsZipCodeList : System.Collections.ArrayList
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            this.Clear();
        }
        /// <summary>
        /// データ構造変換
        /// </summary>
        /// <param name="strList">変換用データ列</param>
        public void Set(System.Collections.ArrayList strList)
        {
            // Each element is cast to string, so an element of any other type throws
            // InvalidCastException.
            foreach (string strBfr in strList)
            {
                ClsZipCode Item = new ClsZipCode();
                Item.Set(strBfr);
                this.Add(Item);

            }
        }
        /// <summary>
        /// ファイルからのZIPコードデータのロード
        /// </summary>
        public void Load(string strFlnm)
        {
            System.Collections.ArrayList strList = ClsSystem.GetStringData(0, strFlnm);
            Set(strList);
        }
        /// <summary>
        /// ZIPコード抽出
        /// </summary>
        public ClsZipCodeList GetCodeSrch(string strC)
        {
            // The result is a fresh list that holds the same item objects, and it comes back
            // empty, not null, when no item matches.
            ClsZipCodeList strList = new ClsZipCodeList();
            foreach (ClsZipCode Item in this)
            {
                if (Item.ChkCode(strC))
                {
                    strList.Add(Item);
                } // if (Item.ChkCode(strC)) 
            } // foreach (ClsZipCode Item in this)

            return strList;
        }
    }
}
