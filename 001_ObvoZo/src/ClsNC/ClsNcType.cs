/*
 * Full type-name strings of NC and 2D figure classes, in GetType().ToString() form.
 */
namespace ObvoZo.ClsNC
{
	class ClsNcType
	{
		public const string strGLine = "ObvoZo.ClsNC.ClsGLine";
		public const string strGArc = "ObvoZo.ClsNC.ClsGArc";
		public const string strGNop = "ObvoZo.ClsNC.ClsNop";
		public const string strNop = "ObvoZo.Cls2D.ClsNop";
	}
}
