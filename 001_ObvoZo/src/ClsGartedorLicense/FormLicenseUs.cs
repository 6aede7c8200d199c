/*
 * Shows a license dialog for a ClsGartedorDenjiKaiseki object passed in by the caller, filling the
 * ID and expiry labels from it on construction. The set button joins the code boxes into one
 * string and passes it, with the displayed ID, to MagicToDay. On a non-negative result it shows
 * that date and stores it back through SetDate. The registration button writes a request file for
 * the displayed ID through ClsTouroku, and OK disposes the form. The caller's object is kept and
 * changed here, so the caller sees the new date.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using ObvoZo.ClsDim;

namespace ObvoZo.ClsGartedorLicense
{
	public class FormLicenseUs : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label LblID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbCode5;
        private System.Windows.Forms.TextBox tbCode4;
        private System.Windows.Forms.TextBox tbCode3;
        private System.Windows.Forms.TextBox tbCode2;
        private System.Windows.Forms.TextBox tbCode1;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdSET;
        private System.Windows.Forms.Button CmdTouroko;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The constructor replaces this initial instance with its argument.
        /// </summary>
        public ClsGartedorDenjiKaiseki Reg = new ClsGartedorDenjiKaiseki();

		public FormLicenseUs(ClsGartedorDenjiKaiseki dReg)
		{
			InitializeComponent();
            Reg = dReg;

            // A LimitDay of 0 means no date is set. Any other value is read as an OLE Automation
            // day count.
            if (Reg.LimitDay == 0)
            {
                this.label4.Text = "????-??-??";
            }
            else
            {
                DateTime dt = System.DateTime.FromOADate(Reg.LimitDay);
                this.label4.Text = dt.ToString("yyyy-MM-dd");
            }
            // The ID is later read back from this label's text, both in OnLimitSet and when the
            // registration button is clicked.
            this.LblID.Text = Reg.m_InstID;
		}


		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
            base.Dispose( disposing );
		}
		#endregion


        // *******************************************************
        // イベント
        #region Event

        #region ボタンイベント


        #region 期限設定ボタン
        private void CmdSET_Click(object sender, System.EventArgs e)
        {
            OnLimitSet();
        }

        private void OnLimitSet()
        {
            string code;

            // The boxes are joined without separators, so "12" and "34" give "1234". tbCode5 is
            // hidden, but its text is still appended.
            code = this.tbCode1.Text;
            code = code + this.tbCode2.Text;
            code = code + this.tbCode3.Text;
            code = code + this.tbCode4.Text;
            code = code + this.tbCode5.Text;

            long dt = Reg.MagicToDay(code, LblID.Text);

            // A negative result leaves the label and Reg unchanged and shows no message.
            if (dt < 0)
            {
                return;
            }

            DateTime dt2 = System.DateTime.FromOADate(dt);
            this.label4.Text = dt2.ToString("yyyy-MM-dd");

            // The label has already been updated, so if SetDate throws, the label shows a date
            // that was never stored.
            Reg.SetDate(dt);
        }
        #endregion


        #region OKボタン
        private void CmdOK_Click(object sender, System.EventArgs e)
        {
            // Disposing closes the form. Reg is not disposed, because it belongs to the caller.
            this.Dispose();
         }
        #endregion


        #region 登録手続きボタン
        /// <summary>
        /// 登録手続き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdTouroko_Click(object sender, System.EventArgs e)
        {
            ClsTouroku Make = new ClsTouroku();
            Make.TourokuList(this.LblID.Text);
        }
        #endregion

        #endregion

        #endregion


        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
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
            this.CmdTouroko = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CmdOK
            // 
            this.CmdOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.CmdOK.Location = new System.Drawing.Point(232, 136);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(104, 24);
            this.CmdOK.TabIndex = 24;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = false;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // tbCode5
            // 
            this.tbCode5.Location = new System.Drawing.Point(224, 72);
            this.tbCode5.Name = "tbCode5";
            this.tbCode5.Size = new System.Drawing.Size(56, 19);
            this.tbCode5.TabIndex = 23;
            this.tbCode5.Visible = false;
            // 
            // tbCode4
            // 
            this.tbCode4.Location = new System.Drawing.Point(176, 72);
            this.tbCode4.Name = "tbCode4";
            this.tbCode4.Size = new System.Drawing.Size(48, 19);
            this.tbCode4.TabIndex = 22;
            // 
            // tbCode3
            // 
            this.tbCode3.Location = new System.Drawing.Point(120, 72);
            this.tbCode3.Name = "tbCode3";
            this.tbCode3.Size = new System.Drawing.Size(48, 19);
            this.tbCode3.TabIndex = 21;
            // 
            // tbCode2
            // 
            this.tbCode2.Location = new System.Drawing.Point(64, 72);
            this.tbCode2.Name = "tbCode2";
            this.tbCode2.Size = new System.Drawing.Size(48, 19);
            this.tbCode2.TabIndex = 20;
            // 
            // tbCode1
            // 
            this.tbCode1.Location = new System.Drawing.Point(8, 72);
            this.tbCode1.Name = "tbCode1";
            this.tbCode1.Size = new System.Drawing.Size(48, 19);
            this.tbCode1.TabIndex = 19;
            // 
            // CmdSET
            // 
            this.CmdSET.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.CmdSET.Location = new System.Drawing.Point(8, 104);
            this.CmdSET.Name = "CmdSET";
            this.CmdSET.Size = new System.Drawing.Size(104, 24);
            this.CmdSET.TabIndex = 18;
            this.CmdSET.Text = "使用期限設定";
            this.CmdSET.UseVisualStyleBackColor = false;
            this.CmdSET.Click += new System.EventHandler(this.CmdSET_Click);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 24);
            this.label5.TabIndex = 17;
            this.label5.Text = "設定コード";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label4.Location = new System.Drawing.Point(120, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 16;
            this.label4.Text = "Limit";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblID
            // 
            this.LblID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblID.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.LblID.Location = new System.Drawing.Point(232, 8);
            this.LblID.Name = "LblID";
            this.LblID.Size = new System.Drawing.Size(64, 24);
            this.LblID.TabIndex = 15;
            this.LblID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label2.Location = new System.Drawing.Point(128, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 24);
            this.label2.TabIndex = 14;
            this.label2.Text = "導入ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 13;
            this.label1.Text = "通常ライセンス";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmdTouroko
            // 
            this.CmdTouroko.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.CmdTouroko.Location = new System.Drawing.Point(232, 104);
            this.CmdTouroko.Name = "CmdTouroko";
            this.CmdTouroko.Size = new System.Drawing.Size(104, 24);
            this.CmdTouroko.TabIndex = 25;
            this.CmdTouroko.Text = "登録手続き";
            this.CmdTouroko.UseVisualStyleBackColor = false;
            this.CmdTouroko.Click += new System.EventHandler(this.CmdTouroko_Click);
            // 
            // FormLicenseUs
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(344, 173);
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
            this.Name = "FormLicenseUs";
            this.Text = "FormLicenseUs";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
