/*
 * Represents a branch figure as a segment from Sp to Ep, with element attributes, further points,
 * four arrows and an extra vector figure. Set(ClsSetData) applies drawing attributes, and Draw
 * renders the segment followed by Dat.
 */
using System.Drawing;

using ObvoZo.Cls2D;
using ObvoZo.ClsVector;
using ObvoZo.ClsSET;

namespace ObvoZo.ClsElectric
{
	/// <summary>
	/// ClsBranch の概説の概要の説明です。
	/// </summary>
	public class ClsBranch
	{
		public ClsElm			Em		= new ClsElm();

		public ClsXYZ			Sp		= new ClsXYZ();
		public ClsXYZ			Ap		= new ClsXYZ();
		public ClsXYZ			Ep		= new ClsXYZ();
		public ClsXYZ			Bp		= new ClsXYZ();
		public ClsXYZ			Mp		= new ClsXYZ();

		public ClsArrow			ArrowA	= new ClsArrow();
		public ClsArrow			ArrowB	= new ClsArrow();
		public ClsArrow			ArrowC	= new ClsArrow();
		public ClsArrow			ArrowD	= new ClsArrow();

		public ClsVectorFig		Dat		= new ClsVectorFig();

		public ClsBranch()
		{
			Init();
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			Em.Init();
			// The type tag is set after Em.Init so every reset branch is identified as a branch;
			// the arrows are not reset here.
			Em.FigType	= ClsElmType.Fig_Branch;

			Sp.Init();
			Ap.Init();
			Ep.Init();
			Bp.Init();
			Mp.Init();

			Dat.Clear();
		}
		/// <summary>
		/// 線分の端末をセットする
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		public void Set(ClsXYZ p1,ClsXYZ p2)
		{
			Sp.Set(p1);
			Ep.Set(p2);
		}
		/// <summary>
		/// データセット
		/// </summary>
		/// <param name="obj"></param>
		public void Set(ClsBranch obj)
		{
			// Each member is copied through its own Set, so this branch keeps its own member
			// objects rather than sharing the source's.
			Em.Init();
			Em.Set(obj.Em);

			Sp.Set(obj.Sp);
			Ap.Set(obj.Ap);
			Ep.Set(obj.Ep);
			Bp.Set(obj.Bp);
			Mp.Set(obj.Mp);

			ArrowA.Set(obj.ArrowA);
			ArrowB.Set(obj.ArrowB);
			ArrowC.Set(obj.ArrowC);
			ArrowD.Set(obj.ArrowD);

			Dat.Set(obj.Dat);
		}
		/// <summary>
		/// デザインデータをセット
		/// </summary>
		/// <param name="obj"></param>
		public void Set(ClsSetData obj)
		{
			Em.FigColor	= obj.LineCol;
			Em.Layer	= obj.Layer;
			Em.LineType	= obj.LineType;
			Em.LineWidth= obj.LineWidth;
		}

	
		/// <summary>
		/// 描画のみ
		/// </summary>
		/// <param name="Gp"></param>
		/// <param name="Csd"></param>
		/// <param name="CLayer"></param>
		/// <param name="col"></param>
		/// <param name="width"></param>
		public void Draw(Graphics Gp,ClsSetData Csd,ClsLayer CLayer,int col,int width)
		{
			// With no Graphics nothing is drawn and no error is raised.
			if( Gp == null )
			{
				return;
			}
			// A fresh line is built from the current end points on every call.
			ClsLine	line = new ClsLine();
			
			line.Set(Sp,Ep);
			line.Draw(Gp,Csd,CLayer,col,width);

			Dat.Draw(Gp,Csd,CLayer,col,width);
		}
	}
}
