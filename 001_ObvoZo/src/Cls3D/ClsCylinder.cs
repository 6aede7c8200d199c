/*
 * Describes a cylinder or cone for Direct3D drawing as a centre, two end radii, a length, a
 * material and a world matrix. The two-point Set derives the centre and length from the end points
 * and builds a rotation followed by a translation into Mat; the other Set leaves Mat and the
 * angles as they were.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ObvoZo.Cls2D;
namespace ObvoZo.Cls3D
{
	/// <summary>
	/// ClsCylinder の概要の説明です。
	/// </summary>
	public class ClsCylinder
	{
		public ClsXYZ Pc=new ClsXYZ();

		public double ra;
		public double rb;
		public double ll;

		public Mesh mesh;
		public Material mtrl=new Material();
		public Matrix Mat=new Matrix();
		public double AngX;
		public double AngY;
		public double AngZ;
		public Device device;
		public ClsCylinder()
		{}

		public void Set(ClsXYZ pp,double r1,double r2,double len,Material dMtrl)
		{
			Pc.Set(pp);
			ra=r1;
			rb=r2;
			ll=len;
			mtrl=dMtrl;
		}

		public void Set(ClsXYZ ps,ClsXYZ pe,double r1,double r2,Material dMtrl)
		{
			ClsXYZ pp=ps.Middle(pe);
			Pc.Set(pp);
			ra=r1;
			rb=r2;
			ll=ps.Distance3D(pe);
			ClsXYZ xx=new ClsXYZ(pe);
			xx.minus(ps);
			Matrix WorldMatrixWk;
			// When the axis has an x component, AngZ is found first, the direction is rotated back
			// by it to find AngY, and the Y then Z rotations are combined.
			if(Math.Abs(xx.x)>0)
			{
				AngZ=xx.GetAngleZ();
				ClsAffine affine1=new ClsAffine();
				affine1.SetRotateZ(-AngZ);
				xx=xx.Affine(affine1);
				AngY=xx.GetAngleY();
				WorldMatrixWk=Matrix.RotationY((float)AngY);
				WorldMatrixWk*=Matrix.RotationZ((float)AngZ);
			}
			else
			{
				// The axis lies in the YZ plane here; if it runs purely along Z, AngX keeps
				// whatever value it already held.
				if(Math.Abs(xx.y)>0)
				{
					AngX=xx.GetAngleX();
				}
				WorldMatrixWk=Matrix.RotationX((float)(-AngX));
			}
			// Translation comes last, so the rotated mesh is then moved to the midpoint of the two
			// ends.
			WorldMatrixWk*=Matrix.Translation((float)Pc.x,(float)Pc.y,(float)Pc.z);
			mtrl=dMtrl;
			Mat=WorldMatrixWk;
		}
	}
}
