/*
 * Keeps a 6×10 grid of print-field cells, each with an on/off Sw, a width Ln and a Name, and turns
 * a ListViewItem record or the list's column headers into print lines. Load and Save store the
 * grid as plain lines through ClsSystem, with SwYear on the first line and the 60 cells after it.
 * All layout methods share one scheme: a running x starts at 40 for the record number and then
 * moves to 90. Each enabled cell appends "x,text," and adds its Ln, and once x passes Len the line
 * is closed and the next one starts at stP. SwYear selects how the two converter objects render
 * dates.
 */
using System;

namespace ObvoZo.Print
{
    public class ClsSetPrint3Array
    {
        /// <summary>
        /// Converts the birthday column in GetPrintData, using SwYear as the era mode.
        /// </summary>
        ClsPrintWago clsYear = new ClsPrintWago();
        /// <summary>
        /// Converts the history and date columns in GetPrintData and the birth date in
        /// GetPrintDataKimono, using SwYear.
        /// </summary>
        ClsHistory cHistory = new ClsHistory();

        /// <summary>
        /// Default file for the parameterless Load and Save.
        /// </summary>
        public string strFlnm = "PrintSet.PrnINI3";
        public string strPath = "";
        /// <summary>
        /// Row-major grid of 6 rows by 10 columns. The field initializer only allocates the array,
        /// so Init or Load must fill the cells before Save or any layout method reads them.
        /// </summary>
        public ClsSetPrint2[,] PSetArray = new ClsSetPrint2[6, 10];

        /// <summary>
        /// Right-hand limit for the running x position. A line is closed as soon as x exceeds this
        /// value.
        /// </summary>
        public int Len = 1000;
        /// <summary>
        /// Starting x for every continuation line after a wrap. It is larger than the 90 used on
        /// the first line, so later lines start indented.
        /// </summary>
        public int stP = 150;

        /// <summary>
        /// The two allowed values for SwYear, which is passed unchanged to the date converters.
        /// </summary>
        public const int SwSeireki = 0;
        public const int SwWago = 1;
        public int SwYear = 0;

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Each of the 60 cells gets its own instance, so SetSw on one cell changes only
            // that cell.
            SwYear = SwSeireki;
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    PSetArray[i, j] = new ClsSetPrint2();
                }
            }
        }

        /// <summary>
        /// This mutates the cell object in place.
        /// </summary>
        public void SetSw(int xx, int yy, int chk)
        {
            PSetArray[xx, yy].Sw = chk;
        }

        /// <summary>
        /// Replaces the cell with a new object built from chk and str, rather than changing the
        /// existing cell. Indices outside 0..5 and 0..9 throw.
        /// </summary>
        public void Set(int xx, int yy, bool chk, string str)
        {
            ClsSetPrint2 obj = new ClsSetPrint2();
            obj.Set(chk, str);
            PSetArray[xx, yy] = obj;
        }

        /// <summary>
        /// Copies the file name, path, year mode and all 60 cells from obj.
        /// </summary>
        public void Set(ClsSetPrint3Array obj)
        {
            this.strFlnm = obj.strFlnm;
            this.strPath = obj.strPath;
            this.SwYear = obj.SwYear;
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    this.PSetArray[i, j] = obj.PSetArray[i, j];
                }
            }
        }

        /// <summary>
        /// File layout: line 1 holds SwYear, then one line per cell in row-major order (row 0 col
        /// 0..9, then row 1, and so on). This matches Save. Cells with no file line keep their own
        /// Init object.
        /// </summary>
        public void Load()
        {
            // Init runs first, so any cell that the file does not reach keeps the state that Init
            // gives it.
            Init();
            System.Collections.ArrayList arDat = 
                ClsSystem.GetStringData(0, strFlnm);
            int x = 0;
            int y = 0;
            int c = 0;
            string sbuf;
            ClsSetPrint2 obj;
            // A file with more than 61 lines drives x to 6, and the array access then throws
            // IndexOutOfRangeException.
            foreach (string buf in arDat)
            {
                // The counter c is raised only here, so it acts as a flag that marks the first
                // line as SwYear.
                if (c == 0)
                {
                    SwYear = ClsValue.StrToInt(buf);
                    c++;
                    continue;
                }
                obj = new ClsSetPrint2();
                sbuf = buf;
                obj.Set(sbuf);
                PSetArray[x, y] = obj;
                y++;
                if (y > 9)
                {
                    x++;
                    y = 0;
                }
            }
        }

        /// <summary>
        /// Same parsing as Load, but reads from the given path instead of strFlnm.
        /// </summary>
        public void Load(string strPathFlnm)
        {
            Init();
            System.Collections.ArrayList arDat =
                ClsSystem.GetStringData(0, strPathFlnm);
            int x = 0;
            int y = 0;
            int c = 0;
            string sbuf;
            ClsSetPrint2 obj;
            foreach (string buf in arDat)
            {
                if (c == 0)
                {
                    SwYear = ClsValue.StrToInt(buf);
                    c++;
                    continue;
                }
                obj = new ClsSetPrint2();
                sbuf = buf;
                obj.Set(sbuf);
                PSetArray[x, y] = obj;
                y++;
                if (y > 9)
                {
                    x++;
                    y = 0;
                }
            }
        }

        /// <summary>
        /// Writes 61 lines in the order Load expects: SwYear first, then every cell row by row, so
        /// the two methods round-trip.
        /// </summary>
        public void Save()
        {
            System.Collections.ArrayList arDat = new System.Collections.ArrayList();
            arDat.Add(SwYear.ToString());
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    ClsSetPrint2 obj = PSetArray[i, j];
                    string buf = obj.Save();
                    arDat.Add(buf);
                }
            }
            ClsSystem.PutStringData(strFlnm, arDat);
        }
   
        /// <summary>
        /// Same output as Save, written to the given path.
        /// </summary>
        public void Save(string strPathFlnm)
        {
            System.Collections.ArrayList arDat = new System.Collections.ArrayList();
            arDat.Add(SwYear.ToString());
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    ClsSetPrint2 obj = PSetArray[i, j];
                    string buf = obj.Save();
                    arDat.Add(buf);
                }
            }
            ClsSystem.PutStringData(strPathFlnm, arDat);
        }


        /// <summary>
        /// Produces the print lines for one record. Each line alternates x positions and texts and
        /// ends with a comma. The sub-item indices read here reach 27, so dat needs at least 28
        /// sub-items. Row 5 of the grid is never used.
        /// </summary>
        public System.Collections.ArrayList GetPrintData(int no, System.Windows.Forms.ListViewItem dat)
        {
            System.Collections.ArrayList arDat = new System.Collections.ArrayList();
            string buf = "";
            // The record number always prints at x=40, padded to four digits (7 becomes "0007"),
            // and the first field starts 50 further on at 90.
            int xx = 40;
            buf = xx.ToString() + "," + no.ToString("0000") + ",";
            xx = xx + 50;
            int i;
            for (i = 0; i < 5; i++)
            {
                if (PSetArray[0, i].Sw == 1)
                {
                    // Cells 0..4 of row 0 read sub-items 1..5. Only cell 4 goes through the
                    // birthday converter with the year mode.
                    if (i == 4)
                    {
                        buf = buf + xx.ToString() + "," +
                            clsYear.GetCvtBirthday(SwYear, dat.SubItems[1 + i].Text) + ",";
                    }
                    else
                    {
                            buf = buf + xx.ToString() + "," +
                            dat.SubItems[1 + i].Text + ",";
                    }
                    // Example with Len=1000: from x=90, a cell with Ln 500 moves x to 590. A
                    // second cell with Ln 500 moves it to 1090, which closes the line. The field
                    // that crossed the limit stays on the closed line, and the next field starts
                    // at stP (150).
                    xx = xx + PSetArray[0, i].Ln;
                }
                // The wrap check also runs for disabled cells. It fires only after x has grown, so
                // its result does not change.
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            // 年令
            if (PSetArray[0, 5].Sw == 1)
            {
                // In the "yyyy/MM/dd" format, the slash is replaced by the current culture's date
                // separator.
                System.DateTime Now = System.DateTime.Now;
                string today = Now.ToString("yyyy/MM/dd");
                // The age is derived from sub-item 5, the same column that the birthday cell
                // converts.
                string trgDay = dat.SubItems[5].Text;
                int age = ClsDateTime.ClsYMD.GetYear(today, trgDay);
                buf = buf + xx.ToString() + "," + age.ToString() + ",";
                xx = xx + PSetArray[0, 5].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // Cells 6 and 7 of row 0 read sub-items 11 and 12.
            if (PSetArray[0, 6].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[11].Text + ",";
                xx = xx + PSetArray[0, 6].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }
            if (PSetArray[0, 7].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[12].Text + ",";
                xx = xx + PSetArray[0, 7].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }
            int ii;
            // Row 1 cells 0..4 read sub-items 6..10.
            for (ii = 0; ii < 5; ii++)
            {
                if (PSetArray[1, ii].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat.SubItems[6 + ii].Text + ",";
                    xx = xx + PSetArray[1, ii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }
            int iii;
            // Row 2 cells 0..3 read sub-items 19..22.
            for (iii = 0; iii < 4; iii++)
            {
                if (PSetArray[2, iii].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat.SubItems[19 + iii].Text + ",";
                    xx = xx + PSetArray[2, iii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }
            int iiii;
            string strBuf;
            for (iiii = 0; iiii < 6; iiii++)
            {
                if (PSetArray[3, iiii].Sw == 1)
                {
                    // Row 3 reads sub-items 13..18. Cells 0, 1, 2 and 5 go through GetHistory with
                    // the year mode, while cells 3 and 4 are printed as they are.
                    if (iiii == 0 || iiii == 1 || iiii == 2 || iiii == 5)
                    {
                        strBuf = dat.SubItems[13 + iiii].Text;
                        strBuf = cHistory.GetHistory(SwYear, strBuf);
                        buf = buf + xx.ToString() + "," + strBuf + ",";
                    }
                    else
                    {
                        buf = buf + xx.ToString() + "," + dat.SubItems[13 + iiii].Text + ",";
                    }
                    xx = xx + PSetArray[3, iiii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }
            int iv;
            for (iv = 0; iv < 5; iv++)
            {
                if (PSetArray[4, iv].Sw == 1)
                {
                    // Row 4 reads sub-items 23..27. Cells 3 and 4 go through GetYMD, and the
                    // others are printed as they are.
                    if (iv == 3 || iv == 4)
                    {
                        buf = buf + xx.ToString() + "," +
                              cHistory.GetYMD(SwYear, dat.SubItems[23 + iv].Text) + ",";
                    }
                    else
                    {
                        buf = buf + xx.ToString() + "," + dat.SubItems[23 + iv].Text + ",";
                    }
                    xx = xx + PSetArray[4, iv].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            // Adds the last partial line. A record whose final field exactly caused a wrap leaves
            // buf empty, so no blank line is added.
            if (buf.Length > 0)
            {
                arDat.Add(buf);
            }
            return arDat;
        }


        /// <summary>
        /// Builds print lines for the other record layout, with the same positioning and wrapping
        /// as GetPrintData but a different cell-to-column map. Sub-item indices reach 42, so dat
        /// needs at least 43 sub-items. Row 5 is not used.
        /// </summary>
        public System.Collections.ArrayList GetPrintDataKimono(int no, System.Windows.Forms.ListViewItem dat)
        {
            System.Collections.ArrayList arDat = new System.Collections.ArrayList();
            string buf = "";
            int xx = 40;
            buf = xx.ToString() + "," + no.ToString("0000") + ",";
            xx = xx + 50;

            // 志望制服名
            if (PSetArray[0, 0].Sw == 1)
            {
                buf = buf + xx.ToString() + "," +
                    dat.SubItems[1].Text + ",";
                xx = xx + PSetArray[0, 0].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 団体No
            if (PSetArray[0, 1].Sw == 1)
            {
                buf = buf + xx.ToString() + "," +
                    dat.SubItems[2].Text + ",";
                xx = xx + PSetArray[0, 1].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 氏名(漢字・全角)
            if (PSetArray[0, 2].Sw == 1)
            {
                // Joins the two name columns, 3 and 4, with one space into a single field.
                buf = buf + xx.ToString() + "," +
                    dat.SubItems[3].Text + " " + dat.SubItems[4].Text + ",";
                xx = xx + PSetArray[0, 2].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 氏名(ｶﾅ・半角)
            if (PSetArray[0, 3].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[5].Text + ",";
                xx = xx + PSetArray[0, 3].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 性別
            if (PSetArray[0, 4].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[6].Text + ",";
                xx = xx + PSetArray[0, 4].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 学校名
            if (PSetArray[0, 5].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[8].Text + ",";
                xx = xx + PSetArray[0, 5].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 生年月日
            if (PSetArray[0, 6].Sw == 1)
            {
                // Birth date comes from sub-item 7 converted by GetYMD. The age cell below also
                // reads sub-item 7, unconverted.
                buf = buf + xx.ToString() + "," +
                      cHistory.GetYMD(SwYear, dat.SubItems[7].Text) + ",";
                xx = xx + PSetArray[0, 6].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 年令
            if (PSetArray[0, 7].Sw == 1)
            {
                System.DateTime Now = System.DateTime.Now;
                string today = Now.ToString("yyyy/MM/dd");
                string trgDay = dat.SubItems[7].Text;
                int age = ClsDateTime.ClsYMD.GetYear(today, trgDay);
                buf = buf + xx.ToString() + "," + age.ToString() + ",";
                xx = xx + PSetArray[0, 7].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 携帯電話
            if (PSetArray[0, 8].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[9].Text + ",";
                xx = xx + PSetArray[0, 8].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 自宅電話
            if (PSetArray[0, 9].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[10].Text + ",";
                xx = xx + PSetArray[0, 9].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }


            // 郵便
            if (PSetArray[1, 0].Sw == 1)
            {
                // Joins sub-items 12 and 13 with a hyphen into one field.
                buf = buf + xx.ToString() + "," +
                      dat.SubItems[12].Text + "-" + dat.SubItems[13].Text + ",";
                xx = xx + PSetArray[1, 0].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            // 住所
            if (PSetArray[1, 1].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[14].Text + ",";
                xx = xx + PSetArray[1, 1].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }
            // 番地
            if (PSetArray[1, 2].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[15].Text + ",";
                xx = xx + PSetArray[1, 2].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }
            // 電話
            if (PSetArray[1, 3].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[16].Text + ",";
                xx = xx + PSetArray[1, 3].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }
            // ＦＡＸ
            if (PSetArray[1, 4].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat.SubItems[17].Text + ",";
                xx = xx + PSetArray[1, 4].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            int i;
            // Row 2 cells 0..6 read sub-items 18..24.
            for (i = 0; i < 7; i++)
            {
                if (PSetArray[2, i].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat.SubItems[18 + i].Text + ",";
                    xx = xx + PSetArray[2, i].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            int ii;
            // Row 3 cells 0..7 read sub-items 35..42. This row is printed before row 4, even
            // though row 4 reads lower indices.
            for (ii = 0; ii < 8; ii++)
            {
                if (PSetArray[3, ii].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat.SubItems[35 + ii].Text + ",";
                    xx = xx + PSetArray[3, ii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            int iii;
            // Row 4 uses all ten cells, reading sub-items 25..34.
            for (iii = 0; iii < 10; iii++)
            {
                if (PSetArray[4, iii].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat.SubItems[25 + iii].Text + ",";
                    xx = xx + PSetArray[4, iii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            if (buf.Length > 0)
            {
                arDat.Add(buf);
            }
            return arDat;
        }

        // タイトル行作成
        public System.Collections.ArrayList GetPrintTitle(System.Windows.Forms.ListView.ColumnHeaderCollection dat)
        {
            // Builds the title lines from the list's column headers, using the same cell order,
            // header indices and Ln steps as GetPrintData. Wrapping depends only on Sw and Ln, so
            // each title lands at the same x as its data field. The age title is fixed text, and
            // headers are printed without date conversion.
            System.Collections.ArrayList arDat = new System.Collections.ArrayList();
            string buf = "";
            int xx = 40;
            buf = xx.ToString() + ",No,";
            xx = xx + 50;
            int i;
            for (i = 0; i < 5; i++)
            {
                if (PSetArray[0, i].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat[1 + i].Text + ",";
                    xx = xx + PSetArray[0, i].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            // 年令
            if (PSetArray[0, 5].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + "年齢,";
                xx = xx + PSetArray[0, 5].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }

            if (PSetArray[0, 6].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat[11].Text + ",";
                xx = xx + PSetArray[0, 6].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }
            if (PSetArray[0, 7].Sw == 1)
            {
                buf = buf + xx.ToString() + "," + dat[12].Text + ",";
                xx = xx + PSetArray[0, 7].Ln;
            }
            if (xx > Len)
            {
                xx = stP;
                arDat.Add(buf);
                buf = "";
            }
            int ii;
            for (ii = 0; ii < 5; ii++)
            {
                if (PSetArray[1, ii].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat[6 + ii].Text + ",";
                    xx = xx + PSetArray[1, ii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }
            int iii;
            for (iii = 0; iii < 4; iii++)
            {
                if (PSetArray[2, iii].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat[19 + iii].Text + ",";
                    xx = xx + PSetArray[2, iii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            int iiii;
            for (iiii = 0; iiii < 6; iiii++)
            {
                if (PSetArray[3, iiii].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat[13 + iiii].Text + ",";
                    xx = xx + PSetArray[3, iiii].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }
            int iv;
            for (iv = 0; iv < 5; iv++)
            {
                if (PSetArray[4, iv].Sw == 1)
                {
                    buf = buf + xx.ToString() + "," + dat[23 + iv].Text + ",";
                    xx = xx + PSetArray[4, iv].Ln;
                }
                if (xx > Len)
                {
                    xx = stP;
                    arDat.Add(buf);
                    buf = "";
                }
            }

            if (buf.Length > 0)
            {
                arDat.Add(buf);
            }
            return arDat;

        }

        // タイトル行作成
        public System.Collections.ArrayList GetPrintTitle()
        {
            // Builds title lines from each cell's own Name, walking all 60 cells row by row. This
            // includes row 5 and cells such as row 0 columns 8 and 9 that GetPrintData never
            // prints, so positions follow grid order rather than either data layout.
            System.Collections.ArrayList arDat = new System.Collections.ArrayList();
            string buf = "";
            int xx = 40;
            buf = xx.ToString() + ",No,";
            xx = xx + 50;
            int i;
            int j;
            for (i = 0; i < 6; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    if (PSetArray[i, j].Sw == 1)
                    {
                        buf = buf + xx.ToString() + "," + PSetArray[i, j].Name + ",";
                        xx = xx + PSetArray[i, j].Ln;
                    }
                    if (xx > Len)
                    {
                        xx = stP;
                        arDat.Add(buf);
                        buf = "";
                    }
                }
            }
            // Adds the last partial line only when it holds text.
            if (buf.Length > 0)
            {
                arDat.Add(buf);
            }
            return arDat;
        }
    }
}
