/*
 * Shows saved person records and narrows them down by the text typed into a row of boxes. On load,
 * every record from the data file becomes a numbered row in the upper list. Clicking a row
 * highlights it and copies its eleven columns into tb01 through tb11, where they can be edited as
 * search terms. The search button keeps only the rows that match every non-empty box from tb02
 * onward and shows numbered copies of them in the lower list. Enter moves focus along the boxes,
 * and the cancel button disposes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PersonList.ClsDbLib;
using ObvoZo.ClsStr;


namespace PersonList.Frm
{
    public class FormSearch : Form
    {
        /// <summary>
        /// LoadData reads its path and file names from here during Load, so any change must be made
        /// before the form is shown; later changes have no effect on the list.
        /// </summary>
        public ClsDBFile DbFile = new ClsDBFile();

        /// <summary>
        /// Index of the row currently painted pink in listView1, or -1 before any row has been
        /// selected; it lets the next selection repaint the old row white.
        /// </summary>
        int SelNo = -1;

        public FormSearch()
        {
            InitializeComponent();
        }

        #region ..Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// クリーンアップ作業に使用されるすべてのリソースをクリアします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.CmdEND = new System.Windows.Forms.Button();
            this.tb01 = new System.Windows.Forms.TextBox();
            this.tb02 = new System.Windows.Forms.TextBox();
            this.tb03 = new System.Windows.Forms.TextBox();
            this.tb04 = new System.Windows.Forms.TextBox();
            this.tb05 = new System.Windows.Forms.TextBox();
            this.tb06 = new System.Windows.Forms.TextBox();
            this.tb07 = new System.Windows.Forms.TextBox();
            this.tb08 = new System.Windows.Forms.TextBox();
            this.tb09 = new System.Windows.Forms.TextBox();
            this.tb10 = new System.Windows.Forms.TextBox();
            this.tb11 = new System.Windows.Forms.TextBox();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.CmdSrch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader11,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1015, 138);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 53;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Id";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ナマエ";
            this.columnHeader2.Width = 66;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "     氏     名";
            this.columnHeader3.Width = 105;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "TEL";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "郵便番号";
            this.columnHeader5.Width = 73;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "住所(県)";
            this.columnHeader6.Width = 70;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "住所(市郡)";
            this.columnHeader7.Width = 84;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "住所(町)";
            this.columnHeader8.Width = 94;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "住所";
            this.columnHeader9.Width = 96;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "備　　　　　考";
            this.columnHeader10.Width = 185;
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.CmdEND.Location = new System.Drawing.Point(952, 181);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 33);
            this.CmdEND.TabIndex = 6;
            this.CmdEND.Text = "CANCEL";
            this.CmdEND.UseVisualStyleBackColor = false;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // tb01
            // 
            this.tb01.Enabled = false;
            this.tb01.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb01.Location = new System.Drawing.Point(12, 156);
            this.tb01.Name = "tb01";
            this.tb01.Size = new System.Drawing.Size(50, 19);
            this.tb01.TabIndex = 7;
            this.tb01.Leave += new System.EventHandler(this.tb01_Leave);
            this.tb01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb01_KeyPress);
            this.tb01.Enter += new System.EventHandler(this.tb01_Enter);
            // 
            // tb02
            // 
            this.tb02.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb02.Location = new System.Drawing.Point(68, 156);
            this.tb02.Name = "tb02";
            this.tb02.Size = new System.Drawing.Size(60, 19);
            this.tb02.TabIndex = 8;
            this.tb02.Leave += new System.EventHandler(this.tb02_Leave);
            this.tb02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb02_KeyPress);
            this.tb02.Enter += new System.EventHandler(this.tb02_Enter);
            // 
            // tb03
            // 
            this.tb03.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.tb03.Location = new System.Drawing.Point(129, 156);
            this.tb03.Name = "tb03";
            this.tb03.Size = new System.Drawing.Size(60, 19);
            this.tb03.TabIndex = 9;
            this.tb03.Leave += new System.EventHandler(this.tb03_Leave);
            this.tb03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb03_KeyPress);
            this.tb03.Enter += new System.EventHandler(this.tb03_Enter);
            // 
            // tb04
            // 
            this.tb04.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb04.Location = new System.Drawing.Point(195, 156);
            this.tb04.Name = "tb04";
            this.tb04.Size = new System.Drawing.Size(99, 19);
            this.tb04.TabIndex = 10;
            this.tb04.Leave += new System.EventHandler(this.tb04_Leave);
            this.tb04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb04_KeyPress);
            this.tb04.Enter += new System.EventHandler(this.tb04_Enter);
            // 
            // tb05
            // 
            this.tb05.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb05.Location = new System.Drawing.Point(300, 156);
            this.tb05.Name = "tb05";
            this.tb05.Size = new System.Drawing.Size(86, 19);
            this.tb05.TabIndex = 11;
            this.tb05.Leave += new System.EventHandler(this.tb05_Leave);
            this.tb05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb05_KeyPress);
            this.tb05.Enter += new System.EventHandler(this.tb05_Enter);
            // 
            // tb06
            // 
            this.tb06.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb06.Location = new System.Drawing.Point(392, 156);
            this.tb06.Name = "tb06";
            this.tb06.Size = new System.Drawing.Size(69, 19);
            this.tb06.TabIndex = 12;
            this.tb06.Leave += new System.EventHandler(this.tb06_Leave);
            this.tb06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb06_KeyPress);
            this.tb06.Enter += new System.EventHandler(this.tb06_Enter);
            // 
            // tb07
            // 
            this.tb07.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb07.Location = new System.Drawing.Point(467, 156);
            this.tb07.Name = "tb07";
            this.tb07.Size = new System.Drawing.Size(63, 19);
            this.tb07.TabIndex = 13;
            this.tb07.Leave += new System.EventHandler(this.tb07_Leave);
            this.tb07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb07_KeyPress);
            this.tb07.Enter += new System.EventHandler(this.tb07_Enter);
            // 
            // tb08
            // 
            this.tb08.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb08.Location = new System.Drawing.Point(536, 156);
            this.tb08.Name = "tb08";
            this.tb08.Size = new System.Drawing.Size(77, 19);
            this.tb08.TabIndex = 14;
            this.tb08.Leave += new System.EventHandler(this.tb08_Leave);
            this.tb08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb08_KeyPress);
            this.tb08.Enter += new System.EventHandler(this.tb08_Enter);
            // 
            // tb09
            // 
            this.tb09.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb09.Location = new System.Drawing.Point(619, 156);
            this.tb09.Name = "tb09";
            this.tb09.Size = new System.Drawing.Size(90, 19);
            this.tb09.TabIndex = 15;
            this.tb09.Leave += new System.EventHandler(this.tb09_Leave);
            this.tb09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb09_KeyPress);
            this.tb09.Enter += new System.EventHandler(this.tb09_Enter);
            // 
            // tb10
            // 
            this.tb10.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb10.Location = new System.Drawing.Point(715, 156);
            this.tb10.Name = "tb10";
            this.tb10.Size = new System.Drawing.Size(90, 19);
            this.tb10.TabIndex = 16;
            this.tb10.Leave += new System.EventHandler(this.tb10_Leave);
            this.tb10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb10_KeyPress);
            this.tb10.Enter += new System.EventHandler(this.tb10_Enter);
            // 
            // tb11
            // 
            this.tb11.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb11.Location = new System.Drawing.Point(811, 156);
            this.tb11.Name = "tb11";
            this.tb11.Size = new System.Drawing.Size(179, 19);
            this.tb11.TabIndex = 17;
            this.tb11.Leave += new System.EventHandler(this.tb11_Leave);
            this.tb11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb11_KeyPress);
            this.tb11.Enter += new System.EventHandler(this.tb11_Enter);
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22});
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(12, 220);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(1015, 213);
            this.listView2.TabIndex = 18;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "No";
            this.columnHeader12.Width = 53;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Id";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "ナマエ";
            this.columnHeader14.Width = 66;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "     氏     名";
            this.columnHeader15.Width = 105;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "TEL";
            this.columnHeader16.Width = 90;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "郵便番号";
            this.columnHeader17.Width = 73;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "住所(県)";
            this.columnHeader18.Width = 70;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "住所(市郡)";
            this.columnHeader19.Width = 84;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "住所(町)";
            this.columnHeader20.Width = 94;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "住所";
            this.columnHeader21.Width = 96;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "備　　　　　考";
            this.columnHeader22.Width = 185;
            // 
            // CmdSrch
            // 
            this.CmdSrch.BackColor = System.Drawing.Color.Yellow;
            this.CmdSrch.Location = new System.Drawing.Point(846, 181);
            this.CmdSrch.Name = "CmdSrch";
            this.CmdSrch.Size = new System.Drawing.Size(75, 33);
            this.CmdSrch.TabIndex = 19;
            this.CmdSrch.Text = "検索";
            this.CmdSrch.UseVisualStyleBackColor = false;
            this.CmdSrch.Click += new System.EventHandler(this.CmdSrch_Click);
            // 
            // FormSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 445);
            this.Controls.Add(this.CmdSrch);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.tb11);
            this.Controls.Add(this.tb10);
            this.Controls.Add(this.tb09);
            this.Controls.Add(this.tb08);
            this.Controls.Add(this.tb07);
            this.Controls.Add(this.tb06);
            this.Controls.Add(this.tb05);
            this.Controls.Add(this.tb04);
            this.Controls.Add(this.tb03);
            this.Controls.Add(this.tb02);
            this.Controls.Add(this.tb01);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.listView1);
            this.Name = "FormSearch";
            this.Text = "FormSearch";
            this.Load += new System.EventHandler(this.FormSearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// listView1 holds every loaded record and listView2 holds the search results, both with
        /// the same eleven columns. tb01 to tb11 line up with columns 0 to 10, and tb01 shows the
        /// row number.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.TextBox tb01;
        private System.Windows.Forms.TextBox tb02;
        private System.Windows.Forms.TextBox tb03;
        private System.Windows.Forms.TextBox tb04;
        private System.Windows.Forms.TextBox tb05;
        private System.Windows.Forms.TextBox tb06;
        private System.Windows.Forms.TextBox tb07;
        private System.Windows.Forms.TextBox tb08;
        private System.Windows.Forms.TextBox tb09;
        private System.Windows.Forms.TextBox tb10;
        private System.Windows.Forms.TextBox tb11;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.Button CmdSrch;
        #endregion

        #region Event

        private void FormSearch_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// SelectedIndexChanged also fires when a selection is cleared, so the count check skips
        /// that case. Example: selecting row 2 and then row 5 paints row 5 pink, repaints row 2
        /// white and sets SelNo to 5.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int cnt = this.listView1.SelectedIndices.Count;
            if (cnt > 0)
            {
                int n = this.listView1.SelectedIndices[0];

                listView1.Items[n].BackColor = Color.Pink;

                // Reselecting the same row skips the repaint, so that row stays pink.
                if (SelNo != -1 && SelNo != n)
                {
                    listView1.Items[SelNo].BackColor = Color.White;
                }

                SelNo = n;

                // Overwrites any search terms already typed with the selected row's values.
                SetTextBoxData(listView1.Items[n]);
            }
        }
        private void CmdEND_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        /// <summary>
        /// The filters combine with AND: each non-empty box from tb02 to tb11 filters the rows left
        /// by the box before it, on columns 1 to 10. For example, text only in tb03 and tb07 keeps
        /// the rows whose column 2 and column 6 both match. tb01 is never used as a filter.
        /// </summary>
        private void CmdSrch_Click(object sender, EventArgs e)
        {
            // Collects references to the rows, so each ListUp pass builds a new list and listView1
            // itself is never changed.
            ArrayList dList = new ArrayList();
            int max = listView1.Items.Count;
            for (int i = 0; i < max; i++)
            {
                ListViewItem wk = listView1.Items[i];
                dList.Add(wk);
            }
            // Once a filter leaves nothing, every later check fails and no more ListUp calls are
            // made, because they could only return an empty list.
            if (dList.Count > 0)
            {
                if (tb02.Text.Length > 0) { dList = ListUp(1, tb02.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb03.Text.Length > 0) { dList = ListUp(2, tb03.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb04.Text.Length > 0) { dList = ListUp(3, tb04.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb05.Text.Length > 0) { dList = ListUp(4, tb05.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb06.Text.Length > 0) { dList = ListUp(5, tb06.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb07.Text.Length > 0) { dList = ListUp(6, tb07.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb08.Text.Length > 0) { dList = ListUp(7, tb08.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb09.Text.Length > 0) { dList = ListUp(8, tb09.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb10.Text.Length > 0) { dList = ListUp(9, tb10.Text, dList); }
            }
            if (dList.Count > 0)
            {
                if (tb11.Text.Length > 0) { dList = ListUp(10, tb11.Text, dList); }
            }
            // The previous results are cleared first, so a search that matches nothing leaves the
            // list empty.
            this.listView2.Items.Clear();
            if (dList.Count > 0)
            {
                int n = 1;
                foreach (ListViewItem wk in dList)
                {
                    // A ListViewItem can belong to only one ListView, so adding the original row
                    // to listView2 would throw. The clone can also be renumbered 1, 2, 3 here
                    // without changing the numbers in listView1.
                    ListViewItem wk2 = (ListViewItem)wk.Clone();
                    wk2.SubItems[0].Text = n.ToString("");
                    this.listView2.Items.Add(wk2);
                    n++;
                }
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Returns a new list of the items whose column `no` gives ChkInStr a result above -1. The
        /// order is kept and dList itself is left unchanged.
        /// </summary>
        ArrayList ListUp(int no, string str, ArrayList dList)
        {
            ArrayList wkList = new ArrayList();
            foreach (ListViewItem wk in dList)
            {
                string s = wk.SubItems[no].Text;
                if (ClsString.ChkInStr(s, str) > -1)
                {
                    wkList.Add(wk);
                }
            }
            return wkList;
        }
        /// <summary>
        /// Rewrites column 0 of each upper-list row with its 1-based position, so the rows read 1,
        /// 2, 3 in display order.
        /// </summary>
        void Renum()
        {
            int max = listView1.Items.Count;
            for (int i = 0; i < max; i++)
            {
                int n = i + 1;
                ListViewItem wk = listView1.Items[i];
                wk.SubItems[0].Text = n.ToString("");
            }
        }

        /// <summary>
        /// Builds a row from tb02 to tb11 and numbers it one past the current row count, so with 5
        /// rows the new row reads 6. tb01 is not read.
        /// </summary>
        ListViewItem GetTextBoxData()
        {
            int n = listView1.Items.Count + 1;
            string[] str = new string[12];
            str[0] = n.ToString("");
            str[1] = tb02.Text;
            str[2] = tb03.Text;
            str[3] = tb04.Text;
            str[4] = tb05.Text;
            str[5] = tb06.Text;
            str[6] = tb07.Text;
            str[7] = tb08.Text;
            str[8] = tb09.Text;
            str[9] = tb10.Text;
            str[10] = tb11.Text;
            ListViewItem dat = new ListViewItem(str);
            return dat;
        }
        /// <summary>
        /// The row needs at least eleven subitems, or SubItems indexing throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        void SetTextBoxData(ListViewItem dat)
        {
            this.tb01.Text = dat.SubItems[0].Text;
            this.tb02.Text = dat.SubItems[1].Text;
            this.tb03.Text = dat.SubItems[2].Text;
            this.tb04.Text = dat.SubItems[3].Text;
            this.tb05.Text = dat.SubItems[4].Text;
            this.tb06.Text = dat.SubItems[5].Text;
            this.tb07.Text = dat.SubItems[6].Text;
            this.tb08.Text = dat.SubItems[7].Text;
            this.tb09.Text = dat.SubItems[8].Text;
            this.tb10.Text = dat.SubItems[9].Text;
            this.tb11.Text = dat.SubItems[10].Text;
        }

        /// <summary>
        /// Reads the file whose name is DbFile's path joined with the second entry of strDatFlnm.
        /// It adds one upper-list row per record, numbered from 1 in enumeration order.
        /// </summary>
        void LoadData()
        {
            ClsPersonList sv = new ClsPersonList();
            sv.Load(this.DbFile.strPath + this.DbFile.strDatFlnm[1]);
            int n = 1;
            foreach (ClsPerson dat in sv)
            {
                ListViewItem wk = dat.GetListViewItem(n);
                n++;
                this.listView1.Items.Add(wk);
            }
        }

        #endregion

        /// <summary>
        /// Each box turns pink while it has focus and white when it loses focus, the same pink that
        /// marks the selected row.
        /// </summary>
        private void tb01_Enter(object sender, EventArgs e)
        {
            this.tb01.BackColor = Color.Pink;
        }
        private void tb01_Leave(object sender, EventArgs e)
        {
            this.tb01.BackColor = Color.White;
        }
        private void tb02_Enter(object sender, EventArgs e)
        {
            this.tb02.BackColor = Color.Pink;
        }
        private void tb02_Leave(object sender, EventArgs e)
        {
            this.tb02.BackColor = Color.White;
        }
        private void tb03_Enter(object sender, EventArgs e)
        {
            this.tb03.BackColor = Color.Pink;
        }
        private void tb03_Leave(object sender, EventArgs e)
        {
            this.tb03.BackColor = Color.White;
        }
        private void tb04_Enter(object sender, EventArgs e)
        {
            this.tb04.BackColor = Color.Pink;
        }
        private void tb04_Leave(object sender, EventArgs e)
        {
            this.tb04.BackColor = Color.White;
        }
        private void tb05_Enter(object sender, EventArgs e)
        {
            this.tb05.BackColor = Color.Pink;
        }
        private void tb05_Leave(object sender, EventArgs e)
        {
            this.tb05.BackColor = Color.White;
        }
        private void tb06_Enter(object sender, EventArgs e)
        {
            this.tb06.BackColor = Color.Pink;
        }
        private void tb06_Leave(object sender, EventArgs e)
        {
            this.tb06.BackColor = Color.White;
        }
        private void tb07_Enter(object sender, EventArgs e)
        {
            this.tb07.BackColor = Color.Pink;
        }
        private void tb07_Leave(object sender, EventArgs e)
        {
            this.tb07.BackColor = Color.White;
        }
        private void tb08_Enter(object sender, EventArgs e)
        {
            this.tb08.BackColor = Color.Pink;
        }
        private void tb08_Leave(object sender, EventArgs e)
        {
            this.tb08.BackColor = Color.White;
        }
        private void tb09_Enter(object sender, EventArgs e)
        {
            this.tb09.BackColor = Color.Pink;
        }
        private void tb09_Leave(object sender, EventArgs e)
        {
            this.tb09.BackColor = Color.White;
        }
        private void tb10_Enter(object sender, EventArgs e)
        {
            this.tb10.BackColor = Color.Pink;
        }
        private void tb10_Leave(object sender, EventArgs e)
        {
            this.tb10.BackColor = Color.White;
        }
        private void tb11_Enter(object sender, EventArgs e)
        {
            this.tb11.BackColor = Color.Pink;
        }
        private void tb11_Leave(object sender, EventArgs e)
        {
            this.tb11.BackColor = Color.White;
        }
        /// <summary>
        /// Enter ('\r') moves focus to the next box. tb01 is disabled in the designer, so in
        /// practice the cycle runs from tb02 to tb11.
        /// </summary>
        private void tb01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb02.Focus();
        }
        private void tb02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tb03.Focus();
            }
        }
        private void tb03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tb04.Focus();
            }
        }
        private void tb04_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb05.Focus();
        }
        private void tb05_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb06.Focus();
        }
        private void tb06_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.tb07.Focus();
            }
        }
        private void tb07_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb08.Focus();
        }
        private void tb08_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb09.Focus();
        }
        private void tb09_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb10.Focus();
        }
        private void tb10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb11.Focus();
        }
        /// <summary>
        /// The last box wraps back to tb02, not tb01, because tb01 is disabled and cannot take
        /// focus.
        /// </summary>
        private void tb11_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.tb02.Focus();
        }

    }

}
