/*
 * Shows a dialog where the user picks a type and a kind from a ClsWcmbList filled by SetSteelData
 * and types a length, then hands the choice back in strRet. Load fills cmbType with each list's
 * Name and cmbKind with the kinds of the first type, and changing the type refills cmbKind. OK
 * builds "Name,kind entry,length" and disposes the form, while Cancel disposes it and leaves
 * strRet empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ObvoZo.ClsSW
{
    /// <summary>
    /// ClsCListを参照してデータ表示と編集して返すクラス
    /// </summary>
    public class FormSwData : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbKind;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbLength;

        /// <summary>
        /// Stays empty unless OK is pressed, so a caller can tell OK from Cancel by testing it
        /// after the form closes.
        /// </summary>
        public string strRet = "";  //返り値を戻す

        private ClsWcmbList dtList = new ClsWcmbList();  //元のデータリスト

        public FormSwData()
        {
            InitializeComponent();
        }

        //OKボタン押し
        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Both indexes are used directly. cmbKind.SelectedIndex is -1 when the chosen type has
            // no kinds, and lst.dList[-1] then throws ArgumentOutOfRangeException.
            int sts1 = cmbType.SelectedIndex;
            int sts2 = cmbKind.SelectedIndex;
            ClsCList lst = (ClsCList)dtList[sts1];
            strRet = lst.Name + ",";
            // Appends the whole dList entry, while cmbKind shows only its text before the first
            // comma, so strRet can hold more than three comma-separated fields.
            strRet = strRet + (string)lst.dList[sts2] + ",";
            strRet += tbLength.Text;
            this.Dispose();
        }

        private void CmdEND_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void FormSwData_Load(object sender, EventArgs e)
        {
            cmbType.Items.Clear();
            cmbKind.Items.Clear();

            dtList.Init();
            dtList.SetSteelData();

            //itemリストをリストから再セット
            int n1 = dtList.Count;
            for (int i = 0; i < n1; i++)
            {
                ClsCList lst = (ClsCList)dtList[i];
                cmbType.Items.Add(lst.Name);
            }

            //Kindのitemリストを選択したTypeのindexからチェックして再セット
            ClsCList lst2 = (ClsCList)dtList[0];
            int n2 = lst2.dList.Count;

            for (int j = 0; j < n2; j++)
            {
                string str1 = (string)lst2.dList[j];
                string str = str1;
                string[] strs = str.Split(',');
                cmbKind.Items.Add(strs[0]);
            }
            // Changing SelectedIndex to 0 raises cmbType_SelectedIndexChanged, which clears
            // cmbKind and refills it from the same type.
            cmbType.SelectedIndex = 0;
            cmbKind.SelectedIndex = 0;
            this.Update();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int type = cmbType.SelectedIndex;
            cmbKind.Items.Clear();
            ClsCList lst = (ClsCList)dtList[type];
            int n = lst.dList.Count;
            for (int j = 0; j < n; j++)
            {
                string str1 = (string)lst.dList[j];
                string str = str1;
                string[] strs = str.Split(',');
                cmbKind.Items.Add(strs[0]);
            }
            if (cmbKind.Items.Count > 0)
            {
                cmbKind.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbKind = new System.Windows.Forms.ComboBox();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdEND = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(67, 69);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(179, 20);
            this.cmbType.TabIndex = 0;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kind";
            // 
            // cmbKind
            // 
            this.cmbKind.FormattingEnabled = true;
            this.cmbKind.Location = new System.Drawing.Point(67, 106);
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(179, 20);
            this.cmbKind.TabIndex = 3;
            // 
            // CmdOK
            // 
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Location = new System.Drawing.Point(177, 146);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(83, 23);
            this.CmdOK.TabIndex = 4;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdEND
            // 
            this.CmdEND.Location = new System.Drawing.Point(177, 175);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(83, 23);
            this.CmdEND.TabIndex = 5;
            this.CmdEND.Text = "CANCEL";
            this.CmdEND.UseVisualStyleBackColor = true;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(12, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Length";
            // 
            // tbLength
            // 
            this.tbLength.Location = new System.Drawing.Point(67, 146);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(100, 19);
            this.tbLength.TabIndex = 7;
            this.tbLength.Text = "1500.0";
            // 
            // FormSwData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 216);
            this.Controls.Add(this.tbLength);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.cmbKind);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbType);
            this.Name = "FormSwData";
            this.Text = "FormSwData";
            this.Load += new System.EventHandler(this.FormSwData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
