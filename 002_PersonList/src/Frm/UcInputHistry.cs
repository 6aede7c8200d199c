/*
 * Edits a list of dated entries kept in cbData, each stored as a four-digit Western year, 年, a
 * month, 月 and free text, such as 1975年03月入学. CmdADD_Click builds an entry from the era, year,
 * month and text inputs. SortHistory reorders the list and selects the latest entry, and
 * SetHistory splits the selected entry back into the inputs in the chosen era. SaveData and
 * LoadData turn the list into one colon-separated string and back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace PersonList.Frm
{
    public partial class UcInputHistry : UserControl
    {
        /// <summary>
        /// Offsets that are added to an era year to get the Western year: 昭和 50 is 1975 and 平成 5 is
        /// 1993.
        /// </summary>
        const int sYear = 1925;  // 昭和
        const int hYear = 1988;  // 平成

        /// <summary>
        /// Western year of the entry that SetHistory last split.
        /// </summary>
        int year = 0;
        public UcInputHistry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaves the cbData items in place; only the shown texts are reset.
        /// </summary>
        public void Init()
        {
            cbYear.Text = "西暦";
            tbYear.Text = "";
            cbMonth.Text = "01";
            textBox1.Text = "";
            cbData.Text = "";
        }

        private void CmdADD_Click(object sender, EventArgs e)
        {
            string y = cbYear.Text;
            // The year box is read as an era year when 昭和 or 平成 is selected, and as the full year
            // for 西暦.
            int iy = ObvoZo.ClsValue.StrToInt(tbYear.Text);
            string m = cbMonth.Text;
            string d;

            if (y.Equals("西暦"))
            {

            }
            if (y.Equals("昭和"))
            {
                iy = iy + sYear;
            }
            if (y.Equals("平成"))
            {
                iy = iy + hYear;
            }

            // Zero padding keeps the year four digits wide, which lets the plain string sort in
            // SortHistory order entries by date.
            d = iy.ToString("0000") + "年" + m + "月" + textBox1.Text;
            cbData.Items.Add(d);
            SortHistory();
            SetHistory();
        }

        private void CmdDEL_Click(object sender, EventArgs e)
        {
            string d = cbData.Text;
            // Removes the item equal to the shown text, then SortHistory reselects the latest
            // remaining entry.
            cbData.Items.Remove(d);
            SortHistory();
            SetHistory();
        }

        //--------------------------
        // 日付ソート
        //--------------------------
        void SortHistory()
        {
            ArrayList ar = new ArrayList();

            // アレイ生成
            int max = cbData.Items.Count;
            for (int i = 0; i < max; i++)
            {
                string s = cbData.Items[i].ToString();
                ar.Add(s);
            }

            // ソート
            if (ar.Count > 1)
            {
                // Whole strings are compared, so 1975年03月 comes before 1993年01月; entries with the
                // same year and month are ordered by their text.
                ar.Sort();
            }

            // 履歴クリア
            cbData.Items.Clear();

            // 再生成
            foreach (string s in ar)
            {
                cbData.Items.Add(s);
            }

            // 最新日付セット
            max = cbData.Items.Count;
            if (max == 0)
            {
                cbData.Text = "";
            }
            else
            {
                // The last item is the latest date; setting Text also raises cbData_TextChanged,
                // which calls SetHistory.
                cbData.Text = cbData.Items[(max - 1)].ToString();
            }

        }

        //--------------------------
        // 履歴から日付セット
        //--------------------------
        void SetHistory()
        {
            string d = cbData.Text;
            d = d.Replace("年", "/");
            d = d.Replace("月", "/");
            // 1975年03月入学 becomes 1975/03/入学 and splits into three parts; text that contains /, 年
            // or 月 gives more parts and falls to the else branch.
            string[] s = d.Split('/');

            int ls = s.Length;
            if (ls == 3)
            {
                year = ObvoZo.ClsValue.StrToInt(s[0]);

                string y = cbYear.Text;
                if (y.Equals("西暦"))
                {
                    tbYear.Text = year.ToString("0000");
                }
                else
                {
                    if (y.Equals("昭和"))
                    {
                        // 昭和 stays in use through 1988, which shows as 63; a later year switches
                        // the era box to 平成, so 1993 shows as 平成 05.
                        if (year > hYear)
                        {
                            cbYear.Text = "平成";
                            int iy = year - hYear;
                            tbYear.Text = iy.ToString("00");
                        }
                        else
                        {
                            int iy = year - sYear;
                            tbYear.Text = iy.ToString("00");
                        }
                    }
                    else
                    {
                        if (y.Equals("平成"))
                        {
                            // Under 平成, years before 1988 switch the era back to 昭和, and 1988
                            // itself shows as 00.
                            if (year < hYear)
                            {
                                cbYear.Text = "昭和";
                                int iy = year - sYear;
                                tbYear.Text = iy.ToString("00");
                            }
                            else
                            {
                                int iy = year - hYear;
                                tbYear.Text = iy.ToString("00");
                            }
                        }
                    }
                }
                cbMonth.Text = s[1];
                textBox1.Text = s[2];
            }
            else
            {
                // An empty selection splits into one part, so this branch clears the text box.
                textBox1.Text = cbData.Text;
            }
        }

        //----------------------------
        // 日付リスト作成
        //----------------------------
        public string SaveData()
        {
            string str = "";
            int imax = cbData.Items.Count;
            for (int i = 0; i < imax; i++)
            {
                // Each entry ends with a colon, so two entries give "A:B:".
                str = str + cbData.Items[i].ToString() + ":";
            }

            return str;
        }

        public void LoadData(string str)
        {
            string w = str;
            string[] s = w.Split(':');
            int ls = s.Length;
            cbData.Items.Clear();
            for (int i = 0; i < ls; i++)
            {
                // Skips the empty piece after the final colon; a colon inside an entry's text
                // splits it into two entries.
                if (s[i].Length > 0)
                {
                    cbData.Items.Add(s[i]);
                }
            }
            SortHistory();
            SetHistory();
        }
        //****************************************************************
        // テキストボックスの文字反転
        //****************************************************************
        private void cbYear_Enter(object sender, EventArgs e)
        {
            cbYear.BackColor = Color.Pink;
        }

        private void cbYear_Leave(object sender, EventArgs e)
        {
            cbYear.BackColor = Color.White;
        }

        private void tbYear_Enter(object sender, EventArgs e)
        {
            tbYear.BackColor = Color.Pink;
        }

        private void tbYear_Leave(object sender, EventArgs e)
        {
            tbYear.BackColor = Color.White;
        }

        private void cbMonth_Enter(object sender, EventArgs e)
        {
            cbMonth.BackColor = Color.Pink;
        }

        private void cbMonth_Leave(object sender, EventArgs e)
        {
            cbMonth.BackColor = Color.White;
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Pink;
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.White;
        }
        //**************************************************************************
        //コントロール移動
        //**************************************************************************
        private void cbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus from era to year to month to text.
            if (e.KeyChar == 13)
            {
                tbYear.Focus();
            }
        }

        private void tbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbMonth.Focus();
            }
        }

        private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                textBox1.Focus();
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cbData_TextChanged(object sender, EventArgs e)
        {
            // Picking an entry from the list fills the inputs from it.
            SetHistory();
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the era reconverts the selected entry's year, not the typed year.
            SetHistory();
        }

        private void CmdClear_Click(object sender, EventArgs e)
        {
            // Only the text box is cleared; the list and the date inputs stay as they are.
            textBox1.Text = "";
        }
    }
}
