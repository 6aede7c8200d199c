/*
 * Pairs a DXF line type name with an integer code; the parameterless constructor and Init reset
 * them to an empty string and 0, while the other constructor and Set assign both at once.
 */
namespace ObvoZo.ClsDXF
{
    using System;

    public class ClsDxfLineType
    {
        public string strLineType;
        public int LineType;
        public ClsDxfLineType()
        {
            Init();
        }
        public void Init()
        {
            strLineType = "";
            LineType = 0;
        }

        public ClsDxfLineType(string str, int Lt)
        {
            strLineType = str;
            LineType = Lt;
        }
        public void Set(String str, int Lt)
        {
            strLineType = str;
            LineType = Lt;
        }
    }
}
