/*
 * Turns the group codes of one DXF LWPOLYLINE into a list of vertices, each with x, y, z and a
 * value l derived from the bulge, then into line or arc figures. DxfSet takes one code/value pair
 * at a time and grows VertexArray as coordinates arrive. GetVectorFig then calls VertexSub for
 * each consecutive vertex pair, plus a closing pair when the code 70 flag asks for it. Affine
 * moves the vertices and keeps each l.
 */
using System;
using System.Collections;

namespace ObvoZo.ClsDXF
{
	public class ClsDxfLwPolyLine
	{
		public ClsElm Em = new ClsElm();
		public ArrayList VertexArray = new ArrayList();
		/// <summary>
		/// xc, yc and zc count the X, Y and Z values read so far, each being the index of the
		/// vertex its next value goes to; vs holds the code 70 flag.
		/// </summary>
		public int xc,yc,zc,vs;

		public ClsDxfLwPolyLine()
		{
			Init();
		}

		public void Init()
		{
			Em.Init();
			xc = 0;
			yc = 0;
			zc = 0;
			VertexArray.Clear();
		}
		
		public void Set(ClsDxfLwPolyLine obj)
		{
			Init();
			Em.Set(obj.Em);
			xc = obj.xc;
			yc = obj.yc;
			zc = obj.zc;
			vs = obj.vs;
			foreach( ObvoZo.Cls2D.ClsXYZ p in obj.VertexArray ) {
				VertexArray.Add(p);
			}
		}

		/// <summary>
		/// Codes 100, 5, 330 and 1000 to 1005 are skipped; every other value is converted with
		/// ClsValue.StrToDouble, whether or not its code is used.
		/// </summary>
		public void DxfSet(int no,string str) {
			switch( no ) {
				case 100:case 5:case 330:case 1000:
				case 1001:case 1002:case 1005:  break;
				default:
					
					double d = ClsValue.StrToDouble(str);
					ObvoZo.Cls2D.ClsXYZL xyzl = new ObvoZo.Cls2D.ClsXYZL();
					switch( no ) {
						case 5:case 8:case 9:case 62:case 100:case 330:  break;
						case 10:
							// A vertex is appended when a counter reaches the list size, so
							// coordinates pair up by arrival order: codes 10, 20, 10, 20 fill
							// vertex 0 and then vertex 1, leaving xc and yc at 2.
							if( this.VertexArray.Count <= this.xc ) {
								VertexArray.Add(new ObvoZo.Cls2D.ClsXYZL());
							}
							xyzl = (ObvoZo.Cls2D.ClsXYZL)VertexArray[this.xc];
							xyzl.x = d;
							xc++;
							break;
						case 20:
							if( this.VertexArray.Count <= this.yc ) {
								VertexArray.Add(new ObvoZo.Cls2D.ClsXYZL());
							}
							xyzl = (ObvoZo.Cls2D.ClsXYZL)VertexArray[yc];
							xyzl.y = d;
							yc++;
							break;
						case 30:
							if( this.VertexArray.Count <= this.zc ) {
								VertexArray.Add(new ObvoZo.Cls2D.ClsXYZL());
							}
							xyzl = (ObvoZo.Cls2D.ClsXYZL)VertexArray[zc];
							xyzl.z = d;
							zc++;
							break;
						// GetVectorFig treats the polyline as closed when bit 1 of the flag is set.
						case 70:			vs = (int)d;		break;
						case 42:
							// A bulge goes to the vertex whose X was read last (index xc-1), so it
							// must follow that vertex's code 10; VertexSub reads the resulting l
							// as the arc's signed angle.
							xyzl = (ObvoZo.Cls2D.ClsXYZL)VertexArray[this.xc-1];
							xyzl.l = 4.0 *  ObvoZo.Cls2D.ClsXYZ.aTan3(d,1);
							break;
					};
					break;
			};
		}
		
		/// <summary>
		/// LWPOLYLINE->range(ClsVector)
		/// </summary>
		public ObvoZo.ClsVector.ClsVectorFig GetVectorFig()
		{
			ObvoZo.ClsVector.ClsVectorFig ret = new ObvoZo.ClsVector.ClsVectorFig();
		
			// n vertices give n-1 segments, each taking its l from its first vertex; with 0 or 1
			// vertices none are made here.
			for (int n=0; n<VertexArray.Count-1; n++) {
				ObvoZo.Cls2D.ClsXYZL vtxA = new ObvoZo.Cls2D.ClsXYZL();
				ObvoZo.Cls2D.ClsXYZL vtxB = new ObvoZo.Cls2D.ClsXYZL();
				vtxA = (ObvoZo.Cls2D.ClsXYZL)VertexArray[n];
				vtxB = (ObvoZo.Cls2D.ClsXYZL)VertexArray[n+1];
				ret.Add(VertexSub( vtxA,vtxB ));
			}
			// The closing segment runs from the last vertex back to vertex 0 with the last
			// vertex's l, so 4 vertices with the flag set give 4 segments.
			if ((vs & 1) == 1) {
				ObvoZo.Cls2D.ClsXYZL vtxA = new ObvoZo.Cls2D.ClsXYZL();
				ObvoZo.Cls2D.ClsXYZL vtxB = new ObvoZo.Cls2D.ClsXYZL();
				int e = VertexArray.Count-1;
				vtxA = (ObvoZo.Cls2D.ClsXYZL)VertexArray[0];
				vtxB = (ObvoZo.Cls2D.ClsXYZL)VertexArray[e];
				ret.Add(VertexSub(vtxB, vtxA));
			}
			return ret;
		}

		/// <summary>
		/// ClsArc ClsArc(ClsVector)
		/// ClsLine ClsLine(ClsVector)
		/// </summary>
		public object VertexSub(ObvoZo.Cls2D.ClsXYZL pA, ObvoZo.Cls2D.ClsXYZL pB)
		{
			object ret = new object();

			if( pA.l == 0 ) {
				ObvoZo.Cls2D.ClsLine tmp = new ObvoZo.Cls2D.ClsLine();
				tmp.Em.Set(this.Em);
				tmp.Em.FigType = ClsElmType.Fig_LINE;
				tmp.Sp.Set( pA.getXYZ() );
				tmp.Ep.Set( pB.getXYZ() );
				ret = tmp;
			} else {
				double tng = pA.Distance2D((ObvoZo.Cls2D.ClsXYZ)pB);

				// The radius is half the chord over sin(l/2): a chord of 2 with l = π gives 1, and
				// a negative l makes it negative.
				tng = tng*0.5/Math.Sin(0.5*pA.l);

				double phi = pA.aTan3((ObvoZo.Cls2D.ClsXYZ)pB);
				// The centre is placed tng from pA along this angle; for l = π the added term is
				// 0.
				phi += 0.5*( Math.PI-pA.l );
				ObvoZo.Cls2D.ClsXYZ tmp_cp = new ObvoZo.Cls2D.ClsXYZ((ObvoZo.Cls2D.ClsXYZ)pA);
				ObvoZo.Cls2D.ClsXYZ tmp_sp = new ObvoZo.Cls2D.ClsXYZ((ObvoZo.Cls2D.ClsXYZ)pA);
				ObvoZo.Cls2D.ClsXYZ tmp_ep = new ObvoZo.Cls2D.ClsXYZ((ObvoZo.Cls2D.ClsXYZ)pB);
				tmp_cp.x = tmp_sp.x+tng*Math.Cos(phi);
				tmp_cp.y = tmp_sp.y+tng*Math.Sin(phi);

				// A negative radius is made positive and the end points are swapped, so the arc is
				// stored from pB to pA.
				if( tng<0 ) {
					tng = -tng;
					tmp_sp.Set((ObvoZo.Cls2D.ClsXYZ)pB);
					tmp_ep.Set((ObvoZo.Cls2D.ClsXYZ)pA);
				}
			
				ObvoZo.Cls2D.ClsArc cc = new ObvoZo.Cls2D.ClsArc();
				cc.Cp = tmp_cp;
				cc.rr = tng;
				if( pA.l > 0 ) {
					cc.Sp = tmp_sp;
					cc.Ep = tmp_ep;
				} else {
					cc.Sp = tmp_sp;
					cc.Ep = tmp_ep;
				}
				ret = cc;
			}
			return ret;
		}

		public void AddVertex(ObvoZo.Cls2D.ClsXYZL obj)
		{
			VertexArray.Add( obj );
		}

		public void Affine(ClsAffine dat)
		{
			int i,ct = this.VertexArray.Count;
		
			for( i=0; i<ct; i++ ) {
				ObvoZo.Cls2D.ClsXYZL p = (ObvoZo.Cls2D.ClsXYZL)VertexArray[i];
				ObvoZo.Cls2D.ClsXYZL q = new ObvoZo.Cls2D.ClsXYZL();
				q.Set( p.Affine( dat ), p.l );
				VertexArray[i] = q;
			}
		}
	};
}
