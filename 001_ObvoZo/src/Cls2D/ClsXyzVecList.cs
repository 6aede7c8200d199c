/*
 * Holds a list of ClsXyzVec entries and converts it to and from lines of text. Set parses each
 * string into a new entry and appends it, and GetDataList returns each entry's GetData text in
 * list order.
 */
using System.Collections;

namespace ObvoZo.Cls2D
{
    /// <summary>２次元座標/バクトルリスト</summary>
    public class ClsXyzVecList : ArrayList
    {
        /// <summary>初期化処理</summary>
        public void Init()
        {
            this.Clear();
        }

        /// <summary>データー文字列設定（文字列を渡す）</summary>
        public void Set(ArrayList strList)
        {
            ClsXyzVec work;
            // Set appends without clearing, so call Init first to replace the contents. Any
            // element of strList that is not a string makes the foreach cast throw.
            foreach (string buf in strList)
            {
                work = new ClsXyzVec();
                work.Set(buf);
                this.Add(work);
            }
        }

        /// <summary>ファイル書き込み用の文字列データの取得</summary>
        public ArrayList GetDataList()
        {
            ArrayList strList = new ArrayList();
            string work;

            foreach (ClsXyzVec buf in this)
            {
                work = buf.GetData();
                strList.Add(work);
            }
            return strList;
        }

    }
}
