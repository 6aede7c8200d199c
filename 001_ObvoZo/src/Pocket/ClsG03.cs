/*
 * Arc subclass that converts to a plain ClsArc and samples points along itself at a fixed pitch.
 * It walks from whichever end matches the given start point and places each point in the XZ plane
 * with y set to 0.
 */
using System.Windows.Forms;

using ObvoZo;
using ObvoZo.Cls2D ;

namespace ObvoZo.Pocket
{
	public class ClsG03 : ClsArc
	{
		public ClsG03()
		{
			this.Init();
		}

		public ClsArc G03ToArc()
		{
			ClsArc Arc = new ClsArc();

			Arc.Em.Set(this.Em);
			Arc.Set(this.Cp,this.rr,this.Sp,this.Ep);

			return Arc;
		}
		public void SetG03(ClsArc obj)
		{
			this.Set(obj);
		}

		public ClsXYZList MakePointZ(ClsXYZ Ps,double pit)
		{
			ClsXYZList lst = new ClsXYZList();
			// The angle step is pitch over radius: pit 1 and rr 10 give K = 0.1 per step.
			double K = pit / this.rr;
			ClsXYZ SEagl = this.getAngle();
			double S = SEagl.x;		// 始点角度
			double E = SEagl.y;		// 終点角度

			// From the start, angles rise from S+K while below E, and Ep is appended exactly so
			// the last point is the end even when the span is not a multiple of K. The other
			// branch descends from E−K and ends with Sp.
			if (this.Sp.IsSame(Ps))
			{
				// 始点から
				ClsXYZ ptx = new ClsXYZ();
				ClsXYZ p = new ClsXYZ();
				S += K;
				while (S < E)
				{
					ptx = this.Cp.polarToRect(this.rr,S);
					// The arc's planar y becomes z.
					p = new ClsXYZ(ptx.x,0,ptx.y);
					lst.Add(p);
					S += K;
				}
                p = new ClsXYZ(this.Ep.x, 0, this.Ep.y);
				lst.Add(p);
			}
			else
			{
				// 終点から
				ClsXYZ ptx = new ClsXYZ();
				ClsXYZ p = new ClsXYZ();

				E -= K;
				while (E > S)
				{
					ptx = this.Cp.polarToRect(this.rr,E);
					p = new ClsXYZ(ptx.x,0,ptx.y);
					lst.Add(p);
					E -= K;
				}
                p = new ClsXYZ(this.Sp.x, 0, this.Sp.y);
				lst.Add(p);				
			}

			return lst;
		}
	}
}
