/*
 * Defines numeric color codes and three lookup tables indexed by those codes: English names,
 * Japanese names and System.Drawing colors. It also holds static settings shared by all instances:
 * the background color code, the monochrome print color, the background line width and the last
 * chosen color. SetColor and GetLineColor swap black (0) and white (9) when the requested color
 * equals the background, so a line never matches the background. SetColor also records its result
 * in ColorNo. Because all settings are static, SetBackColor on one instance changes what every
 * instance returns.
 */
using System.Drawing;

namespace ObvoZo.ClsSET
{
    /// <summary>
    /// 色選択
    /// </summary>
    public class ClsColor
    {

        /// <summary>
        /// 消去時の色設定を行います。
        /// </summary>
        public const int SetColorDELETE = -1;

        /// <summary>
        /// バックカラーの色設定を行います。
        /// </summary>
        public const int SetColorBACKCOLOR = -2;

        /// <summary>
        /// 標準の色設定を行います。
        /// </summary>
        public const int SetColorNORMAL = 0;

        /// <summary>
        /// This is 18, the same as LColor_BACKCOLOR. Codes 19 to 21 lie above it and still have
        /// DefColor entries.
        /// </summary>
        public const int LColor_MAX = 18;
        /// <summary>
        /// 黒色を表します。
        /// </summary>
        public const int LColor_BLACK = 0;

        /// <summary>
        /// アリスブルー色を表します。
        /// </summary>
        public const int LColor_ALICEBLUE = 1;

        /// <summary>
        /// 青色を表します。
        /// </summary>
        public const int LColor_BLUE = 2;

        /// <summary>
        /// 青紫色を表します。
        /// </summary>
        public const int LColor_BLUEVIOLET = 3;

        /// <summary>
        /// 緑色を表します。
        /// </summary>
        public const int LColor_GREEN = 4;

        /// <summary>
        /// シアン色を表します。
        /// </summary>
        public const int LColor_CYAN = 5;

        /// <summary>
        /// 赤色を表します。
        /// </summary>
        public const int LColor_RED = 6;

        /// <summary>
        /// マゼンタ色を表します。
        /// </summary>
        public const int LColor_MAGENTA = 7;

        /// <summary>
        /// 黄色を表します。
        /// </summary>
        public const int LColor_YELLOW = 8;

        /// <summary>
        /// 白色を表します。
        /// </summary>
        public const int LColor_WHITE = 9;

        /// <summary>
        /// 明るい灰色を表します。
        /// </summary>
        public const int LColor_LIGHTGRAY = 10;

        /// <summary>
        /// 灰色を表します。
        /// </summary>
        public const int LColor_GRAY = 11;

        /// <summary>
        /// 暗い灰色を表します。
        /// </summary>
        public const int LColor_DARKGRAY = 12;

        /// <summary>
        /// ピンク色を表します。
        /// </summary>
        public const int LColor_PINK = 13;

        /// <summary>
        /// オレンジ色を表します。
        /// </summary>
        public const int LColor_ORANGE = 14;

        /// <summary>
        /// ダークオレンジ色を表します。
        /// </summary>
        public const int LColor_DARKORANGE = 15;

        /// <summary>
        /// 淡い緑色を表します。
        /// </summary>
        public const int LColor_PALEGREEN = 16;

        /// <summary>
        /// バックカラーを表します。
        /// </summary>
        public const int LColor_BACK = 17;

        /// <summary>
        /// Codes 17 and 18 share the English name "BackColor" but map to different DefColor values,
        /// CadetBlue and Cornsilk.
        /// </summary>
        public const int LColor_BACKCOLOR = 18;

        /// <summary>
        /// Codes 19 to 21 have entries in strDefColor and DefColor only. strDefColorJpn ends at
        /// index 18, so indexing it with these codes throws IndexOutOfRangeException.
        /// </summary>
        public const int LColor_DELET = 19;

        public const int LColor_MYCOLOR1 = 20;

        public const int LColor_MYCOLOR2 = 21;

        //初期は[17]/* 17:BACK */

        /// <summary>
        /// 英数
        /// </summary>
        public static string[] strDefColor =
        {
             "Black"
            ,"AliceBlue"
            ,"Blue"
            ,"BlueViolet"
            ,"Green"
            ,"Cyan"
            ,"Red"
            ,"Magenta"
            ,"Yellow"
            ,"White"
            ,"LightGray"
            ,"Gray"
            ,"DarkGray"
            ,"Pink"
            ,"Orange"
            ,"DarkOrange"
            ,"PaleGreen"
            ,"BackColor"//17
            ,"BackColor"//18
            ,"Pink"
            ,"Pink"
            ,"Pink"//21
        };

        /// <summary>
        /// 日本語
        /// </summary>
        public static string[] strDefColorJpn =
        {
             "黒"
            , "濃青"
            , "青"
            , "青紫"
            , "緑"
            , "シアン"
            , "赤"
            , "マゼンタ"
            , "黄色"
            , "白"
            , "明灰色"
            , "灰色"
            , "暗灰色"
            , "ピンク"
            , "オレンジ"
            , "暗オレンジ"
            , "暗緑"
            , "バックカラー"//17
            , "バックカラー"//18
        };


        /// <summary>
        /// Entries line up with the LColor_* codes, so DefColor[LColor_RED] is Color.Red.
        /// </summary>
        public static Color[] DefColor =
        {
            Color.Black
            ,Color.AliceBlue
            ,Color.Blue
            ,Color.BlueViolet
            ,Color.Green
            ,Color.Cyan
            ,Color.Red
            ,Color.Magenta
            ,Color.Yellow
            ,Color.White
            ,Color.LightGray
            ,Color.Gray
            ,Color.DarkGray
            ,Color.Pink
            ,Color.Orange
            ,Color.DarkOrange
            ,Color.PaleGreen
            ,Color.CadetBlue//17 BackColor
            ,Color.Cornsilk//18 BackColor
            ,Color.BlueViolet
            ,Color.Chocolate
            ,Color.HotPink
        };

        /// <summary>
        /// バックカラー
        /// </summary>
        public static int BackColor = 17;/* 17:BACK */

        /// <summary>
        /// 白黒印刷色
        /// </summary>
        public static int LineColor = 0;/* 0:BLACK */

        /// <summary>
        /// バックカラー線幅
        /// </summary>
        public static int BackWidth = 1;

        /// <summary>
        /// 選択色
        /// </summary>
        public static int ColorNo;

        /// <summary>
        /// 初期化
        /// </summary>
        public ClsColor()
        {
        }


        /// <summary>
        /// バックカラーの色を明示的に設定する。
        /// </summary>
        /// <param name="Col"></param>
        public void SetBackColor(int Col)
        {
            // This writes the shared static field with no range check, and it affects later
            // GetLineColor and SetColor calls on every instance.
            ClsColor.BackColor = Col;
        }

        /// <summary>
        /// 線色を取得する。
        /// </summary>
        /// <param name="LineCol"></param>
        /// <returns></returns>
        public int GetLineColor(int LineCol)
        {
            // With the background at 0 and LineCol 0, the result is 9. With the default background
            // of 17, neither rule applies and the code is returned unchanged. This method does not
            // touch ColorNo.
            if ((ClsColor.BackColor == 0) && (LineCol == 0))
            {
                LineCol = 9;
            }
            // The first rule can only produce 9 when the background is 0, so both rules never fire
            // in the same call.
            if ((ClsColor.BackColor == 9) && (LineCol == 9))
            {
                LineCol = 0;
            }
            return LineCol;
        }

        /// <summary>
        /// 色を設定する。
        /// </summary>
        /// <param name="Col"></param>
        /// <returns></returns>
        public int SetColor(int Col)
        {
            // This is the same swap as GetLineColor: with the background at 9, a requested 9
            // becomes 0.
            if ((ClsColor.BackColor == 0) && (Col == 0))
            {
                Col = 9;
            }
            if ((ClsColor.BackColor == 9) && (Col == 9))
            {
                Col = 0;
            }
            // ColorNo stores the adjusted code, not the one passed in.
            ClsColor.ColorNo = Col;

            return Col;
        }

    }//public class ClsColor
}//namespace ObvoZo.ClsSET
