/*
 * Tests person searches at two levels. FormP3Search and the older FormSearch run on a CSV saved
 * into a fresh temp folder, while ClsPerson03List's Src methods are called directly on lists built
 * in memory. The form tests fill search boxes, click search and read the names shown. The boxes
 * keep their text between clicks, so each search narrows the one before unless they are cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PersonList.ClsDbLib;
using PersonList.Frm;
using TestShared;
using Xunit;

namespace PersonList.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Builds a person whose birthday is also used as the joining and leaving date, so date
        /// ranges can be checked against one value.
        /// </summary>
        static ClsPerson03 P(string code, string name, string pref, string birthday)
        {
            ClsPerson03 p = new ClsPerson03();
            p.Code = code; p.Name = name; p.Pref = pref; p.Birthday = birthday;
            p.InDate = birthday; p.OutDate = birthday;
            return p;
        }

        static List<string> Names(FormP3Search frm)
        {
            List<string> ret = new List<string>();
            foreach (ListViewItem it in FormDriver.Get<ListView>(frm, "listView1").Items)
                ret.Add(it.SubItems[3].Text);
            return ret;
        }

        [Fact]
        public void P4_SearchByPrefectureThenBirthdayRange()
        {
            string dir = Path.Combine(Path.GetTempPath(), "P4_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            ClsPerson03List list = new ClsPerson03List
            {
                P("0001", "山田太郎", "大阪府", "1980/04/01"),
                P("0002", "鈴木花子", "東京都", "1985/06/15"),
                P("0003", "佐藤次郎", "大阪府", "1990/12/31"),
            };
            ((ClsPerson03)list[1]).Partner = 1;
            ((ClsPerson03)list[2]).OutDate = "";   // still employed
            list.Save(Path.Combine(dir, "Person.csv"));

            FormP3Search frm = new FormP3Search();
            // strPath is set and ChkStrPath called before the file name goes into its slot and
            // Load reads the file.
            frm.DbFile.strPath = dir;
            frm.DbFile.ChkStrPath();
            frm.DbFile.strDatFlnm[ClsDBFile.SwPerson02List] = "Person.csv";
            FormDriver.Call(frm, "FormP3Search_Load");
            // With every box empty, the search lists all three people in file order.
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Equal(new[] { "山田太郎", "鈴木花子", "佐藤次郎" }, Names(frm));

            // Part of the prefecture is enough: 大阪 finds 大阪府.
            FormDriver.Get<TextBox>(frm, "tbPrefecture").Text = "大阪";
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Equal(new[] { "山田太郎", "佐藤次郎" }, Names(frm));

            // The birthday range adds to the prefecture filter. 鈴木花子 (1985/06/15) is in range but
            // in 東京都, and 山田太郎 (1980) is before the range, leaving 佐藤次郎.
            FormDriver.Get<TextBox>(frm, "tbBirthdaySt").Text = "1985/01/01";
            FormDriver.Get<TextBox>(frm, "tbBirthdayEd").Text = "1995/12/31";
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Equal(new[] { "佐藤次郎" }, Names(frm));

            FormDriver.Get<TextBox>(frm, "tbPrefecture").Text = "北海道";
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Empty(Names(frm));

            // 退社日: the one without it falls outside the range; 配偶者 有 is the list's second entry.
            foreach (string tb in new[] { "tbPrefecture", "tbBirthdaySt", "tbBirthdayEd" })
                FormDriver.Get<TextBox>(frm, tb).Text = "";
            FormDriver.Get<TextBox>(frm, "tbTaisyaSt").Text = "1900/01/01";
            FormDriver.Get<TextBox>(frm, "tbTaisyaEd").Text = "2100/12/31";
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Equal(new[] { "山田太郎", "鈴木花子" }, Names(frm));
            // Only 鈴木花子 has Partner set to 1, which SelectedIndex 1 selects.
            FormDriver.Get<ComboBox>(frm, "cbPartner").SelectedIndex = 1;
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Equal(new[] { "鈴木花子" }, Names(frm));
            frm.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Src_DateRanges_AreInclusive_EachOnItsOwnDate()
        {
            // Each range includes both its ends: a's birthday is the start of its range and b's
            // the end. Dates may be written with 年月日 or '-' as well as '/'. The single day
            // 2010/03/31 is b's joining date and a's leaving date, and each search looks only at
            // its own field.
            ClsPerson03 a = P("1", "A", "", "1980/04/01");
            a.InDate = "2000/04/01"; a.OutDate = "2010/03/31";
            ClsPerson03 b = P("2", "B", "", "1990/04/01");
            b.InDate = "2010/03/31"; b.OutDate = "2020/03/31";
            ClsPerson03List list = new ClsPerson03List { a, b };

            Assert.Equal(new object[] { a }, list.SrcBirthday("1980/04/01", "1989/12/31").ToArray());
            Assert.Equal(new object[] { b }, list.SrcBirthday("1985年1月1日", "1990年4月1日").ToArray());
            Assert.Equal(new object[] { b }, list.SrcNyusya("2010-03-31", "2010-03-31").ToArray());
            Assert.Equal(new object[] { a }, list.SrcTaisya("2010/03/31", "2010/03/31").ToArray());
        }

        [Fact]
        public void Src_PartnerIsExact_FamilyRangeIsInclusive()
        {
            ClsPerson03 a = new ClsPerson03 { Partner = 1, Family = "2" };
            ClsPerson03 b = new ClsPerson03 { Partner = 0, Family = "3" };
            ClsPerson03 c = new ClsPerson03 { Partner = 0, Family = "" };
            ClsPerson03List list = new ClsPerson03List { a, b, c };

            // SrcHaigusya matches the value exactly. SrcFamily treats an empty Family as 0 and
            // keeps values from the first bound to the second, both included; with the first above
            // the second, nothing matches.
            Assert.Equal(new object[] { a }, list.SrcHaigusya(1).ToArray());
            Assert.Equal(new object[] { b, c }, list.SrcHaigusya(0).ToArray());
            Assert.Equal(new object[] { a, b }, list.SrcFamily(2, 3).ToArray());
            Assert.Equal(new object[] { c }, list.SrcFamily(0, 0).ToArray());
            Assert.Empty(list.SrcFamily(3, 2));
        }

        [Fact]
        public void Src_TextSearches_FindPartOfTheirOwnField()
        {
            var cases = new (string name, Action<ClsPerson03, string> set, Func<ClsPerson03List, string, ClsPerson03List> src)[]
            {
                ("NameK", (p, s) => p.NameK = s, (l, s) => l.SrcNameK(s)),
                ("Name", (p, s) => p.Name = s, (l, s) => l.SrcName(s)),
                ("Pref", (p, s) => p.Pref = s, (l, s) => l.SrcPref(s)),
                ("Adrs/Town", (p, s) => p.Town = s, (l, s) => l.SrcAdrs(s)),
                ("Adrs/Adrs", (p, s) => p.Adrs = s, (l, s) => l.SrcAdrs(s)),
                ("PostNo", (p, s) => p.PCode = s, (l, s) => l.SrcPostNo(s)),
                ("Prefecture", (p, s) => p.Pref = s, (l, s) => l.SrcPrefecture(s)),
                ("City", (p, s) => p.City = s, (l, s) => l.SrcCity(s)),
                ("Town", (p, s) => p.Town = s, (l, s) => l.SrcTown(s)),
                ("Adres", (p, s) => p.Adrs = s, (l, s) => l.SrcAdres(s)),
                ("Phone", (p, s) => p.Phone = s, (l, s) => l.SrcPhone(s)),
                ("Phone/MTel", (p, s) => p.MTel = s, (l, s) => l.SrcPhone(s)),
                ("License", (p, s) => p.License = s, (l, s) => l.SrcLicense(s)),
                ("Sports", (p, s) => p.Sports = s, (l, s) => l.SrcSports(s)),
                ("Gakureki", (p, s) => p.Gakureki = s, (l, s) => l.SrcGakureki(s)),
                ("Syokureki", (p, s) => p.Syokreki = s, (l, s) => l.SrcSyokureki(s)),
                ("Hoby", (p, s) => p.Hoby = s, (l, s) => l.SrcHoby(s)),
            };
            // Each case puts "ab鍵cd" into one field of the second person and searches for "鍵c".
            // Only that person may come back, and the empty person ahead of it must not. SrcAdrs
            // looks in both Town and Adrs, and SrcPhone in both Phone and MTel.
            foreach (var c in cases)
            {
                ClsPerson03 hit = new ClsPerson03();
                c.set(hit, "ab鍵cd");
                ClsPerson03List found = c.src(new ClsPerson03List { new ClsPerson03(), hit }, "鍵c");
                Assert.True(found.Count == 1 && found[0] == hit, c.name);
            }

            ClsPerson03 f = new ClsPerson03 { Sex = "女" };
            ClsPerson03List two = new ClsPerson03List { f, new ClsPerson03 { Sex = "女性" } };
            Assert.Equal(new object[] { f }, two.SrcSex("女").ToArray()); // the whole field, not a part
            // An empty search text returns the same list object, not a filtered copy.
            Assert.Same(two, two.SrcPref(""));
        }

        [Fact]
        public void OldSearchForm_ANewSearchThatMatchesNothingClearsTheResults()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Src_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            ClsPersonList list = new ClsPersonList();
            foreach (string name in new[] { "山田太郎", "鈴木花子" })
                list.Add(new ClsPerson { IdNo = "1", NameK = name });
            list.Save(Path.Combine(dir, "Person.csv"));

            FormSearch frm = new FormSearch();
            frm.DbFile.strPath = dir + Path.DirectorySeparatorChar;
            frm.DbFile.strDatFlnm[1] = "Person.csv";
            FormDriver.Call(frm, "FormSearch_Load");
            // 山田 finds one of the two saved people. The next search, for 佐藤, matches no one and
            // must leave listView2 empty rather than keep the first result.
            FormDriver.Get<TextBox>(frm, "tb03").Text = "山田";
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Single(FormDriver.Get<ListView>(frm, "listView2").Items);
            FormDriver.Get<TextBox>(frm, "tb03").Text = "佐藤";
            FormDriver.Call(frm, "CmdSrch_Click");
            Assert.Empty(FormDriver.Get<ListView>(frm, "listView2").Items);
            frm.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
