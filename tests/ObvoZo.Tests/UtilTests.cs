/*
 * Checks helper classes and WinForms screens of the ObvoZo library with xUnit, working in the
 * temporary folder dir taken from TempFolder. Date tests compare the Japanese era forms (明治, 大正,
 * 昭和, 平成) that several classes produce for fixed dates. Form tests write a small file with Write,
 * open a screen on it and call its private handlers by name through FormDriver. They then read
 * back list views, text boxes or the saved file. One test plays a minimal SMTP server on loopback
 * port 25 to catch what ClsMail sends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ObvoZo.Cls2D;
using ObvoZo.ClsCSV;
using ObvoZo.ClsDateTime;
using ObvoZo.ClsDB;
using ObvoZo.ClsListView;
using ObvoZo.ClsStr;
using ObvoZo.ClsTreeView;
using ObvoZo.ClsVector;
using ObvoZo.Print;
using TestShared;
using Xunit;

namespace ObvoZo.Tests
{
    /// <summary>
    /// xUnit runs classes that share a collection name one after another, not in parallel, so these
    /// tests never overlap with other classes in "CurrentDirectory".
    /// </summary>
    [Collection("CurrentDirectory")]
    public class UtilTests : TempFolder
    {

        /// <summary>
        /// Writes each string as one line of the file name in the test folder and returns the full
        /// path, which the test then hands to the form or class under test.
        /// </summary>
        string Write(string name, params string[] lines)
        {
            string fl = Path.Combine(dir, name);
            File.WriteAllLines(fl, lines);
            return fl;
        }

        [Fact]
        public void L39_DateInEraFormAndBack()
        {
            // 1990 is 平成2 and 1965 is 昭和40, with year, month and day zero-padded to two digits.
            // With an empty day, CvtYMDSt gives the month's first day and CvtYMDEd its last. 平成2
            // is 1990, which is not a leap year, so February ends on the 28th.
            Assert.Equal("平成02年05月10日", new ClsPrintWago().GetCvtBirthday(1, "1990年5月10日"));
            Assert.Equal("昭和40年04月01日", new ClsHistory().GetYMD(1, "1965/04/01"));
            Assert.Equal("1965/04/01", ClsYMD.CvtYMDSt("昭和", "40", "4", ""));
            Assert.Equal("1990/02/28", ClsYMD.CvtYMDEd("平成", "2", "2", ""));
        }

        [Fact]
        public void L39_EraBoundariesAgreeAcrossTheClasses()
        {
            ClsPrintWago w = new ClsPrintWago();
            // GetWago turns 1988 into 昭和63 and 1989 into 平成01. 1925, before 昭和, comes back as the
            // plain western year. GetYear goes the other way: 平成 1 is 1989.
            Assert.Equal("昭和63", w.GetWago(1988));
            Assert.Equal("平成01", w.GetWago(1989));
            Assert.Equal("1925", w.GetWago(1925));
            Assert.Equal(1989, w.GetYear("平成", 1));
            Assert.Equal("平成01年", ClsYMD.GetWagoYear(1989));
            Assert.Equal("昭和01年", ClsYMD.GetWagoYear(1926));
            // For 1920, before 昭和, GetYearMonthDay writes the western year padded with three
            // spaces to the width of an era name. CvtYearMonthData with no date leaves blanks
            // where the year and month would go.
            Assert.Equal("   1920年01月02日", new ClsHistory().GetYearMonthDay(1, 1920, 1, 2));
            Assert.Equal("       年  月  入社", new ClsHistory().CvtYearMonthData(1, "入社"));
        }

        [Fact]
        public void L39_TaishoCountsFrom1912()
        {
            // The 大正 year is the year minus 1911: 1920 - 1911 = 9, giving 大正09. 1911 itself is
            // still 明治44.
            Assert.Equal("明治44年", ClsYMD.GetWagoYear(1911));
            Assert.Equal("大正09年", ClsYMD.GetWagoYear(1920));
        }

        [Fact]
        public void L39_WeekTimeAndHistoryRules()
        {
            // Sunday 10 March 2024 maps to Monday the 4th, so GetMonday counts Sunday as the last
            // day of its week. In Cls7Day index 0 is that Monday and index 6 the Sunday, and SetSw
            // marks the given day with ○.
            DateTime sunday = new DateTime(2024, 3, 10);
            Assert.Equal(new DateTime(2024, 3, 4), ClsWeek.GetMonday(sunday));
            Cls7Day week = new Cls7Day();
            week.Set(ClsWeek.GetMonday(sunday));
            week.SetSw(sunday);
            Assert.Equal("03/10日", week.GetDate(6));
            Assert.Equal("○", week.Date[6].GetMark());
            // March 2026 starts on a Sunday: its first Saturday ends week 1.
            Assert.Equal(new[] { 1, 1, 2 }, new[] { ClsYMD.GetWeeks(new DateTime(2026, 3, 1)), ClsYMD.GetWeeks(new DateTime(2026, 3, 7)), ClsYMD.GetWeeks(new DateTime(2026, 3, 8)) });
            // 31 March 2024 is a Sunday in the month's sixth week.
            Assert.Equal("2024. 03 .31..-0110-11-11", ClsYMD.GetSyoumiKigen(new DateTime(2024, 3, 31)));
            // Only the day passed to SetSw gets a mark; Monday's mark stays empty.
            Assert.Equal("", week.Date[0].GetMark());
            // ChkStrTime pads a one-digit hour. SetTime reads four digits as hhmm, and the test
            // expects 25 hours and 75 minutes to be held down to 24 and 59.
            Assert.Equal("09:05", new ClsSagyoTime().ChkStrTime("9:05"));
            Assert.Equal("24:59", new ClsTime().SetTime("2575"));
            // GetHistoryList splits its string on ':' into date and event entries. Mode 0 writes
            // the western year and fills four rows, padding the rest with empty strings.
            ArrayList h = new ClsHistory().GetHistoryList(0, "1985/04/01/入社:1990/05/10/異動");
            Assert.Equal(new object[] { "   1985年04月  入社", "   1990年05月  異動", "", "" }, h.ToArray());
            // Mode 1 writes era years. With five entries only four rows come back, and the 1985
            // entry is the one left out.
            h = new ClsHistory().GetHistoryList(1, "1985年04月入社:1990年05月異動:1995年01月昇格:1999年01月転勤:2001年01月部長:");
            Assert.Equal(new object[] { "平成02年05月  異動", "平成07年01月  昇格", "平成11年01月  転勤", "平成13年01月  部長" }, h.ToArray());
        }

        [Fact]
        public void L42_CsvViewersListTheFileAndPreviewIt()
        {
            // FormDisplay makes the header line the column titles, after a row-number column. So
            // 名前 is column 2, and B2 is data row 2.
            string fl = Write("a.csv", "コード,名前", "A1,ボルト", "B2,ナット");
            using (FormDisplay frm = new FormDisplay { strFlnm = fl })
            {
                FormDriver.Call(frm, "FormDisplay_Load");
                ListView lv = FormDriver.Get<ListView>(frm, "listView1");
                Assert.Equal("名前", lv.Columns[2].Text);
                Assert.Equal(new[] { "2", "B2", "ナット" }, new[] { lv.Items[1].SubItems[0].Text, lv.Items[1].SubItems[1].Text, lv.Items[1].SubItems[2].Text });
                // Print preview is checked through the strings that FormDriver.Answer collects
                // while the click runs.
                Assert.Contains(FormDriver.Answer(() => FormDriver.Call(frm, "MenuPrintPreView_Click")), s => s.Contains("Page 1"));
            }
            // With SwColumn = 1, FormDisplayA titles the columns by number, "001" for the first
            // data column. It keeps the header line as a data row, which gives three rows.
            using (FormDisplayA frm = new FormDisplayA { strFlnm = fl, SwColumn = 1 })
            {
                FormDriver.Call(frm, "FormDisplay_Load");
                ListView lv = FormDriver.Get<ListView>(frm, "listView1");
                Assert.Equal("001", lv.Columns[2].Text);
                Assert.Equal(3, lv.Items.Count);
                Assert.Contains(FormDriver.Answer(() => FormDriver.Call(frm, "MenuPrintPreView_Click")), s => s.Contains("Page 1"));
            }
        }

        [Fact]
        public void L42_CsvViewersShowAShortRowWithEmptyCells()
        {
            // The last line holds only its code. The viewer is expected to show the missing name
            // as an empty cell, and FormDisplayA still lists all three lines.
            string fl = Write("s.csv", "コード,名前", "A1,ボルト", "B2");
            using (FormDisplay frm = new FormDisplay { strFlnm = fl })
            {
                FormDriver.Call(frm, "FormDisplay_Load");
                ListView lv = FormDriver.Get<ListView>(frm, "listView1");
                Assert.Equal(new[] { "B2", "" }, new[] { lv.Items[1].SubItems[1].Text, lv.Items[1].SubItems[2].Text });
            }
            using (FormDisplayA frm = new FormDisplayA { strFlnm = fl, SwColumn = 1 })
            {
                FormDriver.Call(frm, "FormDisplay_Load");
                Assert.Equal(3, FormDriver.Get<ListView>(frm, "listView1").Items.Count);
            }
        }

        [Fact]
        public void L43_ListEditorReopenedOnAShorterListSelectsARow()
        {
            // The first form selects row index 2. The file is then cut to one line before a second
            // form opens on it, and selecting that form's only row must still fill tbCode.
            string fl = Write("list.txt", "A1,ボルト,", "B2,ナット,", "C3,ワッシャ,");
            FormDataEdit frm = new FormDataEdit { Flnm = fl };
            frm.Show();
            FormDriver.Get<ListView>(frm, "listView1").Items[2].Selected = true;
            frm.Close();
            File.WriteAllLines(fl, new[] { "A1,ボルト," });
            frm = new FormDataEdit { Flnm = fl };
            frm.Show();
            FormDriver.Get<ListView>(frm, "listView1").Items[0].Selected = true;
            Assert.Equal("A1", FormDriver.Get<TextBox>(frm, "tbCode").Text);
            frm.Close();
        }

        [Fact]
        public void L43_ListEditorAddsEditsDeletesAndSaves()
        {
            // Each line is code,name with a trailing comma, and the comma is kept when the list is
            // saved.
            string fl = Write("list.txt", "A1,ボルト,", "B2,ナット,");
            FormDataEdit frm = new FormDataEdit { Flnm = fl };
            frm.Show();
            ListView lv = FormDriver.Get<ListView>(frm, "listView1");
            FormDriver.Get<TextBox>(frm, "tbCode").Text = "C3";
            FormDriver.Get<TextBox>(frm, "tbName").Text = "ワッシャ";
            // The new row is numbered by its position, 3 here.
            FormDriver.Call(frm, "CmdADD_Click");
            Assert.Equal("3", lv.Items[2].Text);
            // Selecting a row copies its fields into the text boxes, and CmdEDIT_Click writes them
            // back to that row.
            lv.Items[0].Selected = true;
            Assert.Equal("A1", FormDriver.Get<TextBox>(frm, "tbCode").Text);
            FormDriver.Get<TextBox>(frm, "tbName").Text = "六角ボルト";
            FormDriver.Call(frm, "CmdEDIT_Click");
            // An insert followed by a delete leaves three rows, renumbered 1 to 3.
            FormDriver.Call(frm, "CmdINS_Click");
            FormDriver.Call(frm, "CmdDEL_Click");
            Assert.Equal(new[] { "1", "2", "3" }, new[] { lv.Items[0].Text, lv.Items[1].Text, lv.Items[2].Text });
            // CmdOK_Click writes the rows back to the file in list order, carrying the edited
            // name.
            FormDriver.Call(frm, "CmdOK_Click");
            Assert.Equal(new[] { "A1,六角ボルト,", "B2,ナット,", "C3,ワッシャ," }, File.ReadAllLines(fl));
        }

        [Fact]
        public void L44_TwoLevelEditorAddsItemUnderSelectedGroupAndSaves()
        {
            // Each line is group code, group name, item code, item name. listView1 shows the
            // groups and listView2 the items of the selected group.
            Write("l2.txt", "S1,工具,S10001,ドリル,", "S1,工具,S10002,リーマ,", "S2,治具,S20001,クランプ,");
            FormDataBase02 frm = new FormDataBase02 { strPath = dir, strFlnm = "l2.txt" };
            frm.Show();
            ListView lv1 = FormDriver.Get<ListView>(frm, "listView1");
            // The first group starts out selected, so it is cleared before S2 is chosen; S2 has
            // one item.
            lv1.Items[0].Selected = false;
            lv1.Items[1].Selected = true;
            Assert.Single(FormDriver.Get<ListView>(frm, "listView2").Items);
            FormDriver.Get<TextBox>(frm, "tb05").Text = "S20002";
            FormDriver.Get<TextBox>(frm, "tb06").Text = "バイス";
            // CmdAdd02_Click adds the item under the selected group, S2.
            FormDriver.Call(frm, "CmdAdd02_Click");
            FormDriver.Get<TextBox>(frm, "tb02").Text = "S3";
            FormDriver.Get<TextBox>(frm, "tb03").Text = "刃物";
            // Group S3 is added but gets no item, and the expected file has no line for it. Each
            // saved line is an item carrying its group's code and name.
            FormDriver.Call(frm, "CmdADD_Click");
            FormDriver.Call(frm, "CmdOK_Click");
            Assert.Equal(new[] { "S1,工具,S10001,ドリル,", "S1,工具,S10002,リーマ,", "S2,治具,S20001,クランプ,", "S2,治具,S20002,バイス," },
                File.ReadAllLines(Path.Combine(dir, "l2.txt")));
        }

        [Fact]
        public void L44_DeletedGroupTakesItsItemsOffTheScreen()
        {
            Write("l2.txt", "S1,工具,S10001,ドリル,", "S2,治具,S20001,クランプ,");
            FormDataBase02 frm = new FormDataBase02 { strPath = dir, strFlnm = "l2.txt" };
            frm.Show();
            // With no selection made by the test, the delete removes S1, the group selected on
            // load, and its item leaves listView2.
            FormDriver.Call(frm, "CmdDEL_Click");
            Assert.Empty(FormDriver.Get<ListView>(frm, "listView2").Items);
            // With no group selected, an item has no group to go to.
            FormDriver.Call(frm, "CmdAdd02_Click");
            Assert.Empty(FormDriver.Get<ListView>(frm, "listView2").Items);
            // The saved file keeps only S2's item line.
            FormDriver.Call(frm, "CmdOK_Click");
            Assert.Equal(new[] { "S2,治具,S20001,クランプ," }, File.ReadAllLines(Path.Combine(dir, "l2.txt")));
        }

        [Fact]
        public void L44_RenamedGroupKeepsItsItems()
        {
            Write("l2.txt", "S1,工具,S10001,ドリル,", "S2,治具,S20001,クランプ,");
            FormDataBase02 frm = new FormDataBase02 { strPath = dir, strFlnm = "l2.txt" };
            frm.Show();
            ListView lv1 = FormDriver.Get<ListView>(frm, "listView1");
            lv1.Items[0].Selected = false;
            lv1.Items[1].Selected = true;
            // tb03 holds the group name. Editing S2 renames it on every line of its items.
            FormDriver.Get<TextBox>(frm, "tb03").Text = "治工具";
            FormDriver.Call(frm, "CmdEDIT_Click");
            FormDriver.Call(frm, "CmdOK_Click");
            Assert.Equal(new[] { "S1,工具,S10001,ドリル,", "S2,治工具,S20001,クランプ," }, File.ReadAllLines(Path.Combine(dir, "l2.txt")));
        }

        [Fact]
        public void L44_ListReadsCsvItemsAndNumbersNewCodes()
        {
            // SetCsv reads lines of group code, group name and item name. A later S1 line with
            // another name joins S1 and keeps the name 工具. The repeated ドリル line adds nothing, and
            // the two-field line is skipped. Item codes are the group code plus a four-digit
            // counter from 0000: S10000, S10001.
            ClsDataBase02List list = new ClsDataBase02List();
            list.SetCsv(new ArrayList { "S1,工具,ドリル", "S1,別名,リーマ", "S1,工具,ドリル", "short,line" });
            ClsDataBase02 g = (ClsDataBase02)Assert.Single(list);
            Assert.Equal("工具", g.Name);
            Assert.Equal(new object[] { "S1,工具,S10000,ドリル,", "S1,工具,S10001,リーマ," }, g.GetData().ToArray());
            Assert.Equal(new object[] { "ドリル", "リーマ" }, list.GetSeihinList("工具").ToArray());
        }

        [Fact]
        public void L46_MailWithAttachmentReachesTheServer()
        {
            // The fake server answers 220 on connect, and 250 to each command before DATA and to
            // the closing ".". It answers 354 to DATA and 221 to QUIT, where it stops. Message
            // lines get no reply, and every line it reads is added to got.
            string att = Write("att.txt", "添付");
            TcpListener server = new TcpListener(IPAddress.Loopback, 25);
            server.Start();
            List<string> got = new List<string>();
            Thread t = new Thread(() =>
            {
                using (TcpClient c = server.AcceptTcpClient())
                using (StreamReader r = new StreamReader(c.GetStream()))
                using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    w.WriteLine("220 localhost");
                    for (string l; (l = r.ReadLine()) != null; )
                    {
                        got.Add(l);
                        if (l == "DATA") w.WriteLine("354 go on");
                        else if (l == "QUIT") { w.WriteLine("221 bye"); break; }
                        else if (!got.Contains("DATA") || l == ".") w.WriteLine("250 ok");
                    }
                }
            });
            t.Start();
            ClsMail m = new ClsMail();
            m.SetFrom("from@x.example");
            m.SetTo("to@y.example");
            m.SetSubject("L46");
            m.SetAttachment(att);
            m.SetMailBody(new ArrayList { "本文" });
            // The send is a static call made after the sender, recipient, subject, attachment and
            // body are set on m. The test expects those values in the exchange, so they are set
            // first.
            ClsMail.CreateMessageWithAttachment("localhost");
            // got is read only after Join, which waits up to five seconds for the server thread.
            t.Join(5000);
            server.Stop();
            // The recipient shows up in the RCPT TO command, the subject as a header line, and the
            // attachment's name in its part header.
            Assert.Contains("RCPT TO:<to@y.example>", got);
            Assert.Contains("Subject: L46", got);
            Assert.Contains(got, l => l.Contains("filename=att.txt"));
        }

        [Fact]
        public void L50_Helpers()
        {
            ClsSeisanNo2 n = new ClsSeisanNo2();
            // Load takes six comma-separated numbers. Multiplying and dividing act on each field,
            // and division truncates: 5/2 = 2, 3/2 = 1, 1/2 = 0.
            n.Load("100,90,5,3,1,1");
            Assert.Equal(100, n.Total());
            Assert.Equal("200,180,10,6,2,2", (n * 2).Save());
            Assert.Equal("50,45,2,1,0,0", (n / 2).Save());
            ClsSex sex = new ClsSex();
            // GetSex("女") gives the code that Set takes. An unknown code such as 7 reads as "?"
            // and "None".
            sex.Set(sex.GetSex("女"));
            Assert.Equal("女 Female", sex.GetSex() + " " + sex.GetSexEnglish());
            sex.Set(7);
            Assert.Equal("? None", sex.GetSex() + " " + sex.GetSexEnglish());
            // CvtFormat right-aligns the value to the given width, after applying the format
            // string when one is given: 1.5 becomes "1.50", then is padded to five characters.
            Assert.Equal("  7", ClsFormat.CvtFormat(3, 7));
            Assert.Equal(" 1.50", ClsFormat.CvtFormat(5, 1.5, "0.00"));
        }

        [Fact]
        public void L50_ScriptIsLaidOutOneBlockPerLine()
        {
            ClsJsCvt js = new ClsJsCvt();
            // Chained in this order, the steps put each '{' at a line end and each '}' on its own
            // line. They pull else up as "} else{" and indent one tab per open brace. The result
            // ends with an empty line.
            ArrayList l = js.AddIndent(js.ChkElse(js.CvtCrKakkoAto(js.CvtCrKakkoMae(new ArrayList { "f(a){if(a){x();}else{y();}}" }))));
            Assert.Equal(new object[] { "f(a){", "\tif(a){", "\t\tx();", "\t} else{", "\t\ty();", "\t}", "}", "" }, l.ToArray());
            // AddCrMae starts a new line before each given character, so "a}}b" splits into a, },
            // }, b.
            Assert.Equal(new object[] { "a", "}", "}", "b" }, js.AddCrMae("a}}b", '}').ToArray());
            // ChkSemiColonFor rejoins a for header that had been split at its semicolons.
            Assert.Equal(new object[] { "for(i=0;i<3;i++){" }, js.ChkSemiColonFor(new ArrayList { "for(i=0;", "i<3;", "i++){" }).ToArray());
            // ChkSemiColon moves a line-leading ';' onto the "}" line above it. The test expects
            // the rest of that line, x, to be gone.
            Assert.Equal(new object[] { "a", "};", "b" }, js.ChkSemiColon(new ArrayList { "a", "}", ";x", "b" }).ToArray());
        }

        [Fact]
        public void L50_TableSortsOnChosenColumnsAndKeepsItsColumns()
        {
            ClsStrList t = new ClsStrList();
            // The third line has an extra field. Sort on column "2", the zero-based third, orders
            // the rows 10, 20, 30 and returns each line whole.
            t.Set(new ArrayList { "1,ボルト,30", "2,ナット,10", "3,ワッシャ,20,x" });
            Assert.Equal(new object[] { "2,ナット,10", "3,ワッシャ,20,x", "1,ボルト,30" }, t.Sort(new ArrayList { "2" }).ToArray());
        }

        [Fact]
        public void L50_FigureTreeAndListRows()
        {
            // The tree names each figure element by its type and a three-digit index in the order
            // added: Line000, Arc001.
            ClsVectorFig fig = new ClsVectorFig();
            ClsLine ln = new ClsLine();
            ln.Set(new ClsXYZ(0, 0, 0), new ClsXYZ(10, 0, 0));
            ClsArc arc = new ClsArc();
            arc.Set(new ClsXYZ(0, 0, 0), 5);
            arc.SwCrtOn = false;
            fig.Add(ln);
            fig.Add(arc);
            ClsTreeViewStrList tree = new ClsTreeViewStrList();
            TreeView tv = new TreeView();
            tv.Nodes.Add(tree.GetTreeNode(new TreeNode("Fig"), fig));
            ArrayList nodes = tree.GetTreeViewNodeList(tv.Nodes);
            // Each listed node is its backslash path plus a number. The line shows 1, and the arc,
            // with SwCrtOn set false, shows 0. GetNodeOnList02 keeps the paths marked 1, and
            // GetStrList keeps the entries containing "Arc".
            Assert.Equal(new object[] { "Fig,0", "Fig\\Line000,1", "Fig\\Arc001,0" }, nodes.ToArray());
            Assert.Equal(new object[] { "Fig\\Line000" }, tree.GetNodeOnList02(nodes).ToArray());
            Assert.Equal(new object[] { "Fig\\Arc001,0" }, tree.GetStrList("Arc", nodes).ToArray());

            ClsListViewItemList rows = new ClsListViewItemList();
            // Each string is a number followed by an NC line. GetDat numbers rows from 1 in five
            // digits, so index 1 is 00002.
            rows.SetStrList(new ArrayList { "0,G01 X10", "-1,G00 Y5" });
            Assert.Equal("00002", rows.GetDat(1).Text);
            ListView lv = rows.GetListViewList();
            // GetListViewData returns the strings as given, while GetListViewNcData returns only
            // the text of rows marked 0.
            Assert.Equal(new object[] { "0,G01 X10", "-1,G00 Y5" }, rows.GetListViewData(lv).ToArray());
            Assert.Equal(new object[] { "G01 X10" }, rows.GetListViewNcData(lv).ToArray());
        }
    }
}
