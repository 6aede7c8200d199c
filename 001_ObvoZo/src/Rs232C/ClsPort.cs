/*
 * Holds the fixed serial port names COM1 to COM10 in an ArrayList, with COM1 at index 0.
 */
using System.Collections;
namespace ObvoZo.Rs232C
{
	public class ClsPort : ArrayList
	{
		/// <summary>
		/// ポート名一覧の初期化
		/// </summary>
		public void	Init()
		{
			// Clearing first keeps repeated Init calls from adding duplicates.
			this.Clear();
			this.Add( "COM1" );
			this.Add( "COM2" );
			this.Add( "COM3" );
			this.Add( "COM4" );
			this.Add( "COM5" );
			this.Add( "COM6" );
			this.Add( "COM7" );
			this.Add( "COM8" );
			this.Add( "COM9" );
			this.Add( "COM10" );
		}
		/// <summary>
		/// ポート名
		/// </summary>
		/// <param name="no">No.</param>
		/// <returns>ポート名</returns>
		public string GetStrPort( int no )
		{
			// GetStrPort(0) returns COM1; an index outside the list throws.
			return (string)this[no];
		}
	}
}
