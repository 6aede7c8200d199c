/*
 * Compares and trims date-time strings whose date and time parts are separated by a space, with
 * ClsYMD and ClsTime giving each part's numeric value.
 */
using System;

namespace ObvoZo.ClsDateTime
{
	/// <summary>
	/// 年月日と時分秒のデータ構造
	/// </summary>
	public class ClsYMDHMS
	{
		/// <summary>
		/// Returns -1, 0 or 1; the time parts are compared only when the date values are equal.
		/// </summary>
		public static int Compare(string strDateA, string strDateB)
		{
			double A = ClsYMD.GetVal(strDateA);
			double B = ClsYMD.GetVal(strDateB);
			int kk = 0;
			if (A < B)
			{
				kk = -1;
			}
			else if (A > B)
			{
				kk = 1;
			}
			else
			{
				A = ClsTime.GetVal(strDateA);
				B = ClsTime.GetVal(strDateB);
				if (A < B)
				{
					kk = -1;
				}
				else if (A > B)
				{
					kk = 1;
				}
			}
			return kk;
		}
		/// <summary>
		/// 年月日と時分秒から年月日と時分を取得
		/// </summary>
		public static string GetYMDHM(string strDateTime)
		{
			// Returns the input unchanged unless it has a space and a time part with at least
			// three colon fields; "d 12:34:56" becomes "d 12:34".
			string strDateTimemd = strDateTime;
			string[] strDT = strDateTime.Split(' ');
			if (strDT.Length > 1)
			{
				string[] strT = strDT[1].Split(':');
				if (strT.Length > 2)
				{
					strDateTimemd = strDT[0] + " " + strT[0] + ":" + strT[1];
				}
			}
			return strDateTimemd;
		}
		/// <summary>
		/// 年月日と時分秒から時分を取得
		/// </summary>
		public static string GetHM(string strDateTime)
		{
			string strDateTimemd = strDateTime;
			string[] strDT = strDateTime.Split(' ');
			if (strDT.Length > 1)
			{
				string[] strT = strDT[1].Split(':');
				if (strT.Length > 2)
				{
					strDateTimemd = strT[0] + ":" + strT[1];
				}
			}
			return strDateTimemd;
		}
	}
}
