/*
 * Pairs each figure in the list with an integer kept at the same index in No, and adds or removes
 * both together. GetNearFig asks getNearFig for an index and copies that entry's number and figure
 * into a new one-entry list, or returns an empty list when the index is negative.
 */
using System.Collections;
using System.Windows.Forms;

using ObvoZo.Cls2D;


namespace ObvoZo.ClsVector
{
    /// <summary> 番号付きの図形リストを表わすクラス </summary>
    public class ClsVectorNoFig : ClsVectorFig
    {
        #region "変数"
        /// <summary>
        /// Stays aligned with the figures only while changes go through Add(int, object),
        /// RemoveAtNo and Init; the inherited Add(object) and RemoveAt change the figures alone.
        /// </summary>
        public ArrayList No = new ArrayList();

        #endregion

        #region "コンストラクタ"
        public ClsVectorNoFig()
        {
            Init();
        }
        #endregion
        #region "Off line 関数"
        /// <summary>
        /// 初期化用関数
        /// </summary>
        public void Init()
        {
            this.Clear();//図形リストのクリア
            No.Clear();//No.のクリア
        }
        /// <summary>
        /// 図形リストを追加する関数
        /// </summary>
        /// <param name="obj"></param>
        public void Add(int no, object obj)
        {
            No.Add(no);
            this.Add(obj);
        }
        /// <summary>  内蔵図形リストの中で指定図形に最も近くにある図形リストを取得する関数 </summary>
        /// <param name="pp">指定図形の始点または終点のXYZ</param>
        /// <returns>最も近い図形のリスト。見つからなければ空のリストになる。</returns>
        public ClsVectorNoFig GetNearFig(ClsXYZ pp)
        {
            ClsVectorNoFig dFig = new ClsVectorNoFig();
            int sNo = getNearFig(pp);
            if(sNo >= 0)
            {
                int no = (int)No[sNo];//No取得
                object obj = this[sNo];
                //図形リスト作成
                dFig.Add(no, obj);
            }

            return dFig;
        }
        /// <summary>
        /// Noの指定のある図形リストを削除する関数
        /// </summary>
        /// <param name="no"></param>
        public void RemoveAtNo(int no)
        {
            // The argument is a position in both lists, not a value stored in No.
            this.RemoveAt(no);
            No.RemoveAt(no);
        }
        #endregion
    }
}
