/*
 * Keeps an ArrayList of ClsListViewItem entries, each pairing a number with a ListViewItem, and
 * moves data between a WinForms ListView, this list and plain string lists. Rows marked for
 * deletion are recognised by the background colour ClsColorSet.colDelete. GetListViewData writes
 * such rows as "-1,text" and all other rows as "0,text", and SetStrList reads that form back.
 * Several methods clear the list, refill it and return this same instance rather than a new list.
 */
using System.Collections;
using System.Windows.Forms;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsListView
{
    public class ClsListViewItemList : ArrayList
    {
        public void Init()
        {
            Clear();
        }

        public ListViewItem GetDat(int no)
        {
            // The cast throws InvalidCastException when the entry at no is not a ClsListViewItem.
            ClsListViewItem nx = (ClsListViewItem)this[no];
            return nx.dat;
        }

        public void Add(int nn, ListViewItem dat)
        {
            ClsListViewItem p = new ClsListViewItem();
            p.Set(nn, dat);
            // With one argument, this call resolves to ArrayList.Add, not to the two-argument
            // overload it sits in.
            this.Add(p);
        }

        public void Set(ListView listView)
        {
            Clear();	// 20150901

            // Numbers entries from 1 in ListView order, whereas GetSelectItemList stores the
            // zero-based ListView index.
            int nn = 1;
            foreach (ListViewItem item in listView.Items)
            {
                ClsListViewItem p = new ClsListViewItem();
                p.Set(nn, item);
                this.Add(p);
                nn++;
            }
        }

        public void SetStrList(ArrayList strList)
        {
            int aa = 1;
            Clear();		// 20150901

            foreach (string stt in strList)
            {
                // Each string needs a comma, because without one buf[1] does not exist and an
                // IndexOutOfRangeException is thrown. The part before the first comma is the
                // status, and the part after it, up to any second comma, is the text.
                string[] buf = stt.Split(',');
                int st = ClsValue.StrToInt(buf[0]);

                string[] str = new string[4];
                // Five-digit sequence number, so 1 becomes "00001"; the last two columns stay
                // null.
                str[0] = string.Format("{0:D5}", aa);
                str[1] = buf[1];
                ClsListViewItem p = new ClsListViewItem();
                p.Set(aa, st, str);
                this.Add(p);

                aa++;
            }

        }

        public ArrayList GetListViewData(ListView listView)
        {
            ArrayList outDat = new ArrayList();
            int CNT = listView.Items.Count;

            for (int i = 0; i < CNT; i++)
            {
                int stat = 0;
                ListViewItem lstItem = listView.Items[i];
                System.Drawing.Color colT = ClsColorSet.colDelete;
                System.Drawing.Color col = lstItem.BackColor;
                // Colours are compared by ARGB value because Color equality also checks the
                // colour's name, so a named colour would not equal the same value built from
                // numbers.
                if (col.ToArgb().Equals(colT.ToArgb()))
                {
                    stat = -1;
                }
                string nn = stat.ToString();

                //ｔｘｔで２個データ
                string st = lstItem.SubItems[1].Text;
                // SubItems[1] is the second column, the text after the sequence number; for
                // example, a deleted row with the text "G01" gives "-1,G01".
                string strSet = (nn + ",") + st;
                outDat.Add(strSet);
            }
            return outDat;
        }

        public ArrayList GetListViewNcData(ListView listView)
        {
            ArrayList outDat = new ArrayList();
            int CNT = listView.Items.Count;

            for (int i = 0; i < CNT; i++)
            {
                ListViewItem lstItem = listView.Items[i];
                System.Drawing.Color colT = ClsColorSet.colNormal;
                System.Drawing.Color col = lstItem.BackColor;
                // Only rows with exactly the normal background are taken, so deleted rows and rows
                // in any other colour are left out.
                if (col.ToArgb().Equals(colT.ToArgb()))
                {
                    string st = lstItem.SubItems[1].Text;
                    outDat.Add(st);
                }
            }
            return outDat;
        }

        // 選択したアイテムの行番号を取得する'
        public int SelectItemNo(ListView listView)
        {
            // Returns the smallest selected index, or -1 when nothing is selected; with indices 5,
            // 2 and 7 selected it returns 2.
            int no = -1;
            int CNT = listView.SelectedIndices.Count;	// 選んだ数
            if (CNT > 0)
            {
                no = listView.SelectedIndices[0];
                if (CNT > 1)
                {
                    for (int i = 1; i < CNT; i++)
                    {
                        int xxNo = listView.SelectedIndices[i];
                        if (no > xxNo)
                        {
                            no = xxNo;
                        }
                    }
                }
            }
            return no;	// 選択したアイテムの行番号
        }

        public ClsListViewItemList GetSelectItemList(ListView listView)
        {
            // Replaces the current contents, so any earlier entries are lost, and the object
            // returned is this list itself.
            Clear();
            int CNT = listView.SelectedIndices.Count;	// 選んだ数
            if (CNT > 0)
            {
                Clear();
                for (int i = 0; i < CNT; i++)
                {
                    int no = listView.SelectedIndices[i];
                    ClsListViewItem p = new ClsListViewItem();
                    p.Set(no, listView.Items[no]);
                    this.Add(p);
                }
            }
            return this;
        }

        public ArrayList GetListViewItemDataList()
        {
            ArrayList outDat = new ArrayList();

            foreach (ClsListViewItem p in (ArrayList)this)
            {
                outDat.Add(p.dat);
            }
            return outDat;
        }

        public ListView GetListViewList()
        {
            ListView listView = new ListView();
            foreach (ClsListViewItem p in (ArrayList)this)
            {
                ListViewItem item = p.dat;
                // WinForms throws ArgumentException when an item already belongs to another
                // ListView, so each entry's item must be free before this call.
                listView.Items.Add(item);
            }
            return listView;
        }

        public ArrayList GetItemNoList()
        {
            ArrayList outList = new ArrayList();
            foreach (ClsListViewItem p in (ArrayList)this)
            {
                int no = p.no;
                outList.Add(no);
            }
            return outList;
        }

        public ClsListViewItemList GetListViewItemsData(ObvoZo.ClsVector.ClsVectorNcData vecNcData)
        {
            int n = 1;
            ObvoZo.Cls2D.ClsXYZ pos = new ObvoZo.Cls2D.ClsXYZ();
            foreach (ObvoZo.ClsNC.ClsNcEditData p in vecNcData)
            {
                string[] str = new string[6];
                str[0] = string.Format("{0:D5}", n);
                str[1] = p.StrNc;
                // The position returned for one entry is passed into the next call, so each row's
                // coordinates can depend on the rows before it.
                pos = p.GetStPos(pos);
                // Coordinates are shown with three decimals, so 12.5 becomes "12.500"; the sixth
                // column stays null.
                str[2] = pos.x.ToString("0.000");
                str[3] = pos.y.ToString("0.000");
                str[4] = pos.z.ToString("0.000");

                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(str);

                if (p.stat == -1)
                {
                    item.BackColor = ClsColorSet.colDelete;
                }
                // Adds the ListViewItem itself rather than a ClsListViewItem wrapper. The list is
                // not cleared first, so the rows are appended to whatever it already held.
                this.Add(item);
                n++;
            }

            return this;
        }

        // 仕上げプログラムがヘッダーなしではエラーになるので'
        // 編集データを作って置くようにする'
        public ClsListViewItemList GetEditListItemsData(ObvoZo.ClsVector.ClsVectorNcData vecNcData)
        {
            // Runs the same steps as GetListViewItemsData, so the two must be changed together to
            // keep the same output.
            int n = 1;
            ObvoZo.Cls2D.ClsXYZ pos = new ObvoZo.Cls2D.ClsXYZ();
            foreach (ObvoZo.ClsNC.ClsNcEditData p in vecNcData)
            {
                string[] str = new string[6];
                str[0] = string.Format("{0:D5}", n);
                str[1] = p.StrNc;
                pos = p.GetStPos(pos);
                str[2] = pos.x.ToString("0.000");
                str[3] = pos.y.ToString("0.000");
                str[4] = pos.z.ToString("0.000");

                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(str);

                if (p.stat == -1)
                {
                    item.BackColor = ClsColorSet.colDelete;
                }
                this.Add(item);
                n++;
            }

            return this;
        }

    }
}
