/*
 * Loads a comma-separated text file into a details list view and prints it as a ruled table. The
 * caller sets strFlnm, and optionally SwColumn and the two width-settings names, before the form
 * loads; SetListView then builds the columns, rows and the LvcdList records whose positions place
 * each printed column. Page settings and the row reached so far are static, so every instance
 * shares them and they carry over between the PrintPage calls of one job. The 設定 menu writes the
 * window size and column widths in the two-line layout that SetListView reads back through
 * strFrmSizeColumnWidth.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using ObvoZo.ClsSET;

namespace ObvoZo.ClsCSV
{
    /// <summary>
    /// Shows the contents of a CSV file in a list and prints it.
    /// </summary>
    public class FormDisplayA : System.Windows.Forms.Form
    {
        public FormDisplayA()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Des
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        private const double Inch100ToMM = 25.4 / 100; //Definition of 100 double density inches
        private const double MmToInch100 = 100 / 25.4; //Definition of 100 double density inches

        /// <summary>
        /// Must be set before the form loads, since FormDisplay_Load reads it; it is also printed
        /// in each page header.
        /// </summary>
        public string strFlnm = "";
        public string strColumnWidth = "";
        /// <summary>
        /// When not empty, names a file whose first line is "width,height" for the form and whose
        /// second line is the column widths, as MenuSetColumnWidthA_Click writes them.
        /// </summary>
        public string strFrmSizeColumnWidth = "";
        /// <summary>
        /// One record per list view column, with the No column at index 0; the print methods take
        /// column x positions from it.
        /// </summary>
        private ClsListViewColumnDataList LvcdList = new ClsListViewColumnDataList();
        private PrintDialog prDialog = new PrintDialog();

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEND;
        private System.Windows.Forms.ToolStripMenuItem MenuPrinterSET;
        private System.Windows.Forms.ToolStripMenuItem MenuPageSET;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintGO;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintPreView;

        //
        private static PageSettings storedPageSettings = null;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbFlnm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripMenuItem MenuSet;
        private System.Windows.Forms.ToolStripMenuItem MenuSetColumnWidth;
        private System.Windows.Forms.ToolStripMenuItem MenuSetColumnWidthA;

        /// <summary>
        /// StartCount is the first row of the next page; both counters are reset after the last
        /// page.
        /// </summary>
        private static int PrintPageCount = 0;
        private static int StartCount = 0;
        /// <summary>
        /// The frame methods draw this many plus one ruled row boxes, so the frame length follows
        /// these values.
        /// </summary>
        private static float LinesPerPageYoko = 40; //Add 40 and see what it looks like.
        private static float LinesPerPageTate = 60; //Add 40 and see what it looks like.

        /// <summary>
        /// 0 treats row 0 of the file as column titles; any other value numbers the columns 000,
        /// 001, ... and shows row 0 as data.
        /// </summary>
        public int SwColumn;
        private int SwPrintScale = 0;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDisplayA));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrinterSET = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPageSET = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintGO = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEND = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSet = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetColumnWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetColumnWidthA = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbFlnm = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.CmdEND = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMenu,
            this.MenuSet});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(717, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuItemMenu
            // 
            this.MenuItemMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemPrint,
            this.MenuItemEND});
            this.MenuItemMenu.Name = "MenuItemMenu";
            this.MenuItemMenu.Size = new System.Drawing.Size(44, 20);
            this.MenuItemMenu.Text = "Menu";
            // 
            // MenuItemPrint
            // 
            this.MenuItemPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPrinterSET,
            this.MenuPageSET,
            this.MenuPrintPreView,
            this.MenuPrintGO});
            this.MenuItemPrint.Name = "MenuItemPrint";
            this.MenuItemPrint.Size = new System.Drawing.Size(94, 22);
            this.MenuItemPrint.Text = "印刷";
            // 
            // MenuPrinterSET
            // 
            this.MenuPrinterSET.Name = "MenuPrinterSET";
            this.MenuPrinterSET.Size = new System.Drawing.Size(140, 22);
            this.MenuPrinterSET.Text = "Printer SET";
            this.MenuPrinterSET.Click += new System.EventHandler(this.MenuPrinterSET_Click);
            // 
            // MenuPageSET
            // 
            this.MenuPageSET.Name = "MenuPageSET";
            this.MenuPageSET.Size = new System.Drawing.Size(140, 22);
            this.MenuPageSET.Text = "Page SET";
            this.MenuPageSET.Click += new System.EventHandler(this.MenuPageSET_Click);
            // 
            // MenuPrintPreView
            // 
            this.MenuPrintPreView.Name = "MenuPrintPreView";
            this.MenuPrintPreView.Size = new System.Drawing.Size(140, 22);
            this.MenuPrintPreView.Text = "Print PreView";
            this.MenuPrintPreView.Click += new System.EventHandler(this.MenuPrintPreView_Click);
            // 
            // MenuPrintGO
            // 
            this.MenuPrintGO.Name = "MenuPrintGO";
            this.MenuPrintGO.Size = new System.Drawing.Size(140, 22);
            this.MenuPrintGO.Text = "Print";
            this.MenuPrintGO.Click += new System.EventHandler(this.MenuPrintGO_Click);
            // 
            // MenuItemEND
            // 
            this.MenuItemEND.Name = "MenuItemEND";
            this.MenuItemEND.Size = new System.Drawing.Size(94, 22);
            this.MenuItemEND.Text = "END";
            this.MenuItemEND.Click += new System.EventHandler(this.MenuItemEND_Click);
            // 
            // MenuSet
            // 
            this.MenuSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSetColumnWidth,
            this.MenuSetColumnWidthA});
            this.MenuSet.Name = "MenuSet";
            this.MenuSet.Size = new System.Drawing.Size(41, 20);
            this.MenuSet.Text = "設定";
            // 
            // MenuSetColumnWidth
            // 
            this.MenuSetColumnWidth.Name = "MenuSetColumnWidth";
            this.MenuSetColumnWidth.Size = new System.Drawing.Size(152, 22);
            this.MenuSetColumnWidth.Text = "項目幅設定";
            this.MenuSetColumnWidth.Visible = false;
            this.MenuSetColumnWidth.Click += new System.EventHandler(this.MenuSetColumnWidth_Click);
            // 
            // MenuSetColumnWidthA
            // 
            this.MenuSetColumnWidthA.Name = "MenuSetColumnWidthA";
            this.MenuSetColumnWidthA.Size = new System.Drawing.Size(152, 22);
            this.MenuSetColumnWidthA.Text = "項目幅設定A";
            this.MenuSetColumnWidthA.Click += new System.EventHandler(this.MenuSetColumnWidthA_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbFlnm);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(717, 44);
            this.panel1.TabIndex = 5;
            // 
            // tbFlnm
            // 
            this.tbFlnm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbFlnm.Location = new System.Drawing.Point(0, 25);
            this.tbFlnm.Name = "tbFlnm";
            this.tbFlnm.Size = new System.Drawing.Size(717, 19);
            this.tbFlnm.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "File Name";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.CmdEND);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 437);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(717, 37);
            this.panel2.TabIndex = 6;
            // 
            // CmdEND
            // 
            this.CmdEND.Dock = System.Windows.Forms.DockStyle.Right;
            this.CmdEND.Location = new System.Drawing.Point(642, 0);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 37);
            this.CmdEND.TabIndex = 4;
            this.CmdEND.Text = "END";
            this.CmdEND.UseVisualStyleBackColor = true;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 68);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(717, 369);
            this.panel3.TabIndex = 7;
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(717, 369);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // FormDisplayA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 474);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormDisplayA";
            this.Text = "FormDisplay";
            this.Load += new System.EventHandler(this.FormDisplay_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region フォームロード

        private void FormDisplay_Load(object sender, System.EventArgs e)
        {
            tbFlnm.Text = strFlnm;
            SetListView();
        }

        private void SetListView()
        {
            // Each entry is used as one text line; strl needs at least one line, since row 0 is
            // read in both modes.
            ArrayList strl = ClsSystem.GetStringData(0, strFlnm);
            int cmax = 0, cnt = 0;
            if (SwColumn == 0)
            {
                string strID = (string)strl[0];
                // Quotes are removed before splitting, so every comma, inside quotes or not,
                // starts a new cell.
                strID = strID.Replace("\"", "");
                string[] strColumns = strID.Split(',');

                listView1.Columns.Clear();
                LvcdList.Init();
                listView1.Columns.Add("No");
                LvcdList.SetTitle("No");
                // The column count comes from row 0 alone. A later row with fewer cells is padded
                // with empty cells at the copy below, and extra cells are dropped.
                cmax = strColumns.Length;
                for (int i = 0; i < cmax; i++)
                {
                    listView1.Columns.Add(strColumns[i]);
                    LvcdList.SetTitle(strColumns[i]);
                }
                // Makes the data loop skip the title row; in numbered mode cnt stays 0, so row 0
                // becomes data too.
                cnt = 1;
            }
            else
            {
                string strID = (string)strl[0];
                strID = strID.Replace("\"", "");
                string[] strColumns = strID.Split(',');
                listView1.Columns.Clear();
                LvcdList.Init();
                listView1.Columns.Add("No");
                LvcdList.SetTitle("No");
                cmax = strColumns.Length;
                for (int i = 0; i < cmax; i++)
                {
                    // Titles are three digits, e.g. column 12 is titled "012".
                    String stx = i.ToString("000");
                    listView1.Columns.Add((string)stx);
                    LvcdList.SetTitle((stx));
                }

            }
            for (int i = cnt; i < strl.Count; i++)
            {
                string stk = (string)strl[i];
                stk = stk.Replace("\"", "");
                string[] listViewItems = stk.Split(',');

                string[] pls = new string[cmax + 1];
                // The No cell holds the line's index in the file, so the first data row shows 1
                // with a title row and 0 in numbered mode.
                pls[0] = (i).ToString();
                LvcdList.Set(0, pls[0]);
                for (int j = 0; j < cmax; j++)
                {
                    pls[j + 1] = j < listViewItems.Length ? listViewItems[j] : "";
                    LvcdList.Set(j + 1, pls[j + 1]);
                }
                ListViewItem lvi = new ListViewItem(pls);
                listView1.Items.Add(lvi);
            }

            LvcdList.Calc();
            if (strColumnWidth != "")
            {
                LvcdList.LoadColumnWidthList(strColumnWidth);
            }
            if (strFrmSizeColumnWidth != "")
            {
            // The file needs two lines, the first with at least width and height; the form is
            // resized before the stored column widths are loaded.
            ArrayList arrFrm = ClsSystem.GetStringData(strFrmSizeColumnWidth);
            string stif = (string)arrFrm[0];
            string[] stifa = stif.Split(',');
            int sw = ClsValue.StrToInt(stifa[0]);
            int sh = ClsValue.StrToInt(stifa[1]);
            this.Size = new Size(sw, sh);
            LvcdList.LoadColumnWidths((string)arrFrm[1]);
            }
            // Copies each record's width to the matching list view column; cmax + 1 covers the No
            // column at index 0.
            for (int j = 0; j < cmax + 1; j++)
            {
                ClsListViewColumnData tmp = (ClsListViewColumnData)LvcdList[j];
                listView1.Columns[j].Width = tmp.Width;
            }
            LvcdList.CalcPos();
        }

        #endregion

        #region 印刷ボタン
        /// <summary>
        /// Disposing the form closes it; the END menu item does the same.
        /// </summary>
        private void CmdEND_Click(object sender, System.EventArgs e)
        {
            this.Dispose();
        }

        private void MenuItemEND_Click(object sender, System.EventArgs e)
        {
            this.Dispose();
        }

        private void DrawString(PrintPageEventArgs e, ArrayList strList, float yPos)
        {
            //Printing process
            System.Drawing.Font fnt1 = new System.Drawing.Font("ＭＳ 明朝", 10);
            for (int i = 0; i < strList.Count; i++)
            {
                string str = (string)strList[i];
                // Cell i is drawn at column i's stored x position, so strList must be in column
                // order with No first.
                e.Graphics.DrawString(str, fnt1, Brushes.Black, (float)LvcdList.Pos(i), yPos, new StringFormat());
            }
        }
        private void SetPageSetting()
        {
            // The first call creates landscape settings; later calls and other instances reuse the
            // same static object.
            if (storedPageSettings == null)
            {
                // 保存した設定内容がない場合は新規作成
                storedPageSettings = new PageSettings();
                // 文書を横置きに変更
                storedPageSettings.Landscape = true;
            }
            // PrintDocumentに設定を渡す
            this.printDocument1.DefaultPageSettings = storedPageSettings;
        }

        private void MenuPrinterSET_Click(object sender, System.EventArgs e)
        {
            SetPageSetting();
            prDialog.Document = printDocument1;
            DialogResult dlgr = prDialog.ShowDialog();
            if (dlgr == DialogResult.OK)
            {
                printDocument1.DefaultPageSettings = prDialog.Document.DefaultPageSettings;
            }
        }

        private void MenuPageSET_Click(object sender, System.EventArgs e)
        {
            PageSet();
        }

        private void PageSet()
        {
            // ページ設定図表示処理
            try
            {
                SetPageSetting();
                PageSetupDialog ps1 = new PageSetupDialog();
                // The dialog edits the shared settings; on OK they are stored again so later
                // previews and prints use them.
                ps1.PageSettings = storedPageSettings;
                // ページ設定ダイアログ表示
                if (ps1.ShowDialog() == DialogResult.OK)
                {
                    // 設定内容をメンバ変数に保持
                    storedPageSettings = ps1.PageSettings;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(" Error " + err.Message);
            }
        }

        private void MenuPrintPreView_Click(object sender, System.EventArgs e)
        {
            SwPrintScale = 1;
            try
            {
                SetPageSetting();
                // A new preview dialog replaces the designer one each time; its preview runs
                // printDocument1_PrintPage for every page.
                printPreviewDialog1 = new PrintPreviewDialog();
                printPreviewDialog1.Document = printDocument1;
                printPreviewDialog1.Size = new Size(600, 329);
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }

        private void MenuPrintGO_Click(object sender, System.EventArgs e)
        {
            SwPrintScale = 0;
            try
            {
                SetPageSetting();
                prDialog.Document = printDocument1;
                DialogResult dlgr = prDialog.ShowDialog();
                if (dlgr == DialogResult.OK)
                {
                    printDocument1.DefaultPageSettings = prDialog.Document.DefaultPageSettings;
                    // Print raises PrintPage once per page until HasMorePages is false.
                    printDocument1.Print();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(" Printing Error " + err.Message);
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //Printing process
            System.Drawing.Font fnt1 = new System.Drawing.Font("ＭＳ 明朝", 10);
	        int SwPrintEnd;
		    
            float LinesPerPage = 0;
            Rectangle margineBounds = e.MarginBounds;
            int x = margineBounds.Left;
            int y = e.MarginBounds.Top;

            // LvcdList is refreshed from the list view at the start of each page.
            LvcdList.SetWidth(listView1);

		    try
		    {
                // storedPageSettings is dereferenced below with no null check; the menu handlers
                // call SetPageSetting first, which makes sure it is set.
                if (storedPageSettings != null)
                {
                    this.printDocument1.DefaultPageSettings = storedPageSettings;
                }
		    	LinesPerPage = LinesPerPageTate;
		        if(storedPageSettings.Landscape){
		    		LinesPerPage= LinesPerPageYoko;
		    	}
			    // PrintOutB returns how many rows it drew, moving StartCount to the next page's
			    // first row. E.g. 100 rows in landscape: pages start at rows 0, 40 and 80, the
			    // third draws 20, StartCount reaches 100 and printing stops.
			    SwPrintEnd = PrintOutB(e, StartCount, LinesPerPage);
			    StartCount = StartCount + SwPrintEnd;
			    PrintPageCount ++;
		            
		    		// 主線の描画
                if (storedPageSettings.Landscape)
                {
                    // The frame and titles are drawn after the rows, on the same page.
                    DrawWakuYoko(e);
                }
                else
                {
                    DrawWakuTate(e);
                }
			    
			    if (StartCount < listView1.Items.Count)
			    {
				    e.HasMorePages = true;
			    }
			    else
			    {
				    e.HasMorePages = false;
				    // Reset so the next print or preview starts again at row 0.
				    PrintPageCount = 0;
				    StartCount = 0;
			    }
		    }
            catch (Exception err)
		    {
                MessageBox.Show(err.ToString());
		    }
        }

        // 印刷出力メソッドB
        private int PrintOutB(PrintPageEventArgs e, int stCount, float LinesPerPage)
        {
		    float ps1y=0;
		    int i0 = 0;

            for (int i = stCount; i < listView1.Items.Count; i++)
            {
			    ArrayList plst = new ArrayList();
			    // Page row i0 is drawn at y = 100 + 16 × i0, the top of ruled box i0; e.g. the
			    // third row on a page sits at y = 132.
			    ps1y = 100 + i0 * 16;

			    string stk="";
                int id= i + 1;
                // id - 1 equals i, so every step draws one list item with all its subitems, No
                // first.
                if (id <= listView1.Items.Count)
                {
                    ListViewItem items = (listView1.Items[id - 1]);
                    for (int j = 0, max = items.SubItems.Count; j < max; j++)
                    {
                        stk = items.SubItems[j].Text;
                        plst.Add(stk);
                    }
                }
                DrawString(e, plst, ps1y);
                i0++;

                // The returned count is LinesPerPage or the rows left, whichever is smaller.
                if (i0 >= LinesPerPage)
                {
                    break;
                }
            }
            return i0;
        }

        private void DrawWakuYoko(PrintPageEventArgs e)
        {
            Pen pn1 = new Pen(Brushes.Black, 1);
            int h = 10, w = 10, x = 100, y = 100;
            System.Drawing.Font ff = new System.Drawing.Font("ＭＳ 明朝", 12);
            float mgy = 60;
            // The header shows the file name and the time of printing at y = 60, with the column
            // titles at y = 80.
            string nw=strFlnm + "   " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            e.Graphics.DrawString(nw, ff, Brushes.Black, 80, mgy, new StringFormat());
            mgy = 80;

			ArrayList top=LvcdList.GetTopMeimoku();
            DrawString(e, top, mgy);


            System.Drawing.Font ffa = new System.Drawing.Font("ＭＳ 明朝", 11);
			h = 35;
			w = 80;
			x = 1050;
			y = 20;
            // DrawRectangle takes (x, y, width, height) = (h, w, x, y): a title band at left 35,
            // top 80, 1050 wide and 20 high, ending at y = 100 where the row boxes begin.
            e.Graphics.DrawRectangle(pn1, h, w, x, y);
    		int BasX=h;
			w = 100;
			y=16;
            // Draws 41 row boxes 16 high from y = 100, the last ending at y = 756.
            for (int i = 0; i < LinesPerPageYoko + 1; i++)
            {
                int nw1=w+i*y;
                e.Graphics.DrawRectangle(pn1, BasX, nw1, x, y);
            }

			w = 80;
			// t2 = 16 × 40 + 100 + 16 = 756, the bottom of the last row box, so column lines run
			// from the title band through all rows.
			int t2=y*(int) LinesPerPageYoko + 100 + y;
            foreach (ClsListViewColumnData tmp in LvcdList)
            {
                // Each line sits 5 units left of the x where that column's text starts.
                h = tmp.Pos - 5;
				e.Graphics.DrawLine(pn1, h, w, h, t2);
            }
        }

        private void DrawWakuTate(PrintPageEventArgs e)
        {
            Pen pn1 = new Pen(Brushes.Black, 1);
            int h = 10, w = 10, x = 100, y = 100;
            System.Drawing.Font ff = new System.Drawing.Font("ＭＳ 明朝", 12);
            float mgy = 60;
            string nw = strFlnm + "   " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            e.Graphics.DrawString(nw, ff, Brushes.Black, 80, mgy, new StringFormat());
            mgy = 80;

            ArrayList top = LvcdList.GetTopMeimoku();
            DrawString(e, top, mgy);


            System.Drawing.Font ffa = new System.Drawing.Font("ＭＳ 明朝", 11);
            h = 35;
            w = 80;
            x = 750;
            y = 20;
            // Same layout as DrawWakuYoko but 750 wide.
            e.Graphics.DrawRectangle(pn1, h, w, x, y);
            int BasX = h;
            w = 100;
            y = 16;
            for (int i = 0; i < LinesPerPageTate + 1; i++)
            {
                int nw1 = w + i * y;
                e.Graphics.DrawRectangle(pn1, BasX, nw1, x, y);
            }

            w = 80;
            // With 61 row boxes the column lines end at 16 × 60 + 100 + 16 = 1076.
            int t2 = y * (int)LinesPerPageTate + 100 + y;
            foreach (ClsListViewColumnData tmp in LvcdList)
            {
                h = tmp.Pos - 5;
                e.Graphics.DrawLine(pn1, h, w, h, t2);
            }
        }
        #endregion

        #region 列幅設定
        private void MenuSetColumnWidth_Click(object sender, System.EventArgs e)
        {
            // Reached only from a hidden menu item; writes to the fixed name Tmp.Width.
            LvcdList.SetWidth(listView1);
            LvcdList.SaveColumnWidthList("Tmp.Width");
        }

        private void MenuSetColumnWidthA_Click(object sender, System.EventArgs e)
        {
            ArrayList clw = new ArrayList();
            string sta;
            string stb;

            // First saved line is "width,height" of the form, second the column widths, the order
            // SetListView reads them in.
            sta = this.Size.Width.ToString() + "," + this.Size.Height.ToString();
            clw.Add(sta);
            LvcdList.SetWidth(listView1);
            sta = LvcdList.GetColumnWidths();
            clw.Add(sta);

            // The file name comes from the form caption, e.g. FormDisplay.FrmWidth with the
            // designer caption.
            stb = Text + ".FrmWidth";
            ClsSystem.PutStringData(stb, clw);
        }
        #endregion
    }
}
