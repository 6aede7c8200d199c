/*
 * A list of ClsData entries that counts repeated values and returns sorted copies. AddChk adds an
 * entry only when no existing entry has the same Data; otherwise it raises that entry's Cnt.
 * SortDataInt and SortDataDouble work as selection sorts on a copy of the list. They repeatedly
 * take the minimum found by GetDataMinInt or GetDataMinDouble, append it to a new list and remove
 * the matching entry with RemoveObj.
 */
using System.Collections;

namespace ObvoZo.Data
{
    /// <summary>
    /// データリスト
    /// </summary>
    public class ClsDataList : ArrayList
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsDataList()
        {
        }
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="dList"></param>
        public void Set(ClsDataList dList)
        {
            this.Clear();
            foreach (ClsData obj in dList)
            {
                this.Add(obj);
            }
        }

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="obj">ClsDataObject オブジェクト</param>
        public void AddChk(ClsData obj)
        {
            int pos = 0;
            foreach (ClsData obj0 in this)
            {
                // Data values are compared with ==. On a match, the existing entry's Cnt is raised
                // and obj is not added. Otherwise obj is added with its Cnt set to 1, whatever its
                // earlier value.
                if (obj0.Data == obj.Data)
                {
                    obj0.Cnt++;
                    pos = 1;
                    break;
                }
            }
            if (pos == 0)
            {
                obj.Cnt = 1;
                this.Add(obj); //存在しない
            }
        }
        /// <summary>
        /// 数値データとして、小さい順に並ぶ
        /// </summary>
        /// <returns>順序にならんだ新しいデータ</returns>
        public ClsDataList SortDataInt()
        {
            ClsDataList srcList = new ClsDataList();
            srcList.Set(this);
            ClsDataList newList = new ClsDataList();
            // Each pass must remove at least one entry for the loop to end. This depends on the
            // minimum carrying the same Data and Cnt as its source entry, so that RemoveObj can
            // find it.
            while (srcList.Count > 0)
            {
                // Example: Data "10", "9" and "2" come out as 2, 9, 10, where plain string order
                // would give "10", "2", "9".
                ClsData min = srcList.GetDataMinInt();
                newList.Add(min);
                srcList.RemoveObj(min);
            }
            return newList;
        }
        /// <summary>
        /// 数値データとして、小さい順に並ぶ
        /// </summary>
        /// <returns>順序にならんだ新しいデータ</returns>
        public ClsDataList SortDataDouble()
        {
            ClsDataList srcList = new ClsDataList();
            srcList.Set(this);
            ClsDataList newList = new ClsDataList();
            while (srcList.Count > 0)
            {
                ClsData min = srcList.GetDataMinDouble();
                newList.Add(min);
                srcList.RemoveObj(min);
            }
            return newList;
        }
        /// <summary>
        /// データの最小値を探す
        /// 数値データ
        /// </summary>
        /// <returns>もっとも小さいデータ</returns>
        public ClsData GetDataMinInt()
        {
            ClsData ret = new ClsData();

            if (this.Count > 0)
            {
                ClsData obj = (ClsData)this[0];
                ret.Set(obj);
                foreach (ClsData obj1 in this)
                {
                    int n0 = ClsValue.StrToInt(ret.Data);
                    int n1 = ClsValue.StrToInt(obj1.Data);
                    // The strict > keeps the first of several equal minimums. An empty list
                    // returns null rather than an empty ClsData.
                    if (n0 > n1)
                    {
                        ret.Set(obj1); //Clone
                    }
                }
            }
            else
            {
                return null;//データがカラ
            }
            return ret;
        }
        /// <summary>
        /// データの最小値を探す
        /// 数値データ
        /// </summary>
        /// <returns>もっとも小さいデータ</returns>
        public ClsData GetDataMinDouble()
        {
            ClsData ret = new ClsData();

            if (this.Count > 0)
            {
                ClsData obj = (ClsData)this[0];
                ret.Set(obj);
                foreach (ClsData obj1 in this)
                {
                    double n0 = ClsValue.StrToDouble(ret.Data);
                    double n1 = ClsValue.StrToDouble(obj1.Data);
                    if (n0 > n1)
                    {
                        ret.Set(obj1); //Clone
                    }
                }
            }
            else
            {
                return null;//データがカラ
            }
            return ret;
        }

        /// <summary>
        /// 指定データの削除
        /// </summary>
        /// <param name="obj"></param>
        public void RemoveObj(ClsData obj)
        {
            int ct = this.Count;
            for (int i = ct - 1; i >= 0; i--)
            {
                ClsData obj0 = (ClsData)this[i];
                // Removes every entry that has both the same Data and the same Cnt. The scan runs
                // from the end so that RemoveAt does not shift indices not yet visited.
                if (obj0.Data == obj.Data && obj0.Cnt == obj.Cnt)
                {
                    this.RemoveAt(i);
                }
            }
        }
    }
}
