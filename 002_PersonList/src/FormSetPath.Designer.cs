namespace PersonList
{
    partial class FormSetPath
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.CmdREF = new System.Windows.Forms.Button();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdEND = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog5 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog6 = new System.Windows.Forms.SaveFileDialog();
            this.tbFlnm01 = new System.Windows.Forms.TextBox();
            this.tbFlnm02 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CmdRef01 = new System.Windows.Forms.Button();
            this.CmdRef02 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Path";
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(12, 42);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(426, 19);
            this.tbPath.TabIndex = 1;
            // 
            // CmdREF
            // 
            this.CmdREF.Location = new System.Drawing.Point(363, 12);
            this.CmdREF.Name = "CmdREF";
            this.CmdREF.Size = new System.Drawing.Size(75, 23);
            this.CmdREF.TabIndex = 2;
            this.CmdREF.Text = "参照";
            this.CmdREF.UseVisualStyleBackColor = true;
            this.CmdREF.Click += new System.EventHandler(this.CmdREF_Click);
            // 
            // CmdOK
            // 
            this.CmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Location = new System.Drawing.Point(363, 192);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 33);
            this.CmdOK.TabIndex = 3;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = false;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.CmdEND.Location = new System.Drawing.Point(282, 192);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 33);
            this.CmdEND.TabIndex = 4;
            this.CmdEND.Text = "CANCEL";
            this.CmdEND.UseVisualStyleBackColor = false;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // tbFlnm01
            // 
            this.tbFlnm01.Location = new System.Drawing.Point(12, 96);
            this.tbFlnm01.Name = "tbFlnm01";
            this.tbFlnm01.Size = new System.Drawing.Size(426, 19);
            this.tbFlnm01.TabIndex = 29;
            // 
            // tbFlnm02
            // 
            this.tbFlnm02.Location = new System.Drawing.Point(12, 150);
            this.tbFlnm02.Name = "tbFlnm02";
            this.tbFlnm02.Size = new System.Drawing.Size(426, 19);
            this.tbFlnm02.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "個人情報";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "郵便番号データ";
            // 
            // CmdRef01
            // 
            this.CmdRef01.Location = new System.Drawing.Point(363, 73);
            this.CmdRef01.Name = "CmdRef01";
            this.CmdRef01.Size = new System.Drawing.Size(75, 23);
            this.CmdRef01.TabIndex = 34;
            this.CmdRef01.Text = "参照";
            this.CmdRef01.UseVisualStyleBackColor = true;
            this.CmdRef01.Click += new System.EventHandler(this.CmdRef01_Click);
            // 
            // CmdRef02
            // 
            this.CmdRef02.Location = new System.Drawing.Point(363, 130);
            this.CmdRef02.Name = "CmdRef02";
            this.CmdRef02.Size = new System.Drawing.Size(75, 23);
            this.CmdRef02.TabIndex = 35;
            this.CmdRef02.Text = "参照";
            this.CmdRef02.UseVisualStyleBackColor = true;
            this.CmdRef02.Click += new System.EventHandler(this.CmdRef02_Click);
            // 
            // FormSetPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 248);
            this.Controls.Add(this.CmdRef02);
            this.Controls.Add(this.CmdRef01);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbFlnm02);
            this.Controls.Add(this.tbFlnm01);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdREF);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.label1);
            this.Name = "FormSetPath";
            this.Text = "FormSetPath";
            this.Load += new System.EventHandler(this.FormSetPath_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Button CmdREF;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog5;
        private System.Windows.Forms.SaveFileDialog saveFileDialog6;
        private System.Windows.Forms.TextBox tbFlnm01;
        private System.Windows.Forms.TextBox tbFlnm02;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CmdRef01;
        private System.Windows.Forms.Button CmdRef02;
    }
}
