/*
 * Holds one node record read from a comma-separated line: a name, three integer flags and up to
 * three optional trailing integers, with a reset and a field-by-field copy.
 */
using System;

namespace ObvoZo.ClsParasolid
{
    public class ClsNode
    {
        public String NodeName= "";
        public int NodeType, VisiblePk, HasNodeId, Version20, Version19, Version12;
        /// <summary>
        /// Resets the name and the first three integers only; the three Version fields keep their
        /// values.
        /// </summary>
        public void Init()
        {
            NodeName = "";
            NodeType = 0;
            VisiblePk = 0;
            HasNodeId = 0;
        }      
        /// <summary>
        /// Needs at least four fields or indexing throws; fields five to seven are optional, so
        /// "A,1,0,1,7" sets Version20 from "7" and leaves Version19 and Version12 as they were.
        /// </summary>
        public void Set(String str)
        {
            string strBuff = str;
            string[] eleBuff = strBuff.Split(',');
            NodeName = eleBuff[0];
            NodeType = ClsValue.StrToInt(eleBuff[1]);
            VisiblePk = ClsValue.StrToInt(eleBuff[2]);
            HasNodeId = ClsValue.StrToInt(eleBuff[3]);
            if (eleBuff.Length > 4)
            {
                Version20 = ClsValue.StrToInt(eleBuff[4]);
            }
            if (eleBuff.Length > 5)
            {
                Version19 = ClsValue.StrToInt(eleBuff[5]);
            }
            if (eleBuff.Length > 6)
            {
                Version12 = ClsValue.StrToInt(eleBuff[6]);
            }
        }
        public void Set(ClsNode obj)
        {
            NodeName = obj.NodeName;
            NodeType = obj.NodeType;
            VisiblePk = obj.VisiblePk;
            HasNodeId = obj.HasNodeId;
            Version20 = obj.Version20;
            Version19 = obj.Version19;
            Version12 = obj.Version12;
        }
    }
}
