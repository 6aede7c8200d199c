namespace PersonList
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetDataPsth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.CmdEND = new System.Windows.Forms.Button();
            this.CmdInput = new System.Windows.Forms.Button();
            this.CmdSearch = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSystem,
            this.MenuInfo});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(324, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuSystem
            // 
            this.MenuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSetDataPsth,
            this.MenuSetPrint,
            this.MenuEnd});
            this.MenuSystem.Name = "MenuSystem";
            this.MenuSystem.Size = new System.Drawing.Size(79, 20);
            this.MenuSystem.Text = "システム設定";
            // 
            // MenuSetDataPsth
            // 
            this.MenuSetDataPsth.Name = "MenuSetDataPsth";
            this.MenuSetDataPsth.Size = new System.Drawing.Size(142, 22);
            this.MenuSetDataPsth.Text = "データ設定";
            this.MenuSetDataPsth.Click += new System.EventHandler(this.MenuSetDataPsth_Click);
            // 
            // MenuSetPrint
            // 
            this.MenuSetPrint.Name = "MenuSetPrint";
            this.MenuSetPrint.Size = new System.Drawing.Size(142, 22);
            this.MenuSetPrint.Text = "印刷項目設定";
            this.MenuSetPrint.Click += new System.EventHandler(this.MenuSetPrint_Click);
            // 
            // MenuEnd
            // 
            this.MenuEnd.Name = "MenuEnd";
            this.MenuEnd.Size = new System.Drawing.Size(142, 22);
            this.MenuEnd.Text = "END";
            this.MenuEnd.Click += new System.EventHandler(this.MenuEnd_Click);
            // 
            // MenuInfo
            // 
            this.MenuInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuLicense});
            this.MenuInfo.Name = "MenuInfo";
            this.MenuInfo.Size = new System.Drawing.Size(41, 20);
            this.MenuInfo.Text = "情報";
            // 
            // MenuLicense
            // 
            this.MenuLicense.Name = "MenuLicense";
            this.MenuLicense.Size = new System.Drawing.Size(115, 22);
            this.MenuLicense.Text = "ライセンス";
            this.MenuLicense.Click += new System.EventHandler(this.MenuLicense_Click);
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.CmdEND.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEND.Location = new System.Drawing.Point(229, 73);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 32);
            this.CmdEND.TabIndex = 1;
            this.CmdEND.Text = "終了";
            this.CmdEND.UseVisualStyleBackColor = false;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // CmdInput
            // 
            this.CmdInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdInput.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdInput.Location = new System.Drawing.Point(12, 35);
            this.CmdInput.Name = "CmdInput";
            this.CmdInput.Size = new System.Drawing.Size(133, 32);
            this.CmdInput.TabIndex = 2;
            this.CmdInput.Text = "データ入力";
            this.CmdInput.UseVisualStyleBackColor = false;
            this.CmdInput.Click += new System.EventHandler(this.CmdInput_Click);
            // 
            // CmdSearch
            // 
            this.CmdSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdSearch.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdSearch.Location = new System.Drawing.Point(12, 73);
            this.CmdSearch.Name = "CmdSearch";
            this.CmdSearch.Size = new System.Drawing.Size(133, 32);
            this.CmdSearch.TabIndex = 3;
            this.CmdSearch.Text = "データ検索";
            this.CmdSearch.UseVisualStyleBackColor = false;
            this.CmdSearch.Click += new System.EventHandler(this.CmdSearch_Click);
            // 
            // CmdEdit
            // 
            this.CmdEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CmdEdit.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEdit.Location = new System.Drawing.Point(12, 128);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(133, 32);
            this.CmdEdit.TabIndex = 4;
            this.CmdEdit.Text = "データ編集";
            this.CmdEdit.UseVisualStyleBackColor = false;
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(227, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "2010-08-03";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(227, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "Version 1.07";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 185);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdEdit);
            this.Controls.Add(this.CmdSearch);
            this.Controls.Add(this.CmdInput);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "PersonListデータベース";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuSystem;
        private System.Windows.Forms.ToolStripMenuItem MenuEnd;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.ToolStripMenuItem MenuSetDataPsth;
        private System.Windows.Forms.Button CmdInput;
        private System.Windows.Forms.Button CmdSearch;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuSetPrint;
        private System.Windows.Forms.ToolStripMenuItem MenuInfo;
        private System.Windows.Forms.ToolStripMenuItem MenuLicense;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
