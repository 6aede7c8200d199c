/*
 * Models a circular arc, or a full circle when Sp and Ep coincide, as center Cp, radius rr and
 * ends Sp and Ep, read in increasing angle from Sp to Ep. getAngle(Sp, Ep) turns the ends into a
 * start angle in [-π, π] and an end angle strictly above it, and most geometry reads the arc
 * through that pair. Hit tests, trimming and the Nokosi routines build on full-circle
 * intersections from crsrl and crsrr, which callers then filter back to the arc or to a segment
 * with chkOnline. Drawing goes to GDI+ DrawArc in degrees (dash patterns are runs of short solid
 * sub-arcs), to one-degree ClsLine segments when d3 is 1, or to a Direct3D vertex buffer that
 * CreateBuffer must fill before Render. The arc is stored as comma text or in a fixed binary field
 * order, and exported as DXF group codes or HPGL/2 commands; several copies and setters share
 * ClsXYZ objects instead of copying them, so moving a point through one arc can move another.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

using ObvoZo.ClsSET;
using ObvoZo.ClsDXF;
using ObvoZo.ClsVector;

namespace ObvoZo.Cls2D {
	public class ClsArc {
		/// <summary>
		/// SavePoint compares its switch with SwStart only, so SwEnd and every other value give the
		/// reversed, end-to-start order.
		/// </summary>
		public const int SwStart = 0;
		public const int SwEnd = 1;

		/// <summary>
		/// One ClsAffine shared by all instances; both GetCAxisCvt overloads call Init before every
		/// SetRotateZ because the previous rotation is still held in it.
		/// </summary>
		static ClsAffine mAffine = new ClsAffine();
		
		public ClsElm Em = new ClsElm();
		public ClsXYZ Cp = new ClsXYZ();
		public ClsXYZ Sp = new ClsXYZ();
		public ClsXYZ Ep = new ClsXYZ();
		public byte d3;				// 0-2D 1-3D
		public double rr;
		public bool SwCrtOn = true;

		public double Ch;
		public double Th;
		public bool Fl;

		/// <summary>
		/// Pattern selectors for drawDashArc: 1 draws dashes only, 2 adds one dot after each dash,
		/// and 3 adds two dots.
		/// </summary>
		private const int Dash = 1;
		private const int DashDot = 2;
		private const int DashDotDot = 3;

		/// <summary>
		/// Dash and dot lengths in display units; drawDashArc turns each one into an angle by
		/// dividing by the on-screen radius, so the pattern keeps the same visible length at any
		/// zoom.
		/// </summary>
		private double DashLine = 20;
		private double DotsLine = 5;

		// DirectX 
		int ct;
		/// <summary>
		/// Vertex buffer built by CreateBuffer and drawn by Render; while it is null, Render draws
		/// nothing.
		/// </summary>
		private Microsoft.DirectX.Direct3D.VertexBuffer verBuf;
		

	#region　座標計算系

		// gdc:		Device Ｃontext
		// X1,Y1:	Left Top
		// X2,Y2:	Right Bottom
		// X3,Y3:	Arc 始点
		// X4,Y4:	Arc 終点
		[DllImport("GDI32.dll")]
		public static extern uint Arc(IntPtr gdc, uint X1, uint Y1, uint X2, uint Y2, uint X3, uint Y3, uint X4, uint Y4);
		
		[DllImport("GDI32.dll")]
		public static extern uint CreatePen(uint Style , uint Width , uint crColor);
		
		[DllImport("GDI32.dll")]
		public static extern uint SelectObject(IntPtr gdc, uint obj);

		private uint DArc(IntPtr hDc, double cx, double cy,
			double rl, double Sang, double Eang) {
			ClsXYZ p1 = new ClsXYZ(cx, cy, 0);
			ClsXYZ p4 = new ClsXYZ(cx, cy, 0);
			p4 = p4.minus(0.5*rl);
			ClsXYZ p5 = new ClsXYZ(cx, cy, 0);
			p5 = p5.plus(0.5*rl);
			ClsXYZ p2 = p1.polarToRect(rl, Sang*Math.PI/180);
			ClsXYZ p3 = p1.polarToRect(rl, Eang*Math.PI/180);
			return Arc(hDc, (uint)(p4.x), (uint)(p4.y), (uint)(p5.x), (uint)(p5.y),
				(uint)(p2.x), (uint)(p2.y), (uint)(p3.x), (uint)(p3.y));
		}

		#endregion

		public ClsArc(ObvoZo.ClsSET.ClsSetData SetData) {
			Init(SetData);
		}

		public ClsArc() {
			Init();
		}

		/// <summary>
		/// Each arithmetic operator applies b to copies of Cp, Sp and Ep and rebuilds the arc
		/// through the three-point constructor, so rr is recomputed as the 2D distance from Cp to
		/// Sp and Ep is moved onto that radius; a's Em, Ch, Th and Fl are not carried into the
		/// result.
		/// </summary>
		public static ClsArc operator +(ClsArc a, double b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp += b;
			sp += b;
			ep += b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}

		public static ClsArc operator +(ClsArc a, ClsXYZ b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp += b;
			sp += b;
			ep += b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}

		public static ClsArc operator -(ClsArc a, double b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp -= b;
			sp -= b;
			ep -= b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}
		public static ClsArc operator -(ClsArc a, ClsXYZ b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp -= b;
			sp -= b;
			ep -= b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}
		public static ClsArc operator *(ClsArc a, double b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp *= b;
			sp *= b;
			ep *= b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}
		public static ClsArc operator *(ClsArc a, ClsXYZ b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp *= b;
			sp *= b;
			ep *= b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}
		public static ClsArc operator /(ClsArc a, double b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp /= b;
			sp /= b;
			ep /= b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}
		public static ClsArc operator /(ClsArc a, ClsXYZ b) {
			ClsXYZ cp = new ClsXYZ(a.Cp);
			ClsXYZ sp = new ClsXYZ(a.Sp);
			ClsXYZ ep = new ClsXYZ(a.Ep);
			cp /= b;
			sp /= b;
			ep /= b;
			ClsArc dat = new ClsArc(cp, sp, ep);
			return dat;
		}

		/// <summary>
		/// Cp, Sp and Ep are assigned, not copied, so the new arc and Dat hold the same ClsXYZ
		/// objects and a later Set on a point of either arc moves both; meterToMM, DivideArc and
		/// GetHalfArc replace the references after copying for this reason.
		/// </summary>
		public ClsArc(ClsArc Dat) {
			Init();
			Em = Dat.Em;
			Cp = Dat.Cp;
			Sp = Dat.Sp;
			Ep = Dat.Ep;
			rr = Dat.rr;
			Ch = Dat.Ch;
			Th = Dat.Th;
			Fl = Dat.Fl;
		}

		/// <summary>
		/// Stores the given point objects as they are, without moving ep onto radius rr, unlike
		/// Set(cp, rr, sp, ep).
		/// </summary>
		public ClsArc(ClsXYZ cp, double rr, ClsXYZ sp, ClsXYZ ep) {
			Init();
			Cp = cp;
			Sp = sp;
			Ep = ep;
			this.rr = rr;
		}

		/// <summary>
		/// Builds a full circle with Sp and Ep both at cp plus (rr, 0); Init is not called, so Em
		/// is not given the Fig_ARC type that Init assigns.
		/// </summary>
		public ClsArc(ClsXYZ cp, double rr) {
			Set(cp, rr);
		}

		/// <summary>
		/// sp fixes the radius through its 2D distance from cp, and Set moves Ep along its own
		/// direction from cp onto that radius, so ep contributes only the end angle.
		/// </summary>
		public ClsArc(ClsXYZ cp, ClsXYZ sp, ClsXYZ ep) {
			Double r = cp.Distance2D(sp);
			Set(cp, r, sp, ep);
		}

		public ClsArc(ClsElm em, ClsXYZ cp, double rr) {
			Em.Set(em);
			Set(cp, rr);
		}

		/// <summary>
		/// Angles are in radians, the unit aTan3 yields and getAngle works in, and both ends are
		/// placed exactly on radius rl.
		/// </summary>
		public ClsArc(ClsXYZ cp, double rl, double sang, double eang) {
			Init();
			Cp.Set(cp);
			Sp.Set(cp.polarToRect(rl, sang));
			Ep.Set(cp.polarToRect(rl, eang));
			rr = rl;
		}

		/// <summary>
		/// Resets to a zero-radius arc with default points, marks Em as Fig_ARC, and sets d3 to 0
		/// so Draw takes the 2D path.
		/// </summary>
		public void Init() {
			d3 = 0;
			Em.Init();
			Em.FigType = ClsElmType.Fig_ARC;
			Cp.Init();
			Sp.Init();
			Ep.Init();
			rr = 0;
			Ch = 0;
			Th = 0;
			Fl = false;
		}

		/// <summary>
		/// Unlike Init(), Em.FigType is not assigned here; Em is initialised from 2 and SetData
		/// instead.
		/// </summary>
		public void Init(ObvoZo.ClsSET.ClsSetData SetData) {
			d3 = 0;
			Em.Init(2, SetData);
			Cp.Init();
			Sp.Init();
			Ep.Init();
			rr = 0;
			Ch = 0;
			Th = 0;
			Fl = false;
		}

		#region　始点＆終点から円弧を作る

		/// <summary>
		/// 始点、終点から円弧を生成する
		/// </summary>
		/// <param name="cp">円弧の中心座標</param>
		/// <param name="rr">半径</param>
		/// <param name="sp">始点座標</param>
		/// <param name="ep">終点座標</param>
		/// <returns></returns>
		public ClsArc Arc(ClsXYZ cp, double rr, ClsXYZ sp, ClsXYZ ep) {
			// The result takes this arc's Em, Ch, Th and Fl and the given geometry, with ep moved
			// onto radius rr; this arc is not changed.
			ClsArc arc = new ClsArc();
			arc.Set(this);
			arc.Set(cp, rr, sp, ep);
			return arc;
		}

		/// <summary>
		/// 始点、終点を設定して円弧を作る
		/// </summary>
		/// <param name="cp">中心座標</param>
		/// <param name="rl">半径</param>
		/// <param name="sang">始点の角度</param>
		/// <param name="eang">終点の角度</param>
		/// <returns></returns>
		public ClsArc Arc(ClsXYZ cp, double rl, double sang, double eang) {
			// The copy shares Cp, Sp and Ep with this arc, so the Set calls below also overwrite
			// this arc's own points; both arcs end up centered at cp with ends at angles sang and
			// eang on radius rl, while this arc keeps its old rr.
			ClsArc arc = new ClsArc(this);
			Cp.Set(cp);
			Sp.Set(cp.polarToRect(rl, sang));
			Ep.Set(cp.polarToRect(rl, eang));
			arc.Set(cp, rl, Sp, Ep);
			return arc;
		}

		#endregion

		#region　３点を通る円を求める
		// ３点を通る円を求める
		public void Circle(ClsXYZ cp, ClsXYZ sp, ClsXYZ ep) {
			// When getCenterPoint reports a center (gc.cf above 0), this arc becomes the full
			// circle through the three points with both ends at its angle-0 point; otherwise it is
			// left unchanged.
			ClsCrossPoint gc = new ClsCrossPoint();
			// 3点を通る円を求める。
			gc.getCenterPoint(cp, sp, ep);
			if (gc.cf>0) {
				ClsXYZ ctrp = new ClsXYZ();
				ctrp.Set(gc.pa);
				double rr = ctrp.Distance2D(sp);
				// Arc center, sp
				this.Set(ctrp, rr);
			}
		}
		#endregion

		/// <summary>
		/// Same circle fit as Circle, but keeps only the part from the first argument to ep in
		/// increasing angle; the argument named cp is a point on the circle, and sp only helps fix
		/// the circle and is not checked to lie on the result.
		/// </summary>
		public void Arc(ClsXYZ cp, ClsXYZ sp, ClsXYZ ep) {
			ClsCrossPoint gc = new ClsCrossPoint();
			gc.getCenterPoint(cp, sp, ep);
			if (gc.cf>0) {
				ClsXYZ ctrp = new ClsXYZ();
				ctrp.Set(gc.pa);
				double rr = ctrp.Distance2D(sp);
				this.Set(ctrp, rr, cp, ep);
			}
		}

		/// <summary>
		/// 3Pを指定して円弧をつくる
		/// p1-p2-p3を通る円弧
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		/// <returns></returns>
		public object Arc3p(ClsXYZ p1, ClsXYZ p2, ClsXYZ p3) {
			// Fits a circle through p1, p2 and p3 and keeps the arc that passes through p2; the
			// object return type is needed because a ClsLine comes back when no center is found.
			ClsCrossPoint gc = new ClsCrossPoint();
			// ３点を通る円を求める
			gc.getCenterPoint(p1, p2, p3);
			if(gc.cf>0) {
				ClsXYZ cp = new ClsXYZ();
				cp.Set(gc.pa);
				double cr = cp.Distance2D(p2);
				// cp中心、cr半径
				cp.aTan3(p1);
				cp.aTan3(p2);
				cp.aTan3(p3);
				// arcを作る(順時計回り、反時計回り２種)
				ClsArc arcA = new ClsArc(cp, cr, p1, p3);
				ClsArc arcB = new ClsArc(cp, cr, p3, p1);
				int onlineA = arcA.chkOnline(p2, ClsCrossPoint.EPSS);
				if(onlineA>0) {
					// When p2 is not on arcA, arcB is taken without a further check, since p2 must
					// then lie on the complementary arc.
					this.Set(arcA);
				}
				else {
					int onlineB=arcB.chkOnline(p2, ClsCrossPoint.EPSS);
					this.Set(arcB);
				}
			}
			else {
				// With no center, the three points give no circle and the result is the straight
				// line p1 to p3 carrying this arc's Em; callers must check the type of what comes
				// back.
				ClsLine line=new ClsLine();
				line.Em.Set(Em);
				line.Set(p1, p3);
				return line;
			}
			return this;
		}

		/// <summary>
		/// Rotates sp by pAng degrees, ep by cAng degrees and mp by the mean of the two about the Z
		/// axis, then fits an arc through the three rotated points with Arc3p.
		/// </summary>
		public object GetCAxisCvt(ClsXYZ sp, ClsXYZ mp, ClsXYZ ep, double pAng, double cAng) {
			double th;
			// 始点をpAng度回転
			mAffine.Init();
			mAffine.SetRotateZ(pAng*Math.PI/180);
			ClsXYZ sp1 = sp.Affine(mAffine);

			// Raises cAng by whole turns until it is at least pAng; for example pAng 30 and cAng
			// 10 become 30 and 370, and the middle point is then rotated by (30 + 370) / 2 = 200
			// degrees.
			for (;cAng<pAng;cAng+=360) {
				// 360度以上回す
			}
			// mpをSp, Epの中間座標に持ってくる
			// 角度の中間に移動させる
			th = (cAng + pAng) * 0.5;
			mAffine.Init();
			mAffine.SetRotateZ(th*Math.PI/180);
			ClsXYZ mp1 = mp.Affine(mAffine);
			
			// 半径(処理終了後)x軸への回転度 cAng度
			mAffine.Init();
			mAffine.SetRotateZ(cAng*Math.PI/180);
			ClsXYZ ep1 = ep.Affine(mAffine);
			ClsArc arc = new ClsArc();
			// Arc3p returns a ClsLine instead of an arc when the rotated points give no circle
			// center.
			object obj = arc.Arc3p(sp1, mp1, ep1);
			return obj;
		}

		/// <summary>
		/// Same conversion as the overload above, using this arc's Sp, Ep and the midpoint from
		/// GetMiddlePoint.
		/// </summary>
		public object GetCAxisCvt(double pAng, double cAng) {
			double th;
			// 始点をpAng度回転
			ClsXYZ mp = GetMiddlePoint();
			mAffine.Init();
			mAffine.SetRotateZ(pAng*Math.PI/180);
			ClsXYZ sp1 = Sp.Affine(mAffine);

			for (;cAng<pAng;cAng+=360) {
				// 360度以上回す
			}
			// mpをSp, Epの中間座標に持ってくる
			// 角度の中間に移動させる
			th = (cAng + pAng) * 0.5;
			mAffine.Init();
			mAffine.SetRotateZ(th*Math.PI/180);
			ClsXYZ mp1 = mp.Affine(mAffine);
			
			// 半径(処理終了後)x軸への回転度 cAng度
			mAffine.Init();
			mAffine.SetRotateZ(cAng*Math.PI/180);
			ClsXYZ ep1 = Ep.Affine(mAffine);
			ClsArc arc = new ClsArc();
			object obj = arc.Arc3p(sp1, mp1, ep1);
			return obj;
		}
		
		// 中心、半径、始点、終点を指定して円弧
		public void Set(ClsXYZ cp, double cr, ClsXYZ sp, ClsXYZ ep) {
			// 終点での角度を求める
			double th = cp.aTan3(ep);
			// Ep is projected onto radius cr along the direction from cp to ep, but Sp is stored
			// as given, so callers must pass an sp already on the radius; for example cp (0,0), cr
			// 10 and ep (3,4) give Ep (6,8).
			ClsXYZ nep = cp.polarToRect( cr, th);
			Cp.Set(cp);
			Sp.Set(sp);
			Ep.Set(nep);
			rr = cr;
		}

		/// <summary>
		/// Copies values into this arc's existing point objects rather than sharing obj's, and
		/// forces Fig_ARC whatever obj.Em held.
		/// </summary>
		public void Set(ClsArc obj) {
			Em.Set(obj.Em);
			Em.FigType = ClsElmType.Fig_ARC;
			Cp.Set(obj.Cp);
			rr = obj.rr;
			Sp.Set(obj.Sp);
			Ep.Set(obj.Ep);
			Ch = obj.Ch;
			Th = obj.Th;
			Fl = obj.Fl;
		}

		public void Set(ClsSetData obj) {
			Em.FigColor =obj.LineCol;
			Em.Layer = obj.Layer;
			Em.LineType = obj.LineType;
			Em.LineWidth = obj.LineWidth;
		}

		/// <summary>
		/// スタート位置終点位置を変更して円弧を返す
		/// </summary>
		/// <param name="sp">スタート位置</param>
		/// <param name="ep">終点位置</param>
		/// <returns></returns>
		public ClsArc Set(ClsXYZ sp, ClsXYZ ep) {
			// Only the coordinates are copied; nothing checks that sp and ep lie on the circle of
			// radius rr.
			Sp.Set(sp);
			Ep.Set(ep);
			return this;
		}

		/// <summary>
		/// Stores the caller's objects by reference, so later changes to cp, p1 or p2 by the caller
		/// move this arc as well.
		/// </summary>
		public void Set(ClsXYZ cp, double rl, ClsXYZ p1, ClsXYZ p2, int col) {
			Cp = cp;
			Sp = p1;
			Ep = p2;
			rr = rl;
			Em.FigColor = col;
		}

		/// <summary>
		/// It sets a new arc once
		/// </summary>
		/// <param name="sp"></param>
		/// <param name="ep"></param>
		/// <returns></returns>
		public ClsArc SetNew(ClsXYZ sp, ClsXYZ ep) {
			// Unlike Set(sp, ep), this arc is left untouched and the result owns its own point
			// objects.
			ClsArc arcNew=new ClsArc();
			arcNew.Set(this);
			arcNew.Sp.Set(sp);
			arcNew.Ep.Set(ep);
			return arcNew;
		}

		/// <summary>
		/// Angles are in radians and Sp and Ep are placed exactly on radius cr. Em is kept; Ch, Th
		/// and Fl are reset, because Set(ClsArc) copies them from a new default arc.
		/// </summary>
		public void Set(ClsXYZ cp, double cr, double sang, double eang) {
			ClsArc data=new ClsArc();
			data.rr = cr;
			data.Cp.Set(cp);
			data.Sp.Set(cp.polarToRect(cr, sang));
			data.Ep.Set(cp.polarToRect(cr, eang));
			data.Em.Set(Em);
			Set(data);
		}

		public void Set(ClsXYZ cp, double cr) {
			// Makes a full circle: both ends sit at the angle-0 point cp plus (cr, 0), which is
			// what IsCircle and the circle branches elsewhere test for.
			Cp.Set(cp);
			ClsXYZ op = new ClsXYZ(cp);
			op.x += cr;
			Sp.Set(op);
			Ep.Set(op);
			rr = cr;
		}

		public void Set(ClsElm em, ClsXYZ cp, double cr) {
			Em.Set(em);
			Cp.Set(cp);
			ClsXYZ op = new ClsXYZ(cp);
			op.x += cr;
			Sp.Set(op);
			Ep.Set(op);
			rr = cr;
		}

		public void Set(ClsXYZ cp, ClsXYZ sp, double ang) {
			// The radius comes from the 3D distance cp to sp, and a negative ang swaps the limits
			// so the stored arc still runs in increasing angle; for example sp at angle 0 with ang
			// -π/2 gives an arc from -π/2 to 0, whose Sp is no longer the given sp.
			rr = cp.Distance3D(sp);	// 中心と始点の距離
			double ss = cp.aTan3(sp);	// 始点の角度ラジアン
			double ee = ss+ang;			// 終点の角度(ang:ラジアン)
			if(ang<0) {
				double et = ss;
				ss = ee;
				ee=et;
			}
			Set(cp, rr, ss, ee);
		}

		public String toString() {
			// Comma-joined center, radius, Sp, Ep, Ch, Th and Fl as 0 or 1; Em is left out, unlike
			// Save.
			String st;
			st = Cp.toString()+","+rr+",";
			st += Sp.toString()+","+Ep.toString()+",";
			st +=Ch.ToString()+",";
			st += Th.ToString()+",";
			int fl=0;
			if(Fl) fl=1;
			st += fl.ToString();
			return st;
		}

		public string toStringCR() {
			string str;

			str = Cp.toString()+","+rr;
			return str;
		}

		/// <summary>
		/// The field order Em, Cp, rr, Sp, Ep, Ch, Th, Fl (0 or 1) must stay in step with
		/// Load(string), which reads by position.
		/// </summary>
		public string Save() {
			String str;
			// Save TEXT
			str = "";
			str = Em.Save()+",";
			str += Cp.Save()+",";
			str += rr+",";
			str += Sp.Save()+",";
			str += Ep.Save()+",";
			str +=Ch.ToString()+",";
			str += Th.ToString()+",";
			int fl=0;
			if(Fl) fl=1;
			str += fl.ToString();
			return str;
		}

		// sw   0-StartPoint
		//      1-EndPoint
		public ClsXYZList SavePoint(int sw, int no) {
			// SwStart gives the points in increasing angle from Sp; any other value gives the same
			// points reversed.
			ClsXYZList xyzList=new ClsXYZList();
			if(sw==SwStart) {
				xyzList = SavePointCCW(no);
			}
			else {
				xyzList = SavePointCW(no);
			}
			return   xyzList;
		}

		// 座標配列を作り円周に分割する。
		// no: 分割数
		public ClsXYZList SavePointCCW(int no) {
			// Splits the sweep into no equal steps and returns no + 1 points, Sp and Ep included;
			// no = 4 on an arc from 0 to 90 degrees gives Sp, 22.5, 45, 67.5 and Ep; with no of 1
			// or less the loop adds nothing, leaving just Sp and Ep.
			ClsXYZ angXYZ = getAngle();
			double ss = (angXYZ.y-angXYZ.x)/no;
			ClsXYZList xyzList=new ClsXYZList();
			xyzList.Add(Sp);
			double th = angXYZ.x;

			// 座標を配列に記録
			for (int i=1; i<no; i++) {
				th += ss;
				ClsXYZ p = new ClsXYZ();
				p = Cp.polarToRect(rr, th);
				xyzList.Add(p);
			}

			xyzList.Add(Ep);
			return  xyzList;
		}

		// 座標配列を作り円周に分割する。時計回り
		// no: 分割数
		public ClsXYZList SavePointCW(int no) {
			// Reverses the counter-clockwise list into fresh ClsXYZ copies, so the result shares
			// no objects with this arc.
			ClsXYZList xyzListCCW = SavePointCCW(no);
			ClsXYZList xyzListCW = new ClsXYZList();
			int ct = xyzListCCW.Count;
			for (int i=ct-1;i>=0;i--) {
				ClsXYZ pCCW = (ClsXYZ)xyzListCCW[i];
				ClsXYZ p = new ClsXYZ();
				p.Set(pCCW);
				xyzListCW.Add(p);
			}
			return xyzListCW;
		}

		/// <summary>
		/// CSVファイルを読み込む
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public ClsArc Load(string str) {
			// Em and the three points are read by their own Load methods; rr is cut out of str by
			// position.
			Em.Load(str);
			Cp.Load(0, str);
			// rr is taken from two characters past the first ')' in str up to the next comma, so
			// the line must have one separator and then the radius immediately after that first
			// ')'.
			int ii = str.IndexOf(")");
			string str1 = str.Substring(ii+2);
			ii = str1.IndexOf(",");
			rr = ClsValue.StrToDouble(str1.Substring(0, ii));
			Sp.Load(1, str);
			Ep.Load(2, str);
			// Ch and Th are comma fields 15 and 16; Fl is only read from field 17 when the comma
			// list has more than 16 entries, so shorter lines leave Fl false.
			Ch = ClsValue.GetDoubleCommaPos(str, 15);
			Th = ClsValue.GetDoubleCommaPos(str, 16);
			Fl = false;
			ArrayList strList = ClsValue.GetCtComma(str);
			if(strList.Count>16) {
				int f=ClsValue.GetIntCommaPos(str, 17);
				if(f>0) Fl=true;
			}

			return this;
		}

		/// <summary>
		/// The binary order is Em, Cp, Sp, Ep, rr, Ch, Th, Fl, which differs from the text layout
		/// where rr follows Cp; Load(int, BinaryReader) must read in exactly this order.
		/// </summary>
		public void Save(BinaryWriter objWriter) {
			Em.Save(objWriter);
			Cp.Save(objWriter);
			Sp.Save(objWriter);
			Ep.Save(objWriter);
			objWriter.Write(rr);
			objWriter.Write(Ch);
			objWriter.Write(Th);
			objWriter.Write(Fl);
		}

		/// <summary>
		/// Binary　ファイルを読み込む
		/// </summary>
		/// <param name="sw"></param>
		/// <param name="objReader"></param>
		/// <returns> -1(エラー) ファイルの終わり
		/// 0: 正常終了</returns>
		public int Load(int sw, BinaryReader objReader) {
			// With sw of 0 or less Em is not read, so the stream must have been written without
			// Em; on failure the fields read so far stay changed.
			try{
				if(sw>0) {
					Em.Load(objReader);
				}
				Cp.Load(objReader);
				Sp.Load(objReader);
				Ep.Load(objReader);
				rr=objReader.ReadDouble();
				Ch=objReader.ReadDouble();
				Th=objReader.ReadDouble();
				Fl=objReader.ReadBoolean();
			}
			catch (System.IO.EndOfStreamException e){
				MessageBox.Show(e.Message, "Check");
				return -1;
			}
			catch (System.IO.IOException e) {
				MessageBox.Show(e.Message, "Check");
				return -1;
			}
			return 0;
		}

		#region　ＧＤＩに描く。
		/// <summary>
		/// Deleted figures draw nothing; the color from Em.GetFigCol and Em.LineWidth are passed
		/// on, and d3 equal to 1 selects the polyline path.
		/// </summary>
		public void Draw(System.Drawing.Graphics Gp, ClsSetData cp,
			                 ClsLayer CLayer) {
			if(Em.ChkDel()) return;
			int col = Em.GetFigCol(cp);
			if(this.d3==1) {
				Draw3D(Gp, cp, CLayer, col, Em.LineWidth);
			}
			else {
				Draw(Gp, cp, CLayer, col, Em.LineWidth);
			}
		}

		/// <summary>
		/// col below 0 and wid below 1 fall back to Em's own color and width; the layer filter runs
		/// before any geometry is computed.
		/// </summary>
		public void Draw(Graphics Gp, ClsSetData Csd, ClsLayer CLayer, int col, int wid) {
			if(Gp==null) {
				return ;
			}
			if(Em.ChkDel()) return;
			// レイヤのチェック
			if(CLayer.ChkLayer(Em.Layer)==false)	return;
			if(this.d3==1) {
				Draw3D(Gp, Csd, CLayer, col, wid);
				return;
			}

			ClsXYZ angXYZ = new ClsXYZ();
			angXYZ = getAngle();
			// getAngle gives radians, which GDI+ needs in degrees.
			double ss = angXYZ.x*180/Math.PI;
			double ee = angXYZ.y*180/Math.PI;
			ClsXYZ p1 = new ClsXYZ();
			p1 = Cp.PosToDisp(Csd);
			ClsXYZ p2 = new ClsXYZ();
			p2 = Sp.PosToDisp(Csd);

			// The screen radius is the distance between the mapped center and mapped start, so
			// PosToDisp scaling and panning carry into the circle size; lx and ly are the bounding
			// square's corner at center minus radius.
			double rr = p1.Distance2D(p2);
			
			double lx = p1.x-rr;
			double ly = p1.y-rr;

			if(col<0) col=Em.FigColor;
			if(wid<1) wid=Em.LineWidth;

			System.Drawing.Pen myPen;
			myPen = new Pen(ClsColor.DefColor[col], wid);

			// Unknown line types fall back to a solid arc; the dot type uses the 5-unit length for
			// both its dots and its gaps.
			switch(Em.LineType) {
				case ClsLineType.LT_SolidLine:		// SolidLine
					drawSolidArc(Gp, myPen, lx, ly, rr, ss, ee);
					break;
				case ClsLineType.LT_DashLine:		// DashLine
					drawDashArc(Gp, myPen, Dash, DashLine, DotsLine, lx, ly, rr, ss, ee);
					break;
				case ClsLineType.LT_DotLine:		// DotLine
					drawDashArc(Gp, myPen, Dash, DotsLine, DotsLine, lx, ly, rr, ss, ee);
					break;
				case ClsLineType.LT_DashDot:		// DashDotLine
					drawDashArc(Gp, myPen, DashDot, DashLine, DotsLine, lx, ly, rr, ss, ee);
					break;
				case ClsLineType.LT_DashDotDot:		// DashDotDotLine
					drawDashArc(Gp, myPen,DashDotDot, DashLine, DotsLine, lx, ly, rr, ss, ee);
					break;
				default:
					drawSolidArc(Gp, myPen, lx, ly, rr, ss, ee);
					break;
			}
			myPen.Dispose();
		}

		/// <summary>
		/// Draws a 3D arc as short ClsLine segments, with z rising linearly from Sp.z to Ep.z with
		/// the angle.
		/// </summary>
		public void Draw3D(Graphics Gp, ClsSetData Csd, ClsLayer CLayer, int col, int wid) {
			if(Gp==null) {
				return ;
			}
			if(Em.ChkDel()) return;
			// レイヤのチェック
			if(CLayer.ChkLayer(Em.Layer)==false)	return;

			ClsXYZ angXYZ = new ClsXYZ();
			angXYZ = getAngle();
			double ss = angXYZ.x;
			double ee = angXYZ.y;
			ClsXYZ p1 = new ClsXYZ();
			ClsXYZ p2 = new ClsXYZ();

			double dang = Math.PI/180;	// 1度毎増加
			// The first point takes Sp's z directly, since polarToRect works only in the circle's
			// plane.
			p1	= Cp.polarToRect(rr, ss);
			p1.z = Sp.z;

			if(col<0) col=Em.FigColor;
			if(wid<1) wid=Em.LineWidth;

			// Steps one degree at a time while a full step still fits, so the last segment below
			// is the shorter remainder ending at Ep.
			for(;ss+dang<ee;) {
				ss += dang;
				p2 = Cp.polarToRect(rr, ss);
				// z is interpolated by the fraction of the sweep covered; with Sp.z 0, Ep.z 10 and
				// a 90 degree sweep, the point at 45 degrees gets z 5.
				p2.z = Sp.z + (ss-angXYZ.x)*(Ep.z-Sp.z)/
					(angXYZ.y-angXYZ.x);
				ClsLine work = new ClsLine();
				work.Em.FigColor = col;
				work.Em.LineWidth = wid;
				
				work.Set(p1, p2);
				work.Draw(Gp, Csd, CLayer);
				p1.Set(p2);
			}
			
			// Closing segment from the last stepped point to Ep itself, so the polyline ends
			// exactly on the stored end.
			ClsLine wp = new ClsLine();
			wp.Em.FigColor = col;
			wp.Em.LineWidth = wid;

			wp.Set(p1, Ep);
			wp.Draw(Gp, Csd, CLayer);
		}

		// pp: 描画する範囲の始点(pa)と終点(pb)
		public void Draw(Graphics Gp, ClsSetData Csd, ClsLayer CLayer,
			int col, int wid, ClsCrossPoint pp) {
			// Draws only the part from pp.pa to pp.pb, always solid and with the width from
			// Em.LineWidth in the 2D case.
			if(Gp==null) {
				return ;
			}
			if(Em.ChkDel()) return;
			// レイヤのチェック
			if(CLayer.ChkLayer(Em.Layer)==false)	return;
			// The 3D case draws a copy whose ends are replaced by pp.pa and pp.pb, moving pp.pb
			// onto the radius.
			if(this.d3==1) {
				ClsArc Wa = new ClsArc();
				Wa.Set(this);
				Wa.Set(Cp, rr, pp.pa, pp.pb);
				Wa.Draw3D(Gp, Csd, CLayer, col, wid);
				return;
			}

			ClsXYZ angXYZ = new ClsXYZ();
			// The angle range is taken from pp's two points around this arc's center, not from Sp
			// and Ep.
			angXYZ = getAngle(pp.pa, pp.pb);
			double ss = angXYZ.x*180/Math.PI;
			double ee = angXYZ.y*180/Math.PI;
			ClsXYZ p1 = new ClsXYZ();

			double fx, fy;
			p1 = Cp.PosToDisp(Csd);
			ClsXYZ p2 = new ClsXYZ();
			p2 = Sp.PosToDisp(Csd);

			double  rd = p1.Distance2D(p2);
			fx = p1.x-rd;
			fy = p1.y-rd;
			if(col<0) col=Em.FigColor;
			System.Drawing.Pen myPen;
			myPen = new Pen(ClsColor.DefColor[col], Em.LineWidth);
			
			drawSolidArc(Gp, myPen, fx, fy, rd, ss, ee);
			myPen.Dispose();
		}
		#endregion

		/// <summary>
		/// 線種ごとのドローイング
		/// </summary>
		/// <param name="Gp"></param>
		/// <param name="myPen"></param>
		/// <param name="LineType"></param>
		/// <param name="ma"></param>
		/// <param name="mb"></param>
		/// <param name="sx"></param>
		/// <param name="sy"></param>
		/// <param name="rl"></param>
		/// <param name="Sang"></param>
		/// <param name="Eang"></param>
		private void drawDashArc(Graphics Gp, Pen myPen,
			int LineType, double ma, double mb,
			double sx, double sy, double rl,
			double Sang, double Eang) {
			// Turns each length into degrees as length / radius × 180 / π; with rl 100 a 20-unit
			// dash spans about 11.46 degrees and a 5-unit dot about 2.86 degrees.
			double rac = 180/Math.PI;
			double jx = ma/rl*rac;	// 線部の角度
			double jy = mb/rl*rac;	// 点部の角度
			int	f=0;		// 終端チェック用
			double Ekk = Sang;
			// Each pass draws a dash and then advances by the dash and one gap; f counts pieces
			// clipped at Eang and stops the loop after the first clipped piece.
			while(Eang>Sang&&f==0) {
				Ekk = Sang+jx;
				if(Ekk>Eang) {
					f++;
					Ekk = Eang;
				}
				drawSolidArc(Gp, myPen, sx, sy, rl, Sang, Ekk);
				Sang +=jx+jy;
				// Dash-dot types add one dot per pass and dash-dot-dot types two, each followed by
				// a gap of twice the dot angle.
				if(LineType>1) {
					Ekk = Sang+jy;
					if(Ekk>Eang) {
						f++;
						Ekk = Eang;
					}
					drawSolidArc(Gp, myPen, sx, sy, rl, Sang, Ekk);
					Sang +=jy+jy;
				}
				if(LineType>2) {
					Ekk = Sang+jy;
					if(Ekk>Eang) {
						f++;
						Ekk = Eang;
					}
					drawSolidArc(Gp, myPen, sx, sy, rl, Sang, Ekk);
					Sang +=jy+jy;
				}
			}
		}

		/// <summary>
		/// Drawing Arc(Solid Line)
		/// </summary>
		/// <param name="Gp"></param>
		/// <param name="myPen"></param>
		/// <param name="sx">X left bottom</param>
		/// <param name="sy"></param>
		/// <param name="rl"></param>
		/// <param name="Sang"></param>
		/// <param name="Eang"></param>
		public void drawSolidArc(Graphics Gp, Pen myPen,
			double sx, double sy, double rl, 
			double Sang, double Eang) {
			// sx and sy are the bounding square's corner that Draw computes as center minus
			// radius, and rl is the radius in display units.
			if(Gp==null) {
				return ;
			}

			float diamiter =(float)(rl*2);

			// Shifts both angles up by whole turns until the start is non-negative, then lifts the
			// end until it is at least the start, so the sweep is never negative.
			while ( Sang<0) {				// 値調整
				Sang += 360;
				Eang += 360;
			}
			
			while ( Eang < Sang)			// 値調整
				Eang += 360;
			// Arcs smaller than 0.05 display units across are not drawn.
			if(diamiter>0.05) {
				// GDI+ measures angles clockwise from the x axis, so the range Sang to Eang is
				// passed as start 360 − Eang with sweep Eang − Sang, the same span mirrored about
				// the x axis; 30 to 120 gives start 240 and sweep 90.
				float DrawAng = (float)(360-Eang);	// マイナス角度
				float sweepAng = (float)(Eang - Sang);		// 回転角度
				if(sweepAng<0&&DrawAng<0) {
					sweepAng = (float)(360-Eang);	// マイナス角度を
					DrawAng = (float)(Eang - Sang);			// 合わせる。
				}
				else if(sweepAng<0) {
					sweepAng = (float)(360-Eang);	// マイナス角度を
					DrawAng = (float)(Eang - Sang);			// 合わせる。
				}

				int wType = 1;
				if(wType==1) {
					// Any exception from DrawArc is caught and ignored, so such an arc is simply
					// not drawn.
					try{
						Gp.DrawArc(myPen, (float)sx, (float)sy,
							diamiter, diamiter,
							DrawAng, sweepAng);	// グラフィクスにPenで円弧を書く
					}
					catch {}
				}
				else {
					IntPtr hDc = Gp.GetHdc();
					Color Col = ClsColor.DefColor[Em.FigColor];
					uint hPen = CreatePen(0, (uint)Em.LineWidth, (uint)Col.ToArgb());
					uint xPen= SelectObject(hDc, hPen);
					DArc(hDc, sx, sy, rl, Sang, Eang);
					Gp.ReleaseHdc(hDc);
				}
			}
		}

		/// <summary>
		/// Returns 1 when pp lies on the arc within rl or within rl of the center, and 0 for a
		/// deleted figure.
		/// </summary>
		public int search(ClsXYZ pp, double rl) {
			// result 0 - NG
			int result = 0;
			if(!Em.ChkDel()) {
				if(chkOnline(pp, rl)>0) result=1;	// 円弧上
				if(chkCenter(pp, rl)>0) result=1;	// 中心
			}
			return result;
		}

	#region　線上の線分の点がどこにあるか
		/// <summary>
		/// Uses the shared ClsCrossPoint.EPSS tolerance for both the distance and the endpoint
		/// tests.
		/// </summary>
		public int chkOnline( ClsXYZ pp) {
			return chkOnline(pp, ClsCrossPoint.EPSS);
		}

		/// <summary>
		/// With two candidate points, only those on this arc are kept and compacted so the first
		/// survivor sits in pa; with fewer than two, pq is copied unchanged without any check.
		/// </summary>
		public ClsCrossPoint chkOnLineCrossPoint(ClsCrossPoint pq) {
			ClsCrossPoint ret = new ClsCrossPoint();
			if(pq.cf>1) {		// 交点数2
				// pa
				int l1=this.chkOnline(pq.pa, ClsCrossPoint.EPSS);
				if(l1>0) {		// pa is online point
					ret.cf++;	// Count up
					ret.pa.Set(pq.pa);
				}
				// pb
				int l2=this.chkOnline(pq.pb, ClsCrossPoint.EPSS);
				if(l2>0) {		// pb is online point
					ret.cf++;	// Count up
					if(ret.cf==1) {
						ret.pa.Set(pq.pb);
					}
					else {
						ret.pb.Set(pq.pb);
					}
				}
			}
			else {
				ret.Set(pq);
			}
			return ret;
		}

		/// <summary>
		/// Inside this method rr is the distance tolerance, not the radius; the result is 0 when pp
		/// is off the arc, otherwise 1 or 2 for whichever end is nearer.
		/// </summary>
		public int chkOnline(ClsXYZ pp, double rr) {
			int	n=0;
			double ll = DistanceLP(pp);		// 格子点との距離
			double rs = pp.Distance3D(Sp);
			// A match with Sp gives 1 and a match with Ep gives 2; when both match, as on a full
			// circle, Ep wins.
			if(rs<ClsCrossPoint.EPSS) n=1;
			double re = pp.Distance3D(Ep);
			if(re<ClsCrossPoint.EPSS) n=2;
			// pp's angle is wrapped into the arc's range by whole turns; a point whose angle
			// cannot land there is off the arc and keeps 0.
			if(n==0&&ll<rr) {
				// 中心から格子点への角度
				double aa = Cp.aTan3(pp);
				ClsXYZ wxy = new ClsXYZ();
				wxy = getAngle();
				while(aa<wxy.x) aa += Math.PI*2;
				while(aa>wxy.y) aa -= Math.PI*2;

				if(wxy.x<=aa&&aa<=wxy.y) {
					// The nearer end is chosen by angle, not by straight-line distance; on an arc
					// from 0 to 90 degrees a point at 30 degrees returns 1.
					if(Math.Abs(aa-wxy.x)<Math.Abs(wxy.y-aa)) {
						n = 1;
					}
					else {
						n = 2;
					}
				}
			}
			return n;
		}

		/// <summary>
		/// 円周上に有る場合は１、ない場合は０
		/// </summary>
		/// <param name="pp">座標</param>
		/// <returns></returns>
		public int chkOnArc(ClsXYZ pp) {
			// Tests only the distance from the center against rr, ignoring the angular range, so
			// any point of the full circle passes.
			int wAns = 0;
			double ax = Cp.Distance3D(pp);
			if(Math.Abs(ax-rr)<ClsCrossPoint.EPSS) wAns = 1;
			return wAns;
		}

		/// <summary>
		/// 始点と終点のどちらが円周上有るか判定し、戻り値で返す
		/// 0-Line端部が円周上にないとき
		/// 1-sp 2-ep 3-両方
		/// </summary>
		/// <param name="Line"></param>
		/// <returns></returns>
		public int chkLineEdge(ClsLine Line) {
			// The result adds 1 for Line.Sp and 2 for Line.Ep, so 3 means both ends touch the
			// circle.
			int ret=0;
			int n = chkOnArc(Line.Sp);		// Linespが円周上にある
			if(n>0) ret++;
			n = chkOnArc(Line.Ep);			// Lineepが円周上にある
			if(n>0) ret+=2;
			return ret;
		}

		/// <summary>
		/// 中心点上かどうかを判定
		/// 中心座標からrr距離内にあるか判定
		/// </summary>
		/// <param name="pp">座標</param>
		/// <param name="rr">半径</param>
		/// <returns>3:中心座標にある。0:ない</returns>
		public int chkCenter(ClsXYZ pp, double rr) {
			// Here rr is the search radius around the center, and a hit returns 3 so it can be
			// told apart from chkOnline's 1 and 2.
			int n = 0;
			if(Cp.Distance3D(pp)<rr) n = 3;
			return n;
		}

		/// <summary>
		/// 格子点ppと線分との距離
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public double DistanceLP(ClsXYZ pp) {
			// Deleted figures return 999999 so they never win a nearest-figure search.
			double wl = 999999;
			if(Em.ChkDel()) {
				return wl;
			}
			double ll = Cp.Distance3D(pp);
			wl = Math.Abs(ll-rr);
			// For an open arc, a point within the angular range also counts its distance to either
			// end when that is smaller than the radial gap.
			if(!IsCircle()) {
				double wr = Cp.aTan3(pp);
				int n = chkAngle(wr);
				if(n==1) {
					double alR = Sp.Distance3D(pp);
					if(alR<wl) wl = alR;
					double alE=Ep.Distance3D(pp);
					if(alE<wl) wl = alE;
				}
				else {
					// Outside the angular range the radial gap is doubled, so points beyond the
					// ends rank farther away than points beside the arc.
					wl *= 2;
				}
			}
			return wl;
		}
		#endregion

		#region　線に対して直交です
		/// <summary>
		/// 格子点ppから線分におろす垂線と線分の交点
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsXYZ getVerticalPoint(ClsXYZ pp) {
			// Returns the point of the full circle nearest pp: the line through the center and pp
			// meets the circle at two opposite points, and the one closer to pp is kept.
			ClsCrossPoint pa = new ClsCrossPoint();
			ClsXYZ dat = new ClsXYZ(pp);
			// 中心点
			double r = pp.Distance3D(Cp);

			pa.pa.Set(pp);
			// 交点を求める
			pa = crsrl(Cp, pp);
			if(pa.cf==2) {
				double ra = pp.Distance3D(pa.pa);
				double rb = pp.Distance3D(pa.pb);
				dat.Set(pa.pa);
				if(ra>rb) {
					dat.Set(pa.pb);
				}
			}
			else {
				dat.Set(pa.pa);
			}
			return dat;
		}

		/// <summary>
		/// Like getVerticalPoint but limited to the arc: of the two points on the center line
		/// through pp, one on the arc is preferred, and when both lie on it the one nearer pp wins.
		/// </summary>
		public ClsXYZ getVerticalPoint2(ClsXYZ pp) {
			ClsCrossPoint pa = new ClsCrossPoint();
			ClsXYZ dat = new ClsXYZ(pp);
			ClsLine Objs = new ClsLine(Cp, pp);
			pa = crsrl(Objs);
			dat = pa.pa;

			// 交点を求める
			int n=0;
			// With at most one intersection, pa is returned without an arc check; when neither of
			// two points is on the arc, pa is returned.
			if(pa.cf>1) {
				n = this.chkOnline(pa.pa, ClsCrossPoint.EPSS);
				if(n==0) {
					n = this.chkOnline(pa.pb, ClsCrossPoint.EPSS);
					if(n>0) dat = pa.pb;

				}
				else {
					n = this.chkOnline(pa.pb, ClsCrossPoint.EPSS);
					if(n==0) {
						dat = pa.pa;
					}
					else {
						double ra = pp.Distance3D(pa.pa);
						double rb = pp.Distance3D(pa.pb);
						dat.Set(pa.pa);
						if(ra>rb) {
							dat.Set(pa.pb);
						}
					}
				}
			}
			return dat;
		}


		/// <summary>
		/// 指定した点(op)に最も近い円弧位置を返す
		/// </summary>
		/// <param name="op">指定した点</param>
		/// <returns></returns>
		public ClsXYZ GetBasePoint(ClsXYZ op) {
			// Candidates are the four axis-extreme points of the circle (right, left, top, bottom)
			// that lie on the arc; the one nearest op in 2D wins and earlier candidates win ties.
			ArrayList Ary = new ArrayList();
			ClsXYZ bp = new ClsXYZ(Cp);
			// x+
			bp.x += rr;
			int n = chkOnline(bp);
			if(n>0) Ary.Add(bp);
			// X-
			bp = new ClsXYZ(Cp);
			bp.x -= rr;
			n = chkOnline(bp);
			if(n>0) Ary.Add(bp);
			// Y+
			bp = new ClsXYZ(Cp);
			bp.y += rr;
			n = chkOnline(bp);
			if(n>0) Ary.Add(bp);
			// Y-
			bp = new ClsXYZ(Cp);
			bp.y -= rr;
			n = chkOnline(bp);
			if(n>0) Ary.Add(bp);
			// With no candidate on the arc, bp is still the bottom point Cp minus (0, rr) from the
			// last test, which is returned even though it lies off the arc.
			int ct = Ary.Count;
			if(ct>0) {
				bp = (ClsXYZ)Ary[0];
				if(bp!=null) {
					double rr1 = op.Distance2D(bp);
					for(int i=1; i<ct; i++) {
						ClsXYZ bp1 = (ClsXYZ)Ary[i];
						if(bp1!=null) {
							double torr = op.Distance2D(bp1);
							if(rr1>torr) {
								rr1 = torr;
								bp.Set(bp1);
							}
						}
					}
				}
			}
			return bp;
		}

		/// <summary>
		/// ppからオブジェクトの直交　を求める
		/// 引数指定する場合は、線分始点、終点のいずれかに垂直接続することを条件に
		/// 垂直接続交点座標を返し位置を決定する。
		/// 選択するポイントは円弧上にあれば、その位置から一番近い端部を引数
		/// 指定して下さい。
		/// </summary>
		/// <param name="pp">指定点</param>
		/// <param name="op">拘束条件点</param>
		/// <returns></returns>		
		public ClsXYZ getVerticalPoint3(ClsXYZ pp, ClsXYZ op) {
			// Like getVerticalPoint2, except that a point at the center is handled and ties
			// between two on-arc points are broken by op instead of pp.
			ClsCrossPoint pa = new ClsCrossPoint();
			ClsXYZ dat = new ClsXYZ(pp);
			ClsLine Objs = new ClsLine(Cp, pp);

			//（条件点の確認）
			double ch = Cp.Distance2D(pp);
			// At the center the direction to pp is undefined, so the line is drawn toward the
			// axis-extreme point nearest op.
			if(ch<ClsCrossPoint.EPSS) {		// 指定点がCp上にあるとき
				op = GetBasePoint(op);
				Objs.Set(pp, op);
			}
			pa = crsrl(Objs);
			dat = pa.pa;
			// 交点を求める
			int n=0;
			if(pa.cf>1) {
				n = this.chkOnline(pa.pa, ClsCrossPoint.EPSS);
				if(n==0) {
					n = this.chkOnline(pa.pb, ClsCrossPoint.EPSS);
					if(n>0) dat = pa.pb;

				}
				else {
					n = this.chkOnline(pa.pb, ClsCrossPoint.EPSS);
					if(n==0) {
						dat = pa.pa;
					}
					else {
						// Both points lie on the arc, so the one nearer the constraint point op
						// wins.
						double ra = op.Distance3D(pa.pa);
						double rb = op.Distance3D(pa.pb);
						dat.Set(pa.pa);
						if(ra>rb) {
							dat.Set(pa.pb);
						}
					}
				}
			}
			return dat;
		}
		#endregion

		#region　中点を求める
		/// <summary>
		/// Point at the mean of the start and end angles; on a full circle that is opposite Sp, and
		/// z stays at the ClsXYZ default.
		/// </summary>
		public ClsXYZ getMiddlePoint() {
			ClsXYZ xyz = new ClsXYZ();
			double th;

			ClsXYZ angXYZ = new ClsXYZ();
			angXYZ = getAngle();
			th=(angXYZ.x+angXYZ.y)/2;
			xyz.x = Cp.x + rr*Math.Cos(th);
			xyz.y = Cp.y + rr*Math.Sin(th);

			return xyz;
		}
		#endregion

		#region　交点を求める
		// 境界線のPointから接近した交点を求める
		// 中間点も交点
		public ClsCrossPoint cross(Object FigData) {
			// Dispatches on the runtime type name, so only ClsLine and ClsArc are handled; any
			// other figure returns a fresh ClsCrossPoint; intersections are with the full circle
			// and the line through the segment ends.
			ClsCrossPoint dat = new ClsCrossPoint();
			if(FigData.GetType().ToString()==ClsFigType.strClsLine)	{
				ClsLine obj= new ClsLine();
				obj.Set((ClsLine)FigData);
				dat = crsrl(obj);
			}
			if(FigData.GetType().ToString()==ClsFigType.strClsArc) {
				ClsArc objA= new ClsArc();
				objA.Set((ClsArc)FigData);
				dat = crsrr(objA);
			}
			return dat;
		}

		/// <summary>
		/// Reduces the intersections to the one compareNearPoint picks for pp.
		/// </summary>
		public ClsXYZ cross(Object FigData, ClsXYZ pp) {
			ClsCrossPoint dat = new ClsCrossPoint();
			if(FigData.GetType().ToString()==ClsFigType.strClsLine)	{
				ClsLine obj= new ClsLine();
				obj.Set((ClsLine)FigData);
				dat = crsrl(obj);
			}
			if(FigData.GetType().ToString()==ClsFigType.strClsArc) {
				ClsArc objA= new ClsArc();
				objA.Set((ClsArc)FigData);
				dat = crsrr(objA);
			}
			ClsXYZ dp = dat.compareNearPoint(pp);
			return dp;
		}

	#region　境界線のC側の交点をみつける
		// 境界線のPointから近くの方向の頂点を求める。
		public ClsXYZ CrossCornerD(Object FigData, ClsXYZ pp) {
			// Returns the intersection that compareNearPoint picks for the end of this arc farther
			// from pp.
			ClsCrossPoint dat = new ClsCrossPoint();
			if(FigData.GetType().ToString()==ClsFigType.strClsLine)	{
				ClsLine obj= new ClsLine();
				obj.Set((ClsLine)FigData);
				dat = crsrl(obj);
			}
			if(FigData.GetType().ToString()==ClsFigType.strClsArc) {
				ClsArc objA= new ClsArc();
				objA.Set((ClsArc)FigData);
				dat = crsrr(objA);
			}

			// xx starts at Sp and switches to Ep when Sp is the nearer end, so it always holds the
			// far end.
			double r1 = Sp.Distance3D(pp);
			double r2 = Ep.Distance3D(pp);
			ClsXYZ xx = new ClsXYZ();
			xx.Set(Sp);
			if(r1<r2) xx.Set(Ep);

			ClsXYZ dp = dat.compareNearPoint(xx);
			return dp;
		}
		#endregion 境界線のC側の交点をみつける

		#region　境界線交点の内、この円弧から遠い交点を求める

		// 境界線のPointから遠い方向の交点を求める。
		public ClsXYZ CrossCornerE(Object FigData, ClsXYZ pp) {
			// Line intersections are limited to the segment through GetCrsRLOnLine, while arc
			// intersections use the full circle; the one compareFarPoint picks for pp is returned.
			ClsCrossPoint dat = new ClsCrossPoint();
			if(FigData.GetType().ToString()==ClsFigType.strClsLine)	{
				ClsLine obj= (ClsLine)FigData;
				dat = GetCrsRLOnLine(obj);
			}
			if(FigData.GetType().ToString()==ClsFigType.strClsArc) {
				ClsArc objA= (ClsArc)FigData;
				dat = crsrr(objA);
			}

			ClsXYZ dp = dat.compareFarPoint(pp);
			return dp;
		}
		#endregion

		#region　円弧と線分の交点
		//　円弧と線分の交点
		// P1:直線の始点
		// P2:直線の終点
		// cf　交点数
		public ClsCrossPoint crsrl(ClsXYZ P1, ClsXYZ P2) {
			// Intersects the full circle with the infinite line through P1 and P2; the result
			// holds the count in cf and up to two points in pa and pb.
			ClsCrossPoint wrs = new ClsCrossPoint();
			ClsCrossPoint lrs = new ClsCrossPoint();
			wrs.Init();
			lrs.Init();
			ClsLine Objs = new ClsLine(P1,  P2);
			// A line at distance rr from the center within EPSS is treated as a tangent and handed
			// to crslrTangent, which avoids a near-zero discriminant below.
			double l1 = Objs.DistanceLP(Cp);
			if(Math.Abs(l1-rr)<ClsCrossPoint.EPSS) {
				ClsLine work = new ClsLine();
				work.Set(P1, P2);
				lrs = work.crslrTangent(Cp, rr);
				return lrs;
			}
			ClsXYZ pL = new ClsXYZ();
			ClsXYZ pE = new ClsXYZ();
			// Works in coordinates relative to the center so the circle equation becomes x² + y² =
			// rr².
			pL.x = P1.x-Cp.x;
			pL.y = P1.y-Cp.y;
			pE.x = P2.x-Cp.x;
			pE.y = P2.y-Cp.y;

			double ax, ay;
			ax = pE.x-pL.x;
			ay = pE.y-pL.y;
			// A near-vertical line has a fixed x, and y² = rr² − x² is written as (rr + x)(rr −
			// x); for x = 3 and rr = 5 that is 16, giving y = ±4.
			if(Math.Abs(ax)<ClsCrossPoint.EPS5) {
				wrs.pa.x = wrs.pb.x = pL.x;
				wrs.pa.y = (rr+pL.x)*(rr-pL.x);		// 中心からpL.xまでの直線が円弧とぶつかる距離
				if(wrs.pa.y>ClsCrossPoint.EPS5) {
					wrs.cf = 2;
					if(wrs.pa.y>ClsCrossPoint.EPSS) wrs.pa.y = Math.Sqrt(wrs.pa.y);
					wrs.pb.y = -wrs.pa.y;
				}
				else if(wrs.pa.y<-0.0023) {
					wrs.cf = 0;
				}
				else {
					wrs.cf = 1;
					wrs.pa.y = wrs.pb.y = 0;
				}
				lrs.Set(wrs);
			}
			else 	if(Math.Abs(ax)>Math.Abs(ay)) {
				// ay becomes the slope m and ax the intercept b of y = m x + b, and substituting
				// into the circle gives (m² + 1) x² + 2 m b x + (b² − rr²) = 0, solved by getkon;
				// with rr 5 and the line y = 3 this is x² − 16 = 0, giving (±4, 3).
				ay = ay/ax;
				ax = -ay*pL.x+pL.y;
				wrs.getkon((ay*ay+1), 2*ax*ay, (ax+rr)*(ax-rr));
				if(wrs.cf>0) {
					lrs.cf = wrs.cf;
					lrs.pa.x = wrs.pa.x;
					lrs.pb.x = wrs.pb.x;
					lrs.pa.y = wrs.pa.x*ay+ax;
					lrs.pb.y = wrs.pb.x*ay+ax;
				}
			}
			else {
				// Mirror of the branch above with x = m y + b, where ax is the slope and ay the
				// intercept.
				ax = ax/ay;
				ay = -ax*pL.y+pL.x;
				wrs.getkon((ax*ax+1), 2*ax*ay, (ay+rr)*(ay-rr));
				if(wrs.cf>0) {
					lrs.cf = wrs.cf;
					lrs.pa.y = wrs.pa.x;
					lrs.pb.y = wrs.pb.x;
					lrs.pa.x = wrs.pa.x*ax+ay;
					lrs.pb.x = wrs.pb.x*ax+ay;
				}
			}
			// Translates back to world coordinates; this also runs when there is no intersection,
			// so pa and pb then hold the center plus whatever values they already had.
			lrs.pa.x += Cp.x;
			lrs.pa.y += Cp.y;
			lrs.pb.x += Cp.x;
			lrs.pb.y += Cp.y;
			return lrs;
		}

		/// <summary>
		/// Uses copies of the segment ends, so the ClsLine is not changed.
		/// </summary>
		public ClsCrossPoint crsrl(ClsLine obj) {
			ClsCrossPoint wrs = new ClsCrossPoint();
			ClsXYZ pp1 = new ClsXYZ(obj.Sp);
			ClsXYZ pp2 = new ClsXYZ(obj.Ep);
			wrs = crsrl(pp1, pp2);
			return wrs;
		}

		// 格子点から最も近い方向の交点を求める。
		public ClsXYZ crsrl(ClsLine obj, ClsXYZ pp) {
			// Reduces the full-line intersections to the one compareNearPoint picks for pp.
			ClsCrossPoint wrs = crsrl(obj);
			ClsXYZ gp = wrs.compareNearPoint(pp);
			return gp;
		}
		#endregion

		#region　円弧の交点
		//　円弧の交点
		// Pc: 相手円の中心
		// Pr: 相手円の半径
		public ClsCrossPoint crsrr(ClsXYZ Pc, double Pr) {
			// Intersects this full circle with the circle of center Pc and radius Pr; coincident
			// centers give a fresh result with no points.
			ClsCrossPoint wrs = new ClsCrossPoint();
			ClsCrossPoint lrs = new ClsCrossPoint();
			wrs.Init();
			lrs.Init();
			ClsXYZL pL = new ClsXYZL();
			ClsXYZL pE = new ClsXYZL();
			pL.Set(Cp, rr);
			pE.Set(Pc, Pr);
			double ax, bb, r0, r1, r2;
			int lSw=0;
			double r =Cp.Distance2D(Pc);
			// Concentric circles either coincide or never meet, so no points are computed.
			if(r<ClsCrossPoint.EPSS) {
				return lrs;
			}

			pE.x -= pL.x;
			pE.y -= pL.y;
			bb = pE.x*pE.x+pE.y*pE.y;
			if(bb>0) {
				bb = Math.Sqrt(bb);
			}
			// r0 is near zero when the circles touch from outside (d = r1 + r2) and r1 when they
			// touch from inside (d = |r1 − r2|); either case sets lSw so getkon2 is used instead
			// of getkon.
			r0 = bb-pL.l-pE.l;
			if(Math.Abs(r0)<ClsCrossPoint.EPSS) {
				lSw=1;
			}
			r1 = bb-Math.Abs(pL.l-pE.l);
			if(Math.Abs(r1)<ClsCrossPoint.EPSS) {
				lSw=1;
			}

			// Centers farther apart than the radii sum, or one circle wholly inside the other,
			// give no intersection.
			if(r0>ClsCrossPoint.EPS5) {
				lrs.cf = 0;
			}
			else if(r1<-ClsCrossPoint.EPS5)	{
				lrs.cf = 0;
			}
			else {
				// Subtracting the two circle equations gives the radical line x dx + y dy = (r1² −
				// r2² + d²) / 2, and r2 holds its right-hand side.
				r2 = -(pE.l*pE.l-pL.l*pL.l-pE.x*pE.x-pE.y*pE.y)/2;
				// With the other center on the x axis, x is fixed; circles of radius 5 at (0,0)
				// and (8,0) give x = 32 / 8 = 4 and y² = 25 − 16 = 9, so (4, ±3).
				if(Math.Abs(pE.y)<ClsCrossPoint.EPSS) {
					wrs.pa.x = wrs.pb.x = r2/pE.x;
					wrs.pa.y = pL.l*pL.l-wrs.pa.x*wrs.pa.x;
					if(wrs.pa.y<-ClsCrossPoint.EPS5) {
						wrs.cf = 0;
					}
					else if(wrs.pa.y<ClsCrossPoint.EPSS) {
						wrs.cf = 1;
						wrs.pa.y = wrs.pb.y = 0;
					}
					else {
						wrs.cf = 2;
						if(wrs.pa.y>ClsCrossPoint.EPSS) wrs.pa.y = Math.Sqrt(wrs.pa.y);
						wrs.pb.y = -wrs.pa.y;
					}
					lrs.Set(wrs);
				}
				else 	if(Math.Abs(pE.x)<Math.Abs(pE.y)) {
					ax = -pE.x/pE.y;
					r2 = r2/pE.y;
					if(lSw>0) {
						wrs.getkon2((ax*ax+1), 2*ax*r2,
							(r2-pL.l)*(r2+pL.l));
					}
					else {
						wrs.getkon((ax*ax+1), 2*ax*r2,
							(r2-pL.l)*(r2+pL.l));
					}
					if(wrs.cf>0) {
						wrs.pa.y = wrs.pa.x*ax+r2;
						wrs.pb.y = wrs.pb.x*ax+r2;
					}
					lrs.Set(wrs);
				}
				else {
					// Here y is the free variable and x = ax y + r2; the roots map back into lrs
					// with x and y swapped.
					ax = -pE.y/pE.x;
					r2 = r2/pE.x;
					if(lSw>0) {
						wrs.getkon2((ax*ax+1), 2*ax*r2,
							(r2-pL.l)*(r2+pL.l));
					}
					else {
						wrs.getkon((ax*ax+1), 2*ax*r2,
							(r2-pL.l)*(r2+pL.l));
					}
					if(wrs.cf>0) {
						lrs.cf = wrs.cf;
						lrs.pa.y = wrs.pa.x;
						lrs.pb.y = wrs.pb.x;
						lrs.pa.x = lrs.pa.y*ax+r2;
						lrs.pb.x = lrs.pb.y*ax+r2;
					}
				}
			}
			// Translates back from this circle's center; the shift also runs when there is no
			// intersection.
			lrs.pa.x += pL.x;
			lrs.pa.y += pL.y;
			lrs.pb.x += pL.x;
			lrs.pb.y += pL.y;
			return lrs;
		}

		/// <summary>
		/// Uses only objA's center and radius, so objA's start and end have no effect.
		/// </summary>
		public ClsCrossPoint crsrr(ClsArc objA)	{
			ClsCrossPoint wrs = new ClsCrossPoint();
			ClsXYZ pC = new ClsXYZ(objA.Cp);
			double r = objA.rr;
			wrs = crsrr(pC, r);
			return wrs;
		}

		// ppに近い交点を求める
		public ClsXYZ CrsRRNearPoint(ClsArc objA, ClsXYZ pp) {
			// Returns null with no intersection, pa itself for one, otherwise the point nearer pp,
			// with pb winning ties; the object returned belongs to the ClsCrossPoint result.
			ClsCrossPoint wrs = new ClsCrossPoint();
			ClsXYZ pC = new ClsXYZ(objA.Cp);
			double r = objA.rr;
			// 交点を求める
			wrs = crsrr(pC, r);
			if(wrs.cf==0) {
				return null;
			}
			else if(wrs.cf==1) {
				return wrs.pa;
			}
			else {
				double d1 = pp.Distance3D(wrs.pa);
				double d2 = pp.Distance3D(wrs.pb);
				if(d1<d2) {
					return wrs.pa;
				}
				else {
					return wrs.pb;
				}
			}
		}

		// FarPointから遠い位置にあるほうを求める
		public ClsXYZ CrsRRNearPoint(ClsArc objA, ClsXYZ pp, ClsXYZ FarPoint) {
			// Despite its name, this returns the intersection farther from FarPoint; when both are
			// equally far within 1e-10 the one nearer pp is taken, and with no intersection the
			// result is null.
			ClsCrossPoint wrs = new ClsCrossPoint();
			ClsXYZ pC = new ClsXYZ(objA.Cp);
			double r = objA.rr;
			ClsXYZ wr = new ClsXYZ();
			// 交点を求める
			wrs = crsrr(pC, r);
			if(wrs.cf==0) {
				wr = null;
			}
			else if(wrs.cf==1) {
				wr.Set(wrs.pa);
			}
			else {
				double d1 = FarPoint.Distance3D(wrs.pa);
				double d2 = FarPoint.Distance3D(wrs.pb);
				if(Math.Abs(d1-d2)<0.0000000001) {
					d1 = pp.Distance3D(wrs.pa);
					d2 = pp.Distance3D(wrs.pb);
					if(d1<d2) {
						wr.Set(wrs.pa);
						return wr;
					}
					wr.Set(wrs.pb);
					return wr;
				}

				else if(d1<d2) {
					wr.Set(wrs.pb);
					return wr;
				}
				else {
					wr.Set(wrs.pa);
					return wr;
				}
			}
			return wr;
		}

		/// <summary>
		/// objAとの交点のうち、angle位置で判定した側の点を返す
		/// </summary>
		/// <returns></returns>
		public ClsXYZ CrsLeftSidePoint(ClsArc objA, double angle) {
			// Of two intersections, returns the one reached first when moving from angle in
			// increasing direction; pp is the point on this circle at that angle.
			ClsCrossPoint wrs = new ClsCrossPoint();
			ClsXYZ pC = new ClsXYZ(objA.Cp);
			double r = objA.rr;
			ClsXYZ pp = Cp.polarToRect(rr, angle);
			ClsXYZ wr = new ClsXYZ();

			// 交点を求める
			wrs = crsrr(pC, r);
			if(wrs.cf==0) {
				wr=null;
			}
			else if(wrs.cf==1) {
				wr = wrs.pa;
			}
			else {
				// work runs from pa to pb in increasing angle; if pp is on it, moving on from pp
				// reaches pb first, otherwise pp lies on the part from pb to pa and reaches pa
				// first.
				ClsArc work = new ClsArc(Cp, rr, wrs.pa, wrs.pb);
				int n = work.chkOnline(pp);
				if(n==0) wr = wrs.pa;
				else wr = wrs.pb;
			}
			return wr;
		}

		// 境界線と線分との交点
		public ClsCrossPoint GetCrsRROnLine(ClsArc AreaArc) {
			// Keeps only intersections lying on this arc, with AreaArc treated as a full circle; a
			// surviving point always ends up in pa.
			ClsCrossPoint wrs = new ClsCrossPoint();
			wrs = crsrr(AreaArc);
			// Online check
			if(wrs.cf==2) {
				int n1 = 0;
				if(chkOnline(wrs.pb)==0) n1 = 1;
				if(n1==1) wrs.cf--;
			}
			if(wrs.cf>0) {
				int n0 = 0;
				if(chkOnline(wrs.pa)==0) n0 = 1;
				if(n0==1) {
					wrs.cf--;
					if(wrs.cf==1) wrs.pa.Set(wrs.pb);
				}
			}
			return wrs;
		}

		// オフセットした円弧同士の交点をとる
		public ClsCrossPoint GetCrsRROnLine(ClsArc Arc, double OffR) {
			// Offsets both arcs by OffR with Offset(double) and intersects the results with
			// GetCrsRROnLine.
			ClsArc AL = this.Offset(OffR);
			ClsArc BL = Arc.Offset(OffR);
			ClsCrossPoint wrc = (AL.GetCrsRROnLine(BL));

			return wrc;
		}
		#endregion

		#region　線分と円弧の交点を求める
		/// <summary>
		/// Keeps only intersections lying on the segment Line; this arc is treated as its full
		/// circle here.
		/// </summary>
		public ClsCrossPoint GetCrsRLOnLine(ClsLine Line) {
			ClsCrossPoint wrs = new ClsCrossPoint();
			wrs = crsrl(Line);
			// Online check
			if(wrs.cf==2) {
				int n1 = 0;
				if(Line.chkOnline(wrs.pb)==0) n1 = 1;
				if(n1==1) wrs.cf--;
			}
			if(wrs.cf>0) {
				int n0 = 0;
				// Online check
				if(Line.chkOnline(wrs.pa)==0) n0 = 1;
				if(n0==1) {
					wrs.cf--;
					if(wrs.cf==1) wrs.pa.Set(wrs.pb);
				}
			}
			return wrs;
		}
		#endregion
		#endregion

		#region　ベクトル
		/// <summary>
		/// Sorts the points of pp by their angle along the arc from Sp and returns, through
		/// getTrimPoint, the pair that brackets pt's angle.
		/// </summary>
		public ClsCrossPoint getCrossPoint(ClsXYZ pt, ArrayList pp) {
			ClsCrossPoint wrs = new ClsCrossPoint();
			if(pp.Count>0) {
				ArrayList wxyz = new ArrayList();
				wxyz = getDistance(pp);
				// 距離、角度

				// 距離によるソート
				ArrayList Ary = new ArrayList();
				Ary = vectorXYZLSort(wxyz);

				// 線分切断位置の算出
				double xx = DistanceAng(pt);
				wrs = getTrimPoint(Ary, xx);
			}
			return wrs;
		}
		#endregion

		#region　円周上の角度位置
		// ppの中心からの角度を始点基準の範囲に合わせて返す
		public double DistanceAng(ClsXYZ pp) {
			// Returns pp's angle set against the arc's range: start and end become non-negative,
			// the end is lifted above the start, and pp's angle is raised until it exceeds the
			// start.
			double ang = Cp.aTan3(pp);
			double a1 = Cp.aTan3(Sp);
			double a2 = Cp.aTan3(Ep);
			if(a1<0) a1 += Math.PI*2;
			if(a2<0) a2 += Math.PI*2;
			while(a1>=a2) {
				a2 += Math.PI*2;
			}
			for(;a1>=ang;) {
				ang += Math.PI*2;
			}

			// On an open arc, angles beyond the end drop back one turn, so off-arc points rank
			// before the start; on an arc from 0 to 90 degrees a point at 120 degrees gives −240
			// degrees.
			if(!(Sp.Distance3D(Ep)<ClsCrossPoint.EPSS)) {
				// 円でないとき
				while(ang>a2) {
					ang -= Math.PI*2;
				}
			}
			return ang;
		}
		#endregion 

		#region　始点、終点が座標内にあるかないか
		// 始点、終点が座標内にあるかないか
		public int chkInArea(ClsXYZ sp, ClsXYZ ep) {
			// Returns 1 when the arc fits in the box spanned by sp and ep, and 0 otherwise or for
			// a deleted figure.
			int n = 0;
			if(Em.ChkDel())	return n;
			ClsXYZ p1 = new ClsXYZ();
			ClsXYZ p2 = new ClsXYZ();
			p1.Set(sp);
			p2.Set(ep);

			if(sp.x>ep.x) {
				p1.x = ep.x;
				p2.x = sp.x;
			}
			if(sp.y>ep.y) {
				p1.y = ep.y;
				p2.y = sp.y;
			}

			// 円弧の始点終点が面積内にあるかチェック
			if(Sp.chkInArea(sp, ep)>0) {
				if(Ep.chkInArea(sp, ep)>0) {
					n = 1;
				}
			}
			// 始点終点ともにエリア内でも、円弧の中間位置がエリア外の場合を排除
			ClsXYZ wp = new ClsXYZ();
			// An arc's extents are its ends plus any axis-extreme points it passes through, so
			// once both ends are inside, checking the four extreme points that lie on the arc is
			// enough.
			if(n==1) {
				wp.Set(Cp);
				wp.x += rr;
				if(chkOnline(wp, ClsCrossPoint.EPSS)>0) {
					if(wp.chkInArea(sp, ep)==0)
						n = 0;
				}
			}
			if(n==1) {
				wp.Set(Cp);
				wp.y += rr;
				if(chkOnline(wp, ClsCrossPoint.EPSS)>0) {
					if(wp.chkInArea(sp, ep)==0)
						n = 0;
				}
			}
			if(n==1) {
				wp.Set(Cp);
				wp.x -= rr;
				if(chkOnline(wp, ClsCrossPoint.EPSS)>0) {
					if(wp.chkInArea(sp, ep)==0)
						n = 0;
				}
			}
			if(n==1) {
				wp.Set(Cp);
				wp.y -= rr;
				if(chkOnline(wp, ClsCrossPoint.EPSS)>0) {
					if(wp.chkInArea(sp, ep)==0)
						n = 0;
				}
			}
			return n;
		}

		public int chkInAreaC(ClsArc AreaArc) {
			int n = 0;

			// Both ends must be strictly inside the area circle in 2D; then either full
			// containment or, for an open arc, having no crossing with the area circle gives 1.
			double r0 = Sp.Distance2D(AreaArc.Cp);
			if(r0<AreaArc.rr) {
				r0 = Ep.Distance2D(AreaArc.Cp);
				if(r0<AreaArc.rr) {
					r0 = Cp.Distance2D(AreaArc.Cp);
					// d + rr < R places the whole circle of this arc inside the area circle.
					if(r0+rr<AreaArc.rr) { 
						n = 1;
					}
					
					// Only an open arc is tested for crossings, since a closed circle must pass
					// the containment test above.
					r0=Sp.Distance2D(Ep);
					// 始点終点両方の円弧が入っているとき
					if(r0>ClsCrossPoint.EPSS) {
						ClsCrossPoint wrs=new ClsCrossPoint();
						wrs = GetCrsRROnLine(AreaArc);
						if(wrs.cf==0) {
							n = 1;
						}
					}
				}
			}
			return n;
		}
		#endregion

		#region　交点決定
		public ArrayList getDistance(ArrayList pp) {
			// Pairs each point with its DistanceAng value in a ClsXYZL, whose l field then holds
			// an angle, not a length.
			ArrayList Ary = new ArrayList();
			foreach (ClsXYZ obj in pp) {
				double ll = DistanceAng(obj);
				ClsXYZL pl = new ClsXYZL();
				pl.Set(obj, ll);
				Ary.Add(pl);
			}
			return Ary;
		}

		// ordered by length
		public ArrayList vectorXYZLSort(ArrayList pV) {
			// Selection sort by l in ascending order; it removes every entry from pV, so callers
			// must not need that list afterwards, and the earliest of equal values is taken first.
			ArrayList aa = new ArrayList();
			ClsXYZL aL=new ClsXYZL();
			ClsXYZL ba=new ClsXYZL();

			while(pV.Count>0) {
				int no = 0;

				for(int j=1; j<pV.Count; j++) {
					aL.Set((ClsXYZL)pV[no]);
					ba.Set((ClsXYZL)pV[j]);
					if(aL.l>ba.l) {
						no = j;
					}
				}

				aa.Add((ClsXYZL)pV[no]);
				pV.RemoveAt(no);
			}
			return aa;
		}

		/// <summary>
		/// 切断位置より大きいサインの線分が切断に適用する条件の線分
		/// </summary>
		/// <param name="pL"></param>
		/// <param name="xx"></param>
		/// <returns></returns>
		public ClsCrossPoint getTrimPoint(ArrayList pL, double xx) {
			// Picks the two sorted cut points around angle xx; pa and pb are the limits of the
			// piece to cut out, with Sp and Ep standing in when xx lies beyond the outermost cut
			// of an open arc.
			int no = -1;
			ClsXYZL buf = new ClsXYZL();
			ClsCrossPoint wq = new ClsCrossPoint();
			ArrayList mk=new ArrayList();
			for(int i=0; i<pL.Count; i++) {
				buf.Set((ClsXYZL)pL[i]);
				ClsXYZ chk=buf.getXYZ();
				int set=0;
				// On an open arc, cut points lying on Sp or Ep within EPS6 are dropped, since they
				// would give a zero-length piece.
				double ER = Sp.Distance3D(Ep);
				if(ER>ClsCrossPoint.EPS6) {
					// 溝づたいに歩かせたとき、求める角度が始点、終点と
					// なる場合は採用しない
					if(chk.Distance3D(Sp)<ClsCrossPoint.EPS6)
						set = 1;
					if(chk.Distance3D(Ep)<ClsCrossPoint.EPS6)
						set = 1;
				}
				if(set==0) mk.Add((ClsXYZL)pL[i]);
			}
			// no becomes the index of the first cut point past xx, or stays −1 when xx is past
			// them all.
			for(int i=0; i<mk.Count; i++) {
				buf.Set((ClsXYZL)mk[i]);
				if(xx<buf.l) {
					no = i;
					break;
				}
			}
			// On a full circle the pieces wrap around: before the first or after the last point
			// the bracket runs from the last point to the first, and fewer than two points leave
			// cf at 0.
			if(Sp.Distance3D(Ep)<ClsCrossPoint.EPSS) {
				wq.cf = 2;
				if(no==0) {
					if(mk.Count>1) {
						buf.Set((ClsXYZL)mk[no]);
						wq.pb = buf.getXYZ();
						no = mk.Count-1;
						buf.Set((ClsXYZL)mk[no]);
						wq.pa = buf.getXYZ();
					}
					else {
						wq.cf = 0;
					}
				}
				else if(no==-1) {
					if(mk.Count>1) {
						buf.Set((ClsXYZL)mk[0]);
						wq.pb = buf.getXYZ();
						no = mk.Count-1;
						buf.Set((ClsXYZL)mk[no]);
						wq.pa = buf.getXYZ();
					}
					else {
						wq.cf = 0;
					}
				}
				else if(no>0) {
					buf.Set((ClsXYZL)mk[no]);
					wq.pb = buf.getXYZ();
					no--;
					buf.Set((ClsXYZL)mk[no]);
					wq.pa = buf.getXYZ();
				}
				else {
					wq.cf = 0;
				}
			}
			else {
				// On an open arc with cut points at 60 and 120 degrees and xx at 90, no is 1 and
				// the result is the 60 to 120 piece; with no cut points, the whole arc from Sp to
				// Ep is returned.
				wq.cf = 2;
				if(mk.Count==0) {
					wq.pa = Sp;
					wq.pb = Ep;
				}
				else if(no==0) {
					wq.pa = Sp;
					buf.Set((ClsXYZL)mk[no]);
					wq.pb = buf.getXYZ();
				}
				else if(no==-1) {
					no = mk.Count-1;
					buf = (ClsXYZL)mk[no];
					wq.pa = buf.getXYZ();
					wq.pb = Ep;
				}
				else {
					buf.Set((ClsXYZL)mk[no-1]);
					wq.pa.Set(buf.getXYZ());
					buf.Set((ClsXYZL)mk[no]);
					wq.pb.Set(buf.getXYZ());
				}
			}
			return wq;
		}
		#endregion

		public ClsArc extArc(double ext, ClsXYZ pp) {
			ClsArc wrc = new ClsArc();
			wrc.Set(this);
			// The end nearer pp is extended by arc length ext, which is the angle ext / rr in
			// radians; rr 10 and ext 5 give 0.5 rad, about 28.6 degrees.
			int io = whichNearEdge(pp);
			
			// Rad角度     lj=1
			double jr = ext/rr;

			// 角度
			ClsXYZ xR = new ClsXYZ();
			xR = getAngle();

			ClsXYZ xq = new ClsXYZ();
			if(io==0) {
				// Set with a negative angle returns only the added piece, running from jr before
				// Sp up to Sp.
				wrc.Set(Cp, Sp, -jr);
				// When the gap left on the circle (2π minus the sweep) is smaller than jr, the
				// piece is cut back to exactly that gap so it cannot overlap the arc.
				if(Math.PI*2- xR.y+ xR.x<jr) {
					xq = wrc.getAngle();
					wrc.Set(Cp, rr, xR.y, xq.y);
				}
			}
			else if(io==1) {
				// At the Ep end the added piece runs from Ep to jr past it, and it is cut back to
				// the gap in the same way.
				wrc.Set(Cp, Ep, jr);
				if(Math.PI*2- xR.y+ xR.x<jr) {
					xq = wrc.getAngle();
					wrc.Set(Cp, rr, xq.x, xR.x);
				}
			}
			return wrc;
		}

		#region　線のはじと離散停止点の角度を求める
		/// <summary>
		/// 線のはじと離散停止点の角度を求める
		/// </summary>
		/// <returns></returns>
		public ClsXYZ getAngle() {
			// Start angle in x and end angle in y, both in radians.
			ClsXYZ ang = new ClsXYZ();
			ang = getAngle(Sp, Ep);
			return ang;
		}
		// 円弧の角度を求める
		public double getAngleDistance() {
			// The sweep in radians, in (0, 2π]; a full circle gives 2π.
			ClsXYZ ang = new ClsXYZ();
			ang = getAngle(Sp, Ep);
			while(ang.y<=ang.x) {
				ang.y += Math.PI*2;
			}
			double ss = Math.Abs(ang.y-ang.x);
			return ss;
		}


		public double getAngle(ClsXYZ pp) {
			// 中心からpp点までの角度の差
			ClsXYZ angXYZ = getAngle(Sp, Ep);
			double ang = Cp.aTan3(pp);	
			double s = angXYZ.x;
			double e = angXYZ.y;
			for(;ang<s;)
			 	ang += Math.PI*2;
			// Beyond the end, the point stays past e only if it is closer to e than to the next
			// turn's start; on an arc from 0 to 90 degrees a point at 350 degrees comes back as
			// −10.
			if(ang>e) {
				s += Math.PI*2;
				double r0 = Math.Abs(ang-e);	// e>ang
				double r1 = Math.Abs(ang-s);	//s>ang
				if(r0>r1)
					ang -= Math.PI*2;
			}
			
			return ang;
		}

		/// <summary>
		/// Start角度を返す
		/// </summary>
		/// <returns></returns>
		public double getAngleSp() {
			ClsXYZ angXYZ = getAngle(Sp, Ep);
			return angXYZ.x;
		}
		/// <summary>
		/// End角度を返す
		/// </summary>
		/// <returns></returns>
		public double getAngleEp() {
			ClsXYZ angXYZ = getAngle(Sp, Ep);
			return angXYZ.y;
		}
		
		/// <summary>
		/// x is wrapped into [−π, π], and y is wrapped likewise and then raised by 2π until it
		/// exceeds x, so the sweep lies in (0, 2π]; a start at 170 and end at −170 degrees give 170
		/// and 190.
		/// </summary>
		public ClsXYZ getAngle(ClsXYZ sp, ClsXYZ ep) {
			ClsXYZ angXYZ = new ClsXYZ();

			// 中心からSPまでの角度
			// 求める
			angXYZ.x = Cp.aTan3(sp);
			// 中心からEPまでの角度
			// 求める
			angXYZ.y = Cp.aTan3(ep);

			while(angXYZ.x<-Math.PI)
				angXYZ.x += Math.PI*2;
			while(angXYZ.x> Math.PI)
				angXYZ.x -= Math.PI*2;
			while(angXYZ.y<-Math.PI) 
				angXYZ.y += Math.PI*2;
			while(angXYZ.y> Math.PI)
				angXYZ.y -= Math.PI*2;

			while(angXYZ.x>=angXYZ.y)
				angXYZ.y += Math.PI*2;
			return angXYZ;
		}
		#endregion

		#region　線のまっすぐいった方向と離れた方向
		public ClsXYZ getDirectionPLeft(ClsXYZ sp, ClsXYZ pp) {
			// When sp lies outside the circle, Sp is returned unless pp is farther from sp than
			// the center is, in which case Ep is; inside or on the circle the answer is Ep.
			ClsXYZ pk= new ClsXYZ();
			double r0 = pp.Distance3D(sp);
			double r2 = Cp.Distance3D(sp);
			if(r2>rr) {
				pk.Set(Sp);
				if(r0>r2) pk.Set(Ep);
			}
			else {
				pk.Set(Ep);
			}
			return pk;
		}

		public ClsXYZ getDirectionPRight(ClsXYZ sp, ClsXYZ pp) {
			// Mirror of getDirectionPLeft with the roles of Sp and Ep exchanged.
			ClsXYZ pk= new ClsXYZ();
			double r0 = pp.Distance3D(sp);
			double r2 = Cp.Distance3D(sp);
			if(r2>rr) {
				pk.Set(Ep);
				if(r0>r2) pk.Set(Sp);
			}
			else {
				pk.Set(Sp);
			}
			return pk;
		}
		#endregion
	
		#region　オフセットを作る
		// offSet
		public ClsArc offSet(double ll, ClsXYZ pp) {
			// Offsets away from pp's side: outside the circle the radius grows by ll, inside it
			// shrinks; a pp exactly on the radius returns an empty default arc.
			ClsArc dat = new ClsArc();
			ClsXYZ ang = new ClsXYZ();
			ang = getAngle();
			double cc = Cp.Distance3D(pp);
			if(cc>rr) {
				//外側
				dat.Set(Cp, rr+ll, ang.x, ang.y);
			}
			else if(cc<rr) {
				// 内側
				dat.Set(Cp, rr-ll, ang.x, ang.y);
			}

			return dat;
		}
		
		// offSet
		/// <summary>
		/// ll分、円弧を平行にする。
		/// </summary>
		/// <param name="ll">半径の並行移動移動量</param>
		/// <returns></returns>
		public ClsArc offSet(double ll) {
			// Keeps the end angles and places both ends on radius rr + ll; a radius of zero or
			// less returns null, which callers take as nothing to draw.
			ClsArc dat=new ClsArc(); 
			double rr1 = Cp.aTan3(Sp);
			double rr2 = Cp.aTan3(Ep);
			double rr0=rr+ll;
			if(rr0>0) {
				dat.Set(Cp, rr+ll, rr1, rr2);
			}
			else {
				dat=null;			// 描画しない
			}

			return dat;
		}
		#endregion

		// 角度の差
		#region　対象となる座標（角度）の位置を求める
		/// <summary>
		/// 角度の差
		/// 座標位置がSp以下のとき角度が加算され、SpとEpの範囲内にセットされる
		/// Spより小さい位置ならば、一回転追加される。
		/// SpとEpの間には収まる。
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public int chkAngle(ClsXYZ pp)	{
			// Returns 1 only when pp's angle lies strictly between the start and end, so points
			// exactly on an end give 0.
			int ret = 0;
			double a1 = Cp.aTan3(Sp);
			double a2 = Cp.aTan3(Ep);

			while(a1<0)
				a1 += Math.PI*2;
			while(a1>=a2) {
				a2 += Math.PI*2;
			}
			double ang=Cp.aTan3(pp);
			for(;a1>ang;)
				ang += Math.PI*2;

			// a2 -> ang -> a1
			if(a1<ang && ang<a2) ret = 1;
			return ret;
		}

		/// <summary>
		/// 角度の差
		/// ポイントpangがSP-EPの間にあるかの判定
		/// a1<ppangle<a2　?1:0  
		/// </summary>
		/// <param name="pang"></param>
		/// <returns></returns>
		public int chkAngle(double pang)	{
			// Same strict test for an angle pang given in radians; pang is raised by whole turns
			// until it reaches the start angle.
			int ret = 0;
			double a1 = Cp.aTan3(Sp);
			double a2 = Cp.aTan3(Ep);

			while(a1<0)
				a1 += Math.PI*2;
			while(a1>=a2)
				a2 += Math.PI*2;
			for(;a1>pang;)
				pang += Math.PI*2;

			// a2 -> ang -> a1
			if(a1<pang && pang<a2) ret = 1;
			return ret;
		}
		#endregion

		public int chkAngle()	{
			// Returns 1 when the sweep exceeds π, which includes every full circle.
			ClsXYZ ang = getAngle();
			double PIFlg = Math.Abs(ang.y-ang.x);
			int ret = 0;
			if(Math.Abs(PIFlg)>Math.PI) ret = 1;
			return ret;
		}

		#region　線と円弧
		// 線と円弧
		public int chkTangentCircle(int io, ClsArc Obj) {
			// Returns 1 when the circles touch from outside (d = r1 + r2) or from inside (d = |r1
			// − r2|) within 0.0002.
			double pp = 0.0002;
			double wr0=0, wr1;
			double sr = Cp.Distance2D(Obj.Cp);
			if(io>0) {
				wr0 = Math.Abs(sr-rr-Obj.rr);
				wr1 = Math.Abs(sr-Math.Abs(rr-Obj.rr));
			}
			else {
				wr0 = Math.Abs(sr-rr-Obj.rr);
				wr1 = Math.Abs(sr-Math.Abs(rr-Obj.rr));
			}
			int n = 0;
			if(wr0<pp) 
				n = 1;
			if(wr1<pp)
				n = 1;
			return  n;
		}
		#endregion

		#region　円弧と円弧
		// 円弧と円弧
		public int chkC(int io, ClsArc Obj) {
			// io 1 tests outside tangency within 0.0002; otherwise d − |r1 − r2| below 0.0002 also
			// holds when one circle lies inside the other, for example d 1, r1 5, r2 2.
			int n = 0;
			double sr = Cp.Distance2D(Obj.Cp);
			double wr0;
			double wr1;
			if(io==1) {
				wr0 = Math.Abs(sr-rr-Obj.rr);
				if(wr0<0.0002) n = 1;
			}
			else {
				wr1 = sr-Math.Abs(rr-Obj.rr);
				if(wr1<0.0002)
					n = 1;
			}
			return  n;
		}
		#endregion

		#region　同じ円弧であるかどうかの判定
		public bool IsSame(ClsArc obj) {
			bool ret=false;
			// Points compare within EPSS but the radius must be exactly equal, so radii that
			// differ by rounding fail.
			if(Cp.Distance3D(obj.Cp)<ClsCrossPoint.EPSS&&
				Sp.Distance3D(obj.Sp)<ClsCrossPoint.EPSS&&
				Ep.Distance3D(obj.Ep)<ClsCrossPoint.EPSS&&
				rr==obj.rr) {
				ret =true;
			}
			return ret;
		}
		#endregion

		#region　角度から円周上の座標
		public ClsXYZ SetAngle(double th) {
			// Point on the circle at angle th in radians; z stays at the ClsXYZ default.
			ClsXYZ p1 = new ClsXYZ();
			p1.x = Cp.x+rr*Math.Cos(th);
			p1.y = Cp.y+rr*Math.Sin(th);
			return p1;
		}
		#endregion

		#region　端部と指定点の判定(始点か終点)
		/// <summary>
		/// 指定点が端部にあるか判定
		/// 0-なし
		/// 1-Sp
		/// 2-Ep
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="eps">両端距離</param>
		/// <returns></returns>
		public int searchEdge(ClsXYZ pp, double eps) {
			// The eps argument is replaced by EPSS, so the tolerance is fixed; a match with Ep
			// overrides one with Sp.
			eps = ClsCrossPoint.EPSS;
			int ret = 0;
			double ax = Sp.Distance3D(pp);
			if(ax<eps) ret = 1;
			ax = Ep.Distance3D(pp);
			if(ax<eps) ret = 2;
			return ret;
		}
		/// <summary>
		/// 指定した座標に対して端部(Sp, Ep)に近い方を返す
		/// 円の場合はspが内側なら1、外側なら2。
		/// </summary>
		/// <param name="sp"></param>
		/// <param name="pp"></param>
		/// <returns></returns>
		public int searchEdge2(ClsXYZ sp, ClsXYZ pp) {
			// A full circle has no distinct ends, so it answers by whether sp lies strictly inside
			// the circle (1) or not (2); an open arc reports which end pp matches, or 0.
			int ret = 0;
			if(IsCircle()) {		// Sp==Ep
				double dd=Cp.Distance2D(sp);
				if(dd<rr) {
					ret = 1;
				}
				else {
					ret = 2;
				}
				return ret;
			}
			double ax = Sp.Distance3D(pp);
			if(ax<ClsCrossPoint.EPSS) ret = 1;
			ax = Ep.Distance3D(pp);
			if(ax<ClsCrossPoint.EPSS) ret = 2;
			return ret;
		}

		/// <summary>
		/// 指定した位置と、SpEpの座標どちらか近い方を返す
		/// 0-Sp 1-Ep
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public int whichNearEdge(ClsXYZ pp) {
			// Ties go to Sp.
			int ret = 0;
			double r0 = Sp.Distance3D(pp);
			double r1 = Ep.Distance3D(pp);
			if(r0>r1) ret = 1;
			return ret;
		}

		/// <summary>
		/// 線の縁部のどちらか近い座標を返す
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsXYZ GetEdgePoint(ClsXYZ pp) {
			// Arcの基準点
			ClsXYZ xx = GetBasePoint(pp);
			// Chooses between the axis-extreme point nearest pp and the end on pp's angular side,
			// whichever is closer; an end is returned as the arc's own object, not a copy.
			int io = whichNearEdgeAng(pp);
			ClsXYZ n = Sp;
			if(io==2) n = Ep;
			double ll = pp.Distance3D(xx);
			// ppからSpかEpの距離
			double ll1 = pp.Distance3D(n);
			if(ll<ll1)
				n = xx;

			return n;
		}

		/// <summary>
		/// 円弧の中間座標を求める
		/// </summary>
		/// <returns></returns>
		public ClsXYZ GetMiddlePoint() {
			// Same midpoint as getMiddlePoint, computed through polarToRect.
			ClsXYZ wa = getAngle();
			double ap=(wa.x+wa.y) * 0.5;
			ClsXYZ xx = Cp.polarToRect(rr, ap);
			return xx;
		}

		/// <summary>
		/// pp点線上の始点終点を求める(現在対象物以外の端部）
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsXYZ GetEdgePointOp(ClsXYZ pp) {
			// whichNearEdgeAng returns 1 or 2, so this gives the end on the far side from pp; the
			// arc's own object is returned.
			int io = whichNearEdgeAng(pp);
			ClsXYZ xx=Sp;
			if(io==1) xx = Ep;
			return xx;
		}

		/// <summary>
		/// pp点に近い線上の始点終点を変更する
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsArc SetEdgePoint(ClsXYZ pp) {
			// pp itself becomes the end, so later changes to pp move this arc.
			int io = whichNearEdgeAng(pp);
			if(io==1) Sp = pp;
			if(io==2) Ep = pp;
			return this;
		}

		/// <summary>
		/// 近い線上の端部を変更する
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsArc SetEdgePoint(ClsXYZ pp, ClsXYZList pList) {
			// An end found in pList stays fixed and the other end moves to pp; otherwise the end
			// nearer pp in distance moves, and pp is stored by reference.
			int n = pList.ChkSame(Sp);
			if(n==1) {
				Ep = pp;
			}
			else {
				n = pList.ChkSame(Ep);
				if(n==1) {
					Sp = pp;
				}
				else {
					int io = whichNearEdge(pp);
					if(io==0) Sp = pp;
					if(io==1) Ep = pp;
				}
			}
			return this;
		}

		/// <summary>
		/// ll分外側へ円弧の角度を計算して送り位置を返す
		/// Frw=ff*(rr-ll)/(rr+ll)
		/// </summary>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ClsXYZ GetOffsetSp(double ll) {
			// Point on radius rr + ll whose angle is ll / (rr + ll) radians past the start, so it
			// sits ll along that larger circle; rr 10 and ll 2 give about 0.167 rad, 9.55 degrees.
			double ang = getAngleSp();
			double r0 = ll/(rr+ll);
			// rr=rr   ang-SP　位置での接線角度
			ClsXYZ pp = Cp.polarToRect(rr+ll, ang+r0);
			return pp;
		}
		/// <summary>
		/// ll分外側へ円弧の角度を計算して送り位置を返す
		/// 切削方向が対象物とは逆向きの方向に移動しない。
		/// Frw=ff*(rr-ll)/(rr+ll)
		/// </summary>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ClsXYZ GetOffsetEp(double ll) {
			// Same step as GetOffsetSp, taken back from the end angle.
			double ang = getAngleEp();
			double r0 = ll/(rr+ll);
			// rr=rr   ang-EP　位置での接線角度
			ClsXYZ pp = Cp.polarToRect(rr+ll, ang-r0);
			return pp;
		}
		/// <summary>
		/// pb点を基準に線の始点終点を変更する
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="pb"></param>
		/// <returns></returns>
		public ClsArc SetEdgePoint(ClsXYZ pp, ClsXYZ pb) {
			// SpにPbが同位置ならばEpを移動
			double r0 = Sp.Distance3D(pb);
			double r1 = Ep.Distance3D(pb);
			// An end that coincides with pb stays, and the other one moves to pp; if neither
			// coincides, the end on pp's angular side moves.
			if(r0<ClsCrossPoint.EPSS) {
				Ep = pp;
			}
			else if(r1<ClsCrossPoint.EPSS) {
				Sp = pp;
			}
			else {
				int io = whichNearEdgeAng(pp);
				if(io==1) Sp = pp;
				if(io==2) Ep = pp;
			}
			return this;
		}

		/// <summary>
		/// pAに近い側を始点にして端部を設定する
		/// </summary>
		/// <param name="pA"></param>
		/// <param name="pB"></param>
		/// <returns></returns>
		public ClsArc SetEdgePoint2(ClsXYZ pA, ClsXYZ pB) {
			// The given point nearer the current Sp becomes Sp and the other Ep; both are stored
			// by reference.
			double r0=Sp.Distance3D(pA);
			double r1=Sp.Distance3D(pB);
			if(r0<r1) {
				Sp = pA;
				Ep = pB;
			}
			else {
				Sp = pB;
				Ep = pA;
			}
			return this;
		}

		// 一定切りすぎがある。
		// 収束演算に使う(p0を収束距離以内で近似する点にする。
		public ClsXYZ ChkOvCutPoint(ClsXYZ pp, ClsXYZ op, ClsXYZ pt, double ll) {
			// Builds the arc between pt and op on pt's side and, when pp falls off it, snaps pp to
			// GetEdgePoint; otherwise pp is returned unchanged.
			int io = whichNearEdgeAng(pt);
			ClsXYZ xZ = pp;
			ClsArc wa = new ClsArc();
			if(io==1) {
				// ppが残す位置
				wa.Set(Cp, rr, pt, op);
				io = wa.chkOnline(pp, ClsCrossPoint.EPSS);
				if(io==0) {
					xZ = GetEdgePoint(pp);
				}
			}
			else if(io==2) {
				// ppが切る位置
				wa.Set(Cp, rr, op, pt);
				io = wa.chkOnline(pp, ClsCrossPoint.EPSS);
				if(io==0) {
					xZ = GetEdgePoint(pp);
				}
			}
			return xZ;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="ps">現在座標</param>
		/// <param name="po">終点座標</param>
		/// <param name="NcRL">ncrl 1-RD 2-LU</param>
		/// <param name="ll">Lead距離</param>
		/// <returns></returns>
		public ClsArc GetStartArc(ClsXYZ ps, ClsXYZ po, int NcRL, double ll) {
			// ang is the direction from ps to po; when po coincides with an end, it turns by −90
			// degrees for NcRL 1 and by +90 degrees otherwise, and cp1 lies ll from cp in that
			// direction.
			ClsLine LL = new ClsLine(ps, po);
			ClsXYZ cp=LL.getLengthPoint(po, po, ll);

			// 角度を求める		:X+方向
			double ang = ps.aTan3(po);
			int io = searchEdge(po, ClsCrossPoint.EPSS);
			if(io==1) {
				if(NcRL==1) {
					ang = ang-Math.PI/2;	// RD
				}
				else {
					ang = ang+Math.PI/2;	// LU
				}
			}
			else if(io==2) {
				if(NcRL==1) {
					ang = ang-Math.PI/2;	// RD
				}
				else {
					ang = ang+Math.PI/2;	// LU
				}
			}

			// エンドが円弧
			ClsXYZ cp1=new ClsXYZ();
			cp1 = cp.polarToRect(ll, ang);
			ClsArc lij=new ClsArc();
			// The order of the ends picks the turning direction: NcRL 1 runs from cp1 into po,
			// other values from po to cp1; Set moves the end onto radius ll.
			if(NcRL==1) {		// NcRL==1(RD)
				lij.Set(cp, ll, cp1, po);
			}
			else {
				lij.Set(cp, ll, po, cp1);
			}
			return lij;
		}

		/// <summary>
		/// 終端のリード円弧を求める
		/// </summary>
		/// <param name="ps"></param>
		/// <param name="po"></param>
		/// <param name="NcRL"></param>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ClsArc GetEndArc(ClsXYZ ps, ClsXYZ po, int NcRL, double ll) {
			// Mirror of GetStartArc: the quarter turn goes the other way and the ends are swapped,
			// so the arc leaves po instead of entering it.
			ClsLine LL = new ClsLine(ps, po);

			ClsXYZ cp=LL.getLengthPoint(po, po, ll);

			// 角度を求める		:X+方向
			double ang = ps.aTan3(po);
			int io = searchEdge(po, ClsCrossPoint.EPSS);
			if(io==1) {
				if(NcRL==1) {
					ang = ang+Math.PI/2;	// RD
				}
				else {
					ang = ang-Math.PI/2;	// LU
				}
			}
			else if(io==2) {
				if(NcRL==1) {
					ang = ang+Math.PI/2;	// RD
				}
				else {
					ang = ang-Math.PI/2;	// LU
				}
			}

			// エンドが円弧
			ClsXYZ cp1=new ClsXYZ();
			cp1 = cp.polarToRect(ll, ang);
			ClsArc lij=new ClsArc();
			if(NcRL==1) { //RD
				lij.Set(cp, ll, po, cp1);
			}
			else {
				lij.Set(cp, ll, cp1, po);
			}
			return lij;
		}
		#endregion

		/// <summary>
		/// pcを中心、半径rrの円との交点のうち、この円弧上にあるものを返す
		/// </summary>
		/// <param name="pc"></param>
		/// <param name="rr"></param>
		/// <returns></returns>
		public ClsCrossPoint GetCrsOnLine(ClsXYZ pc, double rr) {
			ClsCrossPoint ret;
			// rr here is the other circle's radius; only intersections on this arc are kept, and a
			// sole survivor is copied into both pa and pb.
			ret = crsrr(pc, rr);
			if(ret.cf==1) {
				int n=chkOnline(ret.pa);
				if(n==0)
					ret.cf = 0;
			}
			else if(ret.cf==2) {
				int n=chkOnline(ret.pb);
				if(n==0) {
					ret.cf--;
					ret.pb = ret.pa;
				}
				n=chkOnline(ret.pa);
				if(n==0) {
					ret.cf--;
					ret.pa = ret.pb;
				}
			}
			return ret;
		}

		/// <summary>
		/// 円弧上の角度位置順に点を並び替える
		/// </summary>
		/// <param name="pp"></param>
		/// <param name="Ncp"></param>
		/// <returns></returns>
		public ClsVectorFig SortPoint(ClsXYZ pp, ClsVectorFig Ncp) {
			// Orders the points by DistanceAng of their Sp; with two or more points Ncp is emptied
			// into the result, while fewer than two returns Ncp itself.
			ClsVectorFig vf=new ClsVectorFig();
			ArrayList al=new ArrayList();
			int ct = Ncp.Count;
			if(ct<2) {
				vf = Ncp;
			}
			else {
				int i;
				for(i=0;i<ct;i++) {
					ClsPoint obj = (ClsPoint)Ncp[i];
					// obj.Sp を基準に方向を調べる
					double lx = DistanceAng(obj.Sp);
					// 基準求まったのでArrayListに追加
					al.Add(lx);
				}
				// 角度の小さい順に並び替える
				if(Ncp.Count>0) {
					// Each pass moves the smallest remaining angle out of both lists, keeping Ncp
					// and al in step; equal angles keep their input order.
					do {
						ct = Ncp.Count;
						int io=0;
						double lx = (double)al[0];
						for(i=1;i<ct;i++) {
							double ax = (double)al[i];
							if(lx>ax) {
								io = i;
								lx = ax;
							}
						}
						ClsPoint obj = (ClsPoint)Ncp[io];
						vf.Add(obj);

						Ncp.RemoveAt(io);
						al.RemoveAt(io);
					}while(Ncp.Count>0);
				}
			}
			return vf;
		}
		/// <summary>
		/// 入内径／外内径からθを求める
		/// 別名　割り出し角度の算出。
		/// </summary>
		private double GetDivTh(double inTor, double otTor) {
			// Computes the step angle from the inner and outer distances as 2 · aTan3(√((2rr +
			// otTor − inTor)(otTor + inTor)), rr − inTor); inTor above rr or a result above π/2
			// falls back to π/6.
			double ll=(2*rr+otTor-inTor)*(otTor+inTor);
			double s1 = Math.Sqrt(ll);
			double rhj1 = Math.Abs(2*ClsXYZ.aTan3(s1, rr-inTor));
			if(inTor>rr || rhj1> Math.PI * 0.5) rhj1 = Math.PI/6;
			return rhj1;
		}
		/// <summary>
		/// 入内径を基準に割り出し数を求める
		/// </summary>
		public int GetDivNo(double inTor, double otTor) {
			// The sweep divided by the step angle, truncated, plus one; 90 degrees with 30-degree
			// steps gives 4.
			ClsXYZ ang = getAngle();
			while(ang.y<=ang.x) {
				ang.y += Math.PI*2;
			}

			double th=GetDivTh(inTor, otTor);
			int ct=(int)(Math.Abs(ang.y-ang.x)/th);
			return ct+1;
		}

		/// <summary>
		/// G02方向(終点から始点)へ分割したテーパデータを作る
		/// </summary>
		/// <param name="ct">分割数</param>
		/// <returns></returns>
		public ArrayList GetTaperDataG02(int ct) {
			// Steps back from the end angle by sweep / ct and adds the start angle last, producing
			// ct − 1 G01 strings; ct 4 over 0 to 90 degrees gives 67.5, 45 and then 0 degrees.
			ArrayList gList = new ArrayList();
			string sk;
			ClsXYZ sp = new ClsXYZ();
			ClsXYZ ang = getAngle();
			double jr = (ang.y-ang.x)/ct;
			for(int i=1;i<ct-1;i++) {
				double th = ang.y-i*jr;
				sp = Cp.polarToRect(rr, th);
				sk = "G01,"+sp.toString();
				gList.Add(sk);
			}
			sp = Cp.polarToRect(rr, ang.x);
			sk = "G01,"+sp.toString();
			gList.Add(sk);
			return gList;
		}

		/// <summary>
		/// Forward counterpart of GetTaperDataG02, stepping from the start angle and finishing at
		/// the end angle.
		/// </summary>
		public ArrayList GetTaperDataG03(int ct) {
			ArrayList gList = new ArrayList();
			string sk;
			ClsXYZ sp = new ClsXYZ();
			ClsXYZ ang = getAngle();
			double jr = (ang.y-ang.x)/ct;
			for(int i=1;i<ct-1;i++) {
				double th = ang.x+i*jr;
				sp = Cp.polarToRect(rr, th);
				sk = "G01,"+sp.toString();
				gList.Add(sk);
			}
			sp = Cp.polarToRect(rr, ang.y);
			sk = "G01,"+sp.toString();
			gList.Add(sk);
			return gList;
		}

		/// <summary>
		/// G02/G03の行から円弧データを設定する
		/// </summary>
		public ClsArc GetTmpData(ClsXYZ ps, String str) {
			// Arcs are kept in increasing angle, so a clockwise G02 move from ps is stored with ps
			// as Ep and the target as Sp, while G03 keeps ps as Sp; other lines return null and
			// leave this arc unchanged.
			if(str.StartsWith("G02")) {
				Sp.Load(0, str);
				Ep.Set(ps);
			}
			else if(str.StartsWith("G03")) {
				Ep.Load(0, str);
				Sp.Set(ps);
			}
			else {
				return null;
			}
			// The center is the second coordinate group in the line and the radius comma field 7;
			// this arc is changed in place and returned.
			Cp.Load(1, str);
			string wk = ClsValue.GetStrCommaPos(str, 7);
			double jr = ClsValue.StrToDouble(wk);
			rr = jr;
			return this;
		}
		/// <summary>
		/// pt側にll離れた平行円弧を求める
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ClsArc getPararellArc(ClsXYZ pt, double ll) {
			// Offsets toward pt's side of the circle, inward when pt is inside, and keeps the end
			// angles.
			double r1 = Cp.Distance2D(pt);
			// pt点と線分の距離
			if(r1<rr) {
				r1 = rr-ll;
			}
			else {
				r1 = rr+ll;
			}
			// Taking the absolute value turns an inward offset larger than the radius into a
			// positive one: rr 5 and ll 8 inside give 3.
			r1=Math.Abs(r1);
			ClsXYZ ang_ = getAngle();
			ClsArc ret_=new ClsArc();
			ret_.Set(Cp, r1, ang_.x, ang_.y);
			return ret_;
		}

		#region　マイクロジョイント
		// マイクロジョイント
		public ClsCrossPoint GetMicroJointPoint(ClsXYZ MjPoint, double Nokosi)	{
			// When the far end is at least Nokosi from MjPoint, the full circle is intersected
			// with a circle of radius Nokosi around MjPoint; otherwise a fresh ClsCrossPoint comes
			// back.
			ClsCrossPoint wg = new ClsCrossPoint();
			ClsXYZ wmE = GetEdgePointOp(MjPoint);
			if(wmE.Distance2D(MjPoint)>=Nokosi) {
				wg = crsrr(MjPoint, Nokosi);
				ClsXYZ tmp = wg.compareNearPoint(wmE);
				ClsXYZ wp=new ClsXYZ();
				wp = wg.pa;
				// pa becomes the intersection compareNearPoint picks for the far end, and pb the
				// other one.
				if(tmp.Distance3D(wg.pa)==0) {
					wp = wg.pb;
				}
				else {
					wp = wg.pa;
				}
				wg.pa = tmp;
				wg.pb = wp;
			}
			return wg;
		}
		#endregion

		/// <summary>
		/// レイヤチェック
		/// lay<0 または同レイヤのときtrue
		/// </summary>
		/// <param name="lay"></param>
		/// <returns></returns>
		public bool ChkLayer(int lay) {
			// A negative lay matches every layer.
			bool ret=false;
			if(lay<0) ret = true;
			else if(Em.Layer==lay)
				ret = true;
			return ret;
		}

	#region　当該線分入内にある線分切り落とし設定(オリジナル探し)
		public ArrayList GetTrim(ClsCrossPoint cq, ClsXYZ pc) {
			// Cuts the piece between cq.pa and cq.pb out of this arc and returns what remains,
			// each piece carrying Em; cq.pa is compared with Sp only and cq.pb with Ep only.
			ArrayList ppa = new ArrayList();
			double r0 = Sp.Distance3D(cq.pa);
			double r1 = Ep.Distance3D(cq.pb);
			// When the cut starts at Sp, one piece remains, and pc decides which: at Ep it keeps
			// Sp to pb, otherwise pb to Ep; a cut spanning both ends leaves the list empty.
			if(r0<ClsCrossPoint.EPSS) {
				//交点(p0)が始点上にある
				if(!(r1<ClsCrossPoint.EPSS)) {
					ClsArc tln = new ClsArc();
					tln.Em.Set(Em);
					r0 = pc.Distance3D(Ep);
					if(r0<ClsCrossPoint.EPSS) {
						tln.Set(Cp, rr, Sp, cq.pb);
					}
					else {
						tln.Set(Cp, rr, cq.pb, Ep);
					}
					ppa.Add(tln);
				}
			}
			else if(r1<ClsCrossPoint.EPSS) {
				ClsArc tln = new ClsArc();
				tln.Em.Set(Em);
				r0 = pc.Distance3D(Sp);
				if(r0<ClsCrossPoint.EPSS) {
					tln.Set(Cp, rr, cq.pa, Ep);
				}
				else {
					tln.Set(Cp, rr, Sp, cq.pa);
				}
				ppa.Add(tln);
			}
			else {
				// A middle cut on a full circle leaves the single wrap-around piece from pb to pa;
				// on an open arc it leaves two pieces, pb to Ep and Sp to pa.
				r0 = Sp.Distance3D(Ep);
				if(r0<ClsCrossPoint.EPSS) {
					ClsArc tln = new ClsArc();
					tln.Em.Set(Em);
					tln.Set(Cp, rr, cq.pb, cq.pa);
					ppa.Add(tln);
				}
				else {
					ClsArc tln = new ClsArc();
					tln.Em.Set(Em);
					tln.Set(Cp, rr, cq.pb, Ep);
					ppa.Add(tln);
					ClsArc tln2 = new ClsArc();
					tln2.Em.Set(Em);
					tln2.Set(Cp, rr, Sp, cq.pa);
					ppa.Add(tln2);
				}
			}
			return ppa;
		}
		#endregion
	#region　かぶさっているか確認
		public int InCircle(ClsXYZ pp) {
			// 2D test strictly inside the circle of this arc; points exactly on it give 0.
			double rr = Cp.Distance2D(pp);
			if(rr<this.rr) {
				return 1;
			}
			return 0;
		}
		#endregion

		#region　直線と円弧の交点を求める(Line[0]-[3]を配列で渡す)
		public ArrayList GetCrossPoint(ClsLine[] Line)
		{
			// Uses Line[0] through Line[3], so the array needs at least four entries; a point is
			// kept only if it lies on both this arc and that segment.
			ArrayList Ary = new ArrayList();
			for(int i=0; i<4; i++)
			{
				ClsCrossPoint wrs = crsrl(Line[i]);
				// Online check
				if(wrs.cf==2)
				{
					int n1 = 0;
					if(chkOnline(wrs.pb)==0) n1 = 1;
					if(Line[i].chkOnline(wrs.pb)==0) n1 = 1;
					if(n1==1) wrs.cf--;

				}
				if(wrs.cf>0)
				{
					int n0 = 0;
					if(chkOnline(wrs.pa)==0) n0 = 1;
					if(Line[i].chkOnline(wrs.pa)==0) n0 = 1;
					if(n0==1)
					{
						wrs.cf--;
						if(wrs.cf==1) wrs.pa.Set(wrs.pb);
					}
				}
				if(wrs.cf>0)
				{
					Ary.Add(wrs.pa);
					if(wrs.cf==2) Ary.Add(wrs.pb);
				}
			}
			return Ary;
		}
		#endregion
		/// <summary>
		/// 
		/// </summary>
		/// <param name="io"></param>
		/// <param name="AreaArc"></param>
		/// <param name="pa"></param>
		/// <returns></returns>
		public ClsArc GetTmpFig(int io, ClsArc AreaArc, ClsXYZ pa)
		{
			// Where Sp lies relative to AreaArc together with io decides which end moves to pa;
			// the copy keeps this arc's Em and radius, and pa is not moved onto the circle.
			ClsArc lna = new ClsArc();
			lna.Set(this);
			if(AreaArc.InCircle(Sp)==1)
			{
				if(io==1) {
					lna.Ep.Set(pa);
				}
				else {
					lna.Sp.Set(pa);		// 切り取り側
				}
			}
			else if(io==0)
			{		// region out
				lna.Ep.Set(pa);
			}
			else {
				lna.Sp.Set(pa);
			}
			return lna;
		}
		/// <summary>
		/// 境界円で円弧を切り分ける
		/// </summary>
		/// <param name="io"></param>
		/// <param name="AreaArc"></param>
		/// <param name="Dat"></param>
		/// <returns></returns>
		public ArrayList GetTrimAreaC2(int io, ClsArc AreaArc, ClsXYZLList Dat)
		{
			// ip is 1 when io is 1 and Sp is inside AreaArc, or io is not 1 and Sp is outside;
			// Dat's points 1 and 2 are the crossings.
			ArrayList Ary = new ArrayList();

			int ip=0;
			if(io==1)
			{
				if(AreaArc.InCircle(Sp)==1)
					ip=1;
			}
			else
			{
				if(AreaArc.InCircle(Sp)==0)
					ip=1;
			}
			// With ip 1 the middle is removed: an open arc splits into Sp to point 1 and point 2
			// to Ep, a circle keeps the wrap from point 2 to point 1; otherwise only point 1 to
			// point 2 is kept.
			if(ip==1)
			{
				if(!IsCircle())
				{
					ClsArc lna = new ClsArc();
					lna.Set(this);
					lna.Ep.Set(Dat.GetClsXYZ(1));
					Ary.Add(lna);
					ClsArc lnb = new ClsArc();
					lnb.Set(this);
					lnb.Sp.Set(Dat.GetClsXYZ(2));
					Ary.Add(lnb);
				}
				else
				{
					ClsArc lna = new ClsArc();
					lna.Set(this);
					lna.Sp.Set(Dat.GetClsXYZ(2));
					lna.Ep.Set(Dat.GetClsXYZ(1));
					Ary.Add(lna);
				}
			}
			else
			{
				ClsArc lna = new ClsArc();
				lna.Set(this);
				lna.Sp.Set(Dat.GetClsXYZ(1));
				lna.Ep.Set(Dat.GetClsXYZ(2));
				Ary.Add(lna);
			}
			return Ary;
		}
		/// <summary>
		/// SpとEpの位置が同位置の場合true、そうでない場合false
		/// </summary>
		/// <returns></returns>
		public bool IsCircle()
		{
			// Uses a fixed 0.00001 in 3D rather than EPSS.
			double dWW = Sp.Distance3D(Ep);
			if(dWW<0.00001)
				return true;
			return false;
		}
		/// <summary>
		/// アフィン演算を執り行う
		/// </summary>
		/// <param name="Affine"></param>
		/// <returns></returns>
		public ClsArc Affine(ClsAffine Affine)
		{
			// The radius is recomputed as the 2D distance from the transformed Sp to the
			// transformed Cp, so a uniform scale changes rr with the points.
			ClsArc wa=new ClsArc();
			wa.Set(this);
			wa.Sp.Set(Affine.Cvt(Sp));
			wa.Ep.Set(Affine.Cvt(Ep));
			wa.Cp.Set(Affine.Cvt(Cp));
			wa.rr = wa.Sp.Distance2D(wa.Cp);
			return wa;
		}
		/// <summary>
		/// DxfファイルのENTITIESセクションを出力
		/// </summary>
		/// <returns></returns>
		public ArrayList DxfOut()
		{
			// Returns alternating DXF group code and value strings for one entity.
			ClsDXF.ClsDXF wClDxf = new ClsDXF.ClsDXF();
			ArrayList Ary = new ArrayList();
			String ss="";
			Ary.Add("  0");
			// Ends that coincide within EPSS are written as a CIRCLE, which carries no angles.
			if(Sp.Distance3D(Ep)>ClsCrossPoint.EPSS)
				Ary.Add("ARC");
			else
				Ary.Add("CIRCLE");
			Ary.Add("  8");
			// Layer name built as "_0-" + layer + "__" + layer.
			ss = "_0-"+Em.Layer+"__"+Em.Layer;
			Ary.Add(ss);
			Ary.Add("  6");
			ss = wClDxf.DxfLT.GetDxfLineType(Em.LineType);
			Ary.Add(ss);
			Ary.Add(" 62");
			ss = wClDxf.DxfLC.GetDxfLineColor(Em.FigColor).ToString();
			// A color code of 0 is written as 7.
			if(int.Parse(ss)==0)
				Ary.Add("   7");
			else
				Ary.Add(ss);
			Ary.Add(" 10");
			Ary.Add(Cp.x.ToString());
			Ary.Add(" 20");
			Ary.Add(Cp.y.ToString());
			Ary.Add(" 30");
			Ary.Add(Cp.z.ToString());

			Ary.Add(" 40");
			Ary.Add(rr.ToString());
			// Angles come from getAngle in degrees, so the start may be negative and the end may
			// exceed 180 by up to a full turn.
			if(Sp.Distance3D(Ep)>ClsCrossPoint.EPSS)
			{
				ClsXYZ xya = getAngle();
				Ary.Add(" 50");
				double fv = xya.x*180/Math.PI;
				Ary.Add(fv.ToString());
				Ary.Add(" 51");
				fv = xya.y*180/Math.PI;
				Ary.Add(fv.ToString());
			}
			return Ary;
		}
		/// <summary>
		/// 属性情報以外で切り取る基本モードで使う
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public ClsArc GetCornerB(ClsXYZ p1, ClsXYZ p2)
		{
			// Of the two arcs between p1 and p2, the one with the larger sweep is returned, ties
			// going to p1 to p2; p1 at 0 and p2 at 90 degrees give the 270-degree arc from p2 to
			// p1.
			ClsArc wa = new ClsArc();
			wa.Set(this);
			wa.Sp.Set(p1);
			wa.Ep.Set(p2);
			double dt1=wa.getAngleDistance();
			ClsArc wb = new ClsArc();
			wb.Set(this);
			wb.Sp.Set(p2);
			wb.Ep.Set(p1);
			double dt2=wb.getAngleDistance();
			if(dt1<dt2)
				wa.Set(wb);
			return wa;
		}
		/// <summary>
		/// 属性情報以外で切り取る基本モードで使う
		/// </summary>
		/// <param name="CrossP"></param>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsArc GetCornerA(ClsXYZ CrossP, ClsXYZ pp)
		{
			// If CrossP matches an end, that end moves to pp; otherwise the end beyond pp in angle
			// moves: Sp when CrossP comes before pp, Ep when it comes after.
			ClsArc wa = new ClsArc();
			wa.Set(this);
			if(wa.Sp.Distance3D(CrossP)<ClsCrossPoint.EPSS)
			{
				wa.Sp.Set(pp);
			}
			else if(wa.Ep.Distance3D(CrossP)<ClsCrossPoint.EPSS)
			{
				wa.Ep.Set(pp);
			}
			else
			{
				double dt1 = wa.getAngle(CrossP);
				double dt2 = wa.getAngle(pp);
				if(dt1<dt2)
					wa.Sp.Set(pp);
				else
					wa.Ep.Set(pp);
			}
			return wa;
		}
		/// <summary>
		/// 円の分割を行う
		/// </summary>
		/// <param name="op"></param>
		/// <returns></returns>
		public ClsArc DivideArc(ClsXYZ op)
		{
			// Only a full circle is changed: it becomes the half circle from 90 degrees before
			// op's angle to 90 degrees after; the ends are new objects, so this arc is not
			// touched.
			ClsArc wa = new ClsArc(this);
			if(wa.IsCircle())
			{
				double dB = wa.Cp.aTan3(op);
				ClsXYZ xya = wa.Cp.polarToRect(wa.rr, dB - Math.PI *0.5);
				ClsXYZ xyb = wa.Cp.polarToRect(wa.rr, dB + Math.PI *0.5);
				wa.Sp = xya;
				wa.Ep = xyb;
			}
			return wa;
		}

		/// <summary>
		/// レイヤ、色、半径が一致するか判定
		/// </summary>
		/// <param name="lay"></param>
		/// <param name="col"></param>
		/// <param name="rr"></param>
		/// <returns></returns>
		public bool ChkLayerColR(int lay, int col, double rr)
		{
			// The radius must match exactly, with no tolerance.
			if(Em.Layer==lay && Em.FigColor==col
				&& this.rr==rr)
				return true;
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="vecFig"></param>
		/// <returns></returns>
		public bool ChkTangentFigAll(ClsVectorFig vecFig)
		{
			// True when every line and arc in vecFig touches this circle within EPSS; other figure
			// types are ignored, and an empty list gives true.
			bool bb=true;
			foreach(Object obj in vecFig) {
				if(obj.GetType().ToString()==ClsFigType.strClsLine)
				{		// Line分
					ClsLine line = (ClsLine)obj;
					double ra = line.DistanceLP(Cp);
					ra = Math.Abs(ra - rr);
					if(ra >=ClsCrossPoint.EPSS)
					{
						bb = false;
						break;
					}
				}
				if(obj.GetType().ToString()==ClsFigType.strClsArc)
				{		// Arc分
					ClsArc arc = (ClsArc) obj;
					double ra = arc.Cp.Distance2D(Cp);
					if(CheckRR(ra,arc.rr)==false)
					{
						bb = false;
						break;
					}
				}
			}
			return bb;
		}
		/// <summary>
		/// ll:中心間距離 ra:相手円弧の半径 で接するか判定
		/// </summary>
		/// <param name="ll"></param>
		/// <param name="ra"></param>
		/// <returns></returns>
		private bool CheckRR(double ll, double ra)
		{
			// Tangent from outside when ll equals rr + ra, from inside when ll equals |rr − ra|,
			// each within EPSS.
			double ra1 = rr+ra;
			double ra2 = Math.Abs(rr - ra);
			ra1 = Math.Abs(ll-ra1);
			ra2 = Math.Abs(ll-ra2);
			bool bb=false;
			if(ra1<ClsCrossPoint.EPSS) bb = true;
			if(ra2<ClsCrossPoint.EPSS) bb = true;
			return bb;
		}
		/// <summary>
		/// SwRL分のオフセットの作成
		/// </summary>
		/// <param name="SwRL"></param>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ClsArc Offset(int SwRL, double ll)
		{
			// オフセット線の始点終点を求める
			double rad = rr + SwRL*ll;
			// The radius becomes rr + SwRL · ll, so the sign of SwRL decides growth or shrinkage;
			// the ends are built from GetNormalVector and Cp.Vector at that radius, and Set keeps
			// Em, Ch, Th and Fl from this arc.
			ClsXYZ np = Sp.GetNormalVector(Cp);
			ClsXYZ ep = Ep.GetNormalVector(Cp);
			ClsXYZ sp = Cp.Vector(np, rad);
			ep = Cp.Vector(ep, rad);
			ClsArc wClArc = new ClsArc();
			wClArc.Set(this);
			// オフセット線を作る
			wClArc.Set(Cp, rad, sp, ep);

			return wClArc;
		}

		/// <summary>
		/// ll分のオフセットの作成
		/// </summary>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ClsArc Offset(double ll)
		{
			// オフセット線の始点終点を求める
			double rad = rr + ll;
			// Same as Offset(int, double) with SwRL fixed at 1.
			ClsXYZ np = Sp.GetNormalVector(Cp);
			ClsXYZ ep = Ep.GetNormalVector(Cp);
			ClsXYZ sp = Cp.Vector(np, rad);
			ep = Cp.Vector(ep, rad);
			ClsArc wClArc = new ClsArc();
			wClArc.Set(this);
			// オフセット線を作る
			wClArc.Set(Cp, rad, sp, ep);

			return wClArc;
		}

		/// <summary>
		/// 円弧の端部からオフセット円弧の端部への直線を作成
		/// </summary>
		/// <param name="SwRL"></param>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ArrayList OffsetDirectLines(int SwRL, double ll) {
			// Element 0 joins Sp to the offset start and element 1 joins Ep to the offset end.
			ClsArc wClArc = this.Offset(SwRL, ll);

			ClsLine wA = new ClsLine();
			wA.Set(Sp, wClArc.Sp);
			ClsLine wB = new ClsLine();
			wB.Set(Ep, wClArc.Ep);

			ArrayList Ary=new ArrayList();
			Ary.Add(wA);
			Ary.Add(wB);
			return Ary;
		}

		/// <summary>
		/// OffsetDirectLinesの始点側(SwSE=0)または終点側(SwSE=1)を返す
		/// </summary>
		/// <param name="SwSE"></param>
		/// <param name="SwRL"></param>
		/// <param name="ll"></param>
		/// <returns></returns>
		public ClsLine OffsetDirectLine(int SwSE, int SwRL, double ll)
		{
			// SwSE 1 gives the end-side line; any other value gives the start side.
			ArrayList Ary=new ArrayList();
			Ary = OffsetDirectLines(SwRL, ll);
			ClsLine wWa = new ClsLine();
			wWa = (ClsLine)Ary[0];
			if(SwSE==1)
				wWa = (ClsLine)Ary[1];
			return wWa;
		}
		/// <summary>
		/// 最大値最小値を求める
		/// </summary>
		/// <returns></returns>
		public ClsMaxMin GetMaxMin() {
			// Deleted figures return null.
			if(Em.Del==0) {
				ClsMaxMin buf = new ClsMaxMin();
				buf.SetMax(Sp);			
				buf.SetMin(Sp);
				buf.ChkMaxMin(Sp);
				buf.ChkMaxMin(Ep);
				ClsXYZ dt;
				// Each axis-extreme point at the center's z joins the box only when it lies on the
				// arc.
				dt = new ClsXYZ(Cp.x+rr, Cp.y, Cp.z);
				int n=chkOnline(dt, ClsCrossPoint.EPSS);
				if(n>0) buf.ChkMaxMin(dt);
				dt = new ClsXYZ(Cp.x, Cp.y+rr, Cp.z);
				n=chkOnline(dt, ClsCrossPoint.EPSS);
				if(n>0) buf.ChkMaxMin(dt);
				dt = new ClsXYZ(Cp.x-rr, Cp.y, Cp.z);
				n=chkOnline(dt, ClsCrossPoint.EPSS);
				if(n>0) buf.ChkMaxMin(dt);
				dt = new ClsXYZ(Cp.x, Cp.y-rr, Cp.z);
				n=chkOnline(dt, ClsCrossPoint.EPSS);
				if(n>0) buf.ChkMaxMin(dt);
				return buf;
			}
			return null;
		}

		#region　残し長さを考慮したオブジェクトの終点の座標とオブジェクトC
		// Dp:残しの方面
		/// <summary>
		/// 残し長さを考慮したオブジェクトの終点の座標とオブジェクトC
		/// </summary>
		/// <returns></returns>
		public ClsXYZ GetNokosiPoint(ClsXYZ Op, ClsXYZ Dp, double Nokosi) {
			// For a full circle, both ends of the working copy are set to Op and then the end on
			// Dp's angular side is moved to Dp before searching.
			ClsArc pp = new ClsArc();
			pp.Set(this);
			int nf=0;					// 対象物が円のとき、bit1
			int nl=0;					// 切り残す場所
			if(pp.IsCircle()) {
				nf=1;
				// 始点終点を同じにして計算する。
				pp.Sp.Set(Op);
				pp.Ep.Set(Op);
				nl = pp.whichNearEdgeAng(Dp);
				if(nl==1) {
					pp.Sp.Set(Dp);
				}
				if(nl==2) {
					pp.Ep.Set(Dp);
				}
			}
			else {
				if(nl==1) {
					pp.Sp.Set(Op);
				}
				if(nl==2) {
					pp.Ep.Set(Op);
				}
			}
			ClsCrossPoint cg = pp.GetCrsOnLine(Op, Nokosi);
			if(cg.cf==1) {
				if(nf==1) {
					pp.Sp.Set(Op);
					pp.Ep.Set(Op);
				}
				if(nl==1)
					pp.Ep.Set(cg.pa);
				if(nl==2)
					pp.Sp.Set(cg.pa);
			}
			// Returns a copy of cg.pa, the on-arc point at distance Nokosi from Op; the ends set
			// on the working copy afterwards do not affect the result.
			ClsXYZ wba=new ClsXYZ();
			wba.Set(cg.pa);
			return wba;
		}
		// Dp:残しの方面
		public ClsArc GetNokosiArc(ClsXYZ Op, ClsXYZ Dp, ClsXYZ Stp, double Nokosi)	{
			// Works on a copy, so this arc is unchanged; the result is the part that remains after
			// leaving a gap of Nokosi from Op toward Dp.
			ClsArc pp = new ClsArc();
			pp.Set(this);
			int nf=0;					// 対象物が円のとき、bit1
			int nl=0;					// 切り残す場所
			int no=1;
			double d1;
			// For a full circle, nl is the side of Op (1 at +90 degrees, 2 at −90 degrees) nearer
			// Dp, and that end of the working copy moves to Dp.
			if(pp.IsCircle()) {
				nf=1;
				// 始点終点を同じにして計算する。
				pp.Sp.Set(Op);
				pp.Ep.Set(Op);
				nl = pp.whichNearDp(Op, Dp);
				d1 = Cp.Distance3D(Stp);
				no = 1;
				if(d1<rr) {
					if(nl==1) {
						pp.Sp.Set(Dp);
					}
					if(nl==2) {
						pp.Ep.Set(Dp);
					}
				}
				else {
					no = 0;
					if(nl==1) {
						pp.Sp.Set(Dp);
					}
					if(nl==2) {
						pp.Ep.Set(Dp);
					}
				}
			}
			else {
				// For an open arc, the end nearer Dp is moved to Op.
				nl = pp.whichNearEdge(Dp);
				if(nl==0) {
					pp.Sp.Set(Op);
				}
				if(nl==1) {
					pp.Ep.Set(Op);
				}
			}
			// With exactly one on-arc point at distance Nokosi from Op, the moved end is placed
			// there, so the arc starts or ends Nokosi away from Op.
			ClsCrossPoint cg = pp.GetCrsOnLine(Op, Nokosi);
			if(cg.cf==1) {
				if(nf==1) {
					pp.Sp.Set(Op);
					pp.Ep.Set(Op);
					if(no==1) {
						if(nl==1) {
							pp.Ep.Set(cg.pa);
						}
						if(nl==2) {
							pp.Sp.Set(cg.pa);
						}
					}
					else {
						if(nl==1) {
							pp.Ep.Set(cg.pa);
						}
						if(nl==2) {
							pp.Sp.Set(cg.pa);
						}
					}
				}
				else {
					if(nl==0) {
						pp.Sp.Set(cg.pa);
					}
					if(nl==1) {
						pp.Ep.Set(cg.pa);
					}
				}
			}
			return pp;		
		}

		public ClsArc GetNokosiArcRet(ClsXYZ Op, ClsXYZ Dp, ClsXYZ Stp, double Nokosi)	{
			// Same setup as GetNokosiArc, but the on-arc point goes to the opposite end, so the
			// result is the short piece between Op and the point Nokosi away instead of the
			// remainder.
			ClsArc pp = new ClsArc();
			pp.Set(this);
			int nf=0;					// 対象物が円のとき、bit1
			int nl=0;					// 切り残す場所
			int no=1;
			double d1;
			if(pp.IsCircle()) {
				nf=1;
				// 始点終点を同じにして計算する。
				pp.Sp.Set(Op);
				pp.Ep.Set(Op);
				nl = pp.whichNearDp(Op, Dp);
				d1 = Cp.Distance3D(Stp);
				no = 1;
				if(d1<rr) {
					if(nl==1) {
						pp.Sp.Set(Dp);
					}
					if(nl==2) {
						pp.Ep.Set(Dp);
					}
				}
				else {
					if(nl==1) {
						pp.Sp.Set(Dp);
					}
					if(nl==2) {
						pp.Ep.Set(Dp);
					}
				}
			}
			else {
				nl = pp.whichNearEdge(Dp);
				if(nl==0) {
					pp.Sp.Set(Op);
				}
				if(nl==1) {
					pp.Ep.Set(Op);
				}
			}
			ClsCrossPoint cg = pp.GetCrsOnLine(Op, Nokosi);
			if(cg.cf==1) {
				if(nf==1) {
					pp.Sp.Set(Op);
					pp.Ep.Set(Op);
					if(no==1) {
						if(nl==1) {
							pp.Sp.Set(cg.pa);
						}
						if(nl==2) {
							pp.Ep.Set(cg.pa);
						}
					}
					else {
						if(nl==1) {
							pp.Sp.Set(cg.pa);
						}
						if(nl==2) {
							pp.Ep.Set(cg.pa);
						}
					}
				}
				else {
					// For an open arc the end not moved to Op takes the point.
					if(nl==0) {
						pp.Ep.Set(cg.pa);
					}
					if(nl==1) {
						pp.Sp.Set(cg.pa);
					}
				}
			}
			return pp;		
		}
		#endregion

		/// <summary>
		/// 指定した座標が円弧のどちらの端部側にあるか判定する。
		/// 1-Sp側
		/// 2-Ep側
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public int whichNearEdgeAng(ClsXYZ pp) {
			// Returns 1 when pp lies nearer the start angle and 2 when nearer the end, never 0;
			// ties go to 1.
			int io = 0;
			// ある点の位置する角度を求める
			double ang = getAngle(pp);
			// 対象円弧の位置角度
			ClsXYZ aa=getAngle();
			// On a full circle the ends share one position, so the angular distance is measured
			// forward from the start and back from the end.
			if(Sp.Distance2D(Ep)<ClsCrossPoint.EPSS) {
				ClsXYZ wg=getAngle();
				// start
				double k0= getAngle(pp);
				double k1 = k0-wg.x;
				double k2 = wg.y-k0;
				io =1;
				if(k1>k2) {
					io = 2;
				}
			}
			else
			{
				// On an open arc, getAngle(pp) places off-arc points just outside the nearer
				// limit, so plain differences from the two limit angles pick the side.
				io = 1;
				double r1=Math.Abs(aa.x-ang);
				double r2=Math.Abs(aa.y-ang);
				if(r1>r2)	io = 2;
			}
			return io;
		}
		/// <summary>
		/// op位置の+90度側と-90度側の点のどちらがppに近いか求める
		/// </summary>
		/// <returns>1-+90度側 2-−90度側</returns>
		public int whichNearDp(ClsXYZ op, ClsXYZ pp) {
			// Returns 1 when the point 90 degrees past op's angle is nearer pp than the point 90
			// degrees before it, which tells which way around the circle pp lies from op.
			double dA, dB;
			int	io=1;

			dA = getAngle(op);		// 対象物の角度
			ClsXYZ MKP= Cp.polarToRect(rr, dA + Math.PI *0.5);
			ClsXYZ MPK= Cp.polarToRect(rr, dA - Math.PI *0.5);

			dA = MKP.Distance2D(pp);
			dB = MPK.Distance2D(pp);

			if(dA > dB) io = 2;
			return io;
		}
		/// <summary>
		/// 他端部の座標を求める
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsXYZ GetOtherPoint(ClsXYZ pp) {
			// Returns a copy of the end farther from pp in 2D, with Sp winning ties.
			double r0=Sp.Distance2D(pp);
			double r1=Ep.Distance2D(pp);
			ClsXYZ ret=new ClsXYZ();
			ret.Set(Sp);
			if(r0<r1) ret.Set(Ep);
			return ret;
		}

		/// <summary>
		/// 長さを計算する
		/// </summary>
		/// <returns></returns>
		public double Length() {
			// Arc length is sweep times radius; rr 10 over 90 degrees gives about 15.708, and a
			// full circle gives 2π·rr.
			ClsXYZ wkAng=getAngle();
			double len=wkAng.y-wkAng.x;
			double r0=len*rr;
			r0=Math.Abs(r0);
			return r0;
		}

		#region Direct3D
		/// <summary>
		/// Draw image
		/// </summary>
		/// <param name="device"></param>
		public void Render(Microsoft.DirectX.Direct3D.Device device) {
			// Draws ct line segments from the 2·ct vertices; ct is the field that GetCt last set,
			// so CreateBuffer must have run for the current geometry.
			if(verBuf!=null) {
				device.SetStreamSource(0, verBuf, 0);
				device.VertexFormat = Microsoft.DirectX.Direct3D.VertexFormats.Position
					| Microsoft.DirectX.Direct3D.VertexFormats.Diffuse;
				device.DrawPrimitives(Microsoft.DirectX.Direct3D.PrimitiveType.LineList, 	// 線分
					0, ct);
			}
		}

		/// <summary>
		/// Creating Vertext Buffer
		/// </summary>
		public void CreateBuffer(Microsoft.DirectX.Direct3D.Device dev) {
			// Disposes any previous buffer and its handler, then allocates 2·ct vertices, one pair
			// per segment.
			double ss=Cp.aTan3(Sp);
			double ee=Cp.aTan3(Ep);
			for(;ss>=ee;) {
				ee += Math.PI*2;
			}
			int ct=this.GetCt();
			double DashAng = (ee-ss)/ct;

			// MaxCt==36
			if (verBuf != null) { verBuf.Created -= new System.EventHandler(this.verBuf_Created); verBuf.Dispose(); }
			verBuf = new Microsoft.DirectX.Direct3D.VertexBuffer(
				typeof(Microsoft.DirectX.Direct3D.CustomVertex.PositionColored), 	// 点+Color
				2*ct,								// 頂点数
				dev,								// Device Rendering
				Microsoft.DirectX.Direct3D.Usage.None,		// バッファの使い方フラグ
				Microsoft.DirectX.Direct3D.CustomVertex.PositionColored.Format,	
				// フォマット
				Microsoft.DirectX.Direct3D.Pool.Default);		// メモリ管理
			verBuf.Created += new System.EventHandler(this.verBuf_Created);
			// The handler refills the buffer whenever it raises Created, and is called once
			// directly so the buffer holds data right away.
			verBuf_Created(verBuf, null);
		}

		/// <summary>
		/// Event: buffer creating
		/// </summary>
		private void verBuf_Created(object sender, System.EventArgs e) {
			// Segment i runs from the start angle plus i steps to one step further, each vertex
			// colored from Em.FigColor.
			Microsoft.DirectX.Direct3D.VertexBuffer vb = (Microsoft.DirectX.Direct3D.VertexBuffer)sender;

			double ss=Cp.aTan3(Sp);
			double ee=Cp.aTan3(Ep);
			for(;ss>=ee;) {
				ee += Math.PI*2;
			}
			int ct=this.GetCt();
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored[]	verts=
				new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored[2*ct];
			double DashAng = (ee-ss)/ct;
			int i;
			// The first vertex is Sp and the last is Ep themselves, z included, so the polyline
			// meets the stored ends exactly.
			for (i=0; i<ct; i++) {
				double th=ss+i*DashAng;
				ClsXYZ pr=new ClsXYZ();
				pr = Cp.polarToRect(rr, th);
				if(i==0) {
					verts[2*i+0].X = (float)Sp.x;
					verts[2*i+0].Y = (float)Sp.y;
					verts[2*i+0].Z = (float)Sp.z;
					verts[2*i+0].Color=
						ClsColor.DefColor[Em.FigColor].ToArgb();
				}
				else {
					verts[2*i+0].X = (float)pr.x;
					verts[2*i+0].Y = (float)pr.y;
					verts[2*i+0].Z = (float)pr.z;
					verts[2*i+0].Color=
						ClsColor.DefColor[Em.FigColor].ToArgb();
				}
				th=ss+(i+1)*DashAng;
				ClsXYZ pr2=new ClsXYZ();
				pr2 = Cp.polarToRect(rr, th);
				if(i==ct-1) {
					verts[2*i+1].X = (float)Ep.x;
					verts[2*i+1].Y = (float)Ep.y;
					verts[2*i+1].Z = (float)Ep.z;
					verts[2*i+1].Color=
						ClsColor.DefColor[Em.FigColor].ToArgb();
				}
				else {
					verts[2*i+1].X = (float)pr2.x;
					verts[2*i+1].Y = (float)pr2.y;
					verts[2*i+1].Z = (float)pr2.z;
					verts[2*i+1].Color=
						ClsColor.DefColor[Em.FigColor].ToArgb();
				}

			}
			// A lock with offset and size 0 covers the whole buffer, which must be unlocked before
			// Render uses it.
			Microsoft.DirectX.GraphicsStream gs=vb.Lock(0,0,Microsoft.DirectX.Direct3D.LockFlags.None);
			gs.Write(verts);
			vb.Unlock();
			gs.Dispose();
		}

		/// <summary>
		/// Get Ct for  CreateBuffer
		/// </summary>
		/// <returns></returns>
		private int GetCt() {
			// One segment per 5 degrees, kept between 1 and 36: 90 degrees gives 18, a 2-degree
			// arc 1, and a full circle (ends equal) 72 cut to 36.
			double ss=Cp.aTan3(Sp);
			double ee=Cp.aTan3(Ep);
			// n*PI
			if(ee<=ss) {
				ee += Math.PI*2;
			}
			double ll = 5*Math.PI/180;	// 5度毎に分割
			ct=(int)((ee-ss)/ll);

			if(ct<1) ct = 1;
			if(ct>36) ct = 36;

			return ct;
		}
		#endregion

		/// <summary>
		/// 円弧補間の干渉条件距離精度(内径)
		/// </summary>
		/// <param name="tr">内径距離</param>
		/// <returns></returns>
		public double GetTorelanceAngleIn(double tr) {
			// A chord whose sagitta is tr spans 2·acos(1 − tr / rr); rr 10 and tr 0.1 give about
			// 0.283 rad, 16.2 degrees; a tr above rr is clamped so acos gets 0.1.
			double dd = 1-tr/rr;
			if(dd<0) dd = 0.1;
			if(dd>1) dd = 1;

			dd = Math.Acos(dd);
			return dd*2;		// 片角度
		}

		/// <summary>
		/// 円弧補間の干渉条件距離精度(外径)
		/// </summary>
		/// <param name="tr">外径距離</param>
		/// <returns></returns>
		public double GetTorelanceAngleOut(double tr) {
			// A polygon whose corners lie tr outside the circle has segments spanning 2·acos(rr /
			// (rr + tr)); rr 10 and tr 0.1 give about 0.281 rad.
			double dd = rr/(rr+tr);
			dd = Math.Acos(dd);
			return dd*2;			// 片角度
		}

		/// <summary>
		/// 指定した精度内径／外径から分割数を算出する
		/// </summary>
		/// <param name="th"></param>
		/// <returns></returns>
		public int GetTorelanceCt(double th) {
			// Truncating the sweep over th and adding one makes every step at most th; a 90-degree
			// sweep with th 16.2 degrees gives 6.
			ClsXYZ ang1 = getAngle();
			int ct=(int)((ang1.y-ang1.x)/th);
			ct++;			// 分割数が減らないよう一回分角度を増やす
			return ct;
		}

		/// <summary>
		/// デフォルトで計算する距離精度よりの分割数を算出
		/// </summary>
		/// <param name="tor"></param>
		/// <returns></returns>
		public int CalcTorelanceCtIn(double tor) {
			
			double dd=GetTorelanceAngleIn(tor);
			int ct=GetTorelanceCt(dd);
			return ct;
		}

		/// <summary>
		/// 指定した分割数で分割点を求める。
		/// 内径用
		/// </summary>
		/// <param name="ct"></param>
		/// <returns></returns>
		public ClsXYZList GetPointListIn(int ct) {
			// Returns Sp, then interior points for i = 1..ct-1 at steps of sweep/ct, then Ep.
			ClsXYZ ang1 = getAngle();
			// Since ct comes from GetTorelanceCt, each step sweep / ct is smaller than the
			// tolerance angle; 90 degrees over 6 gives 15-degree chords.
			double dt = (ang1.y-ang1.x)/ct;
			double th = ang1.x;
			ClsXYZList ppa=new ClsXYZList();
			// 始点追加
			ppa.Add(Sp);
			for(int i=1; i<ct; i++) {
				double ang = th+i*dt;
				ClsXYZ pp = Cp.polarToRect(rr, ang);
				ppa.Add(pp);
			}
			// 終点追加
			ppa.Add(Ep);
			return ppa;
		}

		/// <summary>
		/// 指定した分割数で分割点を求める。
		/// 外径用
		/// </summary>
		/// <param name="ct"></param>
		/// <returns></returns>
		public ClsXYZList GetPointListOut(int ct) {
			// Returns ct points: Sp, ct − 2 interior points shifted back half a step, then Ep; ct
			// 4 over 0 to 90 degrees gives Sp, 11.25, 33.75 and Ep.
			ClsXYZ ang1=getAngle();
			double dt = (ang1.y-ang1.x)/ct;
			double th = ang1.x;
			ClsXYZList ppa=new ClsXYZList();
			// 始点追加
			ppa.Add(Sp);
			for(int i=1; i<ct-1; i++) {
				double ang = th+i*dt-0.5*dt;				// 外径用半分ずらす
				ClsXYZ pp = Cp.polarToRect(rr, ang);
				ppa.Add(pp);
			}
			// 終点追加
			ppa.Add(Ep);
			return ppa;
		}

		/// <summary>
		/// 円弧補間の干渉条件距離精度から分割点を求める
		/// </summary>
		/// <param name="InOut"></param>
		/// <param name="tor"></param>
		/// <returns></returns>
		public ClsXYZList GetTorelancePList(int InOut, double tor) {
			// InOut 1 selects the inner chord rule and the inner point layout; any other value
			// selects the outer ones.
			double dd=0;
			if(InOut==1)
				dd=GetTorelanceAngleIn(tor);
			else
				dd=GetTorelanceAngleOut(tor);
			int ct=GetTorelanceCt(dd);
			ClsXYZList pp = new ClsXYZList();
			if(InOut==1)
				pp=GetPointListIn(ct);
			else
				pp=GetPointListOut(ct);
			return pp;
		}

		/// <summary>
		/// 分割数を指定して分割点を求める
		/// </summary>
		/// <param name="InOut"></param>
		/// <param name="ct"></param>
		/// <returns></returns>
		public ClsXYZList GetPointList(int InOut, int ct) {
			// Same choice of layout as GetTorelancePList, with a caller-given count instead of one
			// derived from a tolerance.
			ClsXYZList pp = new ClsXYZList();
			if(InOut==1)
				pp=GetPointListIn(ct);
			else
				pp=GetPointListOut(ct);
			return pp;
		}

		/// <summary>
		/// メートル単位からミリ単位に変換する
		/// </summary>
		/// <returns></returns>
		public ClsArc meterToMM() {
			// The copy's points are replaced by new converted objects rather than scaled in place,
			// so this arc is not changed; rr is scaled by 1000.
			ClsArc wa = new ClsArc(this);
			wa.Cp = Cp.meterToMM();
			wa.Sp = Sp.meterToMM();
			wa.Ep = Ep.meterToMM();
			wa.rr *= 1000;
			return wa;
		}

		/// <summary>
		/// ミリ単位からメートル単位に変換する
		/// </summary>
		/// <returns></returns>
		public ClsArc mmToMeter() {
			ClsArc wa = new ClsArc(this);
			wa.Cp = Cp.mmToMeter();
			wa.Sp = Sp.mmToMeter();
			wa.Ep = Ep.mmToMeter();
			wa.rr /= 1000;
			return wa;
		}

		/// <summary>
		/// pp位置を中心に±90度の半円弧を作る
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public ClsArc GetHalfArc(ClsXYZ pp) {
			// Half circle centered on pp's angular position on this circle, from 90 degrees before
			// it to 90 degrees after; new end objects leave this arc unchanged.
			ClsArc wa = new ClsArc(this);
			double ang = getAngle(pp);
			pp = Cp.polarToRect(rr, ang);
			double half = Math.PI*0.5;
			wa.Sp = Cp.polarToRect(rr, ang-half);
			wa.Ep = Cp.polarToRect(rr, ang+half);
			return wa;
		}

		/// <summary>
		/// 端部と同じ座標か判定
		/// 0-なし 1-Sp 2-Ep
		/// </summary>
		/// <param name="pp"></param>
		/// <returns></returns>
		public int ChkEdgePoint(ClsXYZ pp) {
			// Sp is checked first, so it wins when both ends match.
			int ret = 0;
			if(Sp.IsSame(pp)) {
				ret = 1;
			}
			else if(Ep.IsSame(pp)) {
				ret = 2;
			}
			return ret;
		}

		/// <summary>
		/// HPGL2形式の円弧出力
		/// </summary>
		/// <param name="Scl">倍率</param>
		/// <param name="Org">原点</param>
		/// <returns></returns>
		public string Hpgl2(double Scl, ClsXYZ Org) {
			// Points are scaled by Scl and then shifted by Org; angles are converted to degrees
			// for the sweep.
			ClsXYZ cp = new ClsXYZ();
			ClsXYZ sp = new ClsXYZ();
			ClsXYZ ep = new ClsXYZ();
			cp = Cp*Scl;
			sp = Sp*Scl;
			ep = Ep*Scl;
			ClsXYZ ang = getAngle();
			ang = ang*180/Math.PI;
			cp += Org;
			sp += Org;
			ep += Org;
			string str;
			double sweep;
			string arc;
			// Pen up, absolute move to the start, then pen down, with three decimals.
			str = "PU;PA"+sp.x.ToString("0.000")+","+sp.y.ToString("0.000")+";PD;\n";
			sweep = ang.y-ang.x;
			// HP-GL/2 AA draws an arc about the given center through the sweep in degrees,
			// positive counter-clockwise, and 5 is the chord angle in degrees.
			arc = "AA"+cp.x.ToString("0.000")+","+cp.y.ToString("0.000")+","
				+sweep.ToString("0.000")+",5;\n";
			return str+arc;
		}
	}
}
