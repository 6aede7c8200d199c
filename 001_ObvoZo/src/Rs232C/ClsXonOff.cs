/*
 * Lists the flow-control names at indices 0 to 3. Call Init before GetStrXonOff, or an index
 * outside 0 to 3 throws.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ObvoZo.Rs232C
{
	/// <summary>
	/// ClsXonOff の概要の説明です。
	/// </summary>
	public class ClsXonOff : ArrayList
	{
		public void Init()
		{
			this.Clear();
			this.Add("None");
			this.Add("XonXoff");
			this.Add("RTS");
			this.Add("RTS/XonXoff");
		}
		public string GetStrXonOff(int no)
		{
			string str = (string)this[no];
			return str;
		}
	}
}
