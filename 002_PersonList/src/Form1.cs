/*
 * Main menu window. It loads the database file and the print settings once at start-up and hands
 * the same DbFile to every child dialog it opens. The license check runs in Form1_Load: a valid
 * key shows the expiry date, while demo mode disables the search and edit buttons. The data still
 * loads in both cases. Both exit paths save DbFile before the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace PersonList
{
    public partial class Form1 : Form
    {
        // 使用期限、ユーザー名チェック用
        public static  ObvoZo.ClsLicense.WellaNor.PersonList.ClsPersonList Reg = new ObvoZo.ClsLicense.WellaNor.PersonList.ClsPersonList();

        /// <summary>
        /// Set on each child form before that form opens; loaded in Form1_Load and saved on exit.
        /// </summary>
        PersonList.ClsDbLib.ClsDBFile DbFile = new PersonList.ClsDbLib.ClsDBFile();
        ObvoZo.Print.ClsSetPrint SetPrint = new ObvoZo.Print.ClsSetPrint();
        /// <summary>
        /// Reg is initialised here, before the Load event, where Form1_Load reads LimitDay.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // 追加 2008/09/25
            Reg.Initalize(); 
        }
        #region MenuClick
        /// <summary>
        /// 終了処理
        /// </summary>
        private void MenuEnd_Click(object sender, EventArgs e)
        {
            // The save comes first so that data changed through the child dialogs is written out;
            // CmdEND_Click repeats the same two steps.
            DbFile.Save();
            base.Dispose();
        }
        private void CmdEND_Click(object sender, EventArgs e)
        {
            DbFile.Save();
            base.Dispose();
        }
        #endregion
        /// <summary>
        /// 基本設定
        /// </summary>
        private void MenuSetDataPsth_Click(object sender, EventArgs e)
        {
            FormSetPath Frm = new FormSetPath();
            Frm.DbFile = DbFile;
            // Only an OK result takes back the dialog's DbFile; cancelling keeps the current one.
            if (Frm.ShowDialog() == DialogResult.OK)
            {
                DbFile = Frm.DbFile;
            }
        }
        /// <summary>
        /// 立ち上げ時の処理
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //// ライセンスキーが有効なら、
            if (Reg.CalRight(Reg.LimitDay))
            {

                // LimitDay is read as an OLE Automation date number and shown as yyyy-MM-dd.
                DateTime Now = DateTime.FromOADate(Reg.LimitDay);
                string strBfr = "このプログラムの使用期限は\n";
                strBfr += Now.ToString("yyyy-MM-dd");
                strBfr += "までです。\n";
                MessageBox.Show(strBfr, "License Check!! ");
            }
            else
            {
                // Demo mode turns off search and edit only; data input and the menus stay enabled.
                CmdSearch.Enabled = false;
                CmdEdit.Enabled = false;

                string strBfr = "このプログラムはデモ版で動作します\n";
                strBfr += "全てのコマンドを使用するためには、登録コードの入力が必要です。\n";
                strBfr += "ライセンスを登録してください。\n";
                MessageBox.Show(strBfr, "License Check!! ");
            }
            // DBファイルのロード
            DbFile.Load();
            // 印刷項目設定ファイルのロード
            SetPrint.Load();

        }
        /// <summary>
        /// 入力Form
        /// </summary>
        private void CmdInput_Click(object sender, EventArgs e)
        {
            PersonList.Frm.FormInput Frm = new PersonList.Frm.FormInput();
            // Set before ShowDialog so the dialog works on the data loaded at start-up.
            Frm.DbFile = DbFile; // DBファイルをセットして

            Frm.ShowDialog();
        }
        /// <summary>
        /// 検索
        /// </summary>
        private void CmdSearch_Click(object sender, EventArgs e)
        {
            PersonList.Frm.FormP3Search Frm = new PersonList.Frm.FormP3Search();
            Frm.DbFile = DbFile; // DBファイルをセットして

            Frm.ShowDialog();
        }
        /// <summary>
        /// データ一覧表示と編集
        /// </summary>
        private void CmdEdit_Click(object sender, EventArgs e)
        {
            PersonList.Frm.FormP3List Frm = new PersonList.Frm.FormP3List();
            Frm.DbFile = DbFile; // DBファイルをセットして
            Frm.ShowDialog();
        }

        private void MenuSetPrint_Click(object sender, EventArgs e)
        {
            ObvoZo.Print.ClsSetPrint3Array SetPrintDt = new ObvoZo.Print.ClsSetPrint3Array();
            // The print-item file path is DbFile's strPath plus the file name at the PRDT index.
            SetPrintDt.Load(DbFile.strPath + DbFile.strDatFlnm[(int)(ClsDbLib.ClsDBFile.DATAFILE.PRDT)]);
            // FormPrintSet2 saves to strFlnm, which Set hands on to its PSetArray.
            SetPrintDt.strFlnm = DbFile.strPath + DbFile.strDatFlnm[(int)(ClsDbLib.ClsDBFile.DATAFILE.PRDT)];

            PersonList.Frm.FormPrintSet2 Frm = new PersonList.Frm.FormPrintSet2();
            // Nothing is read back after the dialog closes; each click reloads the settings from
            // the file.
            Frm.PSetArray.Set(SetPrintDt);
            Frm.ShowDialog();
            
            
        }
        /// <summary>
        /// ライセンス登録
        /// </summary>
        private void MenuLicense_Click(object sender, EventArgs e)
        {
            //  フォームを開く
            ObvoZo.ClsLicense.WellaNor.PersonList.FormLicenseUs subform = new ObvoZo.ClsLicense.WellaNor.PersonList.FormLicenseUs(Reg);
            // The dialog gets the shared static Reg. The license itself is checked only in
            // Form1_Load.
            subform.ShowDialog();
        }

    }
}
