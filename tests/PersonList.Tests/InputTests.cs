/*
 * Drives the person input form FormInput against files in the temp folder, through a shared
 * ClsDBFile. The constructor writes a one-line postal code file, and the person file is
 * Person03.csv. Open loads the form and waits for the postal codes its Load reads on another
 * thread. The tests then type into boxes, press buttons by name and read the saved people back
 * through ClsPerson03List.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PersonList.ClsDbLib;
using PersonList.ClsZipCode;
using PersonList.Frm;
using TestShared;
using Xunit;

namespace PersonList.Tests
{
    public class InputTests : TempFolder
    {
        readonly ClsDBFile db = new ClsDBFile();
        string PersonFile { get { return Path.Combine(dir, "Person03.csv"); } }

        public InputTests()
        {
            File.WriteAllText(Path.Combine(dir, "ZipCode.csv"), ZipCodeLine);
            // strPath ends with a backslash, and the postal code and person slots get their file
            // names. The person file is not created here, so the first save finds it missing.
            db.strPath = dir + "\\";
            db.strDatFlnm[ClsDBFile.SwZipCode] = "ZipCode.csv";
            db.strDatFlnm[ClsDBFile.SwPerson02List] = "Person03.csv";
        }

        /// <summary>One line of the 郵便番号 file.</summary>
        internal const string ZipCodeLine =
            "13101,\"100  \",\"1000005\",\"ﾄｳｷｮｳﾄ\",\"ﾁﾖﾀﾞｸ\",\"ﾏﾙﾉｳﾁ\",\"東京都\",\"千代田区\",\"丸の内\",0,0,1,0,0,0\n";

        /// <summary>Waits (up to 5 s) for the 郵便番号 file that the form's Load reads in a thread.</summary>
        internal static void WaitForZipCodes(FormInput frm)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Returns as soon as any entry has been read, not when the file is complete, and gives
            // up after five seconds without failing.
            while (FormDriver.Get<ClsZipCodeList>(frm, "ZpList").Count == 0 && sw.ElapsedMilliseconds < 5000)
                System.Threading.Thread.Sleep(20);
        }

        /// <summary>Opens the form as Form1 does and waits for the 郵便番号 file its Load reads in a thread.</summary>
        FormInput Open()
        {
            FormInput frm = new FormInput();
            frm.DbFile = db;
            FormDriver.Call(frm, "FormInput_Load");
            WaitForZipCodes(frm);
            return frm;
        }

        static void Type(Control frm, string box, string text)
        {
            // Sets the Text of the named control, which may be a text box or a combo box.
            FormDriver.Get<Control>(frm, box).Text = text;
        }

        [Fact]
        public void P3_TwoPeopleLandInThePersonFileWithConsecutiveCodes()
        {
            // A long 郵便番号 file: Enter comes while the form is still reading it.
            File.WriteAllText(Path.Combine(dir, "ZipCode.csv"), string.Concat(Enumerable.Repeat(ZipCodeLine.Replace("1000005", "9990001"), 100000)) + ZipCodeLine);
            FormInput frm = Open();
            Type(frm, "tb02", "ヤマダタロウ");
            Type(frm, "tb03", "山田太郎");
            Type(frm, "tb06", "100-0005");
            // Enter in tb06 looks up 100-0005 and fills prefecture, city and town from the file's
            // kanji columns.
            FormDriver.Call(frm, "tb06_KeyPress", frm, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "100-0005", "東京都", "千代田区", "丸の内" },
                new[] { "tb06", "tb07", "tb08", "tb09" }.Select(b => FormDriver.Get<TextBox>(frm, b).Text));
            UcInputHistry uc = FormDriver.Get<UcInputHistry>(frm, "ucLicense");
            // Each history control adds one year-and-text entry. With only a year given, the month
            // is saved as 01, and each entry ends with ':'.
            Type(uc, "tbYear", "2001");
            Type(uc, "textBox1", "普通免許");
            FormDriver.Call(uc, "CmdADD_Click");
            uc = FormDriver.Get<UcInputHistry>(frm, "ucSports");
            Type(uc, "tbYear", "1990");
            Type(uc, "textBox1", "テニス");
            FormDriver.Call(uc, "CmdADD_Click");
            FormDriver.Answer(() => FormDriver.Call(frm, "CmdOK_Click")); // the file is new: "File Not Exists"

            frm = Open();
            Type(frm, "tb02", "スズキハナコ");
            Type(frm, "tb03", "鈴木花子");
            Type(frm, "cbSex", "女");
            Type(frm, "tb07", "大阪府");
            Type(frm, "tb08", "大阪市北区");
            Type(frm, "tb09", "梅田一丁目");
            // The ASCII comma in the address is expected to be saved as a full-width "，", so the
            // file's comma-separated fields stay aligned.
            Type(frm, "tb10", "1-2,3");
            FormDriver.Get<ComboBox>(frm, "cbPartner").SelectedIndex = 1;
            Type(frm, "tb21", "1.5");
            Assert.Empty(FormDriver.Answer(() => FormDriver.Call(frm, "CmdOK_Click")));

            ClsPerson03List list = new ClsPerson03List();
            list.Load(PersonFile);
            // Codes are numbered 0001 and 0002 in save order, and the first person's sex defaults
            // to 男. A successful OK sets the save date to today and disposes the form.
            Assert.Equal(2, list.Count);
            ClsPerson03 p1 = (ClsPerson03)list[0], p2 = (ClsPerson03)list[1];
            Assert.Equal(new[] { "0001", "山田太郎", "男", "丸の内", "2001年01月普通免許:", "1990年01月テニス:", "0" },
                new[] { p1.Code, p1.Name, p1.Sex, p1.Town, p1.License, p1.Sports, p1.Partner.ToString() });
            Assert.Equal(new[] { "0002", "鈴木花子", "女", "大阪府", "1-2，3", "1", "1.5" },
                new[] { p2.Code, p2.Name, p2.Sex, p2.Pref, p2.Adrs, p2.Partner.ToString(), p2.GoTime.ToString() });
            Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), p2.Date);
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void P3_RefusedPersonShowsMsgAndLeavesTheFileUnchanged()
        {
            // The person file already holds a header and one person. The new entry is refused with
            // the text of Msg(2) in the only message, the file's bytes stay the same and the form
            // stays open.
            File.WriteAllText(PersonFile, "header,\n0001,ヤマダタロウ,山田太郎,男,\n");
            byte[] before = File.ReadAllBytes(PersonFile);
            FormInput frm = Open();
            Type(frm, "tb02", "ヤマダ");
            Type(frm, "tb03", "山田");
            Type(frm, "tb07", "東京都");
            Type(frm, "tb08", "千代田区");
            Type(frm, "tb09", "丸の内");
            var seen = FormDriver.Answer(() => FormDriver.Call(frm, "CmdOK_Click"));

            Assert.Single(seen);
            Assert.Contains(new ClsPerson03().Msg(2), seen[0]);
            Assert.Equal(before, File.ReadAllBytes(PersonFile));
            Assert.False(frm.IsDisposed);
            frm.Dispose();
        }
    }
}
