/*
 * Edits a two-level list. Db02List is loaded from strPath when the form loads, and its entries
 * fill listView1. The dList of the selected entry fills listView2. Selecting a row in either view
 * stores its index in SelPos1 or SelPos2, highlights it, and copies its columns into that view's
 * text boxes. The delete, insert, edit and add buttons build a row from the text boxes, change the
 * view, renumber it, and make the same change to the data at the same index. View rows and list
 * entries must therefore stay index-aligned. OK saves to strPath and closes; Cancel closes without
 * saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObvoZo;

namespace ObvoZo.ClsDB
{
    public partial class FormDataBase02 : Form
    {
        /// <summary>
        /// Both must be set before the form loads, because the Load handler hands strFlnm to
        /// Db02List and loads from strPath.
        /// </summary>
        public string strFlnm = "";
        public string strPath = "";

        /// <summary>
        /// Index of the last selected listView1 row, which is also the index of its entry in
        /// Db02List; -1 means no master row has been chosen.
        /// </summary>
        int SelPos1 = -1;
        /// <summary>
        /// Index of the last selected listView2 row and of its entry in the selected master's
        /// dList. It is not reset when the master selection changes, so it can point past the end
        /// of the new sub-list.
        /// </summary>
        int SelPos2 = -1;

        ClsDataBase02List Db02List = new ClsDataBase02List();        

        public FormDataBase02()
        {
            InitializeComponent();
        }

        private void FormDataBase02_Load(object sender, EventArgs e)
        {
            Db02List.strFlnm = this.strFlnm;
            Db02List.Load(strPath);
            // Selecting the first row here goes through listView1_SelectedIndexChanged, which sets
            // SelPos1, fills the text boxes and fills listView2.
            ListView1SetUp();
        }

        ///////////////////////////////////////////////////////////////////
        private void CmdCANCEL_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        ///////////////////////////////////////////////////////////////////
        private void CmdOK_Click(object sender, EventArgs e)
        {
            Db02List.Save(strPath);
            Dispose();
        }

        ///////////////////////////////////////////////////////////////////
        private void ListView1SetUp()
        {
            listView1.Items.Clear();
            int lc = 0;
            ListViewItem li;
            foreach (ClsDataBase02 obj in this.Db02List)
            {
                lc++;
                // Row numbers passed in are 1-based and follow list order, so row i of the view is
                // entry i of Db02List.
                li = obj.GetListViewItemData(lc);
                listView1.Items.Add(li);
            }
            if (listView1.Items.Count > 0)
            {
                listView1.Items[0].Selected = true;
            }
        }

        ///////////////////////////////////////////////////////////////////
        private void ListView2SetUp()
        {
            listView2.Items.Clear();
            // Without a selected master row the sub-list view is just left empty.
            if( SelPos1 >= 0)
            {
                ClsDataBase02 db02 = (ClsDataBase02)Db02List[SelPos1];

                int lc = 0;
                ListViewItem li;
                foreach (ClsDataBase obj in db02.dList)
                {
                    lc++;
                    li = obj.GetListViewItemData(lc);
                    listView2.Items.Add(li);
                }
            }
        }

        /////////////////////////////////////////////////////////////////// DEL
        private void CmdDEL_Click(object sender, EventArgs e)
        {
            // The selection handler leaves SelPos1 unchanged when the selection is cleared, so the
            // count is checked before SelPos1 is trusted.
            int cnt = listView1.SelectedIndices.Count;
            if ( cnt>0 )
            {
                listView1.Items.RemoveAt(SelPos1);
                Renum1();
                Db02List.RemoveAt(SelPos1);
                // No master row is selected now, so the sub-list of the removed entry is cleared.
                SelPos1 = -1;
                ListView2SetUp();
            }
        }

        /////////////////////////////////////////////////////////////////// INS
        private void CmdINS_Click(object sender, EventArgs e)
        {
            int cnt = listView1.SelectedIndices.Count;

            if (cnt > 0)
            {
                ListViewItem li = GetData1();
                // The new row goes in before the selected one, and the data entry is inserted at
                // that same index to keep both in step.
                listView1.Items.Insert(SelPos1, li);
                Renum1();
                // データを挿入
                ClsDataBase02 db02 = new ClsDataBase02();
                db02.Set(li);
                Db02List.Insert(SelPos1, db02);
            }
        }

        /////////////////////////////////////////////////////////////////// EDIT
        private void CmdEDIT_Click(object sender, EventArgs e)
        {
            int cnt = listView1.SelectedIndices.Count;
            if (cnt > 0)
            {
                // tb01 is disabled, so the number it carries is only the one shown for the last
                // selected row; Renum1 overwrites it.
                ListViewItem li = GetData1();
                // The new row replaces the old one in the view; the stored entry at the same index
                // takes its code and name and keeps its items.
                listView1.Items[SelPos1] = li;
                Renum1();

                // データを修正
                ((ClsDataBase02)Db02List[SelPos1]).Set(li);
            }
        }

        /////////////////////////////////////////////////////////////////// ADD
        private void CmdADD_Click(object sender, EventArgs e)
        {
            // Needs no selection: the row and the new entry are both appended, so they land at the
            // same index.
            int cnt = listView1.Items.Count;
            ListViewItem li = GetData1();
            listView1.Items.Add(li);
            Renum1();
            // データを追加
            ClsDataBase02 db02 = new ClsDataBase02();
            db02.Set(li);
            Db02List.Add(db02);
        }

        /////////////////////////////////////////////////////////////////// リナンバ
        private void Renum1()
        {
            // Rewrites the No column as 1 to n from position. Example: after deleting row 2 of 4,
            // the rows read 1, 2, 3.
            int cnt = listView1.Items.Count;
            for (int i = 0; i < cnt; i++)
            {
                int no = i + 1;
                listView1.Items[i].SubItems[0].Text = no.ToString();
            }
        }

        /////////////////////////////////////////////////////////////////// リナンバ
        private void Renum2()
        {
            int cnt = listView2.Items.Count;
            for (int i = 0; i < cnt; i++)
            {
                int no = i + 1;
                listView2.Items[i].SubItems[0].Text = no.ToString();
            }
        }

        /////////////////////////////////////////////////////////////////// DEL
        private void CmdDel02_Click(object sender, EventArgs e)
        {
            int cnt = listView2.SelectedIndices.Count;
            if (cnt > 0)
            {
                listView2.Items.RemoveAt(SelPos2);
                Renum2();

                // The sub-entry is removed from the dList of the master row at SelPos1, which is
                // the master whose items listView2 shows.
                ClsDataBase02 db02 = (ClsDataBase02)Db02List[SelPos1];
                db02.dList.RemoveAt(SelPos2);
            }
        }

        /////////////////////////////////////////////////////////////////// INS
        private void CmdIns02_Click(object sender, EventArgs e)
        {
            int cnt = listView2.SelectedIndices.Count;

            if (cnt > 0)
            {
                ListViewItem li = GetData2();
                listView2.Items.Insert(SelPos2, li);
                Renum2();
                // データを挿入
                ClsDataBase db02 = new ClsDataBase();
                db02.Set(li);
                ClsDataBase02 db03 = (ClsDataBase02)Db02List[SelPos1];
                db03.dList.Insert(SelPos2, db02);
            }
        }

        /////////////////////////////////////////////////////////////////// EDIT
        private void CmdEdit02_Click(object sender, EventArgs e)
        {
            int cnt = listView2.SelectedIndices.Count;
            if (cnt > 0)
            {
                ListViewItem li = GetData2();
                listView2.Items[SelPos2] = li;
                Renum2();

                // データを修正
                ClsDataBase db02 = new ClsDataBase();
                db02.Set(li);
                ClsDataBase02 db03 = (ClsDataBase02)Db02List[SelPos1];
                db03.dList[SelPos2] = db02;

            }
        }

        /////////////////////////////////////////////////////////////////// ADD
        private void CmdAdd02_Click(object sender, EventArgs e)
        {
            // The sub-entry is added to the master entry at SelPos1, so nothing is added until a
            // master row is selected.
            if (SelPos1 == -1) return;
            int cnt = listView2.Items.Count;
            ListViewItem li = GetData2();
            listView2.Items.Add(li);
            Renum2();
            // データを追加
            ClsDataBase db02 = new ClsDataBase();
            db02.Set(li);
            // Reaching here needs SelPos1 not -1, because the early return above handles that
            // case.
            ClsDataBase02 db03 = (ClsDataBase02)Db02List[SelPos1];
            db03.dList.Add(db02);
        }

        ///////////////////////////////////////////////////////////////////
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int cnt = listView1.SelectedIndices.Count;

            if (cnt > 0)
            {
                // Only the first selected index is used; the new row turns pink before the
                // previous one is reset to white.
                int pos = listView1.SelectedIndices[0];
                ListViewItem li = listView1.Items[pos];
                li.BackColor = Color.Pink;
                // The bound check covers a stored index that no longer fits the current row count.
                if (SelPos1 != -1 && SelPos1 < listView1.Items.Count)
                {
                    listView1.Items[SelPos1].BackColor = Color.White;
                }
                // Other handlers rely on SelPos1, set here, as the current master index;
                // ListView2SetUp then rebuilds the sub-list from it.
                SelPos1 = pos;
                SetData1(li);       // テキストボックスにセット
                ListView2SetUp();
            }
        }

        ///////////////////////////////////////////////////////////////////
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int cnt = listView2.SelectedIndices.Count;

            if (cnt > 0)
            {
                int pos = listView2.SelectedIndices[0];
                ListViewItem li = listView2.Items[pos];
                li.BackColor = Color.Pink;
                // SelPos2 can be left past the end after a sub-row deletion or a master change,
                // hence the bound check before resetting its colour.
                if (SelPos2 != -1 && SelPos2 < listView2.Items.Count)
                {
                    listView2.Items[SelPos2].BackColor = Color.White;
                }
                SelPos2 = pos;
                SetData2(li);       // テキストボックスにセット
            }

        }

        ///////////////////////////////////////////////////////////////////
        private void SetData1(ListViewItem dat)
        {
            // Columns 0 to 2 are the number, code and name; the number box is disabled and only
            // shows the value.
            tb01.Text = dat.SubItems[0].Text;
            tb02.Text = dat.SubItems[1].Text;
            tb03.Text = dat.SubItems[2].Text;
        }

        ///////////////////////////////////////////////////////////////////
        private ListViewItem GetData1()
        {
            // Only the first three slots are filled: number, code and name, matching the three
            // columns of listView1.
            string[] sa = new string[5];
            sa[0] = this.tb01.Text;
            sa[1] = this.tb02.Text;
            sa[2] = this.tb03.Text;

            ListViewItem li = new ListViewItem(sa);
            return li;
        }


        ///////////////////////////////////////////////////////////////////
        private void SetData2(ListViewItem dat)
        {
            tb04.Text = dat.SubItems[0].Text;
            tb05.Text = dat.SubItems[1].Text;
            tb06.Text = dat.SubItems[2].Text;
        }

        ///////////////////////////////////////////////////////////////////
        private ListViewItem GetData2()
        {
            // Same layout as GetData1, taken from the lower text boxes for listView2.
            string[] sa = new string[5];
            sa[0] = this.tb04.Text;
            sa[1] = this.tb05.Text;
            sa[2] = this.tb06.Text;

            ListViewItem li = new ListViewItem(sa);
            return li;
        }

        ///////////////////////////////////////////////////////////////////
        private void tb02_Enter(object sender, EventArgs e)
        {
            // The editable text boxes turn pink while they have focus and white when they lose it.
            tb02.BackColor = Color.Pink;
        }

        private void tb02_Leave(object sender, EventArgs e)
        {
            tb02.BackColor = Color.White;
        }
        //////////////////////////////////////////////////
        private void tb03_Enter(object sender, EventArgs e)
        {
            tb03.BackColor = Color.Pink;
        }

        private void tb03_Leave(object sender, EventArgs e)
        {
            tb03.BackColor = Color.White;
        }
        //////////////////////////////////////////////////
        private void tb05_Enter(object sender, EventArgs e)
        {
            tb05.BackColor = Color.Pink;
        }

        private void tb05_Leave(object sender, EventArgs e)
        {
            tb05.BackColor = Color.White;
        }
        //////////////////////////////////////////////////
        private void tb06_Enter(object sender, EventArgs e)
        {
            tb06.BackColor = Color.Pink;
        }

        private void tb06_Leave(object sender, EventArgs e)
        {
            tb06.BackColor = Color.White;
        }

        private void tb02_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus between the two editable boxes of a pair, tb02 and tb03 here, and
            // tb05 and tb06 below.
            if (e.KeyChar == '\r')
            {
                tb03.Focus();
            }
        }

        private void tb03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tb02.Focus();
            }
        }

        private void tb05_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tb06.Focus();
            }
        }

        private void tb06_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tb05.Focus();
            }
        }

    }
}
