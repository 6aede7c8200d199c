/*
 * Represents a node as a circle with two centred text labels, built from a centre point and radius
 * by Set and drawn by Draw, which paints the circle and then both labels.
 */
namespace ObvoZo.ClsElectric
{
	/// <summary>
	/// 節点情報（通電用）
	/// </summary>
	public class ClsNode
	{
		public ClsElm Em = new ClsElm();
		public ObvoZo.Cls2D.ClsArc Arc = new ObvoZo.Cls2D.ClsArc();
		public ObvoZo.Cls2D.ClsText2 strA = new ObvoZo.Cls2D.ClsText2();
		public ObvoZo.Cls2D.ClsText2 strB = new ObvoZo.Cls2D.ClsText2();
		public ClsNode()
		{
			Init();
		}
		public void Init()
		{
			Em.Init();
			Arc.Init();
			strA.Init();
			strB.Init();
		}
		public void Set(ObvoZo.Cls2D.ClsXYZ pp, double rr, string strAA, string strBB)
		{
			Em.Init();
			Em.FigType = ClsElmType.Fig_Node;
			Arc.Set(pp, rr);

			//文字の高さ
			int nn = strAA.Length;
			// Label height is half the radius and each character half as wide, and x shifts left
			// by half the label width; rr = 4 and "AB" give hh = 2, ww = 1, x = pp.x - 1.
			double hh = rr * 0.5;
			//文字の幅
			double ww = hh * 0.5;
			ObvoZo.Cls2D.ClsXYZ pos = new ObvoZo.Cls2D.ClsXYZ();
			pos.x = pp.x - 0.5 * ww * nn;
			pos.y = pp.y;
			pos.z = 0.0;
			// Takes its colour from Arc.Em.FigColor, so Arc.Set must run before the labels are
			// set.
			strA.Set(pos, strAA, Arc.Em.FigColor);
			strA.Set(hh, ww);

			nn = strBB.Length;
			hh = rr * 0.5;
			//文字の幅
			ww = hh * 0.5;
			pos = new ObvoZo.Cls2D.ClsXYZ();
			pos.x = pp.x - 0.5 * ww * nn;
			// The second label sits one text height below the first.
			pos.y = pp.y - hh;
			pos.z = 0.0;
			strB.Set(pos, strBB, Arc.Em.FigColor);
			strB.Set(hh, ww);
		}
		public void Set(ClsNode obj)
		{
			Em.Init();
			Em.Set(obj.Em);
			Arc.Set(obj.Arc);
			strA.Set(obj.strA);
			strB.Set(obj.strB);
		}
		public void Set(ObvoZo.ClsSET.ClsSetData obj)
		{
			Em.FigColor = obj.LineCol;
			Em.Layer = obj.Layer;
			Em.LineType = obj.LineType;
			Em.LineWidth = obj.LineWidth;
		}

		public void Draw(System.Drawing.Graphics Gp, ObvoZo.ClsSET.ClsSetData Csd,
			ObvoZo.ClsSET.ClsLayer CLayer, int col, int width)
		{
			if (Gp == null)
			{
				return;
			}
			Arc.Draw(Gp, Csd, CLayer, col, width);
			strA.Draw(Gp, Csd, CLayer, col);
			strB.Draw(Gp, Csd, CLayer, col);
		}
	}
}
