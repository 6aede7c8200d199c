/*
 * Lets the user edit a person list shown in a ListView and writes it back to a file when OK is
 * pressed. At load the rows are read from the data file, and a worker thread starts filling ZpList
 * with postal-code data. Selecting a row copies its 11 columns into tb01 to tb11. The add, insert,
 * edit and delete buttons change rows based on those boxes and on SelNo, and Renum keeps column 0
 * numbered. Pressing Enter in tb06 waits for the zip thread, searches by code, fills cbAdrs, and
 * copies the chosen entry into the postcode and three address boxes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PersonList.ClsDbLib;
using PersonList.ClsZipCode;

namespace PersonList.Frm
{
    public partial class FormPerson : Form
    {
        public FormPerson()
        {
            InitializeComponent();
        }

        //=======================================================================================
        public ClsDBFile DbFile = new ClsDBFile();
        /// <summary>
        /// Full postal-code table, filled by ZipCodeLoad on the worker thread; read only after
        /// thr.Join in tb06_KeyPress.
        /// </summary>
        ClsZipCodeList ZpList = new ClsZipCodeList();
        /// <summary>
        /// Matches from the latest postal-code search; SetCbAdrs builds the combo entries from it.
        /// </summary>
        ClsZipCodeList ZsList = new ClsZipCodeList();
        // Loads ZpList in the background; a lookup waits for it to finish.
        Thread thr;

        /// <summary>
        /// Index of the row highlighted pink and loaded into the text boxes, or -1 when none; DEL,
        /// INS and EDIT do nothing while it is -1.
        /// </summary>
        int SelNo = -1;

        //=======================================================================================
        private void FormPerson_Load(object sender, EventArgs e)
        {
            // Person rows are read on the UI thread before the zip thread starts, so the list is
            // filled before the form first appears.
            LoadData();

            //================================
            thr = new Thread(new ThreadStart(ZipCodeLoad));
            // The postal-code file loads while the user works; only the tb06 lookup depends on it.
            thr.Start();

        }

        //=======================================================================================
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler also runs when the selection is cleared; then the count is 0 and nothing
            // changes.
            int dcnt = listView1.SelectedIndices.Count;
            int cnt;
            if (dcnt > 0)
            {
                cnt = listView1.SelectedIndices[0];
                // The new row turns pink first, then the previous row goes back to white.
                this.listView1.Items[cnt].BackColor = Color.Pink;
                if (SelNo != -1)
                {
                    this.listView1.Items[SelNo].BackColor = Color.White;
                }
                SelNo = cnt;
                SetTextBoxData(listView1.Items[cnt]);
            }
        }

        //=======================================================================================
        private void CmdEND_Click(object sender, EventArgs e)
        {
            // Disposing closes the form without saving.
            Dispose();
        }

        //=======================================================================================
        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Saves before disposing, because Save reads the rows from listView1.
            Save();
            Dispose();
        }

        //=======================================================================================
        // button_controll

        //---------------------------------------------------------------------------------------
        private void CmdADD_Click(object sender, EventArgs e) // button add
        {
            // The new row is appended with number Count + 1, so no renumbering is needed.
            ListViewItem lvi = GetTextBoxData();
            listView1.Items.Add(lvi);
        }

        //---------------------------------------------------------------------------------------
        private void CmdDEL_Click(object sender, EventArgs e) // button del
        {
            if (SelNo < 0) return;
            // Removes the row and clears the selection; the text boxes keep the removed row's
            // values.
            listView1.Items.RemoveAt(SelNo);
            SelNo = -1;
            Renum();    // re numbering
        }

        //---------------------------------------------------------------------------------------
        private void CmdINS_Click(object sender, EventArgs e) // button ins
        {
            if (SelNo < 0) return;
            ListViewItem lvi = GetTextBoxData();
            // The new row takes index SelNo and the selected row moves down one. SelNo is
            // unchanged, so it now points to the inserted row.
            listView1.Items.Insert(SelNo, lvi);
            // The inserted row was given number Count + 1, so every row is renumbered. Example:
            // inserting at index 1 of 3 rows gives 1,2,3,4.
            Renum();    // re numbering
        }

        //---------------------------------------------------------------------------------------
        private void CmdEDIT_Click(object sender, EventArgs e) // button edit
        {
            if (SelNo < 0) return;
            ListViewItem lvi = GetTextBoxData();
            // Pink marks the replaced row as the selected one, because the new item replaces the
            // old highlighted one.
            lvi.BackColor = Color.Pink;
            listView1.Items[SelNo] = lvi;
        }

        //---------------------------------------------------------------------------------------
        void Renum()
        {
            // Writes each row's 1-based position into column 0. Example: deleting the second of
            // four rows leaves numbers 1,3,4, which this rewrites as 1,2,3.
            int cnt;
            cnt = listView1.Items.Count;

            for (int i = 0; i < cnt; i++)
            {
                int no = i + 1;
                ListViewItem lvi = listView1.Items[i];
                lvi.SubItems[0].Text = no.ToString();
            }
        }

        //---------------------------------------------------------------------------------------
        ListViewItem GetTextBoxData()
        {
            // Column 0 gets Count + 1, the right number only for an appended row; INS and DEL
            // renumber afterwards. tb01 is not read, and it is disabled in the designer.
            int no = listView1.Items.Count + 1;
            string[] s = new string[12] { no.ToString(), tb02.Text, tb03.Text, tb04.Text, tb05.Text, tb06.Text, tb07.Text, tb08.Text, tb09.Text, tb10.Text, tb11.Text, null };
            ListViewItem lvi = new ListViewItem(s);
            return lvi;
        }

        //---------------------------------------------------------------------------------------
        void SetTextBoxData(ListViewItem dat)
        {
            // SubItems 0 to 10 map to tb01 to tb11 in column order: No, Id, reading, name, TEL,
            // postal code, three address parts, address and note.
            tb01.Text = dat.SubItems[0].Text;
            tb02.Text = dat.SubItems[1].Text;
            tb03.Text = dat.SubItems[2].Text;
            tb04.Text = dat.SubItems[3].Text;
            tb05.Text = dat.SubItems[4].Text;
            tb06.Text = dat.SubItems[5].Text;
            tb07.Text = dat.SubItems[6].Text;
            tb08.Text = dat.SubItems[7].Text;
            tb09.Text = dat.SubItems[8].Text;
            tb10.Text = dat.SubItems[9].Text;
            tb11.Text = dat.SubItems[10].Text;
        }

        //=======================================================================================
        void LoadData()
        {
            // load file

            ClsPersonList plist = new ClsPersonList();
            // strDatFlnm[1] names the person data file; ZipCodeLoad uses strDatFlnm[2] for the
            // postal-code file.
            plist.Load(DbFile.strPath + DbFile.strDatFlnm[1]);

            // Rows are numbered from 1, matching the numbers Renum writes.
            int cnt = 1;

            // add list
            foreach (ClsPerson pd in plist)
            {
                ListViewItem lvi = pd.GetListViewItem(cnt);
                cnt++;
                listView1.Items.Add(lvi);
            }
        }

        void Save()
        {
            // Rebuilds every ClsPerson from the current rows, in display order.
            ClsPersonList plist = new ClsPersonList();
            int cnt = listView1.Items.Count;

            for (int i = 0; i < cnt; i++)
            {
                ListViewItem lvi = listView1.Items[i];
                ClsPerson pd = new ClsPerson();
                pd.Set(lvi);
                plist.Add(pd);
            }

            // When the list is empty the file is not written, so its previous contents stay.
            if (plist.Count > 0)
            {
                plist.Save(DbFile.strPath + DbFile.strDatFlnm[1]);
            }
        }

        //=======================================================================================
        //
        public void ZipCodeLoad() // tread load
        {
            // Runs on thr. ZpList is not read on the UI thread until thr.Join returns.
            ZpList.Load(DbFile.strPath + DbFile.strDatFlnm[2]);
        }

        //=======================================================================================
        // enter/leave color
        private void tb01_Enter(object sender, EventArgs e)
        {
            // Each box turns pink while it has focus and back to white when it loses it.
            tb01.BackColor = Color.Pink;
        }

        private void tb01_Leave(object sender, EventArgs e)
        {
            tb01.BackColor = Color.White;
        }

        private void tb02_Enter(object sender, EventArgs e)
        {
            tb02.BackColor = Color.Pink;
        }

        private void tb02_Leave(object sender, EventArgs e)
        {
            tb02.BackColor = Color.White;
        }

        private void tb03_Enter(object sender, EventArgs e)
        {
            tb03.BackColor = Color.Pink;
        }

        private void tb03_Leave(object sender, EventArgs e)
        {
            tb03.BackColor = Color.White;
        }

        private void tb04_Enter(object sender, EventArgs e)
        {
            tb04.BackColor = Color.Pink;
        }

        private void tb04_Leave(object sender, EventArgs e)
        {
            tb04.BackColor = Color.White;
        }

        private void tb05_Enter(object sender, EventArgs e)
        {
            tb05.BackColor = Color.Pink;
        }

        private void tb05_Leave(object sender, EventArgs e)
        {
            tb05.BackColor = Color.White;
        }

        private void tb06_Enter(object sender, EventArgs e)
        {
            tb06.BackColor = Color.Pink;
        }

        private void tb06_Leave(object sender, EventArgs e)
        {
            tb06.BackColor = Color.White;
        }

        private void tb07_Enter(object sender, EventArgs e)
        {
            tb07.BackColor = Color.Pink;
        }

        private void tb07_Leave(object sender, EventArgs e)
        {
            tb07.BackColor = Color.White;
        }

        private void tb08_Enter(object sender, EventArgs e)
        {
            tb08.BackColor = Color.Pink;
        }

        private void tb08_Leave(object sender, EventArgs e)
        {
            tb08.BackColor = Color.White;
        }

        private void tb09_Enter(object sender, EventArgs e)
        {
            tb09.BackColor = Color.Pink;
        }

        private void tb09_Leave(object sender, EventArgs e)
        {
            tb09.BackColor = Color.White;
        }

        private void tb10_Enter(object sender, EventArgs e)
        {
            tb10.BackColor = Color.Pink;
        }

        private void tb10_Leave(object sender, EventArgs e)
        {
            tb10.BackColor = Color.White;
        }

        private void tb11_Enter(object sender, EventArgs e)
        {
            tb11.BackColor = Color.Pink;
        }

        private void tb11_Leave(object sender, EventArgs e)
        {
            tb11.BackColor = Color.White;
        }

        //=======================================================================================
        // key press
        private void tb01_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus along the boxes in column order.
            if (e.KeyChar == '\r') { tb02.Focus(); }
        }

        private void tb02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb03.Focus(); }
        }

        private void tb03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb04.Focus(); }
        }

        private void tb04_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb05.Focus(); }
        }

        private void tb05_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb06.Focus(); }
        }

        private void tb06_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') // zip to adrs
            {
                string zpcd = tb06.Text;
                // A code of 0 or 1 characters skips the lookup and just moves to tb07. A search
                // with no matches leaves focus in tb06.
                if (zpcd.Length > 1)
                {
                    // Hyphens are removed before matching against the table.
                    zpcd = ClsZipCode.ClsZipCode.CvtHifnRemove(zpcd);
                    // Blocks the UI until the zip file is loaded. After the thread has finished,
                    // Join returns at once.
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
                // Each entry is "code,prefecture,city,town", the comma layout that ChkAdrs splits.
                string str = zc.strCode2 + "," + zc.strPref + "," + zc.strCity + "," + zc.strTown;
                cbAdrs.Items.Add(str);
            }
            int dcnt = cbAdrs.Items.Count;
            if (dcnt > 0)
            {
                // Shows the first match and fills the address boxes from it. Setting Text can also
                // raise TextChanged, so ChkAdrs may run twice with the same text.
                cbAdrs.Text = cbAdrs.Items[0].ToString();
                ChkAdrs();
            }
        }

        //---------------------------------------------------------------------------------------
        private void cbAdrs_TextChanged(object sender, EventArgs e)
        {
            // Runs as the user types or picks, so the address boxes follow whatever cbAdrs holds.
            ChkAdrs();
        }

        //---------------------------------------------------------------------------------------
        void ChkAdrs()
        {
            string str = cbAdrs.Text;
            string[] ss = str.Split(',');
            // Text with fewer than four comma-separated parts, such as partial typing, changes
            // nothing. Parts after the fourth are ignored.
            if (ss.Length < 4) return;
            // Hyphens are added back for display in the postcode box.
            tb06.Text = ClsZipCode.ClsZipCode.CvtHifnAdd(ss[0]);
            tb07.Text = ss[1];
            tb08.Text = ss[2];
            tb09.Text = ss[3];
            // Address parts are now filled, so input continues at the street address box.
            tb10.Focus();
        }

        //---------------------------------------------
        private void cbAdrs_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        //---------------------------------------------
        private void tb07_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb08.Focus(); }
        }

        private void tb08_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb09.Focus(); }
        }

        private void tb09_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb10.Focus(); }
        }

        private void tb10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb11.Focus(); }
        }

        private void tb11_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Focus wraps back to tb02 and skips tb01, which is disabled.
            if (e.KeyChar == '\r') { tb02.Focus(); }
        }
    }
}
