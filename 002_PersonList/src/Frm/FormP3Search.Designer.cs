namespace PersonList.Frm
{
    partial class FormP3Search
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNameK = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSex = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPref = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbAdrs = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbBirthdaySt = new System.Windows.Forms.TextBox();
            this.tbBirthdayEd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbNyusyaSt = new System.Windows.Forms.TextBox();
            this.tbNyusyaEd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbTaisyaSt = new System.Windows.Forms.TextBox();
            this.tbTaisyaEd = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPostNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbPrefecture = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbTown = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbAdres = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbLicense = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbSports = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbGakureki = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbSyokureki = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbHoby = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbPartner = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbFamilyMin = new System.Windows.Forms.TextBox();
            this.tbFamilyMax = new System.Windows.Forms.TextBox();
            this.CmdSrch = new System.Windows.Forms.Button();
            this.CmdEND = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 231);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1015, 302);
            this.listView1.TabIndex = 48;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "名前 カナ";
            // 
            // tbNameK
            // 
            this.tbNameK.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.tbNameK.Location = new System.Drawing.Point(122, 15);
            this.tbNameK.Name = "tbNameK";
            this.tbNameK.Size = new System.Drawing.Size(200, 19);
            this.tbNameK.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "名前 漢字";
            // 
            // tbName
            // 
            this.tbName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbName.Location = new System.Drawing.Point(122, 40);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(200, 19);
            this.tbName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "性別";
            // 
            // tbSex
            // 
            this.tbSex.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbSex.Location = new System.Drawing.Point(122, 65);
            this.tbSex.Name = "tbSex";
            this.tbSex.Size = new System.Drawing.Size(200, 19);
            this.tbSex.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "住所 県";
            // 
            // tbPref
            // 
            this.tbPref.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbPref.Location = new System.Drawing.Point(122, 90);
            this.tbPref.Name = "tbPref";
            this.tbPref.Size = new System.Drawing.Size(200, 19);
            this.tbPref.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "住所 町字・番地";
            // 
            // tbAdrs
            // 
            this.tbAdrs.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbAdrs.Location = new System.Drawing.Point(122, 115);
            this.tbAdrs.Name = "tbAdrs";
            this.tbAdrs.Size = new System.Drawing.Size(200, 19);
            this.tbAdrs.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "生年月日 ～";
            // 
            // tbBirthdaySt
            // 
            this.tbBirthdaySt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbBirthdaySt.Location = new System.Drawing.Point(122, 140);
            this.tbBirthdaySt.Name = "tbBirthdaySt";
            this.tbBirthdaySt.Size = new System.Drawing.Size(97, 19);
            this.tbBirthdaySt.TabIndex = 11;
            // 
            // tbBirthdayEd
            // 
            this.tbBirthdayEd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbBirthdayEd.Location = new System.Drawing.Point(225, 140);
            this.tbBirthdayEd.Name = "tbBirthdayEd";
            this.tbBirthdayEd.Size = new System.Drawing.Size(97, 19);
            this.tbBirthdayEd.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "入社日 ～";
            // 
            // tbNyusyaSt
            // 
            this.tbNyusyaSt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbNyusyaSt.Location = new System.Drawing.Point(122, 165);
            this.tbNyusyaSt.Name = "tbNyusyaSt";
            this.tbNyusyaSt.Size = new System.Drawing.Size(97, 19);
            this.tbNyusyaSt.TabIndex = 14;
            // 
            // tbNyusyaEd
            // 
            this.tbNyusyaEd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbNyusyaEd.Location = new System.Drawing.Point(225, 165);
            this.tbNyusyaEd.Name = "tbNyusyaEd";
            this.tbNyusyaEd.Size = new System.Drawing.Size(97, 19);
            this.tbNyusyaEd.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(352, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "退社日 ～";
            // 
            // tbTaisyaSt
            // 
            this.tbTaisyaSt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbTaisyaSt.Location = new System.Drawing.Point(462, 15);
            this.tbTaisyaSt.Name = "tbTaisyaSt";
            this.tbTaisyaSt.Size = new System.Drawing.Size(97, 19);
            this.tbTaisyaSt.TabIndex = 17;
            // 
            // tbTaisyaEd
            // 
            this.tbTaisyaEd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbTaisyaEd.Location = new System.Drawing.Point(565, 15);
            this.tbTaisyaEd.Name = "tbTaisyaEd";
            this.tbTaisyaEd.Size = new System.Drawing.Size(97, 19);
            this.tbTaisyaEd.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(352, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "〒番号";
            // 
            // tbPostNo
            // 
            this.tbPostNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPostNo.Location = new System.Drawing.Point(462, 40);
            this.tbPostNo.Name = "tbPostNo";
            this.tbPostNo.Size = new System.Drawing.Size(200, 19);
            this.tbPostNo.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(352, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 12);
            this.label10.TabIndex = 21;
            this.label10.Text = "都道府県";
            // 
            // tbPrefecture
            // 
            this.tbPrefecture.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbPrefecture.Location = new System.Drawing.Point(462, 65);
            this.tbPrefecture.Name = "tbPrefecture";
            this.tbPrefecture.Size = new System.Drawing.Size(200, 19);
            this.tbPrefecture.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(352, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 12);
            this.label11.TabIndex = 23;
            this.label11.Text = "住所 市郡";
            // 
            // tbCity
            // 
            this.tbCity.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbCity.Location = new System.Drawing.Point(462, 90);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(200, 19);
            this.tbCity.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(352, 118);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 12);
            this.label12.TabIndex = 25;
            this.label12.Text = "住所 町字";
            // 
            // tbTown
            // 
            this.tbTown.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbTown.Location = new System.Drawing.Point(462, 115);
            this.tbTown.Name = "tbTown";
            this.tbTown.Size = new System.Drawing.Size(200, 19);
            this.tbTown.TabIndex = 26;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(352, 143);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 12);
            this.label13.TabIndex = 27;
            this.label13.Text = "住所";
            // 
            // tbAdres
            // 
            this.tbAdres.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbAdres.Location = new System.Drawing.Point(462, 140);
            this.tbAdres.Name = "tbAdres";
            this.tbAdres.Size = new System.Drawing.Size(200, 19);
            this.tbAdres.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(352, 168);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 12);
            this.label14.TabIndex = 29;
            this.label14.Text = "電話";
            // 
            // tbPhone
            // 
            this.tbPhone.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPhone.Location = new System.Drawing.Point(462, 165);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(200, 19);
            this.tbPhone.TabIndex = 30;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(692, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 12);
            this.label15.TabIndex = 31;
            this.label15.Text = "資格、免許";
            // 
            // tbLicense
            // 
            this.tbLicense.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbLicense.Location = new System.Drawing.Point(802, 15);
            this.tbLicense.Name = "tbLicense";
            this.tbLicense.Size = new System.Drawing.Size(200, 19);
            this.tbLicense.TabIndex = 32;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(692, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 12);
            this.label16.TabIndex = 33;
            this.label16.Text = "スポーツ";
            // 
            // tbSports
            // 
            this.tbSports.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbSports.Location = new System.Drawing.Point(802, 40);
            this.tbSports.Name = "tbSports";
            this.tbSports.Size = new System.Drawing.Size(200, 19);
            this.tbSports.TabIndex = 34;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(692, 68);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 12);
            this.label17.TabIndex = 35;
            this.label17.Text = "学歴";
            // 
            // tbGakureki
            // 
            this.tbGakureki.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbGakureki.Location = new System.Drawing.Point(802, 65);
            this.tbGakureki.Name = "tbGakureki";
            this.tbGakureki.Size = new System.Drawing.Size(200, 19);
            this.tbGakureki.TabIndex = 36;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(692, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 12);
            this.label18.TabIndex = 37;
            this.label18.Text = "職歴";
            // 
            // tbSyokureki
            // 
            this.tbSyokureki.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbSyokureki.Location = new System.Drawing.Point(802, 90);
            this.tbSyokureki.Name = "tbSyokureki";
            this.tbSyokureki.Size = new System.Drawing.Size(200, 19);
            this.tbSyokureki.TabIndex = 38;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(692, 118);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 12);
            this.label19.TabIndex = 39;
            this.label19.Text = "趣味、特技";
            // 
            // tbHoby
            // 
            this.tbHoby.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbHoby.Location = new System.Drawing.Point(802, 115);
            this.tbHoby.Name = "tbHoby";
            this.tbHoby.Size = new System.Drawing.Size(200, 19);
            this.tbHoby.TabIndex = 40;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(692, 143);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 12);
            this.label20.TabIndex = 41;
            this.label20.Text = "配偶者の有無";
            // 
            // cbPartner
            // 
            this.cbPartner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPartner.Items.AddRange(new object[] { "無", "有" });
            this.cbPartner.Location = new System.Drawing.Point(802, 140);
            this.cbPartner.Name = "cbPartner";
            this.cbPartner.Size = new System.Drawing.Size(60, 20);
            this.cbPartner.TabIndex = 42;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(692, 168);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 12);
            this.label21.TabIndex = 43;
            this.label21.Text = "扶養家族 ～";
            // 
            // tbFamilyMin
            // 
            this.tbFamilyMin.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbFamilyMin.Location = new System.Drawing.Point(802, 165);
            this.tbFamilyMin.Name = "tbFamilyMin";
            this.tbFamilyMin.Size = new System.Drawing.Size(97, 19);
            this.tbFamilyMin.TabIndex = 44;
            // 
            // tbFamilyMax
            // 
            this.tbFamilyMax.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbFamilyMax.Location = new System.Drawing.Point(905, 165);
            this.tbFamilyMax.Name = "tbFamilyMax";
            this.tbFamilyMax.Size = new System.Drawing.Size(97, 19);
            this.tbFamilyMax.TabIndex = 45;
            // 
            // CmdSrch
            // 
            this.CmdSrch.BackColor = System.Drawing.Color.Yellow;
            this.CmdSrch.Location = new System.Drawing.Point(846, 192);
            this.CmdSrch.Name = "CmdSrch";
            this.CmdSrch.Size = new System.Drawing.Size(75, 33);
            this.CmdSrch.TabIndex = 46;
            this.CmdSrch.Text = "検索";
            this.CmdSrch.UseVisualStyleBackColor = false;
            this.CmdSrch.Click += new System.EventHandler(this.CmdSrch_Click);
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.CmdEND.Location = new System.Drawing.Point(952, 192);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(75, 33);
            this.CmdEND.TabIndex = 47;
            this.CmdEND.Text = "CANCEL";
            this.CmdEND.UseVisualStyleBackColor = false;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // FormP3Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1039, 545);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.CmdSrch);
            this.Controls.Add(this.tbFamilyMax);
            this.Controls.Add(this.tbFamilyMin);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cbPartner);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.tbHoby);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbSyokureki);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbGakureki);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbSports);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbLicense);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbAdres);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbTown);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbCity);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbPrefecture);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbPostNo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbTaisyaEd);
            this.Controls.Add(this.tbTaisyaSt);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbNyusyaEd);
            this.Controls.Add(this.tbNyusyaSt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbBirthdayEd);
            this.Controls.Add(this.tbBirthdaySt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbAdrs);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbPref);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbSex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbNameK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Name = "FormP3Search";
            this.Text = "データ検索";
            this.Load += new System.EventHandler(this.FormP3Search_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNameK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbSex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPref;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbAdrs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbBirthdaySt;
        private System.Windows.Forms.TextBox tbBirthdayEd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbNyusyaSt;
        private System.Windows.Forms.TextBox tbNyusyaEd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbTaisyaSt;
        private System.Windows.Forms.TextBox tbTaisyaEd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbPostNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbPrefecture;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbTown;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbAdres;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbLicense;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbSports;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbGakureki;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbSyokureki;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbHoby;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbPartner;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbFamilyMin;
        private System.Windows.Forms.TextBox tbFamilyMax;
        private System.Windows.Forms.Button CmdSrch;
        private System.Windows.Forms.Button CmdEND;
    }
}
