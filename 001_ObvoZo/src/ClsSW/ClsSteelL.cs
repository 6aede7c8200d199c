/*
 * Holds the dimensions of an L-shaped section and turns them into a closed outline of lines and
 * arcs. Set reads the dimensions from one comma-separated record, and GetFigList traces the
 * profile from the outer corner at Cp, rounding both leg tips and the inner corner.
 */
using System;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsSW
{
	/// <summary>
	/// Summary description for ClsSteelL.
	/// </summary>
	public class ClsSteelL
	{
		/// <summary>
		/// As GetFigList uses them, Va and Vb are the leg lengths along y and x, T1 is the
		/// thickness of both legs, R1 is the inner-corner fillet radius and R2 is the radius that
		/// rounds each leg tip.
		/// </summary>
		public double Va;
		public double Vb;
		public double T1;
		public double R1;
		public double R2;
		public double Ll;  // 伸ばし長さ
		//----------
		public ClsSteelL()
		{
		}
		//-------------------------------------
		public void Init()
		{
			Va = 0;
			Vb = 0;
			T1 = 0;
			R1 = 0;
			R2 = 0;
			Ll = 0;
		}
		//-------------------------------------
		public void Set(string str)
		{
			// Fields 0 and 1 are skipped, so the record needs at least eight fields or the
			// indexing throws.
			string [] str2 = str.Split(',');
			Va = ClsValue.StrToDouble(str2[2]);
			Vb = ClsValue.StrToDouble(str2[3]);
			T1 = ClsValue.StrToDouble(str2[4]);
			R1 = ClsValue.StrToDouble(str2[5]);
			R2 = ClsValue.StrToDouble(str2[6]);
			Ll = ClsValue.StrToDouble(str2[7]);
		}
		//--------------------------------------
		public ClsVectorFig GetFigList()
		{
			ClsVectorFig figList = new ClsVectorFig();
			
			ClsXYZ Cp = new ClsXYZ();
			ClsXYZ[] p = new ClsXYZ[10];
			for(int i=0;i<10;i++){
				p[i] = new ClsXYZ(Cp);
			}

			p[1].y += Va;

			// These two points bound the tip fillet of the y leg. With Va 50, T1 5 and R2 2, p[2]
			// is (3,50) and p[3] is (5,48) from Cp, around centre q[0] at (3,48).
			p[2].Set(p[1]);
			p[2].x += T1 - R2;

			p[3].Set(p[1]);
			p[3].x += T1;
			p[3].y -= R2;

			p[4].x += T1;
			p[4].y += T1 + R1;

			p[5].x += T1 + R1;
			p[5].y += T1;

			p[6].x += Vb - R2;
			p[6].y += T1;

			p[7].x += Vb;
			p[7].y += T1 - R2;

			p[8].x += Vb;

			ClsXYZ[] q= new ClsXYZ[4];
			for(int i=0;i<4;i++){
				q[i] = new ClsXYZ(Cp);
			}

			q[0].Set(p[2]);
			q[0].y -= R2;
			q[1].Set(p[4]);
			q[1].x += R1;
			q[2].Set(p[6]);
			q[2].y -= R2;

			ClsArc[] arc = new ClsArc[4];
			ClsLine[] o = new ClsLine[8];
			// Pieces are added in outline order, each sharing an end point with the one before,
			// and the last line closes back to p[0].
			o[0] = new ClsLine(p[0],p[1]);
			figList.Add(o[0]);
			o[1] = new ClsLine(p[1],p[2]);
			figList.Add(o[1]);
			arc[0] = new ClsArc(q[0],p[3],p[2]);
			figList.Add(arc[0]);
			o[2] = new ClsLine(p[3],p[4]);
			figList.Add(o[2]);
			arc[1] = new ClsArc(q[1],p[4],p[5]);
			figList.Add(arc[1]);
			o[3] = new ClsLine(p[5],p[6]);
			figList.Add(o[3]);
			arc[2] = new ClsArc(q[2],p[7],p[6]);
			figList.Add(arc[2]);
			o[4] = new ClsLine(p[7],p[8]);
			figList.Add(o[4]);
			o[5] = new ClsLine(p[8],p[0]);
			figList.Add(o[5]);
			return figList;
		}

	}
}
