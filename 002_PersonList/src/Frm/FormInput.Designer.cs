namespace PersonList.Frm
{
    partial class FormInput
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb02;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb03;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbSex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb05;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb06;
        private System.Windows.Forms.ComboBox cbAdrs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb07;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb08;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb09;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb10;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb30;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb31;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb32;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb33;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb34;
        private System.Windows.Forms.Label label17;
        private PersonList.Frm.UcInputHistry ucLicense;
        private System.Windows.Forms.Label label18;
        private PersonList.Frm.UcInputHistry ucGakureki;
        private System.Windows.Forms.Label label19;
        private PersonList.Frm.UcInputHistry ucSyokreki;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tb16;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tb17;
        private System.Windows.Forms.Label label22;
        private PersonList.Frm.UcInputHistry ucSports;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cbPartner;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tb20;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tb21;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tb22;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tb23;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tb24;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tb25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tb26;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tb27;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tb29;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tb35;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Button CmdOK;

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
            this.label1 = new System.Windows.Forms.Label();
            this.tb02 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb03 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSex = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb05 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb06 = new System.Windows.Forms.TextBox();
            this.cbAdrs = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb07 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb08 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb09 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb10 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb30 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb31 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb32 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb33 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb11 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb12 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb34 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ucLicense = new PersonList.Frm.UcInputHistry();
            this.label18 = new System.Windows.Forms.Label();
            this.ucGakureki = new PersonList.Frm.UcInputHistry();
            this.label19 = new System.Windows.Forms.Label();
            this.ucSyokreki = new PersonList.Frm.UcInputHistry();
            this.label20 = new System.Windows.Forms.Label();
            this.tb16 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tb17 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ucSports = new PersonList.Frm.UcInputHistry();
            this.label23 = new System.Windows.Forms.Label();
            this.cbPartner = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tb20 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb21 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tb22 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tb23 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb24 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb25 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tb26 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tb27 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tb29 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tb35 = new System.Windows.Forms.TextBox();
            this.CmdEND = new System.Windows.Forms.Button();
            this.CmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "氏名(カナ)";
            // 
            // tb02
            // 
            this.tb02.Location = new System.Drawing.Point(110, 12);
            this.tb02.Name = "tb02";
            this.tb02.Size = new System.Drawing.Size(120, 19);
            this.tb02.TabIndex = 1;
            this.tb02.Leave += new System.EventHandler(this.tb_Leave);
            this.tb02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb02.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "氏名";
            // 
            // tb03
            // 
            this.tb03.Location = new System.Drawing.Point(110, 37);
            this.tb03.Name = "tb03";
            this.tb03.Size = new System.Drawing.Size(120, 19);
            this.tb03.TabIndex = 3;
            this.tb03.Leave += new System.EventHandler(this.tb_Leave);
            this.tb03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb03.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "性別";
            // 
            // cbSex
            // 
            this.cbSex.FormattingEnabled = true;
            this.cbSex.Items.AddRange(new object[] { "男", "女" });
            this.cbSex.Location = new System.Drawing.Point(110, 62);
            this.cbSex.Name = "cbSex";
            this.cbSex.Size = new System.Drawing.Size(60, 20);
            this.cbSex.TabIndex = 5;
            this.cbSex.Text = "男";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "生年月日";
            // 
            // tb05
            // 
            this.tb05.Location = new System.Drawing.Point(110, 87);
            this.tb05.Name = "tb05";
            this.tb05.Size = new System.Drawing.Size(120, 19);
            this.tb05.TabIndex = 7;
            this.tb05.Leave += new System.EventHandler(this.tb_Leave);
            this.tb05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb05.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "郵便番号";
            // 
            // tb06
            // 
            this.tb06.Location = new System.Drawing.Point(110, 112);
            this.tb06.Name = "tb06";
            this.tb06.Size = new System.Drawing.Size(70, 19);
            this.tb06.TabIndex = 9;
            this.tb06.Leave += new System.EventHandler(this.tb_Leave);
            this.tb06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb06_KeyPress);
            this.tb06.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // cbAdrs
            // 
            this.cbAdrs.FormattingEnabled = true;
            this.cbAdrs.Location = new System.Drawing.Point(186, 112);
            this.cbAdrs.Name = "cbAdrs";
            this.cbAdrs.Size = new System.Drawing.Size(250, 20);
            this.cbAdrs.TabIndex = 10;
            this.cbAdrs.TextChanged += new System.EventHandler(this.cbAdrs_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "住所 県";
            // 
            // tb07
            // 
            this.tb07.Location = new System.Drawing.Point(110, 137);
            this.tb07.Name = "tb07";
            this.tb07.Size = new System.Drawing.Size(120, 19);
            this.tb07.TabIndex = 12;
            this.tb07.Leave += new System.EventHandler(this.tb_Leave);
            this.tb07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb07.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "住所 市郡";
            // 
            // tb08
            // 
            this.tb08.Location = new System.Drawing.Point(110, 162);
            this.tb08.Name = "tb08";
            this.tb08.Size = new System.Drawing.Size(120, 19);
            this.tb08.TabIndex = 14;
            this.tb08.Leave += new System.EventHandler(this.tb_Leave);
            this.tb08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb08.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 190);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "住所 町字";
            // 
            // tb09
            // 
            this.tb09.Location = new System.Drawing.Point(110, 187);
            this.tb09.Name = "tb09";
            this.tb09.Size = new System.Drawing.Size(120, 19);
            this.tb09.TabIndex = 16;
            this.tb09.Leave += new System.EventHandler(this.tb_Leave);
            this.tb09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb09.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 215);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "住所 番地";
            // 
            // tb10
            // 
            this.tb10.Location = new System.Drawing.Point(110, 212);
            this.tb10.Name = "tb10";
            this.tb10.Size = new System.Drawing.Size(200, 19);
            this.tb10.TabIndex = 18;
            this.tb10.Leave += new System.EventHandler(this.tb_Leave);
            this.tb10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb10.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 240);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "県 カナ";
            // 
            // tb30
            // 
            this.tb30.Location = new System.Drawing.Point(110, 237);
            this.tb30.Name = "tb30";
            this.tb30.Size = new System.Drawing.Size(120, 19);
            this.tb30.TabIndex = 20;
            this.tb30.Leave += new System.EventHandler(this.tb_Leave);
            this.tb30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb30.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 265);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "市 カナ";
            // 
            // tb31
            // 
            this.tb31.Location = new System.Drawing.Point(110, 262);
            this.tb31.Name = "tb31";
            this.tb31.Size = new System.Drawing.Size(120, 19);
            this.tb31.TabIndex = 22;
            this.tb31.Leave += new System.EventHandler(this.tb_Leave);
            this.tb31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb31.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 290);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "町 カナ";
            // 
            // tb32
            // 
            this.tb32.Location = new System.Drawing.Point(110, 287);
            this.tb32.Name = "tb32";
            this.tb32.Size = new System.Drawing.Size(120, 19);
            this.tb32.TabIndex = 24;
            this.tb32.Leave += new System.EventHandler(this.tb_Leave);
            this.tb32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb32.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 315);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "住所カナ";
            // 
            // tb33
            // 
            this.tb33.Location = new System.Drawing.Point(110, 312);
            this.tb33.Name = "tb33";
            this.tb33.Size = new System.Drawing.Size(200, 19);
            this.tb33.TabIndex = 26;
            this.tb33.Leave += new System.EventHandler(this.tb_Leave);
            this.tb33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb33.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 340);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "固定電話";
            // 
            // tb11
            // 
            this.tb11.Location = new System.Drawing.Point(110, 337);
            this.tb11.Name = "tb11";
            this.tb11.Size = new System.Drawing.Size(120, 19);
            this.tb11.TabIndex = 28;
            this.tb11.Leave += new System.EventHandler(this.tb_Leave);
            this.tb11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb11.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 365);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "携帯";
            // 
            // tb12
            // 
            this.tb12.Location = new System.Drawing.Point(110, 362);
            this.tb12.Name = "tb12";
            this.tb12.Size = new System.Drawing.Size(120, 19);
            this.tb12.TabIndex = 30;
            this.tb12.Leave += new System.EventHandler(this.tb_Leave);
            this.tb12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb12.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 390);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "MailAdrs";
            // 
            // tb34
            // 
            this.tb34.Location = new System.Drawing.Point(110, 387);
            this.tb34.Name = "tb34";
            this.tb34.Size = new System.Drawing.Size(200, 19);
            this.tb34.TabIndex = 32;
            this.tb34.Leave += new System.EventHandler(this.tb_Leave);
            this.tb34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb34.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(450, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "資格、免許";
            // 
            // ucLicense
            // 
            this.ucLicense.Location = new System.Drawing.Point(530, 12);
            this.ucLicense.Name = "ucLicense";
            this.ucLicense.Size = new System.Drawing.Size(203, 92);
            this.ucLicense.TabIndex = 34;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(450, 115);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 12);
            this.label18.TabIndex = 35;
            this.label18.Text = "学歴";
            // 
            // ucGakureki
            // 
            this.ucGakureki.Location = new System.Drawing.Point(530, 112);
            this.ucGakureki.Name = "ucGakureki";
            this.ucGakureki.Size = new System.Drawing.Size(203, 92);
            this.ucGakureki.TabIndex = 36;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(450, 215);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 12);
            this.label19.TabIndex = 37;
            this.label19.Text = "職歴";
            // 
            // ucSyokreki
            // 
            this.ucSyokreki.Location = new System.Drawing.Point(530, 212);
            this.ucSyokreki.Name = "ucSyokreki";
            this.ucSyokreki.Size = new System.Drawing.Size(203, 92);
            this.ucSyokreki.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(750, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 12);
            this.label20.TabIndex = 39;
            this.label20.Text = "趣味、特技";
            // 
            // tb16
            // 
            this.tb16.Location = new System.Drawing.Point(880, 12);
            this.tb16.Name = "tb16";
            this.tb16.Size = new System.Drawing.Size(120, 19);
            this.tb16.TabIndex = 40;
            this.tb16.Leave += new System.EventHandler(this.tb_Leave);
            this.tb16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb16.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(750, 40);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 12);
            this.label21.TabIndex = 41;
            this.label21.Text = "健康状態";
            // 
            // tb17
            // 
            this.tb17.Location = new System.Drawing.Point(880, 37);
            this.tb17.Name = "tb17";
            this.tb17.Size = new System.Drawing.Size(120, 19);
            this.tb17.TabIndex = 42;
            this.tb17.Leave += new System.EventHandler(this.tb_Leave);
            this.tb17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb17.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(450, 315);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(120, 12);
            this.label22.TabIndex = 43;
            this.label22.Text = "スポーツ、文化活動歴";
            // 
            // ucSports
            // 
            this.ucSports.Location = new System.Drawing.Point(530, 330);
            this.ucSports.Name = "ucSports";
            this.ucSports.Size = new System.Drawing.Size(203, 92);
            this.ucSports.TabIndex = 44;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(750, 90);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 12);
            this.label23.TabIndex = 45;
            this.label23.Text = "配偶者の有無";
            // 
            // cbPartner
            // 
            this.cbPartner.FormattingEnabled = true;
            this.cbPartner.Items.AddRange(new object[] { "無", "有" });
            this.cbPartner.Location = new System.Drawing.Point(880, 87);
            this.cbPartner.Name = "cbPartner";
            this.cbPartner.Size = new System.Drawing.Size(60, 20);
            this.cbPartner.TabIndex = 46;
            this.cbPartner.Text = "無";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(750, 115);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 12);
            this.label24.TabIndex = 47;
            this.label24.Text = "扶養家族";
            // 
            // tb20
            // 
            this.tb20.Location = new System.Drawing.Point(880, 112);
            this.tb20.Name = "tb20";
            this.tb20.Size = new System.Drawing.Size(120, 19);
            this.tb20.TabIndex = 48;
            this.tb20.Leave += new System.EventHandler(this.tb_Leave);
            this.tb20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb20.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(750, 140);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(48, 12);
            this.label25.TabIndex = 49;
            this.label25.Text = "通勤時間";
            // 
            // tb21
            // 
            this.tb21.Location = new System.Drawing.Point(880, 137);
            this.tb21.Name = "tb21";
            this.tb21.Size = new System.Drawing.Size(120, 19);
            this.tb21.TabIndex = 50;
            this.tb21.Leave += new System.EventHandler(this.tb_Leave);
            this.tb21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb21.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(750, 165);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(36, 12);
            this.label26.TabIndex = 51;
            this.label26.Text = "その他";
            // 
            // tb22
            // 
            this.tb22.Location = new System.Drawing.Point(880, 162);
            this.tb22.Name = "tb22";
            this.tb22.Size = new System.Drawing.Size(200, 19);
            this.tb22.TabIndex = 52;
            this.tb22.Leave += new System.EventHandler(this.tb_Leave);
            this.tb22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb22.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(750, 190);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(24, 12);
            this.label27.TabIndex = 53;
            this.label27.Text = "部署";
            // 
            // tb23
            // 
            this.tb23.Location = new System.Drawing.Point(880, 187);
            this.tb23.Name = "tb23";
            this.tb23.Size = new System.Drawing.Size(120, 19);
            this.tb23.TabIndex = 54;
            this.tb23.Leave += new System.EventHandler(this.tb_Leave);
            this.tb23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb23.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(750, 215);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(24, 12);
            this.label28.TabIndex = 55;
            this.label28.Text = "職種";
            // 
            // tb24
            // 
            this.tb24.Location = new System.Drawing.Point(880, 212);
            this.tb24.Name = "tb24";
            this.tb24.Size = new System.Drawing.Size(120, 19);
            this.tb24.TabIndex = 56;
            this.tb24.Leave += new System.EventHandler(this.tb_Leave);
            this.tb24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb24.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(750, 240);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 12);
            this.label29.TabIndex = 57;
            this.label29.Text = "管理職名";
            // 
            // tb25
            // 
            this.tb25.Location = new System.Drawing.Point(880, 237);
            this.tb25.Name = "tb25";
            this.tb25.Size = new System.Drawing.Size(120, 19);
            this.tb25.TabIndex = 58;
            this.tb25.Leave += new System.EventHandler(this.tb_Leave);
            this.tb25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb25.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(750, 265);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(36, 12);
            this.label30.TabIndex = 59;
            this.label30.Text = "入社日";
            // 
            // tb26
            // 
            this.tb26.Location = new System.Drawing.Point(880, 262);
            this.tb26.Name = "tb26";
            this.tb26.Size = new System.Drawing.Size(120, 19);
            this.tb26.TabIndex = 60;
            this.tb26.Leave += new System.EventHandler(this.tb_Leave);
            this.tb26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb26.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(750, 290);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(36, 12);
            this.label31.TabIndex = 61;
            this.label31.Text = "退社日";
            // 
            // tb27
            // 
            this.tb27.Location = new System.Drawing.Point(880, 287);
            this.tb27.Name = "tb27";
            this.tb27.Size = new System.Drawing.Size(120, 19);
            this.tb27.TabIndex = 62;
            this.tb27.Leave += new System.EventHandler(this.tb_Leave);
            this.tb27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb27.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(750, 315);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 12);
            this.label32.TabIndex = 63;
            this.label32.Text = "写真データ";
            // 
            // tb29
            // 
            this.tb29.Location = new System.Drawing.Point(880, 312);
            this.tb29.Name = "tb29";
            this.tb29.Size = new System.Drawing.Size(200, 19);
            this.tb29.TabIndex = 64;
            this.tb29.Leave += new System.EventHandler(this.tb_Leave);
            this.tb29.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb29.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(750, 340);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(24, 12);
            this.label33.TabIndex = 65;
            this.label33.Text = "希望";
            // 
            // tb35
            // 
            this.tb35.Location = new System.Drawing.Point(880, 337);
            this.tb35.Name = "tb35";
            this.tb35.Size = new System.Drawing.Size(200, 19);
            this.tb35.TabIndex = 66;
            this.tb35.Leave += new System.EventHandler(this.tb_Leave);
            this.tb35.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb35.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.CmdEND.Location = new System.Drawing.Point(920, 422);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 33);
            this.CmdEND.TabIndex = 67;
            this.CmdEND.Text = "CANCEL";
            this.CmdEND.UseVisualStyleBackColor = false;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // CmdOK
            // 
            this.CmdOK.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.CmdOK.Location = new System.Drawing.Point(1001, 422);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 33);
            this.CmdOK.TabIndex = 68;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = false;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // FormInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1088, 467);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.tb35);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.tb29);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.tb27);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.tb26);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.tb25);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.tb24);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tb23);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tb22);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.tb21);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.tb20);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cbPartner);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.ucSports);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.tb17);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tb16);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.ucSyokreki);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.ucGakureki);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.ucLicense);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tb34);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tb12);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tb11);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tb33);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tb32);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tb31);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tb30);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tb10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tb09);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tb08);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tb07);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbAdrs);
            this.Controls.Add(this.tb06);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tb05);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb03);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb02);
            this.Controls.Add(this.label1);
            this.Name = "FormInput";
            this.Text = "データ入力";
            this.Load += new System.EventHandler(this.FormInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
