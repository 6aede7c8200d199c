/*
 * Models a straight segment from Sp to Ep together with element attributes in Em and the chamfer
 * values Ch, Th and Fl, and gathers its geometry, editing, file and drawing code. Geometric
 * queries build on a few core routines: DistanceLP and chkOnline for hit tests, crsll for
 * line–line and crslr for line–circle intersections returned as ClsCrossPoint, and whichNearEdge
 * for choosing which endpoint an edit replaces. These hit tests and intersections work in x and y,
 * with ClsCrossPoint.EPSS or EPS5 as tolerances. Deleted figures (Em.ChkDel) are skipped by the
 * drawing and hit-test paths. Text, binary, DXF, HP-GL and G01 forms are written and read here.
 * Drawing goes either through GDI+, with dash patterns built by drawLine, or through a Direct3D
 * vertex buffer that CreateBuffer must fill before Render can draw it.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ObvoZo;
using ObvoZo.Cls2D;
using ObvoZo.ClsDXF;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace ObvoZo.Cls2D
{

    /// <summary>
    /// Lineクラス
    /// </summary>
    public class ClsLine
    {
        //*** PutStartWordMarker
        public const int SwStart = 0;
        /// <summary>End point sw</summary>
        public const int SwEnd = 1;
        //*** PutEndWordMarker
        //*** PutStartDataMarker

        /// <summary>To chamfer length</summary>
        public double Ch;

        /// <summary>Rotary angle value θ(x)</summary>
        public double Th;

        /// <summary>
        /// Chamfer operation flag
        /// <ul>
        ///		<li>false:標準部</li>
        ///		<li>true:先端部</li>
        /// </ul>
        /// </summary>
        public bool Fl;

        /// <summary>Element information</summary>
        public ClsElm Em = new ClsElm();

        /// <summary>Start point position coordinates in Line</summary>
        public ClsXYZ Sp = new ClsXYZ();

        /// <summary>End point position coordinates in Line</summary>
        public ClsXYZ Ep = new ClsXYZ();

        //*** PutEndDataMarker

        /// <summary>Create buffer sw</summary>
        public bool SwCrtOn = true;

        /// <summary>
        /// Direct3D buffer holding the two endpoint vertices. It is null until CreateBuffer meets a
        /// line of non-zero length, and it is replaced on each later CreateBuffer; Render draws
        /// nothing while it is null.
        /// </summary>
        Microsoft.DirectX.Direct3D.VertexBuffer verBuf;

        /// <summary>点線長1</summary>
        private double DashLine1 = 20;
        /// <summary>点線長2</summary>
        private double DashLine2 = 30;
        /// <summary>点線長1</summary>
        private double DotsLine1 = 3;
        /// <summary>点線長2</summary>
        private double DotsLine2 = 5;
        //**************************************************************************
        //**************************************************************************
        //**************************************************************************
        // プロセスで使用

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsLine()
        {
            // The default line is whatever Init produces: a line figure type in Em, reset
            // endpoints, and cleared chamfer fields.
            Init();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pa">始点</param>
        /// <param name="pb">終点</param>
        public ClsLine(ClsXYZ pa, ClsXYZ pb)
        {
            // Init runs first, so Em becomes a line figure and the chamfer fields are reset; the
            // coordinates of pa and pb are then written into this line's own Sp and Ep objects
            // through Set.
            Init();
            Sp.Set(pa);
            Ep.Set(pb);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pa">始点</param>
        /// <param name="pb">終点</param>
        /// <param name="sw">面取判断フラグ</param>
        public ClsLine(ClsXYZ pa, ClsXYZ pb, bool sw)
        {
            // Fl is assigned after Init, so the reset inside Init cannot clear the flag passed in
            // sw.
            Init();
            Fl = sw;
            Sp.Set(pa);
            Ep.Set(pb);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="em">要素</param>
        /// <param name="pa">始点</param>
        /// <param name="pb">終点</param>
        public ClsLine(ClsElm em, ClsXYZ pa, ClsXYZ pb)
        {
            // Unlike the other point constructors, this one does not call Init. Em takes all its
            // values from em through Set, so the figure type is whatever em carries. Ch, Th and Fl
            // stay at the language defaults of zero and false.
            Em.Set(em);
            Sp.Set(pa);
            Ep.Set(pb);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="obj">ClsLineクラス</param>
        public ClsLine(ClsLine obj)
        {
            // Sp and Ep are reference assignments, because ClsXYZ is a reference type (GetPosZ
            // returns null for it), so the new line holds the same point objects as obj. Init is
            // not called here. Set(ClsLine) is the member that copies values into this line's own
            // objects instead.
            Em = obj.Em;
            Sp = obj.Sp;
            Ep = obj.Ep;
            Ch = obj.Ch;
            Th = obj.Th;
            Fl = obj.Fl;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Em.FigType is written after Em.Init, so whatever Em.Init leaves there is replaced by
            // the line type. Ch, Th and Fl are reset here, not by the point objects.
            Em.Init();
            Em.FigType = ClsElmType.Fig_LINE;
            Sp.Init();
            Ep.Init();
            Ch = 0;
            Th = 0;
            Fl = false;
        }

        //********* 演算子のオーバーロード
        /// <summary>
        /// ＋演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator +(ClsLine a, double b)
        {
            // Every operator below follows the same steps: both endpoints are copied, the matching
            // ClsXYZ operator is applied to each, and a new line is built through the two-point
            // constructor. Only coordinates carry over; Em, Ch, Th and Fl of the result come from
            // Init, not from a.
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp + b;
            ep = ep + b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ＋演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator +(ClsLine a, ClsXYZ b)
        {
            // The same point b is combined with Sp and with Ep, so both ends receive an identical
            // adjustment.
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp + b;
            ep = ep + b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ＋演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator +(ClsLine a, ClsLine b)
        {
            // Line-with-line overloads pair start with start and end with end: the result's Sp is
            // a.Sp combined with b.Sp, and its Ep is a.Ep combined with b.Ep. The -, * and / line
            // overloads below use the same pairing.
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp + b.Sp;
            ep = ep + b.Ep;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ー演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator -(ClsLine a, double b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp - b;
            ep = ep - b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ー演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator -(ClsLine a, ClsXYZ b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp - b;
            ep = ep - b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ー演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator -(ClsLine a, ClsLine b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp - b.Sp;
            ep = ep - b.Ep;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ＊演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator *(ClsLine a, double b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp * b;
            ep = ep * b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ＊演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator *(ClsLine a, ClsXYZ b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp * b;
            ep = ep * b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ＊演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator *(ClsLine a, ClsLine b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp * b.Sp;
            ep = ep * b.Ep;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ／演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator /(ClsLine a, double b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp / b;
            ep = ep / b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ／演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator /(ClsLine a, ClsXYZ b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp / b;
            ep = ep / b;
            return new ClsLine(sp, ep);
        }
        /// <summary>
        /// ／演算子のオーバーロード
        /// </summary>
        /// <param name="a">線分１</param>
        /// <param name="b">線分２</param>
        /// <returns>計算結果</returns>
        public static ClsLine operator /(ClsLine a, ClsLine b)
        {
            ClsXYZ sp, ep;
            sp = new ClsXYZ(a.Sp);
            ep = new ClsXYZ(a.Ep);
            sp = sp / b.Sp;
            ep = ep / b.Ep;
            return new ClsLine(sp, ep);
        }
        //********* 演算子のオーバーロード End

        /// <summary>
        /// 要素の座標にする
        /// </summary>
        /// <param name="sp">始点</param>
        /// <param name="ep">終点</param>
        /// <returns>ClsLineクラス</returns>
        public ClsLine Line(ClsXYZ sp, ClsXYZ ep)
        {
            // The copy constructor keeps Em, Ch, Th and Fl. The given sp and ep objects themselves
            // then become the endpoints of the copy, and this line is left unmodified.
            ClsLine obj = new ClsLine(this);

            obj.Sp = sp;
            obj.Ep = ep;

            return obj;
        }

        /// <summary>
        /// 線分の座標を設定する
        /// </summary>
        /// <param name="sp">開始点</param>
        /// <param name="ep">終点</param>
        public void Set(ClsXYZ sp, ClsXYZ ep)
        {
            // Writes into the existing Sp and Ep objects through Set instead of replacing them, so
            // any code holding those objects sees the new values.
            Sp.Set(sp);
            Ep.Set(ep);
        }
        /// <summary>
        /// 線分の座標を設定する
        /// </summary>
        /// <param name="sp">始点</param>
        /// <param name="ep">終点</param>
        public void Set(double[] sp, double[] ep)
        {
            // Each array must hold at least three values; indices 0, 1 and 2 go to Set in that
            // order, and a shorter array throws IndexOutOfRangeException.
            Sp.Set(sp[0], sp[1], sp[2]);
            Ep.Set(ep[0], ep[1], ep[2]);
        }
        /// <summary>
        /// Copy値を設定する
        /// </summary>
        /// <param name="obj">ClsLineクラス</param>
        public void Set(ClsLine obj)
        {
            // Copies every serialized field into this line's own objects: Em, both endpoints and
            // the chamfer values. The vertex buffer and SwCrtOn are not touched, so a CreateBuffer
            // call is needed before Render reflects the new coordinates.
            Em.Set(obj.Em);
            Sp.Set(obj.Sp);
            Ep.Set(obj.Ep);
            Ch = obj.Ch;
            Th = obj.Th;
            Fl = obj.Fl;
        }
        /// <summary>
        /// CreateFigSetで呼び出される
        /// </summary>
        /// <param name="obj"></param>
        public void Set(ClsSetData obj)
        {
            // Only drawing attributes come from the settings: colour, layer, line type and width.
            // Coordinates and chamfer fields stay as they were.
            Em.FigColor = obj.LineCol;
            Em.Layer = obj.Layer;
            Em.LineType = obj.LineType;
            Em.LineWidth = obj.LineWidth;
        }
        //**************************************************************************

        /// <summary>
        /// Line情報を文字列にする
        /// </summary>
        /// <returns>文字列Line値</returns>
        public string toString()
        {
            string buf;

            // Sp, Ep, Ch, Th and Fl are joined with commas, with Fl written as 1 or 0. Em is not
            // included here, unlike Save.
            buf = Sp.toString() + ",";
            buf += Ep.toString() + ",";
            buf += Ch.ToString() + ",";
            buf += Th.ToString() + ",";
            int w;
            w = 0;
            if (Fl == true) w = 1;
            buf += w.ToString();

            return buf;
        }

        /// <summary>
        /// ClsLineを文字列にする
        /// </summary>
        /// <returns>ClsLine文字列</returns>
        public string Save()
        {
            string buf;

            // Same field order as toString, with Em's text placed in front.
            buf = Em.ToString() + ",";
            buf += Sp.toString() + ",";
            buf += Ep.toString() + ",";
            buf += Ch.ToString() + ",";
            buf += Th.ToString() + ",";
            int w;
            w = 0;
            if (Fl == true) w = 1;
            buf += w.ToString();

            return buf;
        }

        public void Save(BinaryWriter obj)
        {
            // The binary layout is Em, Sp, Ep, then Ch and Th as doubles and Fl as a boolean.
            // Load(sw, …) reads the same order and must be given sw > 0 for data written here,
            // because with any other sw it skips Em.
            Em.Save(obj);
            Sp.Save(obj);
            Ep.Save(obj);
            obj.Write(Ch);
            obj.Write(Th);
            obj.Write(Fl);
        }

        /// <summary>
        /// ファイル保存    
        /// 引数なし
        /// </summary>
        /// <returns>文字列</returns>
        public string SaveStr()
        {
            // Short text form: the word Line, the figure colour, then Sp and Ep. LoadStr reads it
            // back, taking the colour from comma position 1 and the points from ClsXYZ fields 0
            // and 1. Chamfer values and the other Em attributes are not written.
            string buf = "Line ,";
            buf += Em.FigColor.ToString() + ",";
            buf += Sp.toString() + ",";
            buf += Ep.toString();
            return buf;
        }

        /// <summary>
        /// ClsXYZListクラス取得
        /// </summary>
        /// <param name="pp">ポイント座標</param>
        /// <returns>ClsXYZListクラス</returns>
        public ClsXYZList SavePoint(ClsXYZ pp)
        {
            // Returns both endpoints with the one nearer pp first, by 3D distance. On a tie the
            // else branch runs, so Ep comes first.
            double lSp, lEp;
            lSp = pp.Distance3D(Sp);
            lEp = pp.Distance3D(Ep);

            ClsXYZList ret = new ClsXYZList();
            if (lSp < lEp)
            {
                ret = SavePointSt();
            }
            else
            {
                ret = SavePointEd();
            }
            return ret;
        }

        /// <summary>
        /// ClsXYZListクラス取得
        /// </summary>
        /// <returns>ClsXYZListクラス</returns>
        public ClsXYZList SavePointSt()
        {
            ClsXYZList ret = new ClsXYZList();
            ret.Add(Sp);
            ret.Add(Ep);

            return ret;
        }
        /// <summary>
        /// ClsXYZListクラス取得
        /// </summary>
        /// <returns>ClsXYZListクラス</returns>
        public ClsXYZList SavePointEd()
        {
            // SavePointSt and SavePointEd add the endpoint objects themselves, in opposite orders.
            ClsXYZList ret = new ClsXYZList();
            ret.Add(Ep);
            ret.Add(Sp);

            return ret;
        }

        /// <summary>
        /// 文字列読込
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>ClsLineクラス</returns>
        public ClsLine LoadStr(string str)
        {
            // Only strings starting with Line are accepted; any other string returns null and
            // leaves the line untouched. On success the same object is returned, so the call can
            // be chained.
            if (str.StartsWith("Line") == true)
            {
                Sp.Load(0, str);
                Ep.Load(1, str);
                Em.FigColor = ClsValue.GetIntCommaPos(str, 1);
            }
            else
            {
                return null;
            }

            return this;
        }

        public int Load(int sw, BinaryReader obj)
        {
            try
            {
                // sw > 0 means the stream carries Em in front of the points, as written by
                // Save(BinaryWriter). With sw ≤ 0, Em keeps its current values.
                if (sw > 0)
                    Em.Load(obj);
                Sp.Load(obj);
                Ep.Load(obj);
                Ch = obj.ReadDouble();
                Th = obj.ReadDouble();
                Fl = obj.ReadBoolean();
            }
            catch (EndOfStreamException e)
            {
                // On a short or failing stream, the fields read so far keep their new values, a
                // message box shows the error, and −1 is returned; 0 means every field was read.
                // EndOfStreamException derives from IOException, so the first handler is the one
                // that catches it.
                MessageBox.Show(e.Message, "Check");
                return -1;
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "Check");
                return -1;
            }

            return 0;
        }

        // 論理直線を描く
        /// <summary>
        /// 論理直線を描く
        /// </summary>
        /// <param name="Gp">描く座標</param>
        /// <param name="cp">Figの情報</param>
        /// <param name="CLayer">Layerの情報</param>
        public void Draw(Graphics Gp, ClsSetData cp, ClsLayer CLayer)
        {
            // Figures that are deleted, or whose layer CLayer rejects, return before any pen is
            // created.
            if (Gp == null) return;
            //削除か
            if (Em.ChkDel() == true) return;

            //Layerのチェックを行う
            if (CLayer.ChkLayer(Em.Layer) == false) return;

            //ペンを作る
            int col; //Figの色
            // The colour index is resolved through Em.GetFigCol with the settings and then indexes
            // ClsColor.DefColor; the pen width comes from Em.LineWidth.
            col = Em.GetFigCol(cp);

            Pen myPen = new Pen(ClsColor.DefColor[col], (float)Em.LineWidth);

            ClsXYZ p1, p2;

            // Both endpoints go through the same two steps, cp.Affine.Cvt and then PosToDisp. The
            // dash and gap lengths below are measured in these converted display units, not in
            // model units.
            p1 = new ClsXYZ(Sp);
            p1 = cp.Affine.Cvt(p1);
            p1 = p1.PosToDisp(cp);
            p2 = new ClsXYZ(Ep);
            p2 = cp.Affine.Cvt(p2);
            p2 = p2.PosToDisp(cp);

            // Only line types LT_SolidLine to LT_DashDotDot are drawn; any other value draws nothing.
            if (Em.LineType == ClsLineType.LT_SolidLine)
            {
                drawSolidLine(Gp, myPen, p1, p2);
            }

            if (Em.LineType == ClsLineType.LT_DashLine)
            {
                // Dashed pattern: dashes of DashLine1 (20) separated by gaps of DotsLine2 (5).
                drawLine(Gp, myPen, 0, DashLine1, DotsLine2, p1, p2);
            }

            if (Em.LineType == ClsLineType.LT_DotLine)
            {
                // Dotted pattern: pieces of 5 with gaps of 5, both taken from DotsLine2.
                drawLine(Gp, myPen, 0, DotsLine2, DotsLine2, p1, p2);
            }

            if (Em.LineType == ClsLineType.LT_DashDot)
            {
                // Dash-dot pattern: a DashLine2 dash of 30, then from DotsLine1 a gap of 3, a dot
                // of 3 and a gap of 3, so one cycle covers 39 display units.
                drawLine(Gp, myPen, 1, DashLine2, DotsLine1, p1, p2);
            }

            if (Em.LineType == ClsLineType.LT_DashDotDot)
            {
                // Dash-dot-dot pattern: the 30-unit dash is followed by two 3-unit dots, each with
                // a 3-unit gap before it, plus a closing gap, so one cycle covers 45 units.
                drawLine(Gp, myPen, 2, DashLine2, DotsLine1, p1, p2);
            }

            myPen.Dispose();
        }

        /// <summary>
        /// 論理直線を描く
        /// </summary>
        /// <param name="Gp">描く座標</param>
        /// <param name="cp">Figの情報</param>
        /// <param name="CLayer">Layerの情報</param>
        /// <param name="col"></param>
        /// <param name="width"></param>
        public void Draw(Graphics Gp, ClsSetData cp, ClsLayer CLayer, int col, int width)
        {
            // Draws with this line's own endpoints; the seven-argument overload handles the
            // fallbacks for col and width.
            Draw(Gp, cp, CLayer, col, width, Sp, Ep);
        }

        /// <summary>
        /// 論理直線を描く
        /// </summary>
        /// <param name="Gp">描く座標</param>
        /// <param name="cp">Figの情報</param>
        /// <param name="CLayer">Layerの情報</param>
        /// <param name="col"></param>
        /// <param name="wid"></param>
        /// <param name="sp"></param>
        /// <param name="ep"></param>
        public void Draw(Graphics Gp, ClsSetData cp, ClsLayer CLayer, int col, int wid, ClsXYZ sp, ClsXYZ ep)
        {
            // Makes the same deletion and layer checks as the pattern-drawing Draw, but this
            // overload always draws a solid segment and ignores Em.LineType.
            if (Gp == null) return;
            //削除か
            if (Em.ChkDel() == true) return;

            //Layerのチェックを行う
            if (CLayer.ChkLayer(Em.Layer) == false) return;

            ClsXYZ st = new ClsXYZ(); // 座標(表示単位)
            st = cp.Affine.Cvt(sp);
            st = st.PosToDisp(cp);
            ClsXYZ et = new ClsXYZ();
            et = cp.Affine.Cvt(ep);
            et = et.PosToDisp(cp);

            // A negative col falls back to Em.FigColor directly, not through Em.GetFigCol, and a
            // width below 1 falls back to Em.LineWidth. For example, col −1 with wid 0 draws in
            // the stored colour and width.
            if (col < 0)
            {
                col = Em.FigColor;
            }

            if (wid < 1)
            {
                wid = Em.LineWidth;
            }

            //ペンを作る
            Pen myPen = new Pen(ClsColor.DefColor[col], (float)wid);

            Gp.DrawLine(myPen, (float)st.x, (float)st.y, (float)et.x, (float)et.y);
            myPen.Dispose();
        }

        /// <summary>
        /// 実線
        /// </summary>
        /// <param name="Gp"></param>
        /// <param name="myPen"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public void drawSolidLine(Graphics Gp, Pen myPen, ClsXYZ p1, ClsXYZ p2)
        {
            if (Gp == null) return;
            // A single GDI+ segment between the display-space points; z is ignored.
            Gp.DrawLine(myPen, (float)p1.x, (float)p1.y, (float)p2.x, (float)p2.y);
        }

        /// <summary>
        /// 一点鎖線
        /// </summary>
        /// <param name="Gp"></param>
        /// <param name="myPen"></param>
        /// <param name="Typ"></param>
        /// <param name="ml"></param>
        /// <param name="ms"></param>
        /// <param name="st"></param>
        /// <param name="et"></param>
        public void drawLine(Graphics Gp, Pen myPen, int Typ, double ml, double ms, ClsXYZ st, ClsXYZ et)
        {
            // Builds the pattern by walking from the endpoint with the smaller coordinate along
            // the dominant axis. Each cycle is a dash of length ml and a gap of ms, then for Typ >
            // 0 one dot (Typ 1) or two dots (Typ 2), each of length ms and followed by a gap of
            // ms. A piece that would pass the far end is clipped to that end and ends the loop.
            if (Gp == null) return;
            double dstn;
            ClsXYZ p0, p1, nrm;

            // nrm becomes the unit direction from st to et and is used here only to choose the
            // branch; dstn is the 3D length used to normalise it.
            nrm = new ClsXYZ(et); //ノルム
            nrm.minus(st);
            dstn = nrm.Distance3D(); //距離
            nrm = nrm.Divide(dstn);

            //単位ベクトル
            ClsXYZ p3, p4;

            // |x| > |y| selects the x branch; otherwise the y branch repeats the same steps with y
            // as the stepping coordinate. Testing only the dominant coordinate works because it
            // increases on every step.
            if (Math.Abs(nrm.x) > Math.Abs(nrm.y))
            {
                //x方向の線分
                p3 = new ClsXYZ(st);
                p4 = new ClsXYZ(et);
                // The endpoints are swapped when the line runs toward smaller x, so stepping
                // always increases p0.x and the end test stays p0.x >= p4.x. nrm is then
                // recomputed from the ordered points.
                if (nrm.x < 0)
                {
                    p3.Set(et);
                    p4.Set(st);
                }
                nrm.Set(p4);
                nrm.minus(p3);
                nrm = nrm.Divide(dstn);

                //単位ベクトル
                int i;
                i = 0;
                p0 = new ClsXYZ(p3);
                do
                {
                    // Dash: p0 advances ml along the unit vector. If it reaches or passes p4, the
                    // piece is clipped to p4 and i = 1 ends the loop after this pass.
                    p0.x = p0.x + ml * nrm.x;
                    p0.y = p0.y + ml * nrm.y;
                    if (p0.x >= p4.x)
                    {
                        i = 1;
                        //次に脱出
                        p0.Set(p4);
                    }

                    Gp.DrawLine(myPen, (float)p3.x, (float)p3.y, (float)p0.x, (float)p0.y);

                    p3.Set(p0);

                    // Gap: p0 moves ms further and p3 follows it, so the next piece starts after
                    // an undrawn stretch.
                    p0.x = p0.x + ms * nrm.x;
                    p0.y = p0.y + ms * nrm.y;
                    p3.Set(p0);

                    if (Typ > 0)
                    {
                        // A dot is drawn only while the gap has not already carried p3 past the
                        // end. Trace for Typ 1 with ml 30 and ms 3 on a 100-unit horizontal line:
                        // dashes run 0–30 and 39–69, dots 33–36 and 72–75, and the last dash,
                        // 78–108, is clipped to 100 and stops the loop.
                        if (p3.x < p4.x)
                        {
                            p0.x = p0.x + ms * nrm.x;
                            p0.y = p0.y + ms * nrm.y;
                            if (p0.x >= p4.x)
                            {
                                i = 1;
                                //次に脱出
                                p0.Set(p4);
                            }
                            Gp.DrawLine(myPen, (float)p3.x, (float)p3.y, (float)p0.x, (float)p0.y);
                            p3.Set(p0);
                        }
                        p0.x = p0.x + ms * nrm.x;
                        p0.y = p0.y + ms * nrm.y;
                        p3.Set(p0);

                        // Second dot for Typ 2, with the same end check and clipping as the first.
                        if (Typ > 1)
                        {
                            if (p3.x < p4.x)
                            {
                                p0.x = p0.x + ms * nrm.x;
                                p0.y = p0.y + ms * nrm.y;
                                if (p0.x >= p4.x)
                                {
                                    i = 1;
                                    //次に脱出
                                    p0.Set(p4);
                                }
                                Gp.DrawLine(myPen, (float)p3.x, (float)p3.y, (float)p0.x, (float)p0.y);
                                p3.Set(p0);
                            }
                            p0.x = p0.x + ms * nrm.x;
                            p0.y = p0.y + ms * nrm.y;
                            p3.Set(p0);
                        }
                    }

                } while (p0.x < p4.x && i == 0);
            }
            else
            {
                // y方向の線分
                p3 = new ClsXYZ(st);
                p4 = new ClsXYZ(et);
                // y branch: the same steps with y as the increasing coordinate; the endpoints are
                // swapped when the line runs toward smaller y.
                if (nrm.y < 0)
                {
                    p3.Set(et);
                    p4.Set(st);
                }
                nrm.Set(p4);
                nrm.minus(p3);
                nrm = nrm.Divide(dstn);

                //単位ベクトル
                int i;
                i = 0;
                p0 = new ClsXYZ(p3);
                do
                {
                    p0.x = p0.x + ml * nrm.x;
                    p0.y = p0.y + ml * nrm.y;
                    if (p0.y >= p4.y)
                    {
                        i = 1;
                        //次に脱出
                        p0.Set(p4);
                    }

                    Gp.DrawLine(myPen, (float)p3.x, (float)p3.y, (float)p0.x, (float)p0.y);

                    p3.Set(p0);

                    p0.x = p0.x + ms * nrm.x;
                    p0.y = p0.y + ms * nrm.y;
                    p3.Set(p0);

                    if (Typ > 0)
                    {
                        if (p3.y < p4.y)
                        {
                            p0.x = p0.x + ms * nrm.x;
                            p0.y = p0.y + ms * nrm.y;
                            if (p0.y >= p4.y)
                            {
                                i = 1;
                                //次に脱出
                                p0.Set(p4);
                            }
                            Gp.DrawLine(myPen, (float)p3.x, (float)p3.y, (float)p0.x, (float)p0.y);
                            p3.Set(p0);
                        }
                        p0.x = p0.x + ms * nrm.x;
                        p0.y = p0.y + ms * nrm.y;
                        p3.Set(p0);

                        if (Typ > 1)
                        {
                            if (p3.y < p4.y)
                            {
                                p0.x = p0.x + ms * nrm.x;
                                p0.y = p0.y + ms * nrm.y;
                                if (p0.y >= p4.y)
                                {
                                    i = 1;
                                    //次に脱出
                                    p0.Set(p4);
                                }
                                Gp.DrawLine(myPen, (float)p3.x, (float)p3.y, (float)p0.x, (float)p0.y);
                                p3.Set(p0);
                            }
                            p0.x = p0.x + ms * nrm.x;
                            p0.y = p0.y + ms * nrm.y;
                            p3.Set(p0);
                        }
                    }

                } while (p0.y < p4.y && i == 0);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="rr"></param>
        /// <returns></returns>
        public int search(ClsXYZ pp, double rr)
        {
            // Deleted figures give 0; otherwise the result is chkOnline with tolerance rr.
            int ret = 0;
            if (Em.ChkDel() == false)
            {
                ret = chkOnline(pp, rr);
            }
            return ret;
        }

        /// <summary>
        /// 座標が論理直線線分上か
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>判定(=0:Not On,=1:On)</returns>
        public int chkOnline(ClsXYZ pp)
        {
            // Uses ClsCrossPoint.EPSS as the tolerance.
            return chkOnline(pp, ClsCrossPoint.EPSS);
        }

        /// <summary>
        /// 座標が論理直線線分上か
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="rr"></param>
        /// <returns>判定(=0:Not On,=1:On)</returns>
        public int chkOnline(ClsXYZ pp, double rr)
        {
            int ret = 0;
            double chk;

            if (Em.ChkDel() == false)
            {
                // Two tests must both pass: the perpendicular 2D distance to the infinite line
                // must be below rr, and pp must lie inside the endpoints' bounding box widened by
                // rr on every side. For (0,0)–(10,0) with rr 0.5, the point (5,0.2) gives 1, while
                // (12,0) lies on the infinite line but outside x −0.5…10.5 and gives 0.
                chk = DistanceLP(pp); //線からの距離
                if (chk < rr)
                {
                    ret = 1;

                    ClsXYZ p1 = new ClsXYZ();
                    ClsXYZ p2 = new ClsXYZ();

                    p1.Set(Sp);
                    p2.Set(Ep);

                    double tmp;
                    // Local copies are ordered per axis so the box test works whichever way the
                    // segment runs; Sp and Ep themselves are not reordered.
                    if (p1.x > p2.x)
                    {
                        tmp = p1.x;
                        p1.x = p2.x;
                        p2.x = tmp;
                    }

                    if (pp.x < p1.x - rr || p2.x + rr < pp.x)
                    {
                        ret = 0;
                    }

                    if (p1.y > p2.y)
                    {
                        tmp = p1.y;
                        p1.y = p2.y;
                        p2.y = tmp;
                    }
                    if (p1.y - rr > pp.y || pp.y > p2.y + rr)
                    {
                        ret = 0;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 線上に線が一部又は全部あるか
        /// </summary>
        /// <param name="obj">線分</param>
        /// <returns>=true:線上にあり</returns>
        public bool chkOnLine(ClsLine obj)
        {
            // True when this line holds both ends of obj, or when obj holds both ends of this
            // line, with EPSS as the tolerance. The reverse test runs only when obj.Sp is off this
            // line; if obj.Sp is on it but obj.Ep is not, the result is false without trying the
            // reverse.
            int chk = chkOnline(obj.Sp);
            if (chk == 1)
            {
                chk = chkOnline(obj.Ep);
            }
            else
            {
                chk = obj.chkOnline(Sp);
                if (chk == 1)
                {
                    chk = obj.chkOnline(Ep);
                }
            }

            bool ret = false;
            if (chk == 1)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 座標と線分との距離を求める
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>距離</returns>
        public double DistanceLP(ClsXYZ pp)
        {
            // 999999 is returned for deleted figures, which puts them beyond any ordinary
            // tolerance in the hit tests.
            double dst = 999999;

            if (Em.ChkDel() == false)
            {
                double ysa, xsa;
                ysa = Ep.y - Sp.y;
                xsa = Ep.x - Sp.x;
                double tmp = ysa * ysa + xsa * xsa;

                // The squared length is square-rooted only when it is above EPSS. A shorter
                // segment is treated as a point, and the plain 2D distance from Sp is returned.
                if (tmp > ClsCrossPoint.EPSS)
                {
                    tmp = Math.Sqrt(tmp);
                }

                if (tmp < ClsCrossPoint.EPSS)
                {
                    dst = Sp.Distance2D(pp);
                }
                else
                {
                    // The 2D cross product of (Ep − Sp) and (pp − Sp), divided by the length.
                    // Example: line (0,0)–(4,0) and pp (1,3) give ysa 0 and xsa 4, a numerator of
                    // |−12| = 12, and a result of 3.
                    dst = Math.Abs((ysa * pp.x - xsa * pp.y - Sp.x * ysa + Sp.y * xsa) / tmp);
                }
            }

            return dst;
        }

        /// <summary>
        /// 線上の座標から垂線との交点を求める
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>座標</returns>
        public ClsXYZ getVerticalPoint(ClsXYZ pp)
        {
            ClsCrossPoint cq = new ClsCrossPoint();
            ClsXYZ pt = new ClsXYZ(pp);
            cq.pa.Set(pp);
            double rr;
            // Finds the foot of the perpendicular from pp without projecting. A circle around pp
            // that passes through Sp meets the line at Sp and at Sp's mirror about the foot, and
            // the midpoint of the two is the foot. Example: line (0,0)–(10,0) with pp (4,3) gives
            // radius 5, crossings at x 0 and 8, and midpoint (4,0).
            rr = Sp.Distance2D(pp);

            cq = crslr(pp, rr);
            // A single crossing comes from crslr's tangent path and is used directly. With no
            // crossing, pp itself is returned. The result takes z from pp.
            if (cq.cf == 2)
            {
                pt.x = (cq.pa.x + cq.pb.x) / 2;
                pt.y = (cq.pa.y + cq.pb.y) / 2;
                pt.z = pp.z;
            }
            else if (cq.cf == 1)
            {
                pt.Set(cq.pa);
                pt.z = pp.z;
            }
            else
            {
                pt.Set(pp);
            }

            return pt;
        }

        /// <summary>
        /// 中点から垂線を作る
        /// </summary>
        /// <param name="ll">長さ</param>
        /// <returns>線分情報</returns>
        public ClsLine getVerticalLine(double ll)
        {
            ClsLine buf = new ClsLine();
            ClsXYZ p1, p2, pm;

            p1 = new ClsXYZ();
            p2 = new ClsXYZ();
            pm = new ClsXYZ();
            // Midpoint in x and y with z forced to 0. The new segment has length ll, is centred
            // there, and runs at a quarter turn added to the aTan3 angle from Sp to Ep. Only the
            // endpoints are set; Em and the chamfer values come from Init.
            pm.x = (Sp.x + Ep.x) / 2;
            pm.y = (Sp.y + Ep.y) / 2;
            pm.z = 0;

            double th;
            th = Sp.aTan3(Ep) + Math.PI / 2;
            p1 = pm.polarToRect(ll / 2, th);
            th = th + Math.PI;
            p2 = pm.polarToRect(ll / 2, th);
            buf.Sp = p1;
            buf.Ep = p2;

            return buf;
        }

        /// <summary>
        /// ClsArcの中心座標(Radius)から指定座標(Radius)まで平行に移動した線分情報
        /// MicroJointを作る時 , StepFigData.Cnctより中心座標までの回転方向から平行移動数を求め
        /// 開始点にて中心に向かって少し移動する
        /// </summary>
        /// <param name="io">
        ///		<ul>
        ///			<li>=0:内側の回転</li>
        ///			<li>=2:外側の回転</li>
        ///		</ul>
        ///	</param>
        ///	<param name="CArc">円弧情報</param>
        /// <returns>移動した直線</returns>
        public ClsLine getPararellLine(int io, ClsArc CArc)
        {
            ClsLine buf = new ClsLine();
            buf.Set(this);

            // chkOverUnder returns 1 or −1, so ang is ±π/2 and follows the side on which the arc
            // centre lies, judged by the sign of the cross product. io 0 adds a further half turn.
            // The copy keeps Em and the chamfer values from Set(this) and is moved by CArc.rr
            // along the resulting angle.
            double ang = chkOverUnder(CArc.Cp) * Math.PI / 2;

            double th = Sp.aTan3(Ep) + ang;
            if (io == 0)
                th = th + Math.PI;
            ClsXYZ mp = new ClsXYZ();
            mp.x = CArc.rr * Math.Cos(th);
            mp.y = CArc.rr * Math.Sin(th);
            buf.Sp.plus(mp);
            buf.Ep.plus(mp);

            return buf;
        }

        /// <summary>
        /// 平行な論理直線を作る
        /// </summary>
        /// <param name="io">
        ///		<ul>
        ///		<li>=0:ー方向</li>
        ///		<li>=1:ｘ方向</li>
        ///		</ul>
        /// </param>
        /// <param name="rl">長さ</param>
        /// <returns>平行な論理直線</returns>
        public ClsLine getPararellLine(int io, double rl)
        {
            ClsLine buf = new ClsLine();
            buf.Set(this);

            // io counts quarter turns added to the aTan3 angle: io 0 uses that angle itself, io 1
            // adds π/2, and io 2 adds π. Both endpoints move by rl at the resulting angle, so the
            // copy keeps its length.
            double th = Sp.aTan3(Ep) + 0.5 * io * Math.PI;
            ClsXYZ mp = new ClsXYZ();
            mp.x = rl * Math.Cos(th);
            mp.y = rl * Math.Sin(th);
            buf.Sp.plus(mp);
            buf.Ep.plus(mp);

            return buf;
        }

        /// <summary>
        /// 直線より指定長で平行な直線を求める
        /// </summary>
        /// <param name="pt">指定座標</param>
        /// <param name="ll">長さ</param>
        /// <returns>平行な直線</returns>
        public ClsLine getPararellLine(ClsXYZ pt, double ll)
        {
            ClsLine buf = new ClsLine();
            buf.Set(this);
            // Takes the foot of the perpendicular from pt, then the angle from that foot toward
            // pt, so both endpoints of the copy move ll toward pt's side of the line.
            ClsXYZ pp = buf.getVerticalPoint(pt); //垂線

            double th = pp.aTan3(pt); //垂線からの角度
            ClsXYZ vr = new ClsXYZ();
            vr.x = ll * Math.Cos(th);
            vr.y = ll * Math.Sin(th);

            buf.Sp.plus(vr);
            buf.Ep.plus(vr);

            return buf;
        }

        /// <summary>
        /// 直線の座標をABCの係数に変換。
        /// </summary>
        /// <returns>直線の座標をABCの係数</returns>
        public ClsXYZ getLineABC()
        {
            // Returns the normalised line equation A·x + B·y + C = 0, packed as A, B, C in x, y,
            // z. (A, B) is a unit normal, and A·Sp.x + B·Sp.y + C = 0. Example: (0,0)–(0,5) gives
            // A 1, B 0, C 0, i.e. x = 0. A zero-length line divides 0 by 0 and gives NaN.
            ClsXYZ data = new ClsXYZ();
            double xsa, ysa;
            xsa = Ep.x - Sp.x;
            ysa = Ep.y - Sp.y;
            double tmp;
            tmp = Math.Sqrt(ysa * ysa + xsa * xsa);
            data.z = (-ysa * Sp.x + xsa * Sp.y) / tmp; //ABCのC
            data.x = ysa / tmp; //Aの値(X方向)
            data.y = -xsa / tmp; //Bの値(Y方向)
            return data;
        }

        /// <summary>
        /// 線上に座標があるか
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>
        ///		線上にあるかの値
        ///		<ul>
        ///			<li>（-１：線上にない）</li>
        ///			<li>（１：線上にある）</li>
        ///		</ul>
        /// </returns>
        public int chkOverUnder(ClsXYZ pp)
        {
            int ret = -1;

            double tmp0, tmp1;
            // tmp0 − tmp1 is the cross product of (Ep − Sp) and (pp − Sp). The result is 1 when
            // that product is positive and −1 when it is zero or negative. When one term is below
            // EPSS, the sign of the other decides. Example: on (0,0)–(10,0), pp (5,2) gives 1,
            // (5,−2) gives −1, and (5,0) on the line gives −1.
            tmp0 = (Ep.x - Sp.x) * (pp.y - Sp.y);
            tmp1 = (Ep.y - Sp.y) * (pp.x - Sp.x);

            if (Math.Abs(tmp0) < ClsCrossPoint.EPSS)
            {
                if (tmp1 < 0) ret = 1;
            }
            else if (Math.Abs(tmp1) < ClsCrossPoint.EPSS)
            {
                if (tmp0 > 0) ret = 1;
            }
            else
            {
                if (tmp0 > tmp1)
                    ret = 1;
            }

            return ret;
        }
        /// <summary>
        /// 交点を求める
        /// </summary>
        /// <param name="FigData">情報</param>
        /// <returns>ClsCrossPoint</returns>
        public ClsCrossPoint cross(object FigData)
        {
            ClsCrossPoint ret = new ClsCrossPoint();
            ret.Init();

            // Dispatch compares the runtime type's full name with the ClsFigType strings; a figure
            // of any other type returns the freshly initialised ClsCrossPoint. Lines and G01
            // records use crsll, which intersects infinite lines, and arcs use their full circle.
            if (FigData.GetType().ToString() == ClsFigType.strClsLine)
            {
                ret = crsll((ClsLine)FigData);
            }
            else if (FigData.GetType().ToString() == ClsFigType.strClsArc)
            {
                ret = crslr((ClsArc)FigData);
            }
            else if (FigData.GetType().ToString() == ClsFigType.strClsG01)
            {
                ret = crsll((ClsLine)FigData);
            }
            else if (FigData.GetType().ToString() == ClsFigType.strClsG02)
            {
                // G02 and G03 work on a copy of the arc whose negative radius is clamped to 0. The
                // copy's circle is intersected with this line, and when two points result, the
                // arc's chkOnLineCrossPoint filters them; the original figure is not changed.
                ClsArc obj = new ClsArc();
                obj.Set((ClsArc)FigData);
                if (obj.rr < 0)
                {
                    obj.rr = 0;
                }
                ret = crslr(obj);

                if (ret.cf == 2)
                {
                    ClsArc data = (ClsArc)FigData;
                    ret = data.chkOnLineCrossPoint(ret);
                }
            }
            else if (FigData.GetType().ToString() == ClsFigType.strClsG03)
            {
                ClsArc obj = new ClsArc();
                obj.Set((ClsArc)FigData);
                if (obj.rr < 0)
                {
                    obj.rr = 0;
                }
                ret = crslr(obj);
                if (ret.cf == 2)
                {
                    ClsArc data = (ClsArc)FigData;
                    ret = data.chkOnLineCrossPoint(ret);
                }
            }

            return ret;
        }

        /// <summary>
        /// 線と線の交点を求める
        /// </summary>
        /// <param name="Lin">線分</param>
        /// <returns>
        ///		ClsCrossPoint交点
        ///		<ul>
        ///			<li>　=(0)=交点無し</li>
        ///			<li>　=(1)=交点あり</li>
        ///		</ul>
        /// </returns>
        public ClsCrossPoint crsll(ClsLine Lin)
        {
            ClsCrossPoint cp = new ClsCrossPoint();

            cp.Init();

            // Both lines are treated as infinite: the result is cf 1 with the point in pa, or cf 0
            // for parallel lines. Whether pa lies within either segment is left to callers, such
            // as getCrossPoint's chkOnline test. Only z is set in pb.
            cp.pa.z = Sp.z;
            cp.pb.z = Sp.z;
            cp.cf = 1;

            ClsXYZ val = new ClsXYZ();
            val.x = Ep.x - Sp.x;
            val.y = Lin.Ep.x - Lin.Sp.x;
            val.z = Sp.z;

            // Vertical cases come first, judged by EPS5 on the x extents. If this line is
            // vertical, x is fixed at Sp.x and y comes from Lin's equation; if both are vertical,
            // they are parallel.
            if (Math.Abs(val.x) < ClsCrossPoint.EPS5)
            {
                cp.pa.x = Sp.x;
                if (Math.Abs(val.y) < ClsCrossPoint.EPS5)
                {
                    cp.cf = 0;//交点無し
                }
                else
                {
                    cp.pa.y = (Lin.Ep.y - Lin.Sp.y) / val.y * (cp.pa.x - Lin.Sp.x) + Lin.Sp.y;
                }
            }
            else
            {
                // From here val.x holds this line's slope. A vertical Lin fixes x at Lin.Sp.x,
                // where this line's equation gives y.
                val.x = (Ep.y - Sp.y) / (Ep.x - Sp.x);
                if (Math.Abs(val.y) < ClsCrossPoint.EPS5)
                {
                    cp.pa.x = Lin.Sp.x;
                    cp.pa.y = val.x * (Lin.Sp.x - Sp.x);
                    cp.pa.y = cp.pa.y + Sp.y;
                }
                else
                {
                    val.y = (Lin.Ep.y - Lin.Sp.y) / (Lin.Ep.x - Lin.Sp.x);
                    // A slope near 0 on either side fixes y from that line. Equal slopes within
                    // EPS5 count as parallel and give cf 0.
                    if (Math.Abs(val.x) < ClsCrossPoint.EPS5)
                    {
                        cp.pa.y = Sp.y;
                        if (Math.Abs(val.y) < ClsCrossPoint.EPS5)
                        {
                            cp.cf = 0;
                        }
                        else
                        {
                            cp.pa.x = (cp.pa.y - Lin.Sp.y) / val.y + Lin.Sp.x;
                        }
                    }
                    else if (Math.Abs(val.y) < ClsCrossPoint.EPS5)
                    {
                        cp.pa.y = Lin.Sp.y;
                        cp.pa.x = (cp.pa.y - Sp.y) / val.x + Sp.x;
                    }
                    else if (Math.Abs(val.x - val.y) < ClsCrossPoint.EPS5)
                    {
                        cp.cf = 0;
                    }
                    else
                    {
                        // General case: setting m1(x − x1) + y1 equal to m2(x − x2) + y2 gives x =
                        // (m1·x1 − y1 − m2·x2 + y2)/(m1 − m2). Example: (0,0)–(2,2) with slope 1
                        // and (0,2)–(2,0) with slope −1 give x = 2/2 = 1 and y = 1.
                        cp.pa.x = (val.x * Sp.x - Sp.y - val.y * Lin.Sp.x + Lin.Sp.y) / (val.x - val.y);
                        cp.pa.y = val.x * (cp.pa.x - Sp.x) + Sp.y;
                    }
                }
            }

            return cp;
        }

        /// <summary>
        /// 線と円の交点を求める
        /// </summary>
        /// <param name="FigData">ClsArcクラス</param>
        /// <returns>ClsCrossPointクラス</returns>
        public ClsCrossPoint crslr(ClsArc FigData)
        {
            // Uses the arc's full circle, centre Cp and radius rr; the arc's angular extent is not
            // considered here.
            ClsCrossPoint tmp = crslr(FigData.Cp, FigData.rr);
            return tmp;
        }
        /// <summary>
        /// 線と円の交点を求める
        /// </summary>
        /// <param name="obj">円情報</param>
        /// <param name="pp">指定座標</param>
        /// <returns>交点座標</returns>
        public ClsXYZ crslr(ClsArc obj, ClsXYZ pp)
        {
            ClsCrossPoint cp = crslr(obj);
            // Of the circle crossings, returns the one that compareNearPoint picks for pp.
            ClsXYZ pt = cp.compareNearPoint(pp);
            return pt;
        }

        /// <summary>
        /// 線と円の交点を求める
        /// </summary>
        /// <param name="Cp">円の中心座標</param>
        /// <param name="rr">円の半径</param>
        /// <returns>ClsCrossPointクラス</returns>
        public ClsCrossPoint crslr(ClsXYZ Cp, double rr)
        {
            ClsCrossPoint dat = new ClsCrossPoint();
            ClsCrossPoint tmp = new ClsCrossPoint();
            dat.Init();
            tmp.Init();
            double val;
            // A centre distance equal to rr within EPSS is treated as a tangent, giving one point
            // from crslrTangent. Otherwise the line is shifted so that the circle centre is at the
            // origin, and x² + y² = rr² is solved.
            val = DistanceLP(Cp);
            if (Math.Abs(val - rr) < ClsCrossPoint.EPSS)
            {
                //接線でした
                tmp = crslrTangent(Cp, rr);
            }
            else
            {
                ClsXYZ st = new ClsXYZ();
                ClsXYZ et = new ClsXYZ();

                st.Set(Sp);
                et.Set(Ep);

                st.x = Sp.x - Cp.x;
                st.y = Sp.y - Cp.y;

                et.x = Ep.x - Cp.x;
                et.y = Ep.y - Cp.y;

                double anm, bnm;
                anm = et.x - st.x;
                bnm = et.y - st.y;
                if (Math.Abs(anm) < ClsCrossPoint.EPS5) //垂直線
                {
                    // 直線の式を x = 一定 , y = 2次式 の形にして交点を求める
                    dat.pa.x = st.x;
                    dat.pb.x = st.x;

                    // With x fixed, y² = rr² − x², computed as (rr + x)(rr − x). Above EPS5 there
                    // are two points at ±√; below −0.0023 there are none; values in between count
                    // as one tangent point at y = 0, before the shift back. Example: x 3 with rr 5
                    // gives y² = 16 and y = ±4.
                    dat.pa.y = (rr + st.x) * (rr - st.x);
                    if (dat.pa.y > ClsCrossPoint.EPS5)
                    {
                        dat.cf = 2; //交点座標
                        if (dat.pa.y > ClsCrossPoint.EPSS)
                        {
                            dat.pa.y = Math.Sqrt(dat.pa.y);
                        }
                        dat.pb.y = -dat.pa.y;
                    }
                    else if (dat.pa.y < -0.0023)
                    {
                        dat.cf = 0; //交点なし
                    }
                    else
                    {
                        dat.cf = 1; //交点１個
                        dat.pa.y = dat.pb.y = 0;
                    }
                    tmp.Set(dat); //結果を伝送。
                }
                else if (Math.Abs(anm) > Math.Abs(bnm)) //水平よりの線
                {
                    //直線の式をy = ax + bの形にして交点を求める
                    bnm = bnm / anm;
                    // Mostly horizontal line: bnm becomes the slope b, and anm the intercept a, of
                    // y = b·x + a. Substituting gives (b² + 1)x² + 2ab·x + (a² − rr²) = 0, whose
                    // coefficients go to getkon; its roots come back in dat.pa.x and dat.pb.x, and
                    // y is evaluated from them.
                    anm = -bnm * st.x + st.y;
                    dat.getkon(bnm * bnm + 1, 2 * anm * bnm, (anm + rr) * (anm - rr));
                    if (dat.cf > 0)
                    {
                        tmp.cf = dat.cf;
                        tmp.pa.x = dat.pa.x;
                        tmp.pb.x = dat.pb.x;

                        tmp.pa.y = dat.pa.x * bnm + anm;
                        tmp.pb.y = dat.pb.x * bnm + anm;
                    }
                }
                else //垂直よりの線
                {
                    //直線の式を x = ay + b の形にして交点を求める
                    anm = anm / bnm;
                    // Mostly vertical line: the roles swap to x = a·y + b, so the roots returned
                    // in dat.pa.x and dat.pb.x are y values and x is computed from them. Choosing
                    // the form by comparing |anm| with |bnm| keeps the slope's magnitude at most 1
                    // in both branches.
                    bnm = -anm * st.y + st.x;
                    dat.getkon(anm * anm + 1, 2 * anm * bnm, (bnm + rr) * (bnm - rr));
                    if (dat.cf > 0)
                    {
                        tmp.cf = dat.cf;
                        tmp.pa.y = dat.pa.x;
                        tmp.pb.y = dat.pb.x;

                        tmp.pa.x = dat.pa.x * anm + bnm;
                        tmp.pb.x = dat.pb.x * anm + bnm;
                    }
                }
                // Shifts both points back from centre-relative coordinates and gives them Sp.z.
                tmp.pa.x = tmp.pa.x + Cp.x;
                tmp.pa.y = tmp.pa.y + Cp.y;
                tmp.pb.x = tmp.pb.x + Cp.x;
                tmp.pb.y = tmp.pb.y + Cp.y;
                tmp.pa.z = Sp.z;
                tmp.pb.z = Sp.z;
            }
            return tmp;
        }

        /// <summary>
        /// 線と円の交点を求める(円弧の上か下かで判断)
        /// </summary>
        /// <param name="Cp">円弧の中心座標</param>
        /// <param name="rr">円弧の半径</param>
        /// <returns>ClsCrossPointクラス</returns>
        public ClsCrossPoint crslrTangent(ClsXYZ Cp, double rr)
        {
            ClsLine lin = new ClsLine();

            // Builds a helper line through Cp at a quarter turn to Angle(), reaching 1.5·rr to
            // either side. Intersecting it with this line as infinite lines gives the tangent
            // point, with the cf that crsll returns.
            double th = Angle() + Math.PI / 2;

            lin.Sp.Set(Cp.polarToRect(1.5 * rr, th));
            lin.Ep.Set(Cp.polarToRect(1.5 * rr, th + Math.PI));

            ClsCrossPoint tmp = crsll(lin);

            return tmp;
        }

        /// <summary>
        /// 円弧に沿って線分を延長したとき接する点を求める
        /// </summary>
        /// <param name="Arc">円弧の情報（上に線分が掛っているか判定するため）</param>
        /// <returns>線分</returns>
        public ClsCrossPoint GetRLOnLine(ClsArc Arc)
        {
            ClsCrossPoint aCross = new ClsCrossPoint();
            aCross = crslr(Arc); //交点を求める

            // Keeps only crossings that lie on this segment, tested by chkOnline with EPSS. pb is
            // checked first and dropped by decrementing cf; then pa is checked, and if it is
            // dropped while one point remains, pb is moved into pa. Any remaining point therefore
            // ends up in pa.
            if (aCross.cf == 2) //２交点
            {
                //交点座標を１つ取る
                int chk = 0;
                //交点が線上にあるか判断する
                if (chkOnline(aCross.pb) == 0)
                {
                    chk = 1;
                }	//Not On
                if (chk == 1)
                {
                    aCross.cf = aCross.cf - 1; //交点データOFFする
                }
            }

            if (aCross.cf > 0) //１交点以上
            {
                //交点座標を１つ取る
                int chk = 0;
                //交点が線上にあるか判断する
                if (chkOnline(aCross.pa) == 0)
                {
                    chk = 1;
                }	//Not On
                if (chk == 1)
                {
                    aCross.cf = aCross.cf - 1; //交点データOFFする
                    if (aCross.cf == 1)
                    {
                        aCross.pa.Set(aCross.pb);
                    }
                }
            }

            return aCross;
        }

        /// <summary>
        /// 指定座標から近い交点を求める
        /// </summary>
        /// <param name="pt">指定座標</param>
        /// <param name="pp">ArrayList</param>
        /// <returns>ClsCrossPointクラス</returns>
        public ClsCrossPoint getCrossPoint(ClsXYZ pt, ArrayList pp)
        {
            ClsCrossPoint pC = new ClsCrossPoint();
            if (pp.Count > 0)
            {
                ArrayList TmpP = new ArrayList();
                // Pairs each point with its 3D distance from Sp and sorts the pairs ascending;
                // vectorXYZLSort empties the list it is given. xx, the distance from pt to Sp,
                // then picks the neighbours that bracket pt.
                TmpP = getDistance(pp);

                ArrayList WkP = new ArrayList();
                WkP = vectorXYZLSort(TmpP);
                ClsXYZL pS = new ClsXYZL();

                double xx;
                xx = pt.Distance3D(Sp); //交点に線分の長さを足す
                // getTrimPoint never receives an empty list here because of the Count check. For
                // an empty pp, the default ClsCrossPoint is returned.
                pC = getTrimPoint(WkP, xx); //切り取り座標
            }

            return pC;
        }

        /// <summary>
        /// FigDataの中で交点に近い物との交点座標に変更する
        /// </summary>
        /// <param name="vecTmp">ClsVecFig</param>
        /// <param name="pt">交点座標</param>
        /// <returns>この線情報</returns>
        public ClsLine getCrossPoint(ClsVectorFig vecTmp, ClsXYZ pt)
        {
            ArrayList wp = new ArrayList();

            int i0;

            i0 = 0;
            while (i0 < vecTmp.Count)
            {
                object wf;
                wf = (object)vecTmp[i0];

                // Collects crossings with each line and arc in vecTmp, keeping each one only if
                // that other figure's chkOnline accepts it; other figure types are ignored. For
                // lines only pa is tested, since crsll fills only pa.
                if (wf.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine tmp;
                    tmp = (ClsLine)wf;
                    ClsCrossPoint WC;
                    WC = crsll(tmp);
                    if (WC.cf > 0)
                    {
                        int Si;
                        Si = tmp.chkOnline(WC.pa);
                        if (Si > 0)
                        {
                            wp.Add(WC.pa);
                        }
                    }
                }
                else if (wf.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc tmp;
                    tmp = (ClsArc)wf;
                    ClsCrossPoint WC;
                    WC = crslr(tmp);
                    if (WC.cf > 0)
                    {
                        int Si;
                        Si = tmp.chkOnline(WC.pa);
                        if (Si > 0)
                        {
                            wp.Add(WC.pa);
                        }
                        if (WC.cf > 1)
                        {
                            Si = tmp.chkOnline(WC.pb);
                            if (Si > 0)
                            {
                                wp.Add(WC.pb);
                            }
                        }
                    }
                }

                i0++;
            }

            ClsXYZ wn;
            wn = new ClsXYZ();
            // wn stays pt itself when no crossing was kept. Otherwise it becomes the kept crossing
            // nearest pt by 3D distance, with the earlier one winning on ties.
            wn = pt;

            if (wp.Count > 0)
            {
                wn = (ClsXYZ)wp[0];
                double dx;
                dx = pt.Distance3D(wn);
                int i;
                for (i = 1; i < wp.Count; i++)
                {
                    ClsXYZ wd;
                    double dd;
                    wd = (ClsXYZ)wp[i];
                    dd = pt.Distance3D(wd);
                    if (dx > dd)
                    {
                        dx = dd;
                        wn = wd;
                    }
                }
            }

            int mem;
            // The endpoint of this line nearer pt receives wn's coordinates, so this method
            // changes this line before returning it.
            mem = whichNearEdge(pt);
            if (mem == 0)
            {
                Sp.Set(wn);
            }
            else
            {
                Ep.Set(wn);
            }
            return this;
        }

        /// <summary>
        /// 二つの指定変数を交換する
        /// </summary>
        /// <param name="pa">交換する指定変数</param>
        /// <param name="pb">交換する指定変数</param>
        public void dswap(double pa, double pb)
        {
            double vt;
            vt = pa;
            pa = pb;
            pb = vt;
        }

        /// <summary>
        /// 線の中点をもとめる
        /// </summary>
        /// <returns>線の中点座標</returns>
        public ClsXYZ getMiddlePoint()
        {
            ClsXYZ pt = new ClsXYZ();
            // Full 3D midpoint, unlike getVerticalLine, which sets z to 0.
            pt.x = (Sp.x + Ep.x) / 2;
            pt.y = (Sp.y + Ep.y) / 2;
            pt.z = (Sp.z + Ep.z) / 2; //中点
            return pt;
        }

        /// <summary>
        /// 与えられた交点から指定長の交点を求める
        /// </summary>
        /// <param name="st">座標</param>
        /// <param name="pt">座標</param>
        /// <param name="ll">長さ</param>
        /// <returns>交点</returns>
        public ClsXYZ getLengthPoint(ClsXYZ st, ClsXYZ pt, double ll)
        {
            ClsXYZ tmp = new ClsXYZ();

            double all;
            all = Sp.Distance3D(Ep);

            ClsXYZ vg;
            vg = new ClsXYZ();
            int i;
            // vg points from the endpoint nearer st toward the other endpoint, and pt is moved ll
            // along it, scaled by the 3D length. Example: Sp (0,0,0), Ep (10,0,0), st near Ep, pt
            // (4,0,0) and ll 2 give vg (−10,0,0) and the result (2,0,0).
            i = whichNearEdge(st);
            if (i == 0)
            {
                vg.Set(Ep);
                vg.minus(Sp);
            }
            else
            {
                vg.Set(Sp);
                vg.minus(Ep);
            }

            tmp.x = pt.x + vg.x * ll / all;
            tmp.y = pt.y + vg.y * ll / all;
            tmp.z = pt.z + vg.z * ll / all;

            return tmp;
        }

        /// <summary>
        /// 指定座標から基点座標を求める(ピアス点からスタート点を求める)
        /// </summary>
        /// <param name="sp">座標(スタート点)</param>
        /// <param name="pp">座標(指定座標)</param>
        /// <returns>座標</returns>
        public ClsXYZ getDirectionPLeft(ClsXYZ sp, ClsXYZ pp)
        {
            double d1, d2, rr;
            // rr is the larger of pp's distances to the two endpoints. The probe wp lies rr from
            // pp, at a quarter turn added to the aTan3 angle from sp to pp, and the endpoint
            // nearer wp is returned, Ep on a tie.
            d1 = Sp.Distance3D(pp);
            d2 = Ep.Distance3D(pp);
            rr = d1;
            if (d1 < d2)
            {
                rr = d2;
            }
            double th;
            th = sp.aTan3(pp);

            ClsXYZ wp = new ClsXYZ();
            wp = pp.polarToRect(rr, th + Math.PI / 2);
            d1 = Sp.Distance3D(wp);
            d2 = Ep.Distance3D(wp);

            ClsXYZ re = new ClsXYZ();
            if (d1 < d2)
            {
                re.Set(Sp);
            }
            else
            {
                re.Set(Ep);
            }

            return re;
        }

        /// <summary>
        /// 指定座標から基点座標を求める(ピアス点からスタート点を求める)
        /// </summary>
        /// <param name="sp">座標(スタート点)</param>
        /// <param name="pp">座標(指定座標)</param>
        /// <returns>座標</returns>
        public ClsXYZ getDirectionPRight(ClsXYZ sp, ClsXYZ pp)
        {
            // Same as getDirectionPLeft, but the probe sits a quarter turn the other way (th −
            // π/2).
            double d1, d2, rr;
            d1 = Sp.Distance3D(pp);
            d2 = Ep.Distance3D(pp);
            rr = d1;
            if (d1 < d2)
            {
                rr = d2;
            }
            double th;
            th = sp.aTan3(pp);

            ClsXYZ wp = new ClsXYZ();
            wp = pp.polarToRect(rr, th - Math.PI / 2);
            d1 = Sp.Distance3D(wp);
            d2 = Ep.Distance3D(wp);

            ClsXYZ re = new ClsXYZ();
            if (d1 < d2)
            {
                re.Set(Sp);
            }
            else
            {
                re.Set(Ep);
            }

            return re;
        }

        /// <summary>
        /// 線は指定エリア範囲内にあるか
        /// </summary>
        /// <param name="sp">指定座標</param>
        /// <param name="ep">指定座標</param>
        /// <returns>
        ///		0:Not On
        ///		1:On
        /// </returns>
        public int chkInArea(ClsXYZ sp, ClsXYZ ep)
        {
            int ret = 0;
            if (Em.ChkDel() == false)
            {
                // Gives 1 only when the line is not deleted and both endpoints pass
                // ClsXYZ.chkInArea for the area given by sp and ep.
                if (Sp.chkInArea(sp, ep) > 0)
                {
                    if (Ep.chkInArea(sp, ep) > 0)
                    {
                        ret = 1;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 線は指定エリア範囲内にあるか
        /// </summary>
        /// <param name="Arc">円情報</param>
        /// <returns>
        ///		0:Not On
        ///		1:On
        /// </returns>
        public int chkInAreaArc(ClsArc Arc)
        {
            int ret = 0;
            double chk1, chk2;

            // Both endpoints must lie strictly inside the circle, by 2D distance to Arc.Cp; the
            // deletion flag is not read here.
            chk1 = Sp.Distance2D(Arc.Cp);
            chk2 = Ep.Distance2D(Arc.Cp);

            if (chk1 < Arc.rr && chk2 < Arc.rr)
            {
                ret = 1;

            }

            return ret;
        }

        /// <summary>
        /// 線の端点は 指定エリア範囲内にいくつあるか
        /// </summary>
        /// <param name="sp">指定座標</param>
        /// <param name="ep">指定座標</param>
        /// <returns>点の数</returns>
        public int chkInAreaEdge(ClsXYZ sp, ClsXYZ ep)
        {
            int ret = 0;
            if (Em.ChkDel() == false)
            {
                // Counts the endpoints inside the area, from 0 to 2; a deleted line counts 0.
                if (Sp.chkInArea(sp, ep) > 0)
                {
                    ret++;
                }
                if (Ep.chkInArea(sp, ep) > 0)
                {
                    ret++;
                }
            }
            return ret;
        }

        /// <summary>
        /// 線は指定エリア範囲内にあるか
        /// </summary>
        /// <param name="pV">ArrayListクラス</param>
        /// <returns>    多分、座標</returns>
        public ArrayList vectorXYZLSort(ArrayList pV)
        {
            ArrayList ret = new ArrayList();
            // Selection sort by l, ascending: each pass moves the smallest remaining entry into
            // the result and removes it from pV, so pV is empty afterwards. Equal values keep
            // their input order, because only a strictly smaller l replaces the candidate.
            while (pV.Count > 0)
            {
                int iv = 0;
                int i;
                for (i = 1; i < pV.Count; i++)
                {
                    //値の比較が出来るクラス
                    ClsXYZL wv = new ClsXYZL((ClsXYZL)pV[iv]);
                    ClsXYZL wp = new ClsXYZL((ClsXYZL)pV[i]);
                    if (wv.l > wp.l)
                    {
                        iv = i;
                    }
                }
                ret.Add((ClsXYZL)pV[iv]);
                pV.RemoveAt(iv);
            }
            return ret;
        }

        /// <summary>
        /// 現在の座標から各座標の距離を求める
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>座標<までの距離</returns>
        public ArrayList getDistance(ArrayList pp)
        {
            ArrayList pX = new ArrayList();
            int i;
            for (i = 0; i < pp.Count; i++)
            {
                double dx;
                // Each ClsXYZL entry carries the point and its 3D distance from Sp, for the sort
                // that follows.
                dx = Sp.Distance3D((ClsXYZ)pp[i]);

                ClsXYZL pt = new ClsXYZL();
                pt.Set((ClsXYZ)pp[i], dx);
                pX.Add(pt);
            }
            return pX;
        }

        /// <summary>
        /// 交点を探す
        /// </summary>
        /// <param name="pW">ArrayListクラス</param>
        /// <param name="xx">    距離</param>
        /// <returns>ClsCrossPointクラス</returns>
        public ClsCrossPoint getTrimPoint(ArrayList pW, double xx)
        {
            ClsCrossPoint cp = new ClsCrossPoint();

            int n;
            n = -1;

            ClsXYZL wBf = new ClsXYZL();

            // n is the first sorted entry farther from Sp than xx. With crossings at 2, 5 and 8
            // from Sp: xx 6 gives n 2, so pa is the point at 5 and pb the point at 8; xx 1 gives n
            // 0, so Sp and the point at 2; xx 9 finds none, so the point at 8 and Ep. cf is 2 in
            // every case, and pW must not be empty.
            for (int i = 0; i < pW.Count; i++)
            {
                wBf.Set((ClsXYZL)pW[i]);
                if (xx < wBf.l)
                {
                    n = i;
                    break;
                }
            }

            if (n == 0)
            {
                cp.cf = 2;
                cp.pa = Sp;
                wBf.Set((ClsXYZL)pW[n]);
                cp.pb = wBf.getXYZ();
            }
            else if (n == -1)
            {
                n = pW.Count - 1;
                cp.cf = 2;
                wBf = (ClsXYZL)pW[n];
                cp.pa = wBf.getXYZ();
                cp.pb = Ep;
            }
            else
            {
                cp.cf = 2;
                wBf = (ClsXYZL)pW[n - 1];
                cp.pa = wBf.getXYZ();
                wBf = (ClsXYZL)pW[n];
                cp.pb = wBf.getXYZ();
            }
            return cp;
        }

        /// <summary>
        /// 指定方向へオフセットした直線を求める
        /// </summary>
        /// <param name="ll">長さ</param>
        /// <param name="pp">指定座標</param>
        /// <returns>ClsLineクラス</returns>
        public ClsLine offSet(double ll, ClsXYZ pp)
        {
            ClsLine buf = new ClsLine();

            ClsXYZ pt; //中点から垂線を求め角度を計算して x,y の長さを求める
            // The direction runs from the foot of the perpendicular toward pp, so the copy moves
            // ll toward pp's side of the line. Only coordinates are set; Em and the chamfer values
            // come from Init.
            pt = getVerticalPoint(pp);
            double th;
            th = pt.aTan3(pp); //垂線からの角度

            buf.Sp.x = Sp.x + ll * Math.Cos(th);
            buf.Sp.y = Sp.y + ll * Math.Sin(th);
            buf.Sp.z = Sp.z;
            buf.Ep.x = Ep.x + ll * Math.Cos(th);
            buf.Ep.y = Ep.y + ll * Math.Sin(th);
            buf.Ep.z = Ep.z;

            return buf;
        }

        /// <summary>
        /// この直線をオフセットした論理直線を求める(左回りにて)
        /// </summary>
        /// <param name="ll">オフセット量(CSのパスのオフセットと同じ)</param>
        /// <returns>オフセットしたClsLine</returns>
        public ClsLine offSet(double ll)
        {
            ClsLine buf = new ClsLine();
            double th;

            // Offsets at a quarter turn added to the aTan3 angle from Sp to Ep; a negative ll
            // moves the copy the other way. Each endpoint keeps its own z.
            th = Sp.aTan3(Ep) + Math.PI / 2;

            buf.Sp.x = Sp.x + ll * Math.Cos(th);
            buf.Sp.y = Sp.y + ll * Math.Sin(th);
            buf.Sp.z = Sp.z;
            buf.Ep.x = Ep.x + ll * Math.Cos(th);
            buf.Ep.y = Ep.y + ll * Math.Sin(th);
            buf.Ep.z = Ep.z;

            return buf;
        }

        /// <summary>
        /// 指定値を足して直線を求める
        /// </summary>
        /// <param name="ext">拡張量</param>
        /// <param name="pp">指定座標</param>
        /// <returns>ClsLine</returns>
        public ClsLine extLine(double ext, ClsXYZ pp)
        {
            ClsLine buf = new ClsLine();
            ClsXYZ p1 = new ClsXYZ();
            ClsXYZ p2 = new ClsXYZ();
            double r1, r2, rr; //比率

            // The result starts at the endpoint nearer pp and runs ext beyond it, away from the
            // far endpoint: with r1 = ext and r2 = ext + L, the formula reduces to p1 + (p1 −
            // p2)·ext/L. Example: (0,0)–(10,0) with pp near Sp and ext 3 gives r2 = 13 and Ep.x =
            // (10·3 − 0·13)/(3 − 13) = −3. Only x and y of the new Ep are set.
            r1 = ext;
            r2 = ext + Sp.Distance2D(Ep);
            int i;
            i = whichNearEdge(pp);
            if (i == 0) //Sp
            {
                buf.Sp.Set(Sp);
                p1 = Sp;
                p2 = Ep;
            }
            else //Ep
            {
                buf.Sp.Set(Ep);
                p1 = Ep;
                p2 = Sp;
            }
            buf.Ep.x = (p2.x * r1 - p1.x * r2) / (r1 - r2);
            buf.Ep.y = (p2.y * r1 - p1.y * r2) / (r1 - r2);

            return buf;
        }

        /// <summary>
        /// この中心より近い座標を求める
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>
        /// 近い方のお知らせ
        ///		<ul>
        ///		<li>=0:StartPointがClose</li>
        ///		<li>=1:EndPointがClose</li>
        ///		</ul>
        /// </returns>
        public int whichNearEdge(ClsXYZ pp)
        {
            // Uses 3D distances; a tie returns 0, meaning Sp.
            int sw = 0;

            double val1 = Sp.Distance3D(pp);
            double val2 = Ep.Distance3D(pp);
            if (val1 > val2) sw = 1;

            return sw;
        }

        /// <summary>
        /// この中心より近い座標を求める
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>近い方の座標</returns>
        public ClsXYZ GetEdgePoint(ClsXYZ pp)
        {
            int sw = whichNearEdge(pp);
            // Returns the endpoint object itself, not a copy.
            ClsXYZ ret = Sp;
            if (sw == 1) ret = Ep;
            return ret;
        }

        /// <summary>
        /// この指定座標より近い座標を探し変更する
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>この線情報</returns>
        public ClsLine SetEdgePoint(ClsXYZ pp)
        {
            int sw = whichNearEdge(pp);
            // The nearer endpoint is replaced by the pp object itself rather than having pp's
            // values copied into it.
            if (sw == 0) Sp = pp;
            if (sw == 1) Ep = pp;

            return this;
        }

        /// <summary>
        /// この分割点を起点としてClsMicroJointの座標が同じか判断する
        ///		<ul>
        /// 　　　　　　(一度 , ９０°の倍数で判断したい)
        ///		 </ul>
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="pList">指定したClsXYZListクラス</param>
        /// <returns>この線情報</returns>
        public ClsLine SetEdgePoint(ClsXYZ pp, ClsXYZList pList)
        {
            // An endpoint found in pList stays fixed and the other endpoint becomes pp. If neither
            // is listed, the endpoint nearer pp is replaced. Sp is checked first.
            int chk = pList.ChkSame(Sp);
            if (chk == 1) Ep = pp;
            else
            {
                chk = pList.ChkSame(Ep);
                if (chk == 1) Sp = pp;
                else
                {
                    int Mem = whichNearEdge(pp);
                    if (Mem == 0) Sp = pp;
                    if (Mem == 1) Ep = pp;
                }
            }

            return this;
        }

        /// <summary>
        /// この線分に指定した座標が含まれるかしらべる
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="pb"></param>
        /// <returns>この線情報</returns>
        public ClsLine SetEdgePoint(ClsXYZ pp, ClsXYZ pb)
        {
            double st, ed;

            st = Sp.Distance3D(pb);
            ed = Ep.Distance3D(pb);

            // pb marks the endpoint to keep: if Sp is at pb within EPSS, Ep is replaced; if Ep is,
            // Sp is replaced; otherwise the endpoint nearer pp is replaced. pp is stored as the
            // object itself.
            if (st < ClsCrossPoint.EPSS) Ep = pp;
            else if (ed < ClsCrossPoint.EPSS) Sp = pp;
            else
            {
                int Mem = whichNearEdge(pp);
                if (Mem == 0) Sp = pp;
                if (Mem == 1) Ep = pp;
            }
            return this;
        }

        /// <summary>
        /// この分割点をもとに、指定の２座標の前後に線分を変更する
        /// </summary>
        /// <param name="pA">座標</param>
        /// <param name="pB">座標</param>
        /// <returns>この線情報</returns>
        public ClsLine SetEdgePoint2(ClsXYZ pA, ClsXYZ pB)
        {
            double acha;

            acha = Sp.Distance3D(pA);
            Sp.Distance3D(pB);

            // The line becomes pA→pB when Sp lies at pA within EPSS, and pB→pA otherwise; both
            // points are stored as the objects passed in.
            if (acha < ClsCrossPoint.EPSS)
            {
                Sp = pA;
                Ep = pB;
            }
            else
            {
                Sp = pB;
                Ep = pA;
            }

            return this;
        }

        /// <summary>
        /// この中心より近い座標の遠い方を求める Offset時のNext_Flag(NextのStart座標はどっちか)
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>座標</returns>
        public ClsXYZ GetEdgePointOp(ClsXYZ pp)
        {
            // Opposite of GetEdgePoint: returns the endpoint farther from pp, and Ep when both are
            // equally far.
            int sw = whichNearEdge(pp);
            ClsXYZ ret = Sp;
            if (sw == 0) ret = Ep;
            return ret;
        }

        /// <summary>
        /// 任意の座標(基本的にはCXYZClsXYZ...Max,Min値のどれか)
        /// が直線上にあるか判定して、あればsw(=0:n点以外,n=1Ep,2=Sp)=on
        /// 素材削減用回避
        /// どれにも該当しない時は、ピアス未挿入でE点に座標(CXYZClsXYZ...Max,Min値)を挿入する
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="op">座標</param>
        /// <param name="ps">座標</param>
        /// <param name="ll">長さ</param>
        /// <returns>挿入された座標</returns>
        public ClsXYZ ChkOvCutPoint(ClsXYZ pp, ClsXYZ op, ClsXYZ ps, double ll)
        {
            // qp is the endpoint nearer ps. For ll < 0 the test segment runs from op to ps,
            // otherwise from qp to op. pp is returned if it lies on that segment within |ll|;
            // otherwise the endpoint of this line nearer pp is returned.
            ClsXYZ qp = GetEdgePoint(ps); //Sp or Epの座標
            ClsLine wL = new ClsLine();

            if (ll < 0) wL.Set(op, ps); //尻部であれば、手前(Sp or Ep)側との差を見る。
            else wL.Set(qp, op); //先頭部であれば、qp座標の後ろから調べる。
            ClsXYZ ret = pp; //引数の座標座標

            int chk = wL.chkOnline(pp, Math.Abs(ll));
            if (chk == 0) //存在しない
            {
                ret = GetEdgePoint(pp);
            } //Sp or Epの離れた方を返す

            return ret;
        }

        /// <summary>
        /// この中心より近い座標を求める
        /// </summary>
        /// <param name="pp">座業</param>
        /// <param name="eps"></param>
        /// <returns>
        ///		0:NG
        ///		1:Start
        ///		2:End
        /// </returns>
        public int searchEdge(ClsXYZ pp, double eps)
        {
            int ret = 0;
            double chk1, chk2;

            chk1 = Sp.Distance3D(pp);
            chk2 = Ep.Distance3D(pp);

            // Only the nearer endpoint is compared with eps, inclusively. On equal distances Ep is
            // the one tested, unlike whichNearEdge, which prefers Sp on a tie. The result is 1 for
            // Sp, 2 for Ep, and 0 when the nearer endpoint is farther than eps.
            if (chk1 < chk2)
            {
                if (chk1 <= eps)
                {
                    ret = 1;
                }
            }
            else
            {
                if (chk2 <= eps)
                {
                    ret = 2;
                }
            }
            return ret;
        }

        /// <summary>
        /// スタート円弧を作る
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="NcRL">補正方法(=0:左、=1:右)</param>
        /// <param name="ll">長さ</param>
        /// <returns>ClsArcクラス</returns>
        public ClsArc GetStartArc(ClsXYZ pp, int NcRL, double ll)
        {
            // TU runs from pp to st, a copy of Sp, so st is its nearer end and pt is st moved ll
            // toward pp. rr here is a point: pt moved ll in the direction from Ep toward Sp. Both
            // st and rr therefore lie ll from pt, and NcRL decides the order in which they reach
            // re.Set.
            ClsXYZ st = new ClsXYZ(Sp);
            ClsLine TU = new ClsLine(pp, st);
            ClsXYZ pt = TU.getLengthPoint(st, st, ll);
            ClsLine Al = new ClsLine(this);
            ClsXYZ rr = Al.getLengthPoint(Ep, pt, ll);

            ClsArc re = new ClsArc();
            if (NcRL == 1)
            {
                re.Set(pt, ll, rr, st);
            }
            else
            {
                re.Set(pt, ll, st, rr);
            }

            return re;
        }

        /// <summary>
        /// エンド円弧を作る
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="NcRL">補正方法(=0:左、=1:右)</param>
        /// <param name="ll">長さ</param>
        /// <returns>ClsArcクラス</returns>
        public ClsArc GetEndArc(ClsXYZ pp, int NcRL, double ll)
        {
            // Computes the same pt and rr as GetStartArc, starting from Sp; only the order handed
            // to re.Set is reversed for each NcRL value.
            ClsXYZ st = new ClsXYZ(Sp);
            ClsLine TU = new ClsLine(pp, st);
            ClsXYZ pt = TU.getLengthPoint(st, st, ll);
            ClsLine Al = new ClsLine(this);
            ClsXYZ rr = Al.getLengthPoint(Ep, pt, ll);

            ClsArc re = new ClsArc();
            if (NcRL == 1)
            {
                re.Set(pt, ll, st, rr);
            }
            else
            {
                re.Set(pt, ll, rr, st);
            }

            return re;
        }

        /// <summary>
        /// 文字列よりLineデータを取込
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>->ClsLineクラス</returns>
        public ClsLine load(string str)
        {
            // Em is read from the string first, then Sp and Ep from ClsXYZ fields 0 and 1, Ch and
            // Th from comma positions 11 and 12. Fl is read from position 13 only when
            // ClsValue.GetCtComma returns more than 12 entries; it becomes true for any value
            // above 0 and stays false when the field is absent.
            Em.Load(str);
            Sp.Load(0, str);
            Ep.Load(1, str);
            Ch = ClsValue.GetDoubleCommaPos(str, 11);
            Th = ClsValue.GetDoubleCommaPos(str, 12);
            Fl = false;
            ArrayList ct = ClsValue.GetCtComma(str);
            if (ct.Count > 12)
            {
                int w;
                w = ClsValue.GetIntCommaPos(str, 13);
                if (w > 0)
                    Fl = true;
            }

            return this;
        }

        /// <summary>
        /// 線が重なっているか
        /// </summary>
        /// <param name="obj">線分</param>
        /// <returns>判定値</returns>
        public bool IsSame(ClsLine obj)
        {
            bool ret = false;

            // Matches the same segment in either direction: the ends must agree pairwise within
            // EPSS in 3D, either Sp–Sp and Ep–Ep or crosswise.
            if (Sp.Distance3D(obj.Sp) < ClsCrossPoint.EPSS && Ep.Distance3D(obj.Ep) < ClsCrossPoint.EPSS)
            {
                ret = true;
            }
            if (Sp.Distance3D(obj.Ep) < ClsCrossPoint.EPSS && Ep.Distance3D(obj.Sp) < ClsCrossPoint.EPSS)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 中心円と交点を求める
        /// </summary>
        /// <param name="pc">座標</param>
        /// <param name="rr">半径</param>
        /// <returns>ClsCrossPointクラス</returns>
        public ClsCrossPoint GetCrsOnLine(ClsXYZ pc, double rr)
        {
            // Crossings with the full circle are filtered to those on this segment. A single
            // crossing is dropped if it lies off the segment. With two, pb is tested first and, if
            // off, replaced by pa; then pa is tested and, if off, replaced by pb. After one of two
            // points is dropped, the remaining point sits in both pa and pb.
            ClsCrossPoint cp = crslr(pc, rr);

            if (cp.cf == 1)
            {
                int Chk;
                Chk = chkOnline(cp.pa);
                if (Chk == 0)
                {
                    cp.cf = 0;
                }
            }
            else if (cp.cf == 2)
            {
                int Chk;
                Chk = chkOnline(cp.pb);
                if (Chk == 0)
                {
                    cp.cf = cp.cf - 1;
                    cp.pb = cp.pa;
                }
                Chk = chkOnline(cp.pa);
                if (Chk == 0)
                {
                    cp.cf = cp.cf - 1;
                    cp.pa = cp.pb;
                }
            }

            return cp;
        }

        /// <summary>
        /// 与えられたポイント座標より近い順にポイント情報を並び変える
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="Ncp">ClsVectorFigクラス</param>
        /// <returns>ClsVectorFigクラス</returns>
        public ClsVectorFig SortPoint(ClsXYZ pp, ClsVectorFig Ncp)
        {
            ClsVectorFig Rcp = new ClsVectorFig();
            ArrayList lista = new ArrayList();
            int ct;
            ct = Ncp.Count;
            // With fewer than two entries, Ncp itself is returned. Otherwise the distance from pp
            // to each ClsPoint's Sp is computed once, and each pass moves the nearest remaining
            // point to Rcp. Ncp and lista shrink together, so their indexes stay aligned, and Ncp
            // ends empty.
            if (ct < 2)
            {
                Rcp = Ncp;
            }
            else
            {
                int i;
                i = 0;
                while (i < ct)
                {
                    ClsPoint tmpC;
                    tmpC = (ClsPoint)Ncp[i];
                    double dis;
                    dis = pp.Distance3D(tmpC.Sp);
                    lista.Add(dis);
                    i++;
                }

                while (Ncp.Count > 0)
                {
                    ct = Ncp.Count;
                    int iy;
                    double dx;
                    iy = 0;
                    dx = (double)lista[0];
                    for (i = 1; i < ct; i++)
                    {
                        double wk;
                        wk = (double)lista[i];
                        if (dx > wk)
                        {
                            iy = i;
                            dx = wk;
                        }
                    }
                    ClsPoint iA;
                    iA = (ClsPoint)Ncp[iy];
                    Rcp.Add(iA);
                    Ncp.RemoveAt(iy);
                    lista.RemoveAt(iy); //二度目以降はない
                }
            }
            return Rcp;
        }

        //		************************************************************************

        /// <summary>
        /// タパー値を求める（タパー角度)
        /// </summary>
        /// <param name="ct">個数</param>
        /// <returns>ArrayList</returns>
        public ArrayList GetTaperDataG01(int ct)
        {
            ArrayList ret = new ArrayList();
            ClsXYZ pt = new ClsXYZ();
            // The step is (Ep − Sp) divided by ct, and the loop emits only the ct − 1 interior
            // points, each as "G01," plus its coordinates. Example: ct 4 from (0,0,0) to (8,0,0)
            // gives points at x 2, 4 and 6; ct 1 gives an empty list.
            pt.Set(Ep);
            pt.minus(Sp);
            pt = pt.Divide(ct); //間隔
            ClsXYZ st = new ClsXYZ(); //点
            st.Set(Sp);
            int i;
            for (i = 1; i < ct; i++)
            {
                st.plus(pt);
                ret.Add("G01," + st.toString());
            }
            return ret;
        }

        /// <summary>
        /// 文字より取込
        /// </summary>
        /// <param name="ps">座標</param>
        /// <param name="str">文字列</param>
        /// <returns>ClsLineクラス</returns>
        public ClsLine GetTmpData(ClsXYZ ps, string str)
        {
            // A "G01" record supplies Ep from its first coordinate field, and Sp is taken from ps.
            // Any other string returns null and leaves the line as it was.
            if (str.StartsWith("G01") == true)
            {
                Ep.Load(0, str);
                Sp.Set(ps);
            }
            else
            {
                return null;
            }
            return this;
        }

        /// <summary>
        /// 線の傾きを求める
        /// </summary>
        /// <returns>角度</returns>
        public double Angle()
        {
            double th;
            // The aTan3 angle from Sp toward Ep; the other Angle overloads, crslrTangent, Offset
            // and GetAngSunpoLine build on this value.
            th = Sp.aTan3(Ep);
            return th;
        }
        /// <summary>
        /// 線の傾きを求める
        /// </summary>
        /// <param name="obj">線情報</param>
        /// <returns>線情報からの角度</returns>
        public double Angle(ClsLine obj)
        {
            double th1;
            double th2;

            th1 = Angle();
            th2 = obj.Angle();

            // Absolute angle difference folded to the acute side: a difference above π/2 is
            // replaced by |π − diff|, so the running direction of either line does not matter.
            // Example: angles 0.1 and 3.0 differ by 2.9, which folds to about 0.24.
            th1 = th1 - th2;
            th1 = Math.Abs(th1);
            if (th1 > Math.PI / 2)
            {
                th1 = Math.Abs(Math.PI - th1);
            }

            return th1;
        }
        /// <summary>
        /// 線の傾きを求める
        /// </summary>
        /// <param name="th2">角度</param>
        /// <returns>角度との比較</returns>
        public double Angle(double th2)
        {
            double th1;

            th1 = Angle();

            // Applies the same folding as Angle(ClsLine), here against the given angle th2.
            th1 = th1 - th2;
            th1 = Math.Abs(th1);
            if (th1 > Math.PI / 2)
            {
                th1 = Math.Abs(Math.PI - th1);
            }

            return th1;
        }

        //***************************************************************

        /// <summary>
        /// ミラーコピーをする
        /// </summary>
        /// <param name="obj">図形</param>
        /// <returns>コピーされた図形</returns>
        public object MirrorCopy(object obj)
        {
            // Reflects the figure across this line. dest starts from src through Set, and each
            // point is then passed to GetMirror of its perpendicular foot, which getVerticalPoint
            // finds. Types other than point, line and arc return a plain object.
            object ret = new object();

            if (obj.GetType().ToString() == ClsFigType.strClsPoint)
            {
                ClsPoint src = (ClsPoint)obj;
                ClsPoint dest = new ClsPoint();

                dest.Set(src);

                ClsXYZ pt = getVerticalPoint(src.Sp); //st交点
                dest.Sp = pt.GetMirror(src.Sp);

                ret = dest;
            }
            else if (obj.GetType().ToString() == ClsFigType.strClsLine)
            {
                ClsLine src = (ClsLine)obj;
                ClsLine dest = new ClsLine();

                dest.Set(src);

                ClsXYZ pt = getVerticalPoint(src.Sp); //st交点
                dest.Sp = pt.GetMirror(src.Sp);

                pt = getVerticalPoint(src.Ep); //E交点
                dest.Ep = pt.GetMirror(src.Ep);

                ret = dest;
            }
            else if (obj.GetType().ToString() == ClsFigType.strClsArc)
            {
                ClsArc src = (ClsArc)obj;
                ClsArc dest = new ClsArc();

                dest.Set(src);

                ClsXYZ pt = getVerticalPoint(src.Cp); //中心交点
                dest.Cp = pt.GetMirror(src.Cp);

                // For arcs, the mirrored start becomes the end and the mirrored end becomes the
                // start.
                pt = getVerticalPoint(src.Sp); //st交点
                dest.Ep = pt.GetMirror(src.Sp);

                pt = getVerticalPoint(src.Ep); //E交点
                dest.Sp = pt.GetMirror(src.Ep);

                ret = dest;
            }

            return ret;
        }

        /// <summary>
        /// MicroJointの座標を求める
        /// </summary>
        /// <param name="MjPoint">MicroJointの中点</param>
        /// <param name="Nokosi">幅</param>
        /// <returns>ClsCrossPointクラス</returns>
        public ClsCrossPoint GetMicroJointPoint(ClsXYZ MjPoint, double Nokosi)
        {
            ClsCrossPoint ferCP = new ClsCrossPoint();

            // aXYZ is the endpoint farther from MjPoint. If it lies at least Nokosi away, the line
            // is crossed with the circle of radius Nokosi around MjPoint: pa becomes the crossing
            // that compareNearPoint picks for aXYZ, and pb the other crossing. Otherwise the fresh
            // ClsCrossPoint is returned.
            ClsXYZ aXYZ = GetEdgePointOp(MjPoint);

            double crl = aXYZ.Distance2D(MjPoint);
            if (crl >= Nokosi)
            {
                ferCP = crslr(MjPoint, Nokosi);
                ClsXYZ ctCP;
                ctCP = ferCP.compareNearPoint(aXYZ);
                ClsXYZ woCP;
                woCP = new ClsXYZ();
                woCP = ferCP.pa;
                // The exact comparison with 0 decides which of the two crossings compareNearPoint
                // returned.
                if (ctCP.Distance3D(ferCP.pa) == 0)
                {
                    woCP = ferCP.pb;
                }
                else
                {
                    woCP = ferCP.pa;
                }
                ferCP.pa = ctCP;
                ferCP.pb = woCP;
            }

            return ferCP;
        }

        /// <summary>
        /// Layerをチェックする
        /// </summary>
        /// <param name="lay"></param>
        /// <returns>判定値</returns>
        public bool ChkLayer(int lay)
        {
            bool ret;
            ret = false;
            // A negative lay matches every layer; otherwise Em.Layer must equal lay.
            if (lay < 0)
            {
                ret = true;
            }
            else
            {
                if (Em.Layer == lay)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// タリム
        /// </summary>
        /// <param name="cq">交点</param>
        /// <returns>ArrayList</returns>
        public ArrayList GetTrim(ClsCrossPoint cq)
        {
            ArrayList ret = new ArrayList();

            // cq.pa is the cut on the Sp side and cq.pb the cut on the Ep side; a piece whose cut
            // lies at its endpoint within EPSS is not produced. Example: (0,0)–(10,0) with pa
            // (3,0) and pb (6,0) gives [(6,0)–(10,0), (0,0)–(3,0)], Ep side first. Each piece
            // copies Em, and an empty list results when both cuts sit on the endpoints.
            double l1 = Sp.Distance3D(cq.pa);
            double l2 = Ep.Distance3D(cq.pb);

            if (l1 < ClsCrossPoint.EPSS)
            {
                if (l2 >= ClsCrossPoint.EPSS)
                {
                    ClsLine data2 = new ClsLine();
                    data2.Em.Set(Em);
                    data2.Set(cq.pb, Ep);
                    ret.Add(data2);
                }
            }
            else
            {
                if (l2 < ClsCrossPoint.EPSS)
                {
                    ClsLine data1 = new ClsLine();
                    data1.Em.Set(Em);
                    data1.Set(Sp, cq.pa);
                    ret.Add(data1);
                }
                else
                {
                    ClsLine data2 = new ClsLine();
                    data2.Em.Set(Em);
                    data2.Set(cq.pb, Ep);
                    ret.Add(data2);
                    ClsLine data1 = new ClsLine();
                    data1.Em.Set(Em);
                    data1.Set(Sp, cq.pa);
                    ret.Add(data1);
                }
            }
            return ret;
        }

        /// <summary>
        /// 近い座標より遠い座標にする
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>この線情報</returns>
        public ClsLine GetLongerLine(ClsXYZ pp)
        {
            ClsLine ret = new ClsLine();

            ret.Sp.Set(Sp);
            ret.Ep.Set(Ep);

            // Replaces one endpoint with pp when that lengthens the line, judged by 2D distance.
            // If pp is farther from Sp than the length, the endpoint nearer pp is replaced;
            // otherwise Sp is replaced when pp is farther from Ep than the length. On
            // (0,0)–(10,0): pp (15,0) gives (0,0)–(15,0), pp (−4,0) gives (−4,0)–(10,0), and pp
            // (5,0) changes nothing.
            double ll = Sp.Distance2D(Ep);
            double l1 = Sp.Distance2D(pp);
            double l2 = Ep.Distance2D(pp);

            if (ll < l1)
            {
                if (l1 < l2)
                {
                    ret.Sp.Set(pp);
                }
                else
                {
                    ret.Ep.Set(pp);
                }
            }
            else
            {
                if (ll < l2)
                {
                    ret.Sp.Set(pp);
                }
            }

            return ret;
        }

        /// <summary>
        /// 線の長さを求める
        /// </summary>
        /// <returns>線の長さ</returns>
        public double Length()
        {
            double dx;
            // 3D length, whereas DistanceLP and the hit tests use x and y only.
            dx = Sp.Distance3D(Ep);
            return dx;
        }

        /// <summary>
        /// ClsAffineクラスを線に変換する
        /// </summary>
        /// <param name="Affine">移動量</param>
        /// <returns>線情報</returns>
        public ClsLine Affine(ClsAffine Affine)
        {
            ClsLine ret = new ClsLine();
            // The copy keeps Em and the chamfer values, and both of its endpoints go through
            // Affine.Cvt.
            ret.Set(this);

            ret.Sp.Set(Affine.Cvt(Sp));
            ret.Ep.Set(Affine.Cvt(Ep));

            return ret;
        }

        //*************
        //*************
        //*************
        //取り込み専用
        //*************
        //*************
        //*************

        /// <summary>
        /// DxfOut
        /// </summary>
        /// <returns>ArrayListクラス</returns>
        public ArrayList DxfOut()
        {
            // Writes one DXF LINE entity as group-code and value pairs: 8 for the layer, 6 for the
            // linetype, 62 for the colour, 10/20/30 for the start and 11/21/31 for the end. The
            // layer name is "_0-", the layer number, "__", and the number again.
            ClsDXF.ClsDXF CDxf = new ClsDXF.ClsDXF();

            ArrayList DX = new ArrayList();
            string buf = "";

            DX.Add("  0");
            DX.Add("LINE");
            DX.Add("  8");
            buf = "_0-" + Em.Layer + "__" + Em.Layer;
            DX.Add(buf);
            DX.Add("  6");
            buf = CDxf.DxfLT.GetDxfLineType(Em.LineType);
            DX.Add(buf); //linetype
            DX.Add(" 62");
            buf = CDxf.DxfLC.GetDxfLineColor(Em.FigColor).ToString();
            // A converted colour of 0 is written as 7 instead.
            if (int.Parse(buf) == 0)
            {
                DX.Add("   7");
            }
            else
            {
                DX.Add(buf); //color
            }
            DX.Add(" 10");
            DX.Add(Sp.x.ToString());
            DX.Add(" 20");
            DX.Add(Sp.y.ToString());
            DX.Add(" 30");
            DX.Add(Sp.z.ToString());
            DX.Add(" 11");
            DX.Add(Ep.x.ToString());
            DX.Add(" 21");
            DX.Add(Ep.y.ToString());
            DX.Add(" 31");
            DX.Add(Ep.z.ToString());

            return DX;
        }

        /// <summary>
        /// 交点座標を間に挟んで、pp座標に近い座標を交点にして、遠い座標を指定座標に変更する
        ///	交点座標, pp座標に近い座標 => 交点座標 , 指定座標 にする
        /// </summary>
        /// <param name="CrossP">座標</param>
        /// <param name="pp">座標</param>
        /// <returns>ClsLineクラス</returns>
        public ClsLine GetCornerA(ClsXYZ CrossP, ClsXYZ pp)
        {
            ClsLine ret = new ClsLine();
            ret.Set(this);

            // If CrossP lies on an endpoint within EPSS, that endpoint becomes pp. Otherwise Sp is
            // replaced when CrossP is nearer Sp than pp is, and Ep is replaced in the other case.
            // The copy keeps Em and the chamfer values.
            if (ret.Sp.Distance3D(CrossP) < ClsCrossPoint.EPSS)
            {
                ret.Sp.Set(pp);
            }
            else if (ret.Ep.Distance3D(CrossP) < ClsCrossPoint.EPSS)
            {
                ret.Ep.Set(pp);
            }
            else
            {
                double lx = ret.Sp.Distance3D(CrossP);
                double ly = ret.Sp.Distance3D(pp);
                if (lx < ly)
                {
                    ret.Sp.Set(pp);
                }
                else
                {
                    ret.Ep.Set(pp);
                }
            }

            return ret;
        }

        /// <summary>
        /// C軸角度分ずらした位置を返す
        /// </summary>
        /// <param name="cAng">C軸角度</param>
        /// <returns>C軸角度分ずらした位置</returns>
        public ClsLine GetCAxisCvt(double cAng)
        {
            ClsAffine Mt = new ClsAffine();
            // Both endpoints go through the matrix from SetRotateZ, with cAng converted from
            // degrees to radians (cAng·π/180, so 90 gives π/2).
            Mt.SetRotateZ(cAng * Math.PI / 180);

            ClsXYZ sp = Sp.Affine(Mt);
            ClsXYZ ep = Ep.Affine(Mt);
            ClsLine ret = new ClsLine();
            ret.Set(this);
            ret.Set(sp, ep);

            return ret;
        }

        /// <summary>
        /// Ｐ軸Ｃ軸角度分ずらした位置を返す
        /// </summary>
        /// <param name="pAng">P軸角度</param>
        /// <param name="cAng">C軸角度</param>
        /// <returns>Ｐ軸Ｃ軸角度分ずらした位置</returns>
        public ClsLine GetCAxisCvt(double pAng, double cAng)
        {
            ClsAffine Mt = new ClsAffine();
            // Sp uses pAng and Ep uses cAng, each converted from degrees; with equal angles the
            // result matches the one-angle overload.
            Mt.SetRotateZ(pAng * Math.PI / 180);
            ClsXYZ sp = Sp.Affine(Mt);

            ClsAffine Ct = new ClsAffine();
            Ct.SetRotateZ(cAng * Math.PI / 180);
            ClsXYZ ep = Ep.Affine(Ct);
            ClsLine ret = new ClsLine();
            ret.Set(this);
            ret.Set(sp, ep);

            return ret;
        }

        /// <summary>
        /// 半径スキマ位置の角度付け合わせラインを返す
        /// </summary>
        /// <param name="pp">座標</param>
        /// <param name="skima">半径スキマ値</param>
        /// <returns>スキマ位置の角度付け合わせライン</returns>
        public ClsLine GetAngSunpoLine(ClsXYZ pp, double skima)
        {
            double llSp = Length();
            double llLine = Sp.Distance3D(pp);
            ClsLine ret = new ClsLine();
            ret.Set(this);

            // Only when pp is farther from Sp than the line's length does the result run from Ep
            // to pp, with both ends moved skima at this line's Angle(). Otherwise a zero-length
            // line at Ep is returned.
            if (llSp < llLine)
            {
                ret.Set(Ep, pp);

                double th = Angle(); //horizonatl angle
                ClsXYZ pt = Ep.polarToRect(skima, th);
                ret.Sp.Set(pt);
                pt = pp.polarToRect(skima, th);
                ret.Ep.Set(pt);
            }
            else
            {
                ret.Set(Ep, Ep);
            }

            return ret;
        }

        /// <summary>
        /// 指定分オフセットする
        /// </summary>
        /// <param name="SwRL">補正方法(=0:左,=1:右)</param>
        /// <param name="ll">長さ</param>
        /// <returns>ClsLineクラス</returns>
        public ClsLine Offset(int SwRL, double ll)
        {
            // SwRL counts quarter turns added to Angle(): SwRL 0 adds nothing, and SwRL 1 adds
            // π/2. Both endpoints then go through polarToRect with ll and that angle.
            double th = Angle() + Math.PI / 2 * SwRL; //horizonatl angle
            ClsLine ret = new ClsLine();
            ret.Set(this);

            ClsXYZ sp = Sp.polarToRect(ll, th);
            ClsXYZ ep = Ep.polarToRect(ll, th);

            ret.Set(sp, ep);

            return ret;
        }

        /// <summary>
        /// 指定分オフセットする
        /// </summary>
        /// <param name="SwRL">補正方法(=0:左,=1:右)</param>
        /// <param name="ll">長さ</param>
        /// <returns>ArrayListクラス</returns>
        public ArrayList OffsetDirectLines(int SwRL, double ll)
        {
            // Returns the two connecting segments, Sp to the offset Sp and then Ep to the offset
            // Ep, each keeping this line's Em and chamfer values.
            ClsLine of = Offset(SwRL, ll);
            ClsLine pk1 = new ClsLine();
            pk1.Set(this);
            pk1.Set(Sp, of.Sp);
            ClsLine pk2 = new ClsLine();
            pk2.Set(this);
            pk2.Set(Ep, of.Ep);

            ArrayList ret = new ArrayList();
            ret.Add(pk1);
            ret.Add(pk2);

            return ret;
        }

        /// <summary>
        /// 指定分オフセットする
        /// </summary>
        /// <param name="SwSE">SwitHo(StartPoint or EndPoint)</param>
        /// <param name="SwRL">補正方法(=0:左,=1:右)</param>
        /// <param name="ll">長さ</param>
        /// <returns>ClsLineクラス</returns>
        public ClsLine OffsetDirectLine(int SwSE, int SwRL, double ll)
        {
            ArrayList wp = OffsetDirectLines(SwRL, ll);
            ClsLine rp = new ClsLine();
            // SwSE 1 picks the Ep-side connector; every other value picks the Sp-side one.
            rp = (ClsLine)wp[0];
            if (SwSE == 1)
            {
                rp = (ClsLine)wp[1];
            }
            return rp;
        }

        /// <summary>
        /// ２図形の中間の線を求める
        /// </summary>
        /// <param name="objA">図形１</param>
        /// <param name="objB">図形２</param>
        /// <returns>求められた中間の線</returns>
        public ClsLine OffsetMiddleLine(object objA, object objB)
        {
            ClsLine Ret = new ClsLine();
            Ret.Set(this);

            // rp starts at four times the length, so crossings farther than that from Sp are
            // ignored. Among the crossings with objA and objB, each found through cross, Ep moves
            // to the one nearest Sp by 2D distance. Example: length 5 with crossings at 3 and 25
            // puts Ep at the one at 3, since 25 exceeds 20. With no qualifying crossing, the copy
            // is returned unchanged.
            double rp = Length() * 4; //計算した中で最小のものとする
            //obj1のクロス座標チェック
            ClsCrossPoint cp = new ClsCrossPoint();
            cp = cross(objA);

            double dis;
            if (cp.cf > 0)
            {
                dis = Sp.Distance2D(cp.pa);
                if (dis < rp)
                {
                    Ret.Ep.Set(cp.pa);
                    rp = dis;
                }
                if (cp.cf > 1)
                {
                    dis = Sp.Distance2D(cp.pb);
                    if (dis < rp)
                    {
                        Ret.Ep.Set(cp.pb);
                        rp = dis;
                    }
                }
            }
            //obj2のクロス座標チェック
            ClsCrossPoint cq = new ClsCrossPoint();
            cq = cross(objB);

            if (cq.cf > 0)
            {
                dis = Sp.Distance2D(cq.pa);

                if (dis < rp)
                {
                    Ret.Ep.Set(cq.pa);
                    rp = dis;
                }
                if (cq.cf > 1)
                {
                    dis = Sp.Distance2D(cq.pb);
                    if (dis < rp)
                    {
                        Ret.Ep.Set(cq.pb);
                        rp = dis;
                    }
                }
            }

            return Ret;
        }

        /// <summary>
        /// 最大座標、最小座標を求める
        /// </summary>
        /// <returns>ClsMaxMinクラス</returns>
        public ClsMaxMin GetMaxMin()
        {
            // A deleted figure (Em.Del non-zero) returns null, which callers must handle;
            // otherwise the box spans the two endpoints.
            if (Em.Del == 0)
            {
                ClsMaxMin ret = new ClsMaxMin();
                ret.SetMax(Sp);
                ret.SetMin(Sp);
                ret.ChkMaxMin(Ep);
                return ret;
            }
            return null;
        }

        public void CreateBuffer(Device dev)
        {
            double dst;
            // A zero-length line creates no buffer and leaves any earlier buffer in place. An
            // existing buffer is unhooked from its Created event and disposed before the new one
            // replaces it.
            dst = Sp.Distance3D(Ep);

            if (dst > 0)
            {
                if (verBuf != null) { verBuf.Created -= new EventHandler(verBuf_Created); verBuf.Dispose(); }
                // Two PositionColored vertices in Pool.Default. The Created handler refills them
                // whenever the buffer is created again, and the direct call below fills it the
                // first time. The vertices hold the coordinates and colour at fill time, so later
                // changes to Sp, Ep or Em.FigColor need another CreateBuffer.
                verBuf = new VertexBuffer(typeof(CustomVertex.PositionColored), 2, dev, 0, CustomVertex.PositionColored.Format,
                    Pool.Default);
                verBuf.Created += new EventHandler(verBuf_Created);
                verBuf_Created(verBuf, null);
            }
        }

        private void verBuf_Created(object sender, EventArgs e)
        {
            VertexBuffer vb;
            vb = (VertexBuffer)sender;
            CustomVertex.PositionColored[] vs;
            // Lock(0, 0) locks the whole buffer as the PositionColored array. Both vertices get
            // the same colour from ClsColor.DefColor[Em.FigColor], and Unlock must follow before
            // the buffer is drawn.
            vs = (CustomVertex.PositionColored[])vb.Lock(0, 0);

            vs[0].X = (float)Sp.x;
            vs[0].Y = (float)Sp.y;
            vs[0].Z = (float)Sp.z;
            vs[0].Color = ClsColor.DefColor[Em.FigColor].ToArgb();

            vs[1].X = (float)Ep.x;
            vs[1].Y = (float)Ep.y;
            vs[1].Z = (float)Ep.z;
            vs[1].Color = ClsColor.DefColor[Em.FigColor].ToArgb();

            vb.Unlock();
        }

        public void Set(ClsXYZ p1, ClsXYZ p2, int col)
        {
            // Stores p1 and p2 as the endpoint objects themselves and sets the colour; the vertex
            // buffer is not rebuilt.
            Sp = p1;
            Ep = p2;
            Em.FigColor = col;
        }

        public void Render(Device device)
        {
            if (verBuf == null) return;

            // Draws one LineList primitive from the two vertices in stream 0.
            device.SetStreamSource(0, verBuf, 0);
            device.VertexFormat = CustomVertex.PositionColored.Format;
            device.DrawPrimitives(Microsoft.DirectX.Direct3D.PrimitiveType.LineList, 0, 1);
        }

        /// <summary>
        /// 座標を求める
        /// </summary>
        /// <param name="ct">個数</param>
        /// <returns>座標</returns>
        public ClsXYZList GetPointList(int ct)
        {
            // The list always starts with Sp and ends with Ep. The points between them sit at
            // i·length/ct for i = 1 … ct − 1.
            double len;
            // The step is the 3D length divided by ct; for example, ct 4 on length 10 gives 2.5.
            // For ct ≤ 0 the loop does not run, and only Sp and Ep are returned.
            len = Sp.Distance3D(Ep);

            len = len / ct;

            ClsXYZ vct = new ClsXYZ();
            vct = Sp.GetVector(Ep);

            ClsXYZList lp = new ClsXYZList();
            lp.Add(Sp);
            for (int i = 1; i < ct; i++)
            {
                ClsXYZ yp = new ClsXYZ();
                yp = Sp.Vector(vct, i * len);
                lp.Add(yp);
            }

            lp.Add(Ep);

            return lp;
        }

        /// <summary>
        /// Z軸に指定値づして位置座標を求める
        /// </summary>
        /// <param name="zz">Z軸方向の指定値</param>
        /// <returns>求められた座標</returns>
        public ClsXYZ GetPosZ(double zz)
        {
            ClsXYZ a = new ClsXYZ(Sp);
            ClsXYZ b = new ClsXYZ(Ep);
            double xx;
            double yy;
            ClsXYZ ret;

            // The endpoints are ordered by z so that a is the lower one. A height outside [a.z,
            // b.z] returns null; inside that range, x and y are interpolated linearly. Example:
            // (0,0,0)–(10,0,10) with zz 4 gives (4,0,4), and zz 15 gives null.
            if (a.z > b.z)
            {
                a.Set(Ep);
                b.Set(Sp);
            }
            if ((a.z <= zz) && (zz <= b.z))
            {
                ret = new ClsXYZ();
                double rr;
                rr = (zz - a.z) / (b.z - a.z);
                xx = a.x + rr * (b.x - a.x);
                yy = a.y + rr * (b.y - a.y);
                ret.x = xx;
                ret.y = yy;
                ret.z = zz;
                return ret;
            }
            return null;
        }


        /// <summary>
        /// Z軸に指定値づして位置座標を求める
        /// </summary>
        /// <param name="zz">Z軸方向の指定値</param>
        /// <returns>求められた座標</returns>
        public ClsXYZ GetPosZ2(double zz)
        {
            ClsXYZ a = new ClsXYZ(Sp);
            ClsXYZ b = new ClsXYZ(Ep);
            double xx;
            double yy;
            ClsXYZ ret;

            if (a.z > b.z)
            {
                a.Set(Ep);
                b.Set(Sp);
            }
            // Same interpolation without the range check, so heights beyond the segment
            // extrapolate along the line; null is returned only when both ends have equal z.
            // Example: (0,0,0)–(10,0,10) with zz 15 gives (15,0,15).
            if (a.z == b.z)
            {
                return null;
            }
            ret = new ClsXYZ();
            double rr;
            rr = (zz - a.z) / (b.z - a.z);
            xx = a.x + rr * (b.x - a.x);
            yy = a.y + rr * (b.y - a.y);
            ret.x = xx;
            ret.y = yy;
            ret.z = zz;
            return ret;
        }

        /// <summary>
        /// メートルをミリに変更
        /// </summary>
        /// <returns>変更後</returns>
        public ClsLine meterToMM()
        {
            // Copies through the copy constructor, then replaces both endpoints with converted
            // points; Em and the chamfer values carry over.
            ClsLine ret = new ClsLine(this);
            ret.Sp = Sp.meterToMM();
            ret.Ep = Ep.meterToMM();
            return ret;
        }

        /// <summary>
        /// ミリをメートルに変更
        /// </summary>
        /// <returns>変更後</returns>
        public ClsLine mmToMeter()
        {
            ClsLine ret = new ClsLine(this);
            ret.Sp = Sp.mmToMeter();
            ret.Ep = Ep.mmToMeter();
            return ret;
        }

        /// <summary>
        /// 端点をチェックする
        /// <ul>
        ///     <li>　=0:対応なし</li>
        ///     <li>　=1:SwStart</li>
        ///     <li>　=2:SwEnd</li>
        /// </ul>
        /// </summary>
        /// <param name="pp">座標</param>
        /// <returns>端点</returns>
        public int ChkEdgePoint(ClsXYZ pp)
        {
            int ret = 0;
            // Tests through ClsXYZ.IsSame: 1 for Sp, 2 for Ep, 0 for neither. Sp wins when both
            // match.
            if (Sp.IsSame(pp) == true)
            {
                ret = 1;
            }
            else if (Ep.IsSame(pp) == true)
            {
                ret = 2;
            }

            return ret;
        }

        /// <summary>
        /// 交換
        /// </summary>
        /// <returns>交換値</returns>
        public ClsLine ExchangeSE()
        {
            ClsLine ret = new ClsLine();
            // Reversed copy: Set(this) keeps Em and the chamfer values, and then Ep and Sp are
            // written in swapped order.
            ret.Set(this);
            ret.Set(Ep, Sp);

            return ret;
        }

        /// <summary>
        /// 端点と比較して値が重なっていたら、交換
        /// </summary>
        /// <param name="nLine"></param>
        /// <returns></returns>
        public ClsLine ChkStartPoint(ClsLine nLine)
        {
            ClsLine ret = new ClsLine();
            ret.Set(this);
            int chk = 0;
            // chk = 1 (Sp matches nLine.Sp or nLine.Ep) returns the line reversed. In every other case an
            // unchanged copy is returned.
            if (Sp.IsSame(nLine.Sp))
            {
                chk = 1;
            }
            else if (Sp.IsSame(nLine.Ep))
            {
                chk = 1;
            }
            else if (Ep.IsSame(nLine.Sp))
            {
                chk = 2;
            }
            else if (Ep.IsSame(nLine.Ep))
            {
                chk = 2;
            }

            if (chk == 1)
            {
                ret.Set(Ep, Sp);
            }
            return ret;
        }

        /// <summary>
        /// "StartPointから垂線と線分との交点を求める"
        /// </summary>
        /// <param name="pp">中心となる座標</param>
        /// <returns>中心となる垂線と線との交点(StartPoint)</returns>
        public ClsXYZ GetVerticalSpPoint(ClsXYZ pp)
        {
            //直線と指定座標よりの論理距離を求める
            //垂線を求める
            double th;
            // Produces a point at distance DistanceLP(pp) from Sp, a quarter turn to either side
            // of the aTan3 angle. Of the two candidates, the one nearer pp is kept, with the +
            // side winning a tie.
            th = Sp.aTan3(Ep);

            double dst;
            dst = DistanceLP(pp);

            ClsXYZ nSp = Sp.polarToRect(dst, th + Math.PI / 2);
            ClsXYZ mSp = Sp.polarToRect(dst, th - Math.PI / 2);

            double tmp1, tmp2;
            tmp1 = nSp.Distance3D(pp);
            tmp2 = mSp.Distance3D(pp);

            if (tmp1 > tmp2)
            {
                nSp = mSp;
            }

            return nSp;
        }

        /// <summary>
        /// "EndPointから垂線と線分との交点を求める"
        /// </summary>
        /// <param name="pp">中心となる座標</param>
        /// <returns>中心となる垂線と線との交点(EndPoint)</returns>
        public ClsXYZ GetVerticalEpPoint(ClsXYZ pp)
        {
            //直線と指定座標よりの論理距離を求める
            //垂線を求める
            double th;
            // Same construction as GetVerticalSpPoint, measured from Ep instead of Sp.
            th = Sp.aTan3(Ep);

            double dst;
            dst = DistanceLP(pp);

            ClsXYZ nSp = Ep.polarToRect(dst, th + Math.PI / 2);
            ClsXYZ mSp = Ep.polarToRect(dst, th - Math.PI / 2);

            double tmp1, tmp2;
            tmp1 = nSp.Distance3D(pp);
            tmp2 = mSp.Distance3D(pp);

            if (tmp1 > tmp2)
            {
                nSp = mSp;
            }

            return nSp;
        }

        /// <summary>
        /// 増減分を求める
        /// </summary>
        /// <returns>増減分</returns>
        public ClsXYZ GetVector()
        {
            ClsXYZ ret;
            // Delegates to Sp.GetVector(Ep), the same vector that GetPointList steps along.
            ret = Sp.GetVector(Ep);
            return ret;
        }

        /// <summary>
        /// Hpglに変換
        /// </summary>
        /// <param name="Scl">倍率</param>
        /// <param name="org">原点</param>
        /// <returns>文字列</returns>
        public string Hpgl2(double Scl, ClsXYZ org)
        {
            ClsXYZ TmpCrd1 = new ClsXYZ();
            ClsXYZ TmpCrd2 = new ClsXYZ();
            // Both endpoints are multiplied by Scl and then offset by org. The HP-GL text uses PA
            // for absolute coordinates, PU to move to the start with the pen up, and PD to draw to
            // the end, with three decimals per value. Example: Scl 2 and org (1,1) turn Sp (0,0)
            // into 1.000,1.000.
            TmpCrd1 = Sp * Scl;
            TmpCrd2 = Ep * Scl;
            TmpCrd1 += org;
            TmpCrd2 += org;
            string re;
            re = "PA;PU" + TmpCrd1.x.ToString("0.000") + "," + TmpCrd1.y.ToString("0.000") + ",";
            re += "PD" + TmpCrd2.x.ToString("0.000") + "," + TmpCrd2.y.ToString("0.000") + ";\n";

            return re;
        }

        //*** PutEndDeclMarker

    }
}
