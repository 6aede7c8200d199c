/*
 * Holds one text element of a drawing: its element attributes in Em, its anchor point Sp, the
 * string, the angle in degrees, and the per-character height mh and width mw, along with a GDI+
 * font, brush and format. Draw turns the anchor into screen coordinates and draws through a
 * translate-rotate-scale transform. search and chkInArea test picks against three lines derived
 * from GetTextUnderLine. Load and Save round-trip the element through a comma-separated line or a
 * binary stream, and the font and format are rebuilt from their ToString text by the GetDivideStr
 * key search. Affine, DxfOut and Hpgl2 produce a transformed copy or export output.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace ObvoZo.Cls2D
{
	public class ClsText2
	{
		public ClsElm Em = new ClsElm();		// 要素構造体
		public ClsXYZ Sp = new ClsXYZ();		// 始点（３Ｄ）

		// テキスト固有設定
		public Font Ft = new Font("Arial",10f);			// Font
		public Brush Bs = new SolidBrush(Color.Black);	// Brush
		public StringFormat Df = new StringFormat();	// Draw String Format
		public string str = "";							// String
		public double Angle = 0;						// Angle(度)

		/// <summary>
		/// mh is the text height in model units: Draw scales the glyphs by it, search offsets its
		/// pick lines by half and by all of mh, and DxfOut writes it as group 40.
		/// </summary>
		public double mh = 5;							// 自作ｙ方向倍率	
		/// <summary>
		/// mw is the advance of one character: GetTextUnderLine makes the underline str.Length * mw
		/// long, and DxfOut writes mw / mh as the width factor.
		/// </summary>
		public double mw = 4;							// 自作ｘ方向倍率

		/// <summary>
		/// Sm is written by Save, read by Load and copied by Set, but drawing does not read it.
		/// </summary>
		public int Sm = 0; // SwNormalMoji:0/SwSumpouMoji:1

		public const int SwNormalMoji = 0;
		public const int SwSumpouMoji = 1;

		// 標準係数
		double scl = 90d / (12 * 90);

		//コンストラクタ
		public ClsText2()
		{
			Init();
		}

		// 初期化
		public void Init()
		{
			Em.Init();
			// Fig_TEXT2 is the figure type code given to text elements.
			Em.FigType = ClsElmType.Fig_TEXT2;
			Sp.Init();
			// Init switches the font to Arial 11 in place of the Arial 10 field initializer, and
			// the constructor calls Init, so every new object starts at size 11.
			Ft = new Font("Arial",11f);
			Bs = new SolidBrush( Color.Black );
			// SetBrush reads Em.FigColor, so it has to run after Em.Init to pick up the colour
			// index that Init leaves there.
			SetBrush();
			Df = new StringFormat();
			str = "";
			Angle = 0;
			mh = 5;
			mw = 4;

			Sm = SwNormalMoji;
		}

		// 情報コピー
		public void Set(ClsText2 Dat)
		{
			Em.Set( Dat.Em );

			Sp.Set( Dat.Sp );
			// Font, Brush and StringFormat are reference types, so after this copy both objects
			// share the same instances, and disposing or changing one affects the other.
			Ft = Dat.Ft;
			Bs = Dat.Bs;
			Df = Dat.Df;
			str = Dat.str;
			Angle = Dat.Angle;
			mh = Dat.mh;
			mw = Dat.mw;
			Sm = Dat.Sm;
		}

		// 要素情報コピー
		public void Set(ClsSET.ClsSetData obj)
		{
			// Only the element attributes change here; Bs keeps its old colour until Draw rebuilds
			// it from the settings.
			Em.FigColor = obj.LineCol;
			Em.Layer = obj.Layer;
			Em.LineType = obj.LineType;
			Em.LineWidth = obj.LineWidth;
		}

		// 情報指定
		public void Set(ClsXYZ sp, string str, int col)
		{
			// 座標／文字列／色
			Em.FigColor = col;
			// col indexes ClsColor.DefColor, so it must be a valid index into that table.
			Bs = new SolidBrush( ClsSET.ClsColor.DefColor[col] );
			Sp = sp;
			this.str = str;
		}

		// 情報指定
		public void Set(ClsXYZ sp, string str, double ang, int col)
		{
			// 座標／文字列／角度／色
			Em.FigColor = col;
			Bs = new SolidBrush( ClsSET.ClsColor.DefColor[col] );
			Sp = sp;
			Angle = ang;
			this.str = str;
		}

		// データが同じかどうか確認
		public bool IsSame(ClsText2 obj)
		{
			bool ret = false;

			// Position matches within ClsCrossPoint.EPSS, but the string, the angle and both sizes
			// must match exactly; layer, colour, font and Sm are not compared.
			if (	Sp.Distance3D( obj.Sp ) < ClsCrossPoint.EPSS
				&&	str.Equals( obj.str )
				&&	Angle == obj.Angle
				&&	mh == obj.mh
				&&	mw == obj.mw
					)
			{
				ret = true;
			}

			return( ret );
		}

		// 高さ指定
		public void Set(double Height, double width)
		{
			mh = Height;
			mw = width;
		}

		// Brush用設定
		private Brush SetBrush(ClsSET.ClsSetData cp)
		{
			// The colour index comes from Em.GetFigCol with the current settings, and the new
			// brush is both stored in Bs and returned.
			int col = Em.GetFigCol( cp );
			Brush rtBS = new SolidBrush( ClsSET.ClsColor.DefColor[col] );
			Bs = rtBS;
			return( rtBS );
		}
		private void SetBrush()
		{
			int col = Em.FigColor;
			Brush rtBS = new SolidBrush( ClsSET.ClsColor.DefColor[col] );
			Bs = rtBS;
		}

		// 画面描画
		public void Draw(System.Drawing.Graphics Gp, ClsSET.ClsSetData cp, ClsSET.ClsLayer CLayer)
		{
			// Nothing is drawn for a deleted element or for one whose layer fails CLayer.ChkLayer.
			if ( Em.ChkDel() ) return;

			// レイヤチェック
			if ( !CLayer.ChkLayer( Em.Layer ) ) return;

			// Font回転表示用
			ClsLogFont LF = new ClsLogFont();
			LF.LogFont.lfEscapement = 300;

			// 基準横ベクトル
			ClsXYZ Pxx1 = new ClsXYZ();
			double ShoI;
			// The anchor moves mh from Sp at Angle + 90 degrees, perpendicular to the baseline,
			// because DrawString places the top-left corner of the text at the origin; with Angle
			// 0 the offset is mh in model +y, so the glyphs hang down onto the line through Sp.
			ShoI = (Angle + 90) * Math.PI / 180 ;
			Pxx1 = Sp.polarToRect( mh, ShoI );

			// スクリーン座標
			ClsXYZ Pxx = new ClsXYZ();
			// PosToDisp maps the shifted model point to screen coordinates using the view settings
			// in cp.
			Pxx = Pxx1.PosToDisp( cp );

			// Brush用設定
			Bs = SetBrush( cp );

			// 表示倍率
			double dScl = cp.GetScale();

			// バージョン
			const int sw = 1;

			// sw is the constant 1, so this branch always runs and returns.
			if ( sw==1 ) // 回転対応・日本語非対応
			{
				// The transform is reset first so that one left on Gp by earlier drawing does not
				// add to this one.
				Gp.ResetTransform();

				// 移動
				Gp.TranslateTransform( (float)Pxx.x, (float)Pxx.y);

				// 回転
				Gp.RotateTransform( (float)(-Angle) );

				// 拡大（自作）
				double w1 = scl * dScl;		// 通常
				// scl is 90 / (12 * 90) = 1/12, so with dScl 12, w1 is 1 and mh 5, mw 4 stretch
				// the glyphs 5 times vertically and 4 times horizontally; the rotation before this
				// uses -Angle because GDI+ turns positive angles clockwise on its y-down screen.
				double h2 = mh * w1;
				double w2 = mw * w1;
				Gp.ScaleTransform( (float)w2, (float)h2 );

				try
				{
					int ss = 0;

					if ( ss == 0 )
					{
						// Drawing at (0,0) puts the text at the translated and rotated anchor, and
						// Df supplies the format flags read by Load.
						Gp.DrawString( str, Ft, Bs, 0f, 0f,Df );
					}
				}
				catch (System.IO.IOException er)
				{
					string er1;
					er1 = er.Message.ToString();
					// An IOException while drawing sets Em.Del to 1 and is otherwise dropped;
					// other exceptions propagate.
					Em.Del = 1;
				}

				// トランスフォーム解除
				Gp.ResetTransform();
				return;
			}

			if ( sw==2 ) // NoRotation
			{
				// ビットマップ作成
				Bitmap bmp = new Bitmap( 1,1 );
				Graphics C_grp = Graphics.FromImage( bmp );
		
				// 大きさ
				SizeF rt = C_grp.MeasureString( str, Ft );
				int dX = (int)rt.Width;
				int dY = (int)Ft.GetHeight( C_grp );
				Bitmap bmp2 = new Bitmap( dX, dY );
				Graphics C_grp2 = Graphics.FromImage( bmp2 );
				C_grp2.DrawString( str, Ft, Bs, 0, 0 );

				// 標準 Angle = 0[度]
				double ro = -Angle * Math.PI / 180.0;

				ClsXYZ P1 = new ClsXYZ();
				P1.x = Pxx.x + (bmp2.Width * Math.Cos( ro ));
				P1.y = Pxx.y + (bmp2.Width * Math.Sin( ro ));

				ClsXYZ P2 = new ClsXYZ();
				P2.x = Pxx.x - (bmp2.Height * Math.Sin( ro ));
				P2.y = Pxx.y + (bmp2.Height * Math.Cos( ro ));

				PointF[] PP2 = {new PointF((float)Pxx.x, (float)Pxx.y),
								new PointF((float)P1.x, (float)P1.y),
								new PointF((float)P2.x, (float)P2.y)};

				Gp.DrawImage( bmp2 , PP2 );

				// Meory解放
				bmp.Dispose();
				C_grp.Dispose();
				bmp2.Dispose();
				C_grp2.Dispose();
				return;
			}

			// 日本語・回転対応
			LOGFONT LF2 = new LOGFONT();

			// テスト６０度
			LF2.lfEscapement	= 300;
			LF2.lfHeight		= 50;
			LF2.lfWidth			= 40;

			Gp.DrawString( str, Ft, Bs, (float)Pxx.x, (float)Pxx.y,Df );
		}

		// 画面描画
		public void Draw(System.Drawing.Graphics Gp, ClsSET.ClsSetData cp, ClsSET.ClsLayer CLayer, int col)
		{
			// This overload matches the other Draw, except that the brush comes from the given
			// colour index instead of the element colour, Df is not passed to DrawString, and
			// every exception inside the drawing block is swallowed.
			if ( Em.ChkDel() ) return;

			// レイヤチェック
			if ( !CLayer.ChkLayer( Em.Layer ) ) return;

			// Font回転表示用
			ClsLogFont LF = new ClsLogFont();
			LF.LogFont.lfEscapement = 300;

			// 基準横ベクトル
			ClsXYZ Pxx1 = new ClsXYZ();
			double ShoI;
			ShoI = (Angle + 90) * Math.PI / 180 ;
			Pxx1 = Sp.polarToRect( mh, ShoI );

			// スクリーン座標
			ClsXYZ Pxx = new ClsXYZ();
			Pxx = Pxx1.PosToDisp( cp );

			// Brush用設定
			Bs = new SolidBrush( ClsSET.ClsColor.DefColor[col] );

			// 表示倍率
			double dScl = cp.GetScale();

			// バージョン
			const int sw = 1;

			if ( sw==1 ) // 回転対応・日本語非対応
			{
				try
				{
					Gp.ResetTransform();

					// 移動
					Gp.TranslateTransform( (float)Pxx.x, (float)Pxx.y);

					// 回転
					Gp.RotateTransform( (float)(-Angle) );

					// 拡大（自作）
					float h2 = (float)(mh * scl * dScl);
					// The scale is the same as in the first overload, computed directly as mh *
					// scl * dScl and mw * scl * dScl in float.
					float w2 = (float)(mw * scl * dScl);
					Gp.ScaleTransform( w2, h2 );

					// 言語は指定できない
					Gp.DrawString( str, Ft, Bs, 0f, 0f );

					// トランスフォーム解除
					Gp.ResetTransform();
				}
				catch
				{
				}
			
				return;
			}

			if ( sw==2 ) // NoRotation
			{
				// ビットマップ作成
				Bitmap bmp = new Bitmap( 1,1 );
				Graphics C_grp = Graphics.FromImage( bmp );
		
				// 大きさ
				SizeF rt = C_grp.MeasureString( str, Ft );
				int dX = (int)rt.Width;
				int dY = (int)Ft.GetHeight( C_grp );
				Bitmap bmp2 = new Bitmap( dX, dY );
				Graphics C_grp2 = Graphics.FromImage( bmp2 );
				C_grp2.DrawString( str, Ft, Bs, 0, 0 );

				// 標準 Angle = 0[度]
				double ro = -Angle * Math.PI / 180.0;

				ClsXYZ P1 = new ClsXYZ();
				P1.x = Pxx.x + (bmp2.Width * Math.Cos( ro ));
				P1.y = Pxx.y + (bmp2.Width * Math.Sin( ro ));

				ClsXYZ P2 = new ClsXYZ();
				P2.x = Pxx.x - (bmp2.Height * Math.Sin( ro ));
				P2.y = Pxx.y + (bmp2.Height * Math.Cos( ro ));

				PointF[] PP2 = {new PointF((float)Pxx.x, (float)Pxx.y),
								   new PointF((float)P1.x, (float)P1.y),
									   new PointF((float)P2.x, (float)P2.y)};

				Gp.DrawImage( bmp2 , PP2 );

				// Meory解放
				bmp.Dispose();
				C_grp.Dispose();
				bmp2.Dispose();
				C_grp2.Dispose();
				return;
			}

			// 日本語・回転対応
			LOGFONT LF2 = new LOGFONT();

			// テスト６０度
			LF2.lfEscapement	= 300;
			LF2.lfHeight		= 50;
			LF2.lfWidth			= 40;

			Gp.DrawString( str, Ft, Bs, (float)Pxx.x, (float)Pxx.y,Df );
		}

		// 文字列から読込
		public ClsText2 Load(string str)
		{
			// Fields are comma separated: the string at field 8, angle at 16, heights at 17-18 and
			// mode at 19; font and format sit in bracketed parts 0 and 1.
			Em.Load( str );
			Sp.Load( 0, str );
			this.str = ClsValue.GetStrCommaPos(str, 8);
			Ft = GetFont( ClsValue.GetKagiKakkoData(0, str) );
			Df = GetStringFormat( ClsValue.GetKagiKakkoData(1, str) );
			// The brush is built from Em.FigColor, so Em.Load must run before this line.
			Bs = new SolidBrush( ClsSET.ClsColor.DefColor[Em.FigColor] );
			// Field numbers jump to 16 because the font text fills fields 9 to 13 (its four inner
			// commas) and the format text fills 14 to 15.
			Angle = ClsValue.GetDoubleCommaPos(str, 16);
			mh = ClsValue.GetDoubleCommaPos(str, 17);
			mw = ClsValue.GetDoubleCommaPos(str, 18);
			Sm = ClsValue.GetIntCommaPos(str, 19);
			return this;
		}

		// 文字列へ保存
		public string Save()
		{
			string rtstr="";
			rtstr = Em.Save() + ",";
			rtstr = rtstr + Sp.Save() + ",";
			// A comma in str is written as a full-width comma, so the later fields keep their places.
			rtstr = rtstr + str.Replace(",", "\uFF0C") + ",";
			// Font.ToString gives text such as "[Font: Name=Arial, Size=11, Units=3, GdiCharSet=1,
			// GdiVerticalFont=False]", whose inner commas split it into five fields; GetFont
			// parses it back by key.
			rtstr = rtstr + Ft.ToString() + ",";
			rtstr = rtstr + Df.ToString() + ",";
			rtstr = rtstr + Angle.ToString() + ",";
			rtstr = rtstr + mh.ToString() + ",";
			rtstr = rtstr + mw.ToString() + ",";
			// Every field, including the last, ends in a comma.
			rtstr = rtstr + Sm.ToString() + ",";
			return( rtstr );
		}

		// binary Save
		public void Save(BinaryWriter obj)
		{
			// The binary order here must match Load(int, BinaryReader) read for read.
			Em.Save( obj );
			Sp.Save( obj );
			obj.Write(str);

			string Ftstr = Ft.ToString();
			obj.Write(Ftstr);
			string Dfstr = Df.ToString();
			obj.Write(Dfstr);

			obj.Write(Angle);
			obj.Write(mh);
			obj.Write(mw);
			obj.Write(Sm);
		}

		// binary Load
		public int Load(int sw, BinaryReader obj)
		{
			try 
			{
				// When sw is 0 or less the element part is not read, so the stream must already be
				// positioned at the point data.
				if ( sw > 0 )
				{
					Em.Load( obj );
				}
				Sp.Load( obj );
				str = obj.ReadString();
				Ft = GetFont( obj.ReadString());
				Df = GetStringFormat( obj.ReadString());
				Angle = obj.ReadDouble();
				mh = obj.ReadDouble();
				mw = obj.ReadDouble();
				Sm = obj.ReadInt32();
			}
			catch ( System.IO.EndOfStreamException ex )
			{
				// EndOfStreamException derives from IOException, so it has to be caught first;
				// both handlers show the message and return -1, leaving any fields already read
				// changed.
				MessageBox.Show(ex.Message, "Check");
				return( -1 );
			}
			catch ( System.IO.IOException err )
			{
				MessageBox.Show(err.Message, "Check");
				return( -1 );
			}
			return(0);
		}

		// 読込
		public Font GetFont(string str)
		{
			// The returned font is built from the parsed name and size.
			Font rt = new Font("Arial",11f);

			string Name			= GetFontName( str );
			float  Size			= GetFontSize( str );
			int Units			= GetFontUnits( str );
			byte GdiCharSet		= GetFontGdiCharSet( str );
			bool GdiVerticalFont= GetFontGdiVerticalFont( str );

			rt = new Font( Name , Size );

			return( rt );
		}

		public StringFormat GetStringFormat(string str)
		{
			// StringFormat.ToString gives text like "[StringFormat, FormatFlags=0]"; the text
			// after FormatFlags= goes through ClsValue.StrToInt and is cast to the flags enum.
			int FormatFlags		= GetFontFormatFlags( str );
			StringFormat rt = new StringFormat();
			rt.FormatFlags		= (StringFormatFlags)FormatFlags;
			return( rt );
		}


		// フォント名の取得
		private string GetFontName(string str)
		{
			string rt = GetDivideStr( str, "Name=");
			return( rt );
		}

		// フォント大きさの取得
		private float GetFontSize(string str)
		{
			string s = GetDivideStr( str, "Size=");
			return( (float)ClsValue.StrToDouble( s ) );
		}

		// フォント単位の取得
		private int GetFontUnits(string str)
		{
			string s = GetDivideStr( str, "Units=");
			return( ClsValue.StrToInt( s ) );
		}

		// フォントCharSetの取得
		private byte GetFontGdiCharSet(string str)
		{
			string s = GetDivideStr( str, "GdiCharSet=");
			return( ClsValue.StrToByte( s ) );
		}

		// フォントGdiVerticalFontの取得
		private bool GetFontGdiVerticalFont(string str)
		{
			string s = GetDivideStr( str, "GdiVerticalFont=");
			bool rt = true;
			// GdiVerticalFont is the last key, so its value comes with the closing bracket, as in
			// "False]"; StartsWith copes with that, and any other value counts as true.
			if ( s.StartsWith("False") )
			{
				rt = false;
			}
			return( rt );
		}

		// フォントFormatFlagsの取得
		private int GetFontFormatFlags(string str)
		{
			string s = GetDivideStr( str, "FormatFlags=");

			// 末端部除外
			if ( s.EndsWith("]") )
			{
				int num = s.Length;
				s = s.Substring( 0, num-1 );
			}

			return( ClsValue.StrToInt( s ) );
		}

		// 文字列を入力し目的文字列再構成
		private string GetDivideStr(string strA, string strB)
		{
			int num1 = strA.Length;
			int num2 = strB.Length;

			string rt = strA;

			// strAの先頭文字からチェック
			for ( int i=0; i<num1-num2; i++ )
			{
				int sw = 0;
				for ( int k=0; k<num2; k++ )
				{
					if ( strA[i+k] != strB[k] )
					{
						break;
					}
					sw++;
				}

				// ヒット
				if ( sw == num2 )
				{
					rt = strA.Substring( i+sw );
					rt = ClsValue.GetStrCommaPos( rt ,0 ); 
					break;
				}
			}

			return( rt );
		}

		// アフィン変換
		public ClsText2 Affine(ClsAffine Affine)
		{
			ClsText2 tmpText = new ClsText2();

			// Set shares the font, brush and format with this object, and only Sp and Angle of the
			// copy are then replaced.
			tmpText.Set( this );
			tmpText.Sp = Affine.Cvt( Sp );

			// Only the z rotation turns the text; any other part of the transform acts through the
			// anchor point alone.
			tmpText.Angle += Affine.AngleZ;			// z回転行列角

			return( tmpText );
		}

		// ＤＸＦ(テキスト属性)出力
		public ArrayList DxfOut(double slideP)
		{
			ArrayList DXFLD = new ArrayList();
			ClsDXF.ClsDXF DC = new ClsDXF.ClsDXF();

			// Entries alternate DXF group code and value: 0 TEXT starts the entity, then 8 layer,
			// 6 linetype and 62 colour number.
			DXFLD.Add( "  0" );
			DXFLD.Add( "TEXT" );

			DXFLD.Add( "  8" );

			string str;
			// The layer name repeats the layer number, so layer 3 gives "_0-3__3".
			str = "_0-" + Em.Layer + "__" + Em.Layer;
			DXFLD.Add( str );

			DXFLD.Add( "  6" );
			str = DC.DxfLT.GetDxfLineType( Em.LineType );
            DXFLD.Add( str );

			DXFLD.Add( " 62" );
			str = DC.DxfLC.GetDxfLineColor( Em.FigColor ).ToString();

			// Blackは７
			if ( int.Parse(str) == 0 )
			{
				DXFLD.Add( "   7" );
			}
			else
			{
				DXFLD.Add( str );
			}
			
			ClsXYZ pp = new ClsXYZ();
			pp.Set( Sp );
			// The insertion point slides along the baseline by mw * slideP / 100, so mw 4 and
			// slideP 50 move it 2 units in the text direction.
			pp = pp.polarToRect( mw * slideP/100, Angle * Math.PI / 180.0);
			DXFLD.Add( " 10" );
			DXFLD.Add( pp.x.ToString() );

			DXFLD.Add( " 20" );
			DXFLD.Add( pp.y.ToString() );

            DXFLD.Add( " 30" );
			DXFLD.Add( pp.z.ToString() );

			DXFLD.Add( "  1" );
			DXFLD.Add( this.str );

			DXFLD.Add( " 40" );
			DXFLD.Add( mh.ToString() );

			DXFLD.Add( " 41" );
			// The width factor mw / mh is 0.8 for mw 4 and mh 5; an mh of 0 yields infinity or
			// NaN, since double division does not throw.
			double dL = mw / mh;
			DXFLD.Add( dL.ToString() );				// 大きさ

			DXFLD.Add( " 50" );
			DXFLD.Add( Angle.ToString() );  		// 回転角

			DXFLD.Add( " 51" );
			DXFLD.Add( "0" );  						// NOT USED

			// 72 and 73 set to 0 mean left and baseline justification, so the 10/20/30 point alone
			// positions the text.
			DXFLD.Add( " 72" );
			DXFLD.Add( "0" );  						// HorizontalJustification
			DXFLD.Add( " 73" );
			DXFLD.Add( "0" );  						// VerticalJustification
			return( DXFLD );
		}

		// マウスカーソル付近探索判定(1:Hit 0:miss)
		public int search(ClsXYZ pp, double rr)
		{
			// pp is tested within rr against the underline, then the centre line at mh / 2, then
			// the top line at mh, stopping at the first hit; a deleted element gives 0.
			int rt = 0;
			if ( !Em.ChkDel() )
			{
				ClsLine LN = GetTextUnderLine();
				rt = LN.chkOnline( pp, rr);
				if ( rt == 0 )
				{
					ClsLine LN2 = LN.offSet( mh * 0.5 );
					rt = LN2.chkOnline( pp, rr);
				}
				if ( rt == 0 )
				{
					ClsLine LN2 = LN.offSet( mh );
					rt = LN2.chkOnline( pp, rr);
				}
			}
			return( rt );
		}

		// テキストの下線
		public ClsLine GetTextUnderLine()
		{
			int tCnt = str.Length;
			// Every character is taken as mw wide whatever its glyph, so "ABC" with mw 4 gives a
			// 12-unit line from Sp along Angle.
			double ll = tCnt * mw;
			double ro = Angle * Math.PI / 180.0;
			ClsXYZ ep = Sp.polarToRect( ll, ro );
			ClsLine Lj = new ClsLine(Sp, ep);
			return( Lj );
		}

		// テキストの中線
		public ClsLine GetTextCenterLine()
		{
			ClsLine LN = GetTextUnderLine();
			ClsLine LN2 = LN.offSet(  mh * 0.5 );
			return( LN2 );
		}

		// テキストの上線
		public ClsLine GetTextUpperLine()
		{
			ClsLine LN = GetTextUnderLine();
			ClsLine LN2 = LN.offSet(  mh );
			return( LN2 );
		}

		// マウス内判定
		public int chkInArea(ClsXYZ sp, ClsXYZ ep)
		{
			// These are the same three lines that search uses, but each is tested against the area
			// between corners sp and ep.
			int rt = 0;
			if ( !Em.ChkDel() )
			{
				ClsLine LN = GetTextUnderLine();
				rt = LN.chkInArea( sp, ep);
				if ( rt == 0 )
				{
					ClsLine LN2 = GetTextCenterLine();
					rt = LN2.chkInArea( sp, ep );
				}
				if ( rt == 0 )
				{
					ClsLine LN2 = GetTextUpperLine();
					rt = LN2.chkInArea( sp, ep );
				}
			}
			return( rt );
		}

		// ＨＰＧＬ出力
		public string Hpgl2(double Scl, ClsXYZ Org)
		{
			ClsXYZ pp = new ClsXYZ();
			// The point is Sp scaled by Scl and moved by Org, then written as a pen-up absolute
			// move with three decimals.
			pp = ( Sp * Scl);
			pp += Org;

			// 出力
			string str = string.Format("PU;PA{0:f3},{1:f3};\n",pp.x, pp.y);
			return( str );
		}
	}
}
