/*
 * Holds one DXF vertex: a position, start and end widths, and a value derived from the bulge, all
 * filled one group code at a time through DxfSet.
 */
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsDXF;
namespace ObvoZo.ClsDXF
{
	public class ClsDxfVertex
	{
		public ClsElm Em=new ClsElm();
		public ClsXYZ Sp=new ClsXYZ();
		public double fk;
		public double sw;
		public double ew;

		public ClsDxfVertex()
		{
			Init();
		}
		public ClsDxfVertex(ClsDxfVertex Pt)
		{
			Init();
			Set(Pt);
		}
		public void Init()
		{
			Em.Init();
			Em.FigType=ClsElmType.Fig_POINT;
			Sp.Init();
			fk=0;
		}
		public void Set(ClsDxfVertex Dat)
		{
			Em=Dat.Em;
			// The figure type is forced to point whatever the source element held.
			Em.FigType=ClsElmType.Fig_POINT;
			Sp.Set(Dat.Sp);
			fk=Dat.fk;
			sw=Dat.sw;
			ew=Dat.ew;
		}
		public void Set(ClsXYZ sp)
		{
			Sp.Set(sp);
		}


		public void DxfSet(int no,string str)
		{
			// Handle, subclass, owner and extended-data group codes are skipped before parsing;
			// every other code has its value read as a number.
			int chk=0;
			switch(no)
			{
				case 5:
				case 100:
				case 330:
				case 1000:
				case 1001:
				case 1002:
				case 1005:
					break;
				default:
					chk=1;
					break;
			}
			if(chk>0)
			{
				double wk=ClsValue.StrToDouble(str);
				switch(no)
				{
					case 10:Sp.x=wk;break;
					case 20:Sp.y=wk;break;
					case 30:Sp.z=wk;break;
					case 40:sw =wk;break;
					case 41:ew =wk;break;
					// Group 42 is the DXF bulge, the tangent of a quarter of the included angle,
					// so four times aTan3 of it is stored.
					case 42:fk=ClsXYZ.aTan3(wk,1)*4;break;
				}
			}
		}
		public void Affine(ClsAffine dat)
		{
			Sp=Sp.Affine(dat);
		}
	}
}
