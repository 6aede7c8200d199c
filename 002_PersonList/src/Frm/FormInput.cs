using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PersonList.ClsDbLib;
using PersonList.ClsZipCode;

namespace PersonList.Frm
{
    public partial class FormInput : Form
    {
        public FormInput()
        {
            InitializeComponent();
        }

        //=======================================================================================
        public ClsDBFile DbFile = new ClsDBFile();
        ClsZipCodeList ZpList = new ClsZipCodeList();
        ClsZipCodeList ZsList = new ClsZipCodeList();

        //=======================================================================================
        private void FormInput_Load(object sender, EventArgs e)
        {
            Thread thr = new Thread(new ThreadStart(ZipCodeLoad));
            thr.Start();
        }

        //=======================================================================================
        private void CmdEND_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        //=======================================================================================
        private void CmdOK_Click(object sender, EventArgs e)
        {
            ClsPerson03 dat = GetTextBoxData();
            // A refused person is not saved and the form stays open for correction.
            int fg = dat.Check();
            if (fg != 0)
            {
                MessageBox.Show(dat.Msg(fg), "Check");
                return;
            }

            // Load skips the header line that Save writes, so the file is saved whole with the new
            // person added.
            ClsPerson03List plist = new ClsPerson03List();
            plist.Load(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            dat.Code = plist.GetMaxCode();
            dat.Date = DateTime.Now.ToString("yyyy/MM/dd");
            plist.Add(dat);
            plist.Save(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            Dispose();
        }

        //---------------------------------------------------------------------------------------
        ClsPerson03 GetTextBoxData()
        {
            ClsPerson03 dat = new ClsPerson03();
            dat.NameK = tb02.Text;
            dat.Name = tb03.Text;
            dat.Sex = cbSex.Text;
            dat.Birthday = tb05.Text;
            dat.PCode = tb06.Text;
            dat.Pref = tb07.Text;
            dat.City = tb08.Text;
            dat.Town = tb09.Text;
            dat.Adrs = tb10.Text;
            dat.Phone = tb11.Text;
            dat.MTel = tb12.Text;
            dat.License = ucLicense.SaveData();
            dat.Gakureki = ucGakureki.SaveData();
            dat.Syokreki = ucSyokreki.SaveData();
            dat.Hoby = tb16.Text;
            dat.Health = tb17.Text;
            dat.Sports = tb18.Text;
            dat.Partner = cbPartner.SelectedIndex;
            dat.Family = tb20.Text;
            dat.GoTime = ObvoZo.ClsValue.StrToDouble(tb21.Text);
            dat.Etc = tb22.Text;
            dat.Dept = tb23.Text;
            dat.WType = tb24.Text;
            dat.KannriN = tb25.Text;
            dat.InDate = tb26.Text;
            dat.OutDate = tb27.Text;
            dat.strFlnm = tb29.Text;
            dat.PrefK = tb30.Text;
            dat.CityK = tb31.Text;
            dat.TownK = tb32.Text;
            dat.AdrsK = tb33.Text;
            dat.mAdrs = tb34.Text;
            dat.Kibou = tb35.Text;
            return dat;
        }

        //=======================================================================================
        //
        public void ZipCodeLoad() // tread load
        {
            ZpList.Load(DbFile.GetFlnm(ClsDBFile.SwZipCode));
        }

        //=======================================================================================
        // enter/leave color
        private void tb02_Enter(object sender, EventArgs e)
        {
            tb02.BackColor = Color.Pink;
        }

        private void tb02_Leave(object sender, EventArgs e)
        {
            tb02.BackColor = Color.White;
        }

        private void tb03_Enter(object sender, EventArgs e)
        {
            tb03.BackColor = Color.Pink;
        }

        private void tb03_Leave(object sender, EventArgs e)
        {
            tb03.BackColor = Color.White;
        }

        private void tb05_Enter(object sender, EventArgs e)
        {
            tb05.BackColor = Color.Pink;
        }

        private void tb05_Leave(object sender, EventArgs e)
        {
            tb05.BackColor = Color.White;
        }

        private void tb06_Enter(object sender, EventArgs e)
        {
            tb06.BackColor = Color.Pink;
        }

        private void tb06_Leave(object sender, EventArgs e)
        {
            tb06.BackColor = Color.White;
        }

        private void tb07_Enter(object sender, EventArgs e)
        {
            tb07.BackColor = Color.Pink;
        }

        private void tb07_Leave(object sender, EventArgs e)
        {
            tb07.BackColor = Color.White;
        }

        private void tb08_Enter(object sender, EventArgs e)
        {
            tb08.BackColor = Color.Pink;
        }

        private void tb08_Leave(object sender, EventArgs e)
        {
            tb08.BackColor = Color.White;
        }

        private void tb09_Enter(object sender, EventArgs e)
        {
            tb09.BackColor = Color.Pink;
        }

        private void tb09_Leave(object sender, EventArgs e)
        {
            tb09.BackColor = Color.White;
        }

        private void tb10_Enter(object sender, EventArgs e)
        {
            tb10.BackColor = Color.Pink;
        }

        private void tb10_Leave(object sender, EventArgs e)
        {
            tb10.BackColor = Color.White;
        }

        private void tb11_Enter(object sender, EventArgs e)
        {
            tb11.BackColor = Color.Pink;
        }

        private void tb11_Leave(object sender, EventArgs e)
        {
            tb11.BackColor = Color.White;
        }

        private void tb12_Enter(object sender, EventArgs e)
        {
            tb12.BackColor = Color.Pink;
        }

        private void tb12_Leave(object sender, EventArgs e)
        {
            tb12.BackColor = Color.White;
        }

        private void tb16_Enter(object sender, EventArgs e)
        {
            tb16.BackColor = Color.Pink;
        }

        private void tb16_Leave(object sender, EventArgs e)
        {
            tb16.BackColor = Color.White;
        }

        private void tb17_Enter(object sender, EventArgs e)
        {
            tb17.BackColor = Color.Pink;
        }

        private void tb17_Leave(object sender, EventArgs e)
        {
            tb17.BackColor = Color.White;
        }

        private void tb18_Enter(object sender, EventArgs e)
        {
            tb18.BackColor = Color.Pink;
        }

        private void tb18_Leave(object sender, EventArgs e)
        {
            tb18.BackColor = Color.White;
        }

        private void tb20_Enter(object sender, EventArgs e)
        {
            tb20.BackColor = Color.Pink;
        }

        private void tb20_Leave(object sender, EventArgs e)
        {
            tb20.BackColor = Color.White;
        }

        private void tb21_Enter(object sender, EventArgs e)
        {
            tb21.BackColor = Color.Pink;
        }

        private void tb21_Leave(object sender, EventArgs e)
        {
            tb21.BackColor = Color.White;
        }

        private void tb22_Enter(object sender, EventArgs e)
        {
            tb22.BackColor = Color.Pink;
        }

        private void tb22_Leave(object sender, EventArgs e)
        {
            tb22.BackColor = Color.White;
        }

        private void tb23_Enter(object sender, EventArgs e)
        {
            tb23.BackColor = Color.Pink;
        }

        private void tb23_Leave(object sender, EventArgs e)
        {
            tb23.BackColor = Color.White;
        }

        private void tb24_Enter(object sender, EventArgs e)
        {
            tb24.BackColor = Color.Pink;
        }

        private void tb24_Leave(object sender, EventArgs e)
        {
            tb24.BackColor = Color.White;
        }

        private void tb25_Enter(object sender, EventArgs e)
        {
            tb25.BackColor = Color.Pink;
        }

        private void tb25_Leave(object sender, EventArgs e)
        {
            tb25.BackColor = Color.White;
        }

        private void tb26_Enter(object sender, EventArgs e)
        {
            tb26.BackColor = Color.Pink;
        }

        private void tb26_Leave(object sender, EventArgs e)
        {
            tb26.BackColor = Color.White;
        }

        private void tb27_Enter(object sender, EventArgs e)
        {
            tb27.BackColor = Color.Pink;
        }

        private void tb27_Leave(object sender, EventArgs e)
        {
            tb27.BackColor = Color.White;
        }

        private void tb29_Enter(object sender, EventArgs e)
        {
            tb29.BackColor = Color.Pink;
        }

        private void tb29_Leave(object sender, EventArgs e)
        {
            tb29.BackColor = Color.White;
        }

        private void tb30_Enter(object sender, EventArgs e)
        {
            tb30.BackColor = Color.Pink;
        }

        private void tb30_Leave(object sender, EventArgs e)
        {
            tb30.BackColor = Color.White;
        }

        private void tb31_Enter(object sender, EventArgs e)
        {
            tb31.BackColor = Color.Pink;
        }

        private void tb31_Leave(object sender, EventArgs e)
        {
            tb31.BackColor = Color.White;
        }

        private void tb32_Enter(object sender, EventArgs e)
        {
            tb32.BackColor = Color.Pink;
        }

        private void tb32_Leave(object sender, EventArgs e)
        {
            tb32.BackColor = Color.White;
        }

        private void tb33_Enter(object sender, EventArgs e)
        {
            tb33.BackColor = Color.Pink;
        }

        private void tb33_Leave(object sender, EventArgs e)
        {
            tb33.BackColor = Color.White;
        }

        private void tb34_Enter(object sender, EventArgs e)
        {
            tb34.BackColor = Color.Pink;
        }

        private void tb34_Leave(object sender, EventArgs e)
        {
            tb34.BackColor = Color.White;
        }

        private void tb35_Enter(object sender, EventArgs e)
        {
            tb35.BackColor = Color.Pink;
        }

        private void tb35_Leave(object sender, EventArgs e)
        {
            tb35.BackColor = Color.White;
        }

        //=======================================================================================
        // key press
        private void tb02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb03.Focus(); }
        }

        private void tb03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb05.Focus(); }
        }

        private void tb05_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb06.Focus(); }
        }

        private void tb06_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') // zip to adrs
            {
                string zpcd = tb06.Text;
                if (zpcd.Length > 1)
                {
                    zpcd = ClsZipCode.ClsZipCode.CvtHifnRemove(zpcd);
                    ZsList = ZpList.GetCodeSrch(zpcd);
                    SetCbAdrs();
                }
                else
                {
                    tb07.Focus();
                }
            }
        }

        //---------------------------------------------------------------------------------------
        void SetCbAdrs()
        {
            cbAdrs.Items.Clear();
            foreach (ClsZipCode.ClsZipCode zc in ZsList)
            {
                string str = zc.strCode2 + "," + zc.strPref + "," + zc.strCity + "," + zc.strTown;
                cbAdrs.Items.Add(str);
            }
            int dcnt = cbAdrs.Items.Count;
            if (dcnt > 0)
            {
                cbAdrs.Text = cbAdrs.Items[0].ToString();
                ChkAdrs();
            }
        }

        //---------------------------------------------------------------------------------------
        private void cbAdrs_TextChanged(object sender, EventArgs e)
        {
            ChkAdrs();
        }

        //---------------------------------------------------------------------------------------
        void ChkAdrs()
        {
            string str = cbAdrs.Text;
            string[] ss = str.Split(',');
            if (ss.Length < 4) return;
            tb06.Text = ClsZipCode.ClsZipCode.CvtHifnAdd(ss[0]);
            tb07.Text = ss[1];
            tb08.Text = ss[2];
            tb09.Text = ss[3];
            tb10.Focus();
        }

        //---------------------------------------------
        private void tb07_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb08.Focus(); }
        }

        private void tb08_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb09.Focus(); }
        }

        private void tb09_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb10.Focus(); }
        }

        private void tb10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb30.Focus(); }
        }

        private void tb30_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb31.Focus(); }
        }

        private void tb31_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb32.Focus(); }
        }

        private void tb32_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb33.Focus(); }
        }

        private void tb33_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb11.Focus(); }
        }

        private void tb11_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb12.Focus(); }
        }

        private void tb12_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb34.Focus(); }
        }

        private void tb34_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb16.Focus(); }
        }

        private void tb16_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb17.Focus(); }
        }

        private void tb17_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb18.Focus(); }
        }

        private void tb18_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb20.Focus(); }
        }

        private void tb20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb21.Focus(); }
        }

        private void tb21_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb22.Focus(); }
        }

        private void tb22_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb23.Focus(); }
        }

        private void tb23_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb24.Focus(); }
        }

        private void tb24_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb25.Focus(); }
        }

        private void tb25_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb26.Focus(); }
        }

        private void tb26_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb27.Focus(); }
        }

        private void tb27_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb29.Focus(); }
        }

        private void tb29_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb35.Focus(); }
        }

        private void tb35_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { tb02.Focus(); }
        }
    }
}
