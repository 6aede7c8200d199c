namespace ObvoZo.ClsCSV {
    partial class FormDisplay {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDisplay));
            this.label1        = new System.Windows.Forms.Label();
            this.tbFlnm        = new System.Windows.Forms.TextBox();
            this.listView1     = new System.Windows.Forms.ListView();
            this.CmdEND        = new System.Windows.Forms.Button();
            this.menuStrip1    = new System.Windows.Forms.MenuStrip();
            this.MenuItemMenu  = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrinterSET = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPageSET   = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintGO   = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEND   = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "File Name";
            // 
            // tbFlnm
            // 
            this.tbFlnm.Location = new System.Drawing.Point(12, 42);
            this.tbFlnm.Name = "tbFlnm";
            this.tbFlnm.Size = new System.Drawing.Size(610, 19);
            this.tbFlnm.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(12, 67);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(610, 364);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // CmdEND
            // 
            this.CmdEND.Location = new System.Drawing.Point(547, 434);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 23);
            this.CmdEND.TabIndex = 3;
            this.CmdEND.Text = "END";
            this.CmdEND.UseVisualStyleBackColor = true;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(635, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuItemMenu
            // 
            this.MenuItemMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemPrint,
            this.MenuItemEND});
            this.MenuItemMenu.Name = "MenuItemMenu";
            this.MenuItemMenu.Size = new System.Drawing.Size(44, 20);
            this.MenuItemMenu.Text = "Menu";
            // 
            // MenuItemPrint
            // 
            this.MenuItemPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPrinterSET,
            this.MenuPageSET,
            this.MenuPrintPreView,
            this.MenuPrintGO});
            this.MenuItemPrint.Name = "MenuItemPrint";
            this.MenuItemPrint.Size = new System.Drawing.Size(94, 22);
            this.MenuItemPrint.Text = "印刷";
            // 
            // MenuPrinterSET
            // 
            this.MenuPrinterSET.Name = "MenuPrinterSET";
            this.MenuPrinterSET.Size = new System.Drawing.Size(140, 22);
            this.MenuPrinterSET.Text = "Printer SET";
            this.MenuPrinterSET.Click += new System.EventHandler(this.MenuPrinterSET_Click);
            // 
            // MenuPageSET
            // 
            this.MenuPageSET.Name = "MenuPageSET";
            this.MenuPageSET.Size = new System.Drawing.Size(140, 22);
            this.MenuPageSET.Text = "Page SET";
            this.MenuPageSET.Click += new System.EventHandler(this.MenuPageSET_Click);
            // 
            // MenuPrintPreView
            // 
            this.MenuPrintPreView.Name = "MenuPrintPreView";
            this.MenuPrintPreView.Size = new System.Drawing.Size(140, 22);
            this.MenuPrintPreView.Text = "Print PreView";
            this.MenuPrintPreView.Click += new System.EventHandler(this.MenuPrintPreView_Click);
            // 
            // MenuPrintGO
            // 
            this.MenuPrintGO.Name = "MenuPrintGO";
            this.MenuPrintGO.Size = new System.Drawing.Size(140, 22);
            this.MenuPrintGO.Text = "Print";
            this.MenuPrintGO.Click += new System.EventHandler(this.MenuPrintGO_Click);
            // 
            // MenuItemEND
            // 
            this.MenuItemEND.Name = "MenuItemEND";
            this.MenuItemEND.Size = new System.Drawing.Size(94, 22);
            this.MenuItemEND.Text = "END";
            this.MenuItemEND.Click += new System.EventHandler(this.MenuItemEND_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // FormDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 469);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.tbFlnm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormDisplay";
            this.Text = "FormDisplay";
            this.Load += new System.EventHandler(this.FormDisplay_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbFlnm;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEND;
        private System.Windows.Forms.ToolStripMenuItem MenuPrinterSET;
        private System.Windows.Forms.ToolStripMenuItem MenuPageSET;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintGO;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintPreView;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}
