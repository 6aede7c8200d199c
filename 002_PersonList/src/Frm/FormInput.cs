/*
 * Collects one new person's details from the form's boxes and controls, checks them, and adds them
 * to the person file. When the form loads, a background thread reads the full zip code list.
 * Pressing Enter in tb06 waits for that thread, searches the list, fills cbAdrs with the matches
 * and copies the chosen match into tb06 to tb09. Anywhere else, the Enter key moves the focus
 * along a fixed path of boxes. OK reads the boxes into a ClsPerson03 and stops if the check fails;
 * otherwise it loads the list, adds the person, rewrites the whole list and closes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PersonList.ClsDbLib;
using PersonList.ClsZipCode;

namespace PersonList.Frm
{
    public partial class FormInput : Form
    {
        public FormInput()
        {
            InitializeComponent();
        }

        //=======================================================================================
        public ClsDBFile DbFile = new ClsDBFile();
        /// <summary>
        /// Full zip code list, filled only by ZipCodeLoad on the background thread and read only
        /// after thr.Join.
        /// </summary>
        ClsZipCodeList ZpList = new ClsZipCodeList();
        /// <summary>
        /// Matches from the last lookup; SetCbAdrs lists these in cbAdrs.
        /// </summary>
        ClsZipCodeList ZsList = new ClsZipCodeList();
        // Loads ZpList in the background; a lookup waits for it to finish.
        Thread thr;

        //=======================================================================================
        private void FormInput_Load(object sender, EventArgs e)
        {
            // Started here so that reading the zip code file does not hold up showing the form.
            thr = new Thread(new ThreadStart(ZipCodeLoad));
            thr.Start();
        }

        //=======================================================================================
        private void CmdEND_Click(object sender, EventArgs e)
        {
            Close();
        }

        //=======================================================================================
        private void CmdOK_Click(object sender, EventArgs e)
        {
            ClsPerson03 dat = GetTextBoxData();
            // A refused person is not saved and the form stays open for correction.
            int fg = dat.Check();
            if (fg != 0)
            {
                MessageBox.Show(dat.Msg(fg), "Check");
                return;
            }

            // Load skips the header line that Save writes, so the file is saved whole with the new
            // person added.
            ClsPerson03List plist = new ClsPerson03List();
            plist.Load(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            // The code is taken after the list is loaded, so it reflects the people already on
            // file.
            dat.Code = plist.GetMaxCode();
            // In a custom format the slash stands for the culture's date separator, so the saved
            // text uses the current culture's separator.
            dat.Date = DateTime.Now.ToString("yyyy/MM/dd");
            plist.Add(dat);
            plist.Save(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            Close();
        }

        //---------------------------------------------------------------------------------------
        ClsPerson03 GetTextBoxData()
        {
            ClsPerson03 dat = new ClsPerson03();
            dat.NameK = tb02.Text;
            dat.Name = tb03.Text;
            dat.Sex = cbSex.Text;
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
            dat.Hoby = tb16.Text;
            dat.Health = tb17.Text;
            dat.Sports = ucSports.SaveData();
            // SelectedIndex is -1 when no entry is chosen, and that -1 is stored as it is.
            dat.Partner = cbPartner.SelectedIndex;
            dat.Family = tb20.Text;
            dat.GoTime = ObvoZo.ClsValue.StrToDouble(tb21.Text);
            dat.Etc = tb22.Text;
            dat.Dept = tb23.Text;
            dat.WType = tb24.Text;
            dat.KannriN = tb25.Text;
            dat.InDate = tb26.Text;
            dat.OutDate = tb27.Text;
            dat.strFlnm = tb29.Text;
            dat.PrefK = tb30.Text;
            dat.CityK = tb31.Text;
            dat.TownK = tb32.Text;
            dat.AdrsK = tb33.Text;
            dat.mAdrs = tb34.Text;
            dat.Kibou = tb35.Text;
            return dat;
        }

        //=======================================================================================
        //
        public void ZipCodeLoad() // tread load
        {
            // Runs on thr rather than the UI thread, so it must not touch controls; its result
            // reaches the form only through ZpList.
            ZpList.Load(DbFile.GetFlnm(ClsDBFile.SwZipCode));
        }

        //=======================================================================================
        // enter/leave color: a text box is pink while it has the focus
        private void tb_Enter(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.Pink;
        }

        private void tb_Leave(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.White;
        }

        //=======================================================================================
        // key press
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            // The Enter key's path: each box sends the focus to the box after it (tb35 to tb02).
            // tb06 has its own handler (tb06_KeyPress), which looks the 郵便番号 up.
            Control[] path = { tb02, tb03, tb05, tb06, tb07, tb08, tb09, tb10, tb30, tb31, tb32, tb33,
                tb11, tb12, tb34, tb16, tb17, tb20, tb21, tb22, tb23, tb24, tb25, tb26, tb27, tb29, tb35, tb02 };
            // IndexOf returns the first match, so tb02 (first and last in the path) moves to tb03,
            // and tb35 wraps to tb02. A sender not in the path gives -1, and -1 + 1 focuses tb02.
            path[Array.IndexOf(path, (Control)sender) + 1].Focus();
        }

        private void tb06_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') // zip to adrs
            {
                string zpcd = tb06.Text;
                // An empty or one-character code skips the lookup and moves straight on to tb07.
                if (zpcd.Length > 1)
                {
                    // Hyphens are removed before the search, and ChkAdrs adds them back when it
                    // writes the code into tb06.
                    zpcd = ClsZipCode.ClsZipCode.CvtHifnRemove(zpcd);
                    // Blocks the UI until the background load ends; after that, Join returns at
                    // once, so later lookups do not wait.
                    thr.Join();
                    ZsList = ZpList.GetCodeSrch(zpcd);
                    SetCbAdrs();
                }
                else
                {
                    tb07.Focus();
                }
            }
        }

        //---------------------------------------------------------------------------------------
        void SetCbAdrs()
        {
            cbAdrs.Items.Clear();
            foreach (ClsZipCode.ClsZipCode zc in ZsList)
            {
                // Each item joins strCode2, strPref, strCity and strTown with commas, the shape
                // that ChkAdrs splits again.
                string str = zc.strCode2 + "," + zc.strPref + "," + zc.strCity + "," + zc.strTown;
                cbAdrs.Items.Add(str);
            }
            int dcnt = cbAdrs.Items.Count;
            // With no matches the combo box stays empty, tb06 keeps the typed code and the focus
            // does not move.
            if (dcnt > 0)
            {
                // Setting Text can raise cbAdrs_TextChanged, which runs ChkAdrs in addition to the
                // call below.
                cbAdrs.Text = cbAdrs.Items[0].ToString();
                ChkAdrs();
            }
        }

        //---------------------------------------------------------------------------------------
        private void cbAdrs_TextChanged(object sender, EventArgs e)
        {
            // Picking another item or typing in cbAdrs refills the address boxes, but only when
            // the text has at least four comma-separated parts.
            ChkAdrs();
        }

        //---------------------------------------------------------------------------------------
        void ChkAdrs()
        {
            string str = cbAdrs.Text;
            string[] ss = str.Split(',');
            // Text with fewer than four parts, such as a half-typed entry, leaves tb06 to tb09
            // unchanged.
            if (ss.Length < 4) return;
            tb06.Text = ClsZipCode.ClsZipCode.CvtHifnAdd(ss[0]);
            tb07.Text = ss[1];
            tb08.Text = ss[2];
            tb09.Text = ss[3];
            // The focus moves to tb10, the part of the address that the lookup does not fill.
            tb10.Focus();
        }
    }
}
