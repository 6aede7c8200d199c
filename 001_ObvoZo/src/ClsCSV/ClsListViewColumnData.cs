/*
 * Describes one list-view column: its title, the longest text length seen, and the width and left
 * position that the list class computes. SetTitle resets Length, while Set(string) can only raise
 * it.
 */
using System.Windows.Forms;
namespace ObvoZo.ClsCSV

{
	public class ClsListViewColumnData
	{
		public string strTitle = "";
		public int Length = 0;
		public int Width = 0;
		public int Pos = 0;
		public void Set(string str)
		{
			int len1 = str.Length;
			if (Length < len1)
			{
				Length = len1;
			}
		}
		/// <summary>
		/// コピーする
		/// </summary>
		/// <param name="obj"></param>
		public void Set(ClsListViewColumnData obj)
		{
			this.strTitle = obj.strTitle;
			this.Length = obj.Length;
			this.Width = obj.Width;
			this.Pos = obj.Pos;
		}
		/// <summary>
		/// セットする
		/// </summary>
		/// <param name="str"></param>
		public void SetTitle(string str)
		{
			strTitle = str;
			Length = str.Length;
		}
	}
}
