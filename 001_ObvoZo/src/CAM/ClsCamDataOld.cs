/*
 * Holds one cam data point as an angle in degrees, a radius and an integer curve type, and turns
 * it into a point through polarToRect on a new point set from a given centre.
 */
using System;
using ObvoZo;
using ObvoZo.Cls2D;

namespace ObvoZo.CAM
{
	/// <summary>
	/// ClsCamDataOld の概要の説明です。
	/// </summary>
	public class ClsCamDataOld
	{
		public double Ang;
		public double Rad;
		public int	  Crv;

		#region	セット
		public ClsCamDataOld()
		{
			Init();
		}
		#endregion

		#region	初期化
		public void Init()
		{
			Ang=0;
			Rad=0;
			Crv=0;
		}
		#endregion

		#region	データ値セット
		public void Set(double ang,double rr,int typ)
		{
			Ang=ang;
			Rad=rr;
			Crv=typ;
		}
		#endregion

		#region	ＸＹＺ取得
		public ClsXYZ GetXYZ(ClsXYZ pc)
		{
			ClsXYZ pp=new ClsXYZ();
			pp.Set(pc);
			// Degrees are converted to radians, so an Ang of 180 becomes Math.PI.
			double ang=(Ang*Math.PI)/180;
			ClsXYZ xyz=pp.polarToRect(Rad,ang);
			return xyz;
		}
		#endregion
	}
}
