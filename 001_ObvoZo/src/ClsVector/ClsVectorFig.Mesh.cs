/*
 * Holds a mixed list of figures (lines, arcs, 3D triangles, cubes and nested ClsVectorFig lists)
 * and runs whole-list operations over it, recursing into nested lists where a method handles them.
 * Most methods pick a branch by comparing the element's exact runtime type name with the
 * ClsFigType strings, so a subclass of a figure type matches no branch. Some operations change
 * figures in place (colour, buffers, the cut line and contact data kept on each triangle). Others
 * build a new, usually flattened, ClsVectorFig. The triangle methods form a pipeline: cut each
 * triangle at a height into a line, chain the cut triangles end to end, then derive contact points
 * and offset lines from those cuts.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

using ObvoZo;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using ObvoZo.ClsTreeView;
using ObvoZo.Cls2D;
using ObvoZo.Cls3D;
using ObvoZo.Offset;
using ObvoZo.Chinretsu;

namespace ObvoZo.ClsVector
{
	public partial class ClsVectorFig : ArrayList
	{
		/// <summary>
		/// Builds the Direct3D buffer of each direct child whose SwCrtOn flag is set; a nested list
		/// with the flag set repeats this over its own children.
		/// </summary>
		public void CreateBuffer(Microsoft.DirectX.Direct3D.Device device)
		{
			int n = this.Count;
			for(int i = 0; i < n; i++)
			{
				object obj = this[i];
				if(obj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine fig = (ClsLine)obj;
					if(fig.SwCrtOn)
					{
						fig.CreateBuffer(device);
					}
				}else if(obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc fig = (ClsArc)obj;
					if(fig.SwCrtOn)
					{
						fig.CreateBuffer(device);
					}
				}else if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D fig = (ClsTriAngle3D)obj;
					if(fig.SwCrtOn)
					{
						fig.CreateBuffer(device);
					}
				}else if(obj.GetType().ToString() == ClsFigType.strClsCube)
				{
					ClsCube fig = (ClsCube)obj;
					if(fig.SwCrtOn)
					{
						fig.CreateBuffer(device);
					}
				}else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig fig = (ClsVectorFig)obj;
					if(fig.SwCrtOn)
					{
						fig.CreateBuffer(device);
					}
				}
			}
		}

		/// <summary>
		/// Builds buffers only for figures named in strList, which looks like a list of tree-view
		/// node names. Names are the type word plus the zero-padded index, so element 7 is looked
		/// up as "Line007" or "Arc007". Triangles and cubes get buffers unconditionally.
		/// </summary>
		public void CreateBuffer(Microsoft.DirectX.Direct3D.Device device, ArrayList strList)
		{
			ClsTreeViewStrList cStrList = new ClsTreeViewStrList();
			ArrayList strLine = cStrList.GetStrList("Line", strList);
			ArrayList strArc = cStrList.GetStrList("Arc", strList);
			ArrayList strTriAngle = cStrList.GetStrList("Triangle", strList);
			ArrayList strCube = cStrList.GetStrList("Cube", strList);
			int n = this.Count;
			for(int i = 0; i < n; i++)
			{
				object obj = this[i];
				if(obj.GetType().ToString() == ClsFigType.strClsLine)
				{
					string tmpStr = "Line" + i.ToString("000");
					if(cStrList.ChkSameNode(tmpStr,strLine) == 1)
					{
						ClsLine fig = (ClsLine)obj;
						fig.CreateBuffer(device);
					}
				}else if(obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					string tmpStr = "Arc" + i.ToString("000");
					if(cStrList.ChkSameNode(tmpStr,strArc) == 1)
					{
						ClsArc fig = (ClsArc)obj;
						fig.CreateBuffer(device);
					}
				}else if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D fig = (ClsTriAngle3D)obj;
					fig.CreateBuffer(device);
				}else if(obj.GetType().ToString() == ClsFigType.strClsCube)
				{
					ClsCube fig = (ClsCube)obj;
					fig.CreateBuffer(device);
				}else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					// A nested list is matched against the full strList rather than a per-type
					// list, then recursed with the sub-list that GetSketchList returns for index
					// i.
					string tmpStr = "Sketch" + i.ToString("000");
					if(cStrList.ChkSameNode(tmpStr,strList) == 1)
					{
						ArrayList strSketch = cStrList.GetSketchList(i,strList);
						ClsVectorFig fig = (ClsVectorFig)obj;
						fig.CreateBuffer(device,strSketch);
					}
				}
			}
		}

		/// <summary>
		/// Lines and arcs keep their colour in Em.FigColor, while triangles and cubes use Col, so
		/// each type is written through its own member.
		/// </summary>
		public void SetCol(int col)
		{
			int n = this.Count;
			for(int i = 0; i < n; i++)
			{
				object obj = this[i];
				if(obj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine fig = (ClsLine)obj;
					fig.Em.FigColor = col;
				}else if(obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc fig = (ClsArc)obj;
					fig.Em.FigColor = col;
				}else if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D fig = (ClsTriAngle3D)obj;
					fig.Col = col;
				}else if(obj.GetType().ToString() == ClsFigType.strClsCube)
				{
					ClsCube fig = (ClsCube)obj;
					fig.Col = col;
				}
				else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig fig = (ClsVectorFig)obj;
					fig.SetCol(col);
				}
			}
		}

		/// <summary>
		/// Appends to this list rather than building a new one and returns this, so repeated calls
		/// accumulate figures. A string is recognised by its leading word only; strings with any
		/// other prefix are skipped.
		/// </summary>
		public ClsVectorFig Load(ArrayList strList)
		{
			int n = strList.Count;
			for(int i = 0; i < n; i++)
			{
				string str = (string)strList[i];
				if(str.StartsWith("Line"))
				{
					ClsLine fig = new ClsLine();
					fig.LoadStr(str);
					this.Add(fig);
				}else if(str.StartsWith("Arc"))
				{
					ClsArc fig = new ClsArc();
					fig.Load(str);
					this.Add(fig);
				}else if(str.StartsWith("TriAngle"))
				{
					ClsTriAngle3D fig = new ClsTriAngle3D();
					fig.Load(str);
					this.Add(fig);
				}else if(str.StartsWith("Cube"))
				{
					ClsCube fig = new ClsCube();
					fig.Load(str);
					this.Add(fig);
				}

			}
			return this;
		}
		/// <summary>
		/// Reads element 0 with no count check, so an empty list makes the ArrayList indexer throw.
		/// </summary>
		public ClsXYZ GetFirstFigSp()
		{
			object obj = this[0];
			ClsXYZ p = ClsFig.GetStartPoint(obj);
			return p;
		}
		/// <summary>
		/// Collects every element whose exact type name equals str, descending into nested lists
		/// and flattening their matches into one list.
		/// </summary>
		public ClsVectorFig GetFigList(string str)
		{
			ClsVectorFig newPl = new ClsVectorFig();
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == str)
				{
					newPl.Add(obj);
				}else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig tmpPl = (ClsVectorFig)obj;
					ClsVectorFig outPl = tmpPl.GetFigList(str);
					newPl.AddList(outPl);
				}
			}
			return newPl;
		}
		/// <summary>
		/// Returns a new flat list of converted lines, arcs and triangles, with nested lists
		/// converted recursively and spliced in; elements of any other type are not carried over.
		/// </summary>
		public ClsVectorFig meterToMM()
		{
			ClsVectorFig newPl = new ClsVectorFig();
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine fig = (ClsLine)obj;
					fig = fig.meterToMM();
					newPl.Add(fig);
				}else if(obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc fig = (ClsArc)obj;
					fig = fig.meterToMM();
					newPl.Add(fig);
				}else if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D fig = (ClsTriAngle3D)obj;
					fig = fig.meterToMM();
					newPl.Add(fig);
				}else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig tmpPl = (ClsVectorFig)obj;
					ClsVectorFig newTmpPl = tmpPl.meterToMM();
					newPl.AddList(newTmpPl);
				}
			}
			return newPl;
		}
		/// <summary>
		/// Reverse of meterToMM with the same rules: it builds a new flat list and carries over
		/// only lines, arcs, triangles and the contents of nested lists.
		/// </summary>
		public ClsVectorFig mmToMeter()
		{
			ClsVectorFig newPl = new ClsVectorFig();
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsLine)
				{
					ClsLine fig = (ClsLine)obj;
					fig = fig.mmToMeter();
					newPl.Add(fig);
				}else if(obj.GetType().ToString() == ClsFigType.strClsArc)
				{
					ClsArc fig = (ClsArc)obj;
					fig = fig.mmToMeter();
					newPl.Add(fig);
				}else if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D fig = (ClsTriAngle3D)obj;
					fig = fig.mmToMeter();
					newPl.Add(fig);
				}else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig tmpPl = (ClsVectorFig)obj;
					ClsVectorFig newTmpPl = tmpPl.mmToMeter();
					newPl.AddList(newTmpPl);
				}
			}
			return newPl;
		}
		/// <summary>
		/// Every element is cast to ClsTriAngle3D, so the list must hold only triangles. Each one
		/// is cut at height pp.z, and only non-null cuts of positive length are kept, coloured 2.
		/// The cuts are offset in millimetres and the result is converted back to metres.
		/// </summary>
		public ClsVectorFig GetOffsetList(ClsXYZ pp,double rr)
		{
			ClsVectorFig std0Fig = new ClsVectorFig();
			foreach(object obj in this)
			{
				ClsTriAngle3D tri = (ClsTriAngle3D)obj;
				ClsLine lnTri = tri.GetPosZLine(pp.z);
				if(lnTri != null && lnTri.Length() > 0.0)
				{
					lnTri.Em.FigColor = 2;
					std0Fig.Add(lnTri);
				}
			}
			if(std0Fig.Count > 0)
			{
				ClsVectorFig mmFig = std0Fig.meterToMM();
				// The first cut line is both the reference passed to GetFigList and the reference
				// line passed to GetOffset. pp is converted to millimetres, but rr is passed as
				// given.
				ClsLine n0Line = (ClsLine)mmFig[0];
				mmFig = mmFig.GetFigList(n0Line.Ep);
				ClsXYZ pR = pp.meterToMM();

				ClsOffset offSet = new ClsOffset();
				offSet.Set(mmFig);
				offSet = offSet.GetOffset(pR,rr,n0Line);
				ClsVectorFig outFig = offSet.Convert();
				std0Fig = outFig.mmToMeter();
			}
			return std0Fig;
		}
		/// <summary>
		/// Same pipeline as GetOffsetList, but the cut comes from GetPosZLine2, and any non-null
		/// line is kept, including one of zero length.
		/// </summary>
		public ClsVectorFig GetOffsetList2(ClsXYZ pp,double rr)
		{
			ClsVectorFig std0Fig = new ClsVectorFig();
			foreach(object obj in this)
			{
				ClsTriAngle3D tri = (ClsTriAngle3D)obj;
				ClsLine lnTri = tri.GetPosZLine2(pp.z);
				if(lnTri != null)
				{
					lnTri.Em.FigColor = 2;
					std0Fig.Add(lnTri);
				}
			}
			if(std0Fig.Count > 0)
			{
				ClsVectorFig mmFig = std0Fig.meterToMM();
				ClsLine n0Line = (ClsLine)mmFig[0];
				mmFig = mmFig.GetFigList(n0Line.Ep);
				ClsXYZ pR = pp.meterToMM();

				ClsOffset offSet = new ClsOffset();
				offSet.Set(mmFig);
				offSet = offSet.GetOffset(pR,rr,n0Line);
				ClsVectorFig outFig = offSet.Convert();
				std0Fig = outFig.mmToMeter();
			}
			return std0Fig;
		}

		/// <summary>
		/// Cuts with SetPosZLine and returns the crossing points of consecutive cut lines. The
		/// points stay in millimetres because no conversion back to metres follows.
		/// </summary>
		public ClsXYZList GetOffsetPointList(ClsXYZ pp,double rr)
		{
			ClsVectorFig std0Fig = new ClsVectorFig();
			foreach(object obj in this)
			{
				ClsTriAngle3D tri = (ClsTriAngle3D)obj;
				ClsLine lnTri = tri.SetPosZLine(pp.z);
				if(lnTri != null)
				{
					lnTri.Em.FigColor = 2;
					std0Fig.Add(lnTri);
				}
			}
			ClsXYZList pList = new ClsXYZList();
			if(std0Fig.Count > 0)
			{
				ClsVectorFig mmFig = std0Fig.meterToMM();
				pList = mmFig.GetCrossPointList();
			}
			return pList;
		}
		/// <summary>
		/// Pairs each element with the next one, wrapping the last back to the first. With three
		/// elements the pairs are (0,1), (1,2) and (2,0); a single element is paired with itself. A
		/// point is added only when the cross test returns cf == 1, so the result has at most Count
		/// points.
		/// </summary>
		public ClsXYZList GetCrossPointList()
		{
			ClsXYZList pList = new ClsXYZList();
			int n = this.Count;
			for(int i = 0; i < n; i++)
			{
				int j = i + 1;
				if(j >= n)
				{
					j -= n;
				}
				object objI = this[i];
				object objJ = this[j];
				ClsCrossPoint ret = ClsFig.GetFigCrossPoint(objI,objJ);
				if(ret.cf == 1)
				{
					pList.Add(ret.pa);
				}
			}
			return pList;
		}
		/// <summary>
		/// Stores each triangle's cut at height zz in tri.Line and also returns the cuts. A
		/// zero-length cut clears tri.Line to null. A null cut leaves tri.Line as it was, which may
		/// hold a line from an earlier height.
		/// </summary>
		public ClsVectorFig SetTriAngleLine(double zz)
		{
			ClsVectorFig outFig = new ClsVectorFig();
			foreach(object obj in this)
			{
				ClsTriAngle3D tri = (ClsTriAngle3D)obj;
				ClsLine lnTri = tri.GetPosZLine(zz);
				if(lnTri != null)
				{
					double length = lnTri.Length();
					if(length > 0.0)
					{
						lnTri.Em.FigColor = 2;
						// Copies into tri.Line, creating it first when an earlier call left it null.
						if(tri.Line == null)
						{
							tri.Line = new ClsLine();
						}
						tri.Line.Set(lnTri);
						outFig.Add(lnTri);
					}else
					{
						tri.Line = null;
					}
				}
			}
			return outFig;
		}
		/// <summary>
		/// Variant using GetPosZLine2 that stores every non-null cut in tri.Line, zero length
		/// included, and never clears it.
		/// </summary>
		public ClsVectorFig SetTriAngleLine2(double zz)
		{
			ClsVectorFig outFig = new ClsVectorFig();
			foreach(object obj in this)
			{
				ClsTriAngle3D tri = (ClsTriAngle3D)obj;
				ClsLine lnTri = tri.GetPosZLine2(zz);
				if(lnTri != null)
				{
					lnTri.Em.FigColor = 2;
					if(tri.Line == null)
					{
						tri.Line = new ClsLine();
					}
					tri.Line.Set(lnTri);
					outFig.Add(lnTri);
				}
			}
			return outFig;
		}
		/// <summary>
		/// Chains triangles whose cut lines meet end to end, starting from the first triangle that
		/// has a line. The loop ends when SearchTriAngleEdge returns -1. Triangles never reached by
		/// the chain are left out of the result.
		/// </summary>
		public ClsVectorFig GetTriangleList()
		{
			ClsVectorFig outFig = new ClsVectorFig();
			ClsVectorFig loopFig = new ClsVectorFig();
			// Only triangles that have a cut line at this height take part in the chain.
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle && ((ClsTriAngle3D)obj).Line != null)
				{
					// The chain works on new ClsTriAngle3D objects filled by Set, and removes each
					// one from loopFig once it is placed, so loopFig shrinks on every match and
					// the loop must end.
					ClsTriAngle3D tri = new ClsTriAngle3D();
					tri.Set((ClsTriAngle3D)obj);
					loopFig.Add(tri);
				}
			}
			if(loopFig.Count > 0)
			{
				ClsTriAngle3D tri0 = (ClsTriAngle3D)loopFig[0];
				outFig.Add(tri0);
				ClsXYZ p1 = new ClsXYZ();
				p1.Set(tri0.Line.Ep);
				loopFig.RemoveAt(0);
				ClsXYZ p2 = new ClsXYZ(-0.055,0.025,-0.01);
				int ret = 0;
				while(ret >= 0)
				{
					if(p1.IsSame(p2))
					{
						p2.Set(p1);
					}
					ret = loopFig.SearchTriAngleEdge(p1);
					if(ret != -1)
					{
						ClsTriAngle3D tri = (ClsTriAngle3D)loopFig[ret];
						outFig.Add(tri);
						// After a match, p1 moves to the start of the matched line when
						// whichNearEdge returns 1 and to its end otherwise, and the next search
						// runs from there.
						int nln = tri.Line.whichNearEdge(p1);
						p1.Set(tri.Line.Ep);
						if(nln == 1)
						{
							p1.Set(tri.Line.Sp);
						}
						loopFig.RemoveAt(ret);
					}
				}
			}
			return outFig;
		}
		/// <summary>
		/// SetTriAngleLine must run before GetTriangleList, because only triangles whose Line it
		/// sets take part in the chain. The method returns the chained triangles.
		/// </summary>
		public ClsVectorFig GetLineOfTriAngleList(double zz)
		{
			ClsVectorFig lineFig = new ClsVectorFig();
			ClsVectorFig triFig = new ClsVectorFig();
			lineFig = this.SetTriAngleLine(zz);
			triFig = this.GetTriangleList();
			return triFig;
		}
		/// <summary>
		/// Returns the index of the first triangle whose cut line has an edge within 1e-07 of pp,
		/// or -1 if there is none. Triangles without a Line count as no match.
		/// </summary>
		public int SearchTriAngleEdge(ClsXYZ pp)
		{
			int nRet = -1;
			int n = this.Count;
			for(int i = 0; i < n; i++)
			{
				object obj = this[i];
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D tri = (ClsTriAngle3D)obj;
					int ret = (tri.Line != null) ? tri.Line.searchEdge(pp,1e-07) : 0;
					if(ret > 0)
					{
						nRet = i;
						break;
					}
				}
			}
			return nRet;
		}
		/// <summary>
		/// Writes one GetLineData string per triangle, then pp and no as the last two entries, to
		/// the file strFlnm.
		/// </summary>
		public void GetTriangleLineData(int no,ClsXYZ pp, string strFlnm)
		{
			ArrayList strList = new ArrayList();
			int n = this.Count;
			for(int i = 0; i < n; i++)
			{
				object obj = this[i];
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D tri = (ClsTriAngle3D)obj;
					string str = tri.GetLineData();
					strList.Add(str);
				}
			}
			strList.Add(pp.toString());
			strList.Add(no.ToString());
		    ClsSystem.PutStringData(strFlnm,strList);
		}
		/// <summary>
		/// The value returned is 50 × rr, so rr = 0.2 gives 10.
		/// </summary>
		public double GetMaxDistanceFromTriangle(ClsXYZList pList,ClsXYZ pp,double rr)
		{
			double dMax = 50.0 * rr;
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D tri = (ClsTriAngle3D)obj;
					double dPloal = pp.GetDistancePlane(tri);
				}
			}
			return dMax;
		}
		/// <summary>
		/// Every element must be a triangle. Each one is shifted by lr along its own normal, and
		/// the result is a new list of the shifted triangles in the same order.
		/// </summary>
		public ClsVectorFig GetOffsetTriangleList(ClsXYZ pp,double lr)
		{
			ClsVectorFig outFig = new ClsVectorFig();

			foreach(object obj in this)
			{
				ClsTriAngle3D tri = (ClsTriAngle3D)obj;
				ClsXYZ pN = tri.GetNormalVector();
				ClsTriAngle3D triA = tri.Offset(pN,lr);
				outFig.Add(triA);
			}

			return outFig;
		}
		/// <summary>
		/// For each triangle with a cut line, stores the contact point with the circle (centre pc,
		/// radius rr) in pT, and the distance from that point to the cut line in OffR. The result
		/// carries the smallest OffR in x and the largest in y, so OffR values 0.3, 0.1 and 0.5
		/// give x = 0.1 and y = 0.5.
		/// </summary>
		public ClsXYZ GetTriAngleContactPos(ClsXYZ pc,double rr)
		{
			ClsXYZ offMinMax = new ClsXYZ();
			int n = 0;
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D tri = (ClsTriAngle3D)obj;
					if(tri.Line != null)
					{
						ClsXYZ pTri = tri.GetContactPos(pc,tri.Line.Ep,rr);
						tri.pT.Set(pTri);
						tri.OffR = tri.Line.DistanceLP(pTri);
						if(n == 0)
						{
							offMinMax.x = tri.OffR;
							offMinMax.y = tri.OffR;
						}else
						{
							if(offMinMax.x > tri.OffR)
							{
								offMinMax.x = tri.OffR;
							}
							if(offMinMax.y < tri.OffR)
							{
								offMinMax.y = tri.OffR;
							}
						}
						n++;
					}
				}
			}
			return offMinMax;
		}
		/// <summary>
		/// Runs the contact search with both the centre and the line midpoint raised by rr, then
		/// lowers the found point by rr. For example, with pc.z = 0 and rr = 3 the search runs at z
		/// = 3 and the stored point is shifted back by 3. The min and max OffR are gathered as in
		/// GetTriAngleContactPos.
		/// </summary>
		public ClsXYZ GetTriAngleContactPosBottom(ClsXYZ pc,double rr)
		{
			ClsXYZ offMinMax = new ClsXYZ();
			int n = 0;
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D tri = (ClsTriAngle3D)obj;
					if(tri.Line != null)
					{
						ClsXYZ pC0 = new ClsXYZ();
						ClsXYZ pTr = new ClsXYZ();
						pC0.Set(pc);
						pTr.Set(tri.Line.getMiddlePoint());
						pC0.z = pC0.z + rr;
						pTr.z = pTr.z + rr;
						ClsXYZ pTri = tri.GetContactPos(pC0,pTr,rr);
						pTri.z = pTri.z - rr;
						tri.pT.Set(pTri);
						tri.OffR = tri.Line.DistanceLP(pTri);
						if(n == 0)
						{
							offMinMax.x = tri.OffR;
							offMinMax.y = tri.OffR;
						}else
						{
							if(offMinMax.x > tri.OffR)
							{
								offMinMax.x = tri.OffR;
							}
							if(offMinMax.y < tri.OffR)
							{
								offMinMax.y = tri.OffR;
							}
						}
						n++;
					}
				}
			}
			return offMinMax;
		}



		/// <summary>
		/// Uses the midpoint of each cut line as the reference, stores pT and OffR, and builds
		/// OfLine by offsetting the cut line by OffR toward pT. GetTriAngleOffSetLineChk and
		/// GetTriAngleOfLineList read OfLine.
		/// </summary>
		public ClsXYZ GetTriAngleContactPos2(ClsXYZ pc,double rr)
		{
			ClsXYZ offMinMax = new ClsXYZ();
			int n = 0;
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D tri = (ClsTriAngle3D)obj;
					if(tri.Line != null)
					{
						ClsXYZ pTri = tri.Line.Sp.Middle(tri.Line.Ep);
						ClsXYZ pTriC = tri.GetContactPos(pc,pTri,rr);
						tri.pT.Set(pTriC);
						tri.OffR = tri.Line.DistanceLP(pTriC);
						tri.OfLine = tri.Line.offSet(tri.OffR,tri.pT);

						n++;
					}
				}
			}
			return offMinMax;
		}
		/// <summary>
		/// Pairs each triangle with the one before it, wrapping so that index 0 pairs with the
		/// last. Where their offset lines cross (cf == 1), that point becomes an edge point of
		/// both. Every element must be a triangle whose OfLine has been set.
		/// </summary>
		public void GetTriAngleOffSetLineChk()
		{
			int n = this.Count;
			for(int i = 0; i < n; i++)
			{
				int j = i - 1;
				if(j < 0)
				{
					j += n;
				}
				ClsTriAngle3D tri0 = (ClsTriAngle3D)this[j];
				ClsTriAngle3D tri1 = (ClsTriAngle3D)this[i];
				ClsCrossPoint cr = tri0.OfLine.cross(tri1);

				if(cr.cf == 1)
				{
					tri0.OfLine.SetEdgePoint(cr.pa);
					tri1.OfLine.SetEdgePoint(cr.pa);
				}
			}
		}

		/// <summary>
		/// Collects the offset lines in list order, skipping triangles whose OfLine is null.
		/// </summary>
		public ClsVectorFig GetTriAngleOfLineList()
		{
			ClsVectorFig outFig = new ClsVectorFig();
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsTriAngle)
				{
					ClsTriAngle3D tri = (ClsTriAngle3D)obj;
					if(tri.OfLine != null)
					{
						outFig.Add(tri.OfLine);
					}
				}
			}
			return outFig;
		}

		/// <summary>
		/// Flattens nested lists into one list and skips null elements; all other elements are kept
		/// whatever their type.
		/// </summary>
		public ClsVectorFig GetFigDataList()
		{
			ClsVectorFig newPl = new ClsVectorFig();
			foreach(object obj in this)
			{
				if(obj != null)
				{
					if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
					{
						ClsVectorFig tmpPl = (ClsVectorFig)obj;
						ClsVectorFig newTmpPl = tmpPl.GetFigDataList();
						newPl.AddList(newTmpPl);
					}else
					{
						newPl.Add(obj);
					}
				}
			}
			return newPl;
		}
		/// <summary>
		/// Only the bit of value 2 in Sw is tested. When it is set, lines not marked deleted are
		/// kept; any other type is dropped. Sw = 3 keeps lines, and Sw = 1 returns an empty list.
		/// </summary>
		public ClsVectorFig GetFigDataList(int Sw)
		{
			ClsVectorFig newPl = new ClsVectorFig();
			foreach(object obj in this)
			{


				if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig tmpPl = (ClsVectorFig)obj;
					ClsVectorFig newTmpPl = tmpPl.GetFigDataList(Sw);
					newPl.AddList(newTmpPl);
				}else
				{
					int k;
					bool f;
					k = Sw & 2;
					if(k > 0)
					{
						if(obj.GetType().ToString() == ClsFigType.strClsLine)
						{
							ClsLine line = (ClsLine)obj;
							f = line.Em.ChkDel();
							if(f == false)
							{
								newPl.Add(obj);
							}
						}
					}
				}
			}
			return newPl;
		}
		/// <summary>
		/// Needs at least two elements, all of them lines, and otherwise returns an empty list. p0
		/// tracks the end of the path built so far, and each line is turned so that it continues
		/// from p0.
		/// </summary>
		public ClsVectorFig MakeLineList()
		{
			ClsVectorFig outPl = new ClsVectorFig();
			if(this.Count > 1)
			{
				ClsLine line0 = (ClsLine)this[0];
				ClsLine line1 = (ClsLine)this[1];
				line0 = line0.ChkStartPoint(line1);
				ClsXYZ p0 = new ClsXYZ();
				p0.Set(line0.Ep);
				outPl.Add(line0);
				int n = this.Count;
				for(int i = 1; i < n; i++)
				{
					ClsLine nline = (ClsLine)this[i];
					// A return of 1 keeps the line as it is and 2 reverses it. Any other value
					// inserts two connecting moves: first to a point above or below the next start
					// at the current height p0.z, then to that start.
					int ret = nline.ChkEdgePoint(p0);
					ClsLine tmpline = new ClsLine(nline);
					if(ret == 1)
					{
						tmpline.Set(nline);
						p0.Set(nline.Ep);
					}else if(ret == 2)
					{
						tmpline = nline.ExchangeSE();
						p0.Set(nline.Sp);
					}else
					{
						ClsXYZ p1 = new ClsXYZ(nline.Sp);
						p1.z = p0.z;
						ClsLine Ln0 = new ClsLine(p0,p1);
						outPl.Add(Ln0);
						ClsLine Ln1 = new ClsLine(p1,nline.Sp);
						outPl.Add(Ln1);
						tmpline = new ClsLine(nline);
						p0.Set(nline.Ep);
					}
					outPl.Add(tmpline);
				}
			}
			return outPl;
		}

		/// <summary>
		/// Gathers ClsChinretsu entries not marked deleted, descending into nested lists.
		/// </summary>
		public ClsChinretsuList GetChinretsuList()
		{
			ClsChinretsuList chinretsuPl = new ClsChinretsuList();
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsChinretsu)
				{
					ClsChinretsu chinretsu = (ClsChinretsu)obj;
					if(chinretsu.Em.ChkDel() == false)
					{
						chinretsuPl.Add(obj);
					}
				}else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig tmpPl = (ClsVectorFig)obj;
					ClsChinretsuList outPl = tmpPl.GetChinretsuList();
					foreach(ClsChinretsu chinretsu in outPl)
					{
						chinretsuPl.Add(chinretsu);
					}
				}
			}
			return chinretsuPl;
		}
		/// <summary>
		/// Marks entries deleted through Em.Del = 1 and leaves them in the lists, including nested
		/// ones.
		/// </summary>
		public void DelChinretsuData()
		{
			foreach(object obj in this)
			{
				if(obj.GetType().ToString() == ClsFigType.strClsChinretsu)
				{
					ClsChinretsu chinretsu = (ClsChinretsu)obj;
					chinretsu.Em.Del = 1;
				}else if(obj.GetType().ToString() == ClsFigType.strClsVecFig)
				{
					ClsVectorFig tmpPl = (ClsVectorFig)obj;
					tmpPl.DelChinretsuData();
				}
			}
		}
		/// <summary>
		/// True only when the list is non-empty and its last element is non-null with exact type
		/// ClsNop.
		/// </summary>
		public bool LastDataIsNop()
		{
			bool nRet = false;
			int n = this.Count;
			if(n > 0)
			{
				n--;
				object obj = new object();
				obj = this[n];
				if(obj != null)
				{
					if(obj.GetType().ToString() == ClsFigType.strClsNop)
					{
						nRet = true;
					}
				}
			}
			return nRet;
		}
		/// <summary>
		/// Needs at least two lines and casts every element to ClsLine. If the second line touches
		/// the start of the first, the first line is reversed so that its end leads into the chain.
		/// Each later line is reversed when its second edge meets the previous end.
		/// </summary>
		public ClsVectorFig SortLine()
		{
			ClsVectorFig p = new ClsVectorFig();
			int n = this.Count;
			ClsLine line0 = (ClsLine)this[0];
			ClsLine line1 = (ClsLine)this[1];
			int k = line1.ChkEdgePoint(line0.Sp);
			if(k > 0)
			{
				line0 = line0.ExchangeSE();
			}
			p.Add(line0);

			for(int i = 1; i < n; i++)
			{
				line1 = (ClsLine)this[i];
				k = line1.ChkEdgePoint(line0.Ep);
				if(k == 2)
				{
					line1 = line1.ExchangeSE();
				}
				p.Add(line1);
				// The next line is checked against the end of the line just added.
				line0 = line1;
			}
			return p;
		}
		/// <summary>
		/// Hands this whole list to ClsXYZList.AddList; how figures become points is decided there.
		/// </summary>
		public ClsXYZList GetXyzList()
		{
			ClsXYZList ppList = new ClsXYZList();
			ppList.AddList(this);
			return ppList;
		}
	}
}
