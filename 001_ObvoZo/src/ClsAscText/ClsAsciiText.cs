/*
 * Turns lines of text into drawing figures. ClsAsc.GetAscTextData reads the first letter of each
 * string to choose a point (P), a line (L), an arc given only by centre and radius (C), or an arc
 * with centre, start and end (A); any other string is read as a bare point. When
 * ClsString.ChkStrInChar gives a positive result for '(', coordinates go through ClsXYZ.Load by
 * index; otherwise each comma-separated field is converted separately. ClsAscTextLine does the
 * indexed load for a single line and converts it to a ClsLine.
 */
using System;
using System.Collections;
using ObvoZo.ClsStr;
using ObvoZo.Cls2D;
using ObvoZo.ClsVector;

namespace ObvoZo.ClsAscText
{
    public class ClsAscTextLine
    {
        public ClsElm Em = new ClsElm();
        public ClsXYZ Sp = new ClsXYZ();
        public ClsXYZ Ep = new ClsXYZ();

        public ClsAscTextLine()
        {
            this.Init();
        }
        public void Init()
        {
            Em.Init();
            Sp.Init();
            Ep.Init();
        }
        /// <summary>
        /// The whole string goes to Em.Load and to both point loads, with index 0 for the start
        /// point and index 1 for the end point.
        /// </summary>
        public void Set(string str)
        {
            Em.Load (str);
            Sp.Load(0, str);
            Ep.Load(1, str);
        }
        /// <summary>
        /// Only the coordinates are copied into the new ClsLine; its Em is not filled from this
        /// object's Em.
        /// </summary>
        public ClsLine GetLine()
        {
            ClsLine ln = new ObvoZo.Cls2D.ClsLine();
            ln.Sp.Set(this.Sp);
            ln.Ep.Set(this.Ep);
            return ln;
        }
   }

    public class ClsAsc
    {
        public ClsAsc()
        {
        }
        public ClsVectorFig GetAscTextData(ArrayList strList)
        {
            ClsVectorFig vFig =new ObvoZo.ClsVector.ClsVectorFig();
            int chk;
            ClsXYZ pp;
            ClsLine ln;
            ClsArc ac;
            // Every element of strList must be a string, or the foreach cast throws
            // InvalidCastException.
            foreach(string str in strList)
            {
                if (str.StartsWith("P"))
                {
                    chk = ClsString.ChkStrInChar(str, '(');
                    ClsPoint pt = new ObvoZo.Cls2D.ClsPoint();
                    pt.Init();
                    if (chk > 0)
                    {
                        pt.Sp.Load(0, str);
                    }
                    else
                    {
                        // Field 0 holds the tag letter, so coordinates start at field 1: "P,1,2,3"
                        // gives (1, 2, 3). With fewer than four fields, the indexing throws
                        // IndexOutOfRangeException.
                        string[] strs = str.Split(new char[]{','});
                        pt.Sp.x = ClsValue.StrToDouble(strs[1]);
                        pt.Sp.y = ClsValue.StrToDouble(strs[2]);
                        pt.Sp.z = ClsValue.StrToDouble(strs[3]);
                    }
                    vFig.Add((ClsPoint)pt);
                }
                else if (str.StartsWith("L"))
                {
                    chk = ClsString.ChkStrInChar(str, '(');
                    ln = new ObvoZo.Cls2D.ClsLine();
                    ln.Init();
                    if (chk > 0)
                    {
                        ln.Sp.Load(0, str);
                        ln.Ep.Load(1, str);
                    }
                    else
                    {
                        // Six numbers follow the tag: "L,0,0,0,10,0,0" yields a line from (0,0,0)
                        // to (10,0,0).
                        string[] strs = str.Split(new char[] { ',' });
                        ln.Sp.x = ClsValue.StrToDouble(strs[1]);
                        ln.Sp.y = ClsValue.StrToDouble(strs[2]);
                        ln.Sp.z = ClsValue.StrToDouble(strs[3]);
                        ln.Ep.x = ClsValue.StrToDouble(strs[4]);
                        ln.Ep.y = ClsValue.StrToDouble(strs[5]);
                        ln.Ep.z = ClsValue.StrToDouble(strs[6]);
                    }
                    vFig.Add((ClsLine)ln);
                }
                else if (str.StartsWith("C"))
                {
                    chk = ClsString.ChkStrInChar(str, '(');
                    ac = new ObvoZo.Cls2D.ClsArc();
                    ac.Init();
                    // The split runs in both forms because the radius is always read from comma
                    // field 4, even when the centre comes from the indexed load.
                    string[] strs = str.Split(new char[] { ',' });
                    if (chk > 0)
                    {
                        ac.Cp.Load(0, str);
                        ac.rr =ClsValue.StrToDouble(strs[4]);
                    }
                    else
                    {
                        ac.Cp.x = ClsValue.StrToDouble(strs[1]);
                        ac.Cp.y = ClsValue.StrToDouble(strs[2]);
                        ac.Cp.z = ClsValue.StrToDouble(strs[3]);
                        ac.rr = ClsValue.StrToDouble(strs[4]);
                    }
                    vFig.Add((ClsArc)ac);
                }
                else if (str.StartsWith("A"))
                {
                    chk = ClsString.ChkStrInChar(str, '(');
                    ac = new ClsArc();
                    ac.Init();
                    if (chk > 0)
                    {
                        ac.Cp.Load(0, str);
                        ac.Sp.Load(1, str);
                        ac.Ep.Load(2, str);
                        // The indexed form carries no radius, so it is derived from the centre and
                        // start point; the end point does not affect it.
                        ac.rr =ac.Cp.Distance2D(ac.Sp);
                    }
                    else
                    {
                        // The comma form is ordered centre x,y,z, radius, start x,y,z, end x,y,z,
                        // which makes eleven fields including the tag.
                        string[] strs = str.Split(new char[] { ',' });
                        ac.Cp.x = ClsValue.StrToDouble(strs[1]);
                        ac.Cp.y = ClsValue.StrToDouble(strs[2]);
                        ac.Cp.z = ClsValue.StrToDouble(strs[3]);
                        ac.rr = ClsValue.StrToDouble(strs[4]);
                        ac.Sp.x = ClsValue.StrToDouble(strs[5]);
                        ac.Sp.y = ClsValue.StrToDouble(strs[6]);
                        ac.Sp.z = ClsValue.StrToDouble(strs[7]);
                        ac.Ep.x = ClsValue.StrToDouble(strs[8]);
                        ac.Ep.y = ClsValue.StrToDouble(strs[9]);
                        ac.Ep.z = ClsValue.StrToDouble(strs[10]);
                    }
                    vFig.Add((ClsArc)ac);
                }
                else
                {
                    chk = ClsString.ChkStrInChar(str, '(');
                    ClsPoint pt = new ObvoZo.Cls2D.ClsPoint();
                    pt.Init();
                    if (chk > 0)
                    {
                        pt.Sp.Load(0, str);
                    }
                    else
                    {
                        // With no tag, coordinates start at field 0, so "1,2,3" becomes the point
                        // (1, 2, 3). Any string not starting with P, L, C or A lands here.
                        string[] strs = str.Split(new char[] { ',' });
                        pt.Sp.x = ClsValue.StrToDouble(strs[0]);
                        pt.Sp.y = ClsValue.StrToDouble(strs[1]);
                        pt.Sp.z = ClsValue.StrToDouble(strs[2]);
                    }
                    vFig.Add((ClsPoint)pt);
                }
            }
            return vFig;
        }
    }
}
