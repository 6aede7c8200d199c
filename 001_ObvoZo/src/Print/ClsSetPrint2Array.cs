/*
 * Turns a 6-by-10 grid of ClsSetPrint2 cells into print settings and builds print lines from them.
 * Load and Save move the grid to and from a string list through ClsSystem, one entry per cell in
 * row-major order. The print methods read the grid to choose which ListView subitems or column
 * headers to print and where. Each output line is a run of "position,text," pairs. When the
 * running position passes Len, the line is closed and the next field starts again at stP. Init,
 * Load or a Set on every cell must run before Save or any print method, because a new grid holds
 * only nulls.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Imaging;

using ObvoZo;
using ObvoZo.ClsDateTime;
using ObvoZo.Print;

namespace ObvoZo.Print
{
    /*-------------------------------------------------------------------------
     * クラス：ClsSetPrint2Array
     *-----------------------------------------------------------------------*/
    public class ClsSetPrint2Array
    {
        /// <summary>
        /// File name used by the parameterless Load and Save; the overloads that take a name ignore
        /// it.
        /// </summary>
        public string strFlnm = "PrintSet2.PrnINI";
        public string strPath = "";
        /// <summary>
        /// Grid of print settings, 6 rows of 10. Row 5 is read only by Load, Save and the
        /// parameterless GetPrintTitle. Until Init or Load runs, every element is null.
        /// </summary>
        public ClsSetPrint2[,] PSetArray = new ClsSetPrint2[6, 10];

        /// <summary>
        /// Position limit for one output line: once the running position goes past this value, the
        /// current line is closed.
        /// </summary>
        public int Len=1000;
        /// <summary>
        /// Position where each continuation line starts after a wrap.
        /// </summary>
        public int stP=150;
        //*********************************************************************
        #region　Init
        /*-------------------------------------------------------------------------
         * プロシージャ：Init
         * 書　式：sub　Init( )
         *-----------------------------------------------------------------------*/
        #endregion
        public void Init()
        {
            // Fills all 60 cells with default ClsSetPrint2 objects, throwing away any earlier
            // settings.
            for (int i = 0; i < 6; i++) {

                for (int n = 0; n < 10; n++) {

                    // Each cell gets its own instance, so SetSw on one cell changes only that cell.
                    PSetArray[i, n] = new ClsSetPrint2();
                    
                }
            }
            
        }
        //*********************************************************************
        #region　SetSw
        /*-------------------------------------------------------------------------
         * プロシージャ：SetSw
         *-----------------------------------------------------------------------*/
        #endregion
        public void SetSw(int xx, int yy,  int chk)
        {

            // This changes the object in place instead of replacing it.
            PSetArray[xx, yy].Sw = chk;

            
        }
        //*********************************************************************
        #region　Set
        /*-------------------------------------------------------------------------
         * プロシージャ：Set
         *-----------------------------------------------------------------------*/
        #endregion
        public void Set(int xx, int yy, bool chk, string str)
        {
            // Puts a new instance in the cell instead of updating the old one, so code still
            // holding the previous cell object will not see this change.
            ClsSetPrint2 dt = new ClsSetPrint2();
            dt.Set(chk, str);
            PSetArray[xx, yy] = dt;

            
        }
        //*********************************************************************
        #region　Load
        /*-------------------------------------------------------------------------
         * プロシージャ：Load
         * 書　式：sub　Load( )
         *-----------------------------------------------------------------------*/
        #endregion
        public void Load()
        {
            ClsSetPrint2 tmp;

            // Resets the grid first, so any cell with no matching entry in the file keeps its Init
            // default, not a value from an earlier load.
            Init();

            ArrayList sbuf;
            // The returned entries are consumed in order; each one is parsed into one cell.
            sbuf = ClsSystem.GetStringData(0, this.strFlnm);

            int ix = 0;
            int jx=0;

            foreach (string str in sbuf) {

                tmp = new ClsSetPrint2();
                tmp.Set(str);
                // Cells fill row-major, ten per row. Entry 23, for example, lands at row 2, column
                // 3. A 61st entry would try to write row 6, which is outside the array and throws.
                PSetArray[ix, jx] = tmp;

                // After column 9 the column index returns to 0 and the row moves down. For
                // example, jx goes from 9 to 10, which triggers ix+1, jx=0.
                jx ++;
                if (jx> 9) {
                    ix++;
                    jx = 0;
                }
            }
            
        }
        //*********************************************************************
        #region　Load
        /*-------------------------------------------------------------------------
         * プロシージャ：Load
         * 書　式：sub　Load(ByVal strPathFlnm As String)
         *-----------------------------------------------------------------------*/
        #endregion
        public void Load(string strPathFlnm)
        {
            ClsSetPrint2 tmp;

            // Same as the parameterless Load, but reads from the path given by the caller instead
            // of strFlnm.
            Init();

            ArrayList sbuf;
            sbuf = ClsSystem.GetStringData(0, strPathFlnm);

            int ix = 0;
            int jx = 0;

            foreach (string str in sbuf) {

                tmp = new ClsSetPrint2();
                tmp.Set(str);
                PSetArray[ix, jx] = tmp;

                jx++;
                if (jx > 9) {
                    ix++;
                    jx = 0;
                }
            }
            
        }
        //*********************************************************************
        #region　Save
        /*-------------------------------------------------------------------------
         * プロシージャ：Save
         * 書　式：sub　Save( )
         *-----------------------------------------------------------------------*/
        #endregion
        public void Save()
        {
            string str;

            ArrayList fn = new ArrayList();

            // Writes all 60 cells in the same row-major order Load reads them, so a save followed
            // by a load puts each cell back in its place.
            for (int xx = 0; xx < 6; xx++) {
                for (int yy = 0; yy < 10; yy++) {
                    // A null cell here throws, so Init or Load must have run first.
                    ClsSetPrint2 dat = PSetArray[xx, yy];
                    str = dat.Save();
                    fn.Add(str);
                }
            }
           

            // Writes to strFlnm; the overload below writes to a path given by the caller.
            ClsSystem.PutStringData(this.strFlnm, fn);


            
        }
        //*********************************************************************
        #region　Save
        /*-------------------------------------------------------------------------
         * プロシージャ：Save
         * 書　式：sub　Save(ByVal strPathFlnm As String)
         *-----------------------------------------------------------------------*/
        #endregion
        public void Save(string strPathFlnm)
        {
            string str;

            ArrayList fn = new ArrayList();

            for (int i = 0; i < 6; i++) {
                for (int n = 0; n < 10; n++) {
                    ClsSetPrint2 dat = PSetArray[i, n];
                    str = dat.Save();
                    fn.Add(str);
                }
            }
            

            // The output has the same 60-entry, row-major layout as the parameterless Save.
            ClsSystem.PutStringData(strPathFlnm, fn);

        }
        //*********************************************************************
        #region　GetPrintData
        /*-------------------------------------------------------------------------
         * プロシージャ：GetPrintData
         *-----------------------------------------------------------------------*/
        #endregion
        public ArrayList GetPrintData(int no, ListViewItem dat)
        {
            
            // Builds one record's print lines. Each enabled cell (Sw == 1) adds the current
            // position and one subitem's text, then moves the position forward by that cell's Ln.
            // The result always holds at least one line, because the first line starts with the
            // record number.
            ArrayList fn = new ArrayList();
            
            string ln="";
            int n=40;
            // The record number is always printed first at position 40, padded to four digits. For
            // example, no = 7 gives "40,0007,". Position 90 is the next free one.
            ln =n.ToString()+","+ no.ToString("0000")+"," ;
            n =  n + 50;

            for (int i = 0; i < 5; i++) {
                if (PSetArray[0, i].Sw == 1) {
                    // Row 0, cells 0 to 4 print subitems 1 to 5. Reading a subitem only happens
                    // when the cell is enabled, so a ListViewItem with too few subitems throws
                    // only for enabled cells.
                    ln = ln + n.ToString() + "," + dat.SubItems[1 + i].Text + ",";
                    n = n + PSetArray[0, i].Ln;
                }
                // The wrap test runs after the field is appended, so the field that crosses Len
                // stays on the current line. Example with Ln 300 each: 90, 390, 690, 990, then
                // 1290 > 1000 closes the line holding four fields, and the next field starts at
                // 150.
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            if (PSetArray[0, 5].Sw == 1) {

                // The first argument to ClsYMD.GetYear is today's date; the "/" in the format is
                // the current culture's date separator. The second argument is subitem 5. The
                // result is what gets printed.
                DateTime dt = DateTime.Now;
                string n1 = dt.ToString("yyyy/MM/dd");
                string n2 = dat.SubItems[5].Text;
                int age = ClsYMD.GetYear(n1, n2);

                ln = ln + n.ToString() + "," + age.ToString() + ",";
                n = n + PSetArray[0, 5].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }


            if (PSetArray[0, 6].Sw == 1) {
                // Cells 6 and 7 of row 0 print subitems 11 and 12, skipping the 6 to 10 range that
                // row 1 prints next.
                ln = ln + n.ToString() + "," + dat.SubItems[11].Text + ",";
                n = n + PSetArray[0, 6].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }

            if (PSetArray[0, 7].Sw == 1) {
                ln = ln + n.ToString() + "," + dat.SubItems[12].Text + ",";
                n = n + PSetArray[0, 7].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }


            for (int i = 0; i < 5; i++) {
                if (PSetArray[1, i].Sw == 1) {
                    // Row 1, cells 0 to 4 print subitems 6 to 10.
                    ln = ln + n.ToString() + "," + dat.SubItems[6 + i].Text + ",";
                    n = n + PSetArray[1, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }
            
            

            for (int i = 0; i < 4; i++) {
                if (PSetArray[2, i].Sw == 1) {
                    // Row 2 uses only cells 0 to 3, mapped to subitems 19 to 22. It is printed
                    // before row 3, even though row 3 reads lower subitem numbers.
                    ln = ln + n.ToString() + "," + dat.SubItems[19 + i].Text + ",";
                    n = n + PSetArray[2, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 6; i++) {
                if (PSetArray[3, i].Sw == 1) {
                    // Row 3, cells 0 to 5 print subitems 13 to 18.
                    ln = ln + n.ToString() + "," + dat.SubItems[13 + i].Text + ",";
                    n = n + PSetArray[3, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 5; i++) {
                if (PSetArray[4, i].Sw == 1) {
                    // Row 4, cells 0 to 4 print subitems 23 to 27. Cells 5 to 9 of this row and
                    // all of row 5 are never read here.
                    ln = ln + n.ToString() + "," + dat.SubItems[23 + i].Text + ",";
                    n = n + PSetArray[4, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            // Adds the last partial line. If a wrap happened on the final cell and nothing came
            // after it, ln is empty and no blank line is added.
            if (ln.Length > 0) {
                fn.Add(ln);
            }
            
            return fn;

            
        }
        //*********************************************************************
        #region　GetPrintDataKimono
        /*-------------------------------------------------------------------------
         * プロシージャ：GetPrintDataKimono
         *-----------------------------------------------------------------------*/
        #endregion
        public ArrayList GetPrintDataKimono(int no, ListViewItem dat)
        {
            
            // Same line-building and wrapping rules as GetPrintData, but with a different mapping
            // from cells to subitems. All ten cells of rows 0 and 4 are used.
            ArrayList fn = new ArrayList();
            
            string ln="";
            int n = 40;
            ln = n.ToString() + "," + no.ToString("0000") + ",";
            n = n + 50;

            for (int i = 0; i < 1; i++) {
                if (PSetArray[0, i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[1 + i].Text + ",";
                    n = n + PSetArray[0, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 1; i++) {
                if (PSetArray[0, 1 + i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[2 + i].Text + ",";
                    n = n + PSetArray[0, 1 + i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            if (PSetArray[0, 2].Sw == 1) {
                // Cell 2 of row 0 prints subitems 3 and 4 as one field, joined by a space.
                ln = ln + n.ToString() + "," + dat.SubItems[3].Text + " " + dat.SubItems[4].Text + ",";
                n = n + PSetArray[0, 2].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }

            for (int i = 0; i < 2; i++) {
                if (PSetArray[0, 3 + i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[5 + i].Text + ",";
                    n = n + PSetArray[0, 3 + i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            if (PSetArray[0, 5].Sw == 1) {
                // Cells 5 and 6 of row 0 read subitems 8 and then 7, in that order.
                ln = ln + n.ToString() + "," + dat.SubItems[8].Text + ",";
                n = n + PSetArray[0, 5].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }

            if (PSetArray[0, 6].Sw == 1) {
                ln = ln + n.ToString() + "," + dat.SubItems[7].Text + ",";
                n = n + PSetArray[0, 6].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }

            if (PSetArray[0, 7].Sw == 1) {

                DateTime dt = DateTime.Now;
                string n1 = dt.ToString("yyyy/MM/dd");
                // The age-style field takes its second argument from subitem 7, the same subitem
                // cell 6 prints.
                string n2 = dat.SubItems[7].Text;
                int age = ClsYMD.GetYear(n1, n2);

                ln = ln + n.ToString() + "," + age.ToString() + ",";
                n = n + PSetArray[0, 7].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }

            for (int i = 0; i < 2; i++) {
                if (PSetArray[0, 8 + i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[9 + i].Text + ",";
                    n = n + PSetArray[0, 8 + i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            

//------------------------------------------------------------------------------

            for (int i = 0; i < 1; i++) {
                if (PSetArray[1, i].Sw == 1) {
                    // Cell 0 of row 1 joins subitems 12 and 13 with a hyphen into one field. Cells
                    // 1 to 4 then print subitems 14 to 17.
                    ln = ln + n.ToString() + "," + dat.SubItems[12+ i].Text + "-" + dat.SubItems[13+ i].Text+",";
                    n = n + PSetArray[1, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 1; i++) {
                if (PSetArray[1, 1 + i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[14 + i].Text + ",";
                    n = n + PSetArray[1, 1 + i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 1; i++) {
                if (PSetArray[1, 2 + i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[15 + i].Text + ",";
                    n = n + PSetArray[1, 2 + i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 1; i++) {
                if (PSetArray[1, 3 + i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[16 + i].Text + ",";
                    n = n + PSetArray[1, 3 + i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 1; i++) {
                if (PSetArray[1, 4 + i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[17 + i].Text + ",";
                    n = n + PSetArray[1, 4 + i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

//------------------------------------------------------------------------------


            for (int i = 0; i < 7; i++) {
                if (PSetArray[2, i].Sw == 1) {
                    // Row 2, cells 0 to 6 print subitems 18 to 24.
                    ln = ln + n.ToString() + "," + dat.SubItems[18 + i].Text + ",";
                    n = n + PSetArray[2, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 8; i++) {
                if (PSetArray[3, i].Sw == 1) {
                    // Row 3, cells 0 to 7 print subitems 35 to 42. Row 4 comes after and reads the
                    // lower range 25 to 34.
                    ln = ln + n.ToString() + "," + dat.SubItems[35 + i].Text + ",";
                    n = n + PSetArray[3, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 10; i++) {
                if (PSetArray[4, i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat.SubItems[25 + i].Text + ",";
                    n = n + PSetArray[4, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }
            
            // Closes the final line the same way GetPrintData does.
            if (ln.Length > 0) {
                fn.Add(ln);
            }
            
            return fn;

            
        }
        //*********************************************************************
        #region　GetPrintTitle
        /*-------------------------------------------------------------------------
         * プロシージャ：GetPrintTitle
         *-----------------------------------------------------------------------*/
        #endregion
        public ArrayList GetPrintTitle(ListView.ColumnHeaderCollection dat)
        {
            
            // Follows the same cell visits and the same Ln steps as GetPrintData, so each heading
            // lands at the same position as its data field. The difference is that it prints
            // column header text, with "No" in place of the record number.
            ArrayList fn = new ArrayList();
            
            string ln="";
            int n=40;
            ln =n.ToString()+",No,";
            n =  n + 50;

            for (int i = 0; i < 5; i++) {
                if (PSetArray[0, i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat[1 + i].Text + ",";
                    n = n + PSetArray[0, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            if (PSetArray[0, 5].Sw == 1) {
                // This cell has no header column, so a fixed heading text is printed for it.
                ln = ln + n.ToString() + ",年齢,";
                n = n + PSetArray[0, 5].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }

            if (PSetArray[0, 6].Sw == 1) {
                // Headers 11 and 12 match the subitems GetPrintData prints for cells 6 and 7 of
                // row 0.
                ln = ln + n.ToString() + "," + dat[11].Text + ",";
                n = n + PSetArray[0, 6].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }

            if (PSetArray[0, 7].Sw == 1) {
                ln = ln + n.ToString() + "," + dat[12].Text + ",";
                n = n + PSetArray[0, 7].Ln;
            }
            if (n > this.Len) {
                n = this.stP;
                fn.Add(ln);
                ln = "";
            }


            for (int i = 0; i < 5; i++) {
                if (PSetArray[1, i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat[6 + i].Text + ",";
                    n = n + PSetArray[1, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 4; i++) {
                if (PSetArray[2, i].Sw == 1) {
                    // Rows 2 and 3 keep GetPrintData's order and header ranges, 19 to 22 and then
                    // 13 to 18, so positions stay aligned.
                    ln = ln + n.ToString() + "," + dat[19 + i].Text + ",";
                    n = n + PSetArray[2, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 6; i++) {
                if (PSetArray[3, i].Sw == 1) {
                    ln = ln + n.ToString() + "," + dat[13 + i].Text + ",";
                    n = n + PSetArray[3, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            for (int i = 0; i < 5; i++) {
                if (PSetArray[4, i].Sw == 1) {
                    // Headers 23 to 27 match GetPrintData's last row.
                    ln = ln + n.ToString() + "," + dat[23 + i].Text + ",";
                    n = n + PSetArray[4, i].Ln;
                }
                if (n > this.Len) {
                    n = this.stP;
                    fn.Add(ln);
                    ln = "";
                }
            }

            if (ln.Length > 0) {
                fn.Add(ln);
            }
            
            return fn;

            
        }
        //*********************************************************************
        #region　GetPrintTitle
        /*-------------------------------------------------------------------------
         * プロシージャ：GetPrintTitle
         *-----------------------------------------------------------------------*/
        #endregion
        public ArrayList GetPrintTitle()
        {

            // Builds headings from each cell's own Name, not from ListView columns.
            ArrayList fn = new ArrayList();

            string ln = "";
            int n = 40;
            ln = n.ToString() + ",No,";
            n = n + 50;


            // Visits all 60 cells, row 5 included. Its positions match GetPrintData only when
            // every cell that GetPrintData skips has Sw other than 1.
            for (int ix = 0; ix < 6; ix++) {
                for (int jx = 0; jx < 10; jx++) {

                    if (PSetArray[ix, jx].Sw == 1) {

                        ln = ln + n.ToString() + "," + PSetArray[ix, jx].Name + ",";
                        n = n + PSetArray[ix, jx].Ln;
                    }
                    // A disabled cell does not move n, so this test only wraps after an enabled
                    // cell.
                    if (n > this.Len) {
                        n = this.stP;
                        fn.Add(ln);
                        ln = "";
                    }
                }
            }

            // As in the other builders, a trailing line is added only if it holds text.
            if (ln.Length > 0) {
                fn.Add(ln);
            }

            return fn;

        }
    }
}
