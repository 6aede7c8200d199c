/*
 * Represents a point figure of the drawing: element attributes in Em, one position Sp, a marker
 * kind tp, an NC text and two NC distances. Set copies every field from one point to another. Both
 * the text and binary forms write and read the fields in one fixed order (Em, Sp, tp, NcStr,
 * Nokosi, Modori), so each save and load pair must be changed together. Draw takes Sp through the
 * common settings' affine and display transforms and paints a 10-pixel symbol chosen by tp. The
 * search, area, mirror, affine and HPGL2 methods all take their geometry from Sp alone.
 */
#region Using 宣言

using System;
using System.IO;
using System.Windows.Forms;				// メッセージボックス用
using System.Drawing;
using ObvoZo.ClsSET;

#endregion

namespace ObvoZo.Cls2D
{
    /**********************************************************************************/
    /**********************************************************************************/
    /********** ＰＯＩＮＴクラス											***********/
    /**********************************************************************************/
    /**********************************************************************************/
    
    // Ｘ・Ｙ・Ｚデータクラス
    public class ClsPoint
    {
		#region フィールド

		// マーカー種類
		public	const	int		Point = 0;
		/// <summary>
		/// These values, together with Point, are the marker kinds kept in tp and tested by Draw.
		/// </summary>
		public	const	int		NCPoint = 1;
		public	const	int		NCMicroJoint = 2;
		public	const	int		NCRepeat = 3;
		public	const	int		Marker = 4;
		public	const	int		NCPoint2 = 5;
		public	const	int		NCTaper = 6;
		/// <summary>
		/// Only values 0 to 6 produce a symbol; with any other value Draw paints nothing.
		/// </summary>
		public	int		tp;

		/// <summary>
		/// FigType is forced to Fig_POINT in Init and in Set, so copies keep that figure type
		/// whatever the source holds.
		/// </summary>
		public ClsElm Em = new ClsElm();					// エレメント＋枠＋幅＋複写数

        /// <summary>
        /// The point's only coordinate; every hit test, distance and output below works from it.
        /// </summary>
        public ClsXYZ Sp = new ClsXYZ();						// 始点データ
        public String NcStr = "";						// NC付加データ

		public	double	Nokosi;							// NC時、基準線から残す距離
		public	double	Modori;							// NC時、基準線から戻る距離

		#endregion フィールド

        #region コンストラクタ・デストラクタ
		public ClsPoint( )
		{
			Init( );
		}
		/// <param name="Pt">コピー元</param>
		public ClsPoint( ClsPoint Pt )
		{
			// Init runs first, then Set copies every field of Pt over it. A null Pt throws when
			// Set reads Pt.Em.
			Init( );
			Set( Pt );
		}

		#endregion コンストラクタ・デストラクタ

		#region 初期化系
		/// <summary>
		/// クラスの初期化
		/// </summary>
		public void Init()
		{
			Em.Init();

			// Assigned after Em.Init so a freshly initialised point always reports the point
			// figure type.
			Em.FigType = ClsElmType.Fig_POINT;

			Sp.Init( );
			tp = Point;
			NcStr = "";
			Nokosi = 0;
			Modori = 0;
		}
		/// <summary>
		/// データの設定
		/// </summary>
		/// <param name="Dat">設定データ</param>
		public void Set( ClsPoint Dat )
		{
			// NcStr is copied here, so the copy constructor keeps the source's NcStr.
			Em.Set( Dat.Em );
			Em.FigType = ClsElmType.Fig_POINT;

			Sp.Set( Dat.Sp );
			tp = Dat.tp;
			NcStr = Dat.NcStr;
			Nokosi = Dat.Nokosi;
			Modori = Dat.Modori;
		}
		/// <summary>
		/// 共通データの設定
		/// </summary>
		/// <param name="obj"></param>
		public void Set( ObvoZo.ClsSET.ClsSetData obj )
		{
			// Copies only colour, layer, line type and width from the common settings; position,
			// tp and NC data stay as they are.
			Em.FigColor = obj.LineCol;
			Em.Layer	= obj.Layer;
			Em.LineType = obj.LineType;
			Em.LineWidth = obj.LineWidth;
		}
		/// <summary>
		/// 始点の設定
		/// </summary>
		/// <param name="sp">始点</param>
		public void Set( ClsXYZ sp)
		{
			// Changes only the position; attributes and NC data are kept.
			Sp.Set( sp );
		}
		/// <summary>
		/// テキスト化
		/// </summary>
		public string toString( )
		{
			String strRet;
			// Joins the fields with a comma after each one, so the text ends in a comma.
			// Load(string) reads tp, NcStr, Nokosi and Modori at comma positions 8 to 11, so the
			// text written by Em and Sp must fill the positions before them.
			strRet = Em.ToString( ) + ",";
			strRet += Sp.toString() + ",";
			strRet += tp.ToString( ) + ",";
			strRet += NcStr.ToString() + ",";
			strRet += Nokosi.ToString( ) + ",";
			strRet += Modori.ToString( ) + ",";
			
			return strRet;
		}
		/// <summary>
		/// 文字列化して保存
		/// </summary>
		public string Save( )
		{
			return toString( );
		}
		/// <summary>
		/// 文字列からロード
		/// </summary>
		/// <param name="str"></param>
		public ClsPoint Load( string str )
		{
			// Em and Sp each parse their own part from the same whole string. Returning this lets
			// a caller load and use the point in one expression.
			Em.Load( str );
			Sp.Load( 0, str );
			tp = ClsValue.StrToInt( ClsValue.GetStrCommaPos( str, 8 ) );
			NcStr = ClsValue.GetStrCommaPos( str, 9 );
			Nokosi = ClsValue.StrToDouble( ClsValue.GetStrCommaPos( str, 10 ) );
			Modori = ClsValue.StrToDouble( ClsValue.GetStrCommaPos( str, 11 ) );

			return this;
		}
		/// <summary>
		/// 端点の取得
		/// </summary>
		public ClsXYZList SavePoint( )
		{
			// Returns a new one-item list holding Sp, the point's only end point.
			ClsXYZList tpRet = new ClsXYZList( );

			tpRet.Add( Sp );
			return tpRet;
		}
		#endregion 初期化系
		
		#region 保存・読込み系
		/// <summary>
		/// 書込み
		/// </summary>
		/// <param name="obj">書込み先</param>
		public void Save( BinaryWriter obj )
		{
			// The order must match Load(int, BinaryReader): Em, Sp, then tp, NcStr, Nokosi and
			// Modori.
			Em.Save( obj );
			Sp.Save( obj );

			obj.Write(  tp );
			obj.Write(  NcStr );
			obj.Write(  Nokosi );
			obj.Write(  Modori );
		}
		/// <summary>
		/// 読込み
		/// </summary>
		/// <param name="obj">読込み元</param>
		public int Load( int sw, BinaryReader obj )
		{
			// Returns 0 on success, or -1 after a message box when reading hits the end of the
			// stream or another IO error. EndOfStreamException derives from IOException, so the
			// first catch takes it. Fields read before a failure keep their new values, and other
			// exceptions reach the caller.
			try
			{
				// With sw at 0 or below, Em is not read and keeps its current values, so the
				// stream must then start with Sp's data.
				if( sw > 0 )
				{
					Em.Load( obj );
				}

				Sp.Load( obj );

				tp = obj.ReadInt32( );
				NcStr = obj.ReadString( );
				Nokosi = obj.ReadDouble( );
				Modori = obj.ReadDouble( );
			}
			catch(EndOfStreamException err)
			{
				MessageBox.Show(err.Message,"Check");
				return (-1);
			}
			catch(IOException err)
			{
				MessageBox.Show(err.Message, "Check");
				return (-1);
			}
			return 0;
		}
		#endregion 保存・読込み系

		#region 図形表示系
		/// <summary>
		/// 図形表示 共通パラメータで描画
		/// </summary>
		/// <param name="Gp">描画先</param>
		/// <param name="cp">共通パラメータ</param>
		/// <param name="CLayer">Layerデータ</param>
		public void Draw( System.Drawing.Graphics Gp, ClsSET.ClsSetData cp, ClsSET.ClsLayer CLayer )
		{
			if( Gp == null ) return;

			if( Em.ChkDel( ) == true )return;		// 削除された図形か？

			// Colour comes from Em applied to the common settings, and width from Em.LineWidth.
			// The other overload repeats the deleted check because it can be called directly with
			// its own colour and width.
			int col = Em.GetFigCol( cp );

			Draw( Gp, cp, CLayer, col, Em.LineWidth );
		}
		/// <summary>
		/// 図形表示
		/// </summary>
		/// <param name="Gp">描画先</param>
		public void Draw( System.Drawing.Graphics Gp, ClsSET.ClsSetData cp, ClsSET.ClsLayer CLayer, int col, int wid )
		{
			// Half the symbol size in screen pixels; every shape fits a 10 × 10 box centred on the
			// point.
			int		write_size = 5;

			if( Gp == null ) return;

			if( Em.ChkDel( ) == true )return;		// 削除された図形か？

			// Points on hidden layers are skipped before any pen is made.
			if( CLayer.ChkLayer( Em.Layer ) == false ) return;		// レイヤのチェック

			// ペンの作成
			Pen fig = new Pen( ObvoZo.ClsSET.ClsColor.DefColor[ col ], wid );
			Pen fig2 = new Pen( ObvoZo.ClsSET.ClsColor.DefColor[ col ], wid );

			// 仮想座標の画面変換
			ClsXYZ tmp = new ClsXYZ( Sp );
			// The transforms act on a copy made from Sp, not on Sp itself.
			tmp = cp.Affine.Cvt( tmp );
			tmp = tmp.PosToDisp( cp );

			// x and y are the top-left corner of the symbol box and y2 is its full side. A point
			// shown at (100, 50) gets the box from (95, 45) with side 10, and its X strokes run
			// (95, 55)–(105, 45) and (95, 45)–(105, 55).
			float x = (float)(tmp.x - write_size);
			float y = (float)(tmp.y - write_size);
			float x2 = write_size;
			float y2 = write_size * 2;

			// Symbols by tp: Point is an X, NCPoint an X in a circle, NCPoint2 adds a plus sign,
			// NCTaper adds a square as well, NCMicroJoint is an X in a square, NCRepeat a plus in
			// a circle, and Marker an X with two circles.
			switch( tp )
			{
				case Point:		// マーカー
				{
					// Ｘ印の作成
					Gp.DrawLine( fig, x, (float)(tmp.y + write_size), (float)(tmp.x + write_size), y );
					Gp.DrawLine( fig, x, y, (float)(tmp.x + write_size), (float)(tmp.y + write_size) );
				}
				break;

				case NCPoint:
				{
					// Ｘ印の作成
					Gp.DrawLine( fig, x, (float)(tmp.y + write_size), (float)(tmp.x + write_size), y );
					Gp.DrawLine( fig, x, y, (float)(tmp.x + write_size), (float)(tmp.y + write_size) );
					Gp.DrawArc( fig, x, y, y2, y2, 0, -360 );
				}
				break;

				case NCPoint2:
				{
					// Ｘ印の作成
					Gp.DrawLine( fig, x, (float)(tmp.y + write_size), (float)(tmp.x + write_size), y );
					Gp.DrawLine( fig, x, y, (float)(tmp.x + write_size), (float)(tmp.y + write_size) );

					Gp.DrawLine( fig, (float)tmp.x, (float)(tmp.y + write_size), (float)tmp.x, (float)( tmp.y - write_size) );
					Gp.DrawLine( fig, (float)(tmp.x - write_size), (float)tmp.y, (float)(tmp.x + write_size), (float)tmp.y);

					Gp.DrawArc( fig, x, y, y2, y2, 0, -360 );
				}
				break;

				case NCTaper:
				{
					// Ｘ印の作成
					Gp.DrawLine( fig, x, (float)(tmp.y + write_size), (float)(tmp.x + write_size), y );
					Gp.DrawLine( fig, x, y, (float)(tmp.x + write_size), (float)(tmp.y + write_size) );

					Gp.DrawLine( fig, (float)tmp.x, (float)(tmp.y + write_size), (float)tmp.x, (float)( tmp.y - write_size) );
					Gp.DrawLine( fig, (float)(tmp.x - write_size), (float)tmp.y, (float)(tmp.x + write_size), (float)tmp.y);

					Gp.DrawArc( fig, x, y, y2, y2, 0, -360 );
					Gp.DrawRectangle( fig, x, y, y2, y2 );
				}
				break;

				case NCMicroJoint:
				{
					// Ｘ印の作成
					Gp.DrawLine( fig, x, (float)(tmp.y + write_size), (float)(tmp.x + write_size), y );
					Gp.DrawLine( fig, x, y, (float)(tmp.x + write_size), (float)(tmp.y + write_size) );

					Gp.DrawRectangle( fig, x, y, y2, y2 );

				}
				break;

				case NCRepeat:
				{
					Gp.DrawLine( fig, (float)tmp.x, (float)(tmp.y + write_size), (float)tmp.x, (float)( tmp.y - write_size) );
					Gp.DrawLine( fig, (float)(tmp.x - write_size), (float)tmp.y, (float)(tmp.x + write_size), (float)tmp.y);
					Gp.DrawArc( fig, x, y, y2, y2, 0, -360 );
				}
				break;

				case Marker:
				{
					// Ｘ印の作成
					Gp.DrawLine( fig, x, (float)(tmp.y + write_size), (float)(tmp.x + write_size), y );
					Gp.DrawLine( fig, x, y, (float)(tmp.x + write_size), (float)(tmp.y + write_size) );
					// This 5-pixel circle's box starts at the same corner, (95, 45) in the example
					// above, so it fills the upper-left quarter of the 10-pixel box.
					Gp.DrawArc( fig, x, y, x2, x2, 0, -360 );
					Gp.DrawArc( fig, x, y, y2, y2, 0, -360 );
				}
				break;
			}

			fig.Dispose( );
			fig2.Dispose( );

		}
		#endregion 図形表示系

		#region 探索系メソッド
		/// <summary>
		/// 端点探索関数
		/// pp = 探索点、rr = 半径。見つかれば1
		/// </summary>
		/// <param name="pp">探索点座標</param>
		/// <param name="rr">探索半径</param>
		public int search( ClsXYZ pp, double rr )
		{
			double dd;
			int iRet = 0;

			// 編集削除されていないか
			if( Em.ChkDel( ) == false )
			{
				// Distance3D includes z, and the test is strict: a point exactly rr away is not
				// found. Abs makes a negative radius act like a positive one, and deleted points
				// always return 0.
				dd = Sp.Distance3D( pp );
				if( Math.Abs( dd ) < Math.Abs( rr ) )
				{
					iRet = 1;
				}
			}

			return iRet;
		}
		/// <summary>
		/// エリア内のチェック
		/// 点がこのエリア( sp, ep )に入っているか
		/// </summary>
		/// <param name="sp"></param>
		/// <param name="ep"></param>
		public int chkInArea( ClsXYZ sp, ClsXYZ ep )
		{
			int iRet = 0;

			// Deleted points never count as inside; otherwise Sp's own area test decides, and any
			// positive result becomes 1.
			if( Em.ChkDel( ) == false )
			{
				if( Sp.chkInArea( sp, ep ) > 0 )
				{
					iRet = 1;
				}
			}

			return iRet;
		}
		/// <summary>
		/// この点を対象点として点対称な
		/// 統合アイテムデータを返す
		/// </summary>
		/// <param name="obj">対象のＯｂｊｅｃｔ</param>
		public object MirrorCopy( object obj )
		{
			// Compares the runtime type name with the ClsFigType names and handles only points,
			// lines and arcs; any other figure yields a plain new object. Each handled figure is
			// copied with Set so its attributes carry over, then its defining points are replaced
			// by their reflections through Sp. A null obj throws at GetType.
			object oRet = new object();

			// 点なら
			if( obj.GetType( ).ToString( ) == ClsSET.ClsFigType.strClsPoint )
			{
				ClsPoint olRet = new ClsPoint();
				ClsPoint olDat = (ClsPoint)obj;

				olRet.Set( olDat );

				olRet.Sp = Sp.GetMirror( olDat.Sp );

				// 統合アイテムデータに変換して返す
				oRet = (object)olRet;
			}
			else if( obj.GetType( ).ToString( ) == ClsSET.ClsFigType.strClsLine )
			{
				ClsLine olRet = new ClsLine();
				ClsLine olDat = (ClsLine)obj;

				olRet.Set( olDat );

				olRet.Sp = Sp.GetMirror( olDat.Sp );
				olRet.Ep = Sp.GetMirror( olDat.Ep );

				// 統合アイテムデータに変換して返す
				oRet = (object)olRet;
			}
			else if( obj.GetType( ).ToString( ) == ClsSET.ClsFigType.strClsArc )
			{
				ClsArc olRet = new ClsArc();

				ClsArc olDat = (ClsArc)obj;
				olRet.Set( olDat );
				olRet.Cp = Sp.GetMirror( olDat.Cp );
				olRet.Sp = Sp.GetMirror( olDat.Sp );
				olRet.Ep = Sp.GetMirror( olDat.Ep );

				// 統合アイテムデータに変換して返す
				oRet = (object)olRet;
			}

			return oRet;
		}
		/// <summary>
		/// アフィン
		/// </summary>
		/// <param name="Affine">アフィン</param>
		public ClsPoint Affine( ClsAffine Affine )
		{
			// Works on a copy: the copy takes every field of this point, then its position is set
			// to Affine's conversion of Sp.
			ClsPoint tpRet = new ClsPoint ( );

			// アフィン
			tpRet.Set( this );
			tpRet.Sp.Set( Affine.Cvt( Sp ) );

			return tpRet;
		}
		/// <summary>
		/// 点とオブジェクトの最短距離を求める
		/// </summary>
		/// <param name="pp">座標</param>
		public double DistanceLP( ClsXYZ pp )
		{
			double dRet = Sp.Distance3D( pp );

			return dRet;
		}
		/// <summary>
		/// 情報の比較
		/// </summary>
		/// <param name="obj">比較情報</param>
		public bool IsSame( ClsPoint obj )
		{
			bool bRet = false;

			// Only positions are compared, within ClsCrossPoint.EPSS in three dimensions; tp, NC
			// text and attributes are ignored.
			if( Sp.Distance3D( obj.Sp ) < ClsCrossPoint.EPSS )
			{
				bRet = true;
			}

			return bRet;
		}
#endregion 探索系メソッド

		#region HPGL2系
		/// <summary>
		/// HPGL2に記入する文字列をつくる
		/// </summary>
		/// <param name="Scl">全体のスケール</param>
		/// <param name="Org">原点</param>
		public string Hpgl2( double Scl, ClsXYZ Org )
		{
			// Half the size of the X in output units. It is added after scaling, so the mark keeps
			// one size whatever Scl is.
			double	sun = 0.15;

			ClsXYZ	sp1 = new ClsXYZ();

			// Sp is scaled and then shifted by Org. Only x and y reach the output, each written
			// with three decimals.
			sp1 = Sp * Scl;
			sp1 += Org;


			ClsXYZ up, dn;
			up = sp1 + sun;
			dn = sp1 - sun;

			// 左下から右上への×を作る
			String strRet = "PA;PU" + up.x.ToString( "0.000" ) + "," + up.y.ToString( "0.000" ) + ",PD" 
				+ dn.x.ToString( "0.000" ) + "," + dn.y.ToString( "0.000" ) + ";\n";

			ClsXYZ up2, dn2;
			up2 = new ClsXYZ( sp1 );
			dn2 = new ClsXYZ( sp1 );
			// For sp1 at (25, 45), this stroke runs from (24.850, 45.150) to (25.150, 44.850).
			// Each stroke is PA, then a pen-up move to its start, then a pen-down draw to its end.
			up2.x -= sun; up2.y += sun;
			dn2.x += sun; dn2.y -= sun;

			// 左上から右下への×を作る
			strRet += "PA;PU" + up2.x.ToString( "0.000" ) + "," + up2.y.ToString( "0.000" ) + ",PD" 
				+ dn2.x.ToString( "0.000" ) + "," + dn2.y.ToString( "0.000" ) + ";\n";

			return strRet;
		}
		/// <summary>
		/// HPGL2に記入する文字列をつくる
		/// </summary>
		/// <param name="Csd">共通パラメータ</param>
		/// <param name="Col">描画色</param>
		/// <param name="Width">線の太さ</param>
		/// <param name="Scl">全体のスケール</param>
		/// <param name="Org">原点</param>
		public string Hpgl2( ClsSET.ClsSetData Csd, int Col, int Width, double Scl, ClsXYZ Org )
		{
			// Csd, Col and Width do not change the output, which matches Hpgl2(Scl, Org) for the
			// same point.
			double	sun = 0.15;

			ClsXYZ	sp1 = new ClsXYZ();


			sp1 = Sp * Scl;
			sp1 += Org;


			ClsXYZ up, dn;
			up = sp1 + sun;
			dn = sp1 - sun;

			// 左下から右上への×を作る
			String strRet = "PA;PU" + up.x.ToString( "0.000" ) + "," + up.y.ToString( "0.000" ) + ",PD" 
				+ dn.x.ToString( "0.000" ) + "," + dn.y.ToString( "0.000" ) + ";\n";

			ClsXYZ up2, dn2;
			up2 = new ClsXYZ( sp1 );
			dn2 = new ClsXYZ( sp1 );
			up2.x -= sun; up2.y += sun;
			dn2.x += sun; dn2.y -= sun;

			// 左上から右下への×を作る
			strRet += "PA;PU" + up2.x.ToString( "0.000" ) + "," + up2.y.ToString( "0.000" ) + ",PD" 
				+ dn2.x.ToString( "0.000" ) + "," + dn2.y.ToString( "0.000" ) + ";\n";

			return strRet;
		}
		#endregion HPGL2系
    }
}
