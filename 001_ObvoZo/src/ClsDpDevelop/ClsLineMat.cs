/*
 * Holds one line pattern as a string of ones followed by zeros in LineStr.
 */
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsSET;
using ObvoZo.ClsElectric;


namespace ObvoZo.ClsDpDevelop
{
	/// <summary>
	/// ClsLineMat の概説の概要の説明です。
	/// </summary>
	public class ClsLineMat
	{
		public void Set(int ct1,int ct0)
		{
			// Builds ct1 ones then ct0 zeros, so Set(2, 3) gives "11000"; zero or negative counts
			// add nothing.
			LineStr = "";
			for( int i=0; i<ct1 ; i++ )
			{
				LineStr  += "1";
			}
			for( int i=0; i<ct0 ; i++ )
			{
				LineStr  += "0";
			}
		}
		//・パタンを取り出す
		public ClsLineMatList GetPatern()
		{
				char	ch;
				int		ct;
			int	Ct0 =0;
			int	Ct1 =0;

			ct = LineStr.Length;
			for( int i=0; i<ct;i++ )
			{
				ch = LineStr[i];
				if( ch == '0' )	Ct0++;	else	Ct1++;
			}
			
			ClsLineMatList	pList = new ClsLineMatList();


			return pList;
		}
		/// <summary>
		///LineStr を保持する 
		/// </summary>
		public string	LineStr = "";

		public ClsLineMat()
		{
		}
	}
}
