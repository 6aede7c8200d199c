/*
 * An ArrayList for line patterns that also records the digit counts of ones and zeros in UpCt and
 * DpCt.
 */
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsSET;
using ObvoZo.ClsElectric;

namespace ObvoZo.ClsDpDevelop
{
    /// <summary>
    /// DPの基本マトリックスのリストの為のクラス (stringのリストをかかえる)
    /// </summary>
    public class ClsLineMatList :ArrayList
    {
        /// <summary>
        /// 1のケタ数
        /// </summary>
        public int UpCt;		
        /// <summary>
        ///０のケタ数
        /// </summary>
        public int DpCt;		
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Resets both counts along with the items, so a reused list starts from nothing.
            UpCt = 0;
            DpCt = 0;

            Clear();
        }
        /// <summary>
        /// パータンを２進数に整える
        /// </summary>
        /// <returns></returns>
        public ArrayList GetPatern()
        {

            // Returns a new list holding one empty string.
            ArrayList	strList = new ArrayList();
            string		str;

            str = "";

            strList.Add(str);

            return strList;
        }
        public ClsLineMatList()
        {
        }
    }
}
