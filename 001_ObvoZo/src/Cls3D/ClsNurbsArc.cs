/*
 * Models a 3D circular arc as a cubic rational NURBS segment. Callers set pC, pS, pE, rr and ang,
 * and CalcAngle can compute ang about a plane normal. CreateCircleValue then fills four weights
 * and four control points from those fields.
 */
using System;
using System.Collections;
using ObvoZo.Cls2D;

namespace ObvoZo.Cls3D
{
	public class ClsNurbsArc
	{
		public const double admittance = 0.00000001;
		public double rr = 0;
		public double ang = 0;
		public ClsXYZ pC = new ClsXYZ(); // Áß½É
		public ClsXYZ pS = new ClsXYZ(); // ½ÃÀÛ Á¡
		public ClsXYZ pE = new ClsXYZ(); // ³¡ ÁÁ
		public ArrayList weights = new ArrayList(); // °¡ÁßÄ¡
		public ArrayList cPoints = new ArrayList(); // Á¦¾îÁ¡


		public ClsNurbsArc()
		{
		}

		public bool IsZero(double aa)
		{
			// µÎ ¼öÀÇ Â÷°¡ °è»ê ¿ÀÂ÷¹üÀ§ ³»¿¡ ÀÖÀ¸¸é true
			return (Math.Abs(aa) < admittance) ? true : false;
		}

		public bool IsSame(double aa, double bb)
		{
			return IsZero(aa - bb);
		}

		/// <summary>
		/// Measures the sweep from start to end about Normal, in the range [0, 2π). ps and vi =
		/// Normal × ps form a frame in the arc plane, and the end direction's coordinates in that
		/// frame feed Atan2.
		/// </summary>
		public double CalcAngle(ClsXYZ Normal)
		{
			double aa;

			ClsXYZ ps = new ClsXYZ();
			ps.Set(pS);
			ps.minus(pC);
			ps.normal();

			ClsXYZ vn = new ClsXYZ();
			vn.Set(Normal);
			vn.normal();

			ClsXYZ vi = new ClsXYZ();
			vi = vn.oprod(ps);
			vi.normal();

			ClsXYZ pe = new ClsXYZ();
			pe.Set(pE);
			pe.minus(pC);
			pe.normal();

			double x = pe.iprod(ps);
			double y = pe.iprod(vi);

			aa = Math.Atan2(y, x);

			// Snapping near-zero values keeps a tiny negative from wrapping to nearly 2π; a real
			// negative such as -π/2 wraps to 3π/2.
			if (IsZero(aa))
			{
				aa = 0.0;
			}

			while (aa < 0.0)
			{
				aa += 2.0 * Math.PI;
			}

			return aa;
		}

		/// <summary>
		/// Halves ang in place, so call this only once for each value of ang. It builds the
		/// quadratic arc with weights 1, cos(half), 1 and degree-elevates it to cubic; a quarter
		/// arc gives w = 0.7071 and weights 1, 0.805, 0.805, 1.
		/// </summary>
		public void CreateCircleValue(ClsXYZ Normal)
		{
			ang *= 0.5;

			double[] ww = new double[3];
			ww[0] = 1.0;
			ww[1] = Math.Cos(ang);
			ww[2] = 1.0;

			weights.Clear();
			weights.Add(ww[0]);
			weights.Add((ww[0] + 2.0 * ww[1]) / 3.0);
			weights.Add((2.0 * ww[1] + ww[2]) / 3.0);
			weights.Add(ww[2]);

			ClsXYZ[] pp = { new ClsXYZ(), new ClsXYZ(), new ClsXYZ() };
			pp[0].Set(pS);
			pp[2].Set(pE);

			ClsXYZ p0 = new ClsXYZ();
			p0.Set(pS);
			p0 = p0.average(pS, pE);

			ClsXYZ tan = new ClsXYZ();

			// At a half-turn the chord midpoint sits on pC, so the bisector direction comes from
			// Normal crossed with the start direction instead.
			if (IsSame(2.0 * ang, Math.PI)) // 2 * ¸¦ ÇØ¾ßÇÔ
			{
				ClsXYZ ax = new ClsXYZ();
				ax.Set(pS);
				ax.minus(pC);
				ax.normal();

				tan = Normal.oprod(ax);
			}
			else
			{
				tan = p0.minus(pC);
				tan.normal();
			}

			// The quadratic middle point lies on the bisector at rr/cos(half), where the end
			// tangents meet; for a quarter arc that is about 1.414·rr.
			double radius = rr / Math.Cos(ang);
			pp[1].Set(pC);
			pp[1].plus(tan.Multiple(radius));

			cPoints.Clear();
			cPoints.Add(pp[0]);

			ClsXYZ w00 = new ClsXYZ();
			w00.Set(pp[0]);
			w00.Multiple(ww[0] / (ww[0] + 2.0 * ww[1]));
			ClsXYZ w01 = new ClsXYZ();
			w01.Set(pp[1]);
			w01.Multiple(2.0 * ww[1] / (ww[0] + 2.0 * ww[1]));

			ClsXYZ w011 = new ClsXYZ();
			w011 = new ClsXYZ(w00).plus(w01);
			cPoints.Add(w011);

			w01.Set(pp[1]);
			w01.Multiple(2.0 * ww[1] / (2.0 * ww[1] + ww[2]));

			ClsXYZ w02 = new ClsXYZ();
			w02.Set(pp[2]);
			w02.Multiple(ww[2] / (2.0 * ww[1] + ww[2]));

			w011 = new ClsXYZ(w01).plus(w02);
			cPoints.Add(w011);
			cPoints.Add(pp[2]);
		}

		public void ModifyArcValue(ClsXYZ Normal)
		{
		}
	}
}
