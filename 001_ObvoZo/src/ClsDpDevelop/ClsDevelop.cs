/*
 * Unfolds the band between two closed 3D point outlines, an upper one and a lower one, into a flat
 * 2D drawing. Both outlines are shifted by their XY centroids and rotated in order so that they
 * start at their closest pair. Each pair of points is then compared in a normalized matrix. Search
 * walks that matrix to build a 0/1 sequence saying which outline advances at each step, and
 * MakeDevelop lays out triangles in the plane by that sequence. The methods share the list fields,
 * pW/qW and lMat, so each relies on the earlier steps having run.
 */
using System;
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsDpDevelop
{
	public class ClsDevelop
	{
		/// <summary>
		/// pList and qList hold the outlines in place. p2List and q2List hold the same points
		/// shifted so that each centroid's XY is at the origin.
		/// </summary>
		public ClsXYZList pList = new ClsXYZList();
		public ClsXYZList qList = new ClsXYZList();
		public ClsXYZList p2List = new ClsXYZList();
		public ClsXYZList q2List = new ClsXYZList();

		/// <summary>
		/// Starting size of pLenMat and lMat; MakeMatrix and Search enlarge them for longer outlines.
		/// </summary>
		const int Max = 200;
		public double ParLen = 0.1;
		public double ParVec = 0.9;
		public double LenMax;
		public double LenMin;
		public double LenMid;
		public ClsXYZ pW = new ClsXYZ();
		public ClsXYZ qW = new ClsXYZ();

		/// <summary>
		/// One entry per walk step: 1 means the upper outline advances, 0 the lower one.
		/// </summary>
		public int [] lMat = new int[Max+Max];
		public ClsPpLen [,] pLenMat = new ClsPpLen[Max,Max];
		/// <summary>
		/// Never changed in this class, so MakeDevelop always picks the near-point circle
		/// intersection.
		/// </summary>
		int Swppp = 1;

		
		public void SetUpper(ArrayList strList)
		{
			pList.Clear();
			pList.Set(strList);
			// Drops the last point when it repeats the first, so the ring closes only implicitly
			// and index arithmetic wraps instead.
			if ( pList.ChkSame1Last())
			{
				int No = pList.Count;
				pList.RemoveAt(No-1);
			}
		}
		public void SetUpper(ClsXYZList ppList)
		{
			pList.Clear();
			pList.AddList(ppList);
			if ( pList.ChkSame1Last())
			{
				int No = pList.Count;
				pList.RemoveAt(No-1);
			}
		}
		public void SetLower(ArrayList strList)
		{
			qList.Clear();
			qList.Set(strList);
			if ( qList.ChkSame1Last())
			{
				int No = qList.Count;
				qList.RemoveAt(No-1);
			}
		}
		public void SetLower(ClsXYZList ppList)
		{
			qList.Clear();
			qList.AddList(ppList);
			if ( qList.ChkSame1Last())
			{
				int No = qList.Count;
				qList.RemoveAt(No-1);
			}
		}

		public void GetWeightCenter()
		{

			pW = pList.GetWeightPos();
			qW = qList.GetWeightPos();

		}

		public void ChkFirstLastData()
		{
			if ( pList.ChkSame1Last())
			{
				int No = pList.Count;
				pList.RemoveAt(No-1);
			}
			if ( qList.ChkSame1Last())
			{
				int No = qList.Count;
				qList.RemoveAt(No-1);
			}
		}

		public void Move()
		{
			ClsXYZ pE = new ClsXYZ();
			pE.Set(pW);
			pE.z = 0;

			ClsXYZ qE = new ClsXYZ();
			qE.Set(qW);
			qE.z = 0;

			p2List = pList.Minus(pE);
			q2List = qList.Minus(qE);
		}
		/// <summary>
		/// Rebuilds pList and qList from the shifted copies, so a reordering of p2List/q2List
		/// carries back to them.
		/// </summary>
		public void MoveReturn()
		{
			ClsXYZ pE = new ClsXYZ();
			pE.Set(pW);
			pE.z = 0;

			ClsXYZ qE = new ClsXYZ();
			qE.Set(qW);
			qE.z = 0;

			pList   = p2List.Plus(pE);
			qList   = q2List.Plus(qE);
		}

		/// <summary>
		/// Finds the closest point pair between the outlines and renumbers all four lists so that
		/// this pair is index 0 of each, giving the walk and the unfolding a common start.
		/// </summary>
		public ClsPpLen SetMinimumPoint()
		{
			ClsPpLenList pLenList = new ClsPpLenList();
			pLenList.pList.AddList(pList);
			pLenList.qList.AddList(qList);
			pLenList.GetMinMax();
			ClsPpLen plen   = pLenList.PtMin;

			pList   = pList.Renum(plen.pN);
			p2List  = p2List.Renum(plen.pN);
			qList  = qList.Renum(plen.qN);
			q2List = q2List.Renum(plen.qN);

			return plen;
		}
		/// <summary>
		/// Builds one ClsPpLen per (p,q) pair from each point and its two ring neighbours. For
		/// example, with pN=5, p=0 uses neighbours 4 and 1, and p=4 uses 3 and 0.
		/// </summary>
		public void MakeMatrix()
		{
			int pN = p2List.Count; 
			int qN = q2List.Count;
			if ( pLenMat.GetLength(0)<pN || pLenMat.GetLength(1)<qN )
				pLenMat = new ClsPpLen[Math.Max(pN,Max),Math.Max(qN,Max)];

			for	( int p=0; p<pN; p++ )
			{
				int m = p-1;
				if ( m<0 ) 
					m = pN -1;
				int n = p+1;
				if ( n>= pN )
					n = n - pN;
ClsXYZ ppM = (ClsXYZ)  p2List[m];
ClsXYZ ppP = (ClsXYZ)  p2List[p];
ClsXYZ ppN = (ClsXYZ)  p2List[n];

				for	( int q=0; q<qN; q++ )
				{
					int k = q-1;
					if ( k<0 )
						k += qN;
					int j = q+1;
					if ( j >= qN )
						j = j - qN;

ClsXYZ qqM = (ClsXYZ)  q2List[k];
ClsXYZ qqP = (ClsXYZ)  q2List[q];
ClsXYZ qqN = (ClsXYZ)  q2List[j];

					pLenMat[p,q] = new ClsPpLen();
					pLenMat[p,q].Set(p,q,ppM,ppP,ppN,qqM,qqP,qqN);
				}
			}
			GetLenMaxMin();

		}
		/// <summary>
		/// Divides every Len by the mean of the extremes. For example, a max of 3 and a min of 1
		/// give LenMid 2, so 3 becomes 1.5. A second call divides values that are already scaled.
		/// </summary>
		public void GetLenMaxMin()
		{
			int pN = p2List.Count; 
			int qN = q2List.Count;
			ClsPpLen plen1 = pLenMat[0,0];
			LenMax = plen1.Len;
			LenMin = plen1.Len;
			for	( int p=0; p<pN; p++ )
			{
				for	( int q=0; q<qN; q++ )
				{
					ClsPpLen plen  = pLenMat[p,q];
					if ( LenMax < plen.Len ) 
						LenMax = plen.Len;
					if ( LenMin > plen.Len ) 
						LenMin = plen.Len;
				}
			}
			LenMid = (LenMax+ LenMin)*0.5;
			SetLen(LenMid);

		}
		public void SetLen(double mLen)
		{
			int pN = p2List.Count; 
			int qN = q2List.Count;
			for	( int p=0; p<pN; p++ )
			{
				for	( int q=0; q<qN; q++ )
				{
					ClsPpLen plen  = pLenMat[p,q];
				
					plen.Len  /= mLen;
				}
			}
		}

		/// <summary>
		/// Starts at pair (0,0) and takes pN+qN steps, reading the current pair's vector type each
		/// time. Types 0 and 2 advance the upper index and record 1; types 1 and 3 advance the
		/// lower index and record 0; any other type advances neither and records 0. Indices wrap,
		/// so with pN=3 an upper index of 3 reads row 0.
		/// </summary>
		public string Search()
		{
			int pN = p2List.Count; 
			int qN = q2List.Count;
			if ( lMat.Length<pN+qN )
				lMat = new int[pN+qN];
			int pp = 0, pq = 0;
			for	( int n=0; n<pN+qN; n++ )
			{
				if ( pp>=pN )
					pp -= pN;
				if ( pq>=qN )
					pq -= qN;
				ClsPpLen plen = pLenMat[pp,pq];
				int sw = 0;
				int vType = plen.PpVector.GetVtype();
				switch ( vType )
				{
					case 0 :
						pp++;
						sw = 1;
						break;
					case 1 :
						pq++;
						break;
					case 2 :
						pp++;
						sw = 1;
						break;
					case 3 :
						pq++;
						break;
				}
				lMat[n] = sw;
			}
			string dName = "";
			for	( int n=0; n<pN+qN; n++ )
			{
				dName += lMat[n].ToString();
			}
			return dName;
		}		
		/// <summary>
		/// Puts the first upper point at the origin and the first lower point straight below it at
		/// their 3D distance. Each step places a new point where a circle around one current point,
		/// with the new edge's length, meets a circle around the other. Outline edges go to the
		/// first figure and fold lines to the second.
		/// </summary>
		public ClsVectorFig MakeDevelop(int Sw)
		{
			ClsVectorFig vFigUP   = new ClsVectorFig();
			ClsVectorFig vFigDwon = new ClsVectorFig();
			ArrayList eStr  = new ArrayList();
			MoveReturn();
			ClsXYZ p1 = new ClsXYZ((ClsXYZ) pList[0]);
			ClsXYZ q1 = new ClsXYZ((ClsXYZ) qList[0]);
			ClsXYZ p2 = new ClsXYZ((ClsXYZ) pList[1]);
			ClsXYZ q2 = new ClsXYZ((ClsXYZ) qList[1]);
			double h;
			h = p1.Distance3D(q1);
			ClsXYZ pp0 = new ClsXYZ();
			ClsXYZ pp1 = new ClsXYZ();
			ClsXYZ pp2 = new ClsXYZ();
			pp2.y = pp0.y - h;
			ClsXYZ ppQ  = new ClsXYZ(pp2);
			ClsXYZ pp0a = new ClsXYZ();
			ClsXYZ pp1a = new ClsXYZ();
			ClsXYZ pp2a = new ClsXYZ();
			ClsXYZ pp3a = new ClsXYZ();
			pp0a.Set(pp0);
			pp1a.Set(pp2);
			pp2a.Set(pp0);
			pp3a.Set(pp2);
			ClsElm elm = new ClsElm();
			elm.FigType		= ClsElmType.Fig_LINE;
			elm.LineWidth	= 2;
			elm.LineType	= ClsSET.ClsLineType.LT_SolidLine;//実線
			ClsElm elm2 = new ClsElm();
			elm2.FigType	= ClsElmType.Fig_LINE;
			elm2.LineWidth	= 1;
			elm2.LineType	= ClsSET.ClsLineType.LT_DotLine;//点線

			ClsLine line = new ClsLine(elm, pp0, pp2);
			vFigUP.Add(line);
			int pN   = pList.Count;
			int qN   = qList.Count;
			int pp  = 0;
			int qq  = 0;
			double aT = 0;
			double bT = 0;
			for	( int n=0; n<pN+qN; n++ )
			{
				int mX = lMat[n];
				// Once one outline has used all of its points, the step is forced to the other
				// outline.
				if ( mX==1 && pp>=pN )
					mX = 0;
				if ( mX==0 && qq>=qN )
					mX = 1;
				if ( mX==1 )
				{
					p1 = (ClsXYZ)  pList[pp];
					// pp+1, and in the last steps pp or qq, can reach the end of its ring; Get wraps it to the first point.
					p2 = pList.Get(pp+1);
					q1 = qList.Get(qq);
					q2 = qList.Get(qq+1);
					pp++;
					h = p1.Distance3D(p2);
					ClsArc a1 = new ClsArc(pp0, h);
					double r1 = q1.Distance3D(p2);
					ClsArc a2 = new ClsArc(pp2, r1);
					// A rough guess an eighth of a turn past the last upper edge angle, used with
					// an earlier placed point to choose between the two circle intersections.
					ClsXYZ pp3 = pp0.polarToRect(r1,aT+Math.PI*0.125 );
					if ( Swppp==1 )
						pp1 = a1.CrsRRNearPoint(a2, pp3, pp2a );
					else
						pp1 = a1.CrsLeftSidePoint(a2, aT ); 
					aT = pp0.aTan3(pp1);
					line = new ClsLine(elm, pp0, pp1);
					vFigUP.Add(line);
					// On the last step, the two current points are joined to close the strip.
					if ( n == pN+qN-1 )
					{
						line = new ClsLine(elm, pp2, pp1);
						vFigUP.Add(line);
					}
					else
					{
						ClsTriAngle t1 = new ClsTriAngle();
						t1.Set( q1, p2, p1);
						ClsTriAngle t2 = new ClsTriAngle();

						// The next triangle shares edge p2-q1. It takes the following lower point
						// if the next step advances the lower outline, and the next upper point
						// otherwise.
						if ( lMat[n+1] == 0 )
						{
							t2.Set( p2, q1, q2);
						}
						else
						{
							ClsXYZ pp4 = pList.Get(pp+1);
							t2.Set( pp4, p2, q1);
						}
						if ( Sw==1 )
						{
							line = new ClsLine(elm2, pp2, pp1);
							vFigDwon.Add(line);
						}
						else
						{
							// When Sw is not 1, a fold line is drawn only where neighbouring
							// triangles meet at an angle above 1e-6.
							double T = t1.GetAngle(t2);
							if ( Math.Abs(T)>0.000001 )
							{
								line = new ClsLine(elm2, pp2, pp1);
								vFigDwon.Add(line);
							}
						}
					}
					// pp0a takes the upper point just left behind, pp2a takes the one before it,
					// and pp0 moves to the new point.
					pp2a.Set(pp0a);
					pp0a.Set(pp0);
					pp0.Set(pp1);
				}
				else
				{
					p1 = pList.Get(pp);
					p2 = pList.Get(pp+1);
					q1 = (ClsXYZ)  qList[qq];
					q2 = qList.Get(qq+1);
					qq++;
					h = p1.Distance3D(q2);
					ClsArc a1 = new ClsArc(pp0, h);
					double r1 = q1.Distance3D(q2);
					ClsArc a2 = new ClsArc(pp2, r1);
					// Mirrors the upper branch, guessing an eighth of a turn below the last lower
					// edge angle.
					ClsXYZ pp3 = pp2.polarToRect(r1,bT-Math.PI*0.125 );
					if ( Swppp==1 )
						ppQ = a1.CrsRRNearPoint(a2, pp3, pp3a );
					else
					{
						ppQ = a1.CrsLeftSidePoint(a2, bT ); 
					}
					bT = pp2.aTan3(ppQ);
					line = new ClsLine(elm, pp2, ppQ);
					vFigUP.Add(line);
					if ( n == pN+qN-1 )
					{
						line = new ClsLine(elm, pp0, ppQ);
						vFigUP.Add(line);
					}
					else
					{
						ClsTriAngle t1 = new ClsTriAngle();
						t1.Set( q1, q2, p1);
						ClsTriAngle t2 = new ClsTriAngle();
						if ( lMat[n+1] == 1 )
						{
							t2.Set( p2, p1, q2);
						}
						else
						{
							ClsXYZ pp4 = qList.Get(qq+1);
							t2.Set( q2, pp4, p1);
						}
						if ( Sw==1 )
						{
							line = new ClsLine(elm2, pp0, ppQ);
							vFigDwon.Add(line);
						}
						else
						{
							double T = t1.GetAngle(t2);
							if ( Math.Abs(T)>0.000001 )
							{
								line = new ClsLine(elm2, pp0, ppQ);
								vFigDwon.Add(line);
							}
						}
					}
					
					pp3a.Set(pp1a);
					pp1a.Set(pp2);
					pp2.Set(ppQ);
				}
			}
			ClsVectorFig vFig = new ClsVectorFig();
			vFig.Add(vFigUP);
			vFig.Add(vFigDwon);
			return vFig;
		}
		/// <summary>
		/// Writes a ruler of cycling digits (12 entries give "123456789012"), the lMat entries and
		/// the counts of 0s and 1s to Test.DAT.
		/// </summary>
		private void lMatOut( int No)
		{
			string eStr = "";
			int ii = 0;
			int j;
			for	( j=0; j<No; j++ ) 
			{
				ii++;
				if ( ii > 9 )
					ii = 0;
				eStr +=ii.ToString("0");
			}
			ArrayList eList = new ArrayList();
			eList.Add(eStr);
			int n0 = 0;
			int n1 = 0;
			eStr = "";
			for	( j=0; j<No; j++ ) 
			{
				int nn = lMat[j];
				if ( nn == 1 )
					n1++;
				else
					n0++;
				eStr +=nn.ToString("0");

			}
			eList.Add(eStr);
			eStr = " 0 = "+n0.ToString();
			eList.Add(eStr);
			eStr = " 1 = "+n1.ToString();
			eList.Add(eStr);
			string eName = "Test.DAT";
			ClsSystem.PutStringData( eName,  eList );
		}
		/// <summary>
		/// Returns 0 when the walk stepped the upper outline exactly pN times; a positive value
		/// means more steps and a negative value fewer.
		/// </summary>
		public int Check()
		{
			int pN   = pList.Count;
			int qN   = qList.Count;
			int n1   = 0;
			for	( int n=0; n<pN+qN; n++ )
			{
				if ( lMat[n]==1 )
					n1++;
			}
			int h = n1 - pN;
			return h;
		}

		public string GetLmax()
		{
			int pN   = pList.Count;
			int qN   = qList.Count;
			string dName = "";
			for	( int n=0; n<pN+qN; n++ )
			{
				int nn = lMat[n];
				dName +=nn.ToString();
			}
			return dName;
		}
		/// <summary>
		/// Turns each step where str has '1' and lMat holds 1 into a lower advance.
		/// </summary>
		public void ChgLmat1(string str)
		{
			int ss = str.Length;
			for	( int i=0; i<ss; i++ )
			{
				char c   = str[i];
				if ( c=='1' && lMat[i]==1 )
				{
					lMat[i]=0;
				}
			}
		}
		/// <summary>
		/// Writes a comma-separated grid of each pair's vector type, with rows and columns labelled
		/// by cycling digits.
		/// </summary>
		public void PrintOutPlenMat(string strFlnm)
		{
			int pN   = pList.Count;
			int qN   = qList.Count;
			ArrayList dStr = new ArrayList();
			string eStr = " ,";
			int ii = 0;
			for	( int q=0; q<qN; q++ )
			{
				ii++;
				if ( ii > 9 )
					ii = 0;
				eStr +=ii.ToString("0")+",";
			}
			dStr.Add(eStr);
			ii = 0;
			for	( int p=0; p<pN; p++ )
			{
				ii++;
				if ( ii > 9 )
					ii = 0;
				eStr =ii.ToString("0")+",";
				
				for	( int q=0; q<qN; q++ )
				{
					ClsPpLen plen   = pLenMat[p,q];
					eStr +=plen.PpVector.GetVtype().ToString("0")+",";
				}
				dStr.Add(eStr);
			}
			ClsSystem.PutStringData( strFlnm,  dStr );
		}

	}

}
