/*
 * Checks an outer radius, an inner radius and a lead angle, and returns an error code; ErrMessage
 * turns each code into text for the user.
 */
using System.Windows.Forms;
namespace ObvoZo.JALMEVEL
{
	/// <summary>
	/// リード形式の名称はこっちに集める
	/// </summary>
	public class ClsLeadType
	{
		public int[] LeadType = new int[] { 100, 0, 1100, 1000, 10, 11, 12, 1110, 1111, 1010, 1011 };
		/// <summary>
		/// 外形、内径、リードのエラーチェック
		/// </summary>
		/// <param name="OutR"></param>
		/// <param name="InnR"></param>
		/// <param name="LAng"></param>
		/// <param name="SkType"></param>
		/// <param name="LdType"></param>
		/// <returns></returns>
		public int ChkError(double OutR, double InnR, double LAng, int SkType, int LdType)
		{
			// Returns 1 if OutR is not positive, 2 if LAng is 0, and 3 if LdType is 3 and the
			// radii differ; otherwise it returns 0. An InnR of 0 counts as equal to OutR, so it
			// never produces 3.
			int cf = 0;
			if (OutR > 0)
			{
				if (InnR == 0) InnR = OutR;
				if (LAng == 0) cf = 2;
				else if (LdType == 3 && OutR != InnR) cf = 3;
			}
			else cf = 1;
			return cf;
		}
		public string ErrMessage(int cf)
		{
			string r = "";
			switch(cf)
			{
				case 1: r = "外形円の数値が異常です"; break;
				case 2: r = "リード角は0なので内径円を外形円と同じに設定します"; break;
				case 3: r = "リードタイプは「C」なので、内径円を外形円と同じに設定します"; break;
			}
			return r;
		}

	}
}
