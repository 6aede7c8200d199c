/*
 * A list of the three NC code names; the name at each index matches the CodeASCII, CodeISO and
 * CodeEIA constants, so Init must be called first.
 */
using System.Collections;

namespace ObvoZo.Rs232C
{
    public class ClsNcCode: ArrayList
    {
        #region クラス定数

        public const int CodeASCII = 0;
        public const int CodeISO = 1;
        public const int CodeEIA = 2;

        #endregion

        #region 初期化

        public void Init()
        {

            Clear();

            Add("ASCII");
            Add("ISO");
            Add("EIA");

        }

        #endregion

        #region 取得

        /// <summary>
        /// Throws if no is outside the list, including before Init.
        /// </summary>
        public string GetStrCode(int no)
        {
            return (string)this[no];
        }
        public int GetCodeNo(int no)
        {
            return no;
        }

        #endregion

    }
}
