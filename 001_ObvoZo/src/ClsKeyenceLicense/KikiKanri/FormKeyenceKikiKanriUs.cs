/*
 * A dialog that shows the limit date and ID held by the Reg object passed in. It builds a code
 * from the text boxes and asks Reg.MagicToDay for a new limit, which is shown and stored when
 * accepted. Another button passes the ID to a new ClsTouroku.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObvoZo.ClsKeyenceLicense.KikiKanri
{
    public class FormKeyenceKikiKanriUs : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CmdTouroko;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.TextBox tbCode5;
        private System.Windows.Forms.TextBox tbCode4;
        private System.Windows.Forms.TextBox tbCode3;
        private System.Windows.Forms.TextBox tbCode2;
        private System.Windows.Forms.TextBox tbCode1;
        private System.Windows.Forms.Button CmdSET;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LblID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CmdTouroko = new System.Windows.Forms.Button();
            this.CmdOK = new System.Windows.Forms.Button();
            this.tbCode5 = new System.Windows.Forms.TextBox();
            this.tbCode4 = new System.Windows.Forms.TextBox();
            this.tbCode3 = new System.Windows.Forms.TextBox();
            this.tbCode2 = new System.Windows.Forms.TextBox();
            this.tbCode1 = new System.Windows.Forms.TextBox();
            this.CmdSET = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LblID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CmdTouroko
            // 
            this.CmdTouroko.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.CmdTouroko.Location = new System.Drawing.Point(236, 105);
            this.CmdTouroko.Name = "CmdTouroko";
            this.CmdTouroko.Size = new System.Drawing.Size(104, 24);
            this.CmdTouroko.TabIndex = 38;
            this.CmdTouroko.Text = "登録手続き";
            this.CmdTouroko.UseVisualStyleBackColor = false;
            this.CmdTouroko.Click += new System.EventHandler(this.CmdTouroko_Click);
            // 
            // CmdOK
            // 
            this.CmdOK.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.CmdOK.Location = new System.Drawing.Point(236, 137);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(104, 24);
            this.CmdOK.TabIndex = 37;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = false;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // tbCode5
            // 
            this.tbCode5.Location = new System.Drawing.Point(234, 73);
            this.tbCode5.Name = "tbCode5";
            this.tbCode5.Size = new System.Drawing.Size(56, 19);
            this.tbCode5.TabIndex = 36;
            this.tbCode5.Visible = false;
            // 
            // tbCode4
            // 
            this.tbCode4.Location = new System.Drawing.Point(180, 73);
            this.tbCode4.Name = "tbCode4";
            this.tbCode4.Size = new System.Drawing.Size(48, 19);
            this.tbCode4.TabIndex = 35;
            // 
            // tbCode3
            // 
            this.tbCode3.Location = new System.Drawing.Point(124, 73);
            this.tbCode3.Name = "tbCode3";
            this.tbCode3.Size = new System.Drawing.Size(48, 19);
            this.tbCode3.TabIndex = 34;
            // 
            // tbCode2
            // 
            this.tbCode2.Location = new System.Drawing.Point(68, 73);
            this.tbCode2.Name = "tbCode2";
            this.tbCode2.Size = new System.Drawing.Size(48, 19);
            this.tbCode2.TabIndex = 33;
            // 
            // tbCode1
            // 
            this.tbCode1.Location = new System.Drawing.Point(12, 73);
            this.tbCode1.Name = "tbCode1";
            this.tbCode1.Size = new System.Drawing.Size(48, 19);
            this.tbCode1.TabIndex = 32;
            // 
            // CmdSET
            // 
            this.CmdSET.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.CmdSET.Location = new System.Drawing.Point(12, 105);
            this.CmdSET.Name = "CmdSET";
            this.CmdSET.Size = new System.Drawing.Size(104, 24);
            this.CmdSET.TabIndex = 31;
            this.CmdSET.Text = "使用期限設定";
            this.CmdSET.UseVisualStyleBackColor = false;
            this.CmdSET.Click += new System.EventHandler(this.CmdSET_Click);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(12, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 24);
            this.label5.TabIndex = 30;
            this.label5.Text = "設定コード";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(124, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 29;
            this.label4.Text = "Limit";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblID
            // 
            this.LblID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblID.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblID.Location = new System.Drawing.Point(236, 9);
            this.LblID.Name = "LblID";
            this.LblID.Size = new System.Drawing.Size(64, 24);
            this.LblID.TabIndex = 28;
            this.LblID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(132, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 24);
            this.label2.TabIndex = 27;
            this.label2.Text = "導入ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 26;
            this.label1.Text = "通常ライセンス";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormKeyenceKikiKanriUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 182);
            this.Controls.Add(this.CmdTouroko);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.tbCode5);
            this.Controls.Add(this.tbCode4);
            this.Controls.Add(this.tbCode3);
            this.Controls.Add(this.tbCode2);
            this.Controls.Add(this.tbCode1);
            this.Controls.Add(this.CmdSET);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LblID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FormKeyenceKikiKanriUs";
            this.Text = "FormKeyenceKikiKanriUs";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Replaced by the constructor's argument, so changes made through Reg reach the caller's
        /// object.
        /// </summary>
        public ClsKeyenceKikikanri Reg = new ClsKeyenceKikikanri();

        public FormKeyenceKikiKanriUs(ClsKeyenceKikikanri dReg)
            : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any constructor code after InitializeComponent call
            Reg = dReg;

            // Zero shows a placeholder; any other value is read as an OLE Automation date and
            // shown as yyyy-MM-dd.
            if (Reg.LimitDay == 0)
            {
                this.label4.Text = "????-??-??";
            }
            else
            {
                DateTime sDay = DateTime.FromOADate( Reg.LimitDay);
                this.label4.Text = sDay.ToString("yyyy-MM-dd");
            }
            this.LblID.Text = Reg.m_InstID;
        }

        private void CmdSET_Click(object sender, EventArgs e)
        {
            OnLimitSet();
        }

        /// <summary>
        /// All five boxes are joined, including the hidden tbCode5. A negative result leaves the
        /// label and Reg unchanged; otherwise the day number is shown as a date and stored with
        /// SetDate.
        /// </summary>
        private void OnLimitSet()
        {
            string mainStr;
            mainStr = tbCode1.Text;
            mainStr += tbCode2.Text;
            mainStr += tbCode3.Text;
            mainStr += tbCode4.Text;
            mainStr += tbCode5.Text;

            long n = Reg.MagicToDay(mainStr, LblID.Text);
            if (n < 0)
            {
                return;
            }
            DateTime sDay = DateTime.FromOADate(n);
            label4.Text = sDay.ToString("yyyy-MM-dd");
            Reg.SetDate(n);
        }

        private void CmdTouroko_Click(object sender, EventArgs e)
        {
            ObvoZo.ClsKeyenceLicense.KikiKanri.ClsTouroku sTr = new ObvoZo.ClsKeyenceLicense.KikiKanri.ClsTouroku();
            sTr.TourokuList(LblID.Text);
        }

        /// <summary>
        /// Closes the dialog; any new limit is already stored in Reg by then.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
