/*
 * Routes geometric and bookkeeping operations on figures held as plain object references. Each
 * figure is identified by comparing the full name of its runtime type with string constants in
 * ClsFigType, then cast and handed to its own method. Lines, arcs and the Pocket G01, G02 and G03
 * moves share helpers for endpoint access, offsetting, trimming, intersection and distance.
 * Points, texts, dimensions, NC data, nodes, branches, chinretsu figures and vector figures take
 * part in drawing, comparison and the Em.Del deletion flag. G02 is read with its Sp and Ep
 * exchanged in the start/end accessors and in GetDirection, and G03 offsets receive the side
 * switch negated. All methods are static; the one piece of shared state is the csData settings
 * object, which Draw overwrites on each call, and vector figures are handled by recursion over
 * their elements.
 */
namespace ObvoZo.ClsSET
{
	using System;
	using System.Collections;
	using System.Drawing;

	using ObvoZo.Cls2D;
	using ObvoZo.ClsDim;
	using ObvoZo.ClsVector;
	using ObvoZo.ClsElectric;
	using ObvoZo.Chinretsu;

	/// <summary>
	/// Holds no instance state; the constructor below does nothing, and every method is called
	/// through the class.
	/// </summary>
	public class ClsFig
	{
		public ClsFig()
		{
		}

		/// <summary>
		/// Values for the SwSE argument of GetOffsetDirectLine; for a G02 move, SwStart (0) selects
		/// the second line returned by OffsetDirectLines, and any other value selects the first.
		/// </summary>
		public const int SwStart = 0;
		public const int SwEnd = 1;
		/// <summary>
		/// These equal the off values that chkEdge2 tests for a full circle, where off decides
		/// whether a point inside or outside the radius yields 1 or 2.
		/// </summary>
		public const int OffsetLeft = 1;
		public const int OffsetRight = 2;

		/// <summary>
		/// Settings object read only by Draw. Each call loads the caller's ClsSetData into it with
		/// Set and may then apply SetSheetFmt to it, so the sheet-format change is made on this
		/// instance and not on the caller's object. Because it is static, whatever one Draw call
		/// leaves here is replaced by the next.
		/// </summary>
		static ClsSetData csData = new ClsSetData();

		/// <summary>
		/// Returns one endpoint of a path figure, chosen by how pp matches it. chkEdge classifies
		/// pp with tolerance EPSS; a result of 1 returns the figure's Ep and 2 returns its Sp. A
		/// result of 0, or a type outside the five path types, leaves npp as the freshly
		/// constructed ClsXYZ.
		/// </summary>
		public static ClsXYZ getNextEdge(object Obj, ClsXYZ pp)
		{
			// Step 1. 端点取得

			ClsXYZ npp = new ClsXYZ();

			// Any value other than 1 or 2 falls through every branch below.
			int sw = chkEdge(Obj, pp);

			if (sw > 0)
			{
				// Types are matched by their full type name string, so only these exact classes
				// take a branch; a derived class has a different name and is not recognised.
				if (Obj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine ssj = new ClsLine();
					ssj = (ClsLine)Obj;
					if (sw == 1)
					{
						npp = ssj.Ep;
					}
					if (sw == 2)
					{
						npp = ssj.Sp;
					}
				}
				else if (Obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc ssj = new ClsArc();
					ssj = (ClsArc)Obj;
					if (sw == 1)
					{
						npp = ssj.Ep;
					}
					if (sw == 2)
					{
						npp = ssj.Sp;
					}
				}
				else if (Obj.GetType().ToString() == ClsFigType.strClsG01)
				{
					Pocket.ClsG01 ssj = (Pocket.ClsG01)Obj;
					if (sw == 1)
					{
						npp = ssj.Ep;
					}
					if (sw == 2)
					{
						npp = ssj.Sp;
					}
				}
				else if (Obj.GetType().ToString() == ClsFigType.strClsG02)
				{
					Pocket.ClsG02 ssj = (Pocket.ClsG02)Obj;
					if (sw == 1)
					{
						npp = ssj.Ep;
					}
					if (sw == 2)
					{
						npp = ssj.Sp;
					}
				}
				else if (Obj.GetType().ToString() == ClsFigType.strClsG03)
				{
					Pocket.ClsG03 ssj = (Pocket.ClsG03)Obj;
					if (sw == 1)
					{
						npp = ssj.Ep;
					}
					if (sw == 2)
					{
						npp = ssj.Sp;
					}
				}
			}
			// The point is assigned directly from the figure's Sp or Ep, unlike GetStartPoint and
			// GetEndPoint, which fill a new ClsXYZ through Set.
			return npp;
		}

		/// <summary>
		/// Asks a line, arc or G01/G02/G03 move to classify pp against its ends through that type's
		/// searchEdge, using the shared tolerance ClsCrossPoint.EPSS. Any other type gives 0.
		/// getNextEdge and GetOffsetFig act on the results 1 and 2.
		/// </summary>
		public static int chkEdge(object Obj, ClsXYZ pp)
		{
			int sw = 0;

			if (Obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine ssj = new ClsLine();
				ssj = (ClsLine)Obj;
				sw = ssj.searchEdge(pp, ClsCrossPoint.EPSS);
			}
			else if (Obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc ssj = new ClsArc();
				ssj = (ClsArc)Obj;
				sw = ssj.searchEdge(pp, ClsCrossPoint.EPSS);
			}
			else if (Obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 ssj = (Pocket.ClsG01)Obj;
				sw = ssj.searchEdge(pp, ClsCrossPoint.EPSS);
			}
			else if (Obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 ssj = (Pocket.ClsG02)Obj;
				sw = ssj.searchEdge(pp, ClsCrossPoint.EPSS);
			}
			else if (Obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 ssj = (Pocket.ClsG03)Obj;
				sw = ssj.searchEdge(pp, ClsCrossPoint.EPSS);
			}

			return sw;
		}


		/// <summary>
		/// Variant of chkEdge used by GetStartObj and GetEndObj. A line is tested with searchEdge
		/// on pp, as in chkEdge, and G01, G02 and G03 moves are not handled and give 0. An arc that
		/// is not a full circle also uses searchEdge on pp. For a full circle, pp is ignored and
		/// the answer depends on where sp lies relative to the radius and on off.
		/// </summary>
		public static int chkEdge2(object Obj, ClsXYZ sp, ClsXYZ pp, int off)
		{
			int sw = 0;

			if (Obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine ssj = new ClsLine();
				ssj = (ClsLine)Obj;
				sw = ssj.searchEdge(pp, ClsCrossPoint.EPSS);
			}
			if (Obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc ssj = new ClsArc();
				ssj = (ClsArc)Obj;
				if (ssj.IsCircle() == true)
				{
					// Example with a circle of radius 10: sp at distance 4 is inside, so off 1
					// gives 2 and off 2 gives 1. sp at distance 12 is outside, so off 2 gives 2
					// and off 1 gives 1. A distance exactly equal to rr counts as outside.
					double dd = ssj.Cp.Distance2D(sp);
					if (dd < ssj.rr)
					{
						sw = 1;
						if (off == 1)
						{
							sw = 2;
						}
					}
					else
					{
						sw = 1;
						if (off == 2)
						{
							sw = 2;
						}
					}
				}
				else
				{
					sw = ssj.searchEdge(pp, ClsCrossPoint.EPSS);
				}
			}
			return sw;
		}


		/// <summary>
		/// Builds a new figure for the part of objSt between sp and ep, and chkEdge2 receives ep as
		/// the point to classify. A line is first set from objSt and then given sp and ep as its
		/// ends. An arc keeps the center and radius of objSt, and the order of its ends follows the
		/// chkEdge2 result. Any other type returns a plain new object.
		/// </summary>
		public static object GetStartObj(object objSt, ClsXYZ sp, ClsXYZ ep, int off)
		{
			// Step 1. 集合取得

			object obj = new object();

			int sw = chkEdge2(objSt, sp, ep, off);

			if (objSt.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine objB = new ClsLine();
				objB.Set((ClsLine)objSt);
				objB.Set(sp, ep);
				obj = objB;
			}
			if (objSt.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc objA = new ClsArc();
				objA = (ClsArc)objSt;
				ClsArc objB = new ClsArc();
				objB.Set(objA);
				// When the source arc's two ends coincide within EPSS, both ends of the copy are
				// placed on sp and the chkEdge2 result is not used.
				if (objB.Sp.Distance2D(objB.Ep) < ClsCrossPoint.EPSS)
				{
					objB.Sp.Set(sp);
					objB.Ep.Set(sp);
				}
				else
				{
					// sw 1 sets the arc from ep to sp, and sw 2 from sp to ep; with 0 or any other
					// value, the copy keeps the ends it took from objA.
					if (sw == 1)
					{
						objB.Set(objA.Cp, objA.rr, ep, sp);
					}
					else if (sw == 2)
					{
						objB.Set(objA.Cp, objA.rr, sp, ep);
					}
				}
				obj = objB;
			}
			return obj;
		}

		/// <summary>
		/// Counterpart of GetStartObj for the piece that closes the cut. chkEdge2 receives the
		/// points swapped, with ep as sp and sp as the point to classify. The end order chosen for
		/// each sw value is the reverse of GetStartObj. Unlike GetStartObj, a line here is built
		/// only from sp and ep, without first being set from objSt.
		/// </summary>
		public static object GetEndObj(object objSt, ClsXYZ sp, ClsXYZ ep, int off)
		{
			// Step 1. 集合取得

			object obj = new object();

			int sw = chkEdge2(objSt, ep, sp, off);

			if (objSt.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine objB = new ClsLine();
				objB.Set(sp, ep);
				obj = objB;
			}
			if (objSt.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc objA = new ClsArc();
				objA = (ClsArc)objSt;
				ClsArc objB = new ClsArc(objA);
				// Coinciding ends collapse onto ep here rather than onto sp.
				if (objB.Sp.Distance2D(objB.Ep) < ClsCrossPoint.EPSS)
				{
					objB.Sp.Set(ep);
					objB.Ep.Set(ep);
				}
				else
				{
					if (sw == 1)
					{
						objB.Set(objA.Cp, objA.rr, sp, ep);
					}
					else if (sw == 2)
					{
						objB.Set(objA.Cp, objA.rr, ep, sp);
					}
				}
				obj = objB;
			}
			return obj;
		}

		/// <summary>
		/// Builds the piece between sp and ep with no orientation test. A line runs from sp to ep,
		/// and an arc is a copy with the same center and radius running from sp to ep. If the arc's
		/// ends coincide within EPSS, both ends are put on ep. Other types return a plain new
		/// object.
		/// </summary>
		public static object GetFinalCutObj(object objSt, ClsXYZ sp, ClsXYZ ep)
		{
			// Step 1. 集合取得

			object obj = new object();

			if (objSt.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine objB = new ClsLine();
				objB.Set(sp, ep);
				obj = objB;
			}
			if (objSt.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc objA = new ClsArc();
				objA = (ClsArc)objSt;
				ClsArc objB = new ClsArc(objA);
				if (objB.Sp.Distance2D(objB.Ep) < ClsCrossPoint.EPSS)
				{
					objB.Sp.Set(ep);
					objB.Ep.Set(ep);
				}
				else
				{
					objB.Set(objA.Cp, objA.rr, sp, ep);
				}
				obj = objB;
			}
			return obj;
		}

		/// <summary>
		/// Appends every element of DatB to DatA in order and returns DatA itself, so the caller's
		/// first list is changed in place and DatB is left as it is. The count is read once before
		/// the loop, so passing the same list for both arguments appends one copy of its items and
		/// then ends.
		/// </summary>
		public static ArrayList ListAdd(ArrayList DatA, ArrayList DatB)
		{
			int lenB = DatB.Count;

			for (int i = 0; i < lenB; i++)
			{
				DatA.Add(DatB[i]);
			}

			return DatA;
		}

		/// <summary>
		/// Returns 1 when pp is on the side this method recognises for the figure, otherwise -1.
		/// For a line, the direction from the foot vp to pp is compared with the line's direction
		/// turned back by a quarter turn. For an arc, 1 means pp is farther from the center than
		/// the radius. G01, G02, G03 and other types return -1.
		/// </summary>
		public static int GetOffsetDirection(object Fig, ClsXYZ pp)
		{
			int sw = -1;

			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = new ClsLine();
				fig = (ClsLine)Fig;

				// tha is the angle from Sp to Ep, and thb further down is the angle from vp to pp,
				// both measured by aTan3.
				double tha = fig.Sp.aTan3(fig.Ep);

				ClsXYZ vp = fig.getVerticalPoint(pp);

				double thb = vp.aTan3(pp);

				double pai2 = Math.PI / 2.00;
				// thc is tha minus a quarter turn, raised by whole turns until it is not negative.
				// Both the raw and the wrapped value are compared with thb, so a match is found
				// whether or not thb comes back below zero. Example: for a line from (0,0) to
				// (10,0), tha is 0, tha − π/2 is −π/2 and thc becomes 3π/2; sw becomes 1 only if
				// thb is within EPSS of one of these two values.
				double thc = tha - pai2;
				while (thc < 0.00)
				{
					thc += 2.00 * Math.PI;
				}

				if (Math.Abs(tha - pai2 - thb) < ClsCrossPoint.EPSS)
				{
					sw = 1;
				}
				if (Math.Abs(thc - thb) < ClsCrossPoint.EPSS)
				{
					sw = 1;
				}
			}
			if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = new ClsArc();
				fig = (ClsArc)Fig;

				double rr = fig.Cp.Distance2D(pp);

				// A point exactly on the circle gives -1, because only a strictly larger distance
				// sets 1.
				if (rr > fig.rr)
				{
					sw = 1;
				}
			}
			return sw;
		}


		/// <summary>
		/// Gives a figure's start as a new ClsXYZ filled through Set, not as the figure's own point
		/// object. For G02 the Ep field is returned as the start, and GetEndPoint, SetStartPoint,
		/// SetEndPoint and GetDirection use the same exchange. Unsupported types return a default
		/// ClsXYZ.
		/// </summary>
		public static ClsXYZ GetStartPoint(object Fig)
		{
			ClsXYZ pp = new ClsXYZ();

			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)Fig;
				pp.Set(fig.Sp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)Fig;
				pp.Set(fig.Sp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)Fig;
				pp.Set(fig.Sp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)Fig;
				pp.Set(fig.Ep);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)Fig;
				pp.Set(fig.Sp);
			}
			return pp;
		}

		/// <summary>
		/// Assigns pp itself as the figure's start, changing the figure passed in, and returns that
		/// same object. For G02 the start is stored in Ep, matching GetStartPoint. Unsupported
		/// types are returned unchanged.
		/// </summary>
		public static object SetStartPoint(object Fig, ClsXYZ pp)
		{
			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)Fig;
				fig.Sp = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)Fig;
				fig.Sp = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)Fig;
				fig.Sp = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)Fig;
				fig.Ep = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)Fig;
				fig.Sp = pp;
			}
			return Fig;
		}

		/// <summary>
		/// Mirror of GetStartPoint: returns the end as a new ClsXYZ, taken from Sp for G02; other
		/// types give a default ClsXYZ.
		/// </summary>
		public static ClsXYZ GetEndPoint(object Fig)
		{
			ClsXYZ pp = new ClsXYZ();

			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)Fig;
				pp.Set(fig.Ep);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)Fig;
				pp.Set(fig.Ep);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)Fig;
				pp.Set(fig.Ep);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)Fig;
				pp.Set(fig.Sp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)Fig;
				pp.Set(fig.Ep);
			}
			return pp;
		}

		/// <summary>
		/// Mirror of SetStartPoint: stores pp as the end, in Sp for G02, and returns the same
		/// object.
		/// </summary>
		public static object SetEndPoint(object Fig, ClsXYZ pp)
		{
			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)Fig;
				fig.Ep = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)Fig;
				fig.Ep = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)Fig;
				fig.Ep = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)Fig;
				fig.Sp = pp;
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)Fig;
				fig.Ep = pp;
			}
			return Fig;
		}


		/// <summary>
		/// Offsets a figure by distance ll, with the sign chosen by which end pp matches. A chkEdge
		/// result of 2 negates the distance, and arcs receive the opposite sign to lines. Example
		/// with ll 2: sw 2 gives rr -2, so a line is offset by -2 and an arc by 2. sw 0 or 1 gives
		/// a line offset of 2 and an arc offset of -2. Other types return a plain new object.
		/// </summary>
		public static object GetOffsetFig(object Fig, ClsXYZ pp, double ll)
		{
			int sw = chkEdge(Fig, pp);

			double rr = ll;
			if (sw == 2)
			{
				rr = -ll;
			}

			object Obj = new object();

			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine ssj = (ClsLine)Fig;
				Obj = ssj.offSet(rr);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc ssj = (ClsArc)Fig;
				Obj = ssj.offSet(-rr);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG01)
			{
				// G01 is offset through a ClsLine cast here, and G02 and G03 through ClsArc casts
				// below.
				ClsLine ssj = (ClsLine)Fig;
				Obj = ssj.offSet(rr);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG02)
			{
				ClsArc ssj = (ClsArc)Fig;
				Obj = ssj.offSet(-rr);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG03)
			{
				ClsArc ssj = (ClsArc)Fig;
				Obj = ssj.offSet(-rr);
			}

			return Obj;
		}

		/// <summary>
		/// Returns the point the figure's getVerticalPoint gives for pp; G02 and G03 go through
		/// ClsArc casts. Other types return a default ClsXYZ.
		/// </summary>
		public static ClsXYZ GetVeritcalPoint(object Fig, ClsXYZ pp)
		{
			ClsXYZ vp = new ClsXYZ();

			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine ssj = (ClsLine)Fig;
				vp = ssj.getVerticalPoint(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc ssj = (ClsArc)Fig;
				vp = ssj.getVerticalPoint(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 ssj = (Pocket.ClsG01)Fig;
				vp = ssj.getVerticalPoint(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG02)
			{
				ClsArc ssj = (ClsArc)Fig;
				vp = ssj.getVerticalPoint(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG03)
			{
				ClsArc ssj = (ClsArc)Fig;
				vp = ssj.getVerticalPoint(pp);
			}
			return vp;
		}

		/// <summary>
		/// For angles within one turn of each other, returns the sign of the shorter turn from thb
		/// to tha. The result is 1 when tha is reached by increasing the angle by at most half a
		/// turn, and -1 when it is reached by decreasing it. Angles within EPSS of each other
		/// return 1, as does a difference of exactly π. Examples: tha 0.5 and thb 0.2 give 1; tha
		/// 0.2 and thb 0.5 give -1; tha 6.0 and thb 0.1 give -1, since the difference exceeds π;
		/// tha 0.1 and thb 6.0 give 1.
		/// </summary>
		public static int ChkAngle(double tha, double thb)
		{
			int sw = 1;

			double cha = Math.Abs(tha - thb);

			if (cha >= ClsCrossPoint.EPSS)
			{
				if (tha > thb)
				{
					if (thb + Math.PI < tha)
					{
						sw = -1;
					}
					else
					{
						sw = 1;
					}
				}
				else
				{
					if (thb - Math.PI < tha)
					{
						sw = -1;
					}
					else
					{
						sw = 1;
					}
				}
			}
			return sw;
		}



		/// <summary>
		/// Intersects two figures with the line/arc routines: crsll for two lines, crslr for a line
		/// then an arc, crsrl for an arc then a line, and crsrr for two arcs. A G01 in either
		/// position is converted with G01ToLine, and a G02 or G03 with G02ToArc or G03ToArc. When
		/// objA is such a move, it is converted and the method calls itself once with objB
		/// unchanged. Pairs involving any other type return a default ClsCrossPoint.
		/// </summary>
		public static ClsCrossPoint GetFigCrossPoint(object objA, object objB)
		{
			ClsCrossPoint rCpt = new ClsCrossPoint();

			if (objA.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine p1 = (ClsLine)objA;
				if (objB.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine p2 = (ClsLine)objB;
					rCpt = p1.crsll(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc p2 = (ClsArc)objB;
					rCpt = p1.crslr(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsG01)
				{
					Pocket.ClsG01 objP = (Pocket.ClsG01)objB;
					ClsLine p2 = objP.G01ToLine();
					rCpt = p1.crsll(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsG02)
				{
					Pocket.ClsG02 objP = (Pocket.ClsG02)objB;
					ClsArc p2 = objP.G02ToArc();
					rCpt = p1.crslr(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsG03)
				{
					Pocket.ClsG03 objP = (Pocket.ClsG03)objB;
					ClsArc p2 = objP.G03ToArc();
					rCpt = p1.crslr(p2);
				}
			}
			else if (objA.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc p1 = (ClsArc)objA;
				if (objB.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine p2 = (ClsLine)objB;
					rCpt = p1.crsrl(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc p2 = (ClsArc)objB;
					rCpt = p1.crsrr(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsG01)
				{
					Pocket.ClsG01 objP = (Pocket.ClsG01)objB;
					ClsLine p2 = objP.G01ToLine();
					rCpt = p1.crsrl(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsG02)
				{
					Pocket.ClsG02 objP = (Pocket.ClsG02)objB;
					ClsArc p2 = objP.G02ToArc();
					rCpt = p1.crsrr(p2);
				}
				else if (objB.GetType().ToString() == ClsFigType.strClsG03)
				{
					Pocket.ClsG03 objP = (Pocket.ClsG03)objB;
					ClsArc p2 = objP.G03ToArc();
					rCpt = p1.crsrr(p2);
				}
			}
			else if (objA.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 objP = (Pocket.ClsG01)objA;
				ClsLine p1 = objP.G01ToLine();
				rCpt = GetFigCrossPoint(p1, objB);
			}
			else if (objA.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 objP = (Pocket.ClsG02)objA;
				ClsArc p1 = objP.G02ToArc();
				rCpt = GetFigCrossPoint(p1, objB);
			}
			else if (objA.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 objP = (Pocket.ClsG03)objA;
				ClsArc p1 = objP.G03ToArc();
				rCpt = GetFigCrossPoint(p1, objB);
			}
			return rCpt;
		}

		/// <summary>
		/// Returns the chkOnline result of a line or arc for pp. Any other type, the G moves
		/// included, returns 0, which GetCrossPointOnLine reads as not on the figure.
		/// </summary>
		public static int ChkOnLine(object obj, ClsXYZ pp)
		{
			int sw = 0;
			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)obj;
				sw = fig.chkOnline(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)obj;
				sw = fig.chkOnline(pp);
			}
			return sw;
		}



		/// <summary>
		/// Finds the intersections of two figures and keeps only those that ChkOnLine accepts on
		/// both, treating cf as the number of valid points held in pa and pb. With two points, pb
		/// is tested first; if it fails, cf drops to 1 and pa is kept. If pb passes and pa fails,
		/// pb is copied into pa. A remaining single point in pa is then tested on both figures, and
		/// cf drops to 0 if it fails. Example: pa rejected by objB and pb accepted by both gives cf
		/// 1, with pa holding the old pb.
		/// </summary>
		public static ClsCrossPoint GetCrossPointOnLine(object objA, object objB)
		{
			ClsCrossPoint cp = GetFigCrossPoint(objA, objB);

			if (cp.cf == 2)
			{
				int sw = ChkOnLine(objA, cp.pb);

				if (sw == 0)
				{
					cp.cf = 1;
				}
				else
				{
					sw = ChkOnLine(objB, cp.pb);
					if (sw == 0)
					{
						cp.cf = 1;
					}
				}

				if (cp.cf == 2)
				{
					sw = ChkOnLine(objA, cp.pa);
					if (sw == 0)
					{
						cp.cf = 1;
						// The surviving point is moved into pa because the single-point check
						// below reads pa when cf is 1.
						cp.pa.Set(cp.pb);
					}
					else
					{
						sw = ChkOnLine(objB, cp.pa);
						if (sw == 0)
						{
							cp.cf = 1;
							cp.pa.Set(cp.pb);
						}
					}
				}
			}

			// This also runs after the two-point stage has lowered cf, testing again the point now
			// in pa.
			if (cp.cf == 1)
			{
				int sw = ChkOnLine(objA, cp.pa);

				if (sw == 0)
				{
					cp.cf = 0;
				}
				else
				{
					sw = ChkOnLine(objB, cp.pa);
					if (sw == 0)
					{
						cp.cf = 0;
					}
				}
			}
			return cp;
		}




		/// <summary>
		/// Calls the figure's SetEdgePoint with pp, which changes the figure in place, and returns
		/// the same object; types other than the five path types are returned untouched. The
		/// overloads below follow the same pattern.
		/// </summary>
		public static object EditEdgePoint(object obj, ClsXYZ pp)
		{
			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)obj;
				fig.SetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)obj;
				fig.SetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				fig.SetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				fig.SetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				fig.SetEdgePoint(pp);
			}
			return obj;
		}


		/// <summary>
		/// Same dispatch, passing pList on to each figure's SetEdgePoint.
		/// </summary>
		public static object EditEdgePoint(object obj, ClsXYZ pp, ClsXYZList pList)
		{
			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)obj;
				fig.SetEdgePoint(pp, pList);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)obj;
				fig.SetEdgePoint(pp, pList);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				fig.SetEdgePoint(pp, pList);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				fig.SetEdgePoint(pp, pList);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				fig.SetEdgePoint(pp, pList);
			}
			return obj;
		}


		/// <summary>
		/// Same dispatch, with a second point pb.
		/// </summary>
		public static object EditEdgePoint(object obj, ClsXYZ pp, ClsXYZ pb)
		{
			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)obj;
				fig.SetEdgePoint(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)obj;
				fig.SetEdgePoint(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				fig.SetEdgePoint(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				fig.SetEdgePoint(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				fig.SetEdgePoint(pp, pb);
			}
			return obj;
		}


		/// <summary>
		/// Same dispatch to SetEdgePoint2 with pb.
		/// </summary>
		public static object EditEdgePoint2(object obj, ClsXYZ pp, ClsXYZ pb)
		{
			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)obj;
				fig.SetEdgePoint2(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)obj;
				fig.SetEdgePoint2(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				fig.SetEdgePoint2(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				fig.SetEdgePoint2(pp, pb);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				fig.SetEdgePoint2(pp, pb);
			}
			return obj;
		}


		/// <summary>
		/// Returns 1 when any end of objA lies within EPSS of any end of objB in 3D, otherwise 0.
		/// Ends are read with GetStartPoint and GetEndPoint; since every pairing is tried, the G02
		/// exchange does not change the answer. Unsupported types yield default points, which are
		/// compared like any others. Distinct from chkEdge, which tests a single point against one
		/// figure.
		/// </summary>
		public static int ChkEdge(object objA, object objB)
		{
			ClsXYZ a1 = new ClsXYZ();
			a1 = GetStartPoint(objA);

			double dd = a1.Distance3D(GetStartPoint(objB));

			int sw = 0;

			if (dd < ClsCrossPoint.EPSS)
			{
				sw = 1;
			}
			else
			{
				dd = a1.Distance3D(GetEndPoint(objB));
				if (dd < ClsCrossPoint.EPSS)
				{
					sw = 1;
				}
				else
				{
					a1 = GetEndPoint(objA);
					dd = a1.Distance3D(GetStartPoint(objB));
					if (dd < ClsCrossPoint.EPSS)
					{
						sw = 1;
					}
					else
					{
						dd = a1.Distance3D(GetEndPoint(objB));
						if (dd < ClsCrossPoint.EPSS)
						{
							sw = 1;
						}
					}
				}
			}
			return sw;
		}


		/// <summary>
		/// Returns the smaller of the 3D distances from pp to the figure's two ends. Example:
		/// distance 3 to the start and 5 to the end gives 3.
		/// </summary>
		public static double GetMinimumLength(ClsXYZ pp, object obj)
		{
			double dd = pp.Distance3D(GetStartPoint(obj));

			double ee = pp.Distance3D(GetEndPoint(obj));

			if (dd > ee)
			{
				dd = ee;
			}

			return dd;
		}


		/// <summary>
		/// Returns whatever the figure's GetEdgePoint gives for pp; unsupported types return a
		/// default ClsXYZ.
		/// </summary>
		public static ClsXYZ GetEdgePoint(object obj, ClsXYZ pp)
		{
			ClsXYZ spp = new ClsXYZ();

			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)obj;
				spp = fig.GetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)obj;
				spp = fig.GetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				spp = fig.GetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				spp = fig.GetEdgePoint(pp);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				spp = fig.GetEdgePoint(pp);
			}
			return spp;
		}


		/// <summary>
		/// Returns the end of objA that touches an end of objB within EPSS. The four pairs are
		/// checked in order without stopping, so a later match overwrites an earlier one: if both
		/// ends of objA touch objB, the end a2 is returned. With no match, the result is the
		/// default ClsXYZ created at the start.
		/// </summary>
		public static ClsXYZ GetEdgePoint(object objA, object objB)
		{
			ClsXYZ opp = new ClsXYZ();

			ClsXYZ a1 = new ClsXYZ();
			a1 = GetStartPoint(objA);
			ClsXYZ a2 = new ClsXYZ();
			a2 = GetEndPoint(objA);

			ClsXYZ b1 = new ClsXYZ();
			b1 = GetStartPoint(objB);
			ClsXYZ b2 = new ClsXYZ();
			b2 = GetEndPoint(objB);

			if (a1.Distance3D(b1) < ClsCrossPoint.EPSS)
			{
				opp = a1;
			}
			if (a1.Distance3D(b2) < ClsCrossPoint.EPSS)
			{
				opp = a1;
			}
			if (a2.Distance3D(b1) < ClsCrossPoint.EPSS)
			{
				opp = a2;
			}
			if (a2.Distance3D(b2) < ClsCrossPoint.EPSS)
			{
				opp = a2;
			}
			return opp;
		}

		/// <summary>
		/// Returns the vector from a figure's start to its end, passed through normal(); for an arc
		/// this is the chord, not a tangent. G02 uses Sp minus Ep, in line with its exchanged start
		/// and end. Unsupported types give a default ClsXYZ.
		/// </summary>
		public static ClsXYZ GetDirection(object obj)
		{
			ClsXYZ dp = new ClsXYZ();

			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)obj;

				ClsXYZ ap = new ClsXYZ();
				ap.Set(fig.Ep);
				ap.minus(fig.Sp);

				dp = ap.normal();
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)obj;
				ClsXYZ ap = new ClsXYZ();
				ap.Set(fig.Ep);
				ap.minus(fig.Sp);
				dp = ap.normal();
			}


			else if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				ClsXYZ ap = new ClsXYZ();
				ap.Set(fig.Ep);
				ap.minus(fig.Sp);
				dp = ap.normal();
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				ClsXYZ ap = new ClsXYZ();
				ap.Set(fig.Sp);
				ap.minus(fig.Ep);
				dp = ap.normal();
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				ClsXYZ ap = new ClsXYZ();
				ap.Set(fig.Ep);
				ap.minus(fig.Sp);
				dp = ap.normal();
			}

			return dp;
		}

		/// <summary>
		/// Asks a G move for an offset direction line. G01 passes SwSE and SwRL to
		/// OffsetDirectLine, and G03 does the same with SwRL negated. G02 takes its lines from
		/// OffsetDirectLines and picks index 1 when SwSE is 0 (SwStart) and index 0 otherwise, so
		/// that list needs at least two entries for SwSE 0. Lines, arcs and other types return a
		/// new default ClsLine.
		/// </summary>
		public static ClsLine GetOffsetDirectLine(int SwSE, int SwRL, double ll, object obj)
		{
			ClsLine lin = new ClsLine();

			if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				lin = (ClsLine)fig.OffsetDirectLine(SwSE, SwRL, ll);
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				ArrayList arry = fig.OffsetDirectLines(SwRL, ll);
				lin = (ClsLine)arry[0];
				if (SwSE == 0)
				{
					lin = (ClsLine)arry[1];
				}
			}
			else if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				lin = (ClsLine)fig.OffsetDirectLine(SwSE, -SwRL, ll);
			}
			return lin;
		}

		/// <summary>
		/// Offsets a G move by ll on side SwRL and wraps the resulting ClsLine or ClsArc in a new
		/// G01, G02 or G03 object through SetG01, SetG02 or SetG03. G03 receives SwRL negated. Any
		/// other type returns null, so the result must be checked before use.
		/// </summary>
		public static object Offset(int SwRL, double ll, object obj)
		{
			if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				ClsLine f = fig.Offset(SwRL, ll);
				Pocket.ClsG01 ff = new Pocket.ClsG01();
				ff.SetG01(f);
				return ff;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				ClsArc f = fig.Offset(SwRL, ll);
				Pocket.ClsG02 ff = new Pocket.ClsG02();
				ff.SetG02(f);
				return ff;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				ClsArc f = fig.Offset(-SwRL, ll);
				Pocket.ClsG03 ff = new Pocket.ClsG03();
				ff.SetG03(f);
				return ff;
			}
			return null;
		}


		/// <summary>
		/// Same as Offset, except that an arc whose offset radius comes out negative is clamped to
		/// 0 before wrapping. Example: if the offset of a radius 3 arc yields rr -2, the new move
		/// gets radius 0. G01 lines are handled exactly as in Offset.
		/// </summary>
		public static object Offset2(int SwRL, double ll, object obj)
		{
			if (obj.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)obj;
				ClsLine f = fig.Offset(SwRL, ll);
				Pocket.ClsG01 ff = new Pocket.ClsG01();
				ff.SetG01(f);
				return ff;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)obj;
				ClsArc f = fig.Offset(SwRL, ll);
				if (f.rr < 0.00)
				{
					f.rr = 0.00;
				}
				Pocket.ClsG02 ff = new Pocket.ClsG02();
				ff.SetG02(f);
				return ff;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)obj;
				ClsArc f = fig.Offset(-SwRL, ll);
				if (f.rr < 0.00)
				{
					f.rr = 0.00;
				}
				Pocket.ClsG03 ff = new Pocket.ClsG03();
				ff.SetG03(f);
				return ff;
			}
			return null;
		}

		/// <summary>
		/// Returns each type's DistanceLP for pp; unsupported types return 0.0, the same value as a
		/// zero distance.
		/// </summary>
		public static double DistanceLp(object Fig, ClsXYZ pp)
		{
			double ww = 0.00;

			if (Fig.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = (ClsLine)Fig;
				ww = fig.DistanceLP(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = (ClsArc)Fig;
				ww = fig.DistanceLP(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG01)
			{
				Pocket.ClsG01 fig = (Pocket.ClsG01)Fig;
				ww = fig.DistanceLP(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG02)
			{
				Pocket.ClsG02 fig = (Pocket.ClsG02)Fig;
				ww = fig.DistanceLP(pp);
			}
			else if (Fig.GetType().ToString() == ClsFigType.strClsG03)
			{
				Pocket.ClsG03 fig = (Pocket.ClsG03)Fig;
				ww = fig.DistanceLP(pp);
			}

			return ww;
		}

		/// <summary>
		/// Draws one figure. The colour passed down is chosen from col: -1 gives 19, -2 gives
		/// ClsColor.BackColor, and other negative values pass through unchanged. Any value of 0 or
		/// more is replaced by the figure's own colour from Em.GetFigCol(Csd), so the number itself
		/// is not drawn. ClsXYZ is the exception: it receives col as given, with
		/// ClsColor.BackWidth. With SwScale 1, csData is switched to sheet format first. A null obj
		/// draws nothing, and types without a branch are ignored.
		/// </summary>
		public static void Draw(int SwScale, object obj, Graphics gp, ClsSetData Csd, ClsLayer CLayer, int col)
		{
			// csData is loaded before the null check, so even a call with a null obj replaces the
			// shared settings.
			csData.Set(Csd);
			if (SwScale == 1)
			{
				csData.SetSheetFmt();
			}
			int col1 = col;
			if (col == -1)
			{
				col1 = 19;
			}
			if (col == -2)
			{
				col1 = ClsColor.BackColor;
			}

			if (obj == null)
			{
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsXYZ)
			{
				ClsXYZ fig = new ClsXYZ();
				fig = (ClsXYZ)obj;
				fig.draw(gp, csData, col, ClsColor.BackWidth);
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsPoint)
			{
				ClsPoint fig = new ClsPoint();
				fig = (ClsPoint)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}

				fig.Draw(gp, csData, CLayer, col1, fig.Em.LineWidth);
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine fig = new ClsLine();
				fig = (ClsLine)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				int lw = fig.Em.LineWidth;
				fig.Draw(gp, csData, CLayer, col1, lw);
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc fig = new ClsArc();
				fig = (ClsArc)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				int lw = fig.Em.LineWidth;
				fig.Draw(gp, csData, CLayer, col1, lw);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsDim)
			{
				ObvoZo.ClsDim.ClsDimension fig = new ObvoZo.ClsDim.ClsDimension();
				fig = (ObvoZo.ClsDim.ClsDimension)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				int lw = fig.Em.LineWidth;
				fig.Draw(gp, csData, CLayer, col1, lw);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsText)
			{
				ObvoZo.Cls2D.ClsText fig = new ObvoZo.Cls2D.ClsText();
				fig = (ObvoZo.Cls2D.ClsText)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				// ClsText is drawn with the caller's Csd, not with csData, the object SetSheetFmt
				// was applied to.
				fig.Draw(gp, Csd, CLayer, col1);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsText2)
			{
				ObvoZo.Cls2D.ClsText2 fig = new ObvoZo.Cls2D.ClsText2();
				fig = (ObvoZo.Cls2D.ClsText2)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				fig.Draw(gp, csData, CLayer, col1);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsNcData)
			{
				ObvoZo.NC.ClsNcData fig = new ObvoZo.NC.ClsNcData();
				fig = (ObvoZo.NC.ClsNcData)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				int lw = fig.Em.LineWidth;
				fig.Draw(gp, csData, CLayer, col1, lw);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsNode)
			{
				ObvoZo.ClsElectric.ClsNode fig = new ObvoZo.ClsElectric.ClsNode();
				fig = (ObvoZo.ClsElectric.ClsNode)obj;
				if (col > -1)
				{
					// A node takes its colour and line width from the Em of its Arc, not from its
					// own Em, which SetDel and ChkDel use.
					col1 = fig.Arc.Em.GetFigCol(Csd);
				}
				int lw = fig.Arc.Em.LineWidth;
				fig.Draw(gp, csData, CLayer, col1, lw);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsBranch)
			{
				ObvoZo.ClsElectric.ClsBranch fig = new ObvoZo.ClsElectric.ClsBranch();
				fig = (ObvoZo.ClsElectric.ClsBranch)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				int lw = fig.Em.LineWidth;
				fig.Draw(gp, csData, CLayer, col1, lw);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsChinretsu)
			{
				ObvoZo.Chinretsu.ClsChinretsu fig = new ObvoZo.Chinretsu.ClsChinretsu();
				fig = (ObvoZo.Chinretsu.ClsChinretsu)obj;
				if (col > -1)
				{
					col1 = fig.Em.GetFigCol(Csd);
				}
				int lw = fig.Em.LineWidth;
				fig.Draw(gp, csData, CLayer, col1, lw);
				return;
			}


			if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
			{
				ObvoZo.ClsVector.ClsVectorFig ff = (ObvoZo.ClsVector.ClsVectorFig)obj;
				// Each element of a vector figure is drawn by recursion with the original col and
				// Csd, so csData is reloaded for every element.
				foreach (object oo in ff)
				{
					Draw(SwScale, oo, gp, Csd, CLayer, col);
				}
				return;
			}


		}

		/// <summary>
		/// Returns true only when both objects are non-null, objA is not marked deleted, both have
		/// exactly the same type name, and that type's own IsSame agrees. Only lines, arcs, points,
		/// both text types, dimensions, NC data and chinretsu figures are compared. Any other
		/// shared type, including the G moves, nodes, branches and vector figures, returns false.
		/// The deletion flag of objB is not consulted.
		/// </summary>
		public static bool IsSame(object objA, object objB)
		{
			bool sw = false;

			// ChkDel returns false for null, so calling it before the null checks does not throw.
			if (ChkDel(objA) == true)
			{
				return sw;
			}
			if (objA == null)
			{
				return sw;
			}
			if (objB == null)
			{
				return sw;
			}

			if (objA.GetType().ToString() == objB.GetType().ToString())
			{
				if (objA.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine fig = (ClsLine)objA;
					ClsLine ff = (ClsLine)objB;
					sw = fig.IsSame(ff);
				}
				else if (objA.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc fig = (ClsArc)objA;
					ClsArc ff = (ClsArc)objB;
					sw = fig.IsSame(ff);
				}
				else if (objA.GetType().ToString() == ClsFigType.strClsPoint)
				{
					ClsPoint fig = (ClsPoint)objA;
					ClsPoint ff = (ClsPoint)objB;
					sw = fig.IsSame(ff);
				}
				else if (objA.GetType().ToString() == ClsFigType.strClsText)
				{
					ObvoZo.Cls2D.ClsText fig = (ObvoZo.Cls2D.ClsText)objA;
					ObvoZo.Cls2D.ClsText ff = (ObvoZo.Cls2D.ClsText)objB;
					sw = fig.IsSame(ff);
				}
				else if (objA.GetType().ToString() == ClsFigType.strClsText2)
				{
					ObvoZo.Cls2D.ClsText2 fig = (ObvoZo.Cls2D.ClsText2)objA;
					ObvoZo.Cls2D.ClsText2 ff = (ObvoZo.Cls2D.ClsText2)objB;
					sw = fig.IsSame(ff);
				}



				else if (objA.GetType().ToString() == ClsFigType.strClsDim)
				{
					ObvoZo.ClsDim.ClsDimension fig = (ObvoZo.ClsDim.ClsDimension)objA;
					ObvoZo.ClsDim.ClsDimension ff = (ObvoZo.ClsDim.ClsDimension)objB;
					sw = fig.IsSame(ff);
				}
				else if (objA.GetType().ToString() == ClsFigType.strClsNcData)
				{
					ObvoZo.NC.ClsNcData fig = (ObvoZo.NC.ClsNcData)objA;
					ObvoZo.NC.ClsNcData ff = (ObvoZo.NC.ClsNcData)objB;
					sw = fig.IsSame(ff);
				}
				else if (objA.GetType().ToString() == ClsFigType.strClsChinretsu)
				{
					ObvoZo.Chinretsu.ClsChinretsu fig = (ObvoZo.Chinretsu.ClsChinretsu)objA;
					ObvoZo.Chinretsu.ClsChinretsu ff = (ObvoZo.Chinretsu.ClsChinretsu)objB;
					sw = fig.IsSame(ff);
				}
			}
			return sw;
		}



		/// <summary>
		/// Sets Em.Del to 1 on the figure, which ChkDel then reports as deleted. ClsXYZ has no flag
		/// and is skipped, and a vector figure is marked element by element through recursion. G
		/// moves, chinretsu figures and other types are left as they are. obj must not be null,
		/// because GetType is called on it first.
		/// </summary>
		public static void SetDel(object obj)
		{
			if (obj.GetType().ToString() == ClsFigType.strClsXYZ)
			{
				return;
			}
			if (obj.GetType().ToString() == ClsFigType.strClsPoint)
			{
				ClsPoint ss = new ClsPoint();
				ss = (ClsPoint)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine ss = new ClsLine();
				ss = (ClsLine)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc ss = new ClsArc();
				ss = (ClsArc)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsDim)
			{
				ObvoZo.ClsDim.ClsDimension ss = new ObvoZo.ClsDim.ClsDimension();
				ss = (ObvoZo.ClsDim.ClsDimension)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsText)
			{
				ObvoZo.Cls2D.ClsText ss = new ObvoZo.Cls2D.ClsText();
				ss = (ObvoZo.Cls2D.ClsText)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsText2)
			{
				ObvoZo.Cls2D.ClsText2 ss = new ObvoZo.Cls2D.ClsText2();
				ss = (ObvoZo.Cls2D.ClsText2)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsNcData)
			{
				ObvoZo.NC.ClsNcData ss = new ObvoZo.NC.ClsNcData();
				ss = (ObvoZo.NC.ClsNcData)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsNode)
			{
				ObvoZo.ClsElectric.ClsNode ss = new ObvoZo.ClsElectric.ClsNode();
				ss = (ObvoZo.ClsElectric.ClsNode)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsBranch)
			{
				ObvoZo.ClsElectric.ClsBranch ss = new ObvoZo.ClsElectric.ClsBranch();
				ss = (ObvoZo.ClsElectric.ClsBranch)obj;
				ss.Em.Del = 1;
				return;
			}

			if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
			{
				ObvoZo.ClsVector.ClsVectorFig ff = (ObvoZo.ClsVector.ClsVectorFig)obj;
				foreach (object oo in ff)
				{
					SetDel(oo);
				}
				return;
			}
		}



		/// <summary>
		/// Returns true when Em.Del is above 0. Null, ClsXYZ and types without a branch, including
		/// vector figures, G moves and chinretsu figures, leave ddd at 0 and return false.
		/// </summary>
		public static bool ChkDel(object obj)
		{
			int ddd = 0;

			if (obj != null)
			{
				if (obj.GetType().ToString() != ClsFigType.strClsXYZ)
				{
					if (obj.GetType().ToString() == ClsFigType.strClsPoint)
					{
						ClsPoint ss = new ClsPoint();
						ss = (ClsPoint)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsLine)
					{
						ClsLine ss = new ClsLine();
						ss = (ClsLine)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsArc)
					{
						ClsArc ss = new ClsArc();
						ss = (ClsArc)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsDim)
					{
						ObvoZo.ClsDim.ClsDimension ss = new ObvoZo.ClsDim.ClsDimension();
						ss = (ObvoZo.ClsDim.ClsDimension)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsText)
					{
						ObvoZo.Cls2D.ClsText ss = new ObvoZo.Cls2D.ClsText();
						ss = (ObvoZo.Cls2D.ClsText)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsText2)
					{
						ObvoZo.Cls2D.ClsText2 ss = new ObvoZo.Cls2D.ClsText2();
						ss = (ObvoZo.Cls2D.ClsText2)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
					{
						ObvoZo.NC.ClsNcData ss = new ObvoZo.NC.ClsNcData();
						ss = (ObvoZo.NC.ClsNcData)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsNode)
					{
						ObvoZo.ClsElectric.ClsNode ss = new ObvoZo.ClsElectric.ClsNode();
						ss = (ObvoZo.ClsElectric.ClsNode)obj;
						ddd = ss.Em.Del;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsBranch)
					{
						ObvoZo.ClsElectric.ClsBranch ss = new ObvoZo.ClsElectric.ClsBranch();
						ss = (ObvoZo.ClsElectric.ClsBranch)obj;
						ddd = ss.Em.Del;
					}
				}
			}

			bool ggg = false;
			if (ddd > 0)
			{
				ggg = true;
			}
			return ggg;
		}

		/// <summary>
		/// Calls Em.DelReverse on the figure and returns that same object. A vector figure is
		/// handled differently: a new ClsVectorFig is filled with the DelReverse result of each
		/// element and returned instead of the original. Null, ClsXYZ and unhandled types return a
		/// new plain object rather than the input, so the result cannot be assumed to be obj.
		/// </summary>
		public static object DelReverse(object obj)
		{
			object oo = new object();

			if (obj != null)
			{
				if (obj.GetType().ToString() != ClsFigType.strClsXYZ)
				{
					if (obj.GetType().ToString() == ClsFigType.strClsPoint)
					{
						ClsPoint ss = new ClsPoint();
						ss = (ClsPoint)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsLine)
					{
						ClsLine ss = new ClsLine();
						ss = (ClsLine)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsArc)
					{
						ClsArc ss = new ClsArc();
						ss = (ClsArc)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsDim)
					{
						ObvoZo.ClsDim.ClsDimension ss = new ObvoZo.ClsDim.ClsDimension();
						ss = (ObvoZo.ClsDim.ClsDimension)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsText)
					{
						ObvoZo.Cls2D.ClsText ss = new ObvoZo.Cls2D.ClsText();
						ss = (ObvoZo.Cls2D.ClsText)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsText2)
					{
						ObvoZo.Cls2D.ClsText2 ss = new ObvoZo.Cls2D.ClsText2();
						ss = (ObvoZo.Cls2D.ClsText2)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
					{
						ObvoZo.NC.ClsNcData ss = new ObvoZo.NC.ClsNcData();
						ss = (ObvoZo.NC.ClsNcData)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsNode)
					{
						ObvoZo.ClsElectric.ClsNode ss = new ObvoZo.ClsElectric.ClsNode();
						ss = (ObvoZo.ClsElectric.ClsNode)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsBranch)
					{
						ObvoZo.ClsElectric.ClsBranch ss = new ObvoZo.ClsElectric.ClsBranch();
						ss = (ObvoZo.ClsElectric.ClsBranch)obj;
						ss.Em.DelReverse();
						oo = ss;
					}
					else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
					{
						ObvoZo.ClsVector.ClsVectorFig fig = new ObvoZo.ClsVector.ClsVectorFig();
						ObvoZo.ClsVector.ClsVectorFig ff = (ObvoZo.ClsVector.ClsVectorFig)obj;
						object fff;
						foreach (object oo1 in ff)
						{
							fff = DelReverse(oo1);
							fig.Add(fff);
						}
						oo = fig;
					}
				}
			}
			return oo;
		}

		/// <summary>
		/// Classifies pp against a line or arc through whichNearEdge or whichNearEdgeAng. The
		/// line's result is increased by one before it is returned, while the arc's result is
		/// returned unchanged. Other types give 0. GetPointList treats 1 as one case and every
		/// other value as the other.
		/// </summary>
		public static int ChkWhich(Object Obj, ClsXYZ pp)
		{
			int sw = 0;

			if (Obj.GetType().ToString() == ClsFigType.strClsLine)
			{
				ClsLine ssj = new ClsLine();
				ssj = (ClsLine)Obj;
				sw = ssj.whichNearEdge(pp);
				sw++;
			}
			else if (Obj.GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc ssj = new ClsArc();
				ssj = (ClsArc)Obj;
				sw = ssj.whichNearEdgeAng(pp);
			}
			return sw;

		}

		/// <summary>
		/// Lists points along a line or arc toward one of its ends, chosen by ChkWhich: 1 leads
		/// toward Ep, and any other value toward Sp. A line contributes only that endpoint. An arc
		/// is sampled at equal angular steps smaller than div, with ang.x and ang.y from getAngle
		/// used as start and end angles, and the endpoint is added last. Types other than line and
		/// arc give an empty list. div must be positive, since it divides the angular span.
		/// </summary>
		public static ClsXYZList GetPointList(object fig, ClsXYZ pp, double div)
		{
			ClsXYZList opp = new ClsXYZList();

			int sw = ChkWhich(fig, pp);

			if (sw == 1)
			{
				if (fig.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine ssj = (ClsLine)fig;
					opp.Add(ssj.Ep);
				}
				else if (fig.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc ssj = (ClsArc)fig;

					ClsXYZ ang = ssj.getAngle();

					// Number of steps: the span divided by div, truncated, plus one, which keeps
					// each step below div. Example: a span of 1.0 with div 0.3 gives (int)3.33 =
					// 3, so idiv is 4 and ww is 0.25.
					int idiv = (int)((ang.y - ang.x) / div);
					idiv++;
					double ww = (ang.y - ang.x) / idiv;
					double wp = ang.x;
					// The loop runs from 1 while ics < idiv, so it adds idiv - 1 interior
					// points; with 4 steps that is 3 points at ang.x + 0.25, ang.x + 0.5 and
					// ang.x + 0.75, then the end point is appended. When idiv is 1 only the end
					// point is added.
					for (int ics = 1; ics < idiv; ics++)
					{
						wp = wp + ww;
						ClsXYZ pp1 = ssj.Cp.polarToRect(ssj.rr, wp);
						opp.Add(pp1);
					}
					opp.Add(ssj.Ep);
				}
			}
			else
			{
				if (fig.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine ssj = (ClsLine)fig;
					opp.Add(ssj.Sp);
				}
				else if (fig.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc ssj = (ClsArc)fig;

					ClsXYZ ang = ssj.getAngle();

					int idiv = (int)((ang.y - ang.x) / div);
					idiv++;
					double ww = (ang.y - ang.x) / idiv;
					double wp = ang.y;
					// Mirror of the loop above: the angle starts at ang.y and falls by ww at each
					// step, so the points run from the end angle back toward the start, and Sp is
					// appended last.
					for (int ics = 1; ics < idiv; ics++)
					{
						wp = wp - ww;
						ClsXYZ pp1 = ssj.Cp.polarToRect(ssj.rr, wp);
						opp.Add(pp1);
					}
					opp.Add(ssj.Sp);
				}
			}

			return opp;
		}
	}
}
