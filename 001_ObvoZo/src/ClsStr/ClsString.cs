using System;
using System.Collections;

namespace ObvoZo.ClsStr
{
	/// <summary>
	/// 文字列操作
	/// </summary>
	public class ClsString
	{
		/// <summary> strData文字中のstrSrc文字の位置（無い時は-1） </summary>
		public static int ChkInStr(string strData, string strSrc)
		{
			return ClsValue.ChkInStr(strData, strSrc);
		}

		/// <summary> 文字ccの最初の位置（無い時は-1） </summary>
		public static int ChkStrInChar(string str, char cc)
		{
			return ClsValue.ChkStrInChar(str, cc);
		}

		/// <summary> 文字ccの最初の位置（無い時は-1） </summary>
		public int ChkChar(char cc, string str)
		{
			return ClsValue.ChkStrInChar(str, cc);
		}

		/// <summary> 文字ccの個数 </summary>
		public static int CtChar(string str, char cc)
		{
			return ClsValue.GetCtChar(str, cc);
		}

		/// <summary> 数値の文字なら1 </summary>
		public static int IsNum(char cc)
		{
			return ClsValue.IsNumericalVal(cc);
		}

		/// <summary> 文字ccで区切る（空の項目も残す） </summary>
		public static ArrayList DivideChar(string str, char cc)
		{
			return new ArrayList(str.Split(cc));
		}

		/// <summary> n文字目以降 </summary>
		public static string Divide(string str, int n)
		{
			return str.Substring(n);
		}

		/// <summary> 先頭から最初の';'まで（';'を含む） </summary>
		public static string GetTilSemicolon(string str)
		{
			int n = str.IndexOf(';');
			return n < 0 ? str : str.Substring(0, n + 1);
		}

		/// <summary> code から ';' までを全て削除 </summary>
		public static string ReplaceSemicolonString(string str, string code)
		{
			int n;
			while ((n = str.IndexOf(code)) >= 0)
			{
				str = str.Remove(n, GetTilSemicolon(Divide(str, n)).Length);
			}
			return str;
		}

		/// <summary> 数値に変換できるか </summary>
		public bool IsNumber(string str)
		{
			double dd;
			return double.TryParse(NumberString(str), out dd);
		}

		/// <summary> 前後の空白を除いた数値文字列 </summary>
		public string NumberString(string str)
		{
			return str.Trim();
		}

		/// <summary> NC行のcc軸の値をvalに置き換える（valが空なら軸ごと削除） </summary>
		public string MakeNcStr(char cc, string str, string val)
		{
			int st = ClsValue.ChkStrInChar(str, cc);
			if (st < 0) return str;
			int ed = st + 1;
			while (ed < str.Length && ClsValue.IsNumericalVal2(str[ed]) == 1) ed++;
			return str.Substring(0, st) + (val.Length > 0 ? cc + val : "") + str.Substring(ed);
		}
	}
}
