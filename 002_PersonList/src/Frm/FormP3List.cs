/*
 * Shows a list of person records loaded from a file, lets the user pick one, edit it through the
 * text boxes or delete it, and prints either the selected person's sheet or the whole list. PList
 * holds the records. ShowList rebuilds listView1 from PList in order, so row i of the view is read
 * back as PList[i]. SelNo links the view, the boxes, the edit and delete buttons and the sheet
 * print. SwPrint, TitleList, PrintList and PrintCnt carry state from the print buttons into the
 * PrintPage handler, which the preview dialog calls page by page. Changes reach the file only
 * through the OK button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ObvoZo.Print;
using PersonList.ClsDbLib;
using PersonList.Print;

namespace PersonList.Frm
{
    /// <summary>
    /// データ編集: lists every record of the 個人情報 file, edits or deletes the selected one, and
    /// prints the selected person's sheet or the whole list through a print preview.
    /// </summary>
    public partial class FormP3List : Form
    {
        public FormP3List()
        {
            InitializeComponent();
        }

        //=======================================================================================
        public ClsDBFile DbFile = new ClsDBFile();
        /// <summary>
        /// Records in display order. Every element is cast to ClsPerson03, and list index i matches
        /// listView row i only while ShowList is the sole way rows are added.
        /// </summary>
        ClsPerson03List PList = new ClsPerson03List();

        /// <summary>
        /// Index of the row painted pink and used by edit, delete and the sheet print; -1 means none.
        /// </summary>
        int SelNo = -1;

        /// <summary>
        /// Reloaded from its file by LoadPrintSet before each print, so changes to the print
        /// settings take effect without reopening this form.
        /// </summary>
        ClsSetPrint3Array PSetArray = new ClsSetPrint3Array();
        ArrayList TitleList = new ArrayList();  // 一覧印刷 タイトル行
        ArrayList PrintList = new ArrayList();  // 一覧印刷 データ行
        int SwPrint = 0;                        // 0:個人票 1:一覧
        int PrintCnt = 0;                       // 次に印刷する PrintList の行

        //=======================================================================================
        private void FormP3List_Load(object sender, EventArgs e)
        {
            // Column 0 holds the row number, as in GetListViewItem; the headings follow in field
            // order.
            ClsDataName names = new ClsDataName();
            names.Init();
            listView1.Columns.Add("No");
            // Each comma-separated piece becomes one column, so an empty piece still adds a blank
            // heading.
            foreach (string str in names.GetData().Split(','))
            {
                listView1.Columns.Add(str);
            }

            // Reads the same file name that CmdOK_Click writes, and must run before ShowList fills
            // the view.
            PList.Load(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            ShowList();
        }

        //=======================================================================================
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int dcnt = listView1.SelectedIndices.Count;
            int cnt;
            // When a click clears the selection the count is 0: SelNo and the colours stay, so
            // edit, delete and the sheet print still act on the last chosen row.
            if (dcnt > 0)
            {
                cnt = listView1.SelectedIndices[0];
                this.listView1.Items[cnt].BackColor = Color.Pink;
                // The old row turns white only when it is a different row. Reselecting the same
                // row therefore keeps it pink.
                if (SelNo != -1 && SelNo != cnt)
                {
                    this.listView1.Items[SelNo].BackColor = Color.White;
                }
                SelNo = cnt;
                SetTextBoxData((ClsPerson03)PList[cnt]);
            }
        }

        //=======================================================================================
        private void CmdEND_Click(object sender, EventArgs e)
        {
            // Closes without saving, so the file stays as it was.
            Close();
        }

        //=======================================================================================
        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Writes the whole list, including any edits and deletions made since load, then
            // closes.
            PList.Save(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            Close();
        }

        //---------------------------------------------------------------------------------------
        private void CmdEDIT_Click(object sender, EventArgs e) // button edit
        {
            if (SelNo < 0) return;
            ClsPerson03 dat = (ClsPerson03)PList[SelNo];
            // The record object stays in PList and takes a fresh record built from every box. Code
            // is read from tb01 as well, so an edit can change the code that CmdDEL_Click later
            // deletes by.
            dat.Set(GetTextBoxData());
            ShowList();
            // ShowList recreates every item, so the pink marking is lost and has to be painted
            // again on the same index.
            listView1.Items[SelNo].BackColor = Color.Pink;
        }

        //---------------------------------------------------------------------------------------
        private void CmdDEL_Click(object sender, EventArgs e) // button del
        {
            if (SelNo < 0) return;
            ClsPerson03 dat = (ClsPerson03)PList[SelNo];
            // Removes by the record's Code rather than by row index.
            PList.DelCode(dat.Code);
            // After the rebuild the row indices shift, so the old index could point at another
            // person or past the end.
            SelNo = -1;
            ShowList();
        }

        //---------------------------------------------------------------------------------------
        void ShowList()
        {
            listView1.Items.Clear();
            // The No column starts at 1, while SelNo and PList start at 0: row index 0 shows No 1.
            int cnt = 1;
            foreach (ClsPerson03 dat in PList)
            {
                ListViewItem lvi = dat.GetListViewItem(cnt);
                cnt++;
                listView1.Items.Add(lvi);
            }
        }

        //---------------------------------------------------------------------------------------
        ClsPerson03 GetTextBoxData()
        {
            ClsPerson03 dat = new ClsPerson03();
            dat.Code = tb01.Text;
            dat.NameK = tb02.Text;
            dat.Name = tb03.Text;
            dat.Sex = tb04.Text;
            dat.Birthday = tb05.Text;
            dat.PCode = tb06.Text;
            dat.Pref = tb07.Text;
            dat.City = tb08.Text;
            dat.Town = tb09.Text;
            dat.Adrs = tb10.Text;
            dat.Phone = tb11.Text;
            dat.MTel = tb12.Text;
            dat.License = ucLicense.SaveData();
            dat.Gakureki = ucGakureki.SaveData();
            dat.Syokreki = ucSyokreki.SaveData();
            dat.Hoby = tb13.Text;
            dat.Health = tb14.Text;
            dat.Sports = ucSports.SaveData();
            // Partner and GoTime are the only fields parsed to numbers. All the others are kept as
            // the typed text.
            dat.Partner = ObvoZo.ClsValue.StrToInt(tb15.Text);
            dat.Family = tb16.Text;
            dat.GoTime = ObvoZo.ClsValue.StrToDouble(tb17.Text);
            dat.Etc = tb18.Text;
            dat.Dept = tb19.Text;
            dat.WType = tb20.Text;
            dat.KannriN = tb21.Text;
            dat.InDate = tb22.Text;
            dat.OutDate = tb23.Text;
            dat.Date = tb24.Text;
            dat.strFlnm = tb25.Text;
            dat.PrefK = tb26.Text;
            dat.CityK = tb27.Text;
            dat.TownK = tb28.Text;
            dat.AdrsK = tb29.Text;
            dat.mAdrs = tb30.Text;
            dat.Kibou = tb31.Text;
            return dat;
        }

        //---------------------------------------------------------------------------------------
        void SetTextBoxData(ClsPerson03 dat)
        {
            tb01.Text = dat.Code;
            tb02.Text = dat.NameK;
            tb03.Text = dat.Name;
            tb04.Text = dat.Sex;
            tb05.Text = dat.Birthday;
            tb06.Text = dat.PCode;
            tb07.Text = dat.Pref;
            tb08.Text = dat.City;
            tb09.Text = dat.Town;
            tb10.Text = dat.Adrs;
            tb11.Text = dat.Phone;
            tb12.Text = dat.MTel;
            ucLicense.LoadData(dat.License);
            ucGakureki.LoadData(dat.Gakureki);
            ucSyokreki.LoadData(dat.Syokreki);
            tb13.Text = dat.Hoby;
            tb14.Text = dat.Health;
            ucSports.LoadData(dat.Sports);
            tb15.Text = dat.Partner.ToString();
            tb16.Text = dat.Family;
            // GoTime is shown with one decimal place. A stored 1.234 shows as 1.2, and pressing
            // edit without touching the box stores 1.2.
            tb17.Text = dat.GoTime.ToString("0.0");
            tb18.Text = dat.Etc;
            tb19.Text = dat.Dept;
            tb20.Text = dat.WType;
            tb21.Text = dat.KannriN;
            tb22.Text = dat.InDate;
            tb23.Text = dat.OutDate;
            tb24.Text = dat.Date;
            tb25.Text = dat.strFlnm;
            tb26.Text = dat.PrefK;
            tb27.Text = dat.CityK;
            tb28.Text = dat.TownK;
            tb29.Text = dat.AdrsK;
            tb30.Text = dat.mAdrs;
            tb31.Text = dat.Kibou;
        }

        //=======================================================================================
        // print

        //---------------------------------------------------------------------------------------
        private void CmdPrint_Click(object sender, EventArgs e) // 個人票
        {
            // The sheet prints only a chosen row, and the page is portrait.
            if (SelNo < 0) return;
            SwPrint = 0;
            LoadPrintSet();
            printDocument1.DefaultPageSettings.Landscape = false;
            printPreviewDialog1.ShowDialog();
        }

        //---------------------------------------------------------------------------------------
        private void CmdPrintList_Click(object sender, EventArgs e) // 一覧
        {
            // PrintPage reads SwPrint, so it must be set before the preview dialog opens.
            SwPrint = 1;
            LoadPrintSet();
            ArrayList itemList = new ArrayList();
            // Prints what the view shows now, so edits that are not yet saved appear on the list.
            foreach (ListViewItem lvi in listView1.Items)
            {
                itemList.Add(lvi);
            }
            ClsPrintDataList pdList = new ClsPrintDataList();
            // Lines are built as "x,text,..." strings, which DrawLine splits back into positioned
            // texts.
            PrintList = pdList.SetListViewItemList(PSetArray, itemList);
            TitleList = PSetArray.GetPrintTitle(listView1.Columns);
            // The list lines run to x 1000 (ClsSetPrint3Array.Len): printed landscape, as FormDisplay prints its lists.
            printDocument1.DefaultPageSettings.Landscape = true;
            printPreviewDialog1.ShowDialog();
        }

        //---------------------------------------------------------------------------------------
        void LoadPrintSet()
        {
            // 印刷項目設定 (FormPrintSet2) の保存ファイル
            PSetArray.Load(DbFile.strPath + DbFile.strDatFlnm[(int)ClsDBFile.DATAFILE.PRDT]);
        }

        //---------------------------------------------------------------------------------------
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // The preview and the printer each print from the first line.
            PrintCnt = 0;
        }

        //---------------------------------------------------------------------------------------
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (SwPrint == 0)
            {
                ClsPrintKobetsu pk = new ClsPrintKobetsu();
                string strWagou = "西暦";
                // Any SwYear other than SwWago prints western years.
                if (PSetArray.SwYear == ClsSetPrint3Array.SwWago) strWagou = "和暦";
                pk.SetWagou(strWagou);
                ArrayList pList = new ArrayList();
                // The sheet is drawn from the list view item, not from the PList record.
                pList.Add(listView1.Items[SelNo]);
                pk.DrawWakuPl(e);
                pk.PrintOutBPl(e, 0, pList);
                e.HasMorePages = false;
                return;
            }

            // The title lines head every page; data lines follow until the page is full.
            Font f10 = new Font("ＭＳ 明朝", 10);
            // Lines are 20 units apart starting at the top margin. With a top of 100, a bottom of
            // 1000 and 2 title lines, data starts at dy 140 and the last line starts at 980, which
            // is 43 data lines on a page.
            float dy = e.MarginBounds.Top;
            foreach (string str in TitleList)
            {
                DrawLine(e, str, f10, dy);
                dy += 20;
            }
            // The check is made on where a line starts, so the last line can run slightly past the
            // bottom margin.
            while (PrintCnt < PrintList.Count && dy < e.MarginBounds.Bottom)
            {
                DrawLine(e, (string)PrintList[PrintCnt], f10, dy);
                dy += 20;
                PrintCnt++;
            }
            // With an empty PrintList this gives a single page holding only the titles.
            e.HasMorePages = PrintCnt < PrintList.Count;
        }

        //---------------------------------------------------------------------------------------
        void DrawLine(PrintPageEventArgs e, string str, Font f, float dy)
        {
            // A line is "x,text,x,text,...": each text is drawn at its own x.
            ClsPrintDataList pd = new ClsPrintDataList();
            pd.Set(str);
            foreach (ClsPrintData d in pd)
            {
                e.Graphics.DrawString(d.str, f, Brushes.Black, d.pos, dy);
            }
        }

        //=======================================================================================
        // enter/leave color: a text box is pink while it has the focus
        private void tb_Enter(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.Pink;
        }

        /// <summary>
        /// Always resets to white rather than to the colour the box had before.
        /// </summary>
        private void tb_Leave(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.White;
        }

        //=======================================================================================
        // key press
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter moves the focus. Every other key reaches the box as usual.
            if (e.KeyChar != '\r') return;
            // The Enter key's path: each box sends the focus to the box after it (tb31 to tb02).
            Control[] path = { tb01, tb02, tb03, tb04, tb05, tb06, tb07, tb08, tb09, tb10, tb11, tb12, tb13, tb14, tb15, tb16,
                tb17, tb18, tb19, tb20, tb21, tb22, tb23, tb24, tb25, tb26, tb27, tb28, tb29, tb30, tb31, tb02 };
            // IndexOf finds the first tb02, so tb02 moves to tb03 and only tb31 leads back to
            // tb02. A control not in the path gives -1, so the focus goes to tb01.
            path[Array.IndexOf(path, (Control)sender) + 1].Focus();
        }
    }
}
