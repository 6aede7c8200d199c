/*
 * Dialog that edits a dimension value. It shows Dat.St when it loads. On OK it shifts points of
 * Dat.LineM, Dat.LineE and Dat.Ep, together with the linked figures in vecFig, by the difference
 * between the entered value and the current length of Dat.LineM. The caller fills Dat and vecFig
 * before showing the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObvoZo
{
    public class FormDimensionEdit : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxVal;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdCANCEL;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Both fields are public for the caller to set, and CmdOK_Click changes them in place.
        /// </summary>
        public ObvoZo.ClsDim.ClsDimension Dat = new ObvoZo.ClsDim.ClsDimension();
        public ObvoZo.ClsVector.ClsVectorFig vecFig = new ObvoZo.ClsVector.ClsVectorFig();

        public FormDimensionEdit()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用済みのリソースをすべてクリーンアップします。
        /// </summary>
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

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxVal = new System.Windows.Forms.TextBox();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCANCEL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "寸法値";
            // 
            // textBoxVal
            // 
            this.textBoxVal.Location = new System.Drawing.Point(64, 16);
            this.textBoxVal.Name = "textBoxVal";
            this.textBoxVal.Size = new System.Drawing.Size(56, 19);
            this.textBoxVal.TabIndex = 1;
            this.textBoxVal.Text = "";
            // 
            // CmdOK
            // 
            this.CmdOK.Location = new System.Drawing.Point(208, 16);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.TabIndex = 2;
            this.CmdOK.Text = "OK";
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCANCEL
            // 
            this.CmdCANCEL.Location = new System.Drawing.Point(208, 48);
            this.CmdCANCEL.Name = "CmdCANCEL";
            this.CmdCANCEL.TabIndex = 3;
            this.CmdCANCEL.Text = "CANCEL";
            this.CmdCANCEL.Click += new System.EventHandler(this.CmdCANCEL_Click);
            // 
            // FormDimensionEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(292, 93);
            this.Controls.Add(this.CmdCANCEL);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.textBoxVal);
            this.Controls.Add(this.label1);
            this.Name = "FormDimensionEdit";
            this.Text = "FormDimensionEdit";
            this.Load += new System.EventHandler(FormDimensionEdit_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void FormDimensionEdit_Load(object sender, System.EventArgs e)
        {
            textBoxVal.Text = Dat.St;
        }

        private void CmdOK_Click(object sender, System.EventArgs e)
        {
            string Val = textBoxVal.Text;
            // Non-numeric text keeps the dialog open before anything is changed.
            Double wkVal;
            if (!Double.TryParse(Val, out wkVal))
            {
                return;
            }

            Dat.St = wkVal.ToString();

            // pwk is the signed shift: a current length of 10 with an entered 12 gives 2, and an
            // entered 8 gives -2.
            double pwk = wkVal - Dat.LineM.Length();

            // Ang3, from aTan3 of LineM.Sp and LineM.Ep, is passed together with pwk to every
            // polarToRect call below.
            double Ang3 = Dat.LineM.Sp.aTan3(Dat.LineM.Ep);

            ObvoZo.Cls2D.ClsXYZ wkE = new ObvoZo.Cls2D.ClsXYZ();
            wkE.Set(Dat.LineM.Ep);
            ObvoZo.Cls2D.ClsXYZ pt = wkE.polarToRect(pwk, Ang3);
            Dat.LineM.Ep.Set(pt);

            pt = Dat.LineE.Sp.polarToRect(pwk, Ang3);
            Dat.LineE.Sp.Set(pt);

            wkE.Set(Dat.LineE.Ep);
            pt = wkE.polarToRect(pwk, Ang3);
            Dat.LineE.Ep.Set(pt);


            // dwkp is polarToRect applied to a freshly built ClsXYZ, and is the offset that Move2
            // receives for the linked figures.
            ObvoZo.Cls2D.ClsXYZ dwkp = new ObvoZo.Cls2D.ClsXYZ();
            dwkp = dwkp.polarToRect(pwk, Ang3);


            wkE.Set(Dat.Ep);
            ObvoZo.Cls2D.ClsXYZ wkS = new ObvoZo.Cls2D.ClsXYZ();
            wkS.Set(Dat.Sp);

            ObvoZo.ClsVector.ClsVectorFig cf = vecFig.getSrchFigLC();
            // Figures linked between Dat.Sp and Dat.Ep are found in the list returned by
            // getSrchFigLC; the originals go to UndoDelCmd, and Move2's result is added only when
            // it is not empty.
            ObvoZo.ClsVector.ClsVectorFig vlst = cf.GetLinkFigList(wkS, wkE);

            ObvoZo.ClsVector.ClsVectorFig vFig = vlst.Move2(wkS, wkE, dwkp);
            vecFig.UndoDelCmd(vlst);
            if (vFig.Count > 0)
            {
                vecFig.Add(vFig);
            }


            // The search is repeated on the same cf with wkE reset to Dat.Ep, which still holds
            // its old value because Dat.Ep is moved only afterwards.
            wkE.Set(Dat.Ep);
            ObvoZo.ClsVector.ClsVectorFig vlst0 = cf.GetLinkFigList(wkS, wkE);

            ObvoZo.ClsVector.ClsVectorFig vFig0 = vlst0.Move2(wkS, wkE, dwkp);
            vecFig.UndoDelCmd(vlst0);
            if (vFig0.Count > 0)
            {
                vecFig.Add(vFig0);
            }


            pt = wkE.polarToRect(pwk, Ang3);
            Dat.Ep.Set(pt);


            // Closing by Dispose once the result is set; the OK button itself carries no
            // DialogResult, so a refused value above leaves the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Dispose();

        }

        /// <summary>
        /// Cancel closes the dialog without touching Dat or vecFig.
        /// </summary>
        private void CmdCANCEL_Click(object sender, System.EventArgs e)
        {
            this.Dispose();

        }


    }
}
