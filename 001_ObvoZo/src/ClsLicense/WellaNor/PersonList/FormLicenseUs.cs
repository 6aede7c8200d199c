/*
 * A WinForms dialog that shows the install ID and limit date of a ClsPersonList supplied by the
 * caller, and lets the user type a code split across text boxes. The set button joins the boxes in
 * order and passes the code and the displayed ID to Reg.MagicToDay. A non-negative result is shown
 * as an OLE Automation date and stored through Reg.SetDate. Another button hands the ID to
 * ClsTouroku, and OK only closes the form.
 */
namespace ObvoZo.ClsLicense.WellaNor.PersonList
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormLicenseUs : Form
    {
        private System.Windows.Forms.Label LblID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private TextBox tbCode5;
        private TextBox tbCode4;
        private TextBox tbCode3;
        private TextBox tbCode2;
        private TextBox tbCode1;
        private Button CmdOK;
        private Button CmdSET;
        private Button CmdTouroko;
        private System.ComponentModel.Container components;

        /// <summary>
        /// The constructor replaces this instance with its argument, so the dialog reads and
        /// updates the caller's object.
        /// </summary>
        public ClsPersonList Reg = new ClsPersonList();

        public FormLicenseUs(ClsPersonList dReg)
        {
            // This must run before the labels are filled, because it creates them.
            InitializeComponent();
            Reg = dReg;
            // A LimitDay of 0 is not converted to a date; the label shows a placeholder instead.
            if (Reg.LimitDay == 0)
            {
                label4.Text = "????-??-??";
            }
            else
            {

                DateTime dt = DateTime.FromOADate(Reg.LimitDay);
                //使用期限
                label4.Text = dt.ToString("yyyy-MM-dd");
            }
            LblID.Text = Reg.m_InstID;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// 
        ///// 設計者サポートに必要なメソッドです。 
        ///// コード エディタで変更可能です 
        ///// 
        private void InitializeComponent()
        {
            CmdOK = new Button();
            tbCode5 = new TextBox();
            tbCode4 = new TextBox();
            tbCode3 = new TextBox();
            tbCode2 = new TextBox();
            tbCode1 = new TextBox();
            CmdSET = new Button();
            label5 = new Label();
            label4 = new Label();
            LblID = new Label();
            label2 = new Label();
            label1 = new Label();
            CmdTouroko = new Button();
            SuspendLayout();
            // 
            // CmdOK 
            // 
            CmdOK.BackColor = Color.FromArgb(192, 255, 255);
            CmdOK.Location = new Point(232, 136);
            CmdOK.Name = "CmdOK";
            CmdOK.Size = new Size(104, 24);
            CmdOK.TabIndex = 24;
            CmdOK.Text = "OK";
            CmdOK.UseVisualStyleBackColor = false;
            CmdOK.Click += new EventHandler(CmdOK_Click);
            // 
            // tbCode5 
            // 
            tbCode5.Location = new Point(224, 72);
            tbCode5.Name = "tbCode5";
            tbCode5.Size = new Size(56, 19);
            tbCode5.TabIndex = 23;
            tbCode5.Visible = false;
            // 
            // tbCode4 
            // 
            tbCode4.Location = new Point(176, 72);
            tbCode4.Name = "tbCode4";
            tbCode4.Size = new Size(48, 19);
            tbCode4.TabIndex = 22;
            // 
            // tbCode3 
            // 
            tbCode3.Location = new Point(120, 72);
            tbCode3.Name = "tbCode3";
            tbCode3.Size = new Size(48, 19);
            tbCode3.TabIndex = 21;
            tbCode3.KeyPress += new KeyPressEventHandler(tbCode3_KeyPress);
            // 
            // tbCode2 
            // 
            tbCode2.Location = new Point(64, 72);
            tbCode2.Name = "tbCode2";
            tbCode2.Size = new Size(48, 19);
            tbCode2.TabIndex = 20;
            tbCode2.KeyPress += new KeyPressEventHandler(tbCode2_KeyPress);
            // 
            // tbCode1 
            // 
            tbCode1.Location = new Point(8, 72);
            tbCode1.Name = "tbCode1";
            tbCode1.Size = new Size(48, 19);
            tbCode1.TabIndex = 19;
            tbCode1.KeyPress += new KeyPressEventHandler(tbCode1_KeyPress);
            // 
            // CmdSET 
            // 
            CmdSET.BackColor = Color.FromArgb(255, 255, 128);
            CmdSET.Location = new Point(8, 104);
            CmdSET.Name = "CmdSET";
            CmdSET.Size = new Size(104, 24);
            CmdSET.TabIndex = 18;
            CmdSET.Text = "使用期限設定";
            CmdSET.UseVisualStyleBackColor = false;
            CmdSET.Click += new EventHandler(CmdSET_Click);
            // 
            // label5 
            // 
            label5.BorderStyle = BorderStyle.Fixed3D;
            label5.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label5.Location = new Point(8, 40);
            label5.Name = "label5";
            label5.Size = new Size(104, 24);
            label5.TabIndex = 17;
            label5.Text = "設定コード";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4 
            // 
            label4.BorderStyle = BorderStyle.Fixed3D;
            label4.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label4.Location = new Point(120, 104);
            label4.Name = "label4";
            label4.Size = new Size(104, 24);
            label4.TabIndex = 16;
            label4.Text = "Limit";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LblID 
            // 
            LblID.BorderStyle = BorderStyle.Fixed3D;
            LblID.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            LblID.Location = new Point(232, 8);
            LblID.Name = "LblID";
            LblID.Size = new Size(64, 24);
            LblID.TabIndex = 15;
            LblID.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2 
            // 
            label2.BorderStyle = BorderStyle.Fixed3D;
            label2.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label2.Location = new Point(128, 8);
            label2.Name = "label2";
            label2.Size = new Size(96, 24);
            label2.TabIndex = 14;
            label2.Text = "導入ID";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1 
            // 
            label1.BorderStyle = BorderStyle.Fixed3D;
            label1.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label1.Location = new Point(8, 8);
            label1.Name = "label1";
            label1.Size = new Size(104, 24);
            label1.TabIndex = 13;
            label1.Text = "通常ライセンス";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CmdTouroko 
            // 
            CmdTouroko.BackColor = Color.FromArgb(255, 128, 128);
            CmdTouroko.Location = new Point(232, 104);
            CmdTouroko.Name = "CmdTouroko";
            CmdTouroko.Size = new Size(104, 24);
            CmdTouroko.TabIndex = 25;
            CmdTouroko.Text = "登録手続き";
            CmdTouroko.UseVisualStyleBackColor = false;
            CmdTouroko.Click += new EventHandler(CmdTouroko_Click);
            // 
            // FormLicenseUs 
            // 
            AutoScaleBaseSize = new Size(5, 12);
            ClientSize = new Size(344, 173);
            Controls.Add(CmdTouroko);
            Controls.Add(CmdOK);
            Controls.Add(tbCode5);
            Controls.Add(tbCode4);
            Controls.Add(tbCode3);
            Controls.Add(tbCode2);
            Controls.Add(tbCode1);
            Controls.Add(CmdSET);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(LblID);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "FormLicenseUs";
            Text = "FormLicenseUs";
            ResumeLayout(false);
            PerformLayout();
        }

        private void CmdSET_Click(object sender, EventArgs e)
        {
            OnLimitSet();
        }
        private void OnLimitSet()
        {
            // マジックコード取得 
            string MK = tbCode1.Text;
            // tbCode5 is hidden, but its text is still appended. An empty box adds nothing to the
            // code.
            MK += tbCode2.Text;
            MK += tbCode3.Text;
            MK += tbCode4.Text;
            MK += tbCode5.Text;
            long dt = Reg.MagicToDay(MK, LblID.Text);
            // A negative result leaves both the label and Reg unchanged.
            if (dt < 0) return;
            DateTime dt2 = DateTime.FromOADate(dt);
            label4.Text = dt2.ToString("yyyy-MM-dd");
            Reg.SetDate(dt);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CmdTouroko_Click(object sender, EventArgs e)
        {
            ClsTouroku cmd = new ClsTouroku();
            cmd.TourokuListValdaDex(LblID.Text);
        }

        private void tbCode1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress is raised before the pressed character reaches Text. Once the box already
            // holds three characters, the next keypress moves focus to the following box.
            int N = tbCode1.Text.Length;
            if (N >= 3)
            {
                tbCode2.Focus();
            }
        }

        private void tbCode2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int N = tbCode2.Text.Length;
            if (N >= 3)
            {
                tbCode3.Focus();
            }
        }

        private void tbCode3_KeyPress(object sender, KeyPressEventArgs e)
        {
            int N = tbCode3.Text.Length;
            if (N >= 3)
            {
                tbCode4.Focus();
            }
        }
    }
}
