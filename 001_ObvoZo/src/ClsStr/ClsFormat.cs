/*
 * Right-aligns numbers in a fixed width by padding with spaces and keeping only the last ct
 * characters, and strips thousands commas before handing text to ClsValue for integer or double
 * conversion.
 */
using System;

namespace ObvoZo.ClsStr
{
	public class ClsFormat
	{
		#region 書式変換

		/// <summary>
		/// CvtFormat
		/// </summary>
		public static string CvtFormat(int ct, int val)
		{
			string stWk = "";
			int i;
			for (i = 0; i < ct; i++)
			{
				stWk += " ";
			}
			stWk += val.ToString();
			int k = stWk.Length;

			// Keeping the tail trims from the left: ct=5 with val=42 gives "   42", while
			// val=1234567 gives "34567"; ct=0 returns an empty string.
			string stRslt = stWk.Substring(k - ct);
			return stRslt;
		}


		/// <summary>
		/// CvtFormat
		/// </summary>
		public static string CvtFormat(int ct, double val, string fmt)
		{
			string stWk = "";
			int i;
			for (i = 0; i < ct; i++)
			{
				stWk += " ";
			}
			stWk += val.ToString(fmt);
			int k = stWk.Length;

			string stRslt = stWk.Substring(k - ct);
			return stRslt;
		}
        #endregion

        #region 数値変換関連処理

        //[10,000]→整数値変換処理
        private static int CvtInt(string str)
		{
			string strWk = str.Replace(",", "");
			int iRslt = ClsValue.StrToInt(strWk);
            return iRslt;
		}


		//[10,000]→実数値変換処理
		private static double CvtDouble(string str)
		{
			string strWk = str.Replace(",", "");
			double dRslt = ClsValue.StrToDouble(strWk);
            return dRslt;
		}


        #endregion

	}
}
