/*
 * Extends the point type with an extra double l that travels with x, y and z; the setters copy
 * coordinates with or without l, and getXYZ returns a new plain point without l.
 */
using ObvoZo;

namespace ObvoZo.Cls2D
{
	/// <summary>
	/// ClsXYZL の概要の説明です。
	/// </summary>
	public class ClsXYZL:ClsXYZ
	{
		public double l;
		public ClsXYZL()
		{
			Set(0,0,0,0);
		}

		public ClsXYZL(ClsXYZL pp)
		{
			Set(pp);
		}

		public ClsXYZL(double len)
		{
			Init();
			l=len;
		}
		public void Init(ClsXYZ pp,double l)
		{
			this.x=pp.x;
			this.y=pp.y;
			this.z=pp.z;
			this.l=l;
		}
		public void Set(ClsXYZ pp,double ll)
		{
			this.Set(pp);
			this.l=ll;
		}
		public void Set(ClsXYZL pp)
		{
			x=pp.x;
			y=pp.y;
			z=pp.z;
			l=pp.l;
		}
		/// <summary>
		/// Unlike Set(ClsXYZ,double), this copies only the coordinates and always resets l to 0.
		/// </summary>
		public void SetL(ClsXYZ pp)
		{
			x=pp.x;
			y=pp.y;
			z=pp.z;
			l=0;
		}
		public void Set(double xx,double yy,double zz,double ll)
		{
			x=xx;
			y=yy;
			z=zz;
			l=ll;
		}
		public void Set(double ll)
		{
			l=ll;
		}
		public double getL()
		{
			return l;
		}
		public ClsXYZ getXYZ()
		{
			ClsXYZ xyz=new ClsXYZ();
			xyz.x=x;
			xyz.y=y;
			xyz.z=z;
			return xyz;

		}
		public string toString()
		{
			// The l value is appended directly after the base text, with no separator between
			// them.
			string wk=getXYZ().toString()+l;
			return wk;
		}
	}
}
