//注：誤記が原因なのか、新たな数学用語が必要なのか、ちゃんと調査していません。
//  Regitantは存在しない？のかもしれず、コード参照時には、要注意。
namespace ObvoZo.ClsSET
{
	/// <summary>
	/// 直線の傾きを表すクラス
	/// </summary>
	public class ClsRegitant
	{
		/// <summary>
		/// 縦状的な傾き
		/// </summary>
		public const int Vertical=0x01;		//縦状的な傾き
		/// <summary>
		/// 横状的な傾き
		/// </summary>
		public const int Horizontal=0x02;		//横状的な傾き
		/// <summary>
		/// 終点座標
		/// </summary>
		public const int State=0x04;			//終点座標　
		/// <summary>
		/// On line
		/// </summary>
		public const int OnLine=0x08;			//On line
		/// <summary>
		/// 平行
		/// <note>
		/// 終点が同一だが、ＸＹＺでは、違う直線
		/// </note>
		/// </summary>
		public const int Parallel=0x10;		//平行			//終点が同一だが、ＸＹＺでは、違う直線
		/// <summary>
		/// 同一
		/// <note>
		/// 終点が同一でＸＹＺも同一
		/// </note>
		/// </summary>
		public const int Equal=0x20;			//同一			//終点が同一でＸＹＺも同一
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsRegitant()
		{
		}
	}
}
