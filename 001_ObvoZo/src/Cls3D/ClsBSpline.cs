/*
 * Evaluates a uniform cubic B-spline through four fixed control points and appends the sampled
 * curve to dList. InitControlPoints and InitKnotVecA must run before Display, because BN reads
 * KnotVecA and both arrays start at zero. BN is the recursive basis function, and Display weights
 * each control point by it.
 */
using ObvoZo.Cls2D;

namespace ObvoZo
{
	namespace Cls3D
	{
		public class ClsBSpline
		{
			public		ClsXYZList dList	=	new ClsXYZList();
			private		double [,] ControlPoints	=	new double[4,3];		//	ベジエ曲線のコントロールポイント デフォルトでは3次ベジエ	
			private		double [] KnotVecA				=	new double[8];		//	[t0? tn+k]の区分ベクトル -3,-2,-1,0,1,2,3,4
			private		double [] KnotVecB				=	new double[8];		//	ノットベクトル  0,0,0,0,1,1,1,1


			public		void InitControlPoints()
			{
				ControlPoints[0,0]		=	-40.0;
				ControlPoints[0,1]		=	-40.0;
				ControlPoints[0,2]		=	0.0;
		
				ControlPoints[1,0]		=	-20.0;
				ControlPoints[1,1]		=	40.0;
				ControlPoints[1,2]		=	0.0;
		
				ControlPoints[2,0]		=	20.0;
				ControlPoints[2,1]		=	40.0;
				ControlPoints[2,2]		=	0.0;
		
				ControlPoints[3,0]		=	40;
				ControlPoints[3,1]		=	-40.0;
				ControlPoints[3,2]		=	0.0;
			}

			public void InitKnotVecA()
			{
				KnotVecA[0]=-3.0;
				KnotVecA[1]=-2.0;
				KnotVecA[2]=-1.0;
				KnotVecA[3]=0.0;
				KnotVecA[4]=1.0;
				KnotVecA[5]=2.0;
				KnotVecA[6]=3.0;
				KnotVecA[7]=4.0;
			}

			public void InitKnotVecB()
			{
				KnotVecB[0]=	0.0;
				KnotVecB[1]=	0.0;
				KnotVecB[2]=	0.0;
				KnotVecB[3]=	0.0;
				KnotVecB[4]=	1.0;
				KnotVecB[5]=	1.0;
				KnotVecB[6]=	1.0;
				KnotVecB[7]=	1.0;
			}

			/// <summary>
			/// Cox–de Boor recursion. Order mm=1 is 1 on [KnotVecA[jj], KnotVecA[jj+1]) and 0
			/// elsewhere; higher orders blend two order mm-1 functions. A 0/0 weight becomes 0, and
			/// any other zero denominator is raised to 1e-7. With jj up to 3 and mm 4, the highest
			/// index read is 7.
			/// </summary>
			public double BN(int jj,int mm,double tt)
			{
				double wwOut=0;

				if(mm==1)
				{
					if((tt>=KnotVecA[jj])&&(tt<KnotVecA[jj+1]))
					{
						wwOut	=	1.0;
					}
					else
					{
						wwOut	=	0.0;
					}
					return(wwOut);
				}
				else if(mm>1)
				{
					double a	=	tt-KnotVecA[jj];
					double b	=	KnotVecA[jj+mm-1]-KnotVecA[jj];

					double c	=	KnotVecA[jj+mm]-tt;
					double d	=	KnotVecA[jj+mm]-KnotVecA[jj+1];

					double aaa=0;
					if((a==0.0) && (b==0.0))
					{
						aaa	=	0;
					}
					else
					{
						if(b==0.0)
						{
							b	=	b	+ 0.0000001;
						}
						aaa=a/b;
					}
					double ccc=0;
					if((c==0) && (d==0))
					{
						ccc=0;
					}
					else
					{
						if(d==0)
						{
							d	=	d	+ 0.0000001;
						}
						ccc=c/d;
					}
					return(aaa * BN(jj,mm-1,tt) + ccc * BN(jj+1,mm-1,tt));
				}
				return(0);
			}


			/// <summary>
			/// Samples 60 values of tt, from 0 in steps of 1/60, inside the span [0,1) where all
			/// four order-4 functions overlap. It then appends the four control points, so dList
			/// grows by 64 points per call and is not cleared here. At tt 0 the weights are 1/6,
			/// 4/6, 1/6 and 0, giving x = -100/6.
			/// </summary>
			public void Display()
			{
				double tt=0;
				double delta=1.0/60.0;

				for(int ii=1;ii<=60;ii++)
				{
					double xx=0;
					double yy=0;
					double zz=0;
					for(int kk=0;kk<=3;kk++)
					{
						xx=xx+BN(kk,4,tt)*ControlPoints[kk,0];
						yy=yy+BN(kk,4,tt)*ControlPoints[kk,1];
						zz=zz+BN(kk,4,tt)*ControlPoints[kk,2];
					}
					ClsXYZ pt	=	new ClsXYZ(xx,yy,zz);
					dList.Add(pt);
					tt=tt+delta;
				}

				for(int ii=0;ii<=3;ii++)
				{
					double xx=ControlPoints[ii,0];
					double yy=ControlPoints[ii,1];
					double zz=ControlPoints[ii,2];
					ClsXYZ pt=new ClsXYZ();
					pt.Set(xx,yy,zz);
					dList.Add(pt);
				}
			}
		}
	}
}
