/*
 * Keeps a list of line-type entries, each pairing a DXF line-type name with an integer number, and
 * looks up one from the other. Entries are added through Add(string, int). GetDxfLineType maps a
 * number to a name, and GetLineType maps a name, upper-cased first, back to its number. Both
 * lookups scan in insertion order and stop at the first match, so when entries are duplicated the
 * earliest one wins.
 */
using System;
using System.Collections;


namespace ObvoZo.ClsDXF
{
    /// <summary>
    /// 線種管理リストクラス
    /// 
    /// 概　要：線種を管理するクラスで、図形の描画時や編集時に使用します。
    /// </summary>
    public class ClsDxfLineTypeList:ArrayList
    {

        /// <summary>
        /// 初期化
        /// </summary>
        public ClsDxfLineTypeList()
        {
            Clear();
        }

        /// <summary>
        /// 線種名と線種番号を指定して線種を追加します。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="No"></param>
        public void Add(string str,int No)
        {
            ClsDxfLineType obj = new ClsDxfLineType(str, No);
            
            Add(obj);
        }


        /// <summary>
        /// DXF線種の取得
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        public string GetDxfLineType(int No)
        {
            // If no entry has this number, this initial value is returned unchanged.
            string str = "";

            // The foreach casts every element to ClsDxfLineType, so an object of another type
            // added through the base ArrayList.Add makes this throw InvalidCastException.
            foreach (ClsDxfLineType Pos in this)
            {

                if (Pos.LineType == No)
                {
                    str = Pos.strLineType;
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// 指定された文字列から線種を特定し、整数を返します。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int GetLineType(string str)
        {
            // -1 is the not-found result.
            int No = -1;
            // Only the argument is upper-cased, and the stored names are compared as they are with
            // ordinal Equals. A stored "DASHED" is found for "dashed", but a stored "Dashed" is
            // never found. A null argument throws here.
            str = str.ToUpper();

            foreach (ClsDxfLineType Pos in this)
            {
                if (str.Equals(Pos.strLineType))
                {
                    No = Pos.LineType;
                    break;
                }
            }

            return No ;
        }
	}//public class ClsDxfLineTypeList:ArrayList
}
