/*
 * Treats a linear move as a line: G01ToLine gives back a plain ClsLine, and MakePointP and
 * MakePointZ split it into points spaced pit apart, starting from a chosen end.
 */
using ObvoZo.Cls2D;

namespace ObvoZo.Pocket
{
	/// <summary>
	/// G01 直線
	/// </summary>
	public class ClsG01 : ClsLine
	{
		public ClsG01()
			: base()
		{
		}

		public ClsLine G01ToLine()
		{
			ClsLine ln = new ClsLine();
			ln.Em.Set(this.Em);
			ln.Set(Sp, Ep);
			return ln;
		}

		public void SetG01(ClsLine obj)
		{
			this.Set(obj);
		}

		/// <summary>
		/// Psの端から他方の端までピッチpitの点列 (x,0,y)
		/// </summary>
		public ClsXYZList MakePointZ(ClsXYZ Ps, double pit)
		{
			ClsXYZList r = new ClsXYZList();
			foreach (ClsXYZ p in MakePointP(Ps, pit))
			{
				r.Add(new ClsXYZ(p.x, 0, p.y));
			}
			return r;
		}

		/// <summary>
		/// Psの端から他方の端までピッチpitの点列（始点は含まず終点を含む）
		/// </summary>
		public ClsXYZList MakePointP(ClsXYZ Ps, double pit)
		{
			ClsXYZList r = new ClsXYZList();
			// If Ps matches neither end, the walk starts from Ep.
			ClsXYZ st = Sp.IsSame(Ps) ? Sp : Ep;
			ClsXYZ ed = Sp.IsSame(Ps) ? Ep : Sp;
			double len = st.Distance3D(ed);
			// With a length of 10 and pit 3, this gives points at 3, 6 and 9, and the end point at
			// 10 is added after the loop.
			for (double l = pit; l < len; l += pit)
			{
				r.Add(st + (ed - st) * (l / len));
			}
			r.Add(new ClsXYZ(ed.x, ed.y, ed.z));
			return r;
		}
	}
}
