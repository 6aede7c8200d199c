/*
 * Converts between Western years and Showa or Heisei era labels using fixed offsets, and reformats
 * loosely written date text by turning separators into slashes, splitting it, and rebuilding it
 * with the year optionally shown as an era label.
 */
using System;
using ObvoZo;
using ObvoZo.ClsStr;

namespace ObvoZo.Print
{
	public class ClsPrintWago
	{
		String[] strA = new String[] {"西暦","昭和","平成"};

		/// <summary>
		/// Each offset is the year before the era's first year, so era year 1 maps to 1926 or 1989.
		/// </summary>
		private const int sYear = 1926 - 1;
		private const int hYear = 1989 - 1;

		public int GetYear( String strWago, int year ) 
		{
			int yy = year;

			// Any other label, including the Western one, leaves the year unchanged; Showa 10
			// gives 1935.
			if( strWago.Equals( strA[1] ) == true )
			{
				yy += sYear;
			}
			if( strWago.Equals( strA[2] ) == true )
			{
				yy += hYear;
			}

			return yy;
		}

		public String GetWago( int year )
		{
			String strWago = "";
			int yy = year;

			// 1990 gives Heisei 02, 1926 gives Showa 01, and 1925 stays as a plain 1925.
			if( yy > hYear )
			{
				yy = year - hYear;
				strWago = strA[2] + yy.ToString("00");
			}else if( yy > sYear )
			{
				yy = year - sYear;
				strWago = strA[1] + yy.ToString("00");
			}else
			{
				strWago = yy.ToString("0000");
			}

			return strWago;
		}

		public string GetCvt( int chk, string str )
		{
			String strOut = str;
			int ii = 0;

			strOut = strOut.Replace( "年", "/" );
			strOut = strOut.Replace( "月", "/" );
			strOut = strOut.Replace( "　", " " );
			strOut = strOut.Replace( "  ", " " );
			ii = 1;
			while( ii > 0 )
			{
				ii = ClsString.ChkInStr( strOut, "  " );
				strOut = strOut.Replace( "  ", " " );
			}

			strOut = strOut.Replace( " ", "/" );
			String[] sArray = strOut.Split( '/' );
			ii = sArray.Length;
			if( ii == 3 )
			{
				strOut = sArray[0] + "年" + sArray[1] + "月　" + sArray[2];

				if( chk > 0 )
				{
					int year = ClsValue.StrToInt( sArray[0] );
					strOut = GetWago( year ) + "年" + sArray[1] + "月　" + sArray[2];
				}
			}

			return strOut;
		}

		public string GetCvtBirthday( int chk, string str )
		{
			String strOut = str;
			int ii = 0;
			int y, m, d;

			strOut = strOut.Replace( "年", "/" );
			strOut = strOut.Replace( "月", "/" );
			strOut = strOut.Replace( "日", "/" );
			strOut = strOut.Replace( "　", " " );
			strOut = strOut.Replace( "  ", " " );
			ii = 1;
			while( ii > 0 )
			{
				ii = ClsString.ChkInStr( strOut, "  " );
				strOut = strOut.Replace( "  ", " " );
			}
			strOut = strOut.Replace( " ", "/" );
			String[] sArray = strOut.Split( '/' );
			ii = sArray.Length;
			// A trailing 日 adds an empty part, hence three or more; the parts are zero-padded, so
			// 1990/4/1 gives 1990年04月01日.
			if( ii >= 3 )
			{
				y = ClsValue.StrToInt( sArray[0] );
				m = ClsValue.StrToInt( sArray[1] );
				d = ClsValue.StrToInt( sArray[2] );
				strOut = y.ToString("0000") + "年" + m.ToString("00") + "月" + d.ToString("00") + "日";

				if( chk > 0 )
				{
					strOut = GetWago( y ) + "年" + m.ToString("00") + "月" + d.ToString("00") + "日";
				}
			}

			return strOut;
		}
	}
}
