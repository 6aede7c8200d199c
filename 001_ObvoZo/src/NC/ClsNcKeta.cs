using System.Collections;
using System.Windows.Forms;

namespace ObvoZo.NC
{
    /// <summary>
    /// NCデータ桁数クラス
    /// </summary>
    public class ClsNcKeta
    {
        /// <summary>
        /// NC出力桁数 0桁
        /// </summary>
        public const int SwNcKeta0 = 0;        // 小数点以下0桁
        /// <summary>
        /// NC出力桁数 1桁
        /// </summary>
        public const int SwNcKeta1 = 1;        // 小数点以下1桁
        /// <summary>
        /// NC出力桁数 2桁
        /// </summary>
        public const int SwNcKeta2 = 2;        // 小数点以下2桁
        /// <summary>
        /// NC出力桁数 3桁
        /// </summary>
        public const int SwNcKeta3 = 3;        // 小数点以下3桁
        /// <summary>
        /// NC出力桁数 4桁
        /// </summary>
        public const int SwNcKeta4 = 4;        // 小数点以下4桁
        /// <summary>
        /// NC出力桁数 5桁
        /// </summary>
        public const int SwNcKeta5 = 5;        // 小数点以下5桁
        /// <summary>
        /// NC出力桁数 6桁
        /// </summary>
        public const int SwNcKeta6 = 6;        // 小数点以下6桁
        /// <summary>
        /// NC出力桁数 x10
        /// </summary>
        public const int SwNcKeta7 = 7;        // 小数点なし x10
        /// <summary>
        /// NC出力桁数 x100
        /// </summary>
        public const int SwNcKeta8 = 8;        // 小数点なし x100
        /// <summary>
        /// NC出力桁数 x1000
        /// </summary>
        public const int SwNcKeta9 = 9;        // 小数点なし x1000

        /// <summary>
        /// NC出力桁数リスト
        /// </summary>
        public ArrayList strKetaList = new ArrayList();
        /// <summary>
        /// NC出力桁数
        /// </summary>
        public int[] NcKeta = new int[12];
        /// <summary>
        /// スイッチ NC出力桁数
        /// </summary>
        public int SwNcKeta = 3;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsNcKeta()
        {
            Init();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
             // Every call resets the choice to 3 decimal places and rebuilds the list, so a user
             // choice set earlier is lost when Init runs again.
             SwNcKeta = 3;
             // The list text order must match the SwNcKeta codes: entry i describes code i, so a
             // list box index can be used directly as the switch value.
             KetatListInit();
        }
        /// <summary>
        /// NC出力桁数リスト初期化
        /// </summary>
        public void KetatListInit()
        {
            // The list is cleared first because Init can be called more than once; without it the
            // ten entries would be appended again each time.
            strKetaList.Clear();
            strKetaList.Add("小数点以下0桁(   0.          )"); NcKeta[0] = 0;
            strKetaList.Add("小数点以下1桁(   0.1         )"); NcKeta[1] = 1;
            strKetaList.Add("小数点以下2桁(   0.12        )"); NcKeta[2] = 2;
            strKetaList.Add("小数点以下3桁(   0.123       )"); NcKeta[3] = 3;
            strKetaList.Add("小数点以下4桁(   0.1234      )"); NcKeta[4] = 4;
            strKetaList.Add("小数点以下5桁(   0.12345     )"); NcKeta[5] = 5;
            strKetaList.Add("小数点以下6桁(   0.123456    )"); NcKeta[6] = 6;
            // Codes 7 to 9 print no decimal point and scale the value instead, for example 0.123
            // becomes 123 under x1000.
            strKetaList.Add("小数点なしx10(   0.1  ->1.   )"); NcKeta[7] = 7;
            strKetaList.Add("小数点なしx100(  0.12 ->12.  )"); NcKeta[8] = 8;
            strKetaList.Add("小数点なしx1000( 0.123->123. )"); NcKeta[9] = 9;
        }
        /// <summary>
        /// 小数点の有無チェック
        /// </summary>
        /// <param name="Keta">NC出力桁数スイッチ</param>
        /// <returns>true=小数点あり false=小数点なし</returns>
        public bool GetChkTen(int Keta) {
            bool zf = false;
            // Codes 0 to 6 keep a decimal point and 7 and up drop it, so any value of 7 or more,
            // including unknown ones, reports no point.
            if (Keta < 7)
            {
                zf = true;
            }
            return zf;
        }
    }
}
