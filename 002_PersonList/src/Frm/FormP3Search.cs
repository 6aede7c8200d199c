/*
 * Shows person records from a file in a list view and narrows them with search fields. On load it
 * adds a "No" column and 35 heading columns, reads the file into PList, and lists every record.
 * Each search starts again from the full PList and applies one filter per filled field, so the
 * filters combine. The result replaces the rows on screen, but PList itself is not reassigned.
 */
using System;
using System.Windows.Forms;

using ObvoZo;
using PersonList.ClsDbLib;

namespace PersonList.Frm
{
    public partial class FormP3Search : Form
    {
        /// <summary>
        /// This is read only in LoadData, where it supplies the path of the person file.
        /// </summary>
        public ClsDBFile DbFile = new ClsDBFile();

        /// <summary>
        /// This holds every loaded record. Searches chain their filters from it into a local
        /// variable, so a new search never builds on an earlier one.
        /// </summary>
        ClsPerson03List PList = new ClsPerson03List();

        public FormP3Search()
        {
            InitializeComponent();
        }

        #region Event

        private void FormP3Search_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        private void CmdEND_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void CmdSrch_Click(object sender, EventArgs e)
        {
            // 全件から入力のある項目ごとに絞り込む (AND)。範囲は両端の入力で有効
            ClsPerson03List list = PList;
            if (tbNameK.Text.Length > 0) { list = list.SrcNameK(tbNameK.Text); }
            if (tbName.Text.Length > 0) { list = list.SrcName(tbName.Text); }
            if (tbSex.Text.Length > 0) { list = list.SrcSex(tbSex.Text); }
            if (tbPref.Text.Length > 0) { list = list.SrcPref(tbPref.Text); }
            if (tbAdrs.Text.Length > 0) { list = list.SrcAdrs(tbAdrs.Text); }
            if (tbBirthdaySt.Text.Length > 0 && tbBirthdayEd.Text.Length > 0) { list = list.SrcBirthday(tbBirthdaySt.Text, tbBirthdayEd.Text); }
            if (tbNyusyaSt.Text.Length > 0 && tbNyusyaEd.Text.Length > 0) { list = list.SrcNyusya(tbNyusyaSt.Text, tbNyusyaEd.Text); }
            if (tbTaisyaSt.Text.Length > 0 && tbTaisyaEd.Text.Length > 0) { list = list.SrcTaisya(tbTaisyaSt.Text, tbTaisyaEd.Text); }
            if (tbPostNo.Text.Length > 0) { list = list.SrcPostNo(tbPostNo.Text); }
            if (tbPrefecture.Text.Length > 0) { list = list.SrcPrefecture(tbPrefecture.Text); }
            if (tbCity.Text.Length > 0) { list = list.SrcCity(tbCity.Text); }
            if (tbTown.Text.Length > 0) { list = list.SrcTown(tbTown.Text); }
            if (tbAdres.Text.Length > 0) { list = list.SrcAdres(tbAdres.Text); }
            if (tbPhone.Text.Length > 0) { list = list.SrcPhone(tbPhone.Text); }
            if (tbLicense.Text.Length > 0) { list = list.SrcLicense(tbLicense.Text); }
            if (tbSports.Text.Length > 0) { list = list.SrcSports(tbSports.Text); }
            if (tbGakureki.Text.Length > 0) { list = list.SrcGakureki(tbGakureki.Text); }
            if (tbSyokureki.Text.Length > 0) { list = list.SrcSyokureki(tbSyokureki.Text); }
            if (tbHoby.Text.Length > 0) { list = list.SrcHoby(tbHoby.Text); }
            // SelectedIndex is -1 when nothing is chosen, which skips this filter; otherwise the
            // index itself is the search value.
            if (cbPartner.SelectedIndex >= 0) { list = list.SrcHaigusya(cbPartner.SelectedIndex); }
            if (tbFamilyMin.Text.Length > 0 && tbFamilyMax.Text.Length > 0) { list = list.SrcFamily(ClsValue.StrToInt(tbFamilyMin.Text), ClsValue.StrToInt(tbFamilyMax.Text)); }
            // When no field is filled, list is still PList, so every record is shown again.
            SetListView(list);
        }
        #endregion

        #region Method

        /// <summary>
        /// 個人情報ファイルを読み込み、見出しを付けて全件表示
        /// </summary>
        void LoadData()
        {
            ClsDataName names = new ClsDataName();
            names.Init();
            this.listView1.Columns.Add("No");
            // The headings come from the first 35 entries of names.strName, so that array needs at
            // least 35 items.
            for (int i = 0; i < 35; i++)
            {
                this.listView1.Columns.Add(names.strName[i]);
            }
            // The columns are added before this load, so the first SetListView already has its
            // headings.
            PList.Load(DbFile.GetFlnm(ClsDBFile.SwPerson02List));
            SetListView(PList);
        }
        void SetListView(ClsPerson03List list)
        {
            // Only the rows are cleared; the columns added once in LoadData stay for every search.
            this.listView1.Items.Clear();
            // Row numbers follow the filtered order, so the third match shows 3 whatever its place
            // in the file.
            int n = 1;
            foreach (ClsPerson03 dat in list)
            {
                this.listView1.Items.Add(dat.GetListViewItem(n));
                n++;
            }
        }

        #endregion
    }
}
