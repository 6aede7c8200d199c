/*
 * Finds the snap point nearest the cursor among figures and marks it on screen. srchFig dispatches
 * each figure by its runtime type name to the Set overloads, which add candidates lying within ll
 * according to the bit flags in CHitMode.HitMode. Lines and arcs also add their crossings with
 * later figures. The nearest candidate becomes the ClsCrossPoint result, and Draw, called after
 * srchFig has filled the candidates, erases the previous marker and draws the new one.
 */
using System.Collections;

namespace ObvoZo
{
	//*************************** ClsNearPoints ******************************
	public class ClsNearPoints
	{
		/// <summary>
		/// Static, so all instances share the candidates and drawn markers, and constructing any
		/// ClsNearPoints clears both.
		/// </summary>
		private static ArrayList VecPit = new ArrayList();
		private static ArrayList VecDrP = new ArrayList();
		public ClsHitMode CHitMode = new ClsHitMode();
		public ClsNearPoints()
		{
			VecPit.Clear();
			VecDrP.Clear();
		}
		public ClsCrossPoint srchFig(System.Drawing.Graphics Gp,
				ObvoZo.Cls2D.ClsXYZ pp, double ll, ArrayList VecFig,
				ClsSET.ClsSetData SetDt)
		{
			// Set only runs while VecPit is empty: once a figure or crossing adds a candidate,
			// later figures' snap points are not gathered, though crossings still are.
			VecPit.Clear();
			for (int i = 0; i < VecFig.Count; i++)
			{
				object ff = new object();
				ff = VecFig[i];
				// A figure whose type name matches none of the three strings is skipped.
				if (ff.GetType().ToString() ==
					ClsSET.ClsFigType.strClsPoint)
				{
					ObvoZo.Cls2D.ClsPoint objL =
						new ObvoZo.Cls2D.ClsPoint();
					objL = (ObvoZo.Cls2D.ClsPoint)VecFig[i];
					if (VecPit.Count == 0)
					{
						Set(objL, pp, ll);
					}
				}
				else if (ff.GetType().ToString() ==
					ClsSET.ClsFigType.strClsLine)
				{
					ObvoZo.Cls2D.ClsLine objL =
						new ObvoZo.Cls2D.ClsLine();
					objL = (ObvoZo.Cls2D.ClsLine)VecFig[i];
					// HitCross tests each pair once (j > i only). Intersections are added without
					// the ll distance check.
					if ((CHitMode.HitMode & ClsHitMode.HitCross) > 0 && VecFig.Count > 1)
					{
						for (int j = i + 1; j < VecFig.Count; j++)
						{
							object ff1 = new object();
							ff1 = VecFig[j];
							ClsCrossPoint c = new ClsCrossPoint();
							// Only crossing results with cf above 0 become candidates.
							c.Set(objL.cross(ff1));
							if (c.cf > 0)
							{
								ObvoZo.Cls2D.ClsXYZ c1 = new ObvoZo.Cls2D.ClsXYZ(c.compareNearPoint(pp));
								ObvoZo.Cls2D.ClsPoint p1 = new ObvoZo.Cls2D.ClsPoint();
								// FigColor doubles as a tag: 21 marks a snap point and 19 an
								// on-line foot, which srchFig maps to cf 2 and 1.
								p1.Em.FigColor = 21;
								p1.Sp.Set(c1);
								VecPit.Add(p1);
							}
						}
					}
					if (VecPit.Count == 0)
						Set(objL, pp, ll);
				}
				else if (ff.GetType().ToString() == ClsSET.ClsFigType.strClsArc)
				{
					ObvoZo.Cls2D.ClsArc objA = new ObvoZo.Cls2D.ClsArc();
					objA = (ObvoZo.Cls2D.ClsArc)VecFig[i];
					if ((CHitMode.HitMode & ClsHitMode.HitCross) > 0 &&
						VecFig.Count > 1)
					{
						for (int j = i + 1; j < VecFig.Count; j++)
						{
							object ff1 = new object();
							ff1 = VecFig[j];
							ClsCrossPoint c = new ClsCrossPoint();
							c.Set(objA.cross(ff1));
							if (c.cf > 0)
							{
								ObvoZo.Cls2D.ClsXYZ c1 = new ObvoZo.Cls2D.ClsXYZ(c.compareNearPoint(pp));
								ObvoZo.Cls2D.ClsPoint p1 = new ObvoZo.Cls2D.ClsPoint();
								p1.Em.FigColor = 21;
								p1.Sp.Set(c1);
								VecPit.Add(p1);
							}
						}
					}
					if (VecPit.Count == 0)
						Set(objA, pp, ll);
				}
			}
			// With no candidate, cf stays 0 and pa is the cursor pp itself.
			ClsCrossPoint cp = new ClsCrossPoint();
			cp.cf = 0;
			cp.pa.Set(pp);
			if (VecPit.Count > 0)
			{
				// GetNearPoint is used rather than getNearPoint because the colour tag is needed
				// to set cf.
				ObvoZo.Cls2D.ClsPoint pk = GetNearPoint(pp);
				if (pk.Em.FigColor == 19)
				{
					cp.cf = 1;
				}
				if (pk.Em.FigColor == 21)
				{
					cp.cf = 2;
				}
				cp.pa.Set(pk.Sp);
			}
			return cp;
		}
		/// <summary>
		/// Any of HitPoint, HitEdge, HitMiddle or HitOnLine enables snapping to the point's Sp.
		/// The distance must be strictly below ll.
		/// </summary>
		public void Set(ObvoZo.Cls2D.ClsPoint objL, ObvoZo.Cls2D.ClsXYZ pp, double ll)
		{
			ObvoZo.Cls2D.ClsXYZ P00 = new ObvoZo.Cls2D.ClsXYZ();
			ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
			int fg = 0;
			if ((CHitMode.HitMode & ClsHitMode.HitPoint) > 0)
			{
				fg = 1;
			}
			if ((CHitMode.HitMode & ClsHitMode.HitEdge) > 0)
			{
				fg = 1;
			}
			if ((CHitMode.HitMode & ClsHitMode.HitMiddle) > 0)
			{
				fg = 1;
			}
			if ((CHitMode.HitMode & ClsHitMode.HitOnLine) > 0)
			{
				fg = 1;
			}
			if (fg == 1)
			{
				P00.Set(objL.Sp);
				if (P00.Distance3D(pp) < ll)
				{
					P11.Em.FigColor = 21;
					P11.Sp.Set(P00);
					VecPit.Add(P11);
				}
			}
		}
		/// <summary>
		/// HitEdge adds the nearer end, HitMiddle the midpoint and HitOnLine the perpendicular foot.
		/// Each is added only when it lies strictly within ll.
		/// </summary>
		public void Set(ObvoZo.Cls2D.ClsLine objL, ObvoZo.Cls2D.ClsXYZ pp, double ll)
		{
			ObvoZo.Cls2D.ClsXYZ P00 = new ObvoZo.Cls2D.ClsXYZ();
			if ((CHitMode.HitMode & ClsHitMode.HitEdge) > 0)
			{
				int dir1 = objL.whichNearEdge(pp);
				// A whichNearEdge result of 0 selects Sp, any other value Ep.
				if (dir1 == 0)
				{
					P00.Set(objL.Sp);
				}
				else
				{
					P00.Set(objL.Ep);
				}
				if (P00.Distance3D(pp) < ll)
				{
					ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
					P11.Em.FigColor = 21;
					P11.Sp.Set(P00);
					VecPit.Add(P11);
				}
			}
			if ((CHitMode.HitMode & ClsHitMode.HitMiddle) > 0)
			{
				P00 = objL.getMiddlePoint();
				if (P00.Distance3D(pp) < ll)
				{
					ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
					P11.Em.FigColor = 21;
					P11.Sp.Set(P00);
					VecPit.Add(P11);
				}
			}
			if ((CHitMode.HitMode & ClsHitMode.HitOnLine) > 0)
			{
				P00 = objL.getVerticalPoint(pp);
				if (P00.Distance3D(pp) < ll)
				{
					// The foot is kept only when chkOnline accepts it with tolerance 1.0.
					if (objL.chkOnline(P00, 1.0) == 1)
					{
						ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
						P11.Em.FigColor = 19;
						P11.Sp.Set(P00);
						VecPit.Add(P11);
					}
				}
			}
		}
		/// <summary>
		/// Same checks as the line overload, plus the base point under HitEdge and the centre Cp
		/// under HitCenter; each candidate must lie strictly within ll.
		/// </summary>
		public void Set(ObvoZo.Cls2D.ClsArc objA, ObvoZo.Cls2D.ClsXYZ pp, double ll)
		{
			ObvoZo.Cls2D.ClsXYZ P00 = new ObvoZo.Cls2D.ClsXYZ();
			if ((CHitMode.HitMode & ClsHitMode.HitEdge) > 0)
			{
				int dir1 = objA.whichNearEdge(pp);
				if (dir1 == 0)
				{
					P00.Set(objA.Sp);
				}
				else
				{
					P00.Set(objA.Ep);
				}
				if (P00.Distance3D(pp) < ll)
				{
					ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
					P11.Em.FigColor = 21;
					P11.Sp.Set(P00);
					VecPit.Add(P11);
				}
				// Under HitEdge an arc adds GetBasePoint as well as its nearer end.
				ObvoZo.Cls2D.ClsXYZ bp = objA.GetBasePoint(pp);
				if (bp.Distance3D(pp) < ll)
				{
					ObvoZo.Cls2D.ClsPoint P111 = new ObvoZo.Cls2D.ClsPoint();
					P111.Em.FigColor = 21;
					P111.Sp.Set(bp);
					VecPit.Add(P111);
				}
			}
			if ((CHitMode.HitMode & ClsHitMode.HitMiddle) > 0)
			{
				P00 = objA.getMiddlePoint();
				if (P00.Distance3D(pp) < ll)
				{
					ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
					P11.Em.FigColor = 21;
					P11.Sp.Set(P00);
					VecPit.Add(P11);
				}
			}
			if ((CHitMode.HitMode & ClsHitMode.HitOnLine) > 0)
			{
				P00 = objA.getVerticalPoint(pp);
				if (P00.Distance3D(pp) < ll)
				{
					ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
					P11.Em.FigColor = 19;
					P11.Sp.Set(P00);
					VecPit.Add(P11);
				}
			}
			// HitCenter is handled only for arcs.
			if ((CHitMode.HitMode & ClsHitMode.HitCenter) > 0)
			{
				P00 = objA.Cp;
				if (P00.Distance3D(pp) < ll)
				{
					ObvoZo.Cls2D.ClsPoint P11 = new ObvoZo.Cls2D.ClsPoint();
					P11.Em.FigColor = 21;
					P11.Sp.Set(P00);
					VecPit.Add(P11);
				}
			}
		}
		/// <summary>
		/// Erases the markers from the previous call by redrawing them in the background colour,
		/// newest first, then draws the nearest candidate and records it for the next erase; with
		/// no candidate it returns a new ClsXYZ and draws nothing.
		/// </summary>
		public ObvoZo.Cls2D.ClsXYZ Draw(System.Drawing.Graphics Gp, ObvoZo.Cls2D.ClsXYZ pp, ClsSET.ClsSetData SetDt)
		{
			ObvoZo.Cls2D.ClsXYZ cp = new ObvoZo.Cls2D.ClsXYZ();
			int n1 = VecDrP.Count;
			for (int i1 = n1 - 1; i1 >= 0; i1--)
			{
				ObvoZo.Cls2D.ClsXYZ xyz = new ObvoZo.Cls2D.ClsXYZ();
				xyz.Set((ObvoZo.Cls2D.ClsXYZ)(VecDrP[i1]));
				xyz.draw(Gp, SetDt, ClsSET.ClsColor.BackColor, 1);
				VecDrP.RemoveAt(i1);
			}
			if (VecPit.Count > 0)
			{
				cp = getNearPoint(pp);
				cp.draw(Gp, SetDt);
				VecDrP.Add(cp);
			}
			return cp;
		}
		/// <summary>
		/// Linear scan where the strict &gt; keeps the earliest of equal distances, e.g. 3, 2, 2
		/// picks index 1; it returns coordinates only, while GetNearPoint scans the same way but
		/// returns the point with its tag.
		/// </summary>
		public ObvoZo.Cls2D.ClsXYZ getNearPoint(ObvoZo.Cls2D.ClsXYZ pp)
		{
			ObvoZo.Cls2D.ClsXYZ P0000 = new ObvoZo.Cls2D.ClsXYZ();
			int MAX = VecPit.Count;
			if (MAX > 0)
			{
				P0000.Set(((ObvoZo.Cls2D.ClsPoint)(VecPit[0])).Sp);
				double ll = P0000.Distance3D(pp);
				for (int i = 1; i < MAX; i++)
				{
					ObvoZo.Cls2D.ClsXYZ PP = new ObvoZo.Cls2D.ClsXYZ(((ObvoZo.Cls2D.ClsPoint)(VecPit[i])).Sp);
					double ll2 = PP.Distance3D(pp);
					if (ll > ll2)
					{
						P0000.Set(PP);
						ll = ll2;
					}
				}
			}
			return P0000;
		}
		/// <summary>
		/// Returns a new point filled by Set from the nearest candidate, or an unfilled ClsPoint
		/// when VecPit is empty.
		/// </summary>
		public ObvoZo.Cls2D.ClsPoint GetNearPoint(ObvoZo.Cls2D.ClsXYZ pp)
		{
			ObvoZo.Cls2D.ClsPoint P0000 = new ObvoZo.Cls2D.ClsPoint();
			int MAX = VecPit.Count;
			if (MAX > 0)
			{
				P0000.Set((ObvoZo.Cls2D.ClsPoint)(VecPit[0]));
				double ll = P0000.Sp.Distance3D(pp);
				for (int i = 1; i < MAX; i++)
				{
					ObvoZo.Cls2D.ClsPoint PP = (ObvoZo.Cls2D.ClsPoint)(VecPit[i]);
					ObvoZo.Cls2D.ClsXYZ sp = new ObvoZo.Cls2D.ClsXYZ(PP.Sp);
					double ll2 = sp.Distance3D(pp);
					if (ll > ll2)
					{
						P0000.Set(PP);
						ll = ll2;
					}
				}
			}
			return P0000;
		}
	}
}
