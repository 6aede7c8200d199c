using ObvoZo.Cls2D;

namespace ObvoZo.ClsSET
{
    /// <summary>
    /// 線幅クラス
    /// </summary>
    public class ClsWidth
    {
        /// <summary>
        /// 線幅の数
        /// </summary>
        public const int Width_MAX = 8;                 //　線幅の数

        /// <summary>
        /// 線の太さ 1/4 mm
        /// </summary>
        public const int LINE_WIDTH01 = 1;          // 1/4mm
        /// <summary>
        /// 線の太さ 2/4 mm
        /// </summary>
        public const int LINE_WIDTH02 = 2;          // 2/4mm
        /// <summary>
        /// 線の太さ 4/4 mm
        /// </summary>
        public const int LINE_WIDTH03 = 4;          // 4/4=1mm
        /// <summary>
        /// 線の太さ 6/4 mm
        /// </summary>
        public const int LINE_WIDTH04 = 8;          // 6/4mm
        /// <summary>
        /// 線の太さ 8/4 mm
        /// </summary>
        public const int LINE_WIDTH05 = 12;         // 8/4mm
        /// <summary>
        /// 線の太さ 10/4 mm
        /// </summary>
        public const int LINE_WIDTH06 = 16;
        /// <summary>
        /// 線の太さ 12/4 mm
        /// </summary>
        public const int LINE_WIDTH07 = 20;         // 12/4
        /// <summary>
        /// 線の太さ 14/4 mm
        /// </summary>
        public const int LINE_WIDTH08 = 24;         // 14/4

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsWidth() { }

        /// <summary>
        /// 作業用線幅
        /// </summary>
        public static int wkWidth = 0;
        /// <summary>
        /// 線幅名称
        /// </summary>
        public static string[] strDefWidth = new string[] { "01", "02", "03", "04", "05", "06", "07", "08" };
        /// <summary>
        /// 線幅の値
        /// </summary>
        public static int[] DefWidth = new int[] { 1, 2, 4, 8, 12, 16, 20, 24 };
    }
}
