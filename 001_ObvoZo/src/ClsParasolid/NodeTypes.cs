/*
 * Holds a lookup table of node-type entries, each a ClsNode built from one comma-separated string,
 * and answers queries by integer code. Init loads the seven-field table from
 * ParasolidNodeTypesData2 through Set, which parses each string with ClsNode.Set and appends the
 * result. GetCode, GetCodeA and GetNode turn a text code into an int with ClsValue.StrToInt and
 * compare it with each entry's NodeType in list order, taking the first hit. A miss gives an empty
 * name or a default ClsNode rather than an error, and before Init or Set fills the list every
 * lookup misses.
 */
using System;
using System.Collections;
using System.IO;
using ObvoZo.ClsParasolid;

namespace ObvoZo.ClsParasolid
{
    /// <summary>
    /// 簡易図
    /// </summary>
    public class NodeTypes : ArrayList
    {
        /// <summary>
        /// イニシャライズ
        /// </summary>
        //ир============================================
        public void Init()
        {
            // The list made here is replaced on the next line by the table returned from
            // ParasolidNodeTypesData2.
            ArrayList strList = new ArrayList();

            strList = ParasolidNodeTypesData2();
            // Set appends without clearing, so a second Init adds every entry again; lookups still
            // return the first match, so results stay the same while the list grows.
            Set(strList);

            ClsNode ndData = new ClsNode();
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// セット
        /// </summary>
        /// <param name="strList"></param>
        //Ццц============================================
        public void Set(ArrayList strList)
        {
            // Every item must be a string: the typed foreach casts each element and throws
            // InvalidCastException on any other type, and the entries before it stay added.
            foreach (string str in strList)
            {
                ClsNode ndData = new ClsNode();
                // The lookups below read NodeType and NodeName, so they depend on ClsNode.Set
                // filling those from the string's fields.
                ndData.Set(str);

                Add(ndData);
            }
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// コード名取得
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        //Ццц============================================
        public string GetCode(string str)
        {
            // The text is converted to an int before the search, so the match is by number and not
            // by text.
            int no = ClsValue.StrToInt(str);
            // Gives the name of the first entry whose NodeType equals the number, or an empty
            // string when none does.
            string name = GetCodeName(no);

            return name;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// コードA番
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        //Ццц============================================
        public string GetCodeA(string str)
        {
            int    no = ClsValue.StrToInt(str);
            string nm = GetCodeName(no);

            // The name is appended only on a match, and on a miss the input comes back unchanged;
            // for example, if the entry with NodeType 14 is named FACE, "14" becomes "14,FACE".
            if (nm.Length > 0)
            {
                str += "," + nm;
            }

            return str;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// データ形態コード取得
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        //Ццц============================================
        public string GetCodeName(int no)
        {
            // Stays empty unless a match is found, which is how GetCode and GetCodeA tell a miss.
            string str = "";

            // Linear scan in list order; the break keeps the first match, so when two entries
            // share a code the earlier one wins.
            foreach (ClsNode data in this)
            {
                if (data.NodeType == no)
                {
                    str = data.NodeName;
                    break;
                }
            }
            return str;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++

        
        /// <summary>
        /// NODE TYPE 取得
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        //Ццц============================================
        public ClsNode GetNode(string str)
        {
            // A new ClsNode is returned even on a miss, so callers never get null and must check
            // its fields to tell a miss from a hit.
            ClsNode tgt = new ClsNode();

            int no = ClsValue.StrToInt(str);

            foreach (ClsNode data in this)
            {
                if (data.NodeType == no)
                {
                    // The result is this fresh ClsNode filled by Set from the stored entry, not
                    // the stored entry itself, so assigning a field of the result leaves the
                    // list's entry as it was.
                    tgt.Set(data);
                    break;
                }
            }
            return tgt;
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++



        //private
        /// <summary>
        /// NODE TYPE コード
        /// </summary>
        /// <returns></returns>
        private ArrayList ParasolidNodeTypesData()
        {
            // Builds a table whose strings each hold a name and three comma-separated numbers,
            // added in the order written.
            ArrayList Data = new ArrayList();

            string str = "";

            str = "ASSEMBLY,10,1,0";
            Data.Add(str);

            str = "INSTANCE,11,1,1";
            Data.Add(str);

            str = "BODY,12,1,0";
            Data.Add(str);

            str = "SHELL,13,1,1";
            Data.Add(str);

            str = "FACE,14,1,1";
            Data.Add(str);

            str = "LOOP,15,1,1";
            Data.Add(str);

            str = "EDGE,16,1,1";
            Data.Add(str);

            str = "FIN,17,1,0";
            Data.Add(str);

            str = "VERTEX,18,1,1";
            Data.Add(str);

            str = "REGION,19,1,1";
            Data.Add(str);

            str = "POINT,29,1,1";
            Data.Add(str);

            str = "LINE,30,1,1";
            Data.Add(str);

            str = "CIRCLE,31,1,1";
            Data.Add(str);

            str = "ELLIPSE,32,1,1";
            Data.Add(str);

            str = "INTERSECTION,38,1,1";
            Data.Add(str);

            str = "CHART,40,0,0";
            Data.Add(str);

            str = "LIMIT,41,0,0";
            Data.Add(str);

            str = "BSPLINE_VERTICES,45,0,0";
            Data.Add(str);

            str = "PLANE,50,1,1";
            Data.Add(str);

            str = "CYLINDER,51,1,1";
            Data.Add(str);

            str = "CONE,52,1,1";
            Data.Add(str);

            str = "SPHERE,53,1,1";
            Data.Add(str);

            str = "TORUS,54,1,1";
            Data.Add(str);

            str = "BLENDED_EDGE,56,1,1";
            Data.Add(str);

            str = "BLENDED_BOUD,59,0,0";
            Data.Add(str);

            str = "OFFSET_SURF,60,1,1";
            Data.Add(str);

            str = "SWEPT_SURF,67,1,1";
            Data.Add(str);

            str = "SPUN_SURF,68,1,1";
            Data.Add(str);

            str = "LIST,70,1,1";
            Data.Add(str);

            str = "POINTER_LIS_BLOCK,74,0,0";
            Data.Add(str);

            str = "ATT_DEF_ID,79,0,0";
            Data.Add(str);

            str = "ATTRIB_DEF_ID,80,1,0";
            Data.Add(str);

            str = "ATTRIBUTE,81,1,1";
            Data.Add(str);

            str = "INT_VALUES,82,0,0";
            Data.Add(str);

            str = "REAL_VALUES,83,0,0";
            Data.Add(str);

            str = "CHAR_VALUES,84,0,0";
            Data.Add(str);

            str = "POINT_VALUES,85,0,0";
            Data.Add(str);

            str = "VECTOR_VALUES,86,0,0";
            Data.Add(str);

            str = "AXIS_VALUES,87,0,0";
            Data.Add(str);

            str = "TAG_VALUES,88,0,0";
            Data.Add(str);

            str = "DIRECTIO_VALUES,89,0,0";
            Data.Add(str);

            str = "GROUP,90,1,1";
            Data.Add(str);

            str = "MENMBER_OG_GROUP,91,0,0";
            Data.Add(str);

            str = "UNICODE_VALUES,98,0,0";
            Data.Add(str);

            str = "FIELD_NAMES,99,0,0";
            Data.Add(str);

            str = "TRANSFORM,100,1,1";
            Data.Add(str);

            str = "WORLD,101,0,0";
            Data.Add(str);

            str = "KEY,102,0,0";
            Data.Add(str);

            str = "PE_SURF,120,1,1";
            Data.Add(str);

            str = "INT_PE_DATA,121,0,0";
            Data.Add(str);

            str = "EXT_PE_DATA,122,0,0";
            Data.Add(str);

            str = "B_SURFACE,124,1,1";
            Data.Add(str);

            str = "SURFACE_DATA,125,0,0";
            Data.Add(str);

            str = "NURBS_SURF,126,0,0";
            Data.Add(str);

            str = "KNOT_MULT,127,0,0";
            Data.Add(str);

            str = "KNOT_SET,128,0,0";
            Data.Add(str);

            str = "PE_CURVE,130,1,1";
            Data.Add(str);

            str = "TRIMMED_CURVE,133,1,1";
            Data.Add(str);

            str = "B_CURVE,134,1,1";
            Data.Add(str);

            str = "CURVE_DATA,135,0,0";
            Data.Add(str);

            str = "NURBS_CURVE,136,0,0";
            Data.Add(str);

            str = "SP_CURVE,137,1,1";
            Data.Add(str);

            str = "GEOMETRIC_OWNER,141,0,0";
            Data.Add(str);

            str = "HELIX_CU_FORM,163,0,0";
            Data.Add(str);

            str = "HELIC_SU_FORM,184,0,0";
            Data.Add(str);

            return Data;

        }

        /// <summary>
        /// NODE TYPE コード 
        /// </summary>
        /// <returns></returns>
        private ArrayList ParasolidNodeTypesData2()
        {
            // Builds the table Init loads: each string holds a name and six comma-separated
            // numbers, and ClsNode.Set receives the whole string.
            ArrayList Data = new ArrayList();


            // The second field differs in every entry, so the first-match rule of the lookups
            // never has to choose between entries that share it.
            string[] dt = { 
                          "ASSEMBLY,10,1,0,17,17,17",
                          "INSTANCE,11,1,1,8,8,8",
                          "BODY,12,1,0,24,23,23",
                          "SHELL,13,1,1,9,9,9",
                          "FACE,14,1,1,14,14,14",
                          "LOOP,15,1,1,5,5,5",
                          "EDGE,16,1,1,10,10,10",
                          "FIN,17,1,0,11,11,11",
                          "VERTEX,18,1,1,8,8,8",
                          "REGION,19,1,1,9,9,9",
                          "POINT,29,1,1,9,8,8",
                          "LINE,30,1,1,13,13,13",
                          "CIRCLE,31,1,1,17,17,17",
                          "ELLIPSE,32,1,1,17,17,17",
                          "INTERSECTION,38,1,1,8,8,8",
                          "CHART,40,0,0,0,0,0",
                          "LIMIT,41,0,0,0,0,0",
                          "BSPLINE_VERTICES,45,0,0,0,0,0",
                          "PLANE,50,1,1,16,16,16",
                          "CYLINDER,51,1,1,15,15,15",
                          "CONE,52,1,1,0,0,0",
                          "SPHERE,53,1,1,0,0,0",
                          "TORUS,54,1,1,0,0,0",
                          "BLENDED_EDGE,56,1,1,0,0,0",
                          "BLENDED_BOUD,59,0,0,0,0,0",
                          "OFFSET_SURF,60,1,1,0,0,0",
                          "SWEPT_SURF,67,1,1,0,0,0",
                          "SPUN_SURF,68,1,1,0,0,0",
                          "LIST,70,1,1,22,22,22",
                          "POINTER_LIS_BLOCK,74,0,0,3,3,3",
                          "ATT_DEF_ID,79,0,0,1,1,1",
                          "ATTRIB_DEF,80,1,0,27,27,27",
                          "ATTRIBUTE,81,1,1,8,8,8",
                          "INT_VALUES,82,0,0,3,3,3",
                          "REAL_VALUES,83,0,0,3,3,3",
                          "CHAR_VALUES,84,0,0,3,3,3",
                          "POINT_VALUES,85,0,0,5,5,5",
                          "VECTOR_VALUES,86,0,0,5,5,5",
                          "AXIS_VALUES,87,0,0,5,5,5",
                          "TAG_VALUES,88,0,0,3,3,3",
                          "DIRECTION_VALUES,89,0,0,5,5,5",
                          "GROUP,90,1,1,7,7,7",
                          "MENMBER_OG_GROUP,91,0,0,7,7,7",
                          "UNICODE_VALUES,98,0,0,3,3,3",
                          "FIELD_NAMES,99,0,0,1,1,1",
                          "TRANSFORM,100,1,1,0,0,0",
                          "WORLD,101,0,0,11,11,11",
                          "KEY,102,0,0,0,0,0",
                          "PE_SURF,120,1,1,0,0,0",
                          "INT_PE_DATA,121,0,0,0,0,0",
                          "EXT_PE_DATA,122,0,0,0,0,0",
                          "B_SURFACE,124,1,1,0,0,0",
                          "SURFACE_DATA,125,0,0,0,0,0",
                          "NURBS_SURF,126,0,0,0,0,0",
                          "KNOT_MULT,127,0,0,0,0,0",
                          "KNOT_SET,128,0,0,0,0,0",
                          "PE_CURVE,130,1,1,0,0,0",
                          "TRIMMED_CURVE,133,1,1,0,0,0",
                          "B_CURVE,134,1,1,9,9,9",
                          "CURVE_DATA,135,0,0,0,0,0",
                          "NURBS_CURVE,136,0,0,0,0,0",
                          "SP_CURVE,137,1,1,0,0,0",
                          "GEOMETRIC_OWNER,141,0,0,0,0,0",
                          "HELIX_CU_FORM,163,0,0,0,0,0",
                          "HELIC_SU_FORM,184,0,0,0,0,0"
                          };


            // The array is copied into an ArrayList in the same order because Set takes an
            // ArrayList.
            foreach (string str in dt)
            {
                Data.Add(str);
            }

            return Data;

        }
    }

}
