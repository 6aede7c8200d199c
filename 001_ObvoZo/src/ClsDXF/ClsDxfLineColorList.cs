/*
 * Keeps pairs of a DXF color number and a CAD line color and translates in either direction by
 * linear search. The first matching pair wins, and 0 is returned when nothing matches.
 */
namespace ObvoZo.ClsDXF
{
    public class ClsDxfLineColorList:System.Collections.ArrayList
    {
        // -----
        public ClsDxfLineColorList()
        {
            Clear();
        }

        /// <summary>
        /// Wraps both numbers in a ClsDxfLineColor. this.Add(LC) resolves to ArrayList.Add(object),
        /// not back to this overload.
        /// </summary>
        public void Add( int colA, int colB)
        {
            ClsDxfLineColor LC=new ClsDxfLineColor(colA,colB);
            this.Add(LC);
        }

        /// <summary>
        /// Matches on ColorCAD and returns ColorDXF. GetLineColor is the inverse lookup.
        /// </summary>
        public int GetDxfLineColor(int colB)
        {
            int colA = 0;
            // -------------
            foreach (ClsDxfLineColor dlc in this)
            {
                if (dlc.ColorCAD == colB)
                {
                    colA = dlc.ColorDXF;
                    break;
                }
            }
            return colA;
        }

        public int GetLineColor(int colA)
        {
            int colB = 0;
            foreach (ClsDxfLineColor dlc in this)
            {
                if (dlc.ColorDXF == colA)
                {
                    colB = dlc.ColorCAD;
                    break;
                }

            }
            return colB;
        }

        public int GetDxfColorNo(string str)
        {
            // The string is first turned into a number by ClsValue.StrToInt3, then matched against
            // ColorDXF the same way GetLineColor does.
            int ct=ClsValue.StrToInt3( str );

            int nC = this.Count;

            int kV = 0;

            // Every pair is searched for the DXF number. With no pairs, 0 is returned.
            if (nC > 0)
            {
                for (int i = 0; i < nC; i++)
                {
                    ClsDxfLineColor dlc = (ClsDxfLineColor)this[i];
                    if (dlc.ColorDXF == ct)
                    {
                        kV = dlc.ColorCAD;
                        break;
                    }
                }
            }
            else
            {
                kV = 0;
            }

            return kV;
        
        }
    }
}
