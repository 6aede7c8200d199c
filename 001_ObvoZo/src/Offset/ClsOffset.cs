/*
 * Chains separate line and arc elements into one connected path and builds an offset copy of it.
 * Set gathers the line and arc elements of a figure, as ClsFigType names them, including those of
 * nested figures, orders them end to start, and records in Rev whether each is walked from Ep to
 * Sp. GetOffset offsets each element to one side, chosen from a reference point, then moves
 * neighbouring ends onto their intersection so the path stays joined. Rev must keep the same
 * length and order as the list.
 */
using System;
using System.Collections;

using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;

namespace ObvoZo.Offset
{
	/// <summary>
	/// つながった直線・円弧の列をオフセットする
	/// 要素は進行順に並べ、Rev[i] が true の要素は Ep から Sp へ進む
	/// </summary>
	public class ClsOffset : ArrayList
	{
		public ArrayList Rev = new ArrayList();

		/// <summary>
		/// 直線と円弧をつながる順に並べて取り込む
		/// </summary>
		public void Set(ClsVectorFig fig)
		{
			Clear();
			Rev.Clear();
			ArrayList rest = new ArrayList();
			Collect(fig, rest);
			if (rest.Count == 0) return;
			Add(rest[0]);
			Rev.Add(false);
			rest.RemoveAt(0);
			bool found = true;
			// Each pass takes the first remaining element that touches either end of the chain and
			// stops when none does, leaving unconnected elements out; for example, with the chain
			// ending at (10,0), an element whose Ep is (10,0) is appended with Rev true.
			while (found && rest.Count > 0)
			{
				found = false;
				ClsXYZ ed = GetEnd(Count - 1);
				ClsXYZ st = GetStart(0);
				foreach (object obj in rest)
				{
					ClsXYZ sp = ClsFig.GetStartPoint(obj);
					ClsXYZ ep = ClsFig.GetEndPoint(obj);
					if (sp.IsSame(ed) || ep.IsSame(ed))
					{
						Add(obj);
						Rev.Add(!sp.IsSame(ed));
					}
					else if (ep.IsSame(st) || sp.IsSame(st))
					{
						Insert(0, obj);
						Rev.Insert(0, !ep.IsSame(st));
					}
					else continue;
					rest.Remove(obj);
					found = true;
					// The break is needed because the element was just removed from rest, and
					// continuing the foreach over the changed list would throw.
					break;
				}
			}
		}

		private void Collect(ClsVectorFig fig, ArrayList lst)
		{
			foreach (object obj in fig)
			{
				if (obj.GetType().ToString() == ClsFigType.strClsLine || obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					lst.Add(obj);
				}
				else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					Collect((ClsVectorFig)obj, lst);
				}
			}
		}

		private ClsXYZ GetStart(int i)
		{
			return (bool)Rev[i] ? ClsFig.GetEndPoint(this[i]) : ClsFig.GetStartPoint(this[i]);
		}

		private ClsXYZ GetEnd(int i)
		{
			return (bool)Rev[i] ? ClsFig.GetStartPoint(this[i]) : ClsFig.GetEndPoint(this[i]);
		}

		/// <summary>
		/// stFig から見て pp の側へ ll だけオフセットした列を返す
		/// </summary>
		public ClsOffset GetOffset(ClsXYZ pp, double ll, object stFig)
		{
			ClsOffset ret = new ClsOffset();
			if (Count == 0) return ret;
			int n = IndexOf(stFig);
			if (n < 0) n = 0;
			// 進行方向の左なら1 右なら-1
			int sw;
			if (this[n].GetType().ToString() == ClsFigType.strClsArc)
			{
				ClsArc arc = (ClsArc)this[n];
				sw = ((arc.Cp.Distance2D(pp) < arc.rr) != (bool)Rev[n]) ? 1 : -1;
			}
			else
			{
				ClsXYZ sp = GetStart(n);
				ClsXYZ ep = GetEnd(n);
				sw = ((ep.x - sp.x) * (pp.y - sp.y) - (ep.y - sp.y) * (pp.x - sp.x) > 0) ? 1 : -1;
			}

			ArrayList vtx = new ArrayList();
			for (int i = 0; i < Count; i++)
			{
				bool rev = (bool)Rev[i];
				if (this[i].GetType().ToString() == ClsFigType.strClsArc)
				{
					// An arc whose offset radius drops to zero or below is skipped, and its Rev
					// and vertex are skipped with it so ret, ret.Rev and vtx keep the same
					// indices.
					ClsArc arc = ((ClsArc)this[i]).Offset(rev ? sw : -sw, ll);
					if (arc.rr <= 0) continue;
					ret.Add(arc);
				}
				else
				{
					ClsLine ln = (ClsLine)this[i];
					ret.Add(ln.Offset(rev ? -sw : sw, ll));
				}
				ret.Rev.Add(rev);
				vtx.Add(GetEnd(i));
			}

			// 隣り合う要素を交点でつなぐ（閉じた列は最後と最初も）
			bool closed = GetStart(0).IsSame(GetEnd(Count - 1));
			int m = closed ? ret.Count : ret.Count - 1;
			for (int i = 0; i < m; i++)
			{
				int j = (i + 1) % ret.Count;
				// Ends that already meet are kept; otherwise both move to the intersection nearest
				// the original shared vertex, and a null result leaves the gap open.
				if (ret.GetEnd(i).IsSame(ret.GetStart(j))) continue;
				ClsCrossPoint cp = ClsFig.GetFigCrossPoint(ret[i], ret[j]);
				ClsXYZ p = cp.compareNearPoint((ClsXYZ)vtx[i]);
				if (p == null) continue;
				if ((bool)ret.Rev[i]) ClsFig.SetStartPoint(ret[i], new ClsXYZ(p));
				else ClsFig.SetEndPoint(ret[i], new ClsXYZ(p));
				if ((bool)ret.Rev[j]) ClsFig.SetEndPoint(ret[j], new ClsXYZ(p));
				else ClsFig.SetStartPoint(ret[j], new ClsXYZ(p));
			}
			return ret;
		}

		/// <summary>
		/// 図形リストに変換する
		/// </summary>
		public ClsVectorFig Convert()
		{
			ClsVectorFig vf = new ClsVectorFig();
			foreach (object obj in this)
			{
				vf.Add(obj);
			}
			return vf;
		}
	}
}
