/*
 * Holds one cam point as a number, an angle in degrees and a radius, plus a rectangular point pp.
 * GetXYZ turns angle and radius into pp around a given centre, and GetAngRad goes back from pp to
 * angle and radius. toString, toList and toList2 write the values as fixed-width comma text, and
 * GetListData reads a toList line back.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

using ObvoZo.Cls2D;

namespace ObvoZo.CAM
{
	/// <summary>
	/// ClsCamData の概要の説明です。
	/// </summary>
	public class ClsCamData
	{
		public int     No  = 0;
		public double  Ang = 0;
		public double  Rad = 0;

		public  ClsXYZ pp = new ClsXYZ();

		public ClsCamData()
		{
			Init();
		}
		public void Init()
		{
			No  = 0;
			Ang = 0;
			Rad = 0;
			pp  = new ClsXYZ(); 
		}
		public void Set(double ang,double rr)
		{
			Ang = ang;
			Rad = rr;
		}
		public void Set(ClsCamData obj)
		{
			No  = obj.No;
			Ang = obj.Ang;
			Rad = obj.Rad;
			pp.Set(obj.pp);
		}
		public ClsXYZ GetXYZ(ClsXYZ pc)
		{
			// Ang is kept in degrees and converted to radians before polarToRect, e.g. 90 gives
			// PI/2 ≈ 1.5708.
			double aa1 = Ang * System.Math.PI / 180;
			// pp is reassigned to the returned point, so GetXYZ both updates this object and
			// returns its new pp.
			pp = pc.polarToRect(Rad,aa1);
			return pp;
		}
		public void GetAngRad(ClsXYZ pc)
		{
			double len1 = pp.Distance3D(pc);
			Rad = len1;
			
			double ang1 = pc.aTan3(pp) * 180 / System.Math.PI;
			// Folds negative angles into the positive range by adding 360, e.g. -90 becomes 270.
			if (ang1 < 0)
			{
				ang1 += 360;
			}
			Ang = ang1;
		}
		public string toString()
		{
			string  str    = Ang.ToString("##0.000").PadLeft(10)+",";
			str = str + Rad.ToString("##0.000").PadLeft(10)+",";
			str = str + pp.x.ToString("##0.000").PadLeft(10)+",";
			str = str + pp.y.ToString("##0.000").PadLeft(10)+",";
			str = str + pp.z.ToString("##0.000").PadLeft(10);

			return str;
		}
		public string toList()
		{
			// The "###" format prints nothing for 0, so No = 0 appears as three spaces.
			string  str    = No.ToString("###").PadLeft(3,' ')+",";
			str = str + Ang.ToString("##0.000").PadLeft(9,' ')+",";
			str = str + Rad.ToString("##0.000").PadLeft(9,' ')+",";

			return str;
		}
		/// <summary>
		/// Same as toList without the No field, so GetListData cannot read this layout back.
		/// </summary>
		public string toList2()
		{
			string  str    = "";
			str = str + Ang.ToString("##0.000").PadLeft(9,' ')+",";
			str = str + Rad.ToString("##0.000").PadLeft(9,' ')+",";
			
			return str;
		}
		/// <summary>
		/// Reads toList's layout, with field 0 as No, field 1 as Ang and field 2 as Rad. It leaves
		/// pp unchanged and returns this.
		/// </summary>
		public ClsCamData GetListData(string str)
		{
			string   buf;
			
			buf    = ClsValue.GetStrCommaPos(str,0);
			No     = ClsValue.StrToInt(buf);

			buf    = ClsValue.GetStrCommaPos(str,1);
			Ang    = ClsValue.StrToDouble(buf);

			buf    = ClsValue.GetStrCommaPos(str,2);
			Rad    = ClsValue.StrToDouble(buf);

			return this;
		}
	}
}
