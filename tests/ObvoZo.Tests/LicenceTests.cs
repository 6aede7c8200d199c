/*
 * Drives each product's licence dialog and registration-letter writer inside a temp folder of its
 * own, reaching private controls and handlers through FormDriver. AssertDialog checks a fresh
 * registry and then feeds in a four-part code. The code must leave the limit at zero, even after
 * the registry is re-read. It then checks that the request letter names the install ID and that OK
 * disposes the form. The letter test runs request and reply writers in pairs and reads back the
 * file each one writes.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ObvoZo.ClsLicense;
using TestShared;
using Xunit;

namespace ObvoZo.Tests
{
    /// <summary>
    /// The licence dialogs and the registration letters. The letters are written to the current folder,
    /// so each test runs in a temp folder of its own.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class LicenceTests : TempFolder
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test enters a fresh folder here.
        /// </summary>
        public LicenceTests() { Enter(); }

        public override void Dispose()
        {
            // The wait comes before base.Dispose, so the folder's cleanup starts only after the
            // letter has been read.
            Thread.Sleep(300);  // the Notepad stand-in reads the letter after Process.Start returns
            base.Dispose();
        }

        /// <summary>Each dialog on its licence class, as the product's menu opens it.</summary>
        public static TheoryData<Func<Form>> Dialogs => new TheoryData<Func<Form>>
        {
            () => new FormLicenseUs(new ClsRegistry()),
            () => new ObvoZo.ClsLicense.WellaNor.JALMEVEL.FormLicenseUs(new ClsRegistry()),
            () => new ObvoZo.ClsLicense.WellaNor.Kimono.FormLicenseUs(new ObvoZo.ClsLicense.WellaNor.Kimono.ClsEvmedorKimono()),
            () => new ObvoZo.ClsGartedorLicense.FormLicenseUs(new ObvoZo.ClsGartedorLicense.ClsGartedorDenjiKaiseki()),
            () => new ObvoZo.ClsKeyenceLicense.KikiKanri.FormKeyenceKikiKanriUs(new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsKeyenceKikikanri()),
        };

        /// <summary>
        /// The cases are factories, so each dialog is built only when its case runs, after that
        /// case's folder has been entered.
        /// </summary>
        [Theory]
        [MemberData(nameof(Dialogs))]
        public void L48_DialogShowsIdRefusesCodeAndWritesRequest(Func<Form> open)
        {
            AssertDialog(open());
        }

        [Fact]
        public void P7_PersonListDialogShowsIdRefusesCodeAndWritesRequest()
        {
            AssertDialog(new ObvoZo.ClsLicense.WellaNor.PersonList.FormLicenseUs(new ObvoZo.ClsLicense.WellaNor.PersonList.ClsPersonList()));
        }

        static void AssertDialog(Form frm)
        {
            // Every dialog keeps its registry in a member named Reg. The checks below read the
            // limit from that object.
            ClsRegistry reg = FormDriver.Get<ClsRegistry>(frm, "Reg");
            Assert.Equal(0, reg.LimitDay);
            Assert.Equal(reg.m_InstID, FormDriver.Get<Label>(frm, "LblID").Text);
            Assert.NotEqual("", reg.m_InstID);
            // A label of question marks is what the dialog shows while no expiry date is set.
            Assert.Equal("????-??-??", FormDriver.Get<Label>(frm, "label4").Text);

            // Four made-up code parts. CmdSET_Click must refuse them and leave both the label and
            // LimitDay unchanged.
            FormDriver.Get<TextBox>(frm, "tbCode1").Text = "ABC";
            FormDriver.Get<TextBox>(frm, "tbCode2").Text = "DEF";
            FormDriver.Get<TextBox>(frm, "tbCode3").Text = "GHI";
            FormDriver.Get<TextBox>(frm, "tbCode4").Text = "JKL";
            FormDriver.Call(frm, "CmdSET_Click");
            Assert.Equal("????-??-??", FormDriver.Get<Label>(frm, "label4").Text);
            Assert.Equal(0, reg.LimitDay);
            // Re-reading the registry shows that nothing was stored. With a limit of 0, CalRight
            // grants no right.
            reg.Initalize();
            Assert.Equal(0, reg.LimitDay);
            Assert.False(reg.CalRight(reg.LimitDay));

            // The request letter is written to the current folder, which is this test's temp
            // folder.
            FormDriver.Call(frm, "CmdTouroko_Click");
            Assert.Contains("ID No : " + reg.m_InstID, File.ReadAllText("Touroku.TXT"));
            FormDriver.Call(frm, "CmdOK_Click");
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void L49_EachProductWritesItsRequestAndReplyLetter()
        {
            // Items 2 to 5 are the code parts that a reply prints joined as AAA-BBB-CCC-DDD. Item
            // 1 is the same ID the request writers are given.
            ArrayList dat = new ArrayList { "1", "ID0042", "AAA", "BBB", "CCC", "DDD", "2027-03-31" };
            Action[] letters =
            {
                () => new ClsTouroku().TourokuList("ID0042"),
                () => new ClsTouroku().TourokuReturn(dat, new ClsUserTable { UserName = "山田太郎" }),
                () => new ObvoZo.ClsLicense.WellaNor.JALMEVEL.ClsTouroku().TourokuList("ID0042"),
                () => new ObvoZo.ClsLicense.WellaNor.JALMEVEL.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsLicense.WellaNor.JALMEVEL.ClsUserTable { UserName = "山田太郎" }),
                () => new ObvoZo.ClsLicense.WellaNor.Kimono.ClsTouroku().TourokuList("ID0042"),
                () => new ObvoZo.ClsLicense.WellaNor.Kimono.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsLicense.WellaNor.Kimono.ClsEvmedorKimonoUserTable { UserName = "山田太郎" }),
                () => new ObvoZo.ClsLicense.WellaNor.PersonList.ClsTouroku().TourokuListValdaDex("ID0042"),
                () => new ObvoZo.ClsLicense.WellaNor.PersonList.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsLicense.WellaNor.PersonList.ClsPersonListUserTable { UserName = "山田太郎" }),
                () => new ObvoZo.ClsGartedorLicense.ClsTouroku().TourokuList("ID0042"),
                () => new ObvoZo.ClsGartedorLicense.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsGartedorLicense.ClsGartedorUserTable { UserName = "山田太郎" }),
                () => new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsTouroku().TourokuList("ID0042"),
                () => new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsTouroku().TourokuReturn(dat, new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsUserTable { UserName = "山田太郎" }),
            };
            // Even indexes are request writers, read from Touroku.TXT, and odd indexes are
            // replies, read from Return.TXT. For example, i = 3 is the JALMEVEL reply, so
            // Return.TXT is read.
            for (int i = 0; i < letters.Length; i++)
            {
                letters[i]();
                string text = File.ReadAllText(i % 2 == 0 ? "Touroku.TXT" : "Return.TXT");
                Assert.Contains("ID No : ID0042", text);
                // Only a reply carries the addressee line and the joined code.
                if (i % 2 == 1) Assert.Contains("山田太郎 様へ", text);
                if (i % 2 == 1) Assert.Contains("AAA-BBB-CCC-DDD", text);
            }
        }
    }
}
