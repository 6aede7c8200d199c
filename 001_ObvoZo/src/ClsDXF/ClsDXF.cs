/*
 * Reads DXF text that has already been split into alternating group-code and value strings, turns
 * it into drawing figures or entity objects, and builds fixed DXF header text for export. Every
 * reader walks the list two items at a time and ends an entity at the next pair whose code is 0.
 * SetDxfData is the one place where a code/value pair is applied to an entity object. Layer
 * numbers come from ClsDxfLayer, which GetArrayLayerAndColor fills, so it has to run over the same
 * data before GetDxfData or GetDxfData2. GetDxfData first collects dimensions and blocks, then
 * converts each entity to vector figures; GetDxfData2 keeps the parsed objects instead.
 */
using ObvoZo.ClsVector;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;


namespace ObvoZo.ClsDXF
{
    /// <summary>
    /// Holds the lookup tables and per-file state shared by the readers. The constructor fills the
    /// linetype and colour maps. GetArrayLayerAndColor fills the layer and colour name lists.
    /// GetDxfData fills the block and dimension lists and the dimension header sizes. One instance
    /// carries this state from call to call, so dimension sizes read from one file stay in the
    /// fields until another file's header overwrites them.
    /// </summary>
    public class ClsDXF
    {
        /// <summary>
        /// Keyword strings that appear as values in DXF code/value pairs, such as section markers
        /// and entity names; the parsing methods shown compare against their own string literals.
        /// </summary>
        public string[] strDxf0Member = { "SECTION", "ENDSEC", "TABLE", "ENDTAB", "BLOCK", "ENDBLK", "LAYER", "CIRCLE", "LINE", "INSERT", "VERTEX", "POLYLINE", "SEQEND", "EOF" };

        /// <summary>
        /// Maps DXF linetype names to the program's linetype numbers; SetDxfData looks up every
        /// group code 6 value here.
        /// </summary>
        public ClsDxfLineTypeList DxfLT = new ClsDxfLineTypeList();  // Dxf線種　管理クラス
        /// <summary>
        /// Maps DXF colour values to the program's colour numbers; SetDxfData passes every group
        /// code 62 value through GetDxfColorNo on this object.
        /// </summary>
        public ClsDxfLineColorList DxfLC = new ClsDxfLineColorList();     // Dxf線色　管理クラス
        /// <summary>
        /// Layer names in order of first appearance in the data. A name's position in this list is
        /// the layer number stored on each entity, so the list must not be reordered between
        /// filling it and reading entities.
        /// </summary>
        public ArrayList ClsDxfLayer = new ArrayList();                 // Dxfレイヤー
        /// <summary>
        /// Distinct raw colour strings seen under group code 62, kept for listing by
        /// ClsDxfColorOut; colour lookups in SetDxfData go through DxfLC instead.
        /// </summary>
        public ArrayList ClsDxfColor = new ArrayList();                 // Dxfカラー
        /// <summary>
        /// These four sizes start with the values below. CheckDimensionData replaces one when the
        /// header has the matching $DIM variable followed by a group code 40 value. A size keeps
        /// the value from an earlier file if the next file lacks that variable.
        /// </summary>
        double DimExe = 0.18;
        double DimAsz = 0.18;
        double DimExo = 0.0625;
        double DimTxt = 0.18;

        /// <summary>
        /// Blocks found in the file, filled by SetBlock at the start of GetDxfData; a DIMENSION
        /// entity met later is drawn by fetching the block named in it from this list.
        /// </summary>
        ClsDxfBlockList BlockList = new ClsDxfBlockList();
        /// <summary>
        /// Dimension entities collected by CheckDimensionData; the field is replaced with a new
        /// list on every GetDxfData call.
        /// </summary>
        ClsDxfList DimsnList = new ClsDxfList();

        /// <summary>
        /// Fills the linetype and colour maps once per instance; every linetype name and colour
        /// value that reaches SetDxfData is translated through these tables.
        /// </summary>
        public ClsDXF()
        {
            // Linetype name to internal number. BYBLOCK shares number 0 with CONTINUOUS, so on an
            // entity the two differ only by the line width 1 that SetDxfData sets for BYBLOCK on
            // several entity kinds.
            DxfLT.Add("CONTINUOUS", 0);
            DxfLT.Add("HIDDEN", 2);
            DxfLT.Add("DASHED", 1);
            DxfLT.Add("CENTER", 3);
            DxfLT.Add("PHANTOM", 4);
            DxfLT.Add("BYBLOCK", 0);

            // Pairs of colour numbers used by GetDxfColorNo. Only 0 to 7 are listed as first
            // arguments, and both 0 and 7 are paired with 0.
            DxfLC.Add(0, 0);
            DxfLC.Add(1, 6);
            DxfLC.Add(2, 8);
            DxfLC.Add(3, 4);
            DxfLC.Add(4, 7);
            DxfLC.Add(5, 2);
            DxfLC.Add(6, 5);
            DxfLC.Add(7, 0);
        }

        //-----------------------------

        /// <summary>
        /// Dxfベースメンバー 線分取得
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        /// <returns></returns>
        public object SetDxfData(object obj, string strA, string strB)
        {
            // Applies one code/value pair to a partly read entity and returns it, so callers write
            // obj = SetDxfData(obj, code, value) once per pair until the code becomes 0. The
            // entity kind is chosen by comparing the runtime type's full name string, so renaming
            // a class or its namespace sends it to the final return without applying anything.
            // Codes 6, 8 and 62 are resolved here because they need this instance's linetype,
            // layer and colour tables; every other code goes to the entity's own DxfSet.
            int no;
            no = ClsValue.StrToInt(strA);
            // Code 0 starts the next entity, so that pair does not belong to this object and the
            // object is returned untouched. Example: the pair ("  0", "LINE") that ends a LINE
            // loop changes nothing, and the caller's loop stops on the same 0.
            if (no == 0) return obj;

            // Each block below follows the same pattern: cast, handle 6, 8 and 62, forward the
            // other codes, and return the same object so the caller's cast succeeds.
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLine")
            {
                ClsDxfLine ln = (ClsDxfLine)obj;
                switch (no)
                {
                    case 6:
                        // The linetype number is looked up with the value as read. Only the
                        // BYBLOCK test below uses an upper-cased copy, so "byblock" and "ByBlock"
                        // also set line width 1.
                        ln.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            ln.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        // Layer name to position in ClsDxfLayer. An unknown name, or an empty list
                        // because GetArrayLayerAndColor was not run, gives 0, the same number as
                        // the first listed layer.
                        ln.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        // The colour value is converted through the DxfLC map filled in the
                        // constructor, not stored as read.
                        ln.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        // Coordinates and all other codes are stored by the entity class itself
                        // through DxfSet.
                        ln.DxfSet(no, strB);
                        break;
                }
                return ln;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfArc")
            {
                ClsDxfArc ar = (ClsDxfArc)obj;
                switch (no)
                {
                    case 6:
                        ar.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            ar.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        ar.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        ar.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        ar.DxfSet(no, strB);
                        break;
                }
                return ar;
            }
            // Solids, points and vertices take the linetype number but not the BYBLOCK line-width
            // rule that lines, arcs, polylines, text, dimensions, leaders and splines apply.
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSolid")
            {
                ClsDxfSolid sd = (ClsDxfSolid)obj;
                switch (no)
                {
                    case 6:
                        sd.Em.LineType = DxfLT.GetLineType(strB);
                        break;
                    case 8:
                        sd.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        sd.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        sd.DxfSet(no, strB);
                        break;
                }
                return sd;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfPoint")
            {
                ClsDxfPoint pt = (ClsDxfPoint)obj;
                switch (no)
                {
                    case 6:
                        pt.Em.LineType = DxfLT.GetLineType(strB);
                        break;
                    case 8:
                        pt.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        pt.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        pt.DxfSet(no, strB);
                        break;
                }
                return pt;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfVertex")
            {
                ClsDxfVertex vt = (ClsDxfVertex)obj;
                switch (no)
                {
                    case 6:
                        vt.Em.LineType = DxfLT.GetLineType(strB);
                        break;
                    case 8:
                        vt.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        vt.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        vt.DxfSet(no, strB);
                        break;
                }
                return vt;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfPolyLine")
            {
                ClsDxfPolyLine pl = (ClsDxfPolyLine)obj;
                switch (no)
                {
                    case 6:
                        pl.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            pl.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        pl.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        pl.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        pl.DxfSet(no, strB);
                        break;
                }
                return pl;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLwPolyLine")
            {
                ClsDxfLwPolyLine lwpl = (ClsDxfLwPolyLine)obj;
                switch (no)
                {
                    case 6:
                        lwpl.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            lwpl.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        lwpl.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        lwpl.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        lwpl.DxfSet(no, strB);
                        break;
                }
                return lwpl;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfText")
            {
                ClsDxfText txt = (ClsDxfText)obj;
                switch (no)
                {
                    case 6:
                        txt.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            txt.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        txt.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        txt.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    // Code 1 carries the text string and is handed to DxfSet exactly as the
                    // default case would.
                    case 1:
                        txt.DxfSet(no, strB);
                        break;
                    default:
                        txt.DxfSet(no, strB);
                        break;
                }
                return txt;
            }
            // MTEXT, like SOLID, gets no BYBLOCK width.
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfMtext")
            {
                ClsDxfMtext txt = (ClsDxfMtext)obj;
                switch (no)
                {
                    case 6:
                        txt.Em.LineType = DxfLT.GetLineType(strB);
                        break;
                    case 8:
                        txt.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        txt.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    case 1:
                        txt.DxfSet(no, strB);
                        break;
                    default:
                        txt.DxfSet(no, strB);
                        break;
                }
                return txt;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfDimension")
            {
                ClsDxfDimension d1 = (ClsDxfDimension)obj;
                switch (no)
                {
                    case 6:
                        d1.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            d1.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        d1.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        d1.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        d1.DxfSet(no, strB);
                        break;
                }
                return d1;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLeader")
            {
                ClsDxfLeader d1 = (ClsDxfLeader)obj;
                switch (no)
                {
                    case 6:
                        d1.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            d1.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        d1.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        d1.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        d1.DxfSet(no, strB);
                        break;
                }
                return d1;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSpline")
            {
                ClsDxfSpline d1 = (ClsDxfSpline)obj;
                switch (no)
                {
                    case 6:
                        d1.Em.LineType = DxfLT.GetLineType(strB);
                        strB = strB.ToUpper(); // 小文字を大文字へ変換
                        if (strB.Equals("BYBLOCK"))
                        {
                            d1.Em.LineWidth = 1;
                        }
                        break;
                    case 8:
                        d1.Em.Layer = GetDxfLayerNo(strB);
                        break;
                    case 62:
                        d1.Em.FigColor = DxfLC.GetDxfColorNo(strB);
                        break;
                    default:
                        d1.DxfSet(no, strB);
                        break;
                }
                return d1;
            }
            // Blocks and inserts have no special cases, so their 6, 8 and 62 values also reach
            // DxfSet as raw strings rather than table numbers.
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfBlock")
            {
                ClsDxfBlock d1 = (ClsDxfBlock)obj;
                switch (no)
                {
                    default:
                        d1.DxfSet(no, strB);
                        break;
                }
                return d1;
            }
            if (obj.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfInsert")
            {
                ClsDxfInsert d1 = (ClsDxfInsert)obj;
                switch (no)
                {
                    default:
                        d1.DxfSet(no, strB);
                        break;
                }
                return d1;
            }
            // Any other object type is returned unchanged with no pair applied.
            return obj;
        }

        /// <summary>
        /// Dxfレイヤー、カラー　の配列を取得
        /// </summary>
        /// <param name="strList"></param>
        public void GetArrayLayerAndColor(ArrayList strList)
        {
            // Rebuilds the layer and colour lists from scratch by walking every code/value pair up
            // to the EOF pair. Clearing first means a second call on the same data gives the same
            // lists. It must run before the entity readers for SetDxfData's layer numbers to match
            // the data.
            ClsDxfLayer.Clear();
            ClsDxfColor.Clear();

            string strA = "";
            string strB = "";
            int no;
            int i;
            int ii;

            ClsStr.ClsString sm = new ObvoZo.ClsStr.ClsString();
            int ll;
            bool chk;

            // The list is read two items per step, so it must hold complete pairs. The loop stops
            // at the EOF value or when the index reaches the end.
            ii = strList.Count;
            i = 0;
            do
            {
                chk = false;
                // Each step takes the code and then its value; i is advanced past both before
                // either is examined.
                strA = (string)strList[i++];
                strB = (string)strList[i++];
                if (strA != null)
                {
                    // A group code containing a period is reported in a message box. i has already
                    // moved past the pair, so for a pair at indexes 4 and 5 the message shows 6.
                    // That pair is then not used for layers or colours.
                    ll = sm.ChkChar('.', strA);
                    if (ll > 0)
                    {
                        MessageBox.Show("Dxf Data Error Line No = " + i.ToString());
                    }
                    else
                    {
                        // Only codes that IsNumber accepts are used; chk stays false for a null or
                        // non-numeric code, so that pair is skipped.
                        chk = sm.IsNumber(strA);
                        if (chk)
                        {
                            // 数値　に変換可能ならそのまま
                            no = ClsValue.StrToInt(strA);
                            chk = true;
                        }
                    }
                }
                // 読み込みは　「　　　　0　　　　EOF　　」　で終わるので
                // EOFが出てきたら処理を終了する
                if (strB.Equals("EOF"))
                {
                    return;
                }
                // 数値の場合はレイヤー　線色　線種は　ありえない値なので数値に変換する
                if (chk == true)
                {
                    // Both helpers get every numeric pair, and each picks out only its own code, 8
                    // or 62.
                    GetLayerArray(strA, strB);
                    GetColorArray(strA, strB);
                }
            } while (i < ii);
        }

        /// <summary>
        /// Linear search that returns the index of the first equal name in ClsDxfLayer, or 0 when
        /// nothing matches. Example: with the list ["0", "WALL"], "WALL" gives 1 and "DOOR" gives
        /// 0, so a missing layer lands on the first one. string.Equals compares ordinally, so case
        /// must match.
        /// </summary>
        private int GetDxfLayerNo(string str)
        {
            int n = 0;
            int ii = ClsDxfLayer.Count;
            string st;
            for (int i = 0; i < ii; i++)
            {
                st = (string)ClsDxfLayer[i];
                if (str.Equals(st))
                {
                    n = i;
                    break;
                }
            }
            return n;
        }

        /// <summary>
        /// Records a layer name given under group code 8 the first time it appears, and returns at
        /// once for code 0. The order of first appearance fixes each layer's number used by
        /// GetDxfLayerNo.
        /// </summary>
        private void GetLayerArray(string strA, string strB)
        {
            int no = ClsValue.StrToInt(strA);
            if (no == 0)
            {
                return;
            }
            // レイヤー名の登録
            if (no == 8)
            {
                int cn = ClsDxfLayer.Count;
                int n = ChkLayerArray(strB);
                if (n == 0)
                {
                    ClsDxfLayer.Add(strB);
                }
            }
        }

        /// <summary>
        /// Returns 1 when the name is already in ClsDxfLayer and 0 otherwise; == on strings
        /// compares values, so the match is exact and case-sensitive.
        /// </summary>
        private int ChkLayerArray(string strLay)
        {
            int n = 0;
            int ii = ClsDxfLayer.Count;
            string st;
            for (int i = 0; i < ii; i++)
            {
                st = (string)ClsDxfLayer[i];
                if (st == strLay)
                {
                    n = 1;
                    break;
                }
            }
            return n;
        }

        /// <summary>
        /// Same as GetLayerArray but for group code 62: each distinct colour string is kept once,
        /// in order of first appearance.
        /// </summary>
        private void GetColorArray(string strA, string strB)
        {
            int no = ClsValue.StrToInt(strA);
            if (no == 0)
            {
                return;
            }
            // カラーの登録
            if (no == 62)
            {
                int cn = ClsDxfColor.Count;
                int n = ChkColorArray(strB);
                if (n == 0)
                {
                    // Values are stored as read, so "1" and "  1" count as two entries.
                    ClsDxfColor.Add(strB);
                }
            }
        }

        /// <summary>
        /// Returns 1 if the exact colour string is already listed, else 0.
        /// </summary>
        private int ChkColorArray(string strCol)
        {
            int n = 0;
            int ii = ClsDxfColor.Count;
            string st;
            for (int i = 0; i < ii; i++)
            {
                st = (string)ClsDxfColor[i];
                if (st == strCol)
                {
                    n = 1;
                    break;
                }
            }
            return n;
        }

        /// <summary>
        /// Dxfデータの取得
        /// </summary>
        /// <param name="SwEntities"></param>
        /// <param name="SwZ0"></param>
        /// <param name="strList"></param>
        /// <returns></returns>
        public ObvoZo.ClsVector.ClsVectorFig GetDxfData(int SwEntities, int SwZ0, ArrayList strList)
        {
            // First pass over the whole list: it collects DIMENSION entities and reads the $DIM
            // header sizes before any geometry is converted. The block list is then filled so
            // DIMENSION entities met in the main loop can be drawn from their blocks.
            DimsnList = CheckDimensionData(strList);
            BlockList.SetBlock(strList);
            ArrayList alBlockName = BlockList.GetNameList();
            ArrayList alDimNo = DimsnList.GetDimensionData();
            // Each string from the dimension list is appended to the block names, and the combined
            // list is written to Tmp.TXT in the current working directory; nothing below reads
            // that file.
            foreach (string st in alDimNo)
            {
                alBlockName.Add(st);
            }
            ClsSystem.PutStringData("Tmp.TXT", alBlockName);

            // swEntity starts at -1 so the first pass reads a pair. After any entity branch, its
            // inner loop has already read the next "0 / NAME" pair and left swEntity at 0, so the
            // outer loop does not read again and dispatches on that pair. This look-ahead is why
            // every inner loop must run until code 0.
            int swEntity = -1;
            string st1 = "";
            string st2 = "";

            // Figures are appended to vf in file order as each entity finishes.
            ObvoZo.ClsVector.ClsVectorFig vf = new ObvoZo.ClsVector.ClsVectorFig();
            int n = strList.Count;
            int i = 0;
            do
            {
                if (swEntity != 0)
                {
                    st1 = (string)strList[i++];
                    st2 = (string)strList[i++];
                }

                // A null code is treated as 0, so its value is still checked as an entity name.
                if (st1 == null)
                {
                    swEntity = 0;
                }
                else
                {
                    swEntity = ClsValue.StrToInt(st1);
                }

                // 読み込みは　「　　　　0　　　　EOF　　」　で終わるので
                // EOFが出てきたら処理を終了する
                if (st2.Equals("EOF"))
                {
                    break;
                }
                else if (st2.Equals("LINE"))
                {
                    // Pairs are applied until a code of 0 or less. The 0 pair that ends the loop
                    // belongs to the next entity; SetDxfData ignores it, and it stays in st1 and
                    // st2 for the outer loop.
                    ClsDxfLine ln = new ClsDxfLine();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        ln = (ClsDxfLine)SetDxfData(ln, st1, st2);
                    } while (swEntity > 0);
                    // SwZ0 == 1 flattens the figure onto z = 0 after all coordinates are read, so
                    // it overrides any code 30 value in the file.
                    if (SwZ0 == 1)
                    {
                        ln.Sp.z = 0;
                        ln.Ep.z = 0;
                    }
                    // SwEntities decides whether the parsed entity is kept. Entities read before
                    // the "2 ENTITIES" pair, for example inside BLOCKS, are still parsed so the
                    // position stays right, but they are dropped unless the caller passed 1.
                    if (SwEntities == 1)
                    {
                        vf.Add(ln.GetLine());
                    }
                }
                else if (st2.Equals("POINT"))
                {
                    ClsDxfPoint dp = new ClsDxfPoint();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        dp = (ClsDxfPoint)SetDxfData(dp, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        dp.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        vf.Add(dp.GetPoint());
                    }
                }
                else if (st2.Equals("CIRCLE"))
                {
                    // CIRCLE and ARC share ClsDxfArc; only the handling after the pair loop
                    // differs.
                    ClsDxfArc ac = new ClsDxfArc();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        ac = (ClsDxfArc)SetDxfData(ac, st1, st2);
                    } while (swEntity > 0);
                    // A circle's pairs carry no angles, so start and end are both set from
                    // SetAngle(0) and come from the same angle. This is done before the SwZ0 step,
                    // so flattening also applies to them.
                    ac.Sp = ac.SetAngle(0);
                    ac.Ep = ac.SetAngle(0);

                    if (SwZ0 == 1)
                    {
                        ac.Sp.z = 0;
                        ac.Ep.z = 0;
                        ac.Cp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        vf.Add(ac.GetArc());
                    }
                }
                else if (st2.Equals("ARC"))
                {
                    // ARC makes no SetAngle call; its start and end are whatever the pairs set
                    // through DxfSet.
                    ClsDxfArc ac = new ClsDxfArc();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        ac = (ClsDxfArc)SetDxfData(ac, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        ac.Sp.z = 0;
                        ac.Ep.z = 0;
                        ac.Cp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        vf.Add(ac.GetArc());
                    }
                }
                else if (st2.Equals("SOLID"))
                {
                    // All four corner points of the solid are flattened when SwZ0 is 1.
                    ClsDxfSolid sd = new ClsDxfSolid();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        sd = (ClsDxfSolid)SetDxfData(sd, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        sd.Sp.z = 0;
                        sd.Ep.z = 0;
                        sd.Mp.z = 0;
                        sd.Lp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        vf.Add(sd.GetSolid());
                    }
                }
                else if (st2.Equals("LWPOLYLINE"))
                {
                    // LWPOLYLINE has no SwZ0 step here, and its result is added with AddList
                    // rather than Add.
                    ClsDxfLwPolyLine lwpl = new ClsDxfLwPolyLine();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        lwpl = (ClsDxfLwPolyLine)SetDxfData(lwpl, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        vf.AddList(lwpl.GetVectorFig());
                    }
                }
                else if (st2.Equals("POLYLINE"))
                {
                    ClsDxfPolyLine pl = new ClsDxfPolyLine();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        pl = (ClsDxfPolyLine)SetDxfData(pl, st1, st2);
                    } while (swEntity > 0);
                    // The header loop stops on the first code-0 pair, normally VERTEX. Each VERTEX
                    // is read up to its own next 0 pair and attached with AddVertex, and the loop
                    // ends on the first name that is not VERTEX, usually SEQEND. Example:
                    // POLYLINE, VERTEX, VERTEX, SEQEND gives two AddVertex calls. SEQEND then
                    // stays in st1 and st2 with swEntity 0, so the outer loop sends it to the skip
                    // branch, which reads up to the following entity.
                    do
                    {
                        if (swEntity == 0)
                        {
                            if (st2.Equals("VERTEX"))
                            {
                                ClsDxfVertex vt = new ClsDxfVertex();
                                do
                                {
                                    st1 = (string)strList[i++];
                                    st2 = (string)strList[i++];
                                    swEntity = ClsValue.StrToInt(st1);
                                    vt = (ClsDxfVertex)SetDxfData(vt, st1, st2);
                                } while (swEntity > 0);
                                pl.AddVertex(vt);
                            }
                        }
                    } while (st2.Equals("VERTEX"));
                    // Only the polyline's Sp is flattened here; this method does not touch vertex
                    // z values.
                    if (SwZ0 == 1)
                    {
                        pl.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        // pl.Add() is called only when the entity is kept, and its result is
                        // handed to AddList.
                        vf.AddList(pl.Add());
                    }
                }
                else if (st2.Equals("TEXT"))
                {
                    ClsDxfText txt = new ClsDxfText();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        txt = (ClsDxfText)SetDxfData(txt, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        txt.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        vf.Add(txt.GetText());
                    }
                }
                else if (st2.Equals("MTEXT"))
                {
                    // MTEXT follows the TEXT branch but builds a ClsDxfMtext object.
                    ClsDxfMtext mtxt = new ClsDxfMtext();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        mtxt = (ClsDxfMtext)SetDxfData(mtxt, st1, st2);
                    } while (swEntity > 0);

                    if (SwZ0 == 1)
                    {
                        mtxt.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        vf.Add(mtxt.GetText());
                    }
                }
                else if (st2.Equals("DIMENSION"))
                {
                    // The DIMENSION's own pairs are read to keep the position and to get its Name.
                    // What is drawn is the block of that name from BlockList, converted with
                    // GetVectorFig and added as one item.
                    ClsDxfDimension d1 = new ClsDxfDimension();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        d1 = (ClsDxfDimension)SetDxfData(d1, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        ClsDxfList d2 = BlockList.GetDxfList(d1.Name);
                        ObvoZo.ClsVector.ClsVectorFig v1 = d2.GetVectorFig();
                        vf.Add(v1);
                    }
                }
                else if (st2.Equals("LEADER"))
                {
                    // LEADER has no SwZ0 step in this method.
                    ClsDxfLeader d1 = new ClsDxfLeader();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        d1 = (ClsDxfLeader)SetDxfData(d1, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        vf.Add(d1.GetLeader());
                    }
                }
                else if (st2.Equals("SPLINE"))
                {
                    // A spline adds two items, GetVectorFigA and GetVectorFigB; both receive SwZ0,
                    // so any flattening happens inside the spline class.
                    ClsDxfSpline sp = new ClsDxfSpline();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        sp = (ClsDxfSpline)SetDxfData(sp, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        vf.Add(sp.GetVectorFigA(SwZ0));
                        vf.Add(sp.GetVectorFigB(SwZ0));
                    }
                }
                else
                {
                    // Any other name (SECTION, ENDSEC, TABLE, SEQEND and unhandled entities) is
                    // skipped pair by pair up to the next code 0. The skip loop watches for code 2
                    // with value ENTITIES and turns SwEntities on for the rest of the file.
                    // Example: 0 SECTION, 2 ENTITIES, 0 LINE sets SwEntities to 1 and leaves LINE
                    // ready for the outer loop.
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        // Dxf不明部分
                        // ENTITIES
                        if (swEntity == 2)
                        {
                            if (st2.Equals("ENTITIES"))
                            {
                                SwEntities = 1;
                            }
                        }
                    } while (swEntity > 0);
                }
            } while (i < n);

            return vf;
        }

        /// <summary>
        /// DXF　データ取得　ソスとクラスのリスト
        /// </summary>
        /// <param name="SwEntities"></param>
        /// <param name="SwZ0"></param>
        /// <param name="strList">Dxfデータ</param>
        /// <returns></returns>
        public ClsDxfList GetDxfData2(int SwEntities, int SwZ0, ArrayList strList)
        {
            // Same pair walk and look-ahead rule as GetDxfData, but the parsed entity objects are
            // stored in a ClsDxfList instead of being converted to figures. No dimension or block
            // pass runs first. BLOCK and INSERT headers are parsed as entities, and DIMENSION
            // objects are stored as read rather than replaced by their blocks.
            ClsDxfList ddl = new ClsDxfList();

            int swEntity = -1;
            string st1 = "";
            string st2 = "";

            int n = strList.Count;
            int i = 0;
            do
            {
                // Reading happens only when the previous branch did not leave a look-ahead pair
                // with code 0.
                if (swEntity != 0)
                {
                    st1 = (string)strList[i++];
                    st2 = (string)strList[i++];
                }

                if (st1 == null)
                {
                    swEntity = 0;
                }
                else
                {
                    swEntity = ClsValue.StrToInt(st1);
                }

                // 読み込みは　「　　　　0　　　　EOF　　」　で終わるので
                // EOFが出てきたら処理を終了する
                if (st2.Equals("EOF"))
                {
                    break;
                }
                else if (st2.Equals("LINE"))
                {
                    // Lines are stored as ClsDxfLine objects, flattened first when SwZ0 is 1.
                    ClsDxfLine ln = new ClsDxfLine();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        ln = (ClsDxfLine)SetDxfData(ln, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        ln.Sp.z = 0;
                        ln.Ep.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(ln);
                    }
                }
                else if (st2.Equals("BLOCK")) 
                {
                    // Only the BLOCK's own header pairs form this object. The entities that follow
                    // inside the block are read by the outer loop as ordinary entities and added
                    // after it. Since blocks come before the ENTITIES section, all of them are
                    // dropped unless the caller passed SwEntities 1.
                    ClsDxfBlock dp = new ClsDxfBlock();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        dp = (ClsDxfBlock)SetDxfData(dp, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        dp.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(dp);
                    }
                }
                else if (st2.Equals("INSERT"))
                {
                    // INSERT is stored as parsed; its referenced block is not expanded here.
                    ClsDxfInsert dp = new ClsDxfInsert();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        dp = (ClsDxfInsert)SetDxfData(dp, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        dp.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(dp);
                    }
                }
                else if (st2.Equals("POINT"))
                {
                    ClsDxfPoint dp = new ClsDxfPoint();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        dp = (ClsDxfPoint)SetDxfData(dp, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        dp.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(dp);
                    }
                }
                else if (st2.Equals("CIRCLE"))
                {
                    ClsDxfArc ac = new ClsDxfArc();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        ac = (ClsDxfArc)SetDxfData(ac, st1, st2);
                    } while (swEntity > 0);
                    ac.Sp = ac.SetAngle(0);
                    ac.Ep = ac.SetAngle(0);

                    if (SwZ0 == 1)
                    {
                        ac.Sp.z = 0;
                        ac.Ep.z = 0;
                        ac.Cp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(ac);
                    }
                }
                else if (st2.Equals("ARC"))
                {
                    ClsDxfArc ac = new ClsDxfArc();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        ac = (ClsDxfArc)SetDxfData(ac, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        ac.Sp.z = 0;
                        ac.Ep.z = 0;
                        ac.Cp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(ac);
                    }
                }
                else if (st2.Equals("SOLID"))
                {
                    ClsDxfSolid sd = new ClsDxfSolid();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        sd = (ClsDxfSolid)SetDxfData(sd, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        sd.Sp.z = 0;
                        sd.Ep.z = 0;
                        sd.Mp.z = 0;
                        sd.Lp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(sd);
                    }
                }
                else if (st2.Equals("LWPOLYLINE"))
                {
                    ClsDxfLwPolyLine lwpl = new ClsDxfLwPolyLine();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        lwpl = (ClsDxfLwPolyLine)SetDxfData(lwpl, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        ddl.Add(lwpl);
                    }
                }
                else if (st2.Equals("POLYLINE"))
                {
                    ClsDxfPolyLine pl = new ClsDxfPolyLine();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        pl = (ClsDxfPolyLine)SetDxfData(pl, st1, st2);
                    } while (swEntity > 0);
                    do
                    {
                        if (swEntity == 0)
                        {
                            if (st2.Equals("VERTEX"))
                            {
                                ClsDxfVertex vt = new ClsDxfVertex();
                                do
                                {
                                    st1 = (string)strList[i++];
                                    st2 = (string)strList[i++];
                                    swEntity = ClsValue.StrToInt(st1);
                                    vt = (ClsDxfVertex)SetDxfData(vt, st1, st2);
                                } while (swEntity > 0);
                                pl.AddVertex(vt);
                            }
                        }
                    } while (st2.Equals("VERTEX"));
                    if (SwZ0 == 1)
                    {
                        pl.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(pl);
                    }
                }
                else if (st2.Equals("TEXT"))
                {
                    ClsDxfText txt = new ClsDxfText();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        txt = (ClsDxfText)SetDxfData(txt, st1, st2);
                    } while (swEntity > 0);
                    if (SwZ0 == 1)
                    {
                        txt.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(txt);
                    }
                }
                else if (st2.Equals("MTEXT"))
                {
                    ClsDxfMtext mtxt = new ClsDxfMtext();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        mtxt = (ClsDxfMtext)SetDxfData(mtxt, st1, st2);
                    } while (swEntity > 0);

                    if (SwZ0 == 1)
                    {
                        mtxt.Sp.z = 0;
                    }
                    if (SwEntities == 1)
                    {
                        ddl.Add(mtxt);
                    }
                }
                else if (st2.Equals("DIMENSION"))
                {
                    // The dimension object is stored without any BlockList lookup.
                    ClsDxfDimension d = new ClsDxfDimension();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        d = (ClsDxfDimension)SetDxfData(d, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        ddl.Add(d);
                    }
                }
                else if (st2.Equals("LEADER"))
                {
                    ClsDxfLeader d1 = new ClsDxfLeader();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        d1 = (ClsDxfLeader)SetDxfData(d1, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        ddl.Add(d1);
                    }
                }
                else if (st2.Equals("SPLINE"))
                {
                    ClsDxfSpline sp = new ClsDxfSpline();
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        sp = (ClsDxfSpline)SetDxfData(sp, st1, st2);
                    } while (swEntity > 0);
                    if (SwEntities == 1)
                    {
                        ddl.Add(sp);
                        ddl.Add(sp);
                    }
                }
                else
                {
                    // Same skip branch as in GetDxfData: it advances to the next code 0 and
                    // enables SwEntities when 2 ENTITIES is seen.
                    do
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        swEntity = ClsValue.StrToInt(st1);
                        // Dxf不明部分
                        // ENTITIES
                        if (swEntity == 2)
                        {
                            if (st2.Equals("ENTITIES"))
                            {
                                SwEntities = 1;
                            }
                        }
                    } while (swEntity > 0);
                }
            } while (i < n);

            return ddl;
        }

        /// <summary>
        /// Dxfデータ不正データチェック
        /// </summary>
        /// <param name="strList"></param>
        /// <returns></returns>
        public ArrayList ChkDxfData(ArrayList strList)
        {
            // Scans the raw pair list, repairs coordinate values that have extra periods, warns
            // about very large coordinates, and returns a new list holding only the accepted
            // pairs. alErr gathers text lines for the error file; alCor is the corrected copy
            // returned to the caller.
            ArrayList alErr = new ArrayList();
            ArrayList alCor = new ArrayList();
            string st1 = "";
            string st2 = "";
            ClsStr.ClsString ss = new ObvoZo.ClsStr.ClsString();

            int n = strList.Count;
            int i = 0;
            do
            {
                // Items are taken as codes one at a time; a code that IsNumber rejects is dropped
                // by itself without reading a value after it.
                st1 = (string)strList[i++];
                bool chk = ss.IsNumber(st1);
                if (chk)
                {
                    // 数値　に変換可能ならそのまま
                    st1 = ss.NumberString(st1);
                    // After NumberString, a code of six or more characters is logged with its
                    // position. A shorter one takes the following item as its value.
                    if (st1.Length < 6)
                    {
                        st2 = (string)strList[i++];
                        int no = ClsValue.StrToInt(st1);
                        // Error lines are "index,value", where index is i after both items were
                        // read. Example: a code 10 at index 10 with value "1.5.2" at index 11 logs
                        // "12,1.5.2" and keeps "1.5".
                        string st3 = ChkDxfDoubleStr(no, st2);
                        if (!st3.Equals(st2))
                        {
                            alErr.Add(i.ToString() + "," + st2);
                            st2 = st3;
                        }
                        // Coordinate codes are also range-checked after repair. A value below
                        // -1,000,000 or above 1,000,000 is logged with ",Warning Pos" but still
                        // kept; for example "2500000" read at index 11 logs "12,2500000,Warning
                        // Pos".
                        if (ChkDxfDoubleStr(no) == 1)
                        {
                            double dd = ClsValue.StrToDouble(st2);
                            if (dd < -1000000d || dd > 1000000d)
                            {
                                alErr.Add(i.ToString() + "," + st2 + ",Warning Pos");
                            }
                        }
                        // The code is added in its NumberString form, so the returned list can
                        // differ from the input in code formatting as well as in repaired values.
                        alCor.Add(st1);
                        alCor.Add(st2);
                    }
                    else
                    {
                        alErr.Add(i.ToString() + "," + st1);
                    }
                }
            } while (i < n);

            // DxfError.TXT is written to the current directory and opened in Notepad only when
            // something was logged; the corrected list is returned either way.
            if (alErr.Count > 0)
            {
                ClsSystem.PutStringData("DxfError.TXT", alErr);
                Process.Start("NotePad.EXE", "DxfError.TXT");
            }
            return alCor;
        }

        /// <summary>
        /// 座標値の文字列に小数点が複数ある場合、２つ目以降を切り捨てる
        /// </summary>
        /// <param name="no">グループコード</param>
        /// <param name="str">値の文字列</param>
        /// <returns></returns>
        private string ChkDxfDoubleStr(int no, string str)
        {
            // For coordinate codes only, keeps everything up to the second period, so "12.5.3"
            // becomes "12.5". A value with no period or one period comes back as is, and values
            // under other codes are never changed.
            string st = str;
            int sw = 0;

            // Codes 10 to 13, 20 to 23 and 30 to 33 are the X, Y and Z coordinate codes of the
            // first four points in DXF; only these set sw.
            switch (no)
            {
                case 10:
                case 11:
                case 12:
                case 13:
                case 20:
                case 21:
                case 22:
                case 23:
                case 30:
                case 31:
                case 32:
                case 33:
                    sw = 1;
                    break;
                // Cases 14 to 19 leave sw at 0, the same result as any code not listed.
                case 14:
                    break;
                case 15:
                    break;
                case 16:
                    break;
                case 17:
                    break;
                case 18:
                    break;
                case 19:
                    break;
            }
            if (sw == 1)
            {
                string[] mem;
                // Split on every period and rejoin only the first two parts. Example: "-3.25.0"
                // splits into "-3", "25" and "0" and returns "-3.25".
                mem = str.Split('.');     // .で分解
                if (mem.Length > 1)
                {
                    st = mem[0] + "." + mem[1];
                }
            }
            return st;
        }

        /// <summary>
        /// 座標値のグループコードなら１を返す
        /// </summary>
        /// <param name="no">グループコード</param>
        /// <returns></returns>
        private int ChkDxfDoubleStr(int no)
        {
            // Returns 1 for the same coordinate codes as the two-argument overload and 0 for all
            // others. The two case lists must stay identical for ChkDxfData to range-check exactly
            // the codes it repairs.
            int sw = 0;

            switch (no)
            {
                case 10:
                case 11:
                case 12:
                case 13:
                case 20:
                case 21:
                case 22:
                case 23:
                case 30:
                case 31:
                case 32:
                case 33:
                    sw = 1;
                    break;
                case 14:
                    break;
                case 15:
                    break;
                case 16:
                    break;
                case 17:
                    break;
                case 18:
                    break;
                case 19:
                    break;
            }
            return sw;
        }

        /// <summary>
        /// 寸法データのリストと寸法設定値の取得
        /// </summary>
        /// <param name="strList">Dxfデータ</param>
        /// <returns></returns>
        private ClsDxfList CheckDimensionData(ArrayList strList)
        {
            // Walks the whole pair list once, collecting each DIMENSION entity and reading four
            // dimension size variables from the header. Unlike GetDxfData, it reads a fresh pair
            // at the top of every pass, with no look-ahead.
            ClsDxfList ddl = new ClsDxfList();

            int swEntity = -1;
            string st1 = "";
            string st2 = "";

            int n = strList.Count;
            int i = 0;
            do
            {
                // The loop relies on EOF or the end of the list to stop; it reads two items per
                // pass.
                st1 = (string)strList[i++];
                st2 = (string)strList[i++];
                if (st1 == null)
                {
                    swEntity = 0;
                }
                else
                {
                    swEntity = ClsValue.StrToInt(st1);
                }

                // 読み込みは　「　　　　0　　　　EOF　　」　で終わるので
                // EOFが出てきたら処理を終了する
                if (st2.Equals("EOF"))
                {
                    break;
                }
                if (swEntity == 0)
                {
                    // The dimension's pairs are applied until code 0, and the object is then added
                    // to the list even when nothing was set on it.
                    if (st2.Equals("DIMENSION"))
                    {
                        ClsDxfDimension d = new ClsDxfDimension();
                        do
                        {
                            st1 = (string)strList[i++];
                            st2 = (string)strList[i++];
                            swEntity = ClsValue.StrToInt(st1);
                            d = (ClsDxfDimension)SetDxfData(d, st1, st2);
                        } while (swEntity > 0);
                        ddl.Add(d);
                    }
                }
                // A header variable is a code 9 pair naming it, followed by its value pair. The
                // value is taken only when that second pair's code is 40; otherwise the field
                // keeps its previous value. Example: 9 $DIMASZ followed by 40 2.5 sets DimAsz to
                // 2.5.
                if(swEntity == 9)
                {
                    // Each $DIM branch consumes exactly one extra pair, whether or not the value
                    // is used.
                    if(st2.Equals("$DIMEXE"))
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        if (st1 == null)
                        {
                            swEntity = 0;
                        }
                        else
                        {
                            swEntity = ClsValue.StrToInt(st1);
                        }
                        if (swEntity == 40)
                        {
                            DimExe = ClsValue.StrToDouble(st2);
                        }
                    }
                    else if (st2.Equals("$DIMEXO"))
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        if (st1 == null)
                        {
                            swEntity = 0;
                        }
                        else
                        {
                            swEntity = ClsValue.StrToInt(st1);
                        }
                        if (swEntity == 40)
                        {
                            DimExo = ClsValue.StrToDouble(st2);
                        }
                    }
                    else if (st2.Equals("$DIMASZ"))
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        if (st1 == null)
                        {
                            swEntity = 0;
                        }
                        else
                        {
                            swEntity = ClsValue.StrToInt(st1);
                        }
                        if (swEntity == 40)
                        {
                            DimAsz = ClsValue.StrToDouble(st2);
                        }
                    }
                    else if (st2.Equals("$DIMTXT"))
                    {
                        st1 = (string)strList[i++];
                        st2 = (string)strList[i++];
                        if (st1 == null)
                        {
                            swEntity = 0;
                        }
                        else
                        {
                            swEntity = ClsValue.StrToInt(st1);
                        }
                        if (swEntity == 40)
                        {
                            DimTxt = ClsValue.StrToDouble(st2);
                        }
                    }
                }
            } while (i < n);
            return ddl;
        }

        /// <summary>
        /// 図形独自データをDXFデータの配列番号で返す
        /// </summary>
        /// <param name="strList"></param>
        /// <returns></returns>
        public ArrayList GetFigDataList(ArrayList strList)
        {
            // Lists the position of every value that equals one of twelve entity or record names,
            // as "NAME,index" lines. The list is written to DXF.CHK, that file is opened in
            // Notepad, and the same list is returned.
            ArrayList alErr = new ArrayList();

            string st2 = "";

            int n = strList.Count;
            // Only odd indexes are examined, since values sit after their codes; for example "0",
            // "LINE" at indexes 10 and 11 gives "LINE,11". The code itself is not checked, so any
            // value equal to a name, such as a layer called LINE under code 8, is also listed.
            for (int i = 0; i < n; i += 2)
            {
                int i2 = i + 1;
                st2 = (string)strList[i2];
                // Comparisons are exact and case-sensitive; LWPOLYLINE, POLYLINE and SPLINE are
                // not among the names.
                if(st2.Equals("LINE"))
                {
                    string st3 = "LINE," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("MTEXT"))
                {
                    string st3 = "MTEXT," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("TEXT"))
                {
                    string st3 = "TEXT," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("CIRCLE"))
                {
                    string st3 = "CIRCLE," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("ARC"))
                {
                    string st3 = "ARC," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("POINT"))
                {
                    string st3 = "POINT," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("BLOCK"))
                {
                    string st3 = "BLOCK," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("BLOCK_RECORD"))
                {
                    string st3 = "BLOCK_RECORD," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("INSERT"))
                {
                    string st3 = "INSERT," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("LEADER"))
                {
                    string st3 = "LEADER," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("VERTEX"))
                {
                    string st3 = "VERTEX," + i2.ToString();
                    alErr.Add(st3);
                }
                else if (st2.Equals("DIMENSION"))
                {
                    string st3 = "DIMENSION," + i2.ToString();
                    alErr.Add(st3);
                }
            }

            // DXF.CHK is written to the current working directory before Notepad is started on it.
            ClsSystem.PutStringData("DXF.CHK", alErr);
            Process.Start("NotePad.EXE", "DXF.CHK");
            return alErr;
        }

        /// <summary>
        /// Dxfヘッダー  　コード　作りなおし
        /// </summary>
        /// <returns></returns>
        public ArrayList DxfHeader2()
        {
            // Builds a fixed DXF text prefix as alternating code and value strings. It holds a
            // HEADER section, a TABLES section with linetype, text style and layer tables, and an
            // empty BLOCKS section. Codes are right-aligned to three characters in the literals.
            // The list ends after the BLOCKS section's ENDSEC, with no ENTITIES section and no EOF
            // pair.
            ArrayList alHeader = new ArrayList();

            alHeader.Add("  0");
            alHeader.Add("SECTION");
            alHeader.Add("  2");
            alHeader.Add("HEADER");
            // Each header variable is a code 9 name followed by its value pairs: $ACADVER, then
            // $INSBASE, $EXTMIN, $EXTMAX, $LIMMIN, $LIMMAX and $LTSCALE.
            alHeader.Add("  9");
            alHeader.Add("$ACADVER");
            alHeader.Add("  1");
            alHeader.Add("AC1009");
            alHeader.Add("  9");
            alHeader.Add("$INSBASE");
            alHeader.Add(" 10");
            alHeader.Add("0");
            alHeader.Add(" 20");
            alHeader.Add("0");
            alHeader.Add(" 30");
            alHeader.Add("0");
            alHeader.Add("  9");
            alHeader.Add("$EXTMIN");
            alHeader.Add(" 10");
            alHeader.Add("0");
            alHeader.Add(" 20");
            alHeader.Add("0");
            alHeader.Add("  9");
            alHeader.Add("$EXTMAX");
            alHeader.Add(" 10");
            alHeader.Add("8910");
            alHeader.Add(" 20");
            alHeader.Add("6300");
            alHeader.Add("  9");
            alHeader.Add("$LIMMIN");
            alHeader.Add(" 10");
            alHeader.Add("0");
            alHeader.Add(" 20");
            alHeader.Add("0");
            alHeader.Add("  9");
            alHeader.Add("$LIMMAX");
            alHeader.Add(" 10");
            alHeader.Add("8910");
            alHeader.Add(" 20");
            alHeader.Add("6300");
            alHeader.Add("  9");
            alHeader.Add("$LTSCALE");
            alHeader.Add(" 40");
            alHeader.Add("30");
            alHeader.Add("  0");
            alHeader.Add("ENDSEC");
            alHeader.Add("  0");
            alHeader.Add("SECTION");
            alHeader.Add("  2");
            alHeader.Add("TABLES");
            // Linetype table. Each record is 0 LTYPE, then name (2), flags (70), description (3),
            // alignment (72), dash count (73) and total pattern length (40). One code 49 length
            // follows per dash, positive for a drawn dash and negative for a gap.
            alHeader.Add("  0");
            alHeader.Add("TABLE");
            alHeader.Add("  2");
            alHeader.Add("LTYPE");
            alHeader.Add(" 70");
            alHeader.Add("     9");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("CONTINUOUS");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("実線");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     0");
            // CONTINUOUS has 0 dashes and length 0.0, so no code 49 entries follow.
            alHeader.Add(" 40");
            alHeader.Add("0.0");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("DASHED1");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--  --  --  --  --  --  --  --  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     2");
            // The pattern length 2.5 equals the sum of the absolute dash lengths, 1.25 + 1.25, and
            // the 73 count of 2 matches the two 49 entries.
            alHeader.Add(" 40");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("DASHED2");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----    ----    ----    ----    ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     2");
            alHeader.Add(" 40");
            alHeader.Add("5.0");
            alHeader.Add(" 49");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("DASHED3");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("------  ------  ------  ------  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     2");
            // 5.0 = 3.75 + 1.25 over two entries.
            alHeader.Add(" 40");
            alHeader.Add("5.0");
            alHeader.Add(" 49");
            alHeader.Add("3.75");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("CENTER1");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----- - ----- - ----- - ----- - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            // Four entries: 6.25 + 1.25 + 1.25 + 1.25 = 10.0.
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("6.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("CENTER2");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----------  --  ----------  --  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            // 12.5 + 2.5 + 2.5 + 2.5 = 20.0 over four entries.
            alHeader.Add(" 40");
            alHeader.Add("20.0");
            alHeader.Add(" 49");
            alHeader.Add("12.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("PHANTOM1");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--- - - --- - - --- - - --- - - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     6");
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("3.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("PHANTOM2");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--------  -  -  --------  -  -  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     6");
            // 10.0 + 2.5 + 1.25 + 2.5 + 1.25 + 2.5 = 20.0 over six entries.
            alHeader.Add(" 40");
            alHeader.Add("20.0");
            alHeader.Add(" 49");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("DOT");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("-   -   -   -   -   -   -   -   ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     2");
            // 0.625 + 1.875 = 2.5 over two entries.
            alHeader.Add(" 40");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("0.625");
            alHeader.Add(" 49");
            alHeader.Add("-1.875");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("DUMMY");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("ダミー");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     0");
            alHeader.Add(" 40");
            // DUMMY is laid out like CONTINUOUS, with no dashes and length 0.0.
            alHeader.Add("0.0");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            // RAND1 to RAND5 and LONG1 to LONG5 reuse the dash patterns of the CENTER1, CENTER2,
            // PHANTOM1 and PHANTOM2 records under new names.
            alHeader.Add("RAND1");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----- - ----- - ----- - ----- - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("6.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("RAND2");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----------  --  ----------  --  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            alHeader.Add(" 40");
            alHeader.Add("20.0");
            alHeader.Add(" 49");
            alHeader.Add("12.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("RAND3");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--- - - --- - - --- - - --- - - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     6");
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("3.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("RAND4");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--------  -  -  --------  -  -  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     6");
            alHeader.Add(" 40");
            alHeader.Add("20.0");
            alHeader.Add(" 49");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("RAND5");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----- - ----- - ----- - ----- - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("6.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("LONG1");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----------  --  ----------  --  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            alHeader.Add(" 40");
            alHeader.Add("20.0");
            alHeader.Add(" 49");
            alHeader.Add("12.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("LONG2");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--- - - --- - - --- - - --- - - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     6");
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("3.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("LONG3");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--------  -  -  --------  -  -  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     6");
            alHeader.Add(" 40");
            alHeader.Add("20.0");
            alHeader.Add(" 49");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("LONG4");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----- - ----- - ----- - ----- - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("6.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("LONG5");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----------  --  ----------  --  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            alHeader.Add(" 40");
            alHeader.Add("20.0");
            alHeader.Add(" 49");
            alHeader.Add("12.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add(" 49");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("-2.5");
            alHeader.Add("  0");
            alHeader.Add("ENDTAB");
            alHeader.Add("  0");
            // One STANDARD text style record. Codes 5 and 100 carry a handle and subclass markers,
            // and codes 3 and 4 name the primary and big font files.
            alHeader.Add("TABLE");
            alHeader.Add("  2");
            alHeader.Add("STYLE");
            alHeader.Add("  5");
            alHeader.Add("3");
            alHeader.Add("100");
            alHeader.Add("AcDbSymbolTable");
            alHeader.Add(" 70");
            alHeader.Add("     1");
            alHeader.Add("  0");
            alHeader.Add("STYLE");
            alHeader.Add("  5");
            alHeader.Add("10");
            alHeader.Add("100");
            alHeader.Add("AcDbSymbolTableRecord");
            alHeader.Add("100");
            alHeader.Add("AcDbTextStyleTableRecord");
            alHeader.Add("  2");
            alHeader.Add("STANDARD");
            alHeader.Add(" 70");
            alHeader.Add("     0");
            alHeader.Add(" 40");
            alHeader.Add("0.0");
            alHeader.Add(" 41");
            alHeader.Add("1.0");
            alHeader.Add(" 50");
            alHeader.Add("0.0");
            alHeader.Add(" 71");
            alHeader.Add("     0");
            alHeader.Add(" 42");
            alHeader.Add("0.2");
            alHeader.Add("  3");
            alHeader.Add("txt");
            alHeader.Add("  4");
            alHeader.Add("bigfont.shx");
            alHeader.Add("  0");
            alHeader.Add("ENDTAB");
            alHeader.Add("  0");
            // Layer records named _0-0__0 to _0-7__7 plus ADD_LINE, each with colour 7 under code
            // 62 and linetype CONTINUOUS under code 6.
            alHeader.Add("TABLE");
            alHeader.Add("  2");
            alHeader.Add("LAYER");
            alHeader.Add(" 70");
            alHeader.Add("    4");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-0__0");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-1__1");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-2__2");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-3__3");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-4__4");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-5__5");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-6__6");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-7__7");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("ADD_LINE");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("ENDTAB");
            alHeader.Add("  0");
            alHeader.Add("ENDSEC");
            // The BLOCKS section is opened and closed at once, with no block definitions.
            alHeader.Add("  0");
            alHeader.Add("SECTION");
            alHeader.Add("  2");
            alHeader.Add("BLOCKS");
            alHeader.Add("  0");
            alHeader.Add("ENDSEC");
            return alHeader;
        }

        /// <summary>
        /// Dxfヘッダー
        /// </summary>
        /// <returns></returns>
        public ArrayList DxfHeader()
        {
            // Same layout as DxfHeader2, but with a smaller linetype table (CONTINUOUS, DASHED,
            // CENTER, PHANTOM, HIDDEN) and sixteen layers, _0-0__0 to _0-15__15. The five linetype
            // names are the ones the constructor registers, apart from BYBLOCK.
            ArrayList alHeader = new ArrayList();

            alHeader.Add("  0");
            alHeader.Add("SECTION");
            alHeader.Add("  2");
            alHeader.Add("HEADER");
            alHeader.Add("  9");
            alHeader.Add("$ACADVER");
            alHeader.Add("  1");
            alHeader.Add("AC1009");
            alHeader.Add("  9");
            alHeader.Add("$INSBASE");
            alHeader.Add(" 10");
            alHeader.Add("0");
            alHeader.Add(" 20");
            alHeader.Add("0");
            alHeader.Add(" 30");
            alHeader.Add("0");
            alHeader.Add("  9");
            alHeader.Add("$EXTMIN");
            alHeader.Add(" 10");
            alHeader.Add("0");
            alHeader.Add(" 20");
            alHeader.Add("0");
            alHeader.Add("  9");
            alHeader.Add("$EXTMAX");
            alHeader.Add(" 10");
            alHeader.Add("8910");
            alHeader.Add(" 20");
            alHeader.Add("6300");
            alHeader.Add("  9");
            alHeader.Add("$LIMMIN");
            alHeader.Add(" 10");
            alHeader.Add("0");
            alHeader.Add(" 20");
            alHeader.Add("0");
            alHeader.Add("  9");
            alHeader.Add("$LIMMAX");
            alHeader.Add(" 10");
            alHeader.Add("8910");
            alHeader.Add(" 20");
            alHeader.Add("6300");
            alHeader.Add("  9");
            alHeader.Add("$LTSCALE");
            alHeader.Add(" 40");
            alHeader.Add("30");
            alHeader.Add("  0");
            alHeader.Add("ENDSEC");
            alHeader.Add("  0");
            alHeader.Add("SECTION");
            alHeader.Add("  2");
            alHeader.Add("TABLES");
            alHeader.Add("  0");
            alHeader.Add("TABLE");
            alHeader.Add("  2");
            alHeader.Add("LTYPE");
            // The table count 5 matches the five LTYPE records that follow.
            alHeader.Add(" 70");
            alHeader.Add("5");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("CONTINUOUS");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("実線");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     0");
            alHeader.Add(" 40");
            alHeader.Add("0.0");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("DASHED");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--  --  --  --  --  --  --  --  ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     2");
            alHeader.Add(" 40");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("CENTER");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("----- - ----- - ----- - ----- - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     4");
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("6.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("PHANTOM");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("--- - - --- - - --- - - --- - - ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     6");
            // 3.75 + 1.25 × 5 = 10.0 over six entries.
            alHeader.Add(" 40");
            alHeader.Add("10.0");
            alHeader.Add(" 49");
            alHeader.Add("3.75");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add(" 49");
            alHeader.Add("1.25");
            alHeader.Add(" 49");
            alHeader.Add("-1.25");
            alHeader.Add("  0");
            alHeader.Add("LTYPE");
            alHeader.Add("  2");
            alHeader.Add("HIDDEN");
            alHeader.Add(" 70");
            alHeader.Add("    64");
            alHeader.Add("  3");
            alHeader.Add("-   -   -   -   -   -   -   -   ");
            alHeader.Add(" 72");
            alHeader.Add("    65");
            alHeader.Add(" 73");
            alHeader.Add("     2");
            // HIDDEN uses the 0.625 and -1.875 pattern that DOT has in DxfHeader2, 2.5 in total.
            alHeader.Add(" 40");
            alHeader.Add("2.5");
            alHeader.Add(" 49");
            alHeader.Add("0.625");
            alHeader.Add(" 49");
            alHeader.Add("-1.875");
            alHeader.Add("  0");
            alHeader.Add("ENDTAB");
            alHeader.Add("  0");
            alHeader.Add("TABLE");
            alHeader.Add("  2");
            alHeader.Add("STYLE");
            alHeader.Add("  5");
            alHeader.Add("3");
            alHeader.Add("100");
            alHeader.Add("AcDbSymbolTable");
            alHeader.Add(" 70");
            alHeader.Add("     1");
            alHeader.Add("  0");
            alHeader.Add("STYLE");
            alHeader.Add("  5");
            alHeader.Add("10");
            alHeader.Add("100");
            alHeader.Add("AcDbSymbolTableRecord");
            alHeader.Add("100");
            alHeader.Add("AcDbTextStyleTableRecord");
            alHeader.Add("  2");
            alHeader.Add("STANDARD");
            alHeader.Add(" 70");
            alHeader.Add("     0");
            alHeader.Add(" 40");
            alHeader.Add("0.0");
            alHeader.Add(" 41");
            alHeader.Add("1.0");
            alHeader.Add(" 50");
            alHeader.Add("0.0");
            alHeader.Add(" 71");
            alHeader.Add("     0");
            alHeader.Add(" 42");
            alHeader.Add("0.2");
            alHeader.Add("  3");
            alHeader.Add("txt");
            alHeader.Add("  4");
            alHeader.Add("bigfont.shx");
            alHeader.Add("  0");
            alHeader.Add("ENDTAB");
            alHeader.Add("  0");
            alHeader.Add("TABLE");
            alHeader.Add("  2");
            alHeader.Add("LAYER");
            // The layer count 16 matches the sixteen LAYER records that follow.
            alHeader.Add(" 70");
            alHeader.Add("   16");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-0__0");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-1__1");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-2__2");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-3__3");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-4__4");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-5__5");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-6__6");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-7__7");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-8__8");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-9__9");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-10__10");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-11__11");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-12__12");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-13__13");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-14__14");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("LAYER");
            alHeader.Add("  2");
            alHeader.Add("_0-15__15");
            alHeader.Add(" 70");
            alHeader.Add("   64");
            alHeader.Add(" 62");
            alHeader.Add("    7");
            alHeader.Add("  6");
            alHeader.Add("CONTINUOUS");
            alHeader.Add("  0");
            alHeader.Add("ENDTAB");
            alHeader.Add("  0");
            alHeader.Add("ENDSEC");
            // As in DxfHeader2, the BLOCKS section is empty and the list stops after its ENDSEC.
            alHeader.Add("  0");
            alHeader.Add("SECTION");
            alHeader.Add("  2");
            alHeader.Add("BLOCKS");
            alHeader.Add("  0");
            alHeader.Add("ENDSEC");
            return alHeader;
        }

        /// <summary>
        /// 図形データのレイヤーを書き出し
        /// </summary>
        public void ClsDxfLayerOut()
        {
            // Writes ClsDxfLayer, whose order is the layer numbering, to Layer.Txt in the current
            // directory and opens it in Notepad. The list is empty if GetArrayLayerAndColor has
            // not run.
            ClsSystem.PutStringData("Layer.Txt", ClsDxfLayer);
            System.Diagnostics.Process.Start("NotePad.exe", "Layer.Txt");
        }

        /// <summary>
        /// 図形データの線色を書き出し
        /// </summary>
        public void ClsDxfColorOut()
        {
            // Writes the distinct colour strings collected by GetArrayLayerAndColor to Color.Txt
            // in the current directory and opens it in Notepad.
            ClsSystem.PutStringData("Color.Txt", ClsDxfColor);
            System.Diagnostics.Process.Start("NotePad.exe", "Color.Txt");
        }
    }
}
