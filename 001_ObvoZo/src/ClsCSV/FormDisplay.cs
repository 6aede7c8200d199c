/*
 * Shows a comma-separated text file in a ListView and prints or previews it as a ruled table. On
 * load, SetListView reads the file named by strFlnm, builds the columns and rows, and feeds every
 * cell to LvcdList. LvcdList then supplies the column widths and the x positions used for
 * printing. The print menu items prepare the shared page settings and start printDocument1. Its
 * PrintPage handler prints rows page by page using static counters, then draws the heading, column
 * titles and grid in a landscape or portrait layout. Callers set strFlnm and SwColumn before the
 * form loads.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;

namespace ObvoZo.ClsCSV {
    public partial class FormDisplay : Form {
        /// <summary>
        /// Static, so the page settings chosen in one form are shared by every FormDisplay;
        /// SetPageSetting creates them in landscape on first use.
        /// </summary>
        private static PageSettings storedPageSettings = null;
        public string strFlnm = "";
        /// <summary>
        /// Paging state kept across PrintPage calls: StartCount is the ListView row the next page
        /// starts at. Both counters reset to 0 after the last page and, being static, are shared by
        /// all instances.
        /// </summary>
        private static int   PrintPageCount = 0;
        private static int   StartCount = 0;
        /// <summary>
        /// Rows per printed page, 40 in landscape and 60 in portrait; these also set how many grid
        /// rows are drawn.
        /// </summary>
        private static float LinesPerPageYoko = 40;
        private static float LinesPerPageTate = 60;
        /// <summary>
        /// 0 takes column titles from the file's first line; any other value numbers the columns
        /// and also shows the first line as data.
        /// </summary>
        public  int SwColumn;
        private int SwPrintScale;
        /// <summary>
        /// One hundredth of an inch is 0.254 mm; the second constant is its reciprocal, 1 / 0.254.
        /// </summary>
        const double Inch100ToMM = 0.254;
        const double MmToInch100 = 3.937007874015748;

        /// <summary>
        /// Per-column titles, widths and print x positions, refilled each time SetListView runs.
        /// </summary>
        private ClsListViewColumnDataList LvcdList = new ClsListViewColumnDataList();
        private PrintDialog prDialog = new PrintDialog();
        /// <summary>
        /// Create
        /// </summary>
        public FormDisplay() {
            InitializeComponent();
        }

        /// <summary>
        /// FormDisplay_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormDisplay_Load(object sender, EventArgs e) {
            // strFlnm must be set before the form loads, because it is both shown here and read by
            // SetListView.
            tbFlnm.Text = strFlnm;
            SetListView();
        }

        /// <summary>
        /// Display Data to ListView
        /// </summary>
        private void SetListView() {
            // Each element is one line of the file. An empty list makes FileList[0] throw
            // ArgumentOutOfRangeException.
            ArrayList FileList = ClsSystem.GetStringData(0, strFlnm);
            int col = 0;
            int strt = 0;
            // The first line's field count fixes the column count for every row. For example, a
            // first line "a,b,c" gives columns No,a,b,c when SwColumn is 0, or No,000,001,002
            // otherwise.
            if (SwColumn == 0) {
                string str1 = (string)FileList[0];
                str1 = str1.Replace("\"", "");
                string[] str = str1.Split(',');
                listView1.Columns.Clear();
                LvcdList.Init();
                listView1.Columns.Add("No");
                LvcdList.SetTitle("No");
                col = str.Length;
                for (int n = 0; n < col; n++) {
                    listView1.Columns.Add(str[n]);    //MeiString Set
                    LvcdList.SetTitle(str[n]);
                }
                strt = 1;
            } else {
                string str1 = (string)FileList[0];
                str1 = str1.Replace("\"", "");
                string[] str = str1.Split(',');
                listView1.Columns.Clear();
                LvcdList.Init();
                listView1.Columns.Add("No");
                LvcdList.SetTitle("No");
                col = str.Length;
                for (int n = 0; n < col; n++) {
                    string s = n.ToString("000");
                    listView1.Columns.Add(s);//MeiString Set
                    LvcdList.SetTitle(s);
                }
            }
            // The No column shows the line's index in FileList, so with a header line the first
            // data row is 1, otherwise 0.
            int SourceCount = FileList.Count;
            for (int n = strt; n < SourceCount; n++) {
                string str = (string)FileList[n];
                // All double quotes are removed before splitting, so fields are split at every
                // comma.
                str = str = str.Replace("\"", "");
                string[] strsg = str.Split(',');
                string[] strAry = new string[col + 1];
                strAry[0] = n.ToString();
                LvcdList.Set(0,strAry[0]);
                // A row with fewer than col fields gets empty cells. Extra fields are dropped.
                for (int m = 0; m < col; m++) {
                    strAry[m + 1] = m < strsg.Length ? strsg[m] : "";
                    LvcdList.Set(m + 1, strAry[m + 1]);
                }
                ListViewItem item = new ListViewItem(strAry);
                listView1.Items.Add(item);  //Add Data
            }
            // Widths are read only after Calc has seen every cell; CalcPos then sets the x
            // positions used when printing.
            LvcdList.Calc();
            for (int n = 0; n < col + 1; n++) {
                ClsListViewColumnData obj = (ClsListViewColumnData)LvcdList[n];
                listView1.Columns[n].Width = obj.Width; //Set Width
            }
            LvcdList.CalcPos();
        }

        /// <summary>
        /// Exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdEND_Click(object sender, EventArgs e) {
            // Disposing the form closes it.
            this.Dispose();
        }

        // close form
        private void MenuItemEND_Click(object sender, EventArgs e) {
            this.Dispose();
        }

        // print string
        private void DrawString(PrintPageEventArgs e, ArrayList strList, float yPos) {
            //The default font
            Font printFont = new Font("ＭＳ 明朝", 10);
            // Item i is drawn at the x position of column i, so strList must be in column order,
            // starting with No.
            for (int i = 0; i < strList.Count; i++) {
                string str = (string)strList[i];
                e.Graphics.DrawString(str, printFont, Brushes.Black,
                    (float)LvcdList.Pos(i), yPos, new StringFormat());
            }
        }

        // print page set
        private void SetPageSetting() {
            // Creates the shared settings only once; later calls reuse them, so choices made in
            // Page SET persist.
            if (storedPageSettings == null) {
                storedPageSettings = new PageSettings();
                storedPageSettings.Landscape = true;
            }
            printDocument1.DefaultPageSettings = storedPageSettings;
        }

        // print Printer setup
        private void MenuPrinterSET_Click(object sender, EventArgs e) {
            SetPageSetting();
            prDialog.Document = printDocument1;
            DialogResult dialogResult = prDialog.ShowDialog();
            if (dialogResult == DialogResult.OK) {
                printDocument1.DefaultPageSettings =
                   prDialog.Document.DefaultPageSettings;
            }
        }

        // print set
        private void MenuPageSET_Click(object sender, EventArgs e) {
            PageSet();
        }

        // Page Initialize
        private void PageSet() {
            try {
                SetPageSetting();
                PageSetupDialog pd = new PageSetupDialog();
                // The dialog edits the shared settings and, on OK, they are kept. Their Landscape
                // flag later selects the lines per page and the grid layout.
                pd.PageSettings = storedPageSettings;

                if (pd.ShowDialog() == DialogResult.OK) {
                    storedPageSettings = pd.PageSettings;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(" Error " + ex.Message);
            }
        }

        // print preview
        private void MenuPrintPreView_Click(object sender, EventArgs e) {
            // SwPrintScale is 1 for preview and 0 for a real print.
            SwPrintScale = 1;
            try {
                SetPageSetting();
                // A new preview dialog replaces the designer's one on every call; showing it runs
                // the PrintPage handler for each page.
                printPreviewDialog1 = new PrintPreviewDialog();
                printPreviewDialog1.Document = printDocument1;
                printPreviewDialog1.Size = new Size(600, 329);
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        // Print Station
        private void MenuPrintGO_Click(object sender, EventArgs e) {
            SwPrintScale = 0;
            try {
                SetPageSetting();
                prDialog.Document = printDocument1;
                DialogResult dialogResult = prDialog.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    printDocument1.DefaultPageSettings =
                       prDialog.Document.DefaultPageSettings;
                    printDocument1.Print();
                }
            } catch (Exception ex) {
                MessageBox.Show(" Printing Error " + ex.Message);
            }
        }

        // PrintDocument
        private void printDocument1_PrintPage(object sender,
            System.Drawing.Printing.PrintPageEventArgs e) {
            //The default font
            Font printFont = new Font("ＭＳ 明朝", 10);
            float LinesPerPage;
            int ww;
            Rectangle marginBounds = e.MarginBounds;
            int n_left = marginBounds.Left;
            int n_top = e.MarginBounds.Top;
            // Called on every page, before DrawString reads the column positions.
            LvcdList.SetWidth(listView1);
            try {
                if (storedPageSettings != null) {
                    printDocument1.DefaultPageSettings = storedPageSettings;
                }
                LinesPerPage = LinesPerPageTate;
                // SetPageSetting has run before any preview or print, so storedPageSettings is set
                // at this point.
                if (storedPageSettings.Landscape) {
                    LinesPerPage = LinesPerPageYoko;
                }
                // For example, 100 rows in landscape print rows 0–39, then 40–79, then 80–99.
                // After the third page HasMorePages is false and the counters reset, so the next
                // preview or print starts again at row 0.
                ww = PrintOutB(e, StartCount, LinesPerPage);
                StartCount += ww;
                PrintPageCount++;

                if (storedPageSettings.Landscape) {
                    DrawWakuYoko(e);
                } else {
                    DrawWakuTate(e);
                }

                if (StartCount < listView1.Items.Count) {
                    e.HasMorePages = true;
                } else {
                    e.HasMorePages = false;
                    PrintPageCount = 0;
                    StartCount = 0;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Draws rows from stCount at y = 100 + 16 × row on page, which lines up with the grid
        /// boxes. Stops after LinesPerPage rows or at the last item, and returns how many rows it
        /// drew.
        /// </summary>
        private int PrintOutB(PrintPageEventArgs e, int stCount,float LinesPerPage) {
            float yPos = 0;
            int ww = 0;
            for (int n = stCount; n < listView1.Items.Count; n++) {
                ArrayList FileList = new ArrayList();
                string str = "";
                yPos = 100 + ww * 16;
                int nn = n + 1;
                if (nn <= listView1.Items.Count) {
                    // Every subitem, including the No column, is passed to DrawString in column
                    // order.
                    ListViewItem item = listView1.Items[nn - 1];
                    int cnt = item.SubItems.Count;
                    for (int i = 0; i < cnt; i++) {
                        str = item.SubItems[i].Text;
                        FileList.Add(str);
                    }
                }
                DrawString(e, FileList, yPos);
                ww++;
                if (ww >= LinesPerPage) {
                    break;
                }
            }
            return (ww);
        }

        /// <summary>
        /// Draws the landscape frame: the file name and current time at y 60, and the column titles
        /// at y 80 inside a title box 1050 wide. Below that come LinesPerPageYoko + 1 = 41 row
        /// boxes of height 16, starting at y 100.
        /// </summary>
        private void DrawWakuYoko(PrintPageEventArgs e) {
            Pen pp = new Pen(Brushes.Black, 1);
            int cc_left = 10;
            int cc_top = 10;
            int width = 100;
            int height = 100;
            Font printFont = new Font("ＭＳ 明朝", 12);
            float yPos = 60;
            string str = strFlnm + "   " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            e.Graphics.DrawString(str, printFont, Brushes.Black,
                80, yPos, new StringFormat());
            yPos = 80;
            ArrayList FileList = LvcdList.GetTopMeimoku();
            DrawString(e, FileList, yPos);

            Font wakuFont = new Font("ＭＳ 明朝", 11);
            cc_left = 35;
            cc_top = 80;
            width = 1050;
            height = 20;
            e.Graphics.DrawRectangle(pp, cc_left, cc_top, width, height);
            int boxLeft = cc_left;
            cc_top = 100;
            height = 16;
            for (int n = 0; n < (int)LinesPerPageYoko + 1; n++) {
                int boxTop = cc_top + n * height;
                e.Graphics.DrawRectangle(pp, boxLeft, boxTop, width, height);
            }
            cc_top = 80;
            // The vertical lines end at the bottom of the last box: 16 × 40 + 100 + 16 = 756 = 100
            // + 41 × 16.
            int height1 = height * (int)LinesPerPageYoko + 100 + height;
            foreach (ClsListViewColumnData obj in LvcdList) {
                // Each column separator sits 5 units left of that column's print position.
                cc_left = obj.Pos - 5;
                e.Graphics.DrawLine(pp, cc_left, cc_top, cc_left, height1);
            }
        }

        /// <summary>
        /// Portrait form of DrawWakuYoko, with a title box 750 wide and 61 row boxes.
        /// </summary>
        private void DrawWakuTate(PrintPageEventArgs e) {
            Pen pp = new Pen(Brushes.Black, 1);
            int cc_left = 10;
            int cc_top = 10;
            int width = 100;
            int height = 100;
            Font printFont = new Font("ＭＳ 明朝", 12);
            float yPos = 60;
            string str = strFlnm + "   " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            e.Graphics.DrawString(str, printFont, Brushes.Black,
                80, yPos, new StringFormat());
            yPos = 80;
            ArrayList FileList = LvcdList.GetTopMeimoku();
            DrawString(e, FileList, yPos);

            Font wakuFont = new Font("ＭＳ 明朝", 11);
            cc_left = 35;
            cc_top = 80;
            width = 750;
            height = 20;
            e.Graphics.DrawRectangle(pp, cc_left, cc_top, width, height);
            int boxLeft = cc_left;
            cc_top = 100;
            height = 16;
            for (int n = 0; n < (int)LinesPerPageTate + 1; n++) {
                int boxTop = cc_top + n * height;
                e.Graphics.DrawRectangle(pp, boxLeft, boxTop, width, height);
            }
            cc_top = 80;
            // 16 × 60 + 100 + 16 = 1076, the bottom of the 61st box.
            int height1 = height * (int)LinesPerPageTate + 100 + height;
            foreach (ClsListViewColumnData obj in LvcdList) {
                cc_left = obj.Pos - 5;
                e.Graphics.DrawLine(pp, cc_left, cc_top, cc_left, height1);
            }
        }
    }
}
