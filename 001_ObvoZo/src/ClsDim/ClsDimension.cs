/*
 * Holds one CAD dimension element and works out its drawable parts from a few defining points:
 * extension lines, a dimension line or arc, arrowheads and text. Em.FigType picks the kind:
 * Fig_DIMA is an angular arc built by SetAng, Fig_DIMP is a position leader built by SetPos, and
 * any other type is a linear dimension built by Set(sp, ep, op, th). Screen drawing, HPGL/2 output
 * and DXF output read the parts built there; the linear Draw and DrawHpgl2 first rebuild them from
 * the current dimension-line direction and then emit arrows and text. Load and Save carry the
 * defining points, settings and text through comma-separated strings or a binary stream in one
 * fixed field order, and loading rebuilds the geometry straight away.
 */
using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.ClsVector;
using ObvoZo.Plotter;
using System.Collections;
using System.Drawing;
using System.IO;

namespace ObvoZo.ClsDim {
    /// <summary>
    /// One dimension element of three kinds, chosen by Em.FigType: Fig_DIMA angular, Fig_DIMP
    /// position, and any other type linear. Init starts it as Fig_DIM, so a new object is linear
    /// until its type is changed.
    /// </summary>
    public class ClsDimension {
        public ClsElm Em = new ClsElm();
        public ClsDimensionSet CSetDim = new ClsDimensionSet();
        /// <summary>
        /// Cp is the vertex of an angular dimension. It is written and read only for Fig_DIMA, and
        /// Init leaves it as it is.
        /// </summary>
        public ClsXYZ Cp = new ClsXYZ();
        /// <summary>
        /// Sp and Ep are the two measured points. SetAng replaces them with points on its arc, and
        /// for Fig_DIMP Ep becomes the far end of LineS.
        /// </summary>
        public ClsXYZ Sp = new ClsXYZ();
        public ClsXYZ Ep = new ClsXYZ();
        /// <summary>
        /// Op is the placement point: the linear dimension line is built through it, and the text
        /// anchor is derived from it.
        /// </summary>
        public ClsXYZ Op = new ClsXYZ();
        /// <summary>
        /// St is the shown text. The linear Set fills it only when it is empty, SetAng always
        /// overwrites it with the angle, and SetPos writes coordinates into it.
        /// </summary>
        public string St = "";
        /// <summary>
        /// Ku and Kd travel next to St through copying, Load and Save; no geometry in this class
        /// reads them.
        /// </summary>
        public string Ku = "";
        public string Kd = "";
        /// <summary>
        /// Th is the text angle in radians. The linear Set folds it into (-π/2, π/2], and SetAng
        /// sets it to 0.
        /// </summary>
        public double Th;
        /// <summary>
        /// LineS and LineE are the extension lines at Sp and Ep. LineM is the dimension line, or
        /// the leader for Fig_DIMP.
        /// </summary>
        public ClsLine LineS = new ClsLine();
        public ClsLine LineE = new ClsLine();
        public ClsLine LineM = new ClsLine();
        /// <summary>
        /// DArc is the angular dimension arc; only SetAng builds it.
        /// </summary>
        public ClsArc DArc = new ClsArc();
        public ClsText2 strSp = new ClsText2();
        /// <summary>
        /// LayNo is the layer that Init gives to Em and to each drawn part.
        /// </summary>
        public int LayNo = 7;
        public ClsDimension() {
            Init();
        }
        /// <summary>
        /// Init runs first so that the given colour, settings and text size then replace its
        /// defaults. The parts keep the colour that Init copied into them.
        /// </summary>
        public ClsDimension(ClsDimensionSet SDim) {
            Init();
            Em.FigColor = SDim.Col;
            CSetDim.Set(SDim);
            strSp.mh = CSetDim.mojiH;
            strSp.mw = CSetDim.mojiW;
        }
        /// <summary>
        /// Resets the object to an empty linear dimension. Em is set before the parts because each
        /// part copies Em's colour and line width.
        /// </summary>
        public void Init() {
            int layNo = LayNo;
            Em.Init();
            Em.FigType = ClsElmType.Fig_DIM;
            Em.Set(layNo, 6, 1);
            CSetDim.Init();
            Sp.Init();
            Ep.Init();
            Op.Init();
            St = "";
            Ku = "";
            Kd = "";
            Th = 0.0;
            LineM.Init();
            LineS.Init();
            LineE.Init();
            DArc.Init();
            LineM.Em.Set(layNo, Em.FigColor, Em.LineWidth);
            LineS.Em.Set(layNo, Em.FigColor, Em.LineWidth);
            LineE.Em.Set(layNo, Em.FigColor, Em.LineWidth);
            DArc.Em.Set(layNo, Em.FigColor, Em.LineWidth);
        }

        /// <summary>
        /// Returns 1 only for a non-deleted element whose checked parts all report inside the area
        /// from sp to ep. Angular checks LineS, LineM, DArc and the text; position checks LineM,
        /// LineS and the text; linear checks all three lines and the text. Anything else returns 0.
        /// </summary>
        public int chkInArea(ClsXYZ sp, ClsXYZ ep) {
            int flg = 0;
            if (!Em.ChkDel()) {
                if(Em.FigType==ClsElmType.Fig_DIMA ){
                    if (LineS.chkInArea(sp, ep) > 0 && LineM.chkInArea(sp, ep) > 0 && DArc.chkInArea(sp, ep) > 0 && strSp.chkInArea(sp, ep) > 0 ) flg = 1;
                } else if (Em.FigType == ClsElmType.Fig_DIMP ) {
                    if(LineM.chkInArea(sp, ep) > 0 && LineS.chkInArea(sp, ep) > 0 && strSp.chkInArea(sp, ep) > 0 ) flg = 1;
                } else if (LineM.chkInArea(sp, ep) > 0 && LineS.chkInArea(sp, ep) > 0 && LineE.chkInArea(sp, ep) > 0 && strSp.chkInArea(sp, ep) > 0 ) flg = 1;
            }
            return flg;
        }

        /// <summary>
        /// Copies every field of Dat, including Cp and all drawn parts, through each member's own
        /// Set.
        /// </summary>
        public void Set(ClsDimension Dat) {
            Em.Set(Dat.Em);
            CSetDim.Set(Dat.CSetDim);
            Sp.Set(Dat.Sp);
            Ep.Set(Dat.Ep);
            Op.Set(Dat.Op);
            Cp.Set(Dat.Cp);
            St = Dat.St;
            Ku = Dat.Ku;
            Kd = Dat.Kd;
            Th = Dat.Th;
            LineM.Set(Dat.LineM);
            LineS.Set(Dat.LineS);
            LineE.Set(Dat.LineE);
            strSp.Set(Dat.strSp);
            DArc.Set(Dat.DArc);
        }
        /// <summary>
        /// Takes colour, layer, line type and width into Em only; the drawn parts' attributes are
        /// not touched here.
        /// </summary>
        public void Set(ClsSetData obj) {
            Em.FigColor = obj.LineCol;
            Em.Layer = obj.Layer;
            Em.LineType = obj.LineType;
            Em.LineWidth = obj.LineWidth;
        }
        /// <summary>
        /// Rebuilds the geometry from the stored points. Fig_DIMA goes through SetAng; every other
        /// kind, Fig_DIMP included, goes through the linear Set with the stored Th.
        /// </summary>
        public void Set() {
            if( Em.FigType == ClsElmType.Fig_DIMA) {
                SetAng(Cp, Sp, Ep, Op);
                return;
            }
            Set(Sp, Ep, Op, Th);
        }
        /// <summary>
        /// Builds an angular dimension with vertex cp, measured directions toward sp and ep, and an
        /// arc radius taken from op.
        /// </summary>
        public void SetAng(ClsXYZ cp, ClsXYZ sp, ClsXYZ ep, ClsXYZ op) {
            // The radius is the distance from cp to op, so the arc passes at op's distance from
            // the vertex.
            ClsLine line = new ClsLine(cp, op);
            double r = line.Length();
            ClsLine lines = new ClsLine(cp, sp);
            ClsLine linee = new ClsLine(cp, ep);
            Sp.Set(sp);
            Ep.Set(ep);
            Cp.Set(cp);
            Op.Set(op);
            ClsArc arc = new ClsArc(cp, r);
            // Sp and Ep are replaced by the points crsrl returns where each ray from cp meets the
            // circle of radius r. The arc and its extension lines are then built from these
            // points.
            Sp = arc.crsrl(lines, sp);
            Ep = arc.crsrl(linee, ep);
            arc.Set(cp, r, Sp, Ep);
            // Extension lines come from GetAngSunpoLine using the gap CSetDim.skima.
            LineS = lines.GetAngSunpoLine(Sp, CSetDim.skima);
            LineE = linee.GetAngSunpoLine(Ep, CSetDim.skima);
            // chkAngle(op) decides whether the arc keeps its Sp-to-Ep order or is stored with
            // start and end swapped, which selects the other arc between the two points.
            if (arc.chkAngle(op) == 1) {
                DArc.Set(arc);
            } else {
                DArc.Set(arc.Cp, arc.rr, arc.Ep, arc.Sp);
            }
            ClsXYZ edp=new ClsXYZ(op), sdp = new ClsXYZ();
            // Angular text is always horizontal.
            Th = 0;
            double th = line.Angle();
            // The text anchor lies CSetDim.msKan beyond op along the ray from cp through op.
            edp=op.polarToRect(CSetDim.msKan,th);
            ClsXYZ ang = DArc.getAngle();
            // The sweep in radians becomes degrees with three decimals. For example, getAngle
            // returning x 0.5236 and y 2.0944 gives 1.5708 rad, which is shown as "90.000".
            th = ang.y - ang.x; th = th * (180 / System.Math.PI);
            St = th.ToString("0.000");
            strSp.Set(edp, St, Th * 180.0 / System.Math.PI, 6);
        }
        /// <summary>
        /// Builds a linear dimension from the measured points sp and ep, the placement op and the
        /// direction th in radians. The dimension line runs through op along th and the extension
        /// lines are perpendicular to it; th itself, not the folded Th, drives the geometry.
        /// </summary>
        public void Set(ClsXYZ sp, ClsXYZ ep, ClsXYZ op, double th) {
            // The distance from sp to op is only a construction length for the lines, which are
            // trimmed by the intersections below.
            double line = sp.Distance2D(op);
            Sp.Set(sp);
            Ep.Set(ep);
            Op.Set(op);
            //
            if (th > 100000) {
                th = 0;
                Init();
            }
            // Folds the text angle into (-π/2, π/2]. For example 3π/4 becomes -π/4, and -π/2
            // becomes 3π/2 and then π/2.
            Th = th;
            while (Th > (2 * System.Math.PI)) Th -= (2 * System.Math.PI);
            while (Th < 0)  Th += (2 * System.Math.PI);
            while (Th <= -1 * (System.Math.PI * 0.5)) Th += System.Math.PI;
            while (Th > (System.Math.PI * 0.5)) Th -= System.Math.PI;
            //
            #region 法線の描画 Mid Line or Normal Line
            LineM.Sp = op;
            LineM.Ep = op.polarToRect(line, th);
            #endregion
            #region 補助線の描画 Line Accessory
            LineS.Sp = sp;
            // Both extension lines start perpendicular to th, through th + π/2.
            LineS.Ep = sp.polarToRect(line, th + (System.Math.PI * 0.5));
            LineE.Sp = ep;
            LineE.Ep = ep.polarToRect(line, th + (System.Math.PI * 0.5));
            #endregion
            // cp1 and cp2 are where the dimension line meets each extension line; LineM is cut
            // down to run from cp1 to cp2.
            ClsCrossPoint cp1 = LineM.crsll(LineS);
            ClsCrossPoint cp2 = LineM.crsll(LineE);
            LineM.Sp = cp1.pa;
            LineM.Ep = cp2.pa;
            #region 寸引線の描画 Line DSKIMA
            // Each extension line is redrawn along the direction from its measured point to its
            // foot. It starts skima past the point and ends skima past the foot: with sp (0,0),
            // cp1 (0,10) and skima 2 it runs from (0,2) to (0,12).
            double ath = sp.aTan3(cp1.pa);
            LineS.Sp = sp.polarToRect(CSetDim.skima, ath);
            LineS.Ep = cp1.pa.polarToRect(CSetDim.skima, ath);
            ath = ep.aTan3(cp2.pa);
            LineE.Sp = ep.polarToRect(CSetDim.skima, ath);
            LineE.Ep = cp2.pa.polarToRect(CSetDim.skima, ath);
            #endregion
            #region 寸法数の計算 Calcations DIMENTION
            // Text is computed only when St is empty, so text that was loaded or set earlier
            // survives rebuilds. The value is the distance from cp1 to cp2.
            if (St.Length == 0) {
                double ll = cp1.pa.Distance2D(cp2.pa);
                St = GetDimStr(ll);
            }
            #endregion
            #region 矢印の向きの計算 Directions of Yas
            // SwIO must be set before the switch, because the Auto branch and the arrow builders
            // read it.
            CSetDim.CYaMaru.SwIO = ChkDimIO(op);
            #endregion
            // th2 is the real direction of the trimmed LineM. CheckTH compares it with th to tell
            // whether LineM runs along th or against it.
            double th2 = LineM.Sp.aTan3(LineM.Ep);
            ClsXYZ st = new ClsXYZ(op);
            ClsXYZ ep2 = new ClsXYZ();
            // StrPos 1 puts the text beyond LineM's start, 2 beyond its end and 3 at the centre;
            // any other value uses Auto, which follows op.
            switch (CSetDim.StrPos) {
                case 1://長さ１
                    double hankei;
                    if (CheckTH(th2, th) == 1) {
                        op.Set(LineM.Sp);
                        ep2.Set(op);
                        // The extension is the text width plus half a character. For St "12.35" (5
                        // characters) and mojiW 2 this is 11.
                        hankei = St.Length * CSetDim.mojiW + CSetDim.mojiW * 0.5;
                        ep2 = ep2.polarToRect(hankei, th - System.Math.PI);
                        LineM.Sp.Set(ep2);
                        // op moves to the new end only when Th agrees with th, so the anchor sits
                        // at the end of the extension that matches the text angle. Otherwise op
                        // stays at the old start.
                        if (CheckTH(Th, th) == 1) {
                            op.Set(ep2);
                        }
                        ep2.Set(LineM.Ep);
                        // The opposite end is lengthened by the arrow length YaLen.
                        ep2 = ep2.polarToRect(CSetDim.CYaMaru.YaLen, th);
                        LineM.Ep.Set(ep2);
                    } else {
                        // Here LineM runs against th, so its start is pushed along th by the plain
                        // text width. op keeps the old start.
                        op.Set(LineM.Sp);
                        ep2.Set(op);
                        ep2 = ep2.polarToRect(St.Length * CSetDim.mojiW, th);
                        LineM.Sp.Set(ep2);
                        ep2.Set(LineM.Ep);
                        ep2 = ep2.polarToRect(CSetDim.CYaMaru.YaLen, th - System.Math.PI);
                        LineM.Ep.Set(ep2);
                    }
                    break;
                case 2://長さ２
                    // Mirror of case 1 at LineM's end: the end grows by the text width, and op
                    // follows it only when Th and th disagree.
                    if (CheckTH(th2, th) == 1) {
                        op.Set(LineM.Ep);
                        ep2.Set(op);
                        ep2 = ep2.polarToRect(St.Length * CSetDim.mojiW, th);
                        LineM.Ep.Set(ep2);
                        if (CheckTH(Th, th) == 0) {
                            op.Set(ep2);
                        }
                        ep2.Set(LineM.Sp);
                        ep2 = ep2.polarToRect(CSetDim.CYaMaru.YaLen, th - System.Math.PI);
                        LineM.Sp.Set(ep2);
                    } else {
                        // Here the end is pulled back by text width plus half a character and op
                        // always follows it. The start is extended by YaLen along th.
                        op.Set(LineM.Ep);
                        ep2.Set(op);
                        hankei = St.Length * CSetDim.mojiW + CSetDim.mojiW * 0.5;
                        ep2 = ep2.polarToRect(hankei, th - System.Math.PI);
                        LineM.Ep.Set(ep2);
                        op.Set(ep2);
                        ep2.Set(LineM.Sp);
                        ep2 = ep2.polarToRect(CSetDim.CYaMaru.YaLen, th);
                        LineM.Sp.Set(ep2);
                    }
                    break;
                case 3://中央
                    // Centres the text: the midpoint is moved back along Th by half the text
                    // width. For example, 5 characters with mojiW 2 gives a shift of 5.
                    op = LineM.Sp.Middle(LineM.Ep);
                    op = op.polarToRect((St.Length * CSetDim.mojiW / 2), Th - System.Math.PI);
                    break;
                default://Auto
                    // Only when op is off LineM does Auto lengthen the end nearer op. That end is
                    // taken to whichever of op or the text's far end ep2 lies farther from it, and
                    // the opposite end then gets YaLen. When op lies on the line nothing changes.
                    if ( CSetDim.CYaMaru.SwIO != 1) {
                        ep2 = op.polarToRect(St.Length * CSetDim.mojiW, Th);
                        int n = LineM.whichNearEdge(op);
                        if (n == 0) {
                            double l1 = LineM.Sp.Distance3D(op);
                            double l2 = LineM.Sp.Distance3D(ep2);
                            if (l1 < l2) LineM.Sp.Set(ep2);
                            else LineM.Sp.Set(op);
                            ep2.Set(LineM.Ep);
                            ep2 = ep2.polarToRect(CSetDim.CYaMaru.YaLen, th);
                            LineM.Ep.Set(ep2);
                        } else {
                            double l1 = LineM.Ep.Distance3D(op);
                            double l2 = LineM.Ep.Distance3D(ep2);
                            if (l1 < l2) LineM.Ep.Set(ep2);
                            else LineM.Ep.Set(op);
                            ep2.Set(LineM.Sp);
                            ep2 = ep2.polarToRect(CSetDim.CYaMaru.YaLen, th - System.Math.PI);
                            LineM.Sp.Set(ep2);
                        }
                    }
                     break;
            }
            // The final anchor is lifted CSetDim.msKan from op, perpendicular to Th; strSp is
            // given the angle in degrees.
            st = op.polarToRect(CSetDim.msKan, Th + (System.Math.PI * 0.5));
            strSp.Set(st, St, Th * 180.0 / System.Math.PI, 6);
        }
        public void SetPos(ClsXYZ sp, ClsXYZ op, double th) {
            // Fig_DIMP is a position dimension. It has only the leader LineM from sp to op and a
            // horizontal-style LineS under the coordinate text. SwYa 2 selects the end-arrow bit
            // only, while DrawPos draws only the start arrow.
            Em.FigType = ClsElmType.Fig_DIMP;
            CSetDim.CYaMaru.SwYa = 2;
            double line = sp.Distance2D(op);
            Sp.Set(sp);
            Op.Set(op);
            Th = th;
            St = "(" + sp.x.ToString("0.000") + "," + sp.y.ToString("0.000") + ")";
            LineM.Sp = sp;
            LineM.Ep = op;
            LineS.Sp = op;
            // LineS is 3 units long per character of St. For example, sp (1.5, 2) gives
            // "(1.500,2.000)", which has 13 characters, so LineS is 39 long.
            LineS.Ep = op.polarToRect(St.Length * 3, th);
            Ep.Set(LineS.Ep);
            strSp.Set(op, St, Th * 180.0 / System.Math.PI, 6);
        }
        /// <summary>
        /// 寸法線が要素の図形の外部にあるか内部にあるかの算出
        /// </summary>
        private int ChkDimIO(ClsXYZ op) {
            // Returns the value stored in SwIO: 0 for StrPos 1 or 2, 1 for StrPos 3, and for Auto
            // 1 only when chkOnline reports op on LineM. The arrow builders turn their strokes
            // around when it is 0.
            int flg = 1;
            switch (CSetDim.StrPos) {
                case 1://長さ１
                    flg = 0;
                    break;
                case 2://長さ２
                    flg = 0;
                    break;
                case 3://中央
                    flg = 1;
                    break;
                default:
                    if (LineM.chkOnline(op) != 1) {
                        flg = 0;
                    }
                    break;
            }
            return flg;

        }
        /// <summary>
        /// 寸法数の文字列作成関数
        /// 引数　　：寸法線の長さ
        /// 戻り値　：数値の文字列
        /// 動作　　：寸法の単位の小数点以下桁指定によって数値の変更
        /// </summary>
        private string GetDimStr(double ll) {
            string buf = "";
            if (CSetDim.StrFmt == 0) buf = "";
            if (CSetDim.StrFmt == 1) buf = "0";
            if (CSetDim.StrFmt == 2) buf = "0.0";
            if (CSetDim.StrFmt == 3) buf = "0.00";
            if (CSetDim.StrFmt == 4) buf = "0.000";
            if (CSetDim.StrFmt == 5) buf = "0.0000";
            if (CSetDim.StrFmt == 6) buf = "0.00000";
            string st = ll.ToString(buf);
            return st;
        }
        private int CheckTH(double th) {
            for (; ; ) {
                if (th < 0) th += System.Math.PI * 2;
                else break;
            }
            for (; ; ) {
                if (th > (System.Math.PI * 2)) th -= System.Math.PI * 2;
                else break;
            }
            int flg = 0;
            if (th > System.Math.PI * 0.5 && th < System.Math.PI * 1.5) {
                flg = 1;
            }
            return flg;
        }
        /// <summary>
        /// Returns 1 when unit points in the two directions lie less than 0.5 apart, meaning the
        /// angles differ by less than about 29 degrees (2·asin 0.25). Th 0 and th π are 2 apart, so
        /// the result is 0.
        /// </summary>
        private int CheckTH(double Th, double th) {
            for (; ; ) {
                if (th > (System.Math.PI * 2)) th -= System.Math.PI * 2;
                else break;
            }
            for (; ; ) {
                if (th < 0) th += System.Math.PI * 2;
                else break;
            }
			ClsXYZ p1=new ClsXYZ();
            ClsXYZ p2 = p1.polarToRect(1, Th);
            ClsXYZ p3 = p1.polarToRect(1, th);
			double dis = p2.Distance3D(p3);
            int flg = 0;
            if (dis <0.5) flg = 1;
            return flg;
        }
        private double CheckAngle(double Ang) {
            for (; ; ) {
                if (Ang > (System.Math.PI * 2)) Ang -= System.Math.PI * 2;
                else break;
            }
            for (; ; ) {
                if (Ang < 0) Ang += System.Math.PI * 2;
                else break;
            }
            for (; ; ) {
                if (Ang <= -1 * (System.Math.PI * 0.5)) Ang += System.Math.PI;
                else break;
            }
            for (; ; ) {
                if (Ang > (System.Math.PI * 0.5)) Ang -= System.Math.PI;
                else break;
            }
            return Ang;
        }

        /// <summary>
        /// 寸法線を描く
        /// </summary>
        public void Draw(Graphics Gp, ClsSetData cs, ClsLayer CLayer) {
            // Skips deleted elements and hidden layers, then draws with the element's own colour
            // and width through the routine for its kind.
            if (Em.ChkDel() ) return;
            if (!CLayer.ChkLayer(Em.Layer)) return;
            if (Em.FigType == ClsElmType.Fig_DIMA) {
                DrawAng(Gp, cs, CLayer, Em.FigColor, (int)Em.LineWidth);
                return;
            }else if (Em.FigType == ClsElmType.Fig_DIMP) {
                DrawPos(Gp, cs, CLayer, Em.FigColor, (int)Em.LineWidth);
                return;
            }
            Draw(Gp, cs, CLayer, Em.FigColor, (int)Em.LineWidth);
        }
        /// <summary>
        /// Draws as an angular dimension with the element's own colour and width, whatever FigType
        /// is.
        /// </summary>
        public void DrawAng(Graphics Gp, ClsSetData cs, ClsLayer CLayer) {
            if (Em.ChkDel() ) return;
            if (!CLayer.ChkLayer(Em.Layer)) return;
            DrawAng(Gp, cs, CLayer, Em.FigColor, (int)Em.LineWidth);
        }
        /// <summary>
        /// Linear drawing with a given colour and width; other kinds are passed on first.
        /// </summary>
        public void Draw(Graphics Gp, ClsSetData cs, ClsLayer CLayer, int col, int width) {
            if (Em.ChkDel()) return;
            if (!CLayer.ChkLayer(Em.Layer)) return;
            if (Em.FigType == ClsElmType.Fig_DIMA) {
                DrawAng(Gp, cs, CLayer, col, (int)width);
                return;
            } else if (Em.FigType == ClsElmType.Fig_DIMP) {
                DrawPos(Gp, cs, CLayer, col, (int)width);
                return;
            }
            LineM.Draw(Gp, cs, CLayer, col, width);
            LineS.Draw(Gp, cs, CLayer, col, width);
            LineE.Draw(Gp, cs, CLayer, col, width);
            // After the lines are drawn, the geometry is rebuilt from LineM's current direction,
            // so arrows and text use the refreshed LineM and strSp. This rebuild also rewrites Th,
            // Op and the stored parts.
            double th = LineM.Sp.aTan3(LineM.Ep);
            Set(Sp, Ep, Op, th);
            #region 矢印
            // SwYa is a bit set: YaSt requests the start arrow and YaEd the end arrow.
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaSt) > 0) {
                ClsVectorFig vf = GetYaSt(cs.Scale);
                vf.DrawColWidth(Gp, cs, CLayer, col, (int)width);
            }
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaEd) > 0) {
                ClsVectorFig vf = GetYaEd(cs.Scale);
                vf.DrawColWidth(Gp, cs, CLayer, col, (int)width);
            }
            #endregion
            strSp.Draw(Gp, cs, CLayer, col);
        }
        /// <summary>
        /// Draws the leader, the underline, only the start arrow, and the text.
        /// </summary>
        public void DrawPos(Graphics Gp, ClsSetData cs, ClsLayer CLayer, int col, int width) {
            if (Em.ChkDel()) return;
            if (!CLayer.ChkLayer(Em.Layer)) return;
            LineM.Draw(Gp, cs, CLayer, col, width);
            LineS.Draw(Gp, cs, CLayer, col, width);
            #region 矢印
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaSt) > 0) {
                ClsVectorFig vf = GetYaSt(cs.Scale);
                vf.DrawColWidth(Gp, cs, CLayer, col, (int)width);
            }
            #endregion
            strSp.Draw(Gp, cs, CLayer, col);
        }
        /// <summary>
        /// Draws the arc, both extension lines, the arrows at the arc ends and the text.
        /// </summary>
        public void DrawAng(Graphics Gp, ClsSetData cs, ClsLayer CLayer, int col, int width) {
            if (Em.ChkDel()) return;
            if (!CLayer.ChkLayer(Em.Layer)) return;
            DArc.Draw(Gp, cs, CLayer, col, width);
            LineS.Draw(Gp, cs, CLayer, col, width);
            LineE.Draw(Gp, cs, CLayer, col, width);
            ClsLine dor = new ClsLine(DArc.Cp, Op);
            double th = dor.Angle();
            #region 矢印
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaSt) > 0) {
                // The stroke direction is the angle from the arc end toward the centre, minus π/2
                // at the start and plus π/2 at the end, which runs along the tangent. With Cp
                // (0,0) and Sp (10,0), π minus π/2 gives π/2.
                double dtt1 = DArc.Sp.aTan3(DArc.Cp)-(System.Math.PI*0.5);
                ClsVectorFig vf = GetYa(CSetDim.CYaMaru.YaMaru, cs.Scale, dtt1, DArc.Sp);
                vf.DrawColWidth(Gp, cs, CLayer, col, (int)width);
            }
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaEd) > 0) {
                double dtt1 = DArc.Ep.aTan3(DArc.Cp)+(System.Math.PI*0.5);
                ClsVectorFig vf = GetYa(CSetDim.CYaMaru.YaMaru, cs.Scale, dtt1, DArc.Ep);
                vf.DrawColWidth(Gp, cs, CLayer, col, (int)width);
            }
            #endregion
            strSp.Draw(Gp, cs, CLayer, col);
        }
        /// <summary>
        /// 矢印の描画座標リストを返す
        /// </summary>
        private ClsVectorFig GetYaSt(double Scale) {
            // The start arrow tip is where LineM meets LineS. With YaMaru 0 it is two strokes of
            // length YaLen at ±YaAng degrees around the Sp-to-Ep direction, turned by π when SwIO
            // is 0, and YaAng 0 yields an empty list. Otherwise it is a circle of radius YaR
            // centred at LineM.Sp.
            ClsVectorFig figs = new ClsVectorFig();
            ClsCrossPoint cp1 = LineM.crsll(LineS);
            if (CSetDim.CYaMaru.YaMaru == 0) {
                if (CSetDim.CYaMaru.YaAng != 0) {
                    double th = LineM.Sp.aTan3(LineM.Ep);
                    if (CSetDim.CYaMaru.SwIO == 0) th += System.Math.PI;
                    double th2 = CSetDim.CYaMaru.YaAng * System.Math.PI / 180.0;
                    ClsXYZ ep1 = cp1.pa.polarToRect(CSetDim.CYaMaru.YaLen, th + th2);
                    ClsLine li = new ClsLine(LineM.Em, cp1.pa, ep1);
                    figs.Add(li);
                    ep1 = cp1.pa.polarToRect(CSetDim.CYaMaru.YaLen, th - th2);
                    ClsLine LiE = new ClsLine(LineM.Em, cp1.pa, ep1);
                    figs.Add(LiE);
                }
            } else {
                ClsArc arc = new ClsArc(LineM.Em,LineM.Sp, CSetDim.CYaMaru.YaR);
                arc.Em.FigColor = Em.FigColor;
                arc.Em.FigType = ClsElmType.Fig_ARC;
                figs.Add(arc);
            }
            return figs;
        }
        /// <summary>
        /// 矢印の描画座標リストを返す
        /// </summary>
        private ClsVectorFig GetYa(int YaMaru, double Scale, double ang, ClsXYZ pp) {
            // Builds an arrow tip at pp from the direction ang. With YaMaru 0 it is two YaLen
            // strokes at ang ± YaAng degrees using LineS attributes; otherwise it is a circle of
            // radius YaR. YaAng 0 gives no strokes.
            ClsVectorFig figs = new ClsVectorFig();
            if (YaMaru == 0) {
                if (CSetDim.CYaMaru.YaAng != 0) {
                    double th = CSetDim.CYaMaru.YaAng * System.Math.PI / 180.0;
                    ClsXYZ ep1 = pp.polarToRect(CSetDim.CYaMaru.YaLen, ang + th);
                    ClsLine li = new ClsLine(LineS.Em,pp,ep1);
                    figs.Add(li);
                    ep1 = pp.polarToRect(CSetDim.CYaMaru.YaLen, ang - th);
                    ClsLine LiE =new ClsLine(LineS.Em, pp, ep1);
                    figs.Add(LiE);
                }
            } else {
                ClsArc arc = new ClsArc(pp, CSetDim.CYaMaru.YaR);
                arc.Em.FigColor = Em.FigColor;
                arc.Em.FigType = ClsElmType.Fig_ARC;
                figs.Add(arc);
            }
            return figs;
        }
        /// <summary>
        /// 矢印の描画座標リストを返す
        /// </summary>
        private ClsVectorFig GetYaEd(double Scale) {
            // Mirror of GetYaSt at the end: the tip is where LineM meets LineE, the base direction
            // is Ep to Sp, and the circle is centred at LineM.Ep.
            ClsVectorFig figs = new ClsVectorFig();
            ClsCrossPoint cp1 = LineM.crsll(LineE);
            if (CSetDim.CYaMaru.YaMaru == 0) {
                if (CSetDim.CYaMaru.YaAng != 0) {
                    double th = LineM.Ep.aTan3(LineM.Sp);
                    if (CSetDim.CYaMaru.SwIO == 0) th += System.Math.PI;
                    double th2 = CSetDim.CYaMaru.YaAng * System.Math.PI / 180.0;
                    ClsXYZ ep1 = cp1.pa.polarToRect(CSetDim.CYaMaru.YaLen, th + th2);
                    ClsLine li = new ClsLine(LineM.Em,cp1.pa, ep1);
                    figs.Add(li);
                    ep1 = cp1.pa.polarToRect(CSetDim.CYaMaru.YaLen, th - th2);
                    ClsLine LiE = new ClsLine(LineM.Em, cp1.pa, ep1);
                    figs.Add(LiE);
                }
            } else {
                ClsArc arc = new ClsArc(LineM.Em,LineM.Ep, CSetDim.CYaMaru.YaR);
                arc.Em.FigColor = Em.FigColor;
                arc.Em.FigType = ClsElmType.Fig_ARC;
                figs.Add(arc);
            }
            return figs;
        }
        public string GetStr(string str) {
            // The saved text fields sit at fixed comma positions: value at 27, upper tolerance at
            // 28, lower tolerance at 29 and angle at 30. Save must keep this field order.
            string st = ClsValue.GetStrCommaPos(str, 27);
            return st;
        }
        public string GetStrKousaUp(string str) {
            string st = ClsValue.GetStrCommaPos(str, 28);
            return st;
        }
        public string GetStrKousaLow(string str) {
            string st = ClsValue.GetStrCommaPos(str, 29);
            return st;
        }
        /// <summary>
        /// Parses the angle field into radians.
        /// </summary>
        public double GetTh(string str) {
            string st = ClsValue.GetStrCommaPos(str, 30);
            return ClsValue.StrToDouble(st); ;
        }
        /// <summary>
        /// カンマ区切りの文字列から寸法オブジェクトに値を設定
        /// 引数　　：カンマ区切りの文字列
        /// </summary>
        public ClsDimension Load(string str) {
            // St is read before Set runs, so Set keeps the saved text instead of measuring it
            // again. Point slots 0, 1 and 2 hold Sp, Ep and Op.
            Em.Load(str);
            CSetDim.Load(0, str);
            CSetDim.CYaMaru.Load(str);
            Sp.Load(0, str);
            Ep.Load(1, str);
            Op.Load(2, str);
            St = GetStr(str);
            Ku = GetStrKousaUp(str);
            Kd = GetStrKousaLow(str);
            this.Th = GetTh(str);
            // Set runs here with the angle and text just read.
            Set(Sp, Ep, Op, Th);
            // For angular dimensions Cp comes from point slot 3. SetAng then replaces the linear
            // geometry and St with the arc and its measured angle.
            if(Em.FigType==ClsElmType.Fig_DIMA ){
                Cp.Load(3, str);
                SetAng(Cp, Sp, Ep, Op);
            }
            return this;
        }
        /**
         * 寸法オブジェクトからカンマ区切りの文字列を作成
         */
        public string Save() {
            // Field order must match Load and the comma positions used by GetStr, GetStrKousaUp,
            // GetStrKousaLow and GetTh.
            string str = "";
            str += Em.Save() + ",";
            str += CSetDim.toString();
            str += CSetDim.CYaMaru.toString();
            str += Sp.Save() + ",";
            str += Ep.Save() + ",";
            str += Op.Save() + ",";
            str += St.ToString() + ",";
            str += Ku.ToString() + ",";
            str += Kd.ToString() + ",";
            // Th is written in round-trip format, so the radian angle keeps its fraction.
            str += Th.ToString("R") + ",";
            // Cp is appended last and only for Fig_DIMA, which matches Load reading slot 3 only
            // for that kind.
            if(Em.FigType==ClsElmType.Fig_DIMA ){
                str += Cp.Save() + ",";
            }
            return str;
        }
        public string toString() {
            // Builds the same string as Save.
            string st = "";
            st += Em.Save() + ",";
            st += CSetDim.toString();
            st += CSetDim.CYaMaru.toString();
            st += Sp.Save() + ",";
            st += Ep.Save() + ",";
            st += Op.Save() + ",";
            st += St.ToString() + ",";
            st += Ku.ToString() + ",";
            st += Kd.ToString() + ",";
            st += Th.ToString("R") + ",";
            if(Em.FigType==ClsElmType.Fig_DIMA  ){
                st += Cp.Save() + ",";
            }
            return st;
        }
        /// <summary>
        /// ダイアログからの位置設定用
        /// </summary>
        public void SetPos(int swPos, int swIO) {
            // The given text position and inside/outside switch are applied only when the Sp-to-Ep
            // distance is shorter than the text width. With distance 8, St "12.35" and mojiW 2 the
            // width is 10, so they are applied.
            double line = Sp.Distance2D(Ep);
            if (line < St.Length * CSetDim.mojiW) {
                CSetDim.StrPos = swPos;
                CSetDim.CYaMaru.SwIO = swIO;
            }
        }
        /**
         * SAVE用
         */
        public void Save(BinaryWriter obj) {
            // Write order must match Load(int, BinaryReader): element, settings, arrow settings,
            // Sp, Ep, Op, three strings, Th, then Cp for angular.
            Em.Save(obj);// PSEF_ELEMENT
            CSetDim.Save(obj);// DIM_SETDIM
            CSetDim.CYaMaru.Save(obj);// DIM_SETYA
            Sp.Save(obj);
            if(Em.FigType==ClsElmType.Fig_DIMP ){// 寸法しるし
                // For position dimensions Ep is refreshed from LineS's end before it is written.
                Ep.Set(LineS.Ep);
            }
            Ep.Save(obj);
            Op.Save(obj);// DIM_OP
            obj.Write(St);
            obj.Write(Ku);
            obj.Write(Kd);
            obj.Write(Th);
            if(Em.FigType==ClsElmType.Fig_DIMA    ){
                Cp.Save(obj);
            }
        }

        /**
         * LOAD用
         */
        public int Load(int sw, BinaryReader obj) {
            // Returns 0 on success and -1 after showing the error when reading fails.
            try {
                // With sw 0 the element header is not read here, so the stream must already be
                // past it.
                if (sw > 0) {
                    Em.Load(obj);
                }
                CSetDim.Load(0, obj);
                CSetDim.CYaMaru.Load(obj);
                Sp.Load(obj);
                Ep.Load(obj);
                Op.Load(obj);
                St = obj.ReadString();
                Ku = obj.ReadString();
                Kd = obj.ReadString();
                Th = obj.ReadDouble();
                // The linear rebuild runs first with the read Th; St is filled, so the saved text
                // is kept.
                Set(Sp, Ep, Op, Th);
                strSp.mh = CSetDim.mojiH;
                strSp.mw = CSetDim.mojiW;
                strSp.str = St;
                if(Em.FigType==ClsElmType.Fig_DIMA      ){
                    Cp.Load(obj);
                    SetAng(Cp, Sp, Ep, Op);
                }
                // Position dimensions replace the lines from the linear rebuild with the underline
                // Op–Ep and the leader Sp–Op.
                if (Em.FigType == ClsElmType.Fig_DIMP) {
                    LineS.Set(Op, Ep);
                    LineM.Set(Sp, Op);
                }
            } catch (EndOfStreamException e) {
                // EndOfStreamException is an IOException, so the first handler catches it before
                // the general one. Fields read before the failure keep their new values.
                System.Windows.Forms.MessageBox.Show(e.Message, "Check");
                return -1;
            } catch (IOException e) {
                System.Windows.Forms.MessageBox.Show(e.Message, "Check");
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Returns a transformed copy and leaves this object as it was. Points and drawn parts pass
        /// through the transform; Th, St and settings come over unchanged through Set.
        /// </summary>
        public ClsDimension Affine(ClsAffine Affine) {
            ClsDimension t = new ClsDimension();
            t.Set(this);
            t.Sp = Affine.Cvt(Sp);
            t.Ep = Affine.Cvt(Ep);
            t.Op = Affine.Cvt(Op);
            t.Cp = Affine.Cvt(Cp);
            t.LineS = LineS.Affine(Affine);
            t.LineE = LineE.Affine(Affine);
            t.LineM = LineM.Affine(Affine);
            t.DArc = DArc.Affine(Affine);
            t.strSp = strSp.Affine(Affine);
            return t;
        }
        public ClsDimension Move(ClsXYZ mv) {
            // Moves by mv using a translation transform; the result is a new object.
            ClsDimension rtn = new ClsDimension();
            rtn.Set(this);
            ClsAffine af = new ClsAffine();
            af.Init();
            af.SetPararell(mv);
            rtn = rtn.Affine(af);
            return rtn;
        }
        /**
         * 探索された場合１をﾘﾀｰﾝ
         */
        public int search(ClsXYZ pp, double rr) {
            // Returns 1 when pp lies within rr of Op. Otherwise it asks the arc (angular) or LineM
            // (other kinds) whether pp is within rr of it; deleted elements return 0.
            int flg = 0;
            if (!Em.ChkDel()) {
                double l1 = Op.Distance3D(pp);
                if (System.Math.Abs(l1) < System.Math.Abs(rr)) flg = 1;
                if (flg == 0) {
                    if (Em.FigType == ClsElmType.Fig_DIMA) {
                        flg = DArc.chkOnline(pp, rr);
                    } else {
                        flg = LineM.chkOnline(pp, rr);
                    }
                }
            }
            return flg;
        }
        /// <summary>
        /// DXFファイルに落とす
        /// </summary>
        public ArrayList DxfOut(double slideP) {
            // Collects DXF strings in the order LineS, LineE, LineM, start arrow, end arrow, text.
            // Arrows are built with scale 1.
            ArrayList rt = new ArrayList();
            ArrayList al = LineS.DxfOut();
            foreach (string st in al) rt.Add(st);
            al = LineE.DxfOut();
            foreach (string st in al) rt.Add(st);
            al = LineM.DxfOut();
            foreach (string st in al) rt.Add(st);
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaSt) > 0) {
                ClsVectorFig vf = GetYaSt(1);
                al = vf.DxfSave(slideP);
                foreach (string st in al) rt.Add(st);
            }
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaEd) > 0) {
                ClsVectorFig vf = GetYaEd(1);
                al = vf.DxfSave(slideP);
                foreach (string st in al) rt.Add(st);
            }
            al = strSp.DxfOut(slideP);
            foreach (string st in al) rt.Add(st);
            return rt;
        }
        /// <summary>
        /// ほんとに同じかどうか
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool IsSame(ClsDimension obj) {
            // Compares type, Cp, Sp, Ep, exact Th and every drawn part. Op, St, Ku, Kd and
            // settings are not compared.
            bool flg = false;
            if (   Em.FigType==obj.Em.FigType    
                && Cp.IsSame(obj.Cp)
                && Sp.IsSame(obj.Sp)
                && Ep.IsSame(obj.Ep)
                && Th == obj.Th
                && LineS.IsSame(obj.LineS)
                && LineE.IsSame(obj.LineE)
                && LineM.IsSame(obj.LineM)
                && DArc.IsSame(obj.DArc)
                && strSp.IsSame(obj.strSp)) {
                flg = true;
            }
            return flg;
        }
        #region HPGL2出力
        /// <summary>
        /// Picks the HPGL/2 routine for the kind, matching the dispatch in Draw.
        /// </summary>
        public  ArrayList Hpgl2(double Scl, ClsXYZ Org) {
            ArrayList rt = new ArrayList();
            if (Em.FigType == ClsElmType.Fig_DIMA) {
                rt = AngHpgl2(Scl, Org);
            } else if (Em.FigType == ClsElmType.Fig_DIMP) {
                rt = PosHpgl2(Scl, Org);
            } else {
                rt = DrawHpgl2(Scl, Org);
            }
            return rt;
        }
        /// <summary>
        /// Emits the arc, both extension lines, tangent arrows worked out as in DrawAng, and the
        /// text.
        /// </summary>
        public ArrayList AngHpgl2(double Scl, ClsXYZ Org) {
            ArrayList data = new ArrayList();
            string tx = DArc.Hpgl2(Scl, Org);
            string tx1 = LineS.Hpgl2(Scl, Org);
            string tx2 = LineE.Hpgl2(Scl, Org);
            data.Add(tx);
            data.Add(tx1);
            data.Add(tx2);
            ClsLine dor = new ClsLine(DArc.Cp, Op);
            double th = dor.Angle();
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaSt) > 0) {
                double dtt1 = DArc.Sp.aTan3(DArc.Cp)-(System.Math.PI*0.5);
                ClsVectorFig vf = GetYa(CSetDim.CYaMaru.YaMaru, Scl, dtt1, DArc.Sp);
                ClsHpgl2 pl = new ClsHpgl2();
                ArrayList al = pl.DrawHpgl2ColWidth(vf, Scl, Org);
                foreach (string st in al) data.Add(st);
            }
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaEd) > 0) {
                double dtt1 = DArc.Ep.aTan3(DArc.Cp)+(System.Math.PI*0.5);
                ClsVectorFig vf = GetYa(CSetDim.CYaMaru.YaMaru, Scl, dtt1, DArc.Ep);
                ClsHpgl2 pl = new ClsHpgl2();
                ArrayList al = pl.DrawHpgl2ColWidth(vf, Scl, Org);
                foreach (string st in al) data.Add(st);
            }
            string tx3 = strSp.Hpgl2(Scl, Org);
            data.Add(tx3);
            return data;
        }
        /// <summary>
        /// Emits the leader, the underline, only the start arrow, and the text, as DrawPos does.
        /// </summary>
        public ArrayList PosHpgl2(double Scl, ClsXYZ Org) {
            ArrayList data = new ArrayList();
            string tx = LineM.Hpgl2(Scl, Org);
            string tx1 = LineS.Hpgl2(Scl, Org);
            data.Add(tx);
            data.Add(tx1);
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaSt) > 0) {
                ClsVectorFig vf = GetYaSt(Scl);
                ClsHpgl2 pl = new ClsHpgl2();
                ArrayList al = pl.DrawHpgl2ColWidth(vf, Scl, Org);
                foreach (string st in al) data.Add(st);
            }
            string tx4 = strSp.Hpgl2(Scl, Org);
            data.Add(tx4);
            return data;
        }
        public ArrayList DrawHpgl2(double Scl, ClsXYZ Org) {
            ArrayList data = new ArrayList();
            string tx = LineM.Hpgl2(Scl, Org);
            string tx1 = LineS.Hpgl2(Scl, Org);
            string tx2 = LineE.Hpgl2(Scl, Org);
            data.Add(tx);
            data.Add(tx1);
            data.Add(tx2);
            // As in Draw, the geometry is rebuilt from LineM's direction after the lines are
            // emitted and before the arrows and text.
            double th = LineM.Sp.aTan3(LineM.Ep);
            Set(Sp, Ep, Op, th);
            #region 矢印
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaSt) > 0) {
                ClsVectorFig vf = GetYaSt(Scl);
                ClsHpgl2 pl = new ClsHpgl2();
                ArrayList al= pl.DrawHpgl2ColWidth(vf, Scl, Org);
                foreach (string st in al) data.Add(st);
            }
            if ((CSetDim.CYaMaru.SwYa & ClsYaMaru.YaEd) > 0) {
                ClsVectorFig vf = GetYaEd(Scl);
                ClsHpgl2 pl = new ClsHpgl2();
                ArrayList al= pl.DrawHpgl2ColWidth(vf, Scl, Org);
                foreach (string st in al) data.Add(st);
            }
            #endregion
            string tx3 = strSp.Hpgl2(Scl, Org);
            data.Add(tx3);
            return data;
        }
        #endregion

    }
}
