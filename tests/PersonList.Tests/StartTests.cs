/*
 * Starts the person-list program's forms in a temp folder seeded with the four settings files, and
 * checks what a first start shows. It also checks that settings written by the data-path dialog,
 * the print-item dialog and END come back when read again. FormDriver.Answer dismisses any message
 * box raised during a call and returns the texts it saw. Each check reads the saved files through
 * new ClsDBFile, ClsSetPrint3Array or ClsSetPrint objects rather than trusting the forms' state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ObvoZo.Print;
using PersonList.ClsDbLib;
using PersonList.Frm;
using TestShared;
using Xunit;

namespace PersonList.Tests
{
    public class StartTests : TempFolder
    {
        /// <summary>A first start: the settings the build puts beside the exe, in a folder of its own.</summary>
        public StartTests() { Enter("PersonSet.INI", "PrintSet.INI", "PrintSet.PrnINI3", "Person03.csv"); }

        /// <summary>
        /// Loads the main form with its start-up messages answered, so the load does not wait on a
        /// box.
        /// </summary>
        Form1 Start()
        {
            Form1 frm = new Form1();
            FormDriver.Answer(() => FormDriver.Call(frm, "Form1_Load"));
            return frm;
        }

        [Fact]
        public void P1_FirstStartShowsOnlyTheDemoMessageAndLoadsTheSettings()
        {
            Form1 frm = new Form1();
            // Holds the text of every box raised during the load. The test expects exactly one.
            var seen = FormDriver.Answer(() => FormDriver.Call(frm, "Form1_Load"));

            Assert.Single(seen);
            Assert.Contains("デモ版", seen[0]);
            Assert.False(FormDriver.Get<Button>(frm, "CmdSearch").Enabled);
            Assert.False(FormDriver.Get<Button>(frm, "CmdEdit").Enabled);
            Assert.True(FormDriver.Get<Button>(frm, "CmdInput").Enabled);
            ClsDBFile db = FormDriver.Get<ClsDBFile>(frm, "DbFile");
            // The person file name and the print-item file come from the seeded settings.
            // SetPrint's switch [0,0] reads back as 1.
            Assert.Equal("Person03.csv", db.strDatFlnm[ClsDBFile.SwPerson02List]);
            Assert.True(File.Exists(db.GetFlnm((int)ClsDBFile.DATAFILE.PRDT)));
            Assert.Equal(1, FormDriver.Get<ClsSetPrint>(frm, "SetPrint").Sw[0, 0]);
            frm.Dispose();
        }

        [Fact]
        public void P2_DataSettingsOkWritesPersonSetThatTheNextStartReads()
        {
            FormSetPath frm = new FormSetPath();
            // The dialog's DbFile is read before its load handler runs, as on a normal open.
            frm.DbFile.Load();
            FormDriver.Call(frm, "FormSetPath_Load");
            FormDriver.Get<TextBox>(frm, "tbPath").Text = dir;
            FormDriver.Call(frm, "CmdOK_Click");

            ClsDBFile db = new ClsDBFile();
            db.Load();
            // The saved path carries a backslash appended to the folder typed in.
            Assert.Equal(dir + "\\", db.strPath);
            Assert.Equal("Person03.csv", db.strDatFlnm[ClsDBFile.SwPerson02List]);
            Assert.Equal("ZipCode.csv", db.strDatFlnm[ClsDBFile.SwZipCode]);
        }

        [Fact]
        public void P6_SwitchesSetInFormPrintSet2ComeBackFromTheSavedFiles()
        {
            Form1 frm = Start();
            // A print-item file of another name than ClsSetPrint3Array's own default
            File.Move(Path.Combine(dir, "PrintSet.PrnINI3"), Path.Combine(dir, "Items.PrnINI3"));
            // With the file renamed, the later reads prove that the dialog saves to the name
            // DbFile holds.
            FormDriver.Get<ClsDBFile>(frm, "DbFile").strDatFlnm[(int)ClsDBFile.DATAFILE.PRDT] = "Items.PrnINI3";
            FormDriver.When<FormPrintSet2>(() => FormDriver.Call(frm, "MenuSetPrint_Click"), f =>
            {
                FormDriver.Get<CheckBox>(f, "Chk01").Checked = false;
                FormDriver.Get<CheckBox>(f, "Chk44").Checked = true;
                // The box is found by its text among Chk40 to Chk44 rather than by a fixed number.
                for (int i = 40; i < 45; i++)
                    if (FormDriver.Get<CheckBox>(f, "Chk" + i).Text == "管理職名") FormDriver.Get<CheckBox>(f, "Chk" + i).Checked = true;
                FormDriver.Call(f, "CmdOK_Click");
            });

            ClsSetPrint3Array back = new ClsSetPrint3Array();
            back.Load(Path.Combine(dir, "Items.PrnINI3"));
            // Chk01 maps to item [0,0] and Chk44 to item [4,4]. Item [0,1] stays on as it was.
            Assert.Equal(0, back.PSetArray[0, 0].Sw);
            Assert.Equal(1, back.PSetArray[0, 1].Sw);
            Assert.Equal(1, back.PSetArray[4, 4].Sw);
            Assert.Equal(110, back.PSetArray[4, 4].Ln);
            // The box named 管理職名 prints the 管理職名; a person without 退社日 prints it empty.
            ClsPerson03 p = new ClsPerson03 { Name = "山田", Birthday = "1980/04/01", WType = "事務", KannriN = "課長" };
            string line = string.Concat(back.GetPrintData(1, p.GetListViewItem(1)).ToArray());
            Assert.Contains("課長", line);
            Assert.DoesNotContain("事務", line);
            // The start-up print settings also have [4,4] on, so the dialog's OK wrote this file
            // too.
            ClsSetPrint start = new ClsSetPrint();
            start.Load();
            Assert.Equal(1, start.Sw[4, 4]);
            frm.Dispose();
        }

        [Fact]
        public void P8_EndSavesPersonSet_AfterADialogWasOpenedAndClosed()
        {
            Form1 frm = new Form1();
            // The zip-code file must exist before data input opens, because that form reads it.
            File.WriteAllText(Path.Combine(dir, "ZipCode.csv"), InputTests.ZipCodeLine);
            // Showing the form runs its load, whose demo message is answered here.
            FormDriver.Answer(() => frm.Show());
            // データ入力 reads the 郵便番号 file in a thread as it opens: END once it has been read.
            FormDriver.When<FormInput>(() => FormDriver.Call(frm, "CmdInput_Click"), f =>
            {
                // END is pressed only after the reading thread has finished.
                InputTests.WaitForZipCodes(f);
                FormDriver.Call(f, "CmdEND_Click");
            });
            // The main form is usable again once the dialog has closed.
            Assert.True(frm.Enabled);
            // Changing the person file name just before END lets the fresh Load show that END
            // saved the settings.
            FormDriver.Get<ClsDBFile>(frm, "DbFile").strDatFlnm[ClsDBFile.SwPerson02List] = "Other.csv";
            FormDriver.Call(frm, "CmdEND_Click");

            ClsDBFile db = new ClsDBFile();
            db.Load();
            Assert.Equal("Other.csv", db.strDatFlnm[ClsDBFile.SwPerson02List]);
            Assert.True(frm.IsDisposed);
        }
    }
}
