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
        ClsPerson03List PList = new ClsPerson03List();

        /// <summary>
        /// Index of the row painted pink and used by edit, delete and the sheet print; -1 means none.
        /// </summary>
        int SelNo = -1;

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
            foreach (string str in names.GetData().Split(','))
            {
                listView1.Columns.Add(str);
            }

            PList.Load(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            ShowList();
        }

        //=======================================================================================
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int dcnt = listView1.SelectedIndices.Count;
            int cnt;
            if (dcnt > 0)
            {
                cnt = listView1.SelectedIndices[0];
                this.listView1.Items[cnt].BackColor = Color.Pink;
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
            Dispose();
        }

        //=======================================================================================
        private void CmdOK_Click(object sender, EventArgs e)
        {
            PList.Save(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            Dispose();
        }

        //---------------------------------------------------------------------------------------
        private void CmdEDIT_Click(object sender, EventArgs e) // button edit
        {
            if (SelNo < 0) return;
            ClsPerson03 dat = (ClsPerson03)PList[SelNo];
            dat.Set(GetTextBoxData());
            ShowList();
            listView1.Items[SelNo].BackColor = Color.Pink;
        }

        //---------------------------------------------------------------------------------------
        private void CmdDEL_Click(object sender, EventArgs e) // button del
        {
            if (SelNo < 0) return;
            ClsPerson03 dat = (ClsPerson03)PList[SelNo];
            PList.DelCode(dat.Code);
            SelNo = -1;
            ShowList();
        }

        //---------------------------------------------------------------------------------------
        void ShowList()
        {
            listView1.Items.Clear();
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
            if (SelNo < 0) return;
            SwPrint = 0;
            LoadPrintSet();
            printPreviewDialog1.ShowDialog();
        }

        //---------------------------------------------------------------------------------------
        private void CmdPrintList_Click(object sender, EventArgs e) // 一覧
        {
            SwPrint = 1;
            LoadPrintSet();
            ArrayList itemList = new ArrayList();
            foreach (ListViewItem lvi in listView1.Items)
            {
                itemList.Add(lvi);
            }
            ClsPrintDataList pdList = new ClsPrintDataList();
            PrintList = pdList.SetListViewItemList(PSetArray, itemList);
            TitleList = PSetArray.GetPrintTitle(listView1.Columns);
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
                if (PSetArray.SwYear == ClsSetPrint3Array.SwWago) strWagou = "和暦";
                pk.SetWagou(strWagou);
                ArrayList pList = new ArrayList();
                pList.Add(listView1.Items[SelNo]);
                pk.DrawWakuPl(e);
                pk.PrintOutBPl(e, 0, pList);
                e.HasMorePages = false;
                return;
            }

            // The title lines head every page; data lines follow until the page is full.
            Font f10 = new Font("ＭＳ 明朝", 10);
            float dy = e.MarginBounds.Top;
            foreach (string str in TitleList)
            {
                DrawLine(e, str, f10, dy);
                dy += 20;
            }
            while (PrintCnt < PrintList.Count && dy < e.MarginBounds.Bottom)
            {
                DrawLine(e, (string)PrintList[PrintCnt], f10, dy);
                dy += 20;
                PrintCnt++;
            }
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
        // enter/leave color
        private void tb01_Enter(object sender, EventArgs e)
        {
            tb01.BackColor = Color.Pink;
        }

        private void tb01_Leave(object sender, EventArgs e)
        {
            tb01.BackColor = Color.White;
        }

        private void tb02_Enter(object sender, EventArgs e)
        {
            tb02.BackColor = Color.Pink;
        }

        private void tb02_Leave(object sender, EventArgs e)
        {
            tb02.BackColor = Color.White;
        }

        private void tb03_Enter(object sender, EventArgs e)
        {
            tb03.BackColor = Color.Pink;
        }

        private void tb03_Leave(object sender, EventArgs e)
        {
            tb03.BackColor = Color.White;
        }

        private void tb04_Enter(object sender, EventArgs e)
        {
            tb04.BackColor = Color.Pink;
        }

        private void tb04_Leave(object sender, EventArgs e)
        {
            tb04.BackColor = Color.White;
        }

        private void tb05_Enter(object sender, EventArgs e)
        {
            tb05.BackColor = Color.Pink;
        }

        private void tb05_Leave(object sender, EventArgs e)
        {
            tb05.BackColor = Color.White;
        }

        private void tb06_Enter(object sender, EventArgs e)
        {
            tb06.BackColor = Color.Pink;
        }

        private void tb06_Leave(object sender, EventArgs e)
        {
            tb06.BackColor = Color.White;
        }

        private void tb07_Enter(object sender, EventArgs e)
        {
            tb07.BackColor = Color.Pink;
        }

        private void tb07_Leave(object sender, EventArgs e)
        {
            tb07.BackColor = Color.White;
        }

        private void tb08_Enter(object sender, EventArgs e)
        {
            tb08.BackColor = Color.Pink;
        }

        private void tb08_Leave(object sender, EventArgs e)
        {
            tb08.BackColor = Color.White;
        }

        private void tb09_Enter(object sender, EventArgs e)
        {
            tb09.BackColor = Color.Pink;
        }

        private void tb09_Leave(object sender, EventArgs e)
        {
            tb09.BackColor = Color.White;
        }

        private void tb10_Enter(object sender, EventArgs e)
        {
            tb10.BackColor = Color.Pink;
        }

        private void tb10_Leave(object sender, EventArgs e)
        {
            tb10.BackColor = Color.White;
        }

        private void tb11_Enter(object sender, EventArgs e)
        {
            tb11.BackColor = Color.Pink;
        }

        private void tb11_Leave(object sender, EventArgs e)
        {
            tb11.BackColor = Color.White;
        }

        private void tb12_Enter(object sender, EventArgs e)
        {
            tb12.BackColor = Color.Pink;
        }

        private void tb12_Leave(object sender, EventArgs e)
        {
            tb12.BackColor = Color.White;
        }

        private void tb13_Enter(object sender, EventArgs e)
        {
            tb13.BackColor = Color.Pink;
        }

        private void tb13_Leave(object sender, EventArgs e)
        {
            tb13.BackColor = Color.White;
        }

        private void tb14_Enter(object sender, EventArgs e)
        {
            tb14.BackColor = Color.Pink;
        }

        private void tb14_Leave(object sender, EventArgs e)
        {
            tb14.BackColor = Color.White;
        }

        private void tb15_Enter(object sender, EventArgs e)
        {
            tb15.BackColor = Color.Pink;
        }

        private void tb15_Leave(object sender, EventArgs e)
        {
            tb15.BackColor = Color.White;
        }

        private void tb16_Enter(object sender, EventArgs e)
        {
            tb16.BackColor = Color.Pink;
        }

        private void tb16_Leave(object sender, EventArgs e)
        {
            tb16.BackColor = Color.White;
        }

        private void tb17_Enter(object sender, EventArgs e)
        {
            tb17.BackColor = Color.Pink;
        }

        private void tb17_Leave(object sender, EventArgs e)
        {
            tb17.BackColor = Color.White;
        }

        private void tb18_Enter(object sender, EventArgs e)
        {
            tb18.BackColor = Color.Pink;
        }

        private void tb18_Leave(object sender, EventArgs e)
        {
            tb18.BackColor = Color.White;
        }

        private void tb19_Enter(object sender, EventArgs e)
        {
            tb19.BackColor = Color.Pink;
        }

        private void tb19_Leave(object sender, EventArgs e)
        {
            tb19.BackColor = Color.White;
        }

        private void tb20_Enter(object sender, EventArgs e)
        {
            tb20.BackColor = Color.Pink;
        }

        private void tb20_Leave(object sender, EventArgs e)
        {
            tb20.BackColor = Color.White;
        }

        private void tb21_Enter(object sender, EventArgs e)
        {
            tb21.BackColor = Color.Pink;
        }

        private void tb21_Leave(object sender, EventArgs e)
        {
            tb21.BackColor = Color.White;
        }

        private void tb22_Enter(object sender, EventArgs e)
        {
            tb22.BackColor = Color.Pink;
        }

        private void tb22_Leave(object sender, EventArgs e)
        {
            tb22.BackColor = Color.White;
        }

        private void tb23_Enter(object sender, EventArgs e)
        {
            tb23.BackColor = Color.Pink;
        }

        private void tb23_Leave(object sender, EventArgs e)
        {
            tb23.BackColor = Color.White;
        }

        private void tb24_Enter(object sender, EventArgs e)
        {
            tb24.BackColor = Color.Pink;
        }

        private void tb24_Leave(object sender, EventArgs e)
        {
            tb24.BackColor = Color.White;
        }

        private void tb25_Enter(object sender, EventArgs e)
        {
            tb25.BackColor = Color.Pink;
        }

        private void tb25_Leave(object sender, EventArgs e)
        {
            tb25.BackColor = Color.White;
        }

        private void tb26_Enter(object sender, EventArgs e)
        {
            tb26.BackColor = Color.Pink;
        }

        private void tb26_Leave(object sender, EventArgs e)
        {
            tb26.BackColor = Color.White;
        }

        private void tb27_Enter(object sender, EventArgs e)
        {
            tb27.BackColor = Color.Pink;
        }

        private void tb27_Leave(object sender, EventArgs e)
        {
            tb27.BackColor = Color.White;
        }

        private void tb28_Enter(object sender, EventArgs e)
        {
            tb28.BackColor = Color.Pink;
        }

        private void tb28_Leave(object sender, EventArgs e)
        {
            tb28.BackColor = Color.White;
        }

        private void tb29_Enter(object sender, EventArgs e)
        {
            tb29.BackColor = Color.Pink;
        }

        private void tb29_Leave(object sender, EventArgs e)
        {
            tb29.BackColor = Color.White;
        }

        private void tb30_Enter(object sender, EventArgs e)
        {
            tb30.BackColor = Color.Pink;
        }

        private void tb30_Leave(object sender, EventArgs e)
        {
            tb30.BackColor = Color.White;
        }

        private void tb31_Enter(object sender, EventArgs e)
        {
            tb31.BackColor = Color.Pink;
        }

        private void tb31_Leave(object sender, EventArgs e)
        {
            tb31.BackColor = Color.White;
        }

        //=======================================================================================
        // key press
        private void tb01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb02.Focus(); }
        }

        private void tb02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb03.Focus(); }
        }

        private void tb03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb04.Focus(); }
        }

        private void tb04_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb05.Focus(); }
        }

        private void tb05_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb06.Focus(); }
        }

        private void tb06_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb07.Focus(); }
        }

        private void tb07_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb08.Focus(); }
        }

        private void tb08_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb09.Focus(); }
        }

        private void tb09_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb10.Focus(); }
        }

        private void tb10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb11.Focus(); }
        }

        private void tb11_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb12.Focus(); }
        }

        private void tb12_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb13.Focus(); }
        }

        private void tb13_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb14.Focus(); }
        }

        private void tb14_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb15.Focus(); }
        }

        private void tb15_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb16.Focus(); }
        }

        private void tb16_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb17.Focus(); }
        }

        private void tb17_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb18.Focus(); }
        }

        private void tb18_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb19.Focus(); }
        }

        private void tb19_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb20.Focus(); }
        }

        private void tb20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb21.Focus(); }
        }

        private void tb21_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb22.Focus(); }
        }

        private void tb22_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb23.Focus(); }
        }

        private void tb23_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb24.Focus(); }
        }

        private void tb24_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb25.Focus(); }
        }

        private void tb25_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb26.Focus(); }
        }

        private void tb26_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb27.Focus(); }
        }

        private void tb27_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb28.Focus(); }
        }

        private void tb28_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb29.Focus(); }
        }

        private void tb29_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb30.Focus(); }
        }

        private void tb30_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb31.Focus(); }
        }

        private void tb31_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb02.Focus(); }
        }
    }
}
