using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ObvoZo.Print;
using PersonList.ClsDbLib;
using PersonList.Frm;
using TestShared;
using Xunit;

namespace PersonList.Tests
{
    /// <summary>P5 データ編集 (FormP3List) on a 個人情報 file of three people made here.</summary>
    public class ListTests
    {
        static readonly string[] People =
        {
            "0001,ヤマダ,Taro Yamada,M,1977/05/10,100-0001,東京都,千代田区,千代田町,1-1,03-1111-1111,090-1111-1111,2001年04月普通免許:,1996年03月A高校卒業:,2000年04月B社入社:,読書,良好,1990年04月野球部:,1,2,30.0,,総務,事務,課長,2000/04/01,,2020/01/01,,トウキョウト,チヨダク,チヨダマチ,,taro@example.jp,,",
            "0002,スズキ,Jiro Suzuki,M,1980/01/20,530-0001,大阪府,大阪市,梅田町,2-2,06-2222-2222,,,,,,,,0,0,15.0,,営業,営業,,2005/04/01,,2020/01/01,,,,,,,,",
            "0003,サトウ,Hanako Sato,F,1985/12/01,460-0001,愛知県,名古屋市,栄町,3-3,052-333-3333,,,,,,,,0,0,45.0,,経理,事務,,2010/04/01,,2020/01/01,,,,,,,,",
        };

        /// <summary>A data folder holding the person file and a print-item file (Name and Pref chosen).</summary>
        static ClsDBFile MakeDb(int swYear)
        {
            string dir = Path.Combine(Path.GetTempPath(), "P5_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            ClsDBFile db = new ClsDBFile();
            db.strPath = dir + Path.DirectorySeparatorChar;
            db.strDatFlnm[ClsDBFile.SwPerson02List] = "Person02.csv";
            db.strDatFlnm[(int)ClsDBFile.DATAFILE.PRDT] = "PrintSet.PrnINI3";
            ClsPerson03List list = new ClsPerson03List();
            foreach (string s in People) { ClsPerson03 p = new ClsPerson03(); p.Set(s); list.Add(p); }
            list.Save(db.GetFlnm(ClsDBFile.SwPerson02List));

            ClsSetPrint3Array ps = new ClsSetPrint3Array();
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 10; j++) ps.Set(i, j, false, "0");
            ps.Set(0, 2, true, "200");   // 名前 漢字
            ps.Set(0, 4, true, "200");   // 生年月日
            ps.Set(1, 1, true, "100");   // 住所 県
            ps.SwYear = swYear;
            ps.Save(db.strPath + db.strDatFlnm[(int)ClsDBFile.DATAFILE.PRDT]);
            return db;
        }

        static FormP3List Open(ClsDBFile db)
        {
            FormP3List frm = new FormP3List();
            frm.DbFile = db;
            FormDriver.Call(frm, "FormP3List_Load");
            return frm;
        }

        static void Select(FormP3List frm, int row)
        {
            ListView lv = FormDriver.Get<ListView>(frm, "listView1");
            System.IntPtr h = lv.Handle;    // a ListView keeps its selection only once it has a handle
            lv.SelectedItems.Clear();
            lv.Items[row].Selected = true;
            FormDriver.Call(frm, "listView1_SelectedIndexChanged");
        }

        static ClsPerson03List Reload(ClsDBFile db)
        {
            ClsPerson03List list = new ClsPerson03List();
            list.Load(db.GetFlnm(ClsDBFile.SwPerson02List));
            return list;
        }

        [Fact]
        public void P5_ListEditDeleteAndOkWriteTheFile()
        {
            ClsDBFile db = MakeDb(0);
            FormP3List frm = Open(db);
            ListView lv = FormDriver.Get<ListView>(frm, "listView1");
            Assert.Equal(3, lv.Items.Count);
            Assert.Equal("Jiro Suzuki", lv.Items[1].SubItems[3].Text);
            Assert.Equal("名前 漢字", lv.Columns[3].Text);

            // Editing goes through every field and the history controls: only the name changes.
            Select(frm, 0);
            FormDriver.Get<TextBox>(frm, "tb03").Text = "Taro Yamamoto";
            FormDriver.Call(frm, "CmdEDIT_Click");
            Select(frm, 2);
            FormDriver.Call(frm, "CmdDEL_Click");
            Assert.Equal(2, lv.Items.Count);
            FormDriver.Call(frm, "CmdOK_Click");

            ClsPerson03List back = Reload(db);
            Assert.Equal(2, back.Count);
            Assert.Equal(People[0].Replace("Taro Yamada", "Taro Yamamoto"), ((ClsPerson03)back[0]).Save());
            Assert.Equal(People[1], ((ClsPerson03)back[1]).Save());
        }

        [Fact]
        public void Cancel_LeavesTheFileAsItWas()
        {
            ClsDBFile db = MakeDb(0);
            string before = File.ReadAllText(db.GetFlnm(ClsDBFile.SwPerson02List));
            FormP3List frm = Open(db);
            Select(frm, 1);
            FormDriver.Call(frm, "CmdDEL_Click");
            FormDriver.Call(frm, "CmdEND_Click");
            Assert.Equal(before, File.ReadAllText(db.GetFlnm(ClsDBFile.SwPerson02List)));
        }

        /// <summary>
        /// Mono previews only with a CUPS printer (without one the preview opens an error box over
        /// itself), so the print command's preview is shown empty and the document's pages are
        /// drawn here on a bitmap.
        /// </summary>
        static Bitmap[] PrintPages(FormP3List frm, string cmd)
        {
            PrintDocument doc = FormDriver.Get<PrintDocument>(frm, "printDocument1");
            FormDriver.Get<PrintPreviewDialog>(frm, "printPreviewDialog1").Document = null;
            FormDriver.Answer(() => FormDriver.Call(frm, cmd));
            FormDriver.Call(frm, "printDocument1_BeginPrint", doc, new PrintEventArgs());
            ArrayList pages = new ArrayList();
            PrintPageEventArgs e;
            do
            {
                Bitmap bmp = new Bitmap(850, 1100);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(Color.White);
                e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 50), new Rectangle(0, 0, 850, 1100), null);
                FormDriver.Call(frm, "printDocument1_PrintPage", doc, e);
                g.Dispose();
                pages.Add(bmp);
            } while (e.HasMorePages && pages.Count < 10);
            return (Bitmap[])pages.ToArray(typeof(Bitmap));
        }

        /// <summary>The preview's page orientation (Mono's getter wants a printer; the field is what was set).</summary>
        static bool Landscape(FormP3List frm)
        {
            return FormDriver.Get<bool>(FormDriver.Get<PrintDocument>(frm, "printDocument1").DefaultPageSettings, "landscape");
        }

        static bool Differ(Bitmap a, Bitmap b, int y0, int y1)
        {
            for (int y = y0; y < y1; y++)
                for (int x = 0; x < a.Width; x++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return true;
            return false;
        }

        [Fact]
        public void Print_SheetOfTheSelectedPersonAndTheListOfChosenColumns()
        {
            FormP3List frm = Open(MakeDb(ClsSetPrint3Array.SwWago));

            // One sheet per person; the name row (y 105) is what differs between two people.
            Select(frm, 0);
            Bitmap[] a = PrintPages(frm, "CmdPrint_Click");
            Select(frm, 1);
            Bitmap[] b = PrintPages(frm, "CmdPrint_Click");
            Assert.Single(a);
            Assert.False(Landscape(frm));
            Assert.True(Differ(a[0], b[0], 105, 124));

            // The list: the chosen items only, at the x positions the settings give, 和暦 dates.
            Bitmap[] pages = PrintPages(frm, "CmdPrintList_Click");
            ArrayList title = FormDriver.Get<ArrayList>(frm, "TitleList");
            ArrayList lines = FormDriver.Get<ArrayList>(frm, "PrintList");
            Assert.Equal(new object[] { "40,No,90,名前 漢字,290,生年月日,490,住所 県," }, title.ToArray());
            Assert.Equal("40,0001,90,Taro Yamada,290,昭和52年05月10日,490,東京都,", lines[0]);
            Assert.Equal(3, lines.Count);
            // A 50-unit margin holds the title and two rows: the third goes on a second page.
            Assert.Equal(2, pages.Length);
            Assert.True(Landscape(frm));
        }
    }
}
