/*
 * Defines the five line-type codes 0 to 4 with English and Japanese display names; the arrays are
 * indexed by code, so their order must stay in step with the constants.
 */
using ObvoZo;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsSET
{
	/// <summary>
	/// linetype の概要の説明です。
	/// </summary>
	public class ClsLineType
	{
		public ClsLineType()
		{
		}

		#region LineType
		public const int	LT_SolidLine = 0;
		public const int	LT_DashLine  = 1;
		public const int	LT_DotLine   = 2;
		public const int	LT_DashDot   = 3;
		public const int	LT_DashDotDot = 4;
		/// <summary>
		/// LT_MAX is the number of line types, one past the highest valid code.
		/// </summary>
		public static int	LT_MAX		 = 5;
		public static string [] strDefLineType = new string[]{
			"SolidLine ",
			"DashLine  ",
			"DotLine   ",
			"DashDot   ",
			"DashDotDot"};

		public static string [] strDefLineTypeJpn = new string[]{
			"実線 ",
			"破線",
			"点線",
			"一点破線",
			"二点破線"};

		public static int []DefLineType = new int[]{
			LT_SolidLine ,
			LT_DashLine  ,
			LT_DotLine,
			LT_DashDot,
			LT_DashDotDot};

		public static int	wkLineNo;

		#endregion
	}
}
