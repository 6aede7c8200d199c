/*
 * Builds the vertex chain of a DXF LEADER from group-code/value pairs and turns it into connected
 * line segments. Each code 10 opens a new vertex in pList, and the 20 and 30 values that follow
 * are written to the last vertex taken from pList, so the pairs must arrive in that order.
 * GetLeader then joins consecutive vertices.
 */
using System.Collections;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsDXF
{
    public class ClsDxfLeader
    {
        public ClsElm Em = new ClsElm();
        public ClsXYZList pList = new ClsXYZList();
        /// <summary>
        /// Counts the code 10 values seen, which equals the number of vertices added since Init.
        /// </summary>
        public int ct10 = 0;

        public ClsDxfLeader()
        {
            this.Init();
        }
        /// <summary>
        /// Em is kept; only the vertices and the counter are reset.
        /// </summary>
        public void Init()
        {
            pList.Clear();
            ct10 = 0;
        }
        public void DxfSet(int no, string str)
        {
            int chk = 0;
            double data;
            ClsXYZ pp;

            switch (no)
            {
                case 5:
                    {
                        chk = 1;
                        break;
                    }
                case 100:
                    {
                        chk = 1;
                        break;
                    }
                case 330:
                    {
                        chk = 1;
                        break;
                    }
                case 1000:
                    {
                        chk = 1;
                        break;
                    }
                case 1001:
                    {
                        chk = 1;
                        break;
                    }
                case 1002:
                    {
                        chk = 1;
                        break;
                    }
                case 1005:
                    {
                        chk = 1;
                        break;
                    }
            }
            if (chk > 0)
            {
                return;
            }
            data = ClsValue.StrToDouble(str);

            // pp starts as the last vertex, or as a detached point when pList is empty, so a 20 or
            // 30 that arrives before any 10 changes nothing stored.
            pp = new ClsXYZ();
            int n = pList.Count;
            if (n > 0)
            {
                n--;
                pp = (ClsXYZ)pList[n];
            }

            switch (no)
            {
                case 10:
                    {
                        this.ct10++;
                        pp = new ObvoZo.Cls2D.ClsXYZ();
                        pp.x = data;
                        ((ArrayList)pList).Add(pp);
                        return;
                    }
                case 20:
                    {
                        pp.y = data;
                        return;
                    }
                case 30:
                    {
                        pp.z = data;
                        return;
                    }
            }
        }

        /// <summary>
        /// n vertices give n-1 segments, each with Em set from the leader's Em and typed as a line.
        /// Three vertices give two lines; fewer than two give an empty figure.
        /// </summary>
        public ClsVectorFig GetLeader()
        {
            ClsVectorFig vfg = new ClsVectorFig();
            int n = pList.Count;
            for ( int cn=0; cn<n-1; cn++)
            {
                ClsXYZ p0 = (ClsXYZ)pList[cn];
                ClsXYZ p1 = (ClsXYZ)pList[cn+1];
                ClsLine ln= new ClsLine();
                ln.Em.Set(Em);
                ln.Em.FigType = ClsElmType.Fig_LINE;
                ln.Set(p0, p1);
                vfg.Add(ln);
            }
            return vfg;
        }

        /// <summary>
        /// Group code 0 starts a new DXF entity, so it is ignored here; other codes go to DxfSet
        /// with the raw value text.
        /// </summary>
        public void SetDxfData(string strA, string strB)
        {
            int no = ClsValue.StrToInt(strA);
            if (no == 0)
            {
                return;
            }
            double data = ClsValue.StrToDouble(strB);
            this.DxfSet(no, strB);
        }
    }
}
