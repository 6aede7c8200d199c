/*
 * Holds a drawing scale given as the text pair A and B, which setScale turns into the ratio A/B,
 * stored both as one number and as an equal X/Y/Z vector. Static helpers convert between meters
 * and millimetres with the shared factor CVT_SCALE.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ObvoZo;
using ObvoZo.Cls3D;
using ObvoZo.Cls2D;


using ObvoZo.ClsNC;


namespace ObvoZo.ClsSET
{
	/// <summary>
	/// ClsScale の概要の説明です。
	/// **********************
	/// 寸法データ
	/// **********************/
	/// </summary>
	public class ClsScale
	{
		/// <summary>
		/// Shared by every instance and by the static conversions; changing it changes both
		/// meterToMM and mmToMeter everywhere.
		/// </summary>
		public static double	CVT_SCALE	= 1000;
		public double	scale;
		public string 	scaleA = "";
		public string	scaleB = "";
		public ClsXYZ	Scale	= new	ClsXYZ();

		public ClsScale()
		{
			Init();
		}
		
		public void	Init()
		{
			scaleA	= "1";
			scaleB	= "1";
			scale	= 1d;
			Scale.Set(1,1,1);
		}
		
		/// <summary>
		/// The ratio is A divided by B, e.g. "1" and "50" give 0.02. Double division does not
		/// throw, so a B that parses as 0 gives infinity or NaN.
		/// </summary>
		public double	setScale(string strA,string strB)
		{
			scaleA	= strA;
			scaleB	= strB;

			double	aaa	= ClsValue.StrToDouble(strA);
			double	bbb	= ClsValue.StrToDouble(strB);

			scale = aaa / bbb;

			Scale.Set(scale,scale,scale);
			return	scale;
		}
		
		public double	getScale()
		{
			return	scale;
		}
		
		public string	getScaleStr()
		{
			return	scaleA + "/" + scaleB;
		}
		
		public string	getScaleA()
		{
			return	scaleA;
		}
		
		public string	getScaleB()
		{
			return	scaleB;
		}
		/********************************************/
		/*	加工単位「M」を「ｍｍ」に変換			*/
		/********************************************/
		public static double	meterToMM(double xx)
		{
			return	xx * CVT_SCALE;
		}
		
		/********************************************/
		/*	加工単位「ｍｍ」を「M」に変換			*/
		/********************************************/
		public static double	mmToMeter(double xx)
		{
			return	xx / CVT_SCALE;
		}
	}
}
