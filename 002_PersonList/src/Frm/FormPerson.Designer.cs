using System.Drawing;

namespace PersonList.Frm
{
    partial class FormPerson
    {
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Button CmdOK;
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
        private System.Windows.Forms.Button CmdADD;
        private System.Windows.Forms.Button CmdDEL;
        private System.Windows.Forms.Button CmdINS;
        private System.Windows.Forms.Button CmdEDIT;
        private System.Windows.Forms.ComboBox cbAdrs;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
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
            this.CmdOK = new System.Windows.Forms.Button();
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
            this.CmdADD = new System.Windows.Forms.Button();
            this.CmdDEL = new System.Windows.Forms.Button();
            this.CmdINS = new System.Windows.Forms.Button();
            this.CmdEDIT = new System.Windows.Forms.Button();
            this.cbAdrs = new System.Windows.Forms.ComboBox();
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
            this.listView1.Size = new System.Drawing.Size(1015, 334);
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
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.CmdEND.Location = new System.Drawing.Point(839, 400);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 33);
            this.CmdEND.TabIndex = 6;
            this.CmdEND.Text = "CANCEL";
            this.CmdEND.UseVisualStyleBackColor = false;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // CmdOK
            // 
            this.CmdOK.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Location = new System.Drawing.Point(920, 400);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 33);
            this.CmdOK.TabIndex = 5;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = false;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // tb01
            // 
            this.tb01.Enabled = false;
            this.tb01.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb01.Location = new System.Drawing.Point(12, 352);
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
            this.tb02.Location = new System.Drawing.Point(68, 352);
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
            this.tb03.Location = new System.Drawing.Point(134, 352);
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
            this.tb04.Location = new System.Drawing.Point(200, 352);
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
            this.tb05.Location = new System.Drawing.Point(305, 352);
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
            this.tb06.Location = new System.Drawing.Point(397, 352);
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
            this.tb07.Location = new System.Drawing.Point(472, 352);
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
            this.tb08.Location = new System.Drawing.Point(541, 352);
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
            this.tb09.Location = new System.Drawing.Point(624, 352);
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
            this.tb10.Location = new System.Drawing.Point(720, 352);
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
            this.tb11.Location = new System.Drawing.Point(816, 352);
            this.tb11.Name = "tb11";
            this.tb11.Size = new System.Drawing.Size(179, 19);
            this.tb11.TabIndex = 17;
            this.tb11.Leave += new System.EventHandler(this.tb11_Leave);
            this.tb11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb11_KeyPress);
            this.tb11.Enter += new System.EventHandler(this.tb11_Enter);
            // 
            // CmdADD
            // 
            this.CmdADD.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.CmdADD.Location = new System.Drawing.Point(95, 400);
            this.CmdADD.Name = "CmdADD";
            this.CmdADD.Size = new System.Drawing.Size(56, 33);
            this.CmdADD.TabIndex = 18;
            this.CmdADD.Text = "追加";
            this.CmdADD.UseVisualStyleBackColor = false;
            this.CmdADD.Click += new System.EventHandler(this.CmdADD_Click);
            // 
            // CmdDEL
            // 
            this.CmdDEL.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.CmdDEL.Location = new System.Drawing.Point(157, 400);
            this.CmdDEL.Name = "CmdDEL";
            this.CmdDEL.Size = new System.Drawing.Size(56, 33);
            this.CmdDEL.TabIndex = 19;
            this.CmdDEL.Text = "削除";
            this.CmdDEL.UseVisualStyleBackColor = false;
            this.CmdDEL.Click += new System.EventHandler(this.CmdDEL_Click);
            // 
            // CmdINS
            // 
            this.CmdINS.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.CmdINS.Location = new System.Drawing.Point(219, 400);
            this.CmdINS.Name = "CmdINS";
            this.CmdINS.Size = new System.Drawing.Size(56, 33);
            this.CmdINS.TabIndex = 20;
            this.CmdINS.Text = "挿入";
            this.CmdINS.UseVisualStyleBackColor = false;
            this.CmdINS.Click += new System.EventHandler(this.CmdINS_Click);
            // 
            // CmdEDIT
            // 
            this.CmdEDIT.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.CmdEDIT.Location = new System.Drawing.Point(281, 400);
            this.CmdEDIT.Name = "CmdEDIT";
            this.CmdEDIT.Size = new System.Drawing.Size(56, 33);
            this.CmdEDIT.TabIndex = 21;
            this.CmdEDIT.Text = "編集";
            this.CmdEDIT.UseVisualStyleBackColor = false;
            this.CmdEDIT.Click += new System.EventHandler(this.CmdEDIT_Click);
            // 
            // cbAdrs
            // 
            this.cbAdrs.FormattingEnabled = true;
            this.cbAdrs.Location = new System.Drawing.Point(397, 377);
            this.cbAdrs.Name = "cbAdrs";
            this.cbAdrs.Size = new System.Drawing.Size(317, 20);
            this.cbAdrs.TabIndex = 22;
            this.cbAdrs.SelectedIndexChanged += new System.EventHandler(this.cbAdrs_SelectedIndexChanged);
            this.cbAdrs.TextChanged += new System.EventHandler(this.cbAdrs_TextChanged);
            // 
            // FormPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 445);
            this.Controls.Add(this.cbAdrs);
            this.Controls.Add(this.CmdEDIT);
            this.Controls.Add(this.CmdINS);
            this.Controls.Add(this.CmdDEL);
            this.Controls.Add(this.CmdADD);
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
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.listView1);
            this.Name = "FormPerson";
            this.Text = "FormPerson";
            this.Load += new System.EventHandler(this.FormPerson_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
