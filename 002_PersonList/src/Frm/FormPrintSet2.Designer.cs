namespace PersonList.Frm {
  partial class FormPrintSet2 {

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose ( bool disposing ) {
      if ( ( !disposing || ( components == null ) ) == false ) {
        components.Dispose ( );
      }
      base.Dispose ( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ( ) {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.Chk01 = new System.Windows.Forms.CheckBox();
      this.Chk02 = new System.Windows.Forms.CheckBox();
      this.Chk03 = new System.Windows.Forms.CheckBox();
      this.Chk04 = new System.Windows.Forms.CheckBox();
      this.Chk05 = new System.Windows.Forms.CheckBox();
      this.Chk06 = new System.Windows.Forms.CheckBox();
      this.Chk07 = new System.Windows.Forms.CheckBox();
      this.Chk08 = new System.Windows.Forms.CheckBox();
      this.CmdOK = new System.Windows.Forms.Button();
      this.CmdEND = new System.Windows.Forms.Button();
      this.CmdAllOn01 = new System.Windows.Forms.Button();
      this.CmdAllOff01 = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.CmdAllOff02 = new System.Windows.Forms.Button();
      this.CmdAllOn02 = new System.Windows.Forms.Button();
      this.Chk14 = new System.Windows.Forms.CheckBox();
      this.Chk13 = new System.Windows.Forms.CheckBox();
      this.Chk12 = new System.Windows.Forms.CheckBox();
      this.Chk11 = new System.Windows.Forms.CheckBox();
      this.Chk10 = new System.Windows.Forms.CheckBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.CmdAllOff03 = new System.Windows.Forms.Button();
      this.CmdAllOn03 = new System.Windows.Forms.Button();
      this.Chk23 = new System.Windows.Forms.CheckBox();
      this.Chk22 = new System.Windows.Forms.CheckBox();
      this.Chk21 = new System.Windows.Forms.CheckBox();
      this.Chk20 = new System.Windows.Forms.CheckBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.CmdAllOff04 = new System.Windows.Forms.Button();
      this.CmdAllOn04 = new System.Windows.Forms.Button();
      this.Chk33 = new System.Windows.Forms.CheckBox();
      this.Chk32 = new System.Windows.Forms.CheckBox();
      this.Chk31 = new System.Windows.Forms.CheckBox();
      this.Chk30 = new System.Windows.Forms.CheckBox();
      this.Chk34 = new System.Windows.Forms.CheckBox();
      this.Chk35 = new System.Windows.Forms.CheckBox();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.Chk44 = new System.Windows.Forms.CheckBox();
      this.CmdAllOff05 = new System.Windows.Forms.Button();
      this.CmdAllOn05 = new System.Windows.Forms.Button();
      this.Chk43 = new System.Windows.Forms.CheckBox();
      this.Chk42 = new System.Windows.Forms.CheckBox();
      this.Chk41 = new System.Windows.Forms.CheckBox();
      this.Chk40 = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.groupBox1.Controls.Add(this.CmdAllOff01);
      this.groupBox1.Controls.Add(this.CmdAllOn01);
      this.groupBox1.Controls.Add(this.Chk08);
      this.groupBox1.Controls.Add(this.Chk07);
      this.groupBox1.Controls.Add(this.Chk06);
      this.groupBox1.Controls.Add(this.Chk05);
      this.groupBox1.Controls.Add(this.Chk04);
      this.groupBox1.Controls.Add(this.Chk03);
      this.groupBox1.Controls.Add(this.Chk02);
      this.groupBox1.Controls.Add(this.Chk01);
      this.groupBox1.Location = new System.Drawing.Point(12, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(101, 253);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "名前";
      // 
      // Chk01
      // 
      this.Chk01.AutoSize = true;
      this.Chk01.Location = new System.Drawing.Point(6, 18);
      this.Chk01.Name = "Chk01";
      this.Chk01.Size = new System.Drawing.Size(53, 16);
      this.Chk01.TabIndex = 0;
      this.Chk01.Text = "ID No";
      this.Chk01.UseVisualStyleBackColor = true;
      // 
      // Chk02
      // 
      this.Chk02.AutoSize = true;
      this.Chk02.Location = new System.Drawing.Point(6, 40);
      this.Chk02.Name = "Chk02";
      this.Chk02.Size = new System.Drawing.Size(75, 16);
      this.Chk02.TabIndex = 1;
      this.Chk02.Text = "名前　カナ";
      this.Chk02.UseVisualStyleBackColor = true;
      // 
      // Chk03
      // 
      this.Chk03.AutoSize = true;
      this.Chk03.Location = new System.Drawing.Point(6, 62);
      this.Chk03.Name = "Chk03";
      this.Chk03.Size = new System.Drawing.Size(80, 16);
      this.Chk03.TabIndex = 2;
      this.Chk03.Text = "名前　漢字";
      this.Chk03.UseVisualStyleBackColor = true;
      // 
      // Chk04
      // 
      this.Chk04.AutoSize = true;
      this.Chk04.Location = new System.Drawing.Point(6, 84);
      this.Chk04.Name = "Chk04";
      this.Chk04.Size = new System.Drawing.Size(48, 16);
      this.Chk04.TabIndex = 3;
      this.Chk04.Text = "性別";
      this.Chk04.UseVisualStyleBackColor = true;
      // 
      // Chk05
      // 
      this.Chk05.AutoSize = true;
      this.Chk05.Location = new System.Drawing.Point(6, 106);
      this.Chk05.Name = "Chk05";
      this.Chk05.Size = new System.Drawing.Size(72, 16);
      this.Chk05.TabIndex = 4;
      this.Chk05.Text = "生年月日";
      this.Chk05.UseVisualStyleBackColor = true;
      // 
      // Chk06
      // 
      this.Chk06.AutoSize = true;
      this.Chk06.Location = new System.Drawing.Point(6, 128);
      this.Chk06.Name = "Chk06";
      this.Chk06.Size = new System.Drawing.Size(48, 16);
      this.Chk06.TabIndex = 5;
      this.Chk06.Text = "年齢";
      this.Chk06.UseVisualStyleBackColor = true;
      // 
      // Chk07
      // 
      this.Chk07.AutoSize = true;
      this.Chk07.Location = new System.Drawing.Point(6, 150);
      this.Chk07.Name = "Chk07";
      this.Chk07.Size = new System.Drawing.Size(44, 16);
      this.Chk07.TabIndex = 6;
      this.Chk07.Text = "TEL";
      this.Chk07.UseVisualStyleBackColor = true;
      // 
      // Chk08
      // 
      this.Chk08.AutoSize = true;
      this.Chk08.Location = new System.Drawing.Point(6, 172);
      this.Chk08.Name = "Chk08";
      this.Chk08.Size = new System.Drawing.Size(72, 16);
      this.Chk08.TabIndex = 7;
      this.Chk08.Text = "TEL 携帯";
      this.Chk08.UseVisualStyleBackColor = true;
      // 
      // CmdOK
      // 
      this.CmdOK.BackColor = System.Drawing.Color.Lime;
      this.CmdOK.Location = new System.Drawing.Point(434, 271);
      this.CmdOK.Name = "CmdOK";
      this.CmdOK.Size = new System.Drawing.Size(75, 35);
      this.CmdOK.TabIndex = 1;
      this.CmdOK.Text = "設定";
      this.CmdOK.UseVisualStyleBackColor = false;
      this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
      // 
      // CmdEND
      // 
      this.CmdEND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      this.CmdEND.Location = new System.Drawing.Point(353, 271);
      this.CmdEND.Name = "CmdEND";
      this.CmdEND.Size = new System.Drawing.Size(75, 35);
      this.CmdEND.TabIndex = 2;
      this.CmdEND.Text = "キャンセル";
      this.CmdEND.UseVisualStyleBackColor = false;
      this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
      // 
      // CmdAllOn01
      // 
      this.CmdAllOn01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.CmdAllOn01.Location = new System.Drawing.Point(34, 194);
      this.CmdAllOn01.Name = "CmdAllOn01";
      this.CmdAllOn01.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOn01.TabIndex = 8;
      this.CmdAllOn01.Text = "All On";
      this.CmdAllOn01.UseVisualStyleBackColor = false;
      this.CmdAllOn01.Click += new System.EventHandler(this.CmdAllOn01_Click);
      // 
      // CmdAllOff01
      // 
      this.CmdAllOff01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.CmdAllOff01.Location = new System.Drawing.Point(34, 222);
      this.CmdAllOff01.Name = "CmdAllOff01";
      this.CmdAllOff01.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOff01.TabIndex = 9;
      this.CmdAllOff01.Text = "All Off";
      this.CmdAllOff01.UseVisualStyleBackColor = false;
      this.CmdAllOff01.Click += new System.EventHandler(this.CmdAllOff01_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.groupBox2.Controls.Add(this.CmdAllOff02);
      this.groupBox2.Controls.Add(this.CmdAllOn02);
      this.groupBox2.Controls.Add(this.Chk14);
      this.groupBox2.Controls.Add(this.Chk13);
      this.groupBox2.Controls.Add(this.Chk12);
      this.groupBox2.Controls.Add(this.Chk11);
      this.groupBox2.Controls.Add(this.Chk10);
      this.groupBox2.Location = new System.Drawing.Point(119, 12);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(101, 253);
      this.groupBox2.TabIndex = 10;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "住所";
      // 
      // CmdAllOff02
      // 
      this.CmdAllOff02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.CmdAllOff02.Location = new System.Drawing.Point(34, 222);
      this.CmdAllOff02.Name = "CmdAllOff02";
      this.CmdAllOff02.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOff02.TabIndex = 9;
      this.CmdAllOff02.Text = "All Off";
      this.CmdAllOff02.UseVisualStyleBackColor = false;
      this.CmdAllOff02.Click += new System.EventHandler(this.CmdAllOff02_Click);
      // 
      // CmdAllOn02
      // 
      this.CmdAllOn02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.CmdAllOn02.Location = new System.Drawing.Point(34, 194);
      this.CmdAllOn02.Name = "CmdAllOn02";
      this.CmdAllOn02.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOn02.TabIndex = 8;
      this.CmdAllOn02.Text = "All On";
      this.CmdAllOn02.UseVisualStyleBackColor = false;
      this.CmdAllOn02.Click += new System.EventHandler(this.CmdAllOn02_Click);
      // 
      // Chk14
      // 
      this.Chk14.AutoSize = true;
      this.Chk14.Location = new System.Drawing.Point(6, 106);
      this.Chk14.Name = "Chk14";
      this.Chk14.Size = new System.Drawing.Size(48, 16);
      this.Chk14.TabIndex = 4;
      this.Chk14.Text = "住所";
      this.Chk14.UseVisualStyleBackColor = true;
      // 
      // Chk13
      // 
      this.Chk13.AutoSize = true;
      this.Chk13.Location = new System.Drawing.Point(6, 84);
      this.Chk13.Name = "Chk13";
      this.Chk13.Size = new System.Drawing.Size(48, 16);
      this.Chk13.TabIndex = 3;
      this.Chk13.Text = "町村";
      this.Chk13.UseVisualStyleBackColor = true;
      // 
      // Chk12
      // 
      this.Chk12.AutoSize = true;
      this.Chk12.Location = new System.Drawing.Point(6, 62);
      this.Chk12.Name = "Chk12";
      this.Chk12.Size = new System.Drawing.Size(36, 16);
      this.Chk12.TabIndex = 2;
      this.Chk12.Text = "市";
      this.Chk12.UseVisualStyleBackColor = true;
      // 
      // Chk11
      // 
      this.Chk11.AutoSize = true;
      this.Chk11.Location = new System.Drawing.Point(6, 40);
      this.Chk11.Name = "Chk11";
      this.Chk11.Size = new System.Drawing.Size(72, 16);
      this.Chk11.TabIndex = 1;
      this.Chk11.Text = "都道府県";
      this.Chk11.UseVisualStyleBackColor = true;
      // 
      // Chk10
      // 
      this.Chk10.AutoSize = true;
      this.Chk10.Location = new System.Drawing.Point(6, 18);
      this.Chk10.Name = "Chk10";
      this.Chk10.Size = new System.Drawing.Size(72, 16);
      this.Chk10.TabIndex = 0;
      this.Chk10.Text = "郵便番号";
      this.Chk10.UseVisualStyleBackColor = true;
      // 
      // groupBox3
      // 
      this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
      this.groupBox3.Controls.Add(this.CmdAllOff03);
      this.groupBox3.Controls.Add(this.CmdAllOn03);
      this.groupBox3.Controls.Add(this.Chk23);
      this.groupBox3.Controls.Add(this.Chk22);
      this.groupBox3.Controls.Add(this.Chk21);
      this.groupBox3.Controls.Add(this.Chk20);
      this.groupBox3.Location = new System.Drawing.Point(226, 12);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(101, 253);
      this.groupBox3.TabIndex = 11;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "家族など";
      // 
      // CmdAllOff03
      // 
      this.CmdAllOff03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.CmdAllOff03.Location = new System.Drawing.Point(34, 222);
      this.CmdAllOff03.Name = "CmdAllOff03";
      this.CmdAllOff03.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOff03.TabIndex = 9;
      this.CmdAllOff03.Text = "All Off";
      this.CmdAllOff03.UseVisualStyleBackColor = false;
      this.CmdAllOff03.Click += new System.EventHandler(this.CmdAllOff03_Click);
      // 
      // CmdAllOn03
      // 
      this.CmdAllOn03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.CmdAllOn03.Location = new System.Drawing.Point(34, 194);
      this.CmdAllOn03.Name = "CmdAllOn03";
      this.CmdAllOn03.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOn03.TabIndex = 8;
      this.CmdAllOn03.Text = "All On";
      this.CmdAllOn03.UseVisualStyleBackColor = false;
      this.CmdAllOn03.Click += new System.EventHandler(this.CmdAllOn03_Click);
      // 
      // Chk23
      // 
      this.Chk23.AutoSize = true;
      this.Chk23.Location = new System.Drawing.Point(6, 84);
      this.Chk23.Name = "Chk23";
      this.Chk23.Size = new System.Drawing.Size(55, 16);
      this.Chk23.TabIndex = 3;
      this.Chk23.Text = "その他";
      this.Chk23.UseVisualStyleBackColor = true;
      // 
      // Chk22
      // 
      this.Chk22.AutoSize = true;
      this.Chk22.Location = new System.Drawing.Point(6, 62);
      this.Chk22.Name = "Chk22";
      this.Chk22.Size = new System.Drawing.Size(72, 16);
      this.Chk22.TabIndex = 2;
      this.Chk22.Text = "通勤時間";
      this.Chk22.UseVisualStyleBackColor = true;
      // 
      // Chk21
      // 
      this.Chk21.AutoSize = true;
      this.Chk21.Location = new System.Drawing.Point(6, 40);
      this.Chk21.Name = "Chk21";
      this.Chk21.Size = new System.Drawing.Size(72, 16);
      this.Chk21.TabIndex = 1;
      this.Chk21.Text = "扶養家族";
      this.Chk21.UseVisualStyleBackColor = true;
      // 
      // Chk20
      // 
      this.Chk20.AutoSize = true;
      this.Chk20.Location = new System.Drawing.Point(6, 18);
      this.Chk20.Name = "Chk20";
      this.Chk20.Size = new System.Drawing.Size(94, 16);
      this.Chk20.TabIndex = 0;
      this.Chk20.Text = "配偶者の有無";
      this.Chk20.UseVisualStyleBackColor = true;
      // 
      // groupBox4
      // 
      this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.groupBox4.Controls.Add(this.Chk35);
      this.groupBox4.Controls.Add(this.Chk34);
      this.groupBox4.Controls.Add(this.CmdAllOff04);
      this.groupBox4.Controls.Add(this.CmdAllOn04);
      this.groupBox4.Controls.Add(this.Chk33);
      this.groupBox4.Controls.Add(this.Chk32);
      this.groupBox4.Controls.Add(this.Chk31);
      this.groupBox4.Controls.Add(this.Chk30);
      this.groupBox4.Location = new System.Drawing.Point(333, 12);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(135, 253);
      this.groupBox4.TabIndex = 12;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "資格など";
      // 
      // CmdAllOff04
      // 
      this.CmdAllOff04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.CmdAllOff04.Location = new System.Drawing.Point(68, 222);
      this.CmdAllOff04.Name = "CmdAllOff04";
      this.CmdAllOff04.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOff04.TabIndex = 9;
      this.CmdAllOff04.Text = "All Off";
      this.CmdAllOff04.UseVisualStyleBackColor = false;
      this.CmdAllOff04.Click += new System.EventHandler(this.CmdAllOff04_Click);
      // 
      // CmdAllOn04
      // 
      this.CmdAllOn04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.CmdAllOn04.Location = new System.Drawing.Point(67, 191);
      this.CmdAllOn04.Name = "CmdAllOn04";
      this.CmdAllOn04.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOn04.TabIndex = 8;
      this.CmdAllOn04.Text = "All On";
      this.CmdAllOn04.UseVisualStyleBackColor = false;
      this.CmdAllOn04.Click += new System.EventHandler(this.CmdAllOn04_Click);
      // 
      // Chk33
      // 
      this.Chk33.AutoSize = true;
      this.Chk33.Location = new System.Drawing.Point(6, 84);
      this.Chk33.Name = "Chk33";
      this.Chk33.Size = new System.Drawing.Size(78, 16);
      this.Chk33.TabIndex = 3;
      this.Chk33.Text = "趣味/特技";
      this.Chk33.UseVisualStyleBackColor = true;
      // 
      // Chk32
      // 
      this.Chk32.AutoSize = true;
      this.Chk32.Location = new System.Drawing.Point(6, 62);
      this.Chk32.Name = "Chk32";
      this.Chk32.Size = new System.Drawing.Size(48, 16);
      this.Chk32.TabIndex = 2;
      this.Chk32.Text = "職歴";
      this.Chk32.UseVisualStyleBackColor = true;
      // 
      // Chk31
      // 
      this.Chk31.AutoSize = true;
      this.Chk31.Location = new System.Drawing.Point(6, 40);
      this.Chk31.Name = "Chk31";
      this.Chk31.Size = new System.Drawing.Size(72, 16);
      this.Chk31.TabIndex = 1;
      this.Chk31.Text = "最終学歴";
      this.Chk31.UseVisualStyleBackColor = true;
      // 
      // Chk30
      // 
      this.Chk30.AutoSize = true;
      this.Chk30.Location = new System.Drawing.Point(6, 18);
      this.Chk30.Name = "Chk30";
      this.Chk30.Size = new System.Drawing.Size(78, 16);
      this.Chk30.TabIndex = 0;
      this.Chk30.Text = "免許/資格";
      this.Chk30.UseVisualStyleBackColor = true;
      // 
      // Chk34
      // 
      this.Chk34.AutoSize = true;
      this.Chk34.Location = new System.Drawing.Point(6, 106);
      this.Chk34.Name = "Chk34";
      this.Chk34.Size = new System.Drawing.Size(72, 16);
      this.Chk34.TabIndex = 10;
      this.Chk34.Text = "健康状態";
      this.Chk34.UseVisualStyleBackColor = true;
      // 
      // Chk35
      // 
      this.Chk35.AutoSize = true;
      this.Chk35.Location = new System.Drawing.Point(6, 128);
      this.Chk35.Name = "Chk35";
      this.Chk35.Size = new System.Drawing.Size(122, 16);
      this.Chk35.TabIndex = 11;
      this.Chk35.Text = "スポーツ文化活動歴";
      this.Chk35.UseVisualStyleBackColor = true;
      // 
      // groupBox5
      // 
      this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
      this.groupBox5.Controls.Add(this.Chk44);
      this.groupBox5.Controls.Add(this.CmdAllOff05);
      this.groupBox5.Controls.Add(this.CmdAllOn05);
      this.groupBox5.Controls.Add(this.Chk43);
      this.groupBox5.Controls.Add(this.Chk42);
      this.groupBox5.Controls.Add(this.Chk41);
      this.groupBox5.Controls.Add(this.Chk40);
      this.groupBox5.Location = new System.Drawing.Point(474, 12);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(100, 253);
      this.groupBox5.TabIndex = 13;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "職務関係";
      // 
      // Chk44
      // 
      this.Chk44.AutoSize = true;
      this.Chk44.Location = new System.Drawing.Point(6, 106);
      this.Chk44.Name = "Chk44";
      this.Chk44.Size = new System.Drawing.Size(60, 16);
      this.Chk44.TabIndex = 10;
      this.Chk44.Text = "退社日";
      this.Chk44.UseVisualStyleBackColor = true;
      // 
      // CmdAllOff05
      // 
      this.CmdAllOff05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.CmdAllOff05.Location = new System.Drawing.Point(29, 222);
      this.CmdAllOff05.Name = "CmdAllOff05";
      this.CmdAllOff05.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOff05.TabIndex = 9;
      this.CmdAllOff05.Text = "All Off";
      this.CmdAllOff05.UseVisualStyleBackColor = false;
      this.CmdAllOff05.Click += new System.EventHandler(this.CmdAllOff05_Click);
      // 
      // CmdAllOn05
      // 
      this.CmdAllOn05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.CmdAllOn05.Location = new System.Drawing.Point(29, 191);
      this.CmdAllOn05.Name = "CmdAllOn05";
      this.CmdAllOn05.Size = new System.Drawing.Size(61, 25);
      this.CmdAllOn05.TabIndex = 8;
      this.CmdAllOn05.Text = "All On";
      this.CmdAllOn05.UseVisualStyleBackColor = false;
      this.CmdAllOn05.Click += new System.EventHandler(this.CmdAllOn05_Click);
      // 
      // Chk43
      // 
      this.Chk43.AutoSize = true;
      this.Chk43.Location = new System.Drawing.Point(6, 84);
      this.Chk43.Name = "Chk43";
      this.Chk43.Size = new System.Drawing.Size(60, 16);
      this.Chk43.TabIndex = 3;
      this.Chk43.Text = "入社日";
      this.Chk43.UseVisualStyleBackColor = true;
      // 
      // Chk42
      // 
      this.Chk42.AutoSize = true;
      this.Chk42.Location = new System.Drawing.Point(6, 62);
      this.Chk42.Name = "Chk42";
      this.Chk42.Size = new System.Drawing.Size(48, 16);
      this.Chk42.TabIndex = 2;
      this.Chk42.Text = "管理職名";
      this.Chk42.UseVisualStyleBackColor = true;
      // 
      // Chk41
      // 
      this.Chk41.AutoSize = true;
      this.Chk41.Location = new System.Drawing.Point(6, 40);
      this.Chk41.Name = "Chk41";
      this.Chk41.Size = new System.Drawing.Size(72, 16);
      this.Chk41.TabIndex = 1;
      this.Chk41.Text = "職種";
      this.Chk41.UseVisualStyleBackColor = true;
      // 
      // Chk40
      // 
      this.Chk40.AutoSize = true;
      this.Chk40.Location = new System.Drawing.Point(6, 18);
      this.Chk40.Name = "Chk40";
      this.Chk40.Size = new System.Drawing.Size(72, 16);
      this.Chk40.TabIndex = 0;
      this.Chk40.Text = "所属部署";
      this.Chk40.UseVisualStyleBackColor = true;
      // 
      // FormPrintSet
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(588, 321);
      this.Controls.Add(this.groupBox5);
      this.Controls.Add(this.groupBox4);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.CmdEND);
      this.Controls.Add(this.CmdOK);
      this.Controls.Add(this.groupBox1);
      this.Name = "FormPrintSet";
      this.Text = "FormPrintSet";
      this.Load += new System.EventHandler(this.FormPrintSet_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox Chk03;
    private System.Windows.Forms.CheckBox Chk02;
    private System.Windows.Forms.CheckBox Chk01;
    private System.Windows.Forms.CheckBox Chk05;
    private System.Windows.Forms.CheckBox Chk04;
    private System.Windows.Forms.CheckBox Chk06;
    private System.Windows.Forms.CheckBox Chk08;
    private System.Windows.Forms.CheckBox Chk07;
    private System.Windows.Forms.Button CmdOK;
    private System.Windows.Forms.Button CmdEND;
    private System.Windows.Forms.Button CmdAllOn01;
    private System.Windows.Forms.Button CmdAllOff01;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button CmdAllOff02;
    private System.Windows.Forms.Button CmdAllOn02;
    private System.Windows.Forms.CheckBox Chk14;
    private System.Windows.Forms.CheckBox Chk13;
    private System.Windows.Forms.CheckBox Chk12;
    private System.Windows.Forms.CheckBox Chk11;
    private System.Windows.Forms.CheckBox Chk10;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button CmdAllOff03;
    private System.Windows.Forms.Button CmdAllOn03;
    private System.Windows.Forms.CheckBox Chk23;
    private System.Windows.Forms.CheckBox Chk22;
    private System.Windows.Forms.CheckBox Chk21;
    private System.Windows.Forms.CheckBox Chk20;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Button CmdAllOff04;
    private System.Windows.Forms.Button CmdAllOn04;
    private System.Windows.Forms.CheckBox Chk33;
    private System.Windows.Forms.CheckBox Chk32;
    private System.Windows.Forms.CheckBox Chk31;
    private System.Windows.Forms.CheckBox Chk30;
    private System.Windows.Forms.CheckBox Chk34;
    private System.Windows.Forms.CheckBox Chk35;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.CheckBox Chk44;
    private System.Windows.Forms.Button CmdAllOff05;
    private System.Windows.Forms.Button CmdAllOn05;
    private System.Windows.Forms.CheckBox Chk43;
    private System.Windows.Forms.CheckBox Chk42;
    private System.Windows.Forms.CheckBox Chk41;
    private System.Windows.Forms.CheckBox Chk40;
  }
}
