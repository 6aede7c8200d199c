/*
 * Builds the closed outline of a channel section with tapered flanges, as lines and fillet arcs,
 * from dimensions that Set reads from a comma-separated line. Va is the height along y, Vb the
 * width along x, T1 the web and T2 the flange thickness, R1 the fillets at the web and R2 those at
 * the flange tips. Each fillet centre is where the two lines it joins cross once both are offset
 * by its radius.
 */
using System;

using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsSW
{
    public class ClsSteelC
    {
        public  double Va, Vb, T1, T2, R1, R2, Ll;
        public void  Init()
        {
            Va = 0.0;
            Vb = 0.0;
            T1 = 0.0;
            T2 = 0.0;
            R1 = 0.0;
            R2 = 0.0;
            Ll = 0.0;
        }
        /// <summary>
        /// Reads fields 2 to 8 and skips the first two, so the line needs at least nine fields or
        /// indexing throws.
        /// </summary>
        public void Set(string str)
        {
            string strBuff = str;
            string[] eleBuff = strBuff.Split(',');
            Va = ClsValue.StrToDouble(eleBuff[2]);
            Vb = ClsValue.StrToDouble(eleBuff[3]);
            T1 = ClsValue.StrToDouble(eleBuff[4]);
            T2 = ClsValue.StrToDouble(eleBuff[5]);
            R1 = ClsValue.StrToDouble(eleBuff[6]);
            R2 = ClsValue.StrToDouble(eleBuff[7]);
            Ll = ClsValue.StrToDouble(eleBuff[8]);
        }

        public ClsVectorFig GetFigList()
        {
            ClsVectorFig vecObj = new ClsVectorFig();
            double rad = Math.PI/180;
            ClsCrossPoint crsPoint = new ClsCrossPoint();
            ClsXYZ SysPos = new ClsXYZ();
            // Every point starts from SysPos, so each coordinate below is an offset from it; Pos
            // holds outline vertices and Pc the four fillet centres.
            ClsXYZ[] Pos = new ClsXYZ[15];
            for(int i = 0; i < 15; i++)
            {
                Pos[i] = new ClsXYZ(SysPos);
            }
            ClsXYZ[] Pc = new ClsXYZ[5];
            for(int i = 0; i < 5; i++)
            {
                Pc[i] = new ClsXYZ(SysPos);
            }
            ClsLine[] line = new ClsLine[20];
            ClsArc[] arc = new ClsArc[10];
            // Outer back edge up by Va, top edge across by Vb, then down T2 at the flange tip;
            // Pos[3] is later moved down to the fillet centre height.
            Pos[1].y = Pos[1].y + Va;
            line[0] = new ClsLine(Pos[0],Pos[1]);

            Pos[2].Set(Pos[1]);
            Pos[2].x = Pos[2].x + Vb;
            line[1] = new ClsLine(Pos[1],Pos[2]);

            Pos[3].Set(Pos[2]);
            Pos[3].y = Pos[3].y - T2;
            line[2] = new ClsLine(Pos[2],Pos[3]);

            line[10] = line[2].offSet(R2,Pos[1]);

            // The inner face of the upper flange passes through Pos[5], at mid-width and T2 below
            // the top, with ends from polarToRect at length Vb/2 and angles 5° and 185°.
            Pos[5].x = Pos[5].x + Vb/2;
            Pos[5].y = Pos[5].y + Va - T2;
            Pos[4] = Pos[5].polarToRect(Vb/2,5*rad);
            Pos[6] = Pos[5].polarToRect(Vb/2,185*rad);
            line[3] = new ClsLine(Pos[4],Pos[6]);

            line[11] = line[3].offSet(R2,Pos[1]);
            // The crossing of the tip edge and the sloped face, each offset by R2, is the toe
            // fillet centre; where that arc meets the sloped face becomes the new Pos[4].
            crsPoint = line[10].crsll(line[11]);
            Pc[0].Set(crsPoint.pa);

            arc[0] = new ClsArc(Pc[0],R2);
            crsPoint = arc[0].crsrl(line[3]);
            Pos[4].Set(crsPoint.pa);
            Pos[3].y = Pc[0].y;
            arc[0] = new ClsArc(Pc[0],Pos[4],Pos[3]);
            
            line[2] = new ClsLine(Pos[2],Pos[3]);
            
            line[12] = line[3].offSet(R1,Pos[0]);

            Pos[7].x = Pos[7].x + T1;
            Pos[7].y = Pos[5].y;
            Pos[8].x = Pos[8].x + T1; 
            // Pos[10] has not been moved yet, so Pos[8] starts at SysPos height; it is raised to
            // the lower web fillet centre before line[4] is rebuilt.
            Pos[8].y = Pos[10].y;
            line[4] = new ClsLine(Pos[7],Pos[8]);
            
            line[13] = line[4].offSet(R1,Pos[2]);
            crsPoint = line[12].crsll(line[13]);
            Pc[1].Set(crsPoint.pa);

            arc[1] = new ClsArc(Pc[1],R1);
            crsPoint = arc[1].crsrl(line[3]);
            Pos[6].Set(crsPoint.pa);
            Pos[7].y = Pc[1].y;
            arc[1] = new ClsArc(Pc[1],Pos[6],Pos[7]);
            line[3] = new ClsLine(Pos[4],Pos[6]);

            // The lower flange face mirrors the upper one: through mid-width at height T2, sloped
            // at 175° and -5°, with an R1 fillet to the web and an R2 fillet at the tip.
            Pos[10].x = Pos[10].x + Vb/2;
            Pos[10].y = Pos[10].y + T2;

            Pos[9] = Pos[10].polarToRect(Vb/2,175*rad);
            Pos[11] = Pos[10].polarToRect(Vb/2,-5*rad);
            line[5] = new ClsLine(Pos[9],Pos[11]);
            line[14] = line[5].offSet(R1,Pos[1]);
            
            crsPoint = line[13].crsll(line[14]);
            Pc[2].Set(crsPoint.pa);

            Pos[8].y = Pc[2].y;
            arc[2] = new ClsArc(Pc[2],R1);
            crsPoint = arc[2].crsrl(line[5]);
            Pos[9].Set(crsPoint.pa);
            arc[2] = new ClsArc(Pc[2],Pos[8],Pos[9]);

            line[4] = new ClsLine(Pos[7],Pos[8]); 
            
            line[15] = line[5].offSet(R2,Pos[0]);
            crsPoint = line[15].crsll(line[10]);
            Pc[3].Set(crsPoint.pa);

            arc[3] = new ClsArc(Pc[3],R2);
            crsPoint = arc[3].crsrl(line[5]);
            Pos[11].Set(crsPoint.pa);
            // Pos[12] sits at the lower toe fillet centre height on the outer tip edge x = Vb and
            // ends that arc before the edge down to the base.
            Pos[12].Set(Pc[3]);
            Pos[12].x = Pos[0].x+ Vb;
            arc[3] = new ClsArc(Pc[3],Pos[12],Pos[11]);

            line[5] = new ClsLine(Pos[9],Pos[11]);

            Pos[13].Set(Pos[12]);
            Pos[13].y = Pos[0].y; 
            line[6] = new ClsLine(Pos[12],Pos[13]);
            line[7] = new ClsLine(Pos[13],Pos[0]);

            // The twelve pieces are added in walking order around the outline, from the origin up
            // the back edge and back to the origin.
            vecObj.Add(line[0]);
            vecObj.Add(line[1]);
            vecObj.Add(line[2]);
            vecObj.Add(arc[0]);
            vecObj.Add(line[3]);
            vecObj.Add(arc[1]);
            vecObj.Add(line[4]);
            vecObj.Add(arc[2]);
            vecObj.Add(line[5]);
            vecObj.Add(arc[3]);
            vecObj.Add(line[6]);
            vecObj.Add(line[7]);
            return vecObj;
        }
    }
}
