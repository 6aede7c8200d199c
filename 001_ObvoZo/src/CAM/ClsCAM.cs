/*
 * Holds a cam profile as an ordered list of ClsCamData points, each with an angle in degrees and a
 * radius, and turns it into derived point lists and drawable figures. GetDivideData resamples each
 * span at a given angle step and ramps the radius through ClsCamCurve.GetCAM where it changes.
 * GetPosData fills each point's pp from a centre pc, and GetOffsetData builds a new list offset by
 * a radius. GetArcPartsData draws the spans whose two radii match as arcs, while DisplayLine and
 * DisplayArc build ClsVectorFig figures from the spans whose radii differ. ReCalcAng raises
 * wrapped angles so that each span's end angle lies above its start angle.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ObvoZo.Cls2D;
using ObvoZo.Cls3D;
using ObvoZo.ClsVector;

namespace ObvoZo.CAM
{
    /// <summary>
    /// Items are stored untyped and cast to ClsCamData on every read, so any other element type
    /// makes those casts throw InvalidCastException.
    /// </summary>
    public class ClsCAM : ArrayList
    {
        public ClsCAM()
        {
            this.Init();
        }

        public void Init()
        {
            this.Clear();
        }

        /// <summary>ドラムの回転角度の細分割処理</summary>
        /// <param name="pTh">分割角度</param>
        public ClsCAM GetDivideData(ClsXYZ pc, double pTh, int CrvType)
        {
            ClsCAM wCam = new ClsCAM();
	        ClsCamCurve camCrv = new ClsCamCurve();
            double Th = 0.0;
            double TipRadius = 0.0;             // 指令半径

            int ItemCount = this.Count;

	        // Each span from point i-1 to point i adds divCnt points that begin at p1 and stop
	        // short of p2. A span's end point therefore comes only from the next span, or, for the
	        // last point, from the step after the loop.
	        for (int i=1; i<ItemCount; i++){
		        ClsCamData p1 = (ClsCamData) this[i-1];
		        ClsCamData p2 = (ClsCamData) this[i];

		        // divCnt truncates the span divided by pTh and adds one, and th then spreads the
		        // span evenly. From 0 to 10 degrees with pTh 3, divCnt is 4 and th is 2.5, giving
		        // 0, 2.5, 5 and 7.5. A span narrower than pTh still gets one point.
		        int divCnt = (int)((p2.Ang - p1.Ang) / pTh) + 1;	// 分割数
                double rr = Math.Abs(p2.Rad - p1.Rad);				// 指令半径の差
                double th = (p2.Ang - p1.Ang) / divCnt;				// 分割角度

                // 加減速データーなし
                if (rr <= ClsCrossPoint.EPSS)
                {
                    // Radii within EPSS of each other count as equal, so every point in this span
                    // keeps p1.Rad.
                    for (int j = 0; j < divCnt; j++)
                    {
                        ClsCamData ww = new ClsCamData();
                        Th = p1.Ang + j * th;						// 分割角度
                        ww.Set(Th, p1.Rad);
                        ww.GetXYZ(pc);                        //xy平面に加減速を加味した座標値の取得処理
                        wCam.Add(ww);
                    }
                }
                else
                {
                    // drr keeps its sign, so GetCAM's factor for step j of divCnt moves the radius
                    // from p1.Rad toward p2.Rad in either direction. rr above is only the size
                    // used for the test.
                    double drr = p2.Rad - p1.Rad;							// 増減半径
                    for (int j = 0; j < divCnt; j++)
                    {
                        ClsCamData ww = new ClsCamData();

                        Th = p1.Ang + j * th;					// 分割角度
                        TipRadius = drr * camCrv.GetCAM(CrvType, j, divCnt);
                        ww.Set(Th, p1.Rad + TipRadius);
                        ww.GetXYZ(pc);						//xy平面に加減速を加味した座標値の取得処理
                        wCam.Add(ww);
                    }
                }
	        }

	        // 最終データーの処理
	        ClsCamData pn = (ClsCamData) this[ItemCount-1];
        	
	        // The last point is added here with its own angle and radius and its position
	        // recomputed from pc. With an empty list ItemCount-1 is -1 and the ArrayList indexer
	        // throws.
	        Th = pn.Ang;
	        pn.Set(Th,pn.Rad);
	        pn.GetXYZ(pc);						//xy平面に加減速を加味した座標値の取得処理

            wCam.Add(pn);

            return wCam;
        }


        /// <summary>
        /// Returns one point per input point. For point i it picks, among the crossings of the
        /// circle of radius OffR around that point with the lines from pc through every point, the
        /// one farthest from pc when OffR is positive and nearest when it is negative.
        /// </summary>
        public ClsCAM GetOffsetData(ClsXYZ pc, double OffR)
        {
            ClsCAM wCam = new ClsCAM();

            int Count = this.Count;    //CAM数
            int i = 0;
            int j = 0;

            // Every pp is refreshed from pc first, because the circles and lines below are built
            // from pp.
            for (i = 0; i < Count; i++)
            {
                ClsCamData pc1 = (ClsCamData)this[i];
                pc1.GetXYZ(pc);
            }
            // ｎ番目の指令点でのオフセット円を得る
            i = 0;
            for (; i < Count; i++)
            {
                ClsCamData wD = new ClsCamData();
                ClsCamData wcamN = (ClsCamData)this[i];
                ClsArc ofarc = new ClsArc();
                ofarc.Set(wcamN.pp, OffR);

                //オフセット円と直線の交点
                j = 0;
                for (; j < Count; j++)
                {
                    ClsCamData wcam = (ClsCamData)this[j];
                    ClsLine w1 = new ClsLine(pc, wcam.pp);
                    //交点が最も小さい得られるよう初期値に原点を使用

                    ClsCrossPoint wcp = w1.crslr(ofarc);

                    // wcp.cf gives how many crossing points are usable: pa is read when it is
                    // above 0, and pb when it is above 1.
                    if (wcp.cf > 0)
                    {
                        // A wD.pp still within EPSS of the origin counts as not chosen yet, so the
                        // first crossing found is taken before any comparison. With OffR of zero,
                        // neither comparison below fires and that first crossing stays.
                        if (wD.pp.Distance3D() < ClsCrossPoint.EPSS)
                        {
                            wD.pp.Set(wcp.pa);
                            wD.GetAngRad(pc);
                        }

                        double ding1 = pc.Distance3D(wcp.pa);
                        double ding2 = pc.Distance3D(wD.pp);
                        if (OffR > 0.0 && ding1 > ding2)
                        {
                            wD.pp.Set(wcp.pa);
                            wD.GetAngRad(pc);
                        }
                        if (OffR < 0.0 && ding1 < ding2)
                        {
                            wD.pp.Set(wcp.pa);
                            wD.GetAngRad(pc);
                        }
                        if (wcp.cf > 1)
                        {
                            ding1 = pc.Distance3D(wcp.pb);
                            ding2 = pc.Distance3D(wD.pp);
                            if (OffR > 0.0 && ding1 > ding2)
                            {
                                wD.pp.Set(wcp.pb);
                                wD.GetAngRad(pc);
                            }
                            if (OffR < 0.0 && ding1 < ding2)
                            {
                                wD.pp.Set(wcp.pb);
                                wD.GetAngRad(pc);
                            }
                        }
                    }

                }

                // If no line met the circle, wD is added exactly as constructed.
                wCam.Add(wD);
            }
            return wCam;
        }

        public ClsCAM GetPosData(ClsXYZ pc)
        {
            ClsCAM wCam = new ClsCAM();

            int Count = this.Count;
            for (int i = 0; i < Count; i++)
            {
                ClsCamData camd = (ClsCamData)this[i];
                ClsXYZ wk = new ClsXYZ();
                wk.Set(pc);

                // Ang is in degrees, so 90 becomes π/2 radians before it is passed with Rad to
                // polarToRect on the copy of pc.
                double aa = camd.Ang * Math.PI / 180;
                
                    camd.pp = wk.polarToRect(camd.Rad, aa);
                wCam.Add(camd);
            }
            return wCam;
        }

        /// <summary>
        /// Only spans whose two radii match within EPSS produce an arc, of radius wD.Rad from the
        /// start angle to the end angle in radians, about a freshly built ClsXYZ. Spans whose
        /// radius changes add nothing.
        /// </summary>
        public ClsVectorFig GetArcPartsData()
        {
            ClsVectorFig cvFig = new ClsVectorFig();
            ClsXYZ pc = new ClsXYZ();

            int Count = this.Count;
            int i = 1;
            for (; i < Count; i++)
            {
                ClsCamData wD = (ClsCamData)this[i - 1];
                ClsCamData wD1 = (ClsCamData)this[i];
                double rr = Math.Abs(wD1.Rad - wD.Rad);
                double th = wD.Ang * Math.PI / 180;
                double th1 = wD1.Ang * Math.PI / 180;

                if (rr <= ClsCrossPoint.EPSS)
                {
                    ClsArc aa = new ClsArc();
                    aa.Set(pc, wD.Rad, th, th1);
                    cvFig.Add(aa);
                }
            }

            return cvFig;
        }

        /// <summary>
        /// Draws the changing-radius spans as straight lines: one per neighbouring pair plus a
        /// closing line from the last point back to the first. GetLine drops any pair whose radii
        /// match.
        /// </summary>
        public ClsVectorFig DisplayLine()
        {
            ClsVectorFig ccLine = new ClsVectorFig();
            ClsXYZ pc = new ClsXYZ();

            ArrayList sData = new ArrayList();

            int Count = this.Count;
            int i;
            for (i = 1; i < Count; i++)
            {
                ClsLine aa1 = GetLine(pc, i - 1, i);
                if (aa1 != null)
                {
                    sData.Add(aa1.toString());
                    ccLine.Add(aa1);
                }

            }

            // The closing pair makes the figure a loop. A one-point list compares the point with
            // itself and adds nothing, while an empty list indexes -1 and throws.
            ClsLine aa = GetLine(pc, 0, Count - 1);
            if (aa != null)
            {
                sData.Add(aa.toString());
                ccLine.Add(aa);
            }
            return ccLine;
        }

        /// <summary>
        /// Returns null when the two radii match within EPSS; otherwise returns the segment between
        /// the positions GetXYZ(pc) gives for the two points.
        /// </summary>
        private ClsLine GetLine(ClsXYZ pc, int ia, int ib)
        {
            ClsCamData wA = (ClsCamData)this[ia];
            ClsCamData wB = (ClsCamData)this[ib];
            ClsLine aa = new ClsLine();
            if (Math.Abs(wA.Rad - wB.Rad) < ClsCrossPoint.EPSS)
                aa = null;
            else
            {
                ClsXYZ a1 = wA.GetXYZ(pc);
                ClsXYZ a2 = wB.GetXYZ(pc);
                aa.Set(a1, a2);
            }
            return aa;
        }

        /// <summary>
        /// Asks GetHokan for every index in turn and merges each non-null result with AddChk.
        /// </summary>
        public ClsVectorFig DisplayArc()
        {
            ClsVectorFig ccLine = new ClsVectorFig();

            ClsXYZ pc = new ClsXYZ();

            int Count = this.Count;

            for (int i = 0; i < Count; i++)
            {
                ClsVectorFig aa = GetHokan(pc, i);
                if (aa != null)
                    ccLine.AddChk(aa);
            }
            return ccLine;
        }

        /// <summary>
        /// Picks four neighbours around ia, wrapping at the list ends, and hands their positions to
        /// ClsEnkoHokan. It returns null when the middle pair's radii are exactly equal; no EPSS
        /// tolerance is used here.
        /// </summary>
        private ClsVectorFig GetHokan(ClsXYZ cp, int ia)
        {
            int Count = this.Count;

            // The wrap differs by side. With Count 5, ia 0 gives ib 3, ic 1 and id 2, while ia 4
            // gives ib 3, ic 0 and id 1. A step back from the first index therefore lands on
            // Count-2, and a step forward from the last lands on 0.
            int ib = ia - 1;
            if (ib < 0) ib += Count - 1;

            int ic = ia + 1;
            if (ic > (Count - 1)) ic -= Count;

            int id = ic + 1;
            if (id > (Count - 1)) id -= Count;


            ClsCamData wA = (ClsCamData)this[ib];
            ClsCamData wB = (ClsCamData)this[ia];
            ClsCamData wC = (ClsCamData)this[ic];
            ClsCamData wD = (ClsCamData)this[id];

            ClsVectorFig wR = new ClsVectorFig();
            if (wB.Rad == wC.Rad)
                wR = null;
            else
            {
                ClsXYZ wp1 = wA.GetXYZ(cp);
                ClsXYZ wp2 = wB.GetXYZ(cp);
                ClsXYZ wp3 = wC.GetXYZ(cp);
                ClsXYZ wp4 = wD.GetXYZ(cp);

                
                ClsEnkoHokan acp = new ClsEnkoHokan();
                acp.Set(wp1, wp2, wp3, wp4);

                ClsVectorFig wD1 = acp.EnkoHokan();
                if (wD1 != null) wR.AddChk(wD1); 
            }
            return wR;
        }

        /// <summary>
        /// Turns each point into its toString text, in list order, and passes those lines together
        /// with flnm to ClsSystem.PutStringData.
        /// </summary>
        public void PutStringData(String flnm)
        {
            ArrayList alist = new ArrayList();

            int Count = this.Count;

            for (int i = 0; i < Count; i++)
            {
                ClsCamData camd = (ClsCamData)this[i];
                string aa = camd.toString();
                alist.Add(aa);
            }
            ClsSystem.PutStringData(flnm, alist);
        }

        /// <summary>
        /// Each angle smaller than the one just before it gets 360 added once, so 350 followed by
        /// 10 becomes 350 followed by 370. A point that is still smaller after one addition is not
        /// raised again.
        /// </summary>
        public void ReCalcAng()
        {
            int Count = this.Count;

            for (int i = 1; i < Count; i++)
            {
                int j = i - 1;
                ClsCamData cc = (ClsCamData)this[j];
                ClsCamData cc1 = (ClsCamData)this[i];

                if (cc.Ang > cc1.Ang)
                {
                    cc1.Ang = cc1.Ang + 360;
                }
            }

        }




    }
}
