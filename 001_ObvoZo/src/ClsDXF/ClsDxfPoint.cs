/*
 * Holds one DXF point entity: DxfSet fills its coordinates one group-code/value pair at a time,
 * Affine transforms the position, and GetPoint passes the element data and position on to a
 * ClsPoint.
 */
using System;
using System.Collections;

namespace ObvoZo.ClsDXF
{
	public class ClsDxfPoint
	{
		public ClsElm			Em = new ClsElm();
		public ObvoZo.Cls2D.ClsXYZ	Sp = new ObvoZo.Cls2D.ClsXYZ();

		public ClsDxfPoint()
		{
			Init();
		}

		public void Init()
		{
			Em.Init();
			Em.FigType = ClsElmType.Fig_POINT;
			Sp.Init();
		}

		public void Set(ClsDxfPoint obj)
		{
			Em.Set(obj.Em);
			Sp.Set(obj.Sp);
		}

		public void DxfSet(int no,string str) {
			switch( no ) {
				case 100:case 5:case 330:case 1000:
				case 1001:case 1002:case 1005:  break;
				default:
					// Codes 10, 20 and 30 set x, y and z; other codes are parsed and then dropped,
					// and the codes in the case list above are skipped without parsing.
					double d = ClsValue.StrToDouble(str);
					switch( no ) {
						case 5:case 8:case 9:case 62:case 100:case 330:  break;
						case 10:			Sp.x = d;		break;
						case 20:			Sp.y = d;		break;
						case 30:			Sp.z = d;		break;
					};
					break;
			};
		}
	
		public ObvoZo.Cls2D.ClsPoint GetPoint()
		{
			ObvoZo.Cls2D.ClsPoint ret = new ObvoZo.Cls2D.ClsPoint();
			ret.Em = this.Em;
			ret.Sp = this.Sp;
			return ret;
		}

		public void Affine(ClsAffine dat)
		{
			Sp = Sp.Affine( dat );
		}
	};
}
