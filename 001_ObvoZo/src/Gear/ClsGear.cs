/*
 * Builds the outline of an involute spur gear as lines and arcs in a ClsVectorFig, from the
 * module, tooth count, pressure angle in radians, tip and root radii, backlash, a thickness
 * coefficient and fillet radii. GearSet turns these into the pitch and base radii and the tooth's
 * half-angles at tip and root. GetSx gives that half-angle at any radius and places every flank
 * point around Cp. Draw runs GearSet itself, then lays out each tooth in turn: tip arc, both
 * flanks, optional fillets, and the root arc of the gap before it. GetPit reads bsr, so GearSet
 * must run before it, while GetInvVal and GetPfai work only on their arguments.
 */
using System;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.Gear
{
	/// <summary>
	/// Summary description for ClsGear.
	/// </summary>
	public class ClsGear
	{
		public double Module;	// 歯車の大きさm
		public int Hasuu;			// 歯数
		
		public double alf;		// 歯形角
		public double tcr;			// 歯先円半径
		public double bcr;			// 歯元円半径
		public double bkl;			// 歯形のバックラッシ量

		// 内部計算変数
		public double adm;			// 歯車のアデンダム
		public double pcr;			// ピッチ半径 
		public double bsr;			// 基礎円半径
		//--------------------


		// 内部計算
		public double tcs;			// 歯先から外接円までのラジアン値
		/// <summary>
		/// GearSet fills tcs and bcs. The tip arc spans angleA ± tcs on each tooth, and the root
		/// arc stops bcs short of each tooth's centre line.
		/// </summary>
		public double bcs;			// 歯元から基礎円までのラジアン値

		public double hasakiR;		// 歯先アール半径
		public double hasokoR;		// 歯元アール半径

		public int DrawHa;			// 表示させる歯数

		/// <summary>
		/// This is the number of radii DrawInvolLine samples per flank; GetPit splits the
		/// tip-to-base span into bunk − 1 steps.
		/// </summary>
		private int bunk = 7;

		public ClsXYZ Cp = new ClsXYZ();

		public ClsGear()
		{
		}
		//------------------------------
		public void Init()
		{
			Module = 0;
			Hasuu = 0;
			
			alf = 0;
			tcr = 0;
			bcr = 0;
			bkl = 0;

			// 内部計算
			adm = 0;
			pcr = 0;
			bsr = 0;
			tcs = 0;
			bcs = 0;
			//--------------------

			DrawHa = Hasuu;
			hasakiR = 0;
		}
		//-----------------------------
		double GetHaatu(double ss,double rr,double aa,double ax,double rx)
		{
			// Standard involute thickness transfer: from thickness ss at radius rr with pressure
			// angle aa, the thickness at radius rx with pressure angle ax is 2·rx·(ss/(2·rr) + inv
			// aa − inv ax). With rx = rr and ax = aa it returns ss.
			double a = GetInvol(aa);
			double b = GetInvol(ax);
			double c = 0.5 * ss / rr + a - b;
			return 2.0 * c * rx;
		}
		double GetInvol(double aa)	// aa:Radian
		{
			double dx = Math.Cos(aa);
			double dy = Math.Sin(aa);
			dy = dy / dx;
			return dy - aa;
		}
		double RxAx(double rr,double aa,double rx)
		{
			// The point (rr·cos aa, √(rx² − (rr·cos aa)²)) lies at radius rx with x equal to the
			// base radius, so its polar angle is the pressure angle at rx. An rx below the base
			// radius makes the root NaN.
			double x1 = Math.Cos(aa);
			double x2 = rr * x1;
			double y1 = Math.Sqrt(rx * rx - x2 * x2);
			ClsXYZ p = new ClsXYZ(x2,y1,0);
			double a = p.aTan3();
			return a;
		}

		// 元の交点角度を求める
		//-----------------------------
		double GetSx(double rr,	
			double bsr,		// 基礎円半径
			double pcr,		// ピッチ半径
			double alf,		// 標準ラック工具、中心線より圧力角αでラックの歯形の直線部分
			double ss,		// GetHaatu
			double bkl)		// バックラッシ量（両歯面の接触点における作用線上の基礎円周上の円弧長）
		{
			// Clamping to the base circle keeps RxAx's square root real, so any radius inside the
			// base circle takes the base circle's flank angle.
			if(rr < bsr) { rr = bsr; }
			double ax = RxAx(pcr,alf,rr);
			// Half the thickness at rr, less the backlash, divided by rr gives the tooth's
			// half-angle. With Module 2, Hasuu 20, adm 0 and bkl 0, at rr = pcr = 20 this is
			// (π/2)/20 ≈ 0.0785 rad, a quarter of the 0.314 rad tooth pitch.
			double hattu = GetHaatu(ss,pcr,alf,ax,rr) * 0.5 - bkl;
			double sx = hattu / rr;
			return sx;
		}
		//--------------------------------
		ClsVectorFig DrawInvolArc(int pm,double th,double ss,double pit)
		{
			// A pm of −1 or +1 picks the flank on either side of centre line th. Radii step down
			// by pit from tcr, and vecFig gets two three-point arcs through tcr − 2·pit to tcr −
			// 6·pit, each starting where the previous one ended. A final line then runs from the
			// root circle to the last point; the top piece, from tcr to tcr − 2·pit, is what
			// GetInvolArc returns, so the two meet.
			ClsVectorFig vecFig = new ClsVectorFig();
			ClsXYZ[] p = new ClsXYZ[3];
			double re = tcr;
			double angle = 0;
			for(int i=0;i<3;i++){
				angle = GetSx(re,bsr,pcr,alf,ss,bkl) * pm + th;
				p[i] = new ClsXYZ(Cp.polarToRect(re,angle));
				re -= pit;
			}

			ClsArc objArc = new ClsArc();
			objArc.Arc3p(p[0] , p[1] , p[2] );

			for(int i=0;i<2;i++){
				p[0] = new ClsXYZ(p[2]);
				for(int i1=1;i1<3;i1++){
					angle = GetSx(re,bsr,pcr,alf,ss,bkl) * pm + th;
					p[i1] = new ClsXYZ(Cp.polarToRect(re,angle));
					re -= pit;
				}
				ClsArc o = new ClsArc();
				o.Arc3p(p[0] , p[1] , p[2] );
				vecFig.Add(o);
			}

			// When the root lies inside the base circle and pit comes from GetPit, the last flank
			// point sits on the base circle at this same angle, so the closing line is radial.
			angle = GetSx(bcr,bsr,pcr,alf,ss,bkl) * pm + th;
			ClsXYZ psp = new ClsXYZ(Cp.polarToRect(bcr,angle));
			ClsXYZ pep = new ClsXYZ(p[2]);
			
			ClsLine oLine = new ClsLine(psp,pep);
			vecFig.Add(oLine);

			return vecFig;
		}
		//--------------------------------
		ClsArc GetInvolArc(int pm,double th,double ss,double pit)
		{
			ClsXYZ[] p = new ClsXYZ[3];
			double re = tcr;
			double angle = 0;
			for(int i=0;i<3;i++){
				angle = GetSx(re,bsr,pcr,alf,ss,bkl) * pm + th;
				p[i] = new ClsXYZ(Cp.polarToRect(re,angle));
				re -= pit;
			}

			ClsArc objArc = new ClsArc();
			objArc.Arc3p(p[0] , p[1] , p[2] );

			return objArc;
		}
		//--------------------------------
		ClsVectorFig DrawInvolLine(int pm,double th,double ss,double pit)
		{
			ClsVectorFig vecFig = new ClsVectorFig();

			ClsXYZ sp = new ClsXYZ();
			ClsXYZ ep = new ClsXYZ();
			double angle=0;
			// Seven samples run from tcr down by pit, joined by six lines, then one line goes to
			// the root. With Module 2, Hasuu 20, alf 20° and GetPit's pit of about 0.534, the
			// samples end at the base radius 18.79 and the last line runs radially to 17.5.
			double re = tcr;
			for(int i=0;i<bunk;i++){
				angle = GetSx(re,bsr,pcr,alf,ss,bkl) * pm + th;
				ep = Cp.polarToRect(re,angle);
				if(i>0){
					ClsLine getLine = new ClsLine(sp,ep);
					vecFig.Add(getLine);
				}
				sp = new ClsXYZ(ep);
				re -= pit;
			}

			angle = GetSx(bcr,bsr,pcr,alf,ss,bkl) * pm + th;
			ep = Cp.polarToRect(bcr,angle);
			ClsLine oLine = new ClsLine(sp,ep);
			vecFig.Add(oLine);

			return vecFig;
		}

		//-------------------------
		public ClsVectorFig Draw(int mod, double pit)
		{
			ClsVectorFig figList = new ClsVectorFig();

			double angleA = Math.PI/2;
			double dSpace = Math.PI * 2 / Hasuu;

			// 歯面移動のため
			double ss = GetTenniKeisuHaatu();

			GearSet();

			// ピッチ円描出
			ClsXYZ pp = new ClsXYZ(Cp);
			pp.x = Cp.x + pcr;
			ClsXYZ pp2 = new ClsXYZ(pp);
			ClsArc objArc = new ClsArc();
			objArc.Em.LineType = 3;
			objArc.Em.FigColor = 8;
			objArc.Set(Cp,pcr);
			figList.Add(objArc);

			// The pitch circle is always drawn. A mod of 0 adds only the full tip and root
			// circles, 2 uses arc flanks with root fillets, and any other value uses polyline
			// flanks.
			if(mod == 0){
				// 歯先円
				ClsArc o1 = new ClsArc(Cp,tcr);
				// 歯元円
				ClsArc o2 = new ClsArc(Cp, bcr);

				figList.Add(o1);
				figList.Add(o2);
			}else{
				if(DrawHa > Hasuu) { DrawHa = Hasuu;}
				for(int i=0;i<DrawHa;i++){

					// 歯先円
					ClsArc oA = new ClsArc();
					pp = Cp.polarToRect(tcr, angleA - tcs);
					pp2 = Cp.polarToRect(tcr, angleA + tcs);
					oA.Set(Cp,tcr, pp, pp2);
				
					// 歯面
					ClsArc oLa = new ClsArc();
					oLa = GetInvolArc(-1,angleA,ss,pit);

					ClsArc oRa = new ClsArc();
					oRa = GetInvolArc(1,angleA,ss,pit);

					// 歯先アール
					if(hasakiR > 0){
						// Each tip fillet's centre is where the tip arc and the flank arc, both
						// with their radius reduced by hasakiR, cross nearest the tip arc's end.
						// The fillet's crossings with the tip arc and with the flank then replace
						// their end points, trimming both.
						ClsArc Hal = new ClsArc();
						Hal.Set(oA);
						Hal.rr = Hal.rr - hasakiR;
						ClsArc Hasi1 = new ClsArc();
						Hasi1.Set(oLa);
						Hasi1.rr = Hasi1.rr - hasakiR;
						ClsArc Hasi2 = new ClsArc();
						Hasi2.Set(oRa);
						Hasi2.rr = Hasi2.rr - hasakiR;

						// 歯先アールのセンター点
						ClsXYZ cp = Hal.CrsRRNearPoint(Hasi1,oA.Sp);
						ClsArc laR = new ClsArc(cp,hasakiR);
						// 左歯先アール
						ClsXYZ ax = laR.CrsRRNearPoint(oA,oA.Sp);
						laR.Ep.Set(ax);
						oA.Sp.Set(ax);
						// 左歯面
						ax = laR.CrsRRNearPoint(oLa,oLa.Ep);
						laR.Sp.Set(ax);
						oLa.Ep.Set(ax);


						// 歯先アールのセンター点
						ClsXYZ cp2 = Hal.CrsRRNearPoint(Hasi2,oA.Ep);
						ClsArc raR = new ClsArc(cp2,hasakiR);
						// 右歯先アール
						ClsXYZ bx = raR.CrsRRNearPoint(oA,oA.Ep);
						raR.Sp.Set(bx);
						oA.Ep.Set(bx);

						// 右歯面
						bx = raR.CrsRRNearPoint(oRa,oRa.Sp);
						raR.Ep.Set(bx);
						oRa.Sp.Set(bx);

						if(laR.IsCircle() == false){
							figList.Add(laR);
						}
						if(raR.IsCircle() == false){
							figList.Add(raR);
						}
					}

					if(oA.IsCircle()== false){
						figList.Add(oA);
					}
					if(oLa.IsCircle() == false){
						figList.Add(oLa);
					}
					if(oRa.IsCircle() == false){
						figList.Add(oRa);
					}

					// 歯元円
					ClsArc oB = new ClsArc();
					// This is the root arc of the gap before this tooth, running from the previous
					// tooth's foot at angleA − dSpace + bcs to this tooth's foot at angleA − bcs.
					pp = Cp.polarToRect(bcr, angleA - dSpace + bcs);
					pp2 = Cp.polarToRect(bcr, angleA - bcs);
					oB.Set(Cp,bcr, pp, pp2);

					object objL = new object();
					object objR = new object();
					ClsVectorFig vecFig = new ClsVectorFig();

					if(mod == 2)	// 歯形あり
					{
						// 歯面
						vecFig = DrawInvolArc(-1,angleA,ss,pit);

						// 歯元アール
						if(hasokoR > 0){
							// The root line is removed first. If it is no longer than hasokoR, the
							// flank arc before it is removed too, so objL ends up as the piece
							// that receives the fillet.
							objL = vecFig.RemoveLast();
							ClsLine jjj = (ClsLine)objL;
							if(jjj.Length() <= hasokoR){
								objL = vecFig.RemoveLast();
							}
						}
						if(vecFig != null) { figList.AddChk(vecFig);}

						vecFig = DrawInvolArc(1,angleA,ss,pit);
						if(hasokoR > 0){
							objR = vecFig.RemoveLast();
							ClsLine jjj = (ClsLine)objR;
							if(jjj.Length() <= hasokoR){
								objR = vecFig.RemoveLast();
							}
						}
						if(vecFig != null) { figList.AddChk(vecFig); }

						// 歯元アール
						if(hasokoR > 0){
							// The pm = −1 flank meets the end of this gap's root arc. angle keeps
							// how far its fillet moved that end, so the other flank's fillet can
							// be set the same angle from its foot.
							double angle = 0;
							if(objL.GetType().ToString() == ClsSET.ClsFigType.strClsLine){
								// 左歯
								ClsLine objLine1 = (ClsLine)objL;
								if(objLine1.Length() > hasokoR)	// 直線
								{
									ClsArc agB = new ClsArc();
									agB.Set(oB);

									// 外側アールの始点位置を求める
									ClsXYZ crPs = oB.GetOffsetEp(hasokoR);
									// 仮想直線のオフセット
									ClsLine vLine = objLine1.offSet(hasokoR,crPs);
									// 仮想円のオフセット
									ClsArc vArc = oB.offSet(hasokoR,crPs);
									// 仮想直線と、仮想円の交点
									crPs = vLine.crslr(vArc, crPs);
									ClsArc objArc1 = new ClsArc(crPs,hasokoR);

									ClsXYZ ax = objArc1.crsrl(objLine1,oB.Ep);
									objArc1.Sp.Set(ax);


									ClsXYZ bx = objArc1.CrsRRNearPoint(oB,oB.Ep);
									objArc1.Ep.Set(bx);
									objLine1.Sp.Set(ax);
									oB.Ep.Set(bx);

									figList.Add(objLine1);
									
									ClsXYZ af = agB.getAngle(oB.Ep,agB.Ep);
									angle = af.y - af.x;

									// 左歯元アール挿入
									figList.Add(objArc1);
								}
							}else if(objL.GetType().ToString() == ClsSET.ClsFigType.strClsArc){
								// 左歯
								ClsArc objArc1 = (ClsArc)objL;

								// 歯元円
								ClsArc o1 = new ClsArc();
								o1.Set(oB);

								// The fillet and this flank arc are added only when the result
								// reports exactly one crossing (cf 1); otherwise neither appears.
								ClsCrossPoint crsP = objArc1.GetCrsRROnLine(o1,hasokoR);

								// 一つのクロスポイント
								if(crsP.cf == 1){
									ClsArc ers = new ClsArc(crsP.pa,hasokoR);
									crsP = ers.GetCrsRROnLine(objArc1);
									ers.Sp.Set(crsP.pa);
									ers.Ep.Set(crsP.pa);
									objArc1.Sp.Set(crsP.pa);

									crsP = ers.GetCrsRROnLine(o1);
									ers.Ep.Set(crsP.pa);
									oB.Ep.Set(crsP.pa);
									o1.Ep.Set(crsP.pa);

									figList.Add(ers);	// 歯元アール
									figList.Add(objArc1);
								}
							}

							if(objR.GetType().ToString() == ClsSET.ClsFigType.strClsLine)
							{
								ClsLine objLine1 = (ClsLine)objR;
								if(objLine1.Length() > hasokoR)	// 直線
								{
									double agl = oB.Cp.aTan3(objLine1.Sp);
									ClsXYZ cp1 = oB.Cp.polarToRect(oB.rr,agl + angle);
									ClsXYZ cp2 = oB.Cp.polarToRect(oB.rr + hasokoR,agl + angle);
									// アール中心点
									ClsArc objArc1 = new ClsArc(cp2,hasokoR);

									ClsXYZ ax = objLine1.crslr(objArc1,objLine1.Sp);
									objLine1.Sp.Set(ax);
									figList.Add(objLine1);

									objArc1.Sp.Set(cp1);
									objArc1.Ep.Set(ax);
									// 右歯元アール挿入
									figList.Add(objArc1);
									
									agl = oB.getAngleSp();
									ClsXYZ sp = oB.Cp.polarToRect(oB.rr,agl + angle);
									oB.Sp.Set(sp);
								}
							}else if(objR.GetType().ToString() == ClsSET.ClsFigType.strClsArc)
							{
								ClsArc objArc1 = (ClsArc)objR;
								ClsArc o3 = new ClsArc(oB.Cp,oB.rr);
								ClsCrossPoint crsP = objArc1.GetCrsRROnLine(o3,hasokoR);

								// 一つのクロスポイント
								if(crsP.cf == 1){
									ClsArc ers = new ClsArc(crsP.pa,hasokoR);
									crsP = ers.GetCrsRROnLine(objArc1);
									ers.Sp.Set(crsP.pa);
									ers.Ep.Set(crsP.pa);
									objArc1.Ep.Set(crsP.pa);

									crsP = ers.GetCrsRROnLine(o3);
									ers.Sp.Set(crsP.pa);
									double agl = oB.Cp.aTan3(ers.Sp);

									// The pm = +1 flank borders the next gap, so its fillet point
									// is turned back one tooth pitch to become this gap's start.
									ClsXYZ sp = oB.Cp.polarToRect(oB.rr,agl - (2.0 * Math.PI)/Hasuu);
									oB.Sp.Set(sp);

									figList.Add(ers);	// 歯元アール
									figList.Add(objArc1);
								}
							}
						}
					}else{
						vecFig = DrawInvolLine(-1,angleA,ss,pit);
						if(vecFig != null) { figList.AddChk(vecFig);}

						vecFig = DrawInvolLine(1,angleA,ss,pit);
						if(vecFig != null) { figList.AddChk(vecFig); }
					}
					if(oB.IsCircle() == false){
						figList.Add(oB);
					}

					angleA += dSpace;
				}
			}

			return figList;
		}
		//--------------------------
		// 歯車のポイントをセットする
		public void GearSet()
		{
			// Module 2 and Hasuu 20 give pcr 20; with alf at 20° in radians, bsr is about 18.79.
			pcr = Module * Hasuu * 0.5;
			bsr = pcr * Math.Cos(alf);
			double ss = GetTenniKeisuHaatu();
			// The same backlash is taken from each flank here as drawing passes, so the arcs meet the flanks.
			tcs = GetSx(tcr,bsr,pcr,alf,ss,bkl);
			bcs = GetSx(bcr,bsr,pcr,alf,ss,bkl);
		}
		//---------------------------
		public double GetPit()
		{
			// When the root lies inside the base circle, the steps run from the tip to the base
			// circle; otherwise the tip-to-root span is split into bunk steps. This reads bsr, so
			// GearSet must run first.
			double pit = (tcr - bsr)/(bunk-1);
			if(bsr < bcr){
				pit = (tcr -bcr)/bunk;
			}
			return pit;
		}
		//---------------------------
		public double GetTenniKeisuHaatu()
		{
			// This is the standard pitch-circle thickness with profile shift, π·m/2 +
			// 2·adm·m·tan(alf). Module 2 gives π ≈ 3.142, and adm 0.5 at 20° adds about 0.728.
			double Hat = Math.PI * Module * 0.5;
			Hat += ( 2.0 * adm* Module * Math.Sin(alf) / Math.Cos(alf) );

			return Hat;
		}
		//---------------------------
		public void GetTcrBcr()
		{
			// Module 2 and Hasuu 20 give tcr 22 and bcr 17.5. Draw and GearSet do not call this,
			// so otherwise tcr and bcr keep whatever was assigned.
			double dM = 0.5 * (Module * Hasuu);
			tcr = dM + Module;
			bcr = dM - 1.25 * Module;
		}
		//-------------------------------
		public double Invol(double xx)
		{
			double b = Math.Tan(xx) - xx;
			return b;
		}
		//-------------------------------
		public double GetInvVal(double xx)
		{
			// Bisection finds the angle whose involute is xx, over (−π/2, π/2), where tan x − x
			// rises steadily. For example, xx ≈ 0.014904 gives about 0.349 rad (20°). The loop
			// stops on an exact hit or once the midpoint stops changing.
			double stAng = -Math.PI / 2;
			double enAng = Math.PI / 2;
			double th = (stAng + enAng)/2;

			double th2 = stAng;
			int pm = 2;

			do{
				th = (stAng + enAng)/2;
				pm = InvValSub(stAng,th,enAng,xx);
				if(pm == -1){
					enAng = th;
				}
				if(pm == 1){
					stAng = th;
				}
				if(th == th2) { break;}
				th2 = th;
			}while(pm != 0);
			return th;
		}
		//-------------
		int InvValSub(double stAng,double th,double edAng,double xx)
		{
			// Returns 0 on an exact hit, −1 when the sign change lies in the lower half, 1 when it
			// lies in the upper half, and 2 when neither half shows one, which leaves the bounds
			// as they are.
			double i0 = xx - Invol(stAng);
			double i1 = xx - Invol(th);
			double i2 = xx - Invol(edAng);

			if(i1 == 0) { return 0;}
			if(i0*i1 < 0) { return -1;} 
			if(i1*i2 < 0) { return  1; }
			return 2;
		}
		//-------------------------------
		// int SwIO 0:凹 1:凸
		// 二点の中心距離
		public double GetPfai(int SwIO,int zz,double mm,double alf,double dm,double dp)
		{
			// d is dm plus dp when SwIO is 1, and dm minus dp otherwise. The result is the angle
			// whose cosine is zz·mm·cos(alf)/d, with odd tooth counts scaling the ratio by
			// cos(π/(2·zz)), about 0.9972 for 21; a ratio above 1 gives NaN.
			double d = dm;
			if(SwIO == 1){
				d = dm + dp;
			}else{
				d = dm - dp;
			}

			double val = zz * mm * Math.Cos(alf);
			double val1 = val/d;


			if((zz & 1) == 1){
				val1 *= Math.Cos(Math.PI/(2*zz));
			}

			double ang = Math.Acos(val1) ;

			return ang;
		}
		
	}
}
