/*
 * Maps a normalised cam position between 0 and 1 to a normalised displacement for one of the curve
 * types numbered by the CAM_CURVE_ constants. GetCAM(typ, no, cnt) turns a step number into that
 * fraction and passes it to GetCAM(typ, xx), which either evaluates a closed formula or calls one
 * of the private piecewise helpers. Each helper recomputes its coefficients on every call and
 * keeps no state, so calls may come in any order. Name and CamName are labels only and take no
 * part in the calculation.
 */
using System;
namespace ObvoZo.CAM
{
	public class ClsCamCurve
	{
		/// <summary>
		/// カーブ無し
		/// </summary>
		public const int CAM_CURVE_NON			= 0;
		/// <summary>
		/// 等速度曲線
		/// </summary>
		public const int CAM_CURVE_TOUSOKUDO	= 1;
		/// <summary>
		/// Sin曲線
		/// </summary>
		public const int CAM_CURVE_SIN		= 2;
		/// <summary>
		/// 変形台形曲線
		/// </summary>
		public const int CAM_CURVE_HENDAIKEI	= 3;
		/// <summary>
		/// 変形正弦曲線
		/// </summary>
		public const int CAM_CURVE_HENSEIGEN	= 4;
		/// <summary>
		/// ベステホルン曲線
		/// </summary>
		public const int CAM_CURVE_BESTEHORN	= 5;
		/// <summary>
		/// 変形等速度
		/// </summary>
		public const int CAM_CURVE_HENTOSOKU	= 6;
		/// <summary>
		/// 変形サイン
		/// </summary>
		public const int CAM_CURVE_HENSIGN	= 7;
		/// <summary>
		/// 加速度
		/// </summary>
		public const int CAM_CURVE_KASOKUDO	= 8;
		/// <summary>
		/// 減速度
		/// </summary>
		public const int CAM_CURVE_GENSOKUDO	= 9;

		/// <summary>
		///	トラペクロイド曲線
		/// </summary>
		public const int CAM_CURVE_TRAPEKU = 10;

		/// <summary>
		/// Indexed by the CAM_CURVE_ values: entry 1 matches CAM_CURVE_TOUSOKUDO, entry 10 matches
		/// CAM_CURVE_TRAPEKU, and entry 0, for CAM_CURVE_NON, is empty.
		/// </summary>
		public String[]	CamName = new String[] { "",
													 "等速度",
													 "サイン",
													 "変形台形",
													 "変形正弦",
													 "ベステホルン",
													 "変形等速度",
													 "変形サイン",
													 "加速度",
													 "減速度",
													 "トラペクロイド"
		};

		/// <summary>
		/// 曲線の名前
		/// </summary>
		public String	Name = "";

		public ClsCamCurve()
		{
			Init();
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			Name = "";
		}
		/// <summary>
		/// 文字列のセット
		/// </summary>
		/// <param name="str"></param>
		public void Set( String str )
		{
			Name = str;
		}
		/// <summary>
		/// Camを取得する
		/// </summary>
		/// <param name="typ"></param>
		/// <param name="no"></param>
		/// <param name="cnt"></param>
		public double GetCAM( int typ, int no, int cnt )
		{
			// Divides the step by the step count, so step 5 of 20 gives 0.25 and no equal to cnt
			// gives 1. A cnt of 0 gives an infinite or NaN position.
			double xx = (double)no/(double)cnt;

			double zz = GetCAM( typ, xx );

			return zz;
		}
		/// <summary>
		/// カムを取得
		/// </summary>
		/// <param name="typ">タイプ</param>
		/// <param name="xx">位置 ０〜１</param>
		public double GetCAM( int typ, double xx )
		{
			double zz 	= 0;

			double PIx2	= 2 * Math.PI;


			// CAM_CURVE_NON, CAM_CURVE_TOUSOKUDO and any unknown type all reach default and return
			// xx unchanged, a straight line. The piecewise helpers return 0 for positions outside
			// 0 to 1, while the closed formulas here are evaluated for any xx.
			switch( typ )
			{
 				case CAM_CURVE_SIN:
					// CAMsign_Curve runs from 0 to 2 over 0..1, so halving brings it to 0..1. At
					// xx 0.5 this gives (1 - cos(π/2)) / 2 = 0.5.
					zz = CAMsign_Curve( xx ) / 2;
					break;

				case CAM_CURVE_HENDAIKEI:
					zz = CAMhend_Curve( xx );
					break;

				case CAM_CURVE_HENSEIGEN:
					zz = CAMhens_Curve( xx );
					break;

				case CAM_CURVE_BESTEHORN:
					zz = CAMbest_Curve( xx );
					break;

				case CAM_CURVE_HENTOSOKU:
					zz = CAMhent_Curve( xx );
					break;

				// 変形サイン
				case CAM_CURVE_HENSIGN:
					// Same formula as CAMbest_Curve, so this type and CAM_CURVE_BESTEHORN give
					// identical values: 0 at 0, 0.5 at 0.5 and 1 at 1.
					zz = xx - Math.Sin( xx * PIx2 ) / PIx2;
					break;

				// 加速度
				case CAM_CURVE_KASOKUDO:
					// The sine term is 0 at both ends, so the result still runs from 0 to 1, but
					// it bulges above the line: xx 0.5 gives 0.5 + 1/π ≈ 0.818.
					zz = xx + Math.Sin( Math.PI * xx ) / Math.PI;
					break;

				// 減速度
				case CAM_CURVE_GENSOKUDO:
					// Mirror of the previous case below the line: xx 0.5 gives 0.5 - 1/π ≈ 0.182.
					zz = xx - Math.Sin( Math.PI * xx ) / Math.PI;
					break;

				// トラペクロイド
				case CAM_CURVE_TRAPEKU:
					zz = CAMtrapecloid_Curve( xx );
					break;


				default:
					zz = xx;
					break;
			}

			return zz;
		}
		/// <summary>
		/// サイン曲線
		/// </summary>
		/// <param name="xx"></param>
		double CAMsign_Curve( double xx )
		{
			return ( 1.0 - Math.Cos( xx * Math.PI ) );
		}
		/// <summary>
		/// 変形台形曲線
		/// </summary>
		/// <param name="th_cnt"></param>
		double CAMhend_Curve( double th_cnt )
		{	
			double pp, rl1, rl2, aa, bb, cc, dd, zz, prm;

			double	pai = Math.PI;
			dd		= 0.5 * 0.25;

			// dd is 0.125, which splits 0..1 into five spans at 0.125, 0.375, 0.625 and 0.875. bb
			// ≈ 4.888 is the normalising factor, and aa ≈ 0.389 and cc ≈ 0.0177 follow from it.
			bb	= 1.0 / ( 1.0/4.0 - dd + 2 * dd / pai );
			aa 	= 2 * dd * bb / pai;
			cc	= aa * dd - 2 * dd * aa / pai;

			pp = 0.5 - 2 * dd;
			// rl1 and rl2 are the slope and value of the second span at its end (0.375), so the
			// third span starts where the second stops. The fourth and fifth spans use 1 - rl2 and
			// 1 - cc to mirror the first two spans about the midpoint.
			rl1 = bb * pp + aa;
			rl2 = 0.5 * bb * pp * pp + aa * pp + cc;

			// Stays 0 when th_cnt is outside 0..1, because no branch then matches.
			zz = 0;

			if( (0 <= th_cnt) && (th_cnt <= dd) )
			{
				zz = aa * th_cnt - 2 * dd * aa/pai * Math.Sin( 0.5 * pai * th_cnt / dd );
			}
			else if( (dd < th_cnt) && (th_cnt <= (0.5-dd) ) )
			{
				zz = 0.5 * bb * ( th_cnt - dd ) * ( th_cnt - dd ) + aa * (th_cnt-dd) + cc;;
			}
			else if( ( (0.5-dd) < th_cnt) && (th_cnt <= (0.5+dd) ) )
			{
				prm = th_cnt - 0.5 + dd;
				// At th_cnt 0.5, prm is 0.125 and the three terms add to about 0.031 + 0.201 +
				// 0.268 ≈ 0.5, the curve's midpoint.
				zz = 2 * aa * dd / pai * ( 1 - Math.Cos( 0.5 * pai * prm / dd ) ) + rl1 * prm + rl2;
			}
			else if( ( (0.5+dd) < th_cnt) && (th_cnt <= (1.0-dd) ) )
			{
				prm = th_cnt - 0.5 - dd;
				zz = -0.5 * bb * prm * prm + rl1 * prm + (1 - rl2);
			}
			else if( ( (1.0-dd) < th_cnt) && (th_cnt <= 1.0 ) )
			{
				prm = th_cnt - 1.0 + dd;
				// At th_cnt 1 the cosine is 0 and the terms reduce to cc + 1 - cc, so the curve
				// ends exactly at 1.
				zz = 2 * aa * dd/ pai * ( Math.Cos( 0.5 * pai * prm / dd ) - 1 ) + aa * prm + (1 - cc);
			}

			return zz;
		}
		/// <summary>
		/// 変形正弦曲線
		/// </summary>
		/// <param name="th_cnt"></param>
		double CAMhens_Curve( double th_cnt )
		{
			double cof, prl1, rl2, zz;
			double dd = 0.5 * 0.25; 

			// With dd 0.125 the curve has three spans: sine-shaped spans on 0..0.125 and 0.875..1,
			// and a cosine span over the 0.75-wide middle. cof ≈ 5.53 normalises the height, prl1
			// ≈ 0.44 is the first span's linear coefficient, and rl2 ≈ 0.020 is the first span's
			// value at 0.125, where the middle span starts.
			cof = 1 / ( 2 * dd / Math.PI + ( 2 - 8 * dd )/ Math.PI / Math.PI );
			prl1 = 2 * dd * cof / Math.PI;
			rl2 = prl1 * dd - 2 * dd * prl1 / Math.PI;


			// rl1 ≈ 0.980 is the mirrored offset for the last span, which at th_cnt 1 reduces to
			// rl2 + rl1 = 1.
			double rl1 = 1f - rl2;

			zz = 0;

			if( (0.0 <= th_cnt) && (th_cnt <= dd) )
			{
				zz = prl1 * th_cnt - 2 * dd * prl1 / Math.PI *  Math.Sin( ( Math.PI / 2 * th_cnt / dd ) );
			}
			else if( (dd < th_cnt) && (th_cnt <= (1.0 - dd) ) )
			{
				double dst = 1 - 2 * dd;
				zz = dst * dst * cof / Math.PI / Math.PI * ( 1 - Math.Cos( ( th_cnt - dd ) * Math.PI / dst  ) ) + prl1 * ( th_cnt - dd ) + rl2;
			}
			else if( ( ( 1.0 - dd ) < th_cnt) && (th_cnt <= 1 ) )
			{
				double prm = th_cnt - 1 + dd;
				zz = 2 * dd * prl1 / Math.PI * ( Math.Cos( Math.PI / 2 * prm / dd ) - 1 ) + prl1 * prm + rl1;
			}

			return zz;
		}
		/// <summary>
		/// ベステホルン曲線
		/// </summary>
		/// <param name="th_cnt"></param>
		double CAMbest_Curve( double th_cnt )
		{
			// A single formula with no range check: it gives 0 at 0 and 1 at 1, and for positions
			// outside 0..1 it keeps rising or falling instead of returning 0.
			double zz = ( th_cnt - Math.Sin( 2 * Math.PI * th_cnt ) / ( 2 * Math.PI ) );
			return zz;
		}
		/// <summary>
		/// 変形等速度曲線
		/// </summary>
		/// <param name="th_cnt"></param>
		double CAMhent_Curve( double th_cnt )
		{
			double aa, bb, cc, appp, yy, yy1, yy2, rr2, rr3, prm;
			double en = Math.PI * Math.PI;
			appp	= 0.5 * 0.125;
			yy		= 0.5 * 0.5;

			// appp 0.0625 and yy 0.25 split 0..1 into five spans at 0.0625, 0.25, 0.75 and 0.9375.
			// bb ≈ 8.01 normalises the height, and aa and cc are the slope and value where the
			// second span starts.
			bb = ( Math.PI/2 ) / ( (2 - 8/Math.PI) * appp * yy + ( (4/Math.PI - 2) * yy * yy ) + yy );
			aa = appp * 2 * bb / Math.PI;
			cc = appp * 2 * appp * bb / Math.PI * (1 - 2/Math.PI);

			// yy1 ≈ 1.275 is the constant slope of the straight middle span from 0.25 to 0.75, and
			// rr2 ≈ 0.181 is its starting value, so th_cnt 0.5 gives 1.275 × 0.25 + 0.181 ≈ 0.5.
			yy1 = 2 * yy * bb /Math.PI;

			yy2 = yy - appp;

			rr2 = 4.0 * yy2 * yy2 * bb /en +aa * yy2 + cc ;
			// rr3 and rr4 mirror rr2 and cc about 1, giving the starting values of the fourth and
			// fifth spans.
			rr3 = 1 - rr2;

			double rr4 = 1.0 - cc;

			// rr1 is reused: it holds the span length yy - appp in the second and fourth spans,
			// and the offset from 1 - appp in the last span.
			double rr1 = 0;
			double zz = 0;

			if( (0.0 <= th_cnt) && (th_cnt <= appp) )
			{
				zz = ( 2 * appp * bb ) * th_cnt / Math.PI - ( 4 * appp * appp * bb )/ en * Math.Sin( ( Math.PI / 2 * th_cnt / appp ) );
			}
			else if( ( appp < th_cnt) && (th_cnt <= yy) )
			{
				rr1 = yy-appp;
				zz = ( 4 * rr1 * rr1 * bb ) /en * ( 1 - Math.Cos( ( Math.PI /2 * (th_cnt - appp) / rr1 ) ) ) + (aa) * ( th_cnt - appp ) + cc;
			}
			else if( ( yy < th_cnt) && (th_cnt <= (1 - yy) ) )
			{
				zz = yy1 * ( th_cnt - yy ) + rr2;
			}
			else if( ( (1 - yy) < th_cnt) && (th_cnt <= (1-appp) ) )
			{
				rr1 = yy-appp;
				prm = ( ( th_cnt - 1 + yy ) );
				zz = ( 4 * rr1 * rr1 * bb ) / en * Math.Sin(  ( Math.PI /2 * prm / rr1 ) ) - 2 * rr1 *  bb/ Math.PI * prm  + (yy1) * prm + rr3;
			}
			else if( ( (1 - appp) < th_cnt) && (th_cnt <= 1 ) )
			{
				rr1 = th_cnt - 1 + appp;
				zz = ( 4 * appp * appp * bb ) / en * ( Math.Cos( ( Math.PI /2 * rr1 / appp ) ) - 1 ) + (aa) * rr1 + rr4;
			}

			return zz;
		}
		/// <summary>
		/// トラペクロイド曲線
		/// </summary>
		/// <param name="th_cnt"></param>
		double CAMtrapecloid_Curve( double	th_cnt )
		{
			double zz;
			// TP_E 0.125 sets the length of curve I, while TP_P ≈ 0.319 and TP_Q ≈ 0.569 end
			// curves II and III. TP_Q - TP_P reduces to exactly 2 × TP_E = 0.25, so curve III's
			// cosine runs through a half turn.
			double TP_E = 0.125;

			double PAI = Math.PI;

			double TP_P = (2-6*TP_E+PAI*TP_E)/(2+PAI);							// 曲線 II の終端
			double TP_Q = (2-2*TP_E+3*PAI*TP_E)/(2+PAI);						// 曲線 III の終端

			double S1 = 0.17852427930451387*TP_E*TP_E;
			double S2 = 1.6366197723675815*TP_E*TP_P;
			double S3 = 0.5*TP_P*TP_P;
			double S4 = 0.23133503779823025*(1.0-TP_Q)*(1.0-TP_Q);

			// klam is the reciprocal of S1 to S4 combined and scales every coefficient below.
			double klam = 1.0/(S1 + S2 + S3 + S4);

			// These constants join neighbouring curves: Aq is curve II's value at TP_E, Ar and As
			// are curve II's slope and value at TP_P where curve III starts, and At is curve IV's
			// starting value at TP_Q.
			double Ap = 2.0*TP_E*klam/PAI;
			double Aq = Ap*TP_E*0.3633802276324186;
			double Ar = klam*(TP_P-TP_E) + Ap;
			double As = (0.5*klam*(TP_P-TP_E) + Ap)*(TP_P-TP_E) + Aq;
			double At = 8.0*TP_E*TP_E*klam/PAI/PAI + 2.0*Ar*TP_E + As;
			double Cp,Cq;
			// Positions outside 0..1 match no curve and return 0.
			zz = 0;

			// 曲線 I
			if( (0.0 <= th_cnt) && (th_cnt <= TP_E) )
			{
				zz = Ap*th_cnt - 2.0*Ap*TP_E/PAI*Math.Sin( PAI/2.0*th_cnt/TP_E );
			}

			// 曲線 II
			else if( (TP_E < th_cnt)&&(th_cnt <= TP_P) )
			{
				zz = 0.5*klam*(th_cnt-TP_E)*(th_cnt-TP_E) + Ap*(th_cnt-TP_E) + Aq;
			}

			// 曲線 III
			else if( (TP_P < th_cnt)&&(th_cnt <= TP_Q) )
			{
				zz = 2.0*Ap*TP_E/PAI*(1.0-Math.Cos(PAI/2.0*(th_cnt-TP_P)/TP_E)) + Ar*(th_cnt-TP_P) + As;
			}

			// 曲線 IV
			else if( (TP_Q < th_cnt)&&(th_cnt <= 1.0) )
			{
				Cp = 4.0*(1.0-TP_Q)*(1.0-TP_Q)*klam/PAI/PAI;
				// Curve IV spans 1 - TP_Q ≈ 0.431, and its cosine argument goes from 0 at TP_Q to
				// π/2 at 1.
				Cq = Math.Cos(PAI/2.0*(th_cnt-TP_Q)/(1.0-TP_Q));
				zz = Cp*(Cq-1.0) + Ar*(th_cnt-TP_Q) + At;
			}

			return zz;
		}
	}
}
