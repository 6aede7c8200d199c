using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsCSV;
using ObvoZo.ClsDateTime;
using ObvoZo.ClsDB;
using ObvoZo.ClsFile;
using ObvoZo.ClsListView;
using ObvoZo.ClsStr;
using ObvoZo.ClsTreeView;
using ObvoZo.ClsVector;
using ObvoZo.Print;

namespace ObvoZoExample
{
    static partial class Program
    {
        /// <summary>
        /// L39 Japanese-era dates: "L39 1990/05/10 9:05 1985/04/01/入社:1990/05/10/異動 昭和 40 4" prints the date
        /// in era form, its week, a work time, a history in era form, and an era date in Western form.
        /// </summary>
        static void L39(string[] a)
        {
            DateTime d = DateTime.Parse(a[0]);
            Console.WriteLine(ClsYMD.GetWagoYear(d.Year) + "  " + new ClsPrintWago().GetCvtBirthday(1, a[0]) + "  " + new ClsHistory().GetYMD(1, a[0]));
            Console.WriteLine(ClsWeek.GetDayOfWeek(d) + "曜日  その週:");
            Cls7Day week = new Cls7Day();
            week.Set(ClsWeek.GetMonday(d));
            week.SetSw(d);
            for (int i = 0; i < 7; i++) Console.WriteLine("  " + week.GetDate(i) + " " + week.Date[i].GetMark());
            Console.WriteLine("作業時間 " + new ClsSagyoTime().ChkStrTime(a[1]));
            foreach (string s in new ClsHistory().GetHistoryList(1, a[2])) Console.WriteLine("履歴 " + s);
            Console.WriteLine(a[3] + a[4] + "年" + a[5] + "月 = " + ClsYMD.CvtYMDSt(a[3], a[4], a[5], "") + " .. " + ClsYMD.CvtYMDEd(a[3], a[4], a[5], ""));
        }

        /// <summary>
        /// L40 monthly holiday calendar: "L40 folder 2024/03 20" starts from the weekends, marks the 20th too,
        /// saves folder\Holiday202403.DAT and reads it back.
        /// </summary>
        static void L40(string[] a)
        {
            ClsDay cal = new ClsDay();
            cal.LoadDate(a[0], "\\Holiday", a[1]);
            for (int i = 2; i < a.Length; i++) cal.Day[int.Parse(a[i])] = 1;
            cal.Save(a[0], "\\Holiday" + a[1].Replace("/", "") + ".DAT");
            ClsDay back = new ClsDay();
            back.LoadDate(a[0], "\\Holiday", a[1]);
            for (int i = 1; i <= back.DayMax; i++)
            {
                string s = ClsYMD.GetStrYMD(back.year, back.month, i);
                Console.WriteLine(s + " " + ClsYMD.GetDayOfWeekJap2(s) + (back.ChkNotHoliDay(s) > 0 ? " 休日" : ""));
            }
            Console.WriteLine("稼働日 " + back.GetDateList().Count + " 日 (" + a[0] + "\\Holiday" + a[1].Replace("/", "") + ".DAT)");
        }

        /// <summary>
        /// L41 text files and file names: "L41 folder ABC20240515-7.TXT g01 一行目 'G01 X10'" writes the lines to the
        /// file, appends one, reads it back, searches it, splits its name and finds it again by its number and by
        /// its type (the last asks Yes/No).
        /// </summary>
        static void L41(string[] a)
        {
            string fl = ClsFlnmData.MakeFlnm(a[0], a[1]);
            ClsSystem.PutStringData(fl, new ArrayList(a.Skip(3).ToArray()));
            ClsSystem.AppendData(fl, "追加 " + a[2]);
            foreach (string s in ClsSystem.GetStringData(fl)) Console.WriteLine(s);
            foreach (string s in ClsSystem.GetStringDataChk(0, 1, fl, a[2])) Console.WriteLine("found " + s);
            ClsFlnmData fd = new ClsFlnmData();
            fd.Set(fl);
            Console.WriteLine("dir " + fd.DirPath + "  name " + fd.strName + "  ext " + fd.strExt);
            ClsFileDateNo dn = new ClsFileDateNo();
            Console.WriteLine("date " + dn.GetDate(a[1]) + "  no " + dn.GetNo(a[1]));
            Console.WriteLine("by number: " + dn.GetDataFileNo(0, a[0], "*." + fd.strExt, dn.GetNo(a[1])));
            Console.WriteLine("by type: " + dn.GetDataFile(a[0], "*." + fd.strExt));
        }

        /// <summary>
        /// L42 CSV viewer: "L42 file.csv" shows the file in FormDisplay, then in FormDisplayA (menu 印刷 >
        /// Print PreView shows the pages).
        /// </summary>
        static void L42(string[] a)
        {
            new FormDisplay { strFlnm = a[0] }.ShowDialog();
            new FormDisplayA { strFlnm = a[0] }.ShowDialog();
        }

        /// <summary>
        /// L43 code/name list editor: "L43 list.txt" edits the file's "code,name," lines in FormDataEdit
        /// (登録保存 writes them back), then lists the file.
        /// </summary>
        static void L43(string[] a)
        {
            new FormDataEdit { Flnm = a[0] }.ShowDialog();
            ClsDataBaseList list = new ClsDataBaseList();
            list.Load(a[0]);
            foreach (ClsDataBase d in list) Console.WriteLine(d.Code + " " + d.Name);
        }

        /// <summary>
        /// L44 two-level list editor: "L44 folder list.txt" edits the file's "code,name,itemcode,item," lines
        /// in FormDataBase02 (OK writes them back), then lists the file.
        /// </summary>
        static void L44(string[] a)
        {
            new FormDataBase02 { strPath = a[0], strFlnm = a[1] }.ShowDialog();
            ClsDataBase02List list = new ClsDataBase02List { strFlnm = a[1] };
            list.Load(a[0]);
            foreach (ClsDataBase02 d in list) Console.WriteLine(d.Code + " " + d.Name + ": " + string.Join(" ", d.dList.GetNameList().ToArray()));
        }

        /// <summary>
        /// L45 company address book: "L45 companies.csv copy.csv C002" reads the book, saves it again, and prints
        /// one company and its address.
        /// </summary>
        static void L45(string[] a)
        {
            ClsCompanyList list = new ClsCompanyList();
            list.Load(a[0], ',');
            list.Save(a[1]);
            ClsCompany c = list.GetCompany(a[2]);
            ClsAddress adr = new ClsAddress();
            adr.Set(c);
            Console.WriteLine(c.Code + " " + c.Name + " : " + adr.GetCSV());
            Console.WriteLine(list.Count + " companies saved in " + a[1]);
        }

        /// <summary>
        /// L46 send a mail: "L46 localhost from@x.example to@y.example subject file.txt body lines..." sends the
        /// mail with the file attached to the SMTP server named first (port 25).
        /// </summary>
        static void L46(string[] a)
        {
            ClsMail m = new ClsMail();
            m.SetFrom(a[1]);
            m.SetTo(a[2]);
            m.SetSubject(a[3]);
            m.SetAttachment(a[4]);
            m.SetMailBody(new ArrayList(a.Skip(5).ToArray()));
            ClsMail.CreateMessageWithAttachment(a[0]);
            Console.WriteLine("sent to " + a[0]);
        }

        /// <summary>
        /// L47 print settings and print lines: "L47 folder persons.csv 0,0,300 0,1,200" switches those cells
        /// (row,column,width) on, saves and reloads the settings in the folder, and prints the list lines of
        /// the rows of persons.csv.
        /// </summary>
        static void L47(string[] a)
        {
            ClsSetPrint sp = new ClsSetPrint { strFlnm = ClsFlnmData.MakeFlnm(a[0], "PrintSet.INI") };
            ClsSetPrint3Array p3 = new ClsSetPrint3Array { strFlnm = ClsFlnmData.MakeFlnm(a[0], "PrintSet.PrnINI3") };
            ClsSetPrint2Array p2 = new ClsSetPrint2Array { strFlnm = ClsFlnmData.MakeFlnm(a[0], "PrintSet2.PrnINI") };
            p3.Init();
            p2.Init();
            foreach (string c in a.Skip(2))
            {
                string[] v = c.Split(',');
                sp.Sw[int.Parse(v[0]), int.Parse(v[1])] = 1;
                p3.Set(int.Parse(v[0]), int.Parse(v[1]), true, v[2]);
                p2.Set(int.Parse(v[0]), int.Parse(v[1]), true, v[2]);
            }
            sp.Save();
            p3.Save();
            p2.Save();
            sp.Load();
            p3.Load();
            p2.Load();
            Console.WriteLine("PrintSet.INI row 0: " + string.Join(",", Enumerable.Range(0, 10).Select(i => sp.Sw[0, i])));
            ArrayList items = new ArrayList();
            foreach (string s in Read(a[1])) items.Add(new ListViewItem(s.Split(',')));
            foreach (string s in new ClsPrintDataList().SetListViewItemList(p3, items)) Console.WriteLine("3: " + s);
            foreach (string s in new ClsPrintDataList().SetListViewItemList(p2, items)) Console.WriteLine("2: " + s);
        }

        /// <summary>
        /// L48 licence dialogs: "L48 ClsLicense|JALMEVEL|Kimono|PersonList|Gartedor|KikiKanri" opens that product's
        /// licence dialog on its licence class (install ID, limit, code entry, 登録手続き).
        /// </summary>
        static void L48(string[] a)
        {
            switch (a[0])
            {
                case "ClsLicense": new ObvoZo.ClsLicense.FormLicenseUs(new ObvoZo.ClsLicense.ClsRegistry()).ShowDialog(); break;
                case "JALMEVEL": new ObvoZo.ClsLicense.WellaNor.JALMEVEL.FormLicenseUs(new ObvoZo.ClsLicense.ClsRegistry()).ShowDialog(); break;
                case "Kimono": new ObvoZo.ClsLicense.WellaNor.Kimono.FormLicenseUs(new ObvoZo.ClsLicense.WellaNor.Kimono.ClsEvmedorKimono()).ShowDialog(); break;
                case "PersonList": new ObvoZo.ClsLicense.WellaNor.PersonList.FormLicenseUs(new ObvoZo.ClsLicense.WellaNor.PersonList.ClsPersonList()).ShowDialog(); break;
                case "Gartedor": new ObvoZo.ClsGartedorLicense.FormLicenseUs(new ObvoZo.ClsGartedorLicense.ClsGartedorDenjiKaiseki()).ShowDialog(); break;
                case "KikiKanri": new ObvoZo.ClsKeyenceLicense.KikiKanri.FormKeyenceKikiKanriUs(new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsKeyenceKikikanri()).ShowDialog(); break;
            }
        }

        /// <summary>
        /// L49 registration letters: "L49 PRODUCT ID" writes the request letter Touroku.TXT in the current folder;
        /// "L49 PRODUCT ID reply.csv" writes the reply letter Return.TXT from reply.csv (line 1 "no,ID,code1,code2,
        /// code3,code4,limit", line 2 "name,company,tel,fax,email"; the user tables' Access files need Jet).
        /// Notepad shows the letter. PRODUCT: ClsLicense, JALMEVEL, Kimono, PersonList, Gartedor, KikiKanri.
        /// </summary>
        static void L49(string[] a)
        {
            ArrayList r = a.Length > 2 ? Read(a[2]) : null;
            ArrayList dat = r == null ? null : new ArrayList(((string)r[0]).Split(','));
            string[] u = r == null ? null : ((string)r[1]).Split(',');
            switch (a[0])
            {
                case "ClsLicense":
                    if (r == null) new ObvoZo.ClsLicense.ClsTouroku().TourokuList(a[1]);
                    else new ObvoZo.ClsLicense.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsLicense.ClsUserTable { UserName = u[0], Company = u[1], Tel = u[2], Fax = u[3], Email = u[4] });
                    break;
                case "JALMEVEL":
                    if (r == null) new ObvoZo.ClsLicense.WellaNor.JALMEVEL.ClsTouroku().TourokuList(a[1]);
                    else new ObvoZo.ClsLicense.WellaNor.JALMEVEL.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsLicense.WellaNor.JALMEVEL.ClsUserTable { UserName = u[0], Company = u[1], Tel = u[2], Fax = u[3], Email = u[4] });
                    break;
                case "Kimono":
                    if (r == null) new ObvoZo.ClsLicense.WellaNor.Kimono.ClsTouroku().TourokuList(a[1]);
                    else new ObvoZo.ClsLicense.WellaNor.Kimono.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsLicense.WellaNor.Kimono.ClsEvmedorKimonoUserTable { UserName = u[0], Company = u[1], Tel = u[2], Fax = u[3], Email = u[4] });
                    break;
                case "PersonList":
                    if (r == null) new ObvoZo.ClsLicense.WellaNor.PersonList.ClsTouroku().TourokuListValdaDex(a[1]);
                    else new ObvoZo.ClsLicense.WellaNor.PersonList.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsLicense.WellaNor.PersonList.ClsPersonListUserTable { UserName = u[0], Company = u[1], Tel = u[2], Fax = u[3], Email = u[4] });
                    break;
                case "Gartedor":
                    if (r == null) new ObvoZo.ClsGartedorLicense.ClsTouroku().TourokuList(a[1]);
                    else new ObvoZo.ClsGartedorLicense.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsGartedorLicense.ClsGartedorUserTable { UserName = u[0], Company = u[1], Tel = u[2], Fax = u[3], Email = u[4] });
                    break;
                case "KikiKanri":
                    if (r == null) new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsTouroku().TourokuList(a[1]);
                    else new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsUserTable { UserName = u[0], Company = u[1], Tel = u[2], Fax = u[3], Email = u[4] });
                    break;
            }
            Console.WriteLine((r == null ? "Touroku.TXT" : "Return.TXT") + " written in " + Environment.CurrentDirectory);
        }

        /// <summary>
        /// L50 small helpers: "L50 100,90,5,3,1,1 女 code.js table.csv 2" prints production counts, a sex, the
        /// script laid out one brace per line with indents, the table sorted on column 2, the tree of a small
        /// figure and the status lines of a list.
        /// </summary>
        static void L50(string[] a)
        {
            ClsSeisanNo2 n = new ClsSeisanNo2();
            n.Load(a[0]);
            Console.WriteLine("計画 " + n.Plan + " 実績 " + n.Total() + " 2倍 " + (n * 2).Save());
            ClsSex sex = new ClsSex();
            sex.Set(sex.GetSex(a[1]));
            Console.WriteLine(sex.GetSex() + " " + sex.GetSexEnglish());
            ClsJsCvt js = new ClsJsCvt();
            foreach (string s in js.AddIndent(js.ChkElse(js.CvtCrKakkoAto(js.CvtCrKakkoMae(Read(a[2])))))) Console.WriteLine(s);
            ClsStrList table = new ClsStrList();
            table.Set(Read(a[3]));
            int no = 1;
            foreach (string s in table.Sort(new ArrayList { a[4] })) Console.WriteLine(ClsFormat.CvtFormat(3, no++) + " " + s);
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
            Console.WriteLine("nodes " + string.Join(" ", nodes.ToArray()) + "  on " + string.Join(" ", tree.GetNodeOnList02(nodes).ToArray()));
            ClsListViewItemList rows = new ClsListViewItemList();
            rows.SetStrList(new ArrayList { "0,G01 X10", "-1,G00 Y5" });
            foreach (string s in rows.GetListViewData(rows.GetListViewList())) Console.WriteLine("row " + s);
        }
    }
}
