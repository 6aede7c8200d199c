/*
 * Prints a one-page personnel sheet for one entry of a list of ListViewItem rows during a
 * PrintDocument page event. PrintOutBPl writes the text and photo, and DrawWakuPl draws the ruled
 * frame. Both use the same coordinates: rows 22 units apart, the first rule at y=100, and the
 * photo box at x=600. A layout change in one must therefore be mirrored in the other. SwWago, set
 * through SetWagou, goes to ClsHistory for the birth date and every history block; GetSplitStr and
 * DivideYearMonthKoumoku are standalone splitters that the page methods here do not call.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;

using ObvoZo;
using ObvoZo.ClsDateTime;
using ObvoZo.Print;

namespace PersonList.Print
{
    /// <summary>
    /// Keeps the era switch and the ClsHistory instance between calls, so SetWagou has to run
    /// before PrintOutBPl for the chosen calendar to show on the sheet.
    /// </summary>
    public class ClsPrintKobetsu
    {
        /// <summary>
        /// Passed to every ClsHistory call in PrintOutBPl; it stays 0 unless SetWagou receives
        /// something other than the Western-era label.
        /// </summary>
        public int SwWago = 0;  // 2014.06.20

        ObvoZo.Print.ClsPrintWago clsYear = new ObvoZo.Print.ClsPrintWago();  //  2014.05.08
        /// <summary>
        /// Used for the birth-date text and for the four history blocks, whose GetHistoryList
        /// results are read at indexes 0 to 3.
        /// </summary>
        ObvoZo.Print.ClsHistory cHistory = new ObvoZo.Print.ClsHistory();

        /// <summary>
        /// PageProductInspNoAPl　労務ファイリング　1枚印刷
        /// </summary>
        /// <param name="e"></param>
        public int PrintOutBPl(PrintPageEventArgs e, int stCount, ArrayList pList)
        {
            // Draws the sheet for pList[stCount], which is cast to ListViewItem. Every field comes
            // from a fixed SubItems index between 2 and 33, so the list's column order is part of
            // this layout.
            string[] str = new string[40];
            // The first row at y=85 sits above the frame's first rule at y=100. The next two steps
            // are 20 and the rest are 22, giving rows at 105, 125, 147 and so on between the rules
            // DrawWakuPl draws.
            float dy = 85;
            float dx = 80;
            int stc = 0;

            System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)pList[stCount];

            Font f9 = new Font("ＭＳ 明朝", 9);
            Font f10 = new Font("ＭＳ 明朝", 10);
            Font f12 = new Font("ＭＳ 明朝", 12);

            str[0] = "フリガナ　　" + item.SubItems[2].Text;
            e.Graphics.DrawString(str[0], f10, Brushes.Black, dx, dy, new StringFormat());

            str[1] = "氏　名　　　" + item.SubItems[3].Text;
            dy += 20;
            e.Graphics.DrawString(str[1], f12, Brushes.Black, dx, dy, new StringFormat());

            // 生年月日取得
            string strToday = System.DateTime.Now.ToString("yyyy/MM/dd");
            // The age in parentheses is the value ClsYMD.GetYear returns for today's date and the
            // birth date in column 5, which GetYMD also formats for the same row.
            int nAge = ObvoZo.ClsDateTime.ClsYMD.GetYear(strToday, item.SubItems[5].Text);
            dy += 20;
            str[2] = " " + cHistory.GetYMD(SwWago, item.SubItems[5].Text)+ "生   (満 " + nAge.ToString() + "  歳)    性別　" + item.SubItems[4].Text;
            e.Graphics.DrawString(str[2], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[3] = "フリガナ  　" + item.SubItems[30].Text + item.SubItems[31].Text + item.SubItems[32].Text + item.SubItems[33].Text;
            e.Graphics.DrawString(str[3], f9, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[4] = "現住所　〒　" + item.SubItems[6].Text;
            e.Graphics.DrawString(str[4], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[5] = "            " + item.SubItems[7].Text + item.SubItems[8].Text + item.SubItems[9].Text + item.SubItems[10].Text;
            e.Graphics.DrawString(str[5], f12, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            // The contact furigana, postal and address rows are printed as labels only; no column
            // is read for them.
            str[6] = "フリガナ  　";
            e.Graphics.DrawString(str[6], f9, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[7] = "連絡先　〒　";
            e.Graphics.DrawString(str[7], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[8] = "            ";
            e.Graphics.DrawString(str[8], f12, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[9] = "　 　年　　月                          学     歴  ";
            e.Graphics.DrawString(str[9], f10, Brushes.Black, dx, dy, new StringFormat());

            // Each history block prints a header row and then exactly the first four entries of
            // GetHistoryList. Four rows of 22 plus the header span 110 units, which matches one
            // year/month divider segment in DrawWakuPl; the education header lands at y=279,
            // inside the segment from 276 to 386.
            ArrayList eList = cHistory.GetHistoryList(SwWago,item.SubItems[14].Text);
            for (int i = 0; i < 4; i++)
            {
                string strLine = (string)eList[i];
                dy += 22;
                e.Graphics.DrawString(strLine, f12, Brushes.Black, dx, dy, new StringFormat());
            }
            str[10] = "";

            dy += 22;
            str[11] = "　 　年　　月                       　職　　　歴　　";
            e.Graphics.DrawString(str[11], f10, Brushes.Black, dx, dy, new StringFormat());

            ArrayList aList = cHistory.GetHistoryList(SwWago,item.SubItems[15].Text);
            for (int i = 0; i < 4; i++)
            {
                string strLine = (string)aList[i];
                dy += 22;
                e.Graphics.DrawString(strLine, f12, Brushes.Black, dx, dy, new StringFormat());
            }

            dy += 22;
            str[12] = "　 　年　　月                     　免　許　/　資　格　";
            e.Graphics.DrawString(str[12], f10, Brushes.Black, dx, dy, new StringFormat());

            // Column 13 feeds this block while 14 and 15 feed the two above, so the printed order
            // differs from the column order.
            ArrayList cList = cHistory.GetHistoryList(SwWago,item.SubItems[13].Text);
            for (int i = 0; i < 4; i++)
            {
                string strLine = (string)cList[i];
                dy += 22;
                e.Graphics.DrawString(strLine, f12, Brushes.Black, dx, dy, new StringFormat());
            }
            str[13] = "";

            dy += 22;
            // dy2 keeps this row's y, which is 609 after the steps above. The right-hand column at
            // x=450 uses it to print three values on the same rows as department, job type and
            // hobby. DrawWakuPl's vertical line at x=450 runs 66 units down from y=606 to separate
            // them.
            float dy2 = dy;
            str[14] = "  部署(課)　" + item.SubItems[23].Text;
            e.Graphics.DrawString(str[14], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[15] = "  職 種　　 " + item.SubItems[24].Text;
            e.Graphics.DrawString(str[15], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[16] = "  趣味/特技 " + item.SubItems[16].Text;
            e.Graphics.DrawString(str[16], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[17] = "  健康状態  " + item.SubItems[17].Text;
            e.Graphics.DrawString(str[17], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[18] = "  その他    " + item.SubItems[22].Text;
            e.Graphics.DrawString(str[18], f10, Brushes.Black, dx, dy, new StringFormat());

            dy += 22;
            str[19] = " 　 　年　　月        スポーツ/文化活動歴　　";
            e.Graphics.DrawString(str[19], f10, Brushes.Black, dx, dy, new StringFormat());


            ArrayList dList = cHistory.GetHistoryList(SwWago,item.SubItems[18].Text);
            for (int i = 0; i < 4; i++)
            {
                string strLine = (string)dList[i];
                dy += 22;
                e.Graphics.DrawString(strLine, f12, Brushes.Black, dx, dy, new StringFormat());
            }

            dy += 22;
            str[20] = "  　　希望記入欄";
            e.Graphics.DrawString(str[20], f10, Brushes.Black, dx, dy, new StringFormat());

            float dxx = 450;
            str[21] = " 通勤時間　" + item.SubItems[21].Text + " 分";
            e.Graphics.DrawString(str[21], f10, Brushes.Black, dxx, dy2, new StringFormat());

            dy2 = dy2 + 22;
            str[22] = " 扶養家族(配偶者を除く)　" + item.SubItems[20].Text + " 人";
            e.Graphics.DrawString(str[22], f10, Brushes.Black, dxx, dy2, new StringFormat());

            dy2 = dy2 + 22;
            str[23] = " 配偶者　" + item.SubItems[19].Text;
            e.Graphics.DrawString(str[23], f10, Brushes.Black, dxx, dy2, new StringFormat());

            // 2019-09-12　ファイル存在の事前チェック
            string f = item.SubItems[29].Text;
            // The photo path in column 29 is drawn only if it is not the wildcard text, is not
            // empty and names an existing file. Any failed check sets nExist to 0, and the photo
            // box is then left blank.
            int nExist = 1;
            // 「*.*」のチェック
            if (f.Equals(@"*.*")) nExist = 0;
            // 空白のチェック
            if (f.Length == 0) nExist = 0;
            // ファイル存在のチェック
            if (!System.IO.File.Exists(f)) nExist = 0;
            // ファイルフルパス
            if (nExist == 1)
            {
                // The using block disposes the image after drawing, so Image.FromFile does not
                // keep the file open between pages. The image is scaled into the 185 by 196 box at
                // (600,80) that DrawWakuPl outlines.
                using (Image img = System.Drawing.Image.FromFile(item.SubItems[29].Text))
                {
                    e.Graphics.DrawImage(img, 600, 80, 185, 196);
                }
            }

            return stc;
        }

        /// <summary>
        /// 枠書き込み　PageProductInspNoAPl
        /// </summary>
        /// <param name="e"></param>
        public void DrawWakuPl(PrintPageEventArgs e)
        {
            // Draws only lines, no text, and takes no row data, so it pairs with PrintOutBPl on
            // each page. Widths 1, 2 and 4 give thin rules, section breaks and the outer border.
            Pen myPen = new Pen(Brushes.Black, 1);
            Pen myPen2 = new Pen(Brushes.Black, 2);
            Pen myPen4 = new Pen(Brushes.Black, 4);

            int dx = 50;
            int dy = 10;
            int hei = 100;
            int wit = 100;

            dx = 65;
            dy = 80;
            hei = 720;
            wit = 1020;

            // The outer border runs from (65,80), 720 wide and 1020 tall; the second rectangle
            // outlines the photo box.
            e.Graphics.DrawRectangle(myPen4, dx, dy, hei, wit);
            e.Graphics.DrawRectangle(myPen4, 600, dy, 185, 196);

            int x1 = dx;
            int y1 = 100;
            int d = 22;

            int y2 = y1;
            // The first eight rules stop at 65+720-185 = 600, the photo box's left edge, so they
            // do not cross the photo. The ninth rule, at y=276, is level with the box's bottom
            // (80+196), and from there on rules run the full width to x=785.
            int wakuWidth = 185;  // 2014.06.21
            // Rules start at y=100 and step 22, one per text row; width-2 rules mark section
            // boundaries, such as the one at y=276 above the education header.
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei - wakuWidth, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2);
            // y3 keeps this rule's y, 606 after 23 steps from 100, which is the top of the
            // department row and the start of the vertical divider at x=450.
            int y3 = y2; y2 += d;
            // Five consecutive width-2 rules follow, one under each single-value row from
            // department to other (y=628 to 716).
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen, x1, y2, dx + hei, y2); y2 += d;
            e.Graphics.DrawLine(myPen2, x1, y2, dx + hei, y2);

            x1 = 450;
            y2 = y3;
            e.Graphics.DrawLine(myPen2, x1, y2, x1, y2 + 66);  // 通勤時間の下線

            // 年月のライン・・・
            int xx = dx + 130;
            // Vertical dividers at x=195 separate the year/month area from the entry text. Each
            // segment is 110 long, covering a header plus four rows, and they start at 276, 386
            // and 496 for the education, career and license blocks.
            int yy = 266 + 10;
            int ww = 110;
            e.Graphics.DrawLine(myPen, xx, yy, xx, yy + ww);
            yy += 110;
            e.Graphics.DrawLine(myPen, xx, yy, xx, yy + ww);
            yy += 110;
            e.Graphics.DrawLine(myPen, xx, yy, xx, yy + ww);
            // Adding 220 skips the license block and the five single-value rows, landing at 716
            // for the sports/culture history block, whose header prints at 719.
            yy += 220;
            e.Graphics.DrawLine(myPen, xx, yy, xx, yy + ww);

        }

        public string[] GetSplitStr(string str)
        {
            // Splits on ':' and keeps at most the last four parts, right-aligned into indexes 0 to
            // 3. For example, 'a:b:c:d:e:f' gives c, d, e, f, and 'a:b' gives a, b, '', ''.
            string[] sArray=str.Split(':');

            string[] sArray2 = new string[5];

            int n = sArray.Length;

            if (sArray.Length < 4)
            {
                //	配列データが４つ以下
                for (int i = 0; i < n; i++)
                {
                    sArray2[i] = sArray[i];
                }
                for (int i = n; i < 4; i++)
                {
                    sArray2[i] = "";
                }
            }
            else
            {
                //	配列データが４つ以上
                for (int i = 0; i < 4; i++)
                {
                    // Copies from the end backwards, so the last part always lands in index 3.
                    sArray2[3-i] = sArray[n-1-i];
                }
            }

            return sArray2;
        }


        public string[] DivideYearMonthKoumoku(string str)
        {
            // Turns the 年 and 月 markers into '/' and splits, then aligns the parts to year, month
            // and item. 'A年B月C' gives A, B, C; 'B月C' gives '', B, C; plain 'C' gives '', '', C.
            // Slashes already in the input split the same way, and with more than three parts only
            // the first three are kept.
            string str2 = str.Replace("年", "/");
            str2 = str2.Replace("月", "/");

            string[] sArray = str2.Split('/');

            string[] sArray2 = new string[3];
            int n = sArray.Length;

            for (int i = 0; i < 3; i++)
            {
                sArray2[i] = "";
            }

            if (n == 1)
            {
                sArray2[2] = sArray[0];
            }
            else if (n == 2)
            {
                sArray2[1] = sArray[0];
                sArray2[2] = sArray[1];
            }
            else
            {
                sArray2[0] = sArray[0];
                sArray2[1] = sArray[1];
                sArray2[2] = sArray[2];
            }

            return sArray2;
        }

        public string GetYear(string str)
        {
            string strYear = str;
            return strYear;
        }

        // 2014.06.20  和暦・西暦切り替え
        public void SetWagou(string strWagou)
        {
            //  0:西暦・1:和暦
            SwWago = 0;     // 西暦
            // Only the exact text '西暦' keeps SwWago at 0; any other text switches it to 1 for all
            // later prints.
            if (strWagou.Equals("西暦"))
            {
            }
            else
            {
                SwWago = 1; // 和暦
            }
        }

    }

}
