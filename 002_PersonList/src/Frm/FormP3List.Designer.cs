namespace PersonList.Frm
{
    partial class FormP3List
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.label01 = new System.Windows.Forms.Label();
            this.tb01 = new System.Windows.Forms.TextBox();
            this.label02 = new System.Windows.Forms.Label();
            this.tb02 = new System.Windows.Forms.TextBox();
            this.label03 = new System.Windows.Forms.Label();
            this.tb03 = new System.Windows.Forms.TextBox();
            this.label04 = new System.Windows.Forms.Label();
            this.tb04 = new System.Windows.Forms.TextBox();
            this.label05 = new System.Windows.Forms.Label();
            this.tb05 = new System.Windows.Forms.TextBox();
            this.label06 = new System.Windows.Forms.Label();
            this.tb06 = new System.Windows.Forms.TextBox();
            this.label07 = new System.Windows.Forms.Label();
            this.tb07 = new System.Windows.Forms.TextBox();
            this.label08 = new System.Windows.Forms.Label();
            this.tb08 = new System.Windows.Forms.TextBox();
            this.label09 = new System.Windows.Forms.Label();
            this.tb09 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb10 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb11 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb12 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb13 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb14 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb15 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb16 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb17 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb18 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb19 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tb20 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tb21 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tb22 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tb23 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tb24 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb25 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tb26 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tb27 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb28 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb29 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tb30 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tb31 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.ucLicense = new PersonList.Frm.UcInputHistry();
            this.label33 = new System.Windows.Forms.Label();
            this.ucGakureki = new PersonList.Frm.UcInputHistry();
            this.label34 = new System.Windows.Forms.Label();
            this.ucSyokreki = new PersonList.Frm.UcInputHistry();
            this.label35 = new System.Windows.Forms.Label();
            this.ucSports = new PersonList.Frm.UcInputHistry();
            this.CmdEDIT = new System.Windows.Forms.Button();
            this.CmdDEL = new System.Windows.Forms.Button();
            this.CmdPrint = new System.Windows.Forms.Button();
            this.CmdPrintList = new System.Windows.Forms.Button();
            this.CmdEND = new System.Windows.Forms.Button();
            this.CmdOK = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1025, 200);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // label01
            // 
            this.label01.AutoSize = true;
            this.label01.Location = new System.Drawing.Point(12, 223);
            this.label01.Name = "label01";
            this.label01.Size = new System.Drawing.Size(29, 12);
            this.label01.TabIndex = 1;
            this.label01.Text = "IdNo";
            // 
            // tb01
            // 
            this.tb01.Enabled = false;
            this.tb01.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb01.Location = new System.Drawing.Point(102, 220);
            this.tb01.Name = "tb01";
            this.tb01.Size = new System.Drawing.Size(150, 19);
            this.tb01.TabIndex = 2;
            this.tb01.Leave += new System.EventHandler(this.tb_Leave);
            this.tb01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb01.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label02
            // 
            this.label02.AutoSize = true;
            this.label02.Location = new System.Drawing.Point(262, 223);
            this.label02.Name = "label02";
            this.label02.Size = new System.Drawing.Size(59, 12);
            this.label02.TabIndex = 3;
            this.label02.Text = "名前 カナ";
            // 
            // tb02
            // 
            this.tb02.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.tb02.Location = new System.Drawing.Point(352, 220);
            this.tb02.Name = "tb02";
            this.tb02.Size = new System.Drawing.Size(150, 19);
            this.tb02.TabIndex = 4;
            this.tb02.Leave += new System.EventHandler(this.tb_Leave);
            this.tb02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb02.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label03
            // 
            this.label03.AutoSize = true;
            this.label03.Location = new System.Drawing.Point(512, 223);
            this.label03.Name = "label03";
            this.label03.Size = new System.Drawing.Size(59, 12);
            this.label03.TabIndex = 5;
            this.label03.Text = "名前 漢字";
            // 
            // tb03
            // 
            this.tb03.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb03.Location = new System.Drawing.Point(602, 220);
            this.tb03.Name = "tb03";
            this.tb03.Size = new System.Drawing.Size(150, 19);
            this.tb03.TabIndex = 6;
            this.tb03.Leave += new System.EventHandler(this.tb_Leave);
            this.tb03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb03.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label04
            // 
            this.label04.AutoSize = true;
            this.label04.Location = new System.Drawing.Point(762, 223);
            this.label04.Name = "label04";
            this.label04.Size = new System.Drawing.Size(29, 12);
            this.label04.TabIndex = 7;
            this.label04.Text = "性別";
            // 
            // tb04
            // 
            this.tb04.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb04.Location = new System.Drawing.Point(852, 220);
            this.tb04.Name = "tb04";
            this.tb04.Size = new System.Drawing.Size(150, 19);
            this.tb04.TabIndex = 8;
            this.tb04.Leave += new System.EventHandler(this.tb_Leave);
            this.tb04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb04.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label05
            // 
            this.label05.AutoSize = true;
            this.label05.Location = new System.Drawing.Point(12, 248);
            this.label05.Name = "label05";
            this.label05.Size = new System.Drawing.Size(53, 12);
            this.label05.TabIndex = 9;
            this.label05.Text = "生年月日";
            // 
            // tb05
            // 
            this.tb05.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb05.Location = new System.Drawing.Point(102, 245);
            this.tb05.Name = "tb05";
            this.tb05.Size = new System.Drawing.Size(150, 19);
            this.tb05.TabIndex = 10;
            this.tb05.Leave += new System.EventHandler(this.tb_Leave);
            this.tb05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb05.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label06
            // 
            this.label06.AutoSize = true;
            this.label06.Location = new System.Drawing.Point(262, 248);
            this.label06.Name = "label06";
            this.label06.Size = new System.Drawing.Size(41, 12);
            this.label06.TabIndex = 11;
            this.label06.Text = "〒番号";
            // 
            // tb06
            // 
            this.tb06.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb06.Location = new System.Drawing.Point(352, 245);
            this.tb06.Name = "tb06";
            this.tb06.Size = new System.Drawing.Size(150, 19);
            this.tb06.TabIndex = 12;
            this.tb06.Leave += new System.EventHandler(this.tb_Leave);
            this.tb06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb06.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label07
            // 
            this.label07.AutoSize = true;
            this.label07.Location = new System.Drawing.Point(512, 248);
            this.label07.Name = "label07";
            this.label07.Size = new System.Drawing.Size(47, 12);
            this.label07.TabIndex = 13;
            this.label07.Text = "住所 県";
            // 
            // tb07
            // 
            this.tb07.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb07.Location = new System.Drawing.Point(602, 245);
            this.tb07.Name = "tb07";
            this.tb07.Size = new System.Drawing.Size(150, 19);
            this.tb07.TabIndex = 14;
            this.tb07.Leave += new System.EventHandler(this.tb_Leave);
            this.tb07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb07.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label08
            // 
            this.label08.AutoSize = true;
            this.label08.Location = new System.Drawing.Point(762, 248);
            this.label08.Name = "label08";
            this.label08.Size = new System.Drawing.Size(59, 12);
            this.label08.TabIndex = 15;
            this.label08.Text = "住所 市郡";
            // 
            // tb08
            // 
            this.tb08.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb08.Location = new System.Drawing.Point(852, 245);
            this.tb08.Name = "tb08";
            this.tb08.Size = new System.Drawing.Size(150, 19);
            this.tb08.TabIndex = 16;
            this.tb08.Leave += new System.EventHandler(this.tb_Leave);
            this.tb08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb08.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label09
            // 
            this.label09.AutoSize = true;
            this.label09.Location = new System.Drawing.Point(12, 273);
            this.label09.Name = "label09";
            this.label09.Size = new System.Drawing.Size(65, 12);
            this.label09.TabIndex = 17;
            this.label09.Text = "住所　町字";
            // 
            // tb09
            // 
            this.tb09.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb09.Location = new System.Drawing.Point(102, 270);
            this.tb09.Name = "tb09";
            this.tb09.Size = new System.Drawing.Size(150, 19);
            this.tb09.TabIndex = 18;
            this.tb09.Leave += new System.EventHandler(this.tb_Leave);
            this.tb09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb09.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(262, 273);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "住所　番地";
            // 
            // tb10
            // 
            this.tb10.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb10.Location = new System.Drawing.Point(352, 270);
            this.tb10.Name = "tb10";
            this.tb10.Size = new System.Drawing.Size(150, 19);
            this.tb10.TabIndex = 20;
            this.tb10.Leave += new System.EventHandler(this.tb_Leave);
            this.tb10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb10.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(512, 273);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "固定電話";
            // 
            // tb11
            // 
            this.tb11.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb11.Location = new System.Drawing.Point(602, 270);
            this.tb11.Name = "tb11";
            this.tb11.Size = new System.Drawing.Size(150, 19);
            this.tb11.TabIndex = 22;
            this.tb11.Leave += new System.EventHandler(this.tb_Leave);
            this.tb11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb11.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(762, 273);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "携帯";
            // 
            // tb12
            // 
            this.tb12.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb12.Location = new System.Drawing.Point(852, 270);
            this.tb12.Name = "tb12";
            this.tb12.Size = new System.Drawing.Size(150, 19);
            this.tb12.TabIndex = 24;
            this.tb12.Leave += new System.EventHandler(this.tb_Leave);
            this.tb12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb12.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 298);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "趣味、特技";
            // 
            // tb13
            // 
            this.tb13.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb13.Location = new System.Drawing.Point(102, 295);
            this.tb13.Name = "tb13";
            this.tb13.Size = new System.Drawing.Size(150, 19);
            this.tb13.TabIndex = 26;
            this.tb13.Leave += new System.EventHandler(this.tb_Leave);
            this.tb13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb13.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(262, 298);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "健康状態";
            // 
            // tb14
            // 
            this.tb14.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb14.Location = new System.Drawing.Point(352, 295);
            this.tb14.Name = "tb14";
            this.tb14.Size = new System.Drawing.Size(150, 19);
            this.tb14.TabIndex = 28;
            this.tb14.Leave += new System.EventHandler(this.tb_Leave);
            this.tb14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb14.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(512, 298);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "配偶者の有無";
            // 
            // tb15
            // 
            this.tb15.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb15.Location = new System.Drawing.Point(602, 295);
            this.tb15.Name = "tb15";
            this.tb15.Size = new System.Drawing.Size(150, 19);
            this.tb15.TabIndex = 30;
            this.tb15.Leave += new System.EventHandler(this.tb_Leave);
            this.tb15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb15.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(762, 298);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "扶養家族";
            // 
            // tb16
            // 
            this.tb16.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb16.Location = new System.Drawing.Point(852, 295);
            this.tb16.Name = "tb16";
            this.tb16.Size = new System.Drawing.Size(150, 19);
            this.tb16.TabIndex = 32;
            this.tb16.Leave += new System.EventHandler(this.tb_Leave);
            this.tb16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb16.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 323);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "通勤時間";
            // 
            // tb17
            // 
            this.tb17.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb17.Location = new System.Drawing.Point(102, 320);
            this.tb17.Name = "tb17";
            this.tb17.Size = new System.Drawing.Size(150, 19);
            this.tb17.TabIndex = 34;
            this.tb17.Leave += new System.EventHandler(this.tb_Leave);
            this.tb17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb17.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(262, 323);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 35;
            this.label18.Text = "その他";
            // 
            // tb18
            // 
            this.tb18.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb18.Location = new System.Drawing.Point(352, 320);
            this.tb18.Name = "tb18";
            this.tb18.Size = new System.Drawing.Size(150, 19);
            this.tb18.TabIndex = 36;
            this.tb18.Leave += new System.EventHandler(this.tb_Leave);
            this.tb18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb18.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(512, 323);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 37;
            this.label19.Text = "部署";
            // 
            // tb19
            // 
            this.tb19.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb19.Location = new System.Drawing.Point(602, 320);
            this.tb19.Name = "tb19";
            this.tb19.Size = new System.Drawing.Size(150, 19);
            this.tb19.TabIndex = 38;
            this.tb19.Leave += new System.EventHandler(this.tb_Leave);
            this.tb19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb19.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(762, 323);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 39;
            this.label20.Text = "職種";
            // 
            // tb20
            // 
            this.tb20.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb20.Location = new System.Drawing.Point(852, 320);
            this.tb20.Name = "tb20";
            this.tb20.Size = new System.Drawing.Size(150, 19);
            this.tb20.TabIndex = 40;
            this.tb20.Leave += new System.EventHandler(this.tb_Leave);
            this.tb20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb20.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 348);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 41;
            this.label21.Text = "管理職名";
            // 
            // tb21
            // 
            this.tb21.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb21.Location = new System.Drawing.Point(102, 345);
            this.tb21.Name = "tb21";
            this.tb21.Size = new System.Drawing.Size(150, 19);
            this.tb21.TabIndex = 42;
            this.tb21.Leave += new System.EventHandler(this.tb_Leave);
            this.tb21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb21.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(262, 348);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 43;
            this.label22.Text = "入社日";
            // 
            // tb22
            // 
            this.tb22.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb22.Location = new System.Drawing.Point(352, 345);
            this.tb22.Name = "tb22";
            this.tb22.Size = new System.Drawing.Size(150, 19);
            this.tb22.TabIndex = 44;
            this.tb22.Leave += new System.EventHandler(this.tb_Leave);
            this.tb22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb22.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(512, 348);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 45;
            this.label23.Text = "退社日";
            // 
            // tb23
            // 
            this.tb23.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb23.Location = new System.Drawing.Point(602, 345);
            this.tb23.Name = "tb23";
            this.tb23.Size = new System.Drawing.Size(150, 19);
            this.tb23.TabIndex = 46;
            this.tb23.Leave += new System.EventHandler(this.tb_Leave);
            this.tb23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb23.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(762, 348);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 47;
            this.label24.Text = "記入年月日";
            // 
            // tb24
            // 
            this.tb24.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb24.Location = new System.Drawing.Point(852, 345);
            this.tb24.Name = "tb24";
            this.tb24.Size = new System.Drawing.Size(150, 19);
            this.tb24.TabIndex = 48;
            this.tb24.Leave += new System.EventHandler(this.tb_Leave);
            this.tb24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb24.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 373);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 49;
            this.label25.Text = "写真データ";
            // 
            // tb25
            // 
            this.tb25.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb25.Location = new System.Drawing.Point(102, 370);
            this.tb25.Name = "tb25";
            this.tb25.Size = new System.Drawing.Size(150, 19);
            this.tb25.TabIndex = 50;
            this.tb25.Leave += new System.EventHandler(this.tb_Leave);
            this.tb25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb25.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(262, 373);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 12);
            this.label26.TabIndex = 51;
            this.label26.Text = "県 カナ";
            // 
            // tb26
            // 
            this.tb26.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.tb26.Location = new System.Drawing.Point(352, 370);
            this.tb26.Name = "tb26";
            this.tb26.Size = new System.Drawing.Size(150, 19);
            this.tb26.TabIndex = 52;
            this.tb26.Leave += new System.EventHandler(this.tb_Leave);
            this.tb26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb26.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(512, 373);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(47, 12);
            this.label27.TabIndex = 53;
            this.label27.Text = "市 カナ";
            // 
            // tb27
            // 
            this.tb27.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.tb27.Location = new System.Drawing.Point(602, 370);
            this.tb27.Name = "tb27";
            this.tb27.Size = new System.Drawing.Size(150, 19);
            this.tb27.TabIndex = 54;
            this.tb27.Leave += new System.EventHandler(this.tb_Leave);
            this.tb27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb27.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(762, 373);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(47, 12);
            this.label28.TabIndex = 55;
            this.label28.Text = "町 カナ";
            // 
            // tb28
            // 
            this.tb28.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.tb28.Location = new System.Drawing.Point(852, 370);
            this.tb28.Name = "tb28";
            this.tb28.Size = new System.Drawing.Size(150, 19);
            this.tb28.TabIndex = 56;
            this.tb28.Leave += new System.EventHandler(this.tb_Leave);
            this.tb28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb28.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 398);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 57;
            this.label29.Text = "住所カナ";
            // 
            // tb29
            // 
            this.tb29.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.tb29.Location = new System.Drawing.Point(102, 395);
            this.tb29.Name = "tb29";
            this.tb29.Size = new System.Drawing.Size(150, 19);
            this.tb29.TabIndex = 58;
            this.tb29.Leave += new System.EventHandler(this.tb_Leave);
            this.tb29.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb29.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(262, 398);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 59;
            this.label30.Text = "MailAdrs";
            // 
            // tb30
            // 
            this.tb30.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb30.Location = new System.Drawing.Point(352, 395);
            this.tb30.Name = "tb30";
            this.tb30.Size = new System.Drawing.Size(150, 19);
            this.tb30.TabIndex = 60;
            this.tb30.Leave += new System.EventHandler(this.tb_Leave);
            this.tb30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb30.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(512, 398);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 12);
            this.label31.TabIndex = 61;
            this.label31.Text = "希望";
            // 
            // tb31
            // 
            this.tb31.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb31.Location = new System.Drawing.Point(602, 395);
            this.tb31.Name = "tb31";
            this.tb31.Size = new System.Drawing.Size(150, 19);
            this.tb31.TabIndex = 62;
            this.tb31.Leave += new System.EventHandler(this.tb_Leave);
            this.tb31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb31.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 425);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 12);
            this.label32.TabIndex = 63;
            this.label32.Text = "資格、免許";
            // 
            // ucLicense
            // 
            this.ucLicense.Location = new System.Drawing.Point(12, 440);
            this.ucLicense.Name = "ucLicense";
            this.ucLicense.Size = new System.Drawing.Size(203, 92);
            this.ucLicense.TabIndex = 64;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(262, 425);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 12);
            this.label33.TabIndex = 65;
            this.label33.Text = "学歴";
            // 
            // ucGakureki
            // 
            this.ucGakureki.Location = new System.Drawing.Point(262, 440);
            this.ucGakureki.Name = "ucGakureki";
            this.ucGakureki.Size = new System.Drawing.Size(203, 92);
            this.ucGakureki.TabIndex = 66;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(512, 425);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 12);
            this.label34.TabIndex = 67;
            this.label34.Text = "職歴";
            // 
            // ucSyokreki
            // 
            this.ucSyokreki.Location = new System.Drawing.Point(512, 440);
            this.ucSyokreki.Name = "ucSyokreki";
            this.ucSyokreki.Size = new System.Drawing.Size(203, 92);
            this.ucSyokreki.TabIndex = 68;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(762, 425);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(125, 12);
            this.label35.TabIndex = 69;
            this.label35.Text = "スポーツ、文化活動歴";
            // 
            // ucSports
            // 
            this.ucSports.Location = new System.Drawing.Point(762, 440);
            this.ucSports.Name = "ucSports";
            this.ucSports.Size = new System.Drawing.Size(203, 92);
            this.ucSports.TabIndex = 70;
            // 
            // CmdEDIT
            // 
            this.CmdEDIT.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.CmdEDIT.Location = new System.Drawing.Point(12, 545);
            this.CmdEDIT.Name = "CmdEDIT";
            this.CmdEDIT.Size = new System.Drawing.Size(56, 33);
            this.CmdEDIT.TabIndex = 71;
            this.CmdEDIT.Text = "置換";
            this.CmdEDIT.UseVisualStyleBackColor = false;
            this.CmdEDIT.Click += new System.EventHandler(this.CmdEDIT_Click);
            // 
            // CmdDEL
            // 
            this.CmdDEL.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.CmdDEL.Location = new System.Drawing.Point(74, 545);
            this.CmdDEL.Name = "CmdDEL";
            this.CmdDEL.Size = new System.Drawing.Size(56, 33);
            this.CmdDEL.TabIndex = 72;
            this.CmdDEL.Text = "削除";
            this.CmdDEL.UseVisualStyleBackColor = false;
            this.CmdDEL.Click += new System.EventHandler(this.CmdDEL_Click);
            // 
            // CmdPrint
            // 
            this.CmdPrint.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.CmdPrint.Location = new System.Drawing.Point(198, 545);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(86, 33);
            this.CmdPrint.TabIndex = 73;
            this.CmdPrint.Text = "個人票印刷";
            this.CmdPrint.UseVisualStyleBackColor = false;
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdPrintList
            // 
            this.CmdPrintList.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.CmdPrintList.Location = new System.Drawing.Point(290, 545);
            this.CmdPrintList.Name = "CmdPrintList";
            this.CmdPrintList.Size = new System.Drawing.Size(86, 33);
            this.CmdPrintList.TabIndex = 74;
            this.CmdPrintList.Text = "一覧印刷";
            this.CmdPrintList.UseVisualStyleBackColor = false;
            this.CmdPrintList.Click += new System.EventHandler(this.CmdPrintList_Click);
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.CmdEND.Location = new System.Drawing.Point(881, 545);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 33);
            this.CmdEND.TabIndex = 75;
            this.CmdEND.Text = "CANCEL";
            this.CmdEND.UseVisualStyleBackColor = false;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // CmdOK
            // 
            this.CmdOK.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Location = new System.Drawing.Point(962, 545);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 33);
            this.CmdOK.TabIndex = 76;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = false;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // FormP3List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 590);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.CmdPrintList);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.CmdDEL);
            this.Controls.Add(this.CmdEDIT);
            this.Controls.Add(this.ucSports);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.ucSyokreki);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.ucGakureki);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.ucLicense);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.tb31);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.tb30);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.tb29);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.tb28);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tb27);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tb26);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.tb25);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.tb24);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.tb23);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.tb22);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.tb21);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tb20);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.tb19);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tb18);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tb17);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tb16);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tb15);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tb14);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tb13);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tb12);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tb11);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tb10);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tb09);
            this.Controls.Add(this.label09);
            this.Controls.Add(this.tb08);
            this.Controls.Add(this.label08);
            this.Controls.Add(this.tb07);
            this.Controls.Add(this.label07);
            this.Controls.Add(this.tb06);
            this.Controls.Add(this.label06);
            this.Controls.Add(this.tb05);
            this.Controls.Add(this.label05);
            this.Controls.Add(this.tb04);
            this.Controls.Add(this.label04);
            this.Controls.Add(this.tb03);
            this.Controls.Add(this.label03);
            this.Controls.Add(this.tb02);
            this.Controls.Add(this.label02);
            this.Controls.Add(this.tb01);
            this.Controls.Add(this.label01);
            this.Controls.Add(this.listView1);
            this.Name = "FormP3List";
            this.Text = "データ編集";
            this.Load += new System.EventHandler(this.FormP3List_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label01;
        private System.Windows.Forms.Label label02;
        private System.Windows.Forms.Label label03;
        private System.Windows.Forms.Label label04;
        private System.Windows.Forms.Label label05;
        private System.Windows.Forms.Label label06;
        private System.Windows.Forms.Label label07;
        private System.Windows.Forms.Label label08;
        private System.Windows.Forms.Label label09;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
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
        private System.Windows.Forms.TextBox tb12;
        private System.Windows.Forms.TextBox tb13;
        private System.Windows.Forms.TextBox tb14;
        private System.Windows.Forms.TextBox tb15;
        private System.Windows.Forms.TextBox tb16;
        private System.Windows.Forms.TextBox tb17;
        private System.Windows.Forms.TextBox tb18;
        private System.Windows.Forms.TextBox tb19;
        private System.Windows.Forms.TextBox tb20;
        private System.Windows.Forms.TextBox tb21;
        private System.Windows.Forms.TextBox tb22;
        private System.Windows.Forms.TextBox tb23;
        private System.Windows.Forms.TextBox tb24;
        private System.Windows.Forms.TextBox tb25;
        private System.Windows.Forms.TextBox tb26;
        private System.Windows.Forms.TextBox tb27;
        private System.Windows.Forms.TextBox tb28;
        private System.Windows.Forms.TextBox tb29;
        private System.Windows.Forms.TextBox tb30;
        private System.Windows.Forms.TextBox tb31;
        private PersonList.Frm.UcInputHistry ucLicense;
        private PersonList.Frm.UcInputHistry ucGakureki;
        private PersonList.Frm.UcInputHistry ucSyokreki;
        private PersonList.Frm.UcInputHistry ucSports;
        private System.Windows.Forms.Button CmdEDIT;
        private System.Windows.Forms.Button CmdDEL;
        private System.Windows.Forms.Button CmdPrint;
        private System.Windows.Forms.Button CmdPrintList;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Button CmdOK;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}
