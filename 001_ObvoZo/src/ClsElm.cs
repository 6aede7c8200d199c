/*
 * Defines the numeric figure-kind codes and the attribute record that each drawing element
 * carries: deleted flag, kind, layer, colour, line type and width. A ClsElm is filled from the
 * global basic settings, from a ClsSetData, or from explicit values. It can be copied, toggled
 * deleted, and written or read either as a comma-separated line or as fixed binary fields.
 * GetFigCol adjusts the colour used for display when it would match the background.
 */
using System.Windows.Forms;
using System.IO;
using System.Collections;

using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using System.Runtime.InteropServices;

namespace ObvoZo
{
    /// <summary>
    /// エレメントデータクラス
    /// </summary>
    public class ClsElmType
    {
        /// <summary>
        /// 図形の種類 全図形 => 0
        /// </summary>
        public const int Fig_ANY = 0; // 全図形
        /// <summary>
        /// 図形の種類 直線 => 1
        /// </summary>
        public const int Fig_LINE = 1; // 直線
        /// <summary>
        /// 図形の種類 円、円弧 => 2
        /// </summary>
        public const int Fig_ARC = 2; // 円、円弧
        /// <summary>
        /// 図形の種類 点 => 4
        /// </summary>
        public const int Fig_POINT = 4; // 点
        /// <summary>
        /// 図形の種類 寸法 => 16
        /// </summary>
        public const int Fig_NCDT = 16; // NC点 寸法
        /// <summary>
        /// 図形の種類 文字 => 32
        /// </summary>
        public const int Fig_TEXT = 32; // 文字
        /// <summary>
        /// 図形の種類 寸法1 => 64
        /// </summary>
        public const int Fig_DIM = 64; // 寸法セット１
        /// <summary>
        /// 図形の種類 寸法2 => 65
        /// </summary>
        public const int Fig_DIM2 = Fig_DIM + Fig_LINE; // 寸法セット２
        /// <summary>
        /// 図形の種類 寸法(円弧) => 66
        /// </summary>
        public const int Fig_DIMA = Fig_DIM + Fig_ARC; // 寸法用の円、円弧
        /// <summary>
        /// 図形の種類 寸法(点) => 67
        /// </summary>
        public const int Fig_DIMP = 67;	// 点(Tag情報)
        /// <summary>
        /// 図形の種類 四角 => 128
        /// </summary>
        public const int Fig_SQUARE = 128; // 四角
        /// <summary>
        /// 図形の種類 たな => 129
        /// </summary>
        public const int Fig_Tana = Fig_SQUARE + Fig_LINE;	// たな
        /// <summary>
        /// 図形の種類 テキスト2 => 256
        /// </summary>
        public const int Fig_TEXT2 = 256; // テキスト2
        /// <summary>
        /// 図形の種類 ノード => 257
        /// </summary>
        public const int Fig_Node = 257; // ノード
        /// <summary>
        /// 図形の種類 ブランチ => 258
        /// </summary>
        public const int Fig_Branch = 258; // ブランチ
        /// <summary>
        /// 図形の種類 三角形 => 1024
        /// </summary>
        public const int Fig_TRIANGLE = 1024;
        /// <summary>
        /// 図形の種類 面 => 1025
        /// </summary>
        public const int Fig_PLANE = 1025;
        /// <summary>
        /// 図形の種類 立方体 => 1026
        /// </summary>
        public const int Fig_CUBE = 1026;
        /// <summary>
        /// 図形の種類 球 => 1028
        /// </summary>
        public const int Fig_SPHERE = 1028;
        /// <summary>
        /// 図形の種類 円錐 => 1032
        /// </summary>
        public const int Fig_CONE = 1032;
        /// <summary>
        /// 図形の種類 角錐 => 1040
        /// </summary>
        public const int Fig_PYRAMID = 1040;
        /// <summary>
        /// 図形の種類 円筒 => 1056
        /// </summary>
        public const int Fig_CYLINDER = 1056;
        /// <summary>
        /// 図形の種類 面2 => 1536
        /// </summary>
        public const int Fig_PLANE2 = 1536;
        /// <summary>
        /// 図形の種類 Vector => 2048
        /// </summary>
        public const int Fig_VectorF = 2048;

        /// <summary>
        /// The type holds no state and is used only through its constants. Several codes are sums
        /// of others: Fig_DIM2 is 64+1=65, Fig_DIMA is 64+2=66 and Fig_Tana is 128+1=129.
        /// </summary>
        public ClsElmType() { }
    }

	//--------------------------------------------------------------
	/// <summary>
	/// 要素クラス
	/// </summary>
	public class ClsElm {
        /// <summary>
        /// 削除フラグ
        /// </summary>
        public byte Del;
        /// <summary>
        /// 図形の種類
        /// </summary>
        public int FigType;
        /// <summary>
        /// 図形のレイヤー
        /// </summary>
        public int Layer;
        /// <summary>
        /// 図形のカラー
        /// </summary>
        public int FigColor;
		/// <summary>
		/// 図形の線タイプ
		/// </summary>
		public int LineType;
        /// <summary>
        /// 図形の線幅
        /// </summary>
        public int LineWidth = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsElm() {
			// The parameterless constructor takes layer, colour, line type and width from the
			// shared ClsBasicSetData.BasicSetData, so a new element reflects whatever those
			// settings hold at construction time.
			Init();
		}
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="figType">図形の種類</param>
        /// <param name="SetData">図形表示設定</param>
        public ClsElm( int figType , ClsSetData SetData ) {
			Init( figType, SetData );
		}
		//---------------------------------------------
		public void Init() {
			Del=0;
			// FigType 0 equals Fig_ANY. Callers such as ClsDxfSolid set the real kind after Init.
			FigType=0;
			Layer= ClsBasicSetData.BasicSetData.Layer;
			FigColor= ClsBasicSetData.BasicSetData.LineCol;
			LineType=ClsBasicSetData.BasicSetData.LineType;
			LineWidth=ClsBasicSetData.BasicSetData.LineWidth;
		}
		public void Init( ClsSetData SetData ) {
			Del=0;
			FigType=0;
			Layer=SetData.Layer;
			FigColor=SetData.LineCol;
			LineType=SetData.LineType;
			LineWidth=SetData.LineWidth;
		}
		public void Init( int figType, ClsSetData SetData ) {
			Del=0;
			FigType=figType;
			Layer=SetData.Layer;
			FigColor=SetData.LineCol;
			LineType=SetData.LineType;
			LineWidth=SetData.LineWidth;
		}
		public void Init( int figType, int lay, int col, int lineType, int lineWidth ) {
            Del = 0;
            FigType = figType;
			Layer=lay;
			FigColor=col;
			LineType=lineType;
			LineWidth=lineWidth;
		}

		/// <summary>
		/// Copies all six fields, including the deleted flag. Set(lay, col, width) below, by
		/// contrast, leaves Del, FigType and LineType untouched.
		/// </summary>
		public void Set( ClsElm obj ) {
			Del = obj.Del;
			FigType=obj.FigType;
			Layer=obj.Layer;
			FigColor=obj.FigColor;
			LineType=obj.LineType;
			LineWidth=obj.LineWidth;
		}
		//---------------------------------------------
		public void Set( int lay, int col, int width ) {
			Layer=lay;
			FigColor=col;
			LineWidth=width;
		}
        //---------------------------------------------
        public override string ToString()
        {
            // Kind, layer, colour, line type and width are joined by commas with no trailing
            // comma. For example, kind 1, layer 2, colour 3, type 0 and width 1 gives "1,2,3,0,1".
            string str = FigType+ ",";
            str = str + Layer + ",";
            str = str + FigColor + ",";
            str = str + LineType + ",";
            str = str + LineWidth;
            return str;
        }
        //---------------------------------------------
        public string Save() {
            // Produces the same text as ToString. Del is not part of it, so an element reloaded
            // from this text cannot carry its deleted state.
            string str = FigType+ ",";
			str = str + Layer + ",";
			str = str + FigColor + ",";
			str = str + LineType + ",";
			str = str + LineWidth;
			return str;
		}
		//---------------------------------------------
        public ClsElm Load(string str)
        {
			int no = ClsValue.StrToInt( str.Substring(0,1) );
			ArrayList a = new ArrayList();
			// The entries of a are used as the character positions of the commas in str. Each
			// field is cut out between two consecutive positions.
			a= ClsValue.GetCtComma(str);
			int num=a.Count;
            // A short count is only reported through ClsSystem.Out; parsing continues either way.
            if (num < 6)
            {
                ClsSystem.Out(" Data Error ClsDrawFig Data Count =" + num);
            }
            // FigType runs from the start up to the first comma, and LineWidth lies between the
            // fourth and fifth commas, so five commas are read. For "1,2,3,0,1," the positions are
            // 1,3,5,7,9, so Layer is Substring(2,1) = "2" and LineWidth is Substring(8,1) = "1".
            FigType= ClsValue.StrToInt(str.Substring(0,(int)a[0]));
            Layer= ClsValue.StrToInt(str.Substring((int)a[0] + 1, (int)a[1] - (int)a[0] - 1));
            FigColor = ClsValue.StrToInt(str.Substring((int)a[1] + 1, (int)a[2] - (int)a[1] - 1));
            LineType = ClsValue.StrToInt(str.Substring((int)a[2] + 1, (int)a[3] - (int)a[2] - 1));
            LineWidth = ClsValue.StrToInt(str.Substring((int)a[3] + 1, (int)a[4] - (int)a[3] - 1));
            return this;
		}
		//---------------------------------------------
        public void Save(System.IO.BinaryWriter obj)
        {
            // The binary layout is one byte for Del followed by five 32-bit integers in this
            // order. Load(BinaryReader) reads them back in the same order, so the two must change
            // together.
            obj.Write(Del);
            obj.Write(FigType);
            obj.Write(Layer);
            obj.Write(FigColor);
            obj.Write(LineType);
            obj.Write(LineWidth);
		}
		//---------------------------------------------
        public int Load(System.IO.BinaryReader obj)
        {
			int ret=0;
			// EndOfStreamException derives from IOException, so it is caught first. Both paths
			// show the message and return -1, and any fields already read keep their new values.
			try {
                Del = obj.ReadByte();
                FigType = obj.ReadInt32();
                Layer = obj.ReadInt32();
                FigColor = obj.ReadInt32();
                LineType = obj.ReadInt32();
                LineWidth = obj.ReadInt32();
			} catch( EndOfStreamException e ) {
                MessageBox.Show(e.Message, "Check");
				return -1;
			} catch( System.IO.IOException e ) {
                MessageBox.Show(e.Message, "Check");
				return -1;
			}
			return ret;
		}
		//---------------------------------------------	
        /// <summary>
        /// 削除フラグをON
        /// </summary>
        public void SetDel()
        {
			Del=1;
		}
        /// <summary>
        /// 削除フラグをOFF
        /// </summary>
        public void SetUnDel()
        {
			Del=0;
		}
        /// <summary>
        /// 削除フラグチェック
        /// </summary>
        /// <returns>true または false</returns>
        public bool ChkDel()
        {
			bool ret=false;
			// Only the value 1 counts as deleted. Any other byte, for example 2 read from a binary
			// file, is treated as not deleted.
			if( Del==1 ) {
				ret =true;
			}
            return ret;
		}
		//---------------------------------------------
		//	背景色と同じ色変更
		//---------------------------------------------
        public int GetFigCol(ClsSetData SetData)
        {
			int col=FigColor;
            // The swap applies only when the colour equals the background. With BackCol 0 and
            // FigColor 0 the result is 9, and with both at 9 it is 0. Any other colour that
            // matches the background is returned unchanged, and FigColor itself is not modified.
            if (col == SetData.BackCol) {
                if (col == 0) {
					col=9;
                } else if( col == 9) {
					col=0;
				}
			}
			return col;
		}
		//---------------------------------------------
        /// <summary>
        /// 削除フラグ反転
        /// </summary>
        public void DelReverse() {
			// Because the test is Del == 1, any other value becomes 1 here.
			if( Del == 1 ) {
                Del = 0;
			} else {
				Del=1;
			}
		}
	}

}
