using ObvoZo;
namespace ObvoZo.ClsDB
{
    partial class FormDataBase02
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuPrin = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetPage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPerView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintGo = new System.Windows.Forms.ToolStripMenuItem();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.CmdADD = new System.Windows.Forms.Button();
            this.CmdEDIT = new System.Windows.Forms.Button();
            this.CmdINS = new System.Windows.Forms.Button();
            this.CmdDEL = new System.Windows.Forms.Button();
            this.CmdAdd02 = new System.Windows.Forms.Button();
            this.CmdEdit02 = new System.Windows.Forms.Button();
            this.CmdIns02 = new System.Windows.Forms.Button();
            this.CmdDel02 = new System.Windows.Forms.Button();
            this.CmdCANCEL = new System.Windows.Forms.Button();
            this.CmdOK = new System.Windows.Forms.Button();
            this.tb01 = new System.Windows.Forms.TextBox();
            this.tb02 = new System.Windows.Forms.TextBox();
            this.tb03 = new System.Windows.Forms.TextBox();
            this.tb06 = new System.Windows.Forms.TextBox();
            this.tb05 = new System.Windows.Forms.TextBox();
            this.tb04 = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(11, 27);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(471, 146);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Code";
            this.columnHeader2.Width = 123;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 255;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPrin});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(494, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuPrin
            // 
            this.MenuPrin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSetPrinter,
            this.MenuSetPage,
            this.MenuPerView,
            this.MenuPrintGo});
            this.MenuPrin.Name = "MenuPrin";
            this.MenuPrin.Size = new System.Drawing.Size(41, 20);
            this.MenuPrin.Text = "Print";
            // 
            // MenuSetPrinter
            // 
            this.MenuSetPrinter.Name = "MenuSetPrinter";
            this.MenuSetPrinter.Size = new System.Drawing.Size(138, 22);
            this.MenuSetPrinter.Text = "プリンタ設定";
            // 
            // MenuSetPage
            // 
            this.MenuSetPage.Name = "MenuSetPage";
            this.MenuSetPage.Size = new System.Drawing.Size(138, 22);
            this.MenuSetPage.Text = "ページ設定";
            // 
            // MenuPerView
            // 
            this.MenuPerView.Name = "MenuPerView";
            this.MenuPerView.Size = new System.Drawing.Size(138, 22);
            this.MenuPerView.Text = "印刷プレビュー";
            // 
            // MenuPrintGo
            // 
            this.MenuPrintGo.Name = "MenuPrintGo";
            this.MenuPrintGo.Size = new System.Drawing.Size(138, 22);
            this.MenuPrintGo.Text = "印刷";
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(11, 253);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(471, 146);
            this.listView2.TabIndex = 2;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "No";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Code";
            this.columnHeader5.Width = 123;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Name";
            this.columnHeader6.Width = 255;
            // 
            // CmdADD
            // 
            this.CmdADD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdADD.Location = new System.Drawing.Point(397, 204);
            this.CmdADD.Name = "CmdADD";
            this.CmdADD.Size = new System.Drawing.Size(52, 31);
            this.CmdADD.TabIndex = 52;
            this.CmdADD.Text = "追加";
            this.CmdADD.UseVisualStyleBackColor = false;
            this.CmdADD.Click += new System.EventHandler(this.CmdADD_Click);
            // 
            // CmdEDIT
            // 
            this.CmdEDIT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CmdEDIT.Location = new System.Drawing.Point(325, 204);
            this.CmdEDIT.Name = "CmdEDIT";
            this.CmdEDIT.Size = new System.Drawing.Size(52, 31);
            this.CmdEDIT.TabIndex = 51;
            this.CmdEDIT.Text = "修正";
            this.CmdEDIT.UseVisualStyleBackColor = false;
            this.CmdEDIT.Click += new System.EventHandler(this.CmdEDIT_Click);
            // 
            // CmdINS
            // 
            this.CmdINS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdINS.Location = new System.Drawing.Point(251, 204);
            this.CmdINS.Name = "CmdINS";
            this.CmdINS.Size = new System.Drawing.Size(52, 31);
            this.CmdINS.TabIndex = 50;
            this.CmdINS.Text = "挿入";
            this.CmdINS.UseVisualStyleBackColor = false;
            this.CmdINS.Click += new System.EventHandler(this.CmdINS_Click);
            // 
            // CmdDEL
            // 
            this.CmdDEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.CmdDEL.Location = new System.Drawing.Point(184, 204);
            this.CmdDEL.Name = "CmdDEL";
            this.CmdDEL.Size = new System.Drawing.Size(52, 31);
            this.CmdDEL.TabIndex = 49;
            this.CmdDEL.Text = "削除";
            this.CmdDEL.UseVisualStyleBackColor = false;
            this.CmdDEL.Click += new System.EventHandler(this.CmdDEL_Click);
            // 
            // CmdAdd02
            // 
            this.CmdAdd02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdAdd02.Location = new System.Drawing.Point(397, 432);
            this.CmdAdd02.Name = "CmdAdd02";
            this.CmdAdd02.Size = new System.Drawing.Size(52, 31);
            this.CmdAdd02.TabIndex = 56;
            this.CmdAdd02.Text = "追加";
            this.CmdAdd02.UseVisualStyleBackColor = false;
            this.CmdAdd02.Click += new System.EventHandler(this.CmdAdd02_Click);
            // 
            // CmdEdit02
            // 
            this.CmdEdit02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CmdEdit02.Location = new System.Drawing.Point(325, 432);
            this.CmdEdit02.Name = "CmdEdit02";
            this.CmdEdit02.Size = new System.Drawing.Size(52, 31);
            this.CmdEdit02.TabIndex = 55;
            this.CmdEdit02.Text = "修正";
            this.CmdEdit02.UseVisualStyleBackColor = false;
            this.CmdEdit02.Click += new System.EventHandler(this.CmdEdit02_Click);
            // 
            // CmdIns02
            // 
            this.CmdIns02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdIns02.Location = new System.Drawing.Point(251, 432);
            this.CmdIns02.Name = "CmdIns02";
            this.CmdIns02.Size = new System.Drawing.Size(52, 31);
            this.CmdIns02.TabIndex = 54;
            this.CmdIns02.Text = "挿入";
            this.CmdIns02.UseVisualStyleBackColor = false;
            this.CmdIns02.Click += new System.EventHandler(this.CmdIns02_Click);
            // 
            // CmdDel02
            // 
            this.CmdDel02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.CmdDel02.Location = new System.Drawing.Point(184, 432);
            this.CmdDel02.Name = "CmdDel02";
            this.CmdDel02.Size = new System.Drawing.Size(52, 31);
            this.CmdDel02.TabIndex = 53;
            this.CmdDel02.Text = "削除";
            this.CmdDel02.UseVisualStyleBackColor = false;
            this.CmdDel02.Click += new System.EventHandler(this.CmdDel02_Click);
            // 
            // CmdCANCEL
            // 
            this.CmdCANCEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.CmdCANCEL.Location = new System.Drawing.Point(317, 469);
            this.CmdCANCEL.Name = "CmdCANCEL";
            this.CmdCANCEL.Size = new System.Drawing.Size(74, 31);
            this.CmdCANCEL.TabIndex = 58;
            this.CmdCANCEL.Text = "キャンセル";
            this.CmdCANCEL.UseVisualStyleBackColor = false;
            this.CmdCANCEL.Click += new System.EventHandler(this.CmdCANCEL_Click);
            // 
            // CmdOK
            // 
            this.CmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.CmdOK.Location = new System.Drawing.Point(397, 469);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(74, 31);
            this.CmdOK.TabIndex = 57;
            this.CmdOK.Text = "登録";
            this.CmdOK.UseVisualStyleBackColor = false;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // tb01
            // 
            this.tb01.Enabled = false;
            this.tb01.Location = new System.Drawing.Point(12, 179);
            this.tb01.Name = "tb01";
            this.tb01.Size = new System.Drawing.Size(61, 19);
            this.tb01.TabIndex = 59;
            // 
            // tb02
            // 
            this.tb02.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb02.Location = new System.Drawing.Point(79, 179);
            this.tb02.Name = "tb02";
            this.tb02.Size = new System.Drawing.Size(117, 19);
            this.tb02.TabIndex = 60;
            this.tb02.Enter += new System.EventHandler(this.tb02_Enter);
            this.tb02.Leave += new System.EventHandler(this.tb02_Leave);
            this.tb02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb02_KeyPress);
            // 
            // tb03
            // 
            this.tb03.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb03.Location = new System.Drawing.Point(202, 179);
            this.tb03.Name = "tb03";
            this.tb03.Size = new System.Drawing.Size(247, 19);
            this.tb03.TabIndex = 61;
            this.tb03.Enter += new System.EventHandler(this.tb03_Enter);
            this.tb03.Leave += new System.EventHandler(this.tb03_Leave);
            this.tb03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb03_KeyPress);
            // 
            // tb06
            // 
            this.tb06.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb06.Location = new System.Drawing.Point(202, 405);
            this.tb06.Name = "tb06";
            this.tb06.Size = new System.Drawing.Size(247, 19);
            this.tb06.TabIndex = 64;
            this.tb06.Enter += new System.EventHandler(this.tb06_Enter);
            this.tb06.Leave += new System.EventHandler(this.tb06_Leave);
            this.tb06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb06_KeyPress);
            // 
            // tb05
            // 
            this.tb05.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb05.Location = new System.Drawing.Point(79, 405);
            this.tb05.Name = "tb05";
            this.tb05.Size = new System.Drawing.Size(117, 19);
            this.tb05.TabIndex = 63;
            this.tb05.Enter += new System.EventHandler(this.tb05_Enter);
            this.tb05.Leave += new System.EventHandler(this.tb05_Leave);
            this.tb05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb05_KeyPress);
            // 
            // tb04
            // 
            this.tb04.Enabled = false;
            this.tb04.Location = new System.Drawing.Point(12, 405);
            this.tb04.Name = "tb04";
            this.tb04.Size = new System.Drawing.Size(61, 19);
            this.tb04.TabIndex = 62;
            // 
            // FormDataBase02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 511);
            this.Controls.Add(this.tb06);
            this.Controls.Add(this.tb05);
            this.Controls.Add(this.tb04);
            this.Controls.Add(this.tb03);
            this.Controls.Add(this.tb02);
            this.Controls.Add(this.tb01);
            this.Controls.Add(this.CmdCANCEL);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdAdd02);
            this.Controls.Add(this.CmdEdit02);
            this.Controls.Add(this.CmdIns02);
            this.Controls.Add(this.CmdDel02);
            this.Controls.Add(this.CmdADD);
            this.Controls.Add(this.CmdEDIT);
            this.Controls.Add(this.CmdINS);
            this.Controls.Add(this.CmdDEL);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormDataBase02";
            this.Text = "FormDataBase02";
            this.Load += new System.EventHandler(this.FormDataBase02_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuPrin;
        private System.Windows.Forms.ToolStripMenuItem MenuSetPrinter;
        private System.Windows.Forms.ToolStripMenuItem MenuSetPage;
        private System.Windows.Forms.ToolStripMenuItem MenuPerView;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintGo;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button CmdADD;
        private System.Windows.Forms.Button CmdEDIT;
        private System.Windows.Forms.Button CmdINS;
        private System.Windows.Forms.Button CmdDEL;
        private System.Windows.Forms.Button CmdAdd02;
        private System.Windows.Forms.Button CmdEdit02;
        private System.Windows.Forms.Button CmdIns02;
        private System.Windows.Forms.Button CmdDel02;
        private System.Windows.Forms.Button CmdCANCEL;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.TextBox tb01;
        private System.Windows.Forms.TextBox tb02;
        private System.Windows.Forms.TextBox tb03;
        private System.Windows.Forms.TextBox tb06;
        private System.Windows.Forms.TextBox tb05;
        private System.Windows.Forms.TextBox tb04;

       }
}
