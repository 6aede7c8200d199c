/*
 * Holds a drawing group as an ArrayList of figure objects of mixed types, which may include nested
 * groups, and picks what to do with each element by comparing its runtime full type name with the
 * ClsFigType strings. The Set overloads append deep copies, optionally restyled, while Add2 and
 * the AddList overloads append the same object references, flattening or filtering nested groups
 * on the way. ChkTreeView switches SwCrtOn on or off for lines, arcs, triangles, cubes and nested
 * groups by matching generated node names such as Line003 or Sketch001\Arc000 against a tree-view
 * string list. GetTreeViewSelect and AddListSwCrtOn then gather elements by those flags, so the
 * marking call has to run before them. Dispose and GetLayerNo act only on the elements held in
 * this list.
 */
using System;
using System.Collections;

using ObvoZo.ClsSET;

namespace ObvoZo.ClsVector
{
    public partial class ClsVectorFig : ArrayList
    {
        //検索定数
        public const int SRCH_POINT = 1;
        public const int SRCH_LINE = 2;
        public const int SRCH_ARC = 4;
        public const int SRCH_NCDT = 8;
        public const int SRCH_TEXT = 16;
        public const int SRCH_DIM = 0x20;
        /// <summary>
        /// Each flag above is a distinct power of two, so flags combine with OR and are tested with
        /// AND; SRCH_ALL is 0x3F = 63 = 1 + 2 + 4 + 8 + 16 + 32, every flag at once, and for
        /// example SRCH_LINE | SRCH_ARC = 6.
        /// </summary>
        public const int SRCH_ALL = 0x3F;

        /// <summary>
        /// Attributes of this group as a whole, separate from the attributes of its elements; Init
        /// resets them and tags the group as Fig_VectorF.
        /// </summary>
        public ClsElm Em = new ClsElm();
        /// <summary>
        /// Selection flag for this group when it sits inside another group; it starts true,
        /// ChkTreeView rewrites it from the tree-view list, and GetTreeViewSelect and
        /// AddListSwCrtOn skip a nested group whose flag is false.
        /// </summary>
        public bool SwCrtOn = true;

        //検索件数
        public int CtPoint = 0;
        /// <summary>
        /// Init sets each of these counters back to zero whenever it empties the list.
        /// </summary>
        public int CtLine = 0;
        public int CtArc = 0;
        public int CtNcDt = 0;
        public int CtText = 0;
        public int CtDim = 0;
        /// <summary>
        /// Init does not reset SwScale, so unlike the counters above it keeps its value when a
        /// group is emptied and reused.
        /// </summary>
        public int SwScale = 0;

        private ClsSetData csData = new ClsSetData();

        #region CtorDtor

        /// <summary>
        /// Runs Init so that a new group starts empty with zeroed counters and Em already tagged as
        /// a vector figure.
        /// </summary>
        public ClsVectorFig()
        {
            Init();
        }
        #endregion

        /// <summary>
        /// Empties the group for reuse; Clear only drops the references, so elements that need
        /// releasing (cubes) should go through Dispose first.
        /// </summary>
        public void Init()
        {
            Clear();
            CtPoint = 0;
            CtLine = 0;
            CtArc = 0;
            CtNcDt = 0;
            CtText = 0;
            CtDim = 0;

            // Em.Init runs before FigType is assigned, so the reset cannot wipe out the
            // Fig_VectorF tag.
            Em.Init();
            Em.FigType = ClsElmType.Fig_VectorF;

        }

        /// <summary>
        /// Appends a deep copy of each element of obj. For each element, a new instance of the same
        /// class is created and filled through its own Set, so later edits to either list do not
        /// reach the other. The list is not cleared first, so calling this on a non-empty group
        /// merges the two. Null entries are skipped, and so is any element whose type name matches
        /// none of the branches. For example, [Line, null, Arc] appends two new objects. obj must
        /// not be this same list, because an Add during the foreach makes the ArrayList enumerator
        /// throw InvalidOperationException.
        /// </summary>
        public void Set(ClsVectorFig obj)
        {
            foreach (object objTemp in obj)
            {
                if (objTemp != null)
                {
                    // Matching is on the exact full type name string, so an instance of a subclass
                    // of any of these types has a different name and falls through every branch.
                    if (objTemp.GetType().ToString() == ClsFigType.strClsPoint)
                    {
                        ObvoZo.Cls2D.ClsPoint cls = new ObvoZo.Cls2D.ClsPoint();
                        cls.Set((ObvoZo.Cls2D.ClsPoint)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsLine)
                    {
                        ObvoZo.Cls2D.ClsLine cls = new ObvoZo.Cls2D.ClsLine();
                        cls.Set((ObvoZo.Cls2D.ClsLine)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsArc)
                    {
                        ObvoZo.Cls2D.ClsArc cls = new ObvoZo.Cls2D.ClsArc();
                        cls.Set((ObvoZo.Cls2D.ClsArc)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsText)
                    {
                        ObvoZo.Cls2D.ClsText cls = new ObvoZo.Cls2D.ClsText();
                        cls.Set((ObvoZo.Cls2D.ClsText)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsText2)
                    {
                        ObvoZo.Cls2D.ClsText2 cls = new ObvoZo.Cls2D.ClsText2();
                        cls.Set((ObvoZo.Cls2D.ClsText2)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsDim)
                    {
                        ObvoZo.ClsDim.ClsDimension cls = new ObvoZo.ClsDim.ClsDimension();
                        cls.Set((ObvoZo.ClsDim.ClsDimension)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsNcData)
                    {
                        ObvoZo.NC.ClsNcData cls = new ObvoZo.NC.ClsNcData();
                        cls.Set((ObvoZo.NC.ClsNcData)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsSquare)
                    {
                        ObvoZo.Cls2D.ClsSquare cls = new ObvoZo.Cls2D.ClsSquare();
                        cls.Set((ObvoZo.Cls2D.ClsSquare)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsNode)
                    {
                        ObvoZo.ClsElectric.ClsNode cls = new ObvoZo.ClsElectric.ClsNode();
                        cls.Set((ObvoZo.ClsElectric.ClsNode)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsBranch)
                    {
                        ObvoZo.ClsElectric.ClsBranch cls = new ObvoZo.ClsElectric.ClsBranch();
                        cls.Set((ObvoZo.ClsElectric.ClsBranch)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsChinretsu)
                    {
                        ObvoZo.Chinretsu.ClsChinretsu cls = new ObvoZo.Chinretsu.ClsChinretsu();
                        cls.Set((ObvoZo.Chinretsu.ClsChinretsu)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsVecFig)
                    {
                        // A nested group is copied through this overload, so its nesting is kept
                        // and its elements are new copies.
                        ClsVectorFig cls = new ClsVectorFig();
                        cls.Set((ClsVectorFig)objTemp);
                        // A copied group that comes out empty, including one whose elements were
                        // all of unmatched types, is dropped instead of being added.
                        if (cls.Count > 0)
                        {
                            Add(cls);
                        }
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsTriAngle)
                    {
                        ObvoZo.Cls3D.ClsTriAngle3D cls = new ObvoZo.Cls3D.ClsTriAngle3D();
                        cls.Set((ObvoZo.Cls3D.ClsTriAngle3D)objTemp);
                        Add(cls);
                    }
                    else if (objTemp.GetType().ToString() == ClsFigType.strClsCube)
                    {
                        ObvoZo.Cls3D.ClsCube cls = new ObvoZo.Cls3D.ClsCube();
                        cls.Set((ObvoZo.Cls3D.ClsCube)objTemp);
                        Add(cls);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the one-argument Set, except that each copy is then handed cSetData through
        /// its own Set(ClsSetData) overload, so it takes those settings after its data has been
        /// copied. This overload has no null test: every element of obj must be non-null, because
        /// GetType on a null throws NullReferenceException.
        /// </summary>
        public void Set(ClsSetData cSetData, ClsVectorFig obj)
        {
            foreach (object objTemp in obj)
            {
                if (objTemp.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ObvoZo.Cls2D.ClsPoint cls = new ObvoZo.Cls2D.ClsPoint();
                    cls.Set((ObvoZo.Cls2D.ClsPoint)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ObvoZo.Cls2D.ClsLine cls = new ObvoZo.Cls2D.ClsLine();
                    cls.Set((ObvoZo.Cls2D.ClsLine)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ObvoZo.Cls2D.ClsArc cls = new ObvoZo.Cls2D.ClsArc();
                    cls.Set((ObvoZo.Cls2D.ClsArc)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsText)
                {
                    ObvoZo.Cls2D.ClsText cls = new ObvoZo.Cls2D.ClsText();
                    cls.Set((ObvoZo.Cls2D.ClsText)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ObvoZo.Cls2D.ClsText2 cls = new ObvoZo.Cls2D.ClsText2();
                    cls.Set((ObvoZo.Cls2D.ClsText2)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ObvoZo.ClsDim.ClsDimension cls = new ObvoZo.ClsDim.ClsDimension();
                    cls.Set((ObvoZo.ClsDim.ClsDimension)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ObvoZo.NC.ClsNcData cls = new ObvoZo.NC.ClsNcData();
                    cls.Set((ObvoZo.NC.ClsNcData)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsSquare)
                {
                    ObvoZo.Cls2D.ClsSquare cls = new ObvoZo.Cls2D.ClsSquare();
                    cls.Set((ObvoZo.Cls2D.ClsSquare)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsNode)
                {
                    ObvoZo.ClsElectric.ClsNode cls = new ObvoZo.ClsElectric.ClsNode();
                    cls.Set((ObvoZo.ClsElectric.ClsNode)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsBranch)
                {
                    ObvoZo.ClsElectric.ClsBranch cls = new ObvoZo.ClsElectric.ClsBranch();
                    cls.Set((ObvoZo.ClsElectric.ClsBranch)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsChinretsu)
                {
                    ObvoZo.Chinretsu.ClsChinretsu cls = new ObvoZo.Chinretsu.ClsChinretsu();
                    cls.Set((ObvoZo.Chinretsu.ClsChinretsu)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig cls = new ClsVectorFig();
                    // Nested groups recurse with the same cSetData, so the settings reach every
                    // depth; empty results are dropped here as well.
                    cls.Set(cSetData, (ClsVectorFig)objTemp);
                    if (cls.Count > 0)
                    {
                        Add(cls);
                    }
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsTriAngle)
                {
                    ObvoZo.Cls3D.ClsTriAngle3D cls = new ObvoZo.Cls3D.ClsTriAngle3D();
                    cls.Set((ObvoZo.Cls3D.ClsTriAngle3D)objTemp);
                    cls.Set(cSetData);
                    Add(cls);
                }
                else if (objTemp.GetType().ToString() == ClsFigType.strClsCube)
                {
                    ObvoZo.Cls3D.ClsCube cls = new ObvoZo.Cls3D.ClsCube();
                    cls.Set((ObvoZo.Cls3D.ClsCube)objTemp);
                    // Cubes are restyled only by taking cSetData.LineCol as their Col, not through
                    // a Set(ClsSetData) call, so none of the other settings are applied to them.
                    cls.Col = cSetData.LineCol;
                    Add(cls);
                }
            }
        }

        /// <summary>
        /// Adds Obj by reference and unwraps groups on the way. An empty group is ignored. A group
        /// of one is replaced by its single element, which goes through Add2 again, so a chain of
        /// single-element wrappers such as group[group[Line]] collapses to the Line itself. A group
        /// of two or more is added unchanged, without copying or flattening. Obj must be non-null,
        /// because GetType is called on it.
        /// </summary>
        public void Add2(Object Obj)
        {
            if (Obj.GetType().ToString() == ClsFigType.strClsVecFig)
            {
                ClsVectorFig objFig = (ClsVectorFig)Obj;
                if (objFig.Count > 0)
                {
                    if (objFig.Count == 1)
                    {
                        Add2(objFig[0]);
                    }
                    else
                    {
                        Add(objFig);
                    }
                }
            }
            else
            {
                Add(Obj);
            }
        }

        /// <summary>
        /// Marks top-level elements on or off from the tree-view list strList. Node names are the
        /// type word followed by i.ToString("000"), where i is the position in the whole list and
        /// not a count per type. For [Point, Line, Arc, Line] the names are Line001, Arc002 and
        /// Line003, and index 1000 yields Line1000 because "000" only sets a minimum width. Points,
        /// texts and other types keep their SwCrtOn unchanged.
        /// </summary>
        public void ChkTreeView(System.Collections.ArrayList strList)
        {
            ObvoZo.ClsTreeView.ClsTreeViewStrList vStr = new ObvoZo.ClsTreeView.ClsTreeViewStrList();
            // The per-type name lists are extracted once before the loop, and each element is then
            // checked only against the list for its own type.
            System.Collections.ArrayList strLine = vStr.GetStrList("Line", strList);
            System.Collections.ArrayList strArc = vStr.GetStrList("Arc", strList);
            System.Collections.ArrayList strTri = vStr.GetStrList("TriAngle", strList);
            System.Collections.ArrayList strCube = vStr.GetStrList("Cube", strList);
            int cnt = this.Count;
            for (int i = 0; i < cnt; i++)
            {
                Object cls = (Object)this[i];
                if (cls.GetType().ToString() == ClsFigType.strClsLine)
                {
                    string str = "Line" + i.ToString("000");
                    ObvoZo.Cls2D.ClsLine obj = (ObvoZo.Cls2D.ClsLine)cls;
                    // The flag is cleared first and set again only when ChkSameNode returns
                    // exactly 1, so any other return value leaves the element switched off.
                    obj.SwCrtOn = false;
                    if (vStr.ChkSameNode(str, strLine) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ObvoZo.Cls2D.ClsArc obj = (ObvoZo.Cls2D.ClsArc)cls;
                    obj.SwCrtOn = false;
                    string str = "Arc" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strArc) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsTriAngle)
                {
                    ObvoZo.Cls3D.ClsTriAngle3D obj = (ObvoZo.Cls3D.ClsTriAngle3D)cls;
                    obj.SwCrtOn = false;
                    string str = "TriAngle" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strTri) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsCube)
                {
                    ObvoZo.Cls3D.ClsCube obj = (ObvoZo.Cls3D.ClsCube)cls;
                    obj.SwCrtOn = false;
                    string str = "Cube" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strCube) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig obj = (ClsVectorFig)cls;
                    obj.SwCrtOn = false;
                    // A nested group is checked against the full strList rather than a per-type
                    // list. When it matches, its sub-list from GetSketchList goes to the
                    // two-argument overload with the sketch name as prefix, so its children are
                    // looked up as, for example, Sketch004\Line000. When it does not match, the
                    // group is switched off but its children are not visited and keep their
                    // earlier flags.
                    string strNm = "Sketch" + i.ToString("000");
                    if (vStr.ChkSameNode(strNm, strList) == 1)
                    {
                        obj.SwCrtOn = true;
                        System.Collections.ArrayList strList2 = vStr.GetSketchList(strNm, strList);
                        obj.ChkTreeView(strNm, strList2);
                    }
                }
            }
        }

        /// <summary>
        /// Same marking as the one-argument overload, for the elements of a nested group. Every
        /// name is prefixed with strSketch and a backslash, and i counts positions inside this
        /// group only.
        /// </summary>
        public void ChkTreeView(string strSketch, System.Collections.ArrayList strList)
        {
            ObvoZo.ClsTreeView.ClsTreeViewStrList vStr = new ObvoZo.ClsTreeView.ClsTreeViewStrList();
            System.Collections.ArrayList strLine = vStr.GetStrList("Line", strList);
            System.Collections.ArrayList strArc = vStr.GetStrList("Arc", strList);
            System.Collections.ArrayList strTri = vStr.GetStrList("TriAngle", strList);
            System.Collections.ArrayList strCube = vStr.GetStrList("Cube", strList);
            int cnt = this.Count;
            for (int i = 0; i < cnt; i++)
            {
                Object cls = (Object)this[i];
                if (cls.GetType().ToString() == ClsFigType.strClsLine)
                {
                    string str = strSketch + "\\Line" + i.ToString("000");
                    ObvoZo.Cls2D.ClsLine obj = (ObvoZo.Cls2D.ClsLine)cls;
                    obj.SwCrtOn = false;
                    if (vStr.ChkSameNode(str, strLine) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ObvoZo.Cls2D.ClsArc obj = (ObvoZo.Cls2D.ClsArc)cls;
                    obj.SwCrtOn = false;
                    string str = strSketch + "\\Arc" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strArc) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsTriAngle)
                {
                    ObvoZo.Cls3D.ClsTriAngle3D obj = (ObvoZo.Cls3D.ClsTriAngle3D)cls;
                    obj.SwCrtOn = false;
                    string str = strSketch + "\\TriAngle" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strTri) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsCube)
                {
                    ObvoZo.Cls3D.ClsCube obj = (ObvoZo.Cls3D.ClsCube)cls;
                    obj.SwCrtOn = false;
                    string str = strSketch + "\\Cube" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strCube) == 1)
                    {
                        obj.SwCrtOn = true;
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig obj = (ClsVectorFig)cls;
                    obj.SwCrtOn = false;
                    string str = "Sketch" + i.ToString("000");
                    // The prefix builds up with depth: if strSketch is Sketch001 and i is 3, the
                    // group becomes Sketch001\Sketch003, and its lines are looked up as
                    // Sketch001\Sketch003\Line000.
                    string str2 = strSketch + "\\" + str;
                    if (vStr.ChkSameNode(str2, strList) == 1)
                    {
                        obj.SwCrtOn = true;
                        System.Collections.ArrayList strList2 = vStr.GetSketchList(str2, strList);
                        obj.ChkTreeView(str2, strList2);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new group that holds references to the selected elements, not copies, so later
        /// edits show up in both groups. A line or arc is taken only when its SwCrtOn is true and
        /// its name is in the matching per-type list. Triangles and cubes are never taken, because
        /// their branches are empty. A nested group whose flag is false is skipped entirely.
        /// </summary>
        public ClsVectorFig GetTreeViewSelect(System.Collections.ArrayList strList)
        {
            ObvoZo.ClsTreeView.ClsTreeViewStrList vStr = new ObvoZo.ClsTreeView.ClsTreeViewStrList();
            System.Collections.ArrayList strLine = vStr.GetStrList("Line", strList);
            System.Collections.ArrayList strArc = vStr.GetStrList("Arc", strList);
            System.Collections.ArrayList strTri = vStr.GetStrList("TriAngle", strList);
            System.Collections.ArrayList strCube = vStr.GetStrList("Cube", strList);

            ClsVectorFig objF = new ClsVectorFig();
            int cnt = this.Count;
            for (int i = 0; i < cnt; i++)
            {
                Object cls = (Object)this[i];
                if (cls.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                {
                    string str = "Line" + i.ToString("000");
                    ObvoZo.Cls2D.ClsLine obj = (ObvoZo.Cls2D.ClsLine)cls;
                    if (obj.SwCrtOn == true)
                    {
                        if (vStr.ChkSameNode(str, strLine) == 1)
                        {
                            objF.Add(cls);
                        }
                    }
                }
                else if (cls.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ObvoZo.Cls2D.ClsArc obj = (ObvoZo.Cls2D.ClsArc)cls;
                    string str = "Arc" + i.ToString("000");
                    if (obj.SwCrtOn == true)
                    {
                        if (vStr.ChkSameNode(str, strArc) == 1)
                        {
                            objF.Add(cls);
                        }
                    }
                }
                else if (cls.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsTriAngle)
                {
                }
                else if (cls.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsCube)
                {
                }
                else if (cls.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsVecFig)
                {
                    ClsVectorFig obj = (ClsVectorFig)cls;
                    string str = "Sketch" + i.ToString("000");
                    if (obj.SwCrtOn)
                    {
                        // If the sketch node itself is listed, the whole nested group is added as
                        // it stands. Otherwise its entries are fetched by index through
                        // GetSketchList(i, strList), and when there are any, the group is searched
                        // again recursively.
                        if (vStr.ChkSameNode(str, strList) == 1)
                        {
                            objF.Add(cls);
                        }
                        else
                        {
                            System.Collections.ArrayList strList2 = vStr.GetSketchList(i, strList);
                            if (strList2.Count > 0)
                            {
                                // The recursive call builds names without a path prefix, such as
                                // Line000, unlike the second ChkTreeView overload. Its result is
                                // added even if nothing in it was selected.
                                ClsVectorFig objF2 = obj.GetTreeViewSelect(strList2);
                                objF.Add(objF2);
                            }
                        }
                    }
                }
            }
            return objF;
        }

        /// <summary>
        /// Appends references from vecObj, filtered by SwCrtOn. Lines, arcs and triangles are taken
        /// when their flag is true, and cubes are taken regardless. A nested group with its flag on
        /// is rebuilt as a new group, filtered the same way recursively. Other types, and nested
        /// groups switched off together with everything inside them, are left out. This list is not
        /// cleared first.
        /// </summary>
        public void AddListSwCrtOn(ClsVectorFig vecObj)
        {
            int cnt = vecObj.Count;
            for (int i = 0; i < cnt; i++)
            {
                Object obj = vecObj[i];
                if (obj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsLine)
                {
                    ObvoZo.Cls2D.ClsLine line = (ObvoZo.Cls2D.ClsLine)obj;
                    if (line.SwCrtOn == true)
                    {
                        this.Add(obj);
                    }
                }
                else if (obj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsArc)
                {
                    ObvoZo.Cls2D.ClsArc line = (ObvoZo.Cls2D.ClsArc)obj;
                    if (line.SwCrtOn == true)
                    {
                        this.Add(obj);
                    }
                }
                else if (obj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsTriAngle)
                {
                    ObvoZo.Cls3D.ClsTriAngle3D line = (ObvoZo.Cls3D.ClsTriAngle3D)obj;
                    if (line.SwCrtOn == true)
                    {
                        this.Add(obj);
                    }
                }
                else if (obj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsCube)
                {
                    // Cubes are added without looking at their SwCrtOn, so every cube in a group
                    // that is itself switched on is carried over.
                    this.Add(obj);
                }
                else if (obj.GetType().ToString() == ObvoZo.ClsSET.ClsFigType.strClsVecFig)
                {
                    ClsVectorFig obj2 = (ClsVectorFig)obj;
                    if (obj2.SwCrtOn == true)
                    {
                        // The rebuilt group is a new ClsVectorFig, so the source group's Em is not
                        // carried over and SwCrtOn returns to its default true. It is added even
                        // when the filter left it empty.
                        ClsVectorFig addObj = new ClsVectorFig();
                        addObj.AddListSwCrtOn(obj2);
                        this.Add(addObj);
                    }
                }
            }
        }

        /// <summary>
        /// Appends references from vecObj, filtered by tree-view names instead of SwCrtOn. Lines
        /// and arcs are taken when a name built from their index in vecObj, such as Arc005, is in
        /// the matching per-type list. Elements whose type name equals the literal triangle string,
        /// and all cubes, are taken without any name check. A nested group is taken only when its
        /// Sketch name is in strList, and then as a new group filtered recursively.
        /// </summary>
        public void AddList(ClsVectorFig vecObj, System.Collections.ArrayList strList)
        {
            ObvoZo.ClsTreeView.ClsTreeViewStrList vStr = new ObvoZo.ClsTreeView.ClsTreeViewStrList();
            System.Collections.ArrayList strLine = vStr.GetStrList("Line", strList);
            System.Collections.ArrayList strArc = vStr.GetStrList("Arc", strList);
            int cnt = vecObj.Count;
            for (int i = 0; i < cnt; i++)
            {
                Object cls = (Object)vecObj[i];
                if (cls.GetType().ToString() == ClsFigType.strClsLine)
                {
                    string str = "Line" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strLine) == 1)
                    {
                        Add(cls);
                    }
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsArc)
                {
                    string str = "Arc" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strArc) == 1)
                    {
                        Add(cls);
                    }
                }
                else if (cls.GetType().ToString() == "ObvoZo.Cls3D.ClsTriAngle")
                {
                    Add(cls);
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsCube)
                {
                    Add(cls);
                }
                else if (cls.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    string str = "Sketch" + i.ToString("000");
                    if (vStr.ChkSameNode(str, strList) == 1)
                    {
                        // The nested group's entries are fetched by position i, and the filtered
                        // copy is added even if nothing in it matched.
                        System.Collections.ArrayList strList2 = vStr.GetSketchList(i, strList);
                        ClsVectorFig obj = (ClsVectorFig)cls;
                        ClsVectorFig obj2 = new ClsVectorFig();
                        obj2.AddList(obj, strList2);
                        Add(obj2);
                    }
                }
            }
        }

        /// <summary>
        /// Flattens vecObj into this list: the elements of nested groups at any depth are appended
        /// directly, in order, and the group objects themselves are never added. For example,
        /// [Line, [Arc, [Text]]] appends Line, Arc and Text. The references are shared with vecObj.
        /// </summary>
        public void AddList(ClsVectorFig vecObj)
        {
            foreach (Object obj in vecObj)
            {
                if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig objf = (ClsVectorFig)obj;
                    // Skipping empty groups only avoids a call that would add nothing, so the
                    // result is the same either way.
                    if (objf.Count > 0)
                    {
                        AddList(objf);
                    }
                }
                else
                {
                    Add(obj);
                }
            }
        }

        /// <summary>
        /// Calls Dispose on the cube elements of this list only, then removes every reference with
        /// Clear. Nested groups are removed without their own Dispose running, so any cubes inside
        /// them are not disposed by this call.
        /// </summary>
        public void Dispose()
        {
            int cnt = Count;
            for (int i = 0; i < cnt; i++)
            {
                Object lp = (Object)this[i];
                if (lp.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ObvoZo.Cls2D.ClsLine obj = (ObvoZo.Cls2D.ClsLine)lp;
                }
                else if (lp.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ObvoZo.Cls2D.ClsArc obj = (ObvoZo.Cls2D.ClsArc)lp;
                }
                else if (lp.GetType().ToString() == "ObvoZo.Cls3D.ClsTriAngle")
                {
                    ObvoZo.Cls2D.ClsTriAngle obj = (ObvoZo.Cls2D.ClsTriAngle)lp;
                }
                else if (lp.GetType().ToString() == ClsFigType.strClsCube)
                {
                    ObvoZo.Cls3D.ClsCube obj = (ObvoZo.Cls3D.ClsCube)lp;
                    obj.Dispose();
                }
            }
            // Clear runs after the loop so that the indexes used inside the loop stay valid until
            // the walk is finished.
            Clear();
        }


        /// <summary>
        /// Returns the layer stored in the Em of the element at index no. It returns -1 when that
        /// element is null, when Em.ChkDel() reports it as deleted, or when its type has no branch,
        /// such as squares, triangles, cubes, chinretsu or nested groups. An index outside
        /// 0..Count-1 makes the ArrayList indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public int GetLayerNo(int no)
        {
            int layer = -1;
            Object obj = (Object)this[no];
            if (obj != null)
            {
                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ObvoZo.Cls2D.ClsPoint objcls = new ObvoZo.Cls2D.ClsPoint();
                    objcls = (ObvoZo.Cls2D.ClsPoint)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ObvoZo.Cls2D.ClsLine objcls = new ObvoZo.Cls2D.ClsLine();
                    objcls = (ObvoZo.Cls2D.ClsLine)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ObvoZo.Cls2D.ClsArc objcls = new ObvoZo.Cls2D.ClsArc();
                    objcls = (ObvoZo.Cls2D.ClsArc)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ObvoZo.Cls2D.ClsText objcls = new ObvoZo.Cls2D.ClsText();
                    objcls = (ObvoZo.Cls2D.ClsText)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ObvoZo.Cls2D.ClsText2 objcls = new ObvoZo.Cls2D.ClsText2();
                    objcls = (ObvoZo.Cls2D.ClsText2)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ObvoZo.ClsDim.ClsDimension objcls = new ObvoZo.ClsDim.ClsDimension();
                    objcls = (ObvoZo.ClsDim.ClsDimension)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ObvoZo.NC.ClsNcData objcls = new ObvoZo.NC.ClsNcData();
                    objcls = (ObvoZo.NC.ClsNcData)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNode)
                {
                    ObvoZo.ClsElectric.ClsNode objcls = new ObvoZo.ClsElectric.ClsNode();
                    objcls = (ObvoZo.ClsElectric.ClsNode)obj;
                    // A node takes both its deletion check and its layer from the Em of its Arc,
                    // not from an Em of its own.
                    if (objcls.Arc.Em.ChkDel() == false)
                    {
                        layer = objcls.Arc.Em.Layer;
                    }
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsBranch)
                {
                    ObvoZo.ClsElectric.ClsBranch objcls = new ObvoZo.ClsElectric.ClsBranch();
                    objcls = (ObvoZo.ClsElectric.ClsBranch)obj;
                    if (objcls.Em.ChkDel() == false)
                    {
                        layer = objcls.Em.Layer;
                    }
                }
            }
            // -1 is the only value that signals no usable layer, so callers have to test for it
            // before using the result as a layer number.
            return layer;
        }
    }
}
