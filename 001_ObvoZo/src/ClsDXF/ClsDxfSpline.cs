/*
 * Collects the coordinates of a DXF entity into two point lists and turns them into line segments.
 * DxfSet takes one group code and value at a time: codes 10/20/30 fill list A and 11/21/31 fill
 * list B. Each axis has its own counter, so the n-th x, y and z of a list all land in point n,
 * whatever order they arrive in. GetVectorFigA, GetVectorFigB and GetVertex join neighbouring
 * points into ClsLine segments that carry this object's Em attributes. Init must run before the
 * object is filled again, because it resets the counters along with the lists.
 */
using System;

using System.Collections;

using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsDXF
{
	public class ClsDxfSpline
	{
		/// <summary>
		/// Element attributes copied onto every segment that VertexSub builds; Init sets its
		/// FigType to 1.
		/// </summary>
		public ClsElm Em = new ClsElm();
		public int vs;
		/// <summary>
		/// Next point index per axis: xsc/ysc/zsc for VertexArrayA, xec/yec/zec for VertexArrayB.
		/// </summary>
		private int xsc;
		private int ysc;
		private int zsc;
		private int xec;
		private int yec;
		private int zec;
		public ArrayList VertexArrayA = new ArrayList();
		public ArrayList VertexArrayB = new ArrayList();

		public ClsDxfSpline()
		{
			Init();
		}

		public void Init()
		{
			this.Em.Init();
			this.Em.FigType = 1;

			xsc = 0;
			ysc = 0;
			zsc = 0;
			xec = 0;
			yec = 0;
			zec = 0;

			vs = 0;
			VertexArrayA.Clear();
			VertexArrayB.Clear();
		}

		public void Set(ClsDxfSpline obj)
		{
			// Init first, so the point lists are emptied before the other object's points are
			// added.
			Init();
			Em.Set(obj.Em);

			xsc = obj.xsc;
			ysc = obj.ysc;
			zsc = obj.zsc;
			xec = obj.xec;
			yec = obj.yec;
			zec = obj.zec;

			vs = obj.vs;

			foreach ( ClsXYZ dat in obj.VertexArrayA )
			{
				VertexArrayA.Add(dat);
			}
			foreach ( ClsXYZ dat in obj.VertexArrayB )
			{
				VertexArrayB.Add(dat);
			}

		}


		public void DxfSet(int no,string str)
		{
			// Codes 5, 100, 330 and 1000–1005 are skipped without being parsed. Any other code is
			// parsed as a double, but only the cases below store it.
			bool Sw=false;
			switch ( no )
			{
				case 5:   Sw=true;break;
				case 100: Sw=true;break;
				case 330: Sw=true;break;
				case 1000:Sw=true;break;
				case 1001:Sw=true;break;
				case 1002:Sw=true;break;
				case 1003:Sw=true;break;
				case 1004:Sw=true;break;
				case 1005:Sw=true;break;
			}
			if (Sw==true){}
			else
			{
				double d = ClsValue.StrToDouble(str);
				ClsXYZ xyz = new ClsXYZ();

				switch ( no )
				{
					case 10:

						// A point is created the first time any axis reaches this index. For
						// example, codes 10,10,20 make two points, then put y into point 0.
						if ( this.VertexArrayA.Count <= xsc )
							this.VertexArrayA.Add(new ClsXYZ());
						xyz = (ClsXYZ)VertexArrayA[xsc];

						xyz.x = d;
						xsc ++;

						break;
					case 20:
						if ( this.VertexArrayA.Count <= ysc )
							this.VertexArrayA.Add(new ClsXYZ());
						xyz = (ClsXYZ)VertexArrayA[ysc];

						xyz.y = d;
						ysc ++;
						break;
					case 30:
						if ( this.VertexArrayA.Count <= zsc )
							this.VertexArrayA.Add(new ClsXYZ());
					xyz = (ClsXYZ)VertexArrayA[zsc];

						xyz.z = d;
						zsc ++;
						break;
					case 11:
						if ( this.VertexArrayB.Count <= xec )
							this.VertexArrayB.Add(new ClsXYZ());
						xyz = (ClsXYZ)VertexArrayB[xec];

						xyz.x = d;
						xec ++;
						break;
					case 21:
						if ( this.VertexArrayB.Count <= yec )
							this.VertexArrayB.Add(new ClsXYZ());
						xyz = (ClsXYZ)VertexArrayB[yec];

						xyz.y = d;
						yec ++;
						break;
					case 31:
						if ( this.VertexArrayB.Count <= zec )
							this.VertexArrayB.Add(new ClsXYZ());
						xyz = (ClsXYZ)VertexArrayB[zec];

						xyz.z = d;
						zec ++;
						break;
					case 70:
						// Code 70 is kept as an integer, with the fractional part truncated.
						this.vs = (int)d;
						break;

				}
			}
		}

		/// <summary>
		/// With n points this gives n-1 segments, from point i to point i+1; 0 or 1 point gives an
		/// empty figure.
		/// </summary>
		public ClsVectorFig GetVertex(ArrayList VertexArray)
		{
			ClsVectorFig CVF = new ClsVectorFig();
			int i = 0;
			for ( i = 0; i < VertexArray.Count -1; i ++ )
			{
				ClsXYZ SPXY = new ClsXYZ();
				ClsXYZ EPXY = new ClsXYZ();
				SPXY = (ClsXYZ)VertexArray[i];
				EPXY = (ClsXYZ)VertexArray[i+1];
				CVF.Add(VertexSub(SPXY,EPXY));
			}
			return (CVF);
		}


		/// <summary>
		/// Like GetVertex over list A, but each pair is first copied into fresh ClsXYZ objects via
		/// Set. A SwZ0 of 1 then sets z to 0 on those copies, which flattens the segments.
		/// </summary>
		public ClsVectorFig GetVectorFigA(int SwZ0)
		{
			ClsVectorFig CVF = new ClsVectorFig();
			int i = 0;
			for ( i = 0; i < VertexArrayA.Count -1; i ++ ) {
				ClsXYZ SPXY = new ClsXYZ();
				ClsXYZ EPXY = new ClsXYZ();
				SPXY.Set((ClsXYZ)VertexArrayA[i]);
				EPXY.Set((ClsXYZ)VertexArrayA[i+1]);
				if ( 1 == SwZ0 ) {
					SPXY.z = 0;
					EPXY.z = 0;
				}
				CVF.Add(VertexSub(SPXY,EPXY));
			}
			return (CVF);
		}
		public ClsVectorFig GetVectorFigB(int SwZ0)
		{
			ClsVectorFig CVF = new ClsVectorFig();
			int i = 0;
			for ( i = 0; i < VertexArrayB.Count -1; i ++ ) {
				ClsXYZ SPXY = new ClsXYZ();
				ClsXYZ EPXY = new ClsXYZ();
				SPXY.Set((ClsXYZ)VertexArrayB[i]);
				EPXY.Set((ClsXYZ)VertexArrayB[i+1]);
				if ( 1 == SwZ0 ) {
					SPXY.z = 0;
					EPXY.z = 0;
				}
				CVF.Add(VertexSub(SPXY,EPXY));
			}
			return (CVF);
		}

		public ClsLine VertexSub(ClsXYZ Sp,ClsXYZ Ep)
		{
			ClsLine tsp = new ClsLine();
			tsp.Em.Set(this.Em);
			tsp.Sp.Set(Sp);
			tsp.Ep.Set(Ep);
			return (tsp);

		}


		/// <summary>
		/// Replaces each point in both lists with the result of its Affine call, in place and by
		/// index.
		/// </summary>
		public void Affine(ClsAffine dat)
		{

			int max = VertexArrayA.Count;
			for (int s = 0  ; s < max ; s++ )
			{
				ClsXYZ xyz = (ClsXYZ)VertexArrayA[s];

				VertexArrayA[s] = xyz.Affine(dat);
			}
			max = VertexArrayB.Count;
			for (int s = 0  ; s < max ; s++ )
			{
				ClsXYZ xyz = (ClsXYZ)VertexArrayB[s];

				VertexArrayB[s] = xyz.Affine(dat);
			}
		}
	}
}
