/*
 * Checks that the program's text, file-name, data-file, holiday, company and print-setting helpers
 * write data and read it back unchanged. Most tests work in `dir` from the TempFolder base. The
 * first test uses its own random temp file and deletes it at the end. The xUnit collection runs
 * these tests one at a time with the other tests in "CurrentDirectory". Any prompt is answered
 * through FormDriver, so no window waits for a user.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.ClsDateTime;
using ObvoZo.ClsDB;
using ObvoZo.ClsFile;
using ObvoZo.Print;
using TestShared;
using Xunit;

namespace ObvoZo.Tests
{
    [Collection("CurrentDirectory")]
    public class FileTests : TempFolder
    {

        [Fact]
        public void L41_TextLinesWrittenAreReadBack()
        {
            string fl = Path.Combine(Path.GetTempPath(), "L41_" + Path.GetRandomFileName());
            // The empty middle entry checks that blank lines keep their place when written and
            // read back.
            ArrayList lines = new ArrayList { "一行目", "", "3,4,5" };
            // PutStringData returns 0 here; AppendData then adds its line after the three written
            // ones.
            Assert.Equal(0, ClsSystem.PutStringData(fl, lines));
            ClsSystem.AppendData(fl, "追加");
            ArrayList back = ClsSystem.GetStringData(fl);
            Assert.Equal(new object[] { "一行目", "", "3,4,5", "追加" }, back.ToArray());
            File.Delete(fl);
        }

        [Fact]
        public void L41_SearchAndFileNameParts()
        {
            string fl = Path.Combine(dir, "ABC20240515-7.nc");
            ClsSystem.PutStringData(fl, new ArrayList { "O100", "G01 X1", "g01 y2" });
            // The hits come back as "path:line;text" with 1-based line numbers. With the second
            // argument 1, "g01" also finds "G01 X1", so case is ignored.
            Assert.Equal(new object[] { fl + ":2;G01 X1", fl + ":3;g01 y2" }, ClsSystem.GetStringDataChk(0, 1, fl, "g01").ToArray());
            // With the second argument 0, only the line that matches "g01" in the same case is
            // found.
            Assert.Equal(new object[] { fl + ":3;g01 y2" }, ClsSystem.GetStringDataChk(0, 0, fl, "g01").ToArray());
            ClsFlnmData fd = new ClsFlnmData();
            fd.Set("d\\sub\\part.a.nc");
            // The split is at the last dot. DirPath keeps its trailing backslash, strExt has no
            // dot, and strName keeps the dot: "part.a.".
            Assert.Equal(new[] { "d\\sub\\", "part.a.nc", "nc", "part.a." }, new[] { fd.DirPath, fd.strFlnm, fd.strExt, fd.strName });
            Assert.Equal("part.tmp", ClsFlnmData.ChgExt("part.nc", "tmp"));
            // The quotes around the directory are dropped and a backslash joins it to the name.
            Assert.Equal("d\\x.nc", ClsFlnmData.MakeFlnm("\"d\"", "x.nc"));
        }

        [Fact]
        public void L41_DataFileIsFoundByTypeAndByNumber()
        {
            ClsFileDateNo dn = new ClsFileDateNo();
            // Runs GetDataFile with the given answer to its prompt. Assert.Single requires
            // FormDriver.Answer to return exactly one item.
            Func<DialogResult, string> byType = answer =>
            {
                string got = null;
                Assert.Single(FormDriver.Answer(() => got = dn.GetDataFile(dir, "*.nc"), answer));
                return got;
            };
            File.WriteAllText(Path.Combine(dir, "ABC20240601-17.nc"), "");
            // "-17" does not count as number 7, so no file is found and the result is "".
            Assert.Equal("", dn.GetDataFileNo(0, dir, "*.nc", "7"));
            Assert.EndsWith("ABC20240601-17.nc", byType(DialogResult.Yes));
            // Answering No gives "" instead of the offered file.
            Assert.Equal("", byType(DialogResult.No));
            File.WriteAllText(Path.Combine(dir, "ABC20240515-7.nc"), "");
            // Adding the "-7" file does not change which file GetDataFile offers.
            Assert.EndsWith("ABC20240601-17.nc", byType(DialogResult.Yes));
            Assert.EndsWith("ABC20240515-7.nc", dn.GetDataFileNo(0, dir, "*.nc", "7"));
            // GetDate takes the eight digits that follow the letters.
            Assert.Equal("20240515", dn.GetDate("ABC20240515-7.nc"));
            // SelectNo keeps only the path whose number is exactly 7.
            Assert.Equal(new object[] { "d\\ABC20240515-7.nc" }, dn.SelectNo(new ArrayList { "d\\ABC20240601-17.nc", "d\\ABC20240515-7.nc" }, "7").ToArray());
        }

        [Fact]
        public void L40_HolidaysOfTheMonthAreSavedAndReadBack()
        {
            ClsDay cal = new ClsDay();
            // dir has no Holiday202403.DAT yet, so the month starts from its defaults. Days 2, 3,
            // 30 and 31 are the weekend days of March 2024 and read 1; Monday the 4th reads 0.
            cal.LoadDate(dir, "\\Holiday", "2024/03");
            Assert.Equal(new[] { 1, 1, 0, 1, 1 }, new[] { cal.Day[2], cal.Day[3], cal.Day[4], cal.Day[30], cal.Day[31] });
            cal.Day[20] = 1;
            // Save writes the name that LoadDate builds from "\\Holiday" plus 202403 plus ".DAT",
            // so the reload below reads this file.
            cal.Save(dir, "\\Holiday202403.DAT");
            ClsDay back = new ClsDay();
            back.LoadDate(dir, "\\Holiday", "2024/03");
            Assert.Equal(31, back.DayMax);
            // ChkNotHoliDay gives 1 for a marked day (the added 20th, Sunday the 31st) and 0 for a
            // working day.
            Assert.Equal(1, back.ChkNotHoliDay("2024/03/20"));
            Assert.Equal(1, back.ChkNotHoliDay("2024/03/31"));
            Assert.Equal(0, back.ChkNotHoliDay("2024/03/21"));
            // The month's 31 days, minus 10 weekend days, minus the 20th, leave 20 dates.
            Assert.Equal(20, back.GetDateList().Count);
            Assert.Equal("2024/03/20", back.GetDate(20));
            // The Saturday is dropped and the Friday is kept.
            Assert.Equal(new object[] { "2024/03/29" }, back.ListOutHoliday(new ArrayList { "2024/03/29", "2024/03/30" }).ToArray());
        }

        [Fact]
        public void L45_CompanyBookKeepsEmptyFieldsAndFindsByCode()
        {
            string fl = Path.Combine(dir, "co.csv");
            // Row one has an empty seventh field and a trailing comma; row two stops after four
            // fields. Saving and reloading shows that empty fields keep their position.
            File.WriteAllLines(fl, new[] { "C001,架空商事,000-0001,架空県1-1,ビル,000-111,,http://a.example,a@a.example,", "C002,見本工業,,見本県2-2" });
            ClsCompanyList list = new ClsCompanyList();
            list.Load(fl, ',');
            list.Save(fl);
            ClsCompanyList back = new ClsCompanyList();
            back.Load(fl, ',');
            ClsCompany c = back.GetCompany("C001");
            // Fields six, seven and eight map to Phon, Faxx and Urll, so the empty seventh field
            // gives "".
            Assert.Equal(new[] { "架空商事", "000-111", "", "http://a.example" }, new[] { c.Name, c.Phon, c.Faxx, c.Urll });
            ClsAddress adr = new ClsAddress();
            adr.Set(back.GetCompany("C002"));
            // GetCSV gives eight fields. The first one is empty because C002 has no value in its
            // third field.
            Assert.Equal(",見本県2-2,,,,,,", adr.GetCSV());
            // An unknown code gives a company with an empty Name rather than null.
            Assert.Equal("", back.GetCompany("C009").Name);
            // The third argument starts reading at field index 2, so the first two fields are
            // skipped.
            adr.Set("x,y,〒1,住所A", ',', 2);
            Assert.Equal("〒1,住所A,,,,,,", adr.GetCSV());
        }

        [Fact]
        public void L47_PrintSettingsAreSavedAndGiveThePrintLines()
        {
            ClsSetPrint3Array p = new ClsSetPrint3Array { strFlnm = Path.Combine(dir, "PrintSet.PrnINI3") };
            p.Init();
            // These are column 0 and column 4 of row 0. Here they print items 1 (the name) and 5
            // (the date).
            p.Set(0, 0, true, "300");
            p.Set(0, 4, true, "400");
            p.SwYear = ClsSetPrint3Array.SwWago;
            p.Save();
            ClsSetPrint3Array back = new ClsSetPrint3Array { strFlnm = p.strFlnm };
            back.Load();
            ArrayList items = new ArrayList { new ListViewItem(new[] { "1", "山田太郎", "やまだ", "男", "東京", "1990/05/10" }) };
            // Each output line alternates position and text. The number 1 is printed as "0001" at
            // 40. The name is at 90, and the next text sits 300 further at 390. With SwWago the
            // date is written in the era form shown.
            Assert.Equal(new object[] { "40,0001,90,山田太郎,390,平成02年05月10日," }, new ClsPrintDataList().SetListViewItemList(back, items).ToArray());

            ClsSetPrint sp = new ClsSetPrint { strFlnm = Path.Combine(dir, "PrintSet.INI") };
            // Checks that one cell of the Sw grid survives a save and load.
            sp.Sw[5, 9] = 1;
            sp.Save();
            ClsSetPrint sp2 = new ClsSetPrint { strFlnm = sp.strFlnm };
            sp2.Load();
            Assert.Equal(1, sp2.Sw[5, 9]);
        }

        [Fact]
        public void L47_LinesWrapPastTheWidthAndSplitIntoPositions()
        {
            ClsSetPrint2Array p = new ClsSetPrint2Array { strFlnm = Path.Combine(dir, "PrintSet2.PrnINI") };
            p.Init();
            // Four columns of row 1, each 300 wide, give positions 90, 390, 690 and 990.
            for (int i = 0; i < 4; i++) p.Set(1, i, true, "300");
            p.Save();
            p.Load();
            ListViewItem item = new ListViewItem(new[] { "0", "1", "2", "3", "4", "5", "a", "b", "c", "d", "e", "f", "g" });
            // The first argument is printed as "0007"; row 1 columns 0–3 print items 6–9 ("a" to
            // "d").
            Assert.Equal(new object[] { "40,0007,90,a,390,b,690,c,990,d," }, p.GetPrintData(7, item).ToArray());
            // The title line puts "No" at 40 and empty headings at the column positions.
            Assert.Equal(new object[] { "40,No,90,,390,,690,,990,," }, p.GetPrintTitle().ToArray());
            ClsPrintDataList pl = new ClsPrintDataList();
            // Set splits the line into "position,text" pairs and ignores the trailing comma.
            Assert.Equal(new object[] { "40,0007", "90,a" }, pl.Set("40,0007,90,a,").ToArray());
            Assert.Equal(90, ((ClsPrintData)pl[1]).pos);
        }
    }
}
