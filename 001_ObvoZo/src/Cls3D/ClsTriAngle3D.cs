/*
 * Represents one 3D triangle with corners Pa, Pb and Pc, a colour index Col and an attribute
 * record Em, and serves drawing, storage and geometry. For drawing, CreateBuffer must run before
 * Render, and CreateBuffer2 before Render2, because those calls fill the Direct3D buffers the
 * render calls bind. For storage, Save and Load use comma text starting with "TriAngle", Save2 and
 * Load2 put Em's text first, and the binary Save writes Em followed by the three corners. For
 * geometry, it computes the face normal, point-to-plane distance and line-plane crossing, slices
 * the face at a height z into a ClsLine kept in Line, and finds a contact point by bisection.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;

namespace ObvoZo.Cls3D
{
    public class ClsTriAngle3D
    {
        /// <summary>データー属性</summary>
        public ClsElm Em = new ClsElm();

        /// <summary>頂点A座標</summary>
        public ClsXYZ Pa = new ClsXYZ();

        /// <summary>頂点B座標</summary>
        public ClsXYZ Pb = new ClsXYZ();

        /// <summary>頂点C座標</summary>
        public ClsXYZ Pc = new ClsXYZ();

        /// <summary>色</summary>
        public int Col = 9;

        /// <summary>
        /// GetOffR fills this with the distance from Line to pT. Copies and unit conversions carry
        /// it over unchanged.
        /// </summary>
        public double OffR = 0;             // オフセット半径
        public bool SwCrtOn = true;         // カットオン

        /// <summary>
        /// Starts as an empty ClsLine. SetPosZLine and the copying Set replace it with a slice or
        /// with null, and GetOffR and GetLineData read it without a null check.
        /// </summary>
        public ClsLine Line = new ClsLine();    // 直線

        /// <summary>
        /// GetOffR measures from this point. The copying Set copies it, but meterToMM and mmToMeter
        /// do not convert it.
        /// </summary>
        public ClsXYZ pT = new ClsXYZ();    // カット位置
        public ClsLine OfLine = new ClsLine();    // オフセット直線

        /// <summary>
        /// Built in the default pool by CreateBuffer or CreateBuffer2. The copying Set shares these
        /// buffers rather than duplicating them.
        /// </summary>
        VertexBuffer verBuf;
        IndexBuffer indBuf;

        /// <summary>
        /// A single triangle needs three vertices and one primitive, so CreateBuffer2 asks for
        /// three indices.
        /// </summary>
        int nCubeVertices = 3;
        int nCubeTriangles = 1;

        // コンストラクター
        public ClsTriAngle3D()
        {
        }

        /// <summary>
        /// The handler is subscribed to Created, so the vertices are rewritten whenever that event
        /// fires. It is also called once here because the new buffer holds no data until it is
        /// filled.
        /// </summary>
        public void CreateBuffer(Device dev)
        {
            verBuf = new VertexBuffer(typeof(CustomVertex.PositionColored), 3, dev, 0, CustomVertex.PositionColored.Format, Pool.Default);
            verBuf.Created += new EventHandler(verBuf_Created);
            verBuf_Created(verBuf, null);
        }

        /// <summary>
        /// Builds the same vertex buffer plus a three-entry 16-bit index buffer, each filled now
        /// and again on its Created event. Render2 needs both buffers.
        /// </summary>
        public void CreateBuffer2(Device dev)
        {
            ClsXYZ len = new ClsXYZ();                      // ３面体距離
            ClsXYZ pc = new ClsXYZ();                       // 境界中央座標値

            verBuf = new VertexBuffer(typeof(CustomVertex.PositionColored), nCubeVertices, dev, 0, CustomVertex.PositionColored.Format, Pool.Default);
            verBuf.Created += new EventHandler(verBuf_Created);
            verBuf_Created(verBuf, null);

            indBuf = new IndexBuffer(typeof(short), nCubeTriangles * 3, dev, 0, Pool.Default);
            indBuf.Created += new EventHandler(indBuf_Created);
            indBuf_Created(indBuf, null);
        }

        void verBuf_Created(object sender, EventArgs e)
        {
            VertexBuffer vb = (VertexBuffer)sender;

            // Lock returns the buffer contents as a PositionColored array. Unlock must follow
            // before the buffer is drawn.
            CustomVertex.PositionColored[] vertices = (CustomVertex.PositionColored[])vb.Lock(0, 0);

            ClsXYZ len = new ClsXYZ();                      // ３面体距離
            ClsXYZ pc = new ClsXYZ();                       // 境界中央座標値

            // Each vertex takes the point that the matching corner's GetCenter returns for a fresh
            // len, narrowed to float. Its colour is ClsColor.DefColor[Col], so Col must be a valid
            // index there.
            pc = Pa.GetCenter(len);
            vertices[0].X = (float)pc.x;
            vertices[0].Y = (float)pc.y;
            vertices[0].Z = (float)pc.z;
            vertices[0].Color = ClsColor.DefColor[Col].ToArgb();

            pc = Pb.GetCenter(len);
            vertices[1].X = (float)pc.x;
            vertices[1].Y = (float)pc.y;
            vertices[1].Z = (float)pc.z;
            vertices[1].Color = ClsColor.DefColor[Col].ToArgb();

            pc = Pc.GetCenter(len);
            vertices[2].X = (float)pc.x;
            vertices[2].Y = (float)pc.y;
            vertices[2].Z = (float)pc.z;
            vertices[2].Color = ClsColor.DefColor[Col].ToArgb();

            vb.Unlock();

        }

        void verBuf_Created2(object sender, EventArgs e)
        {
            ClsXYZ len = new ClsXYZ();                      // ３面体距離
            ClsXYZ pa = new ClsXYZ();                       // 境界中央座標値
            ClsXYZ pb = new ClsXYZ();                       // 境界中央座標値
            ClsXYZ pc = new ClsXYZ();                       // 境界中央座標値

            pa = this.Pa.GetCenter(len);
            pb = this.Pb.GetCenter(len);
            pc = this.Pc.GetCenter(len);

            VertexBuffer vb = (VertexBuffer)sender;

            CustomVertex.PositionColored[] vertices = (CustomVertex.PositionColored[])vb.Lock(0, 0);

            vertices[0].X = (float)pa.x;
            vertices[0].Y = (float)pa.y;
            vertices[0].Z = (float)pa.z;
            vertices[0].Color = ClsColor.DefColor[Col].ToArgb();

            vertices[1].X = (float)pb.x;
            vertices[1].Y = (float)pb.y;
            vertices[1].Z = (float)pb.z;
            vertices[1].Color = ClsColor.DefColor[Col].ToArgb();

            vertices[2].X = (float)pc.x;
            vertices[2].Y = (float)pc.y;
            vertices[2].Z = (float)pc.z;
            vertices[2].Color = ClsColor.DefColor[Col].ToArgb();

            vb.Unlock();

        }

        void indBuf_Created(object sender, EventArgs e)
        {
            IndexBuffer ib = (IndexBuffer)sender;

            short[] indices = (short[])ib.Lock(0, 0);

            // Indices 0, 1 and 2 draw the three vertices as one triangle in their stored order.
            indices[0] = 0;
            indices[1] = 1;
            indices[2] = 2;

            ib.Unlock();
        }

        /// <summary>文字ストリーム数字</summary>
        public string Save()
        {
            // The layout is TriAngle, Col, then the three corners' text, so Col sits in comma
            // field 1, which is where Load reads it back.
            string strbf = "TriAngle,";
            strbf = strbf + Col.ToString() + ",";
            strbf = strbf + Pa.toString() + ",";
            strbf = strbf + Pb.toString() + ",";
            strbf = strbf + Pc.toString();
            return strbf;
        }

        /// <summary>文字ストリーム数字</summary>
        public string Save2()
        {
            // Em is reset and given Fig_TRIANGLE and the face colour before each write, so
            // earlier attribute values are never saved.
            Em.Init();              // 共通情報
            Em.FigType = ClsElmType.Fig_TRIANGLE;
            Em.FigColor = this.Col;
            string strbf = Em.Save() + ",";
            strbf = strbf + Pa.toString() + ",";
            strbf = strbf + Pb.toString() + ",";
            strbf = strbf + Pc.toString();
            return strbf;
        }

        /// <summary>バイナリーデーター出力</summary>
        public void Save(System.IO.BinaryWriter obj)
        {
            // Writes Em, Pa, Pb and Pc in that order, so a reader must take them back in the same
            // sequence.
            Em.Init();              // 共通情報
            Em.FigType = ClsElmType.Fig_TRIANGLE;
            Em.FigColor = this.Col;
            Em.Save(obj);
            Pa.Save(obj);
            Pb.Save(obj);
            Pc.Save(obj);
        }

        /// <summary>文字ストリーム数字</summary>
        public ClsTriAngle3D Load(string str)
        {
            // Only text starting with "TriAngle" is read. Otherwise null is returned and every
            // field stays as it was.
            if (str.StartsWith("TriAngle"))
            {
                Pa.Load(0, str);
                Pb.Load(1, str);
                Pc.Load(2,str);
                Col = ClsValue.GetIntCommaPos(str, 1); 
            }
            else
            {
                return null;
            }
            return this;            // たまたま戻り値確認用
        }

        /// <summary>文字ストリーム数字</summary>
        public ClsTriAngle3D Load2(string str)
        {
            // Unlike Load, no prefix is checked and this object is always returned. Col comes from
            // the FigColor that Em reads, which matches the Save2 layout.
            Em.Load(str);           // 共通情報
            Pa.Load(0, str);
            Pb.Load(1, str);
            Pc.Load(2, str);
            Col = Em.FigColor;
            return this;            // たまたま戻り値確認用
        }

        /// <summary>データーセット</summary>
        public void Set(ClsXYZ p1, ClsXYZ p2, ClsXYZ p3, int col)
        {
            Pa.Set(p1);
            Pb.Set(p2);
            Pc.Set(p3);
            Col = col;
        }

        /// <summary>データーセット</summary>
        public void Set(ClsTriAngle3D obj)
        {
            // Copies corners, attributes, Col, OffR and pT. SwCrtOn and OfLine keep this object's
            // own values.
            Em.Set(obj.Em);
            Pa.Set(obj.Pa);
            Pb.Set(obj.Pb);
            Pc.Set(obj.Pc);
            Col = obj.Col;
            // A face the slice missed has no Line, and its copy has none either.
            Line = null;
            if (obj.Line != null)
            {
                Line = new ClsLine();
                Line.Set(obj.Line);
            }
            this.OffR = obj.OffR;
            this.pT.Set(obj.pT);
            // The copy shares the source's vertex and index buffers, which hold the source's
            // corners, so a copy whose corners change still draws the old ones unless its own
            // CreateBuffer is called.
            this.verBuf = obj.verBuf;
            this.indBuf = obj.indBuf;
        }

        /// <summary>データーセット</summary>
        public void Set(ClsSetData obj)
        {
            // Only Em's colour, layer, line type and width are taken; Col and the corners are left
            // alone. Save2 and the binary Save rewrite FigColor from Col, so the colour set here
            // is not what they write.
            Em.FigColor = obj.LineCol;
            Em.Layer = obj.Layer;
            Em.LineType = obj.LineType;
            Em.LineWidth = obj.LineWidth;
        }

        public void Render(Device device)
        {
            // Binds verBuf, which CreateBuffer must have built, and draws one triangle from vertex
            // 0 without indices.
            device.SetStreamSource(0, verBuf, 0);
            device.VertexFormat = CustomVertex.PositionColored.Format;
            device.DrawPrimitives(PrimitiveType.TriangleList, 0, 1);
        }

        public void Render2(Device device)
        {
            device.SetStreamSource(0, verBuf, 0);
            device.VertexFormat = CustomVertex.PositionColored.Format;
            // Also binds indBuf, so only CreateBuffer2 prepares this path.
            device.Indices = indBuf;
            device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, nCubeVertices, 0, nCubeTriangles);
        }

        // 法線ベクトルのチェック
        //  a 　a・b　＝０
        //  b 　a・c　＝０
        //  c 　ax×bx＝0 ay×by＝０　az×bz＝０ 
        public ClsXYZ GetNormalVector()
        {
            ClsXYZ nv = new ClsXYZ();          // 対面法線ベクトル
            ClsXYZ PaPb = new ClsXYZ(Pb);
            ClsXYZ PaPc = new ClsXYZ(Pc);

            PaPb.minus(Pa);
            PaPc.minus(Pa);
            // nv is the cross product (Pb - Pa) × (Pc - Pa), taken before ClsXYZ.GetNormalVector
            // is applied. For Pa (0,0,0), Pb (1,0,0) and Pc (0,1,0) it is (0,0,1), and swapping Pb
            // and Pc flips it to (0,0,-1).
            nv.x = PaPb.y * PaPc.z - PaPb.z * PaPc.y;
            nv.y = PaPb.z * PaPc.x - PaPb.x * PaPc.z;
            nv.z = PaPb.x * PaPc.y - PaPb.y * PaPc.x;

            ClsXYZ vx = new ClsXYZ();          // ベクトル

            vx = nv.GetNormalVector();

            return vx;
        }

        public ClsTriAngle3D Offset(ClsXYZ nv, double ll)
        {
            // Returns a moved copy: each corner comes from Vector(nv, ll) on the matching original
            // corner, while Line, pT and the shared buffers are copied unchanged.
            ClsTriAngle3D ww = new ClsTriAngle3D();
            ww.Set(this);
            ww.Pa = Pa.Vector(nv,ll);
            ww.Pb = Pb.Vector(nv, ll);
            ww.Pc = Pc.Vector(nv, ll);
            return ww;
        }

        /// <summary>３次元ポリゴンと線分の交点を得る</summary>
        /// <param name="pa">線分始点</param>
        /// <param name="pb">線分終点</param>
        /// <returns>交点</returns>

        public ClsXYZ GetCrossPoint(ClsXYZ pa, ClsXYZ pb)
        {
            // 法線ベクトルを得る
            ClsXYZ nv = GetNormalVector();

            // 原点からポリゴン上の点へのベクトルを得る
            ClsXYZ pv = new ClsXYZ(pa);
            pv.minus(Pa);

            // ポリゴン上の点から線分のもう片方の点へつなぐベクトルを得る　方向ベクトル
            ClsXYZ pl = new ClsXYZ(pb);
            pl.minus(pa);

            double r1 = 0;
            // r2 is the normal's dot product with the segment direction. When its size is below
            // 0.00001, the segment is treated as parallel to the plane and null is returned.
            double r2 = nv.Scalar(pl);
            if (Math.Abs(r2) < 0.00001)
            {
                return null;
            }

            // 長さｔの値を得ることで交点を得る
            double r3 = nv.Scalar(pv);
            // r1 solves nv·(pa + r1·pl - Pa) = 0. With the face in z = 0, Pa at the origin and
            // normal (0,0,1), pa (0,0,2) and pb (0,0,-2) give r2 -4, r3 2, r1 0.5 and the point
            // (0,0,0). r1 is not limited to 0..1 and there is no inside-triangle test, so the
            // point can lie beyond the segment or outside the face.
            r1 = (-r3) / r2;

            ClsXYZ p4 = new ClsXYZ();

            p4.x = pa.x + pl.x * r1;
            p4.y = pa.y + pl.y * r1;
            p4.z = pa.z + pl.z * r1;
            return p4;
        }

        /// <summary>３次元ポリゴンのＺ方向での線分取得処理</summary>
        /// <param name="zz">Ｚ方向での指定値</param>
        /// <returns>線分(x,y座標値)3点間個数分</returns>
        public ClsLine GetPosZLine(double zz)
        {
            ClsXYZList pres = GetPosZ(zz);          // 斜め線分の交点ポイント
            // Only exactly two edge crossings make a line; zero, one or three give null.
            if (pres != null && pres.Count == 2)
            {
                ClsXYZ pa = (ClsXYZ)pres[0];
                ClsXYZ pb = (ClsXYZ)pres[1];
                ClsLine ww = new ClsLine(pa, pb);
                return ww;
            }
            return null;
        }
        /// <summary>３次元ポリゴンのＺ方向での線分取得処理</summary>
        /// <param name="zz">Ｚ方向での指定値</param>
        /// <returns>線分(x,y座標値)3点間個数分</returns>
        public ClsLine GetPosZLine2(double zz)
        {
            ClsXYZList pres = GetPosZ2(zz);          // 斜め線分の交点ポイント
            if (pres != null)
            {
                if (pres.Count == 2)
                {
                    ClsXYZ pa = (ClsXYZ)pres[0];
                    ClsXYZ pb = (ClsXYZ)pres[1];
                    ClsLine ww = new ClsLine(pa, pb);
                    return ww;
                }
                // Three crossings reduce to the shortest of the three segments joining them. With
                // lengths 5, 2 and 3, wa ends up holding wb's points.
                if (pres.Count == 3)
                {
                    ClsXYZ pa = (ClsXYZ)pres[0];
                    ClsXYZ pb = (ClsXYZ)pres[1];
                    ClsXYZ pc = (ClsXYZ)pres[2];
                    ClsLine wa = new ClsLine(pa, pb);
                    ClsLine wb = new ClsLine(pb, pc);
                    ClsLine wc = new ClsLine(pc, pa);
                    double r1 = wa.Length();
                    double r2 = wb.Length();
                    double r3 = wc.Length();
                    if (r1 > r2)
                    {
                        wa.Set(wb);
                        r1 = r2;
                    }
                    if (r1 > r3)
                    {
                        wa.Set(wc);
                        r1 = r3;
                    }
                    return wa;
                }
            }
            return null;
        }

        /// <summary>３次元ポリゴンのＺ方向での線分取得処理(戻り値がnullの時使用)</summary>
        /// <param name="zz">Ｚ方向での指定値</param>
        /// <returns>線分(x,y座標値)</returns>
        public ClsLine SetPosZLine(double zz)
        {
            ClsLine ww = GetPosZLine(zz);
            // Line is cleared first, so a miss leaves null rather than an earlier slice. A hit is
            // stored as a copy.
            Line = null;
            if (ww != null)
            {
                Line = new ClsLine();
                Line.Set(ww);
            }
            return ww;
        }

        /// <summary>３次元ポリゴンのＺ方向での線分取得処理</summary>
        /// <param name="zz">Ｚ方向での指定値</param>
        /// <returns>線分(x,y座標値)3点間個数分</returns>
        public ClsXYZList GetPosZ(double zz)
        {
            ClsLine PaPb = new ClsLine(Pa, Pb);                     // 始点・終点　斜め線分
            ClsLine PaPc = new ClsLine(Pa, Pc);                     // 始点・終点　斜め線分
            ClsLine PbPc = new ClsLine(Pb, Pc);                     // 始点・終点　斜め線分

            ClsXYZList pres = new ClsXYZList();
            // Each edge is asked for its crossing at zz, and the hits are appended in the order
            // PaPb, PaPc, PbPc, so the list holds zero to three points.
            ClsXYZ wpa = PaPb.GetPosZ(zz);           // 斜め線分の交点ポイント
            if (wpa != null) pres.Add(wpa);
            ClsXYZ wpb = PaPc.GetPosZ(zz);           // 斜め線分の交点ポイント
            if (wpb != null) pres.Add(wpb);
            ClsXYZ wpc = PbPc.GetPosZ(zz);           // 斜め線分の交点ポイント
            if (wpc != null) pres.Add(wpc);

            return pres;
        }

        /// <summary>３次元ポリゴンのＺ方向での線分取得処理</summary>
        /// <param name="zz">Ｚ方向での指定値</param>
        /// <returns>線分(x,y座標値)3点間個数分</returns>
        public ClsXYZList GetPosZ2(double zz)
        {
            ClsLine PaPb = new ClsLine(Pa, Pb);                     // 始点・終点　斜め線分
            ClsLine PaPc = new ClsLine(Pa, Pc);                     // 始点・終点　斜め線分
            ClsLine PbPc = new ClsLine(Pb, Pc);                     // 始点・終点　斜め線分

            ClsXYZList pres = new ClsXYZList();
            // Uses the same edge order as GetPosZ, but each edge is asked through
            // ClsLine.GetPosZ2.
            ClsXYZ wpa = PaPb.GetPosZ2(zz);           // 斜め線分の交点ポイント
            if (wpa != null) pres.Add(wpa);
            ClsXYZ wpb = PaPc.GetPosZ2(zz);           // 斜め線分の交点ポイント
            if (wpb != null) pres.Add(wpb);
            ClsXYZ wpc = PbPc.GetPosZ2(zz);           // 斜め線分の交点ポイント
            if (wpc != null) pres.Add(wpc);

            return pres;
        }

        public ClsMaxMin GetMaxMin()
        {
            ClsMaxMin mm = new ClsMaxMin();

            // The range starts at Pa and is widened by Pb and Pc, giving the extent of the three
            // corners.
            mm.Set(Pa);
            mm.ChkMaxMin(Pb);
            mm.ChkMaxMin(Pc);

            return mm;
        }

        public ClsTriAngle3D meterToMM()
        {
            // Converts the corners and Line into a copy. OffR and pT are copied as they are, not
            // converted.
            ClsTriAngle3D wk = new ClsTriAngle3D();
            wk.Set(this);
            wk.Pa = Pa.meterToMM();
            wk.Pb = Pb.meterToMM();
            wk.Pc = Pc.meterToMM();
            if (Line != null) wk.Line = Line.meterToMM();
            return wk;
        }

        public ClsTriAngle3D mmToMeter()
        {
            ClsTriAngle3D wk = new ClsTriAngle3D();
            wk.Set(this);
            // Mirrors meterToMM, with OffR and pT likewise left unconverted.
            wk.Pa = Pa.mmToMeter();
            wk.Pb = Pb.mmToMeter();
            wk.Pc = Pc.mmToMeter();
            if (Line != null) wk.Line = Line.mmToMeter();
            return wk;
        }

        public string GetLineData()
        {
            // Line's start and end text are joined with no separator. Line must be non-null here,
            // so SetPosZLine has to have found a slice first.
            string wk =  Line.Sp.toString() + Line.Ep.toString();
            return wk;
        }


        /// <summary>点と平面の距離を求める</summary>
        /// <param name="pp">Set 標準値 始点</param>
        /// <returns>距離</returns>
        public double Distance(ClsXYZ pp)
        {
            // Returns |nv·(pp - Pa)| / |nv|. Dividing by nv's length keeps the result a true
            // distance whatever length GetNormalVector gives. For the face in z = 0 with Pa at the
            // origin, pp (3,4,5) gives 5.
            ClsXYZ nv = new ClsXYZ();

            nv = this.GetNormalVector();

            ClsXYZ pp1 = new ClsXYZ(pp);
            pp1.minus(Pa);
            double r1 = nv.Distance3D();
            double r2 = nv.Scalar(pp1);
            double r3 = Math.Abs(r2) / r1;

            return r3;
        }

        /// <summary>ポリゴンに対するオフセット中心値を求める</summary>
        public void GetOffR()
        {
            // Needs Line from SetPosZLine and pT set beforehand.
            this.OffR = this.Line.DistanceLP(this.pT);
        }

        /// <summary>ポリゴンに対するオフセット円と線分の交点を得る</summary>
        /// <param name="pa">線分始点</param>
        /// <param name="pb">線分終点</param>
        /// <param name="rr">オフセット半径</param>
        /// <returns>交点の座標値</returns>
        public ClsXYZ GetContactPos(ClsXYZ pa, ClsXYZ pb, double rr)
        {
            ClsXYZ p1 = new ClsXYZ();

            ClsXYZ wpa = new ClsXYZ();  // 判定用開始点座標
            ClsXYZ wpb = new ClsXYZ();  // 判定用終点座標
            ClsXYZ wpc = new ClsXYZ();  // 判定用中心点座標

            // The loop halves the span between wpa and wpb until the midpoint's plane distance is
            // within e = 0.0000001 of rr. The break is the only exit, so the distance must be
            // above rr at the pa end and below it at the pb end.
            double e = 0.0000001;

            // 開始点と終点を得る
            wpa.Set(pa);                // 線分始点
            wpb.Set(pb);                // 線分終点
            p1.Set(wpa);                // 始点

            // 求め終わるまでループ
            while (true)
            {
                // Only x and y are bisected. p1 keeps pa's z, and wpa and wpb take that z as they
                // move, so the search stays at pa's height.
                p1.x = (wpa.x + wpb.x) / 2;           // 中心点
                p1.y = (wpa.y + wpb.y) / 2;           // 中心点

                double ab = wpa.Distance3D(wpb);       // 始点と終点の距離
                double ac = wpa.Distance3D(p1);       // 始点と中心の距離
                double bc = wpb.Distance3D(p1);       // 終点と中心の距離

                double r = this.Distance(p1);		// 平面と中心点の距離

                double b1 = r - rr;						// 境界からのずれ

                // A midpoint too far from the face means the contact lies toward pb, so the start
                // moves to the midpoint. A midpoint too close moves the end instead.
                if (b1 > e)								// 交点が中心より上側に存在		
                {
                    wpa.Set(p1);
                    continue;
                }
                else if (b1 < -e)							// 交点が中心より下側に存在		
                {
                    wpb.Set(p1);
                    continue;
                }
                else									// 交点が求まった
                {
                    break;
                }
            }
            return p1;
        }

    }
}
