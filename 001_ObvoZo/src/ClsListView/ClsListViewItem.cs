/*
 * Pairs a ListView row with an integer number no. The row is built from strings or cloned from an
 * existing item, and the state overload colours rows with a nonzero state using
 * ClsColorSet.colDelete.
 */
using System.Windows.Forms;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsListView
{
    public class ClsListViewItem
    {
        public int no;
        public void Init()
        {
            // Init marks no as -1; without a call to Init, no starts at 0.
            no = -1;
            dat = new ListViewItem();
        }
        public void Set(int nn, string[] str)
        {
            no = nn;
            dat = new ListViewItem(str);
            return;
        }
        public void Set(int nn, int state,string[] str)
        {
            no = nn;
            dat = new ListViewItem(str);
            if (state != 0)
            {
                dat.BackColor = ClsColorSet.colDelete;
            }
            return;
        }
        public void Set(int nn, ListViewItem dd)
        {
            no = nn;
            dat = (ListViewItem)dd.Clone();
            return;
        }
        public ListViewItem dat = new ListViewItem();
    }
}
