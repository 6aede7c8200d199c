namespace PersonList.Frm
{
    partial class UcInputHistry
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbYear = new System.Windows.Forms.ComboBox();
            this.tbYear = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.CmdADD = new System.Windows.Forms.Button();
            this.CmdDEL = new System.Windows.Forms.Button();
            this.cbData = new System.Windows.Forms.ComboBox();
            this.CmdClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbYear
            // 
            this.cbYear.FormattingEnabled = true;
            this.cbYear.Items.AddRange(new object[] { "西暦", "昭和", "平成" });
            this.cbYear.Location = new System.Drawing.Point(3, 3);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new System.Drawing.Size(47, 20);
            this.cbYear.TabIndex = 0;
            this.cbYear.Text = "西暦";
            this.cbYear.SelectedIndexChanged += new System.EventHandler(this.cbYear_SelectedIndexChanged);
            this.cbYear.Leave += new System.EventHandler(this.cbYear_Leave);
            this.cbYear.Enter += new System.EventHandler(this.cbYear_Enter);
            this.cbYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbYear_KeyPress);
            // 
            // tbYear
            // 
            this.tbYear.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbYear.Location = new System.Drawing.Point(56, 4);
            this.tbYear.Name = "tbYear";
            this.tbYear.Size = new System.Drawing.Size(54, 19);
            this.tbYear.TabIndex = 1;
            this.tbYear.Leave += new System.EventHandler(this.tbYear_Leave);
            this.tbYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYear_KeyPress);
            this.tbYear.Enter += new System.EventHandler(this.tbYear_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(114, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "年";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(184, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "月";
            // 
            // cbMonth
            // 
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Items.AddRange(new object[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" });
            this.cbMonth.Location = new System.Drawing.Point(137, 4);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(41, 20);
            this.cbMonth.TabIndex = 5;
            this.cbMonth.Text = "01";
            this.cbMonth.Leave += new System.EventHandler(this.cbMonth_Leave);
            this.cbMonth.Enter += new System.EventHandler(this.cbMonth_Enter);
            this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBox1.Location = new System.Drawing.Point(3, 23);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(196, 19);
            this.textBox1.TabIndex = 6;
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            // 
            // CmdADD
            // 
            this.CmdADD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdADD.Location = new System.Drawing.Point(3, 42);
            this.CmdADD.Name = "CmdADD";
            this.CmdADD.Size = new System.Drawing.Size(47, 21);
            this.CmdADD.TabIndex = 8;
            this.CmdADD.Text = "追　加";
            this.CmdADD.UseVisualStyleBackColor = false;
            this.CmdADD.Click += new System.EventHandler(this.CmdADD_Click);
            // 
            // CmdDEL
            // 
            this.CmdDEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.CmdDEL.Location = new System.Drawing.Point(56, 42);
            this.CmdDEL.Name = "CmdDEL";
            this.CmdDEL.Size = new System.Drawing.Size(54, 21);
            this.CmdDEL.TabIndex = 9;
            this.CmdDEL.Text = "削　除";
            this.CmdDEL.UseVisualStyleBackColor = false;
            this.CmdDEL.Click += new System.EventHandler(this.CmdDEL_Click);
            // 
            // cbData
            // 
            this.cbData.FormattingEnabled = true;
            this.cbData.Location = new System.Drawing.Point(3, 63);
            this.cbData.Name = "cbData";
            this.cbData.Size = new System.Drawing.Size(193, 20);
            this.cbData.TabIndex = 10;
            this.cbData.TextChanged += new System.EventHandler(this.cbData_TextChanged);
            // 
            // CmdClear
            // 
            this.CmdClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CmdClear.Location = new System.Drawing.Point(137, 42);
            this.CmdClear.Name = "CmdClear";
            this.CmdClear.Size = new System.Drawing.Size(59, 21);
            this.CmdClear.TabIndex = 11;
            this.CmdClear.Text = "クリア";
            this.CmdClear.UseVisualStyleBackColor = false;
            this.CmdClear.Click += new System.EventHandler(this.CmdClear_Click);
            // 
            // UcInputHistry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CmdClear);
            this.Controls.Add(this.cbData);
            this.Controls.Add(this.CmdDEL);
            this.Controls.Add(this.CmdADD);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbYear);
            this.Controls.Add(this.cbYear);
            this.Name = "UcInputHistry";
            this.Size = new System.Drawing.Size(203, 92);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbYear;
        private System.Windows.Forms.TextBox tbYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button CmdADD;
        private System.Windows.Forms.Button CmdDEL;
        private System.Windows.Forms.ComboBox cbData;
        private System.Windows.Forms.Button CmdClear;
    }
}
