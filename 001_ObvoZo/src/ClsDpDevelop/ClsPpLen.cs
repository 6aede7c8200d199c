/*
 * Pairs a point from group pN with a point from group qN. It scores the pair from their distance
 * and from a ClsPpVector built out of three points on each side.
 */
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;

namespace ObvoZo
{
	namespace ClsDpDevelop
	{
		public class ClsPpLen
		{
			public int				pN		=	-1;	//	グループ番号							
			public int				qN		=	-1;	//	グループ番号							
			public double			Len;				//	距離							
			public ClsPpVector		PpVector	=	new ClsPpVector();

			private ClsXYZ			pa	=	new ClsXYZ();
			private ClsXYZ			pb	=	new ClsXYZ();
			private ClsXYZ			pc	=	new ClsXYZ();
			private ClsXYZ			qa	=	new ClsXYZ();
			private ClsXYZ			qb	=	new ClsXYZ();
			private ClsXYZ			qc	=	new ClsXYZ();

			public void Init()
			{
				pN		=	-1;
				qN		=	-1;
				Len		=	0.0;
			}

			/// <summary>
			/// Len is the 3D distance between Pb and Qb. The eight-argument Set calls this first,
			/// then stores all six points and builds and sorts PpVector.
			/// </summary>
			public void Set(int pNo,ClsXYZ Pb,int qNo,ClsXYZ Qb)
			{
				pN		=	pNo;
				qN		=	qNo;
				pb.Set(Pb);
				qb.Set(Qb);
				Len		=	pb.Distance3D(qb);
			}

			public void Set(int pNo,int qNo,ClsXYZ Pa,ClsXYZ Pb,ClsXYZ Pc,ClsXYZ Qa,ClsXYZ Qb,ClsXYZ Qc)
			{
				Set(pNo,Pb,qNo,Qb);
				pa.Set(Pa);
				pb.Set(Pb);
				pc.Set(Pc);

				qa.Set(Qa);
				qb.Set(Qb);
				qc.Set(Qc);
				PpVector.Set(pa, pb, pc, qa, qb, qc);
				PpVector.NvSort();
			}

			public void Set(ClsPpLen obj)
			{
				pN		=	obj.pN;
				qN		=	obj.qN;
				Len		=	obj.Len;
				pa.Set(obj.pa);
				pb.Set(obj.pb);
				pc.Set(obj.pc);

				qa.Set(obj.qa);
				qb.Set(obj.qb);
				qc.Set(obj.qc);
				PpVector.Set(pa,pb,pc,qa,qb,qc);
				PpVector.NvSort();
			}

			/// <summary>
			/// Adds alpha times the distance relative to MinLen to beta times the vector score.
			/// With Len 5, MinLen 2, alpha 1 and beta 0, the result is 2.5.
			/// </summary>
			public double GetValue(double MinLen,double alpha, double beta)
			{
				double t=0;
				t = alpha * Len / MinLen + beta * PpVector.GetValue();
				return t;
			}
		}
	}
}
