/*
 * Converts a tree of drawing elements to and from two storage forms, comma-separated text records
 * and a binary stream, writes it as DXF text, and answers a few queries over the list. The list
 * holds figure objects and nested ClsVectorFig groups. Nearly every method walks it with the same
 * chain of type-name tests against ClsFigType strings and recurses into nested groups. Text Save
 * brackets each group with "VectorFig,<count>" and "VectorFig,END" records, which Load uses to
 * rebuild the nesting. Binary Save(1, bw) writes a group header and a child count from
 * GetSaveCount, and LoadSub reads that layout back, so the two must agree on which children are
 * written.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using ObvoZo.Cls2D;
using ObvoZo.ClsSET;
using ObvoZo.ClsDim;
using ObvoZo.Cls3D;
using ObvoZo.ClsDXF;
using ObvoZo.NC;
using ObvoZo.Chinretsu;

namespace ObvoZo.ClsVector
{
    public partial class ClsVectorFig : System.Collections.ArrayList
    {
        /// <summary>
        /// Rebuilds the nested figure tree from text records starting at index no. A
        /// "VectorFig,..." record opens a child group and "VectorFig,END" closes it. The finished
        /// root group replaces this list's contents through Set.
        /// </summary>
        public void Load(int no, ArrayList strList)
        {
            int Level = 0;
            string Str = "";

            // The two extra slots cover the root at index 0 and one level beyond the returned
            // value. For example, "VectorFig,2", one element record, then "VectorFig,END" makes
            // the helper return 2, so the array gets 4 slots.
            int Cnt = GetCountVectorFig(no, strList) + 2;

            ClsVectorFig[] vecFig = new ClsVectorFig[Cnt];
            // Slot 0 is the root that receives top-level records and is passed to Set at the end.
            // Deeper slots hold the groups that are still open.
            vecFig[Level] = new ClsVectorFig();

            // Records are read to the end of strList, not only up to the END that matches the
            // first opening record, so everything after index no lands in the tree.
            for (int i = no; i < strList.Count; i++)
            {
                Str = (string)strList[i];
                // Only Tbl[1] is tested, so every record starting with "VectorFig" needs at least
                // one comma. The number after the comma is not used here.
                if (Str.StartsWith("VectorFig"))
                {
                    string[] Tbl = Str.Split(',');
                    if (Tbl[1].Equals("END"))
                    {
                        // On END the finished group is attached to its parent before the level
                        // steps up, so children keep the order in which their records appear.
                        vecFig[Level-1].Add(vecFig[Level]);
                        Level--;
                    }
                    else
                    {
                        Level++;
                        // A fresh group replaces whatever an earlier sibling left in this slot;
                        // that sibling is already held by its parent.
                        vecFig[Level] = new ClsVectorFig();
                    }
                }
                else if (Str.StartsWith("TanaDai"))
                {
                    // A "TanaDai" record starts a block. The first field of the next record gives
                    // how many further records follow, and all of them, including the header and
                    // the count record, go to ClsChinretsu.LoadStr. A count of 3 consumes 5
                    // records in total, and i is left on the last one so the loop resumes after
                    // the block.
                    ArrayList scac = new ArrayList();
                    scac.Add(Str);
                    i++;
                    Str = (string)strList[i];
                    scac.Add(Str);
                    string[] strTbl = Str.Split(',');
                    int cnt = ClsValue.StrToInt(strTbl[0]);
                    for (int j = 0; j < cnt; j++)
                    {
                        i++;
                        Str = (string)strList[i];
                        scac.Add(Str);
                    }
                    ClsChinretsu chin = new ClsChinretsu();
                    chin.LoadStr(scac);
                    vecFig[Level].Add(chin);
                }
                else
                {
                    // Any other record is parsed by DataLoad. A record of unknown type yields a
                    // plain object, which is still added to the current group.
                    object obj = DataLoad(Str);
                    vecFig[Level].Add(obj);
                }
            }
            // Only the root is passed on, so a group whose END record never arrives is never
            // attached to its parent.
            Set(vecFig[0]);
        }

        /// <summary>
        /// Returns the maximum open-group depth seen from index no, using the same record markers
        /// as Load. Cnt is the current depth and Level is the highest value it reached, so
        /// unbalanced END records can only make the depth smaller.
        /// </summary>
        private int GetCountVectorFig(int no, ArrayList strList)
        {
            int Level = 0;
            int Cnt = 0;
            for (int i = no; i < strList.Count; i++)
            {
                string Str = (string)strList[i];
                if (Str.StartsWith("VectorFig"))
                {
                    // Every "VectorFig" record, END included, first raises Cnt, and END then
                    // lowers it again. Level therefore ends at least at the number of opening
                    // records, which Load relies on when it sizes its array.
                    Cnt++;
                    if (Cnt > Level) Level = Cnt;
                    string[] Tbl = Str.Split(',');
                    if (Tbl[1].Equals("END"))
                    {
                        Cnt--;
                    }
                }
            }
            return Level;
        }

        /// <summary>
        /// ＣＡＭデーター読込み
        /// </summary>
        /// <param name="str">読込みデーター文字列</param>
        private object DataLoad(string str)
        {
            // The ClsElm pass only serves to read the element type; the chosen figure class then
            // parses the whole record again. If no branch matches, the plain object created here
            // is returned.
            object obj = new object();
            ClsElm em = new ClsElm();
            em.Load(str);
            if (em.FigType == ClsElmType.Fig_POINT)
            {
                ClsPoint p = new ClsPoint();
                p.Load(str);
                obj = p;
            }
            else if (em.FigType == ClsElmType.Fig_LINE)
            {
                ClsLine p = new ClsLine();
                p.load(str);
                obj = p;
            }
            else if (em.FigType == ClsElmType.Fig_ARC)
            {
                ClsArc arc = new ClsArc();
                arc.Load(str);
                obj = arc;
            }
            else if (em.FigType == ClsElmType.Fig_NCDT)
            {
                ClsNcData nc = new ClsNcData();
                nc.Load(str);
                obj = nc;
            }
            else if (em.FigType == ClsElmType.Fig_TEXT)
            {
                ClsText p = new ClsText();
                p.Load(str);
                obj = p;
            }
            else if (em.FigType == ClsElmType.Fig_TEXT2)
            {
                ClsText2 p = new ClsText2();
                p.Load(str);
                obj = p;
            }
            else if (em.FigType == ClsElmType.Fig_DIM || em.FigType == ClsElmType.Fig_DIMA)
            {
                ClsDimension p = new ClsDimension();
                p.Load(str);
                obj = p;
            }
            else if (em.FigType == ClsElmType.Fig_TRIANGLE)
            {
                ClsTriAngle3D p = new ClsTriAngle3D();
                // Triangles use Load2, the counterpart of the Save2 call in the text Save.
                p.Load2(str);
                obj = p;
            }

            return obj;
        }

        /// <summary>
        /// ＣＡＭデーター読込み
        /// </summary>
        /// <param name="cnt">読込みレコード数</param>
        /// <param name="br">バイナリーデーター</param>
        /// <returns></returns>
        public int Load(int cnt,BinaryReader br)
        {
            // RC starts at 0, so a cnt of zero or less reads nothing and returns 0.
            int RC=0;
            for (int i = 0; i < cnt; i++)
            {
                RC = LoadSub(br);
                // The first nonzero code stops the loop and is returned. Any remaining records are
                // left unread, and elements loaded so far stay in the list.
                if (RC != 0) break;
            }
            return RC;
        }

        /// <summary>
        /// Reads one element: a ClsElm header, then the body for that header's type. The header is
        /// copied into the new object's Em before the body is read, and the object is added to this
        /// list only when its body load returns 0. For every known type, the header's return code
        /// in RC is replaced by the body's. Unknown types and stream errors show a message box and
        /// return -1, which makes Load(int, BinaryReader) stop.
        /// </summary>
        public int LoadSub(BinaryReader br)
        {
            int RC = -1;
            try
            {
                ClsElm em = new ClsElm();
                RC = em.Load(br);

                /// 図形タイプ
                if (em.FigType == ClsElmType.Fig_POINT)
                {
                    ClsPoint obj = new ClsPoint();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_LINE)
                {
                    ClsLine obj = new ClsLine();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_ARC)
                {
                    ClsArc obj = new ClsArc();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_NCDT)
                {
                    ClsNcData obj = new ClsNcData();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_TEXT)
                {
                    ClsText obj = new ClsText();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_TEXT2)
                {
                    ClsText2 obj = new ClsText2();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_Tana)
                {
                    ClsChinretsu obj = new ClsChinretsu();
                    obj.Em.Set(em);

                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_DIM || em.FigType == ClsElmType.Fig_DIMA)
                {
                    ClsDimension obj = new ClsDimension();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_DIMP)
                {
                    // Fig_DIMP records also load as ClsDimension, read the same way as Fig_DIM and
                    // Fig_DIMA.
                    ClsDimension obj = new ClsDimension();
                    obj.Em.Set(em);
                    RC = obj.Load(0, br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_TRIANGLE)
                {
                    ClsTriAngle3D obj = new ClsTriAngle3D();
                    obj.Em.Set(em);
                    // The triangle's colour comes from the header. Its body is three points read
                    // in the order Pa, Pb, Pc, each only if the one before succeeded.
                    obj.Col = em.FigColor;
                    RC = obj.Pa.Load(br);
                    if (RC == 0) RC = obj.Pb.Load(br);
                    if (RC == 0) RC = obj.Pc.Load(br);
                    if (RC == 0) this.Add(obj);
                }
                else if (em.FigType == ClsElmType.Fig_VectorF)
                {
                    ClsVectorFig obj = new ClsVectorFig();
                    obj.Em.Set(em);
                    // A nested group is stored as its header, an Int32 child count, then that many
                    // child records, which is the layout Save(1, bw) writes. The recursive Load
                    // adds the children to obj, not to this list.
                    int n = br.ReadInt32();
                    RC = obj.Load(n,br);
                    if (RC == 0) this.Add(obj);
                }
                else
                {
                    // The header's text is shown so the unrecognised type can be seen. Returning
                    // here skips the add, so nothing enters the list.
                    MessageBox.Show(em.ToString()," Data Error Check");
                    return -1;
                }

            }
            catch (EndOfStreamException e)
            {
                MessageBox.Show(e.Message,"Check");
                return -1;
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "Check");
                return -1;
            }

            return RC;
        }

        /// <summary>
        /// ＣＡＭデーター書込み
        /// </summary>
        /// <returns>戻り値</returns>
        public ArrayList Save()
        {
            // Returns one string per record in list order, with each nested group expanded in
            // place between its "VectorFig" and "VectorFig,END" records.
            ArrayList strList = new ArrayList();

            int i = 0;
            for (i=0;i<this.Count;i++)
            {
                object obj = new object();
                obj = this[i];

                // sw becomes 1 only for a figure that is not flagged deleted. data is built even
                // for a deleted figure, but it is added only when sw is set.
                int sw = 0;
                string data = "";
                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint p1 = new ClsPoint();
                    p1 = (ClsPoint)this[i];
                    data = p1.Save();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine p1 = new ClsLine();
                    p1 = (ClsLine)this[i];
                    data = p1.Save();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc p1 = new ClsArc();
                    p1 = (ClsArc)this[i];
                    data = p1.Save();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData p1 = (ClsNcData)this[i];
                    data = p1.Save();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText p1 = (ClsText)this[i];
                    data = p1.Save();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 p1 = (ClsText2)this[i];
                    data = p1.Save();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsTriAngle)
                {
                    ClsTriAngle3D p1 = (ClsTriAngle3D)this[i];
                    data = p1.Save2();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension p1 = (ClsDimension)this[i];
                    data = p1.Save();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsChinretsu)
                {
                    ClsChinretsu p1 = (ClsChinretsu)this[i];
                    // A ClsChinretsu writes its several records directly, so sw stays 0 and the
                    // single data string is not used. Load rebuilds such a block only if its first
                    // record starts with "TanaDai".
                    if (p1.Em.ChkDel() == false)
                    {
                        ArrayList scac = p1.SaveStr();
                        foreach (string sc in scac)
                        {
                            strList.Add(sc);
                        }
                    }
                    sw = 0;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig p1 = (ClsVectorFig)obj;
                    // The count is this group's full Count, deleted children included; Load
                    // ignores the number and only looks for the END record. Groups are written
                    // whatever their own state, because no delete check is made here.
                    string data1 = "VectorFig," + p1.Count.ToString();
                    strList.Add(data1);
                    ArrayList scac = p1.Save();
                    foreach (string sc in scac)
                    {
                        strList.Add(sc);
                    }
                    strList.Add("VectorFig,END");
                }
                // Types not listed above leave sw at 0 and produce no record.
                if (sw > 0)
                {
                    strList.Add(data);
                }
            }
            return strList;
        }

        /// <summary>
        /// With sw == 1 the group header and its child count are written first, in the layout
        /// LoadSub expects for a nested group. With sw == 0 only the children are written, as for a
        /// top-level list. The count written covers only the children actually written below, so
        /// LoadSub reads exactly those records.
        /// </summary>
        public void Save(int sw,BinaryWriter bw)
        {
            if (sw == 1)
            {
                Em.Save(bw);
                // GetSaveCount must apply the same filters as the loop below. If a type is added
                // to one and not the other, LoadSub will read the wrong number of records.
                bw.Write(GetSaveCount());
            }
            int Cnt = this.Count;
            for (int i = 0; i < Cnt; i++)
            {
                object obj = new object();
                obj = (object)this[i];

                // Deleted figures are skipped without writing anything, which GetSaveCount mirrors
                // by not counting them.
                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint p1 = (ClsPoint)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine p1 = (ClsLine)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc p1 = (ClsArc)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData p1 = (ClsNcData)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText p1 = (ClsText)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 p1 = (ClsText2)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension p1 = (ClsDimension)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsTriAngle)
                {
                    ClsTriAngle3D p1 = (ClsTriAngle3D)this[i];
                    // Triangles are written based on SwCrtOn, not the delete flag.
                    if (p1.SwCrtOn == true) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsChinretsu)
                {
                    ClsChinretsu p1 = (ClsChinretsu)this[i];
                    if (p1.Em.ChkDel() == false) p1.Save(bw);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig p1 = (ClsVectorFig)obj;
                    // The children are copied into a new group with AddList, and that group is
                    // saved with sw 1. Its header, child count and children therefore follow each
                    // other as LoadSub reads them. Nested groups are written without a delete
                    // check, which matches GetSaveCount counting each one.
                    ClsVectorFig p2 = new ClsVectorFig();
                    p2.AddList(p1);
                    p2.Save(1,bw);
                }
            }
        }

        /// <summary>
        /// Counts the children that Save(int, BinaryWriter) writes.
        /// </summary>
        private int GetSaveCount()
        {
            int n = 0;
            foreach (object obj in this)
            {
                string t = obj.GetType().ToString();
                // Groups are always counted and triangles are counted by SwCrtOn, matching the
                // branches in Save. A type missing from this chain counts zero, just as Save
                // writes nothing for it.
                if (t == ClsFigType.strClsVecFig) n++;
                else if (t == ClsFigType.strClsTriAngle) { if (((ClsTriAngle3D)obj).SwCrtOn == true) n++; }
                else if (t == ClsFigType.strClsPoint) { if (((ClsPoint)obj).Em.ChkDel() == false) n++; }
                else if (t == ClsFigType.strClsLine) { if (((ClsLine)obj).Em.ChkDel() == false) n++; }
                else if (t == ClsFigType.strClsArc) { if (((ClsArc)obj).Em.ChkDel() == false) n++; }
                else if (t == ClsFigType.strClsNcData) { if (((ClsNcData)obj).Em.ChkDel() == false) n++; }
                else if (t == ClsFigType.strClsText) { if (((ClsText)obj).Em.ChkDel() == false) n++; }
                else if (t == ClsFigType.strClsText2) { if (((ClsText2)obj).Em.ChkDel() == false) n++; }
                else if (t == ClsFigType.strClsDim) { if (((ClsDimension)obj).Em.ChkDel() == false) n++; }
                else if (t == ClsFigType.strClsChinretsu) { if (((ClsChinretsu)obj).Em.ChkDel() == false) n++; }
            }
            return n;
        }

        /// <summary>
        /// Builds a new tree that holds the same element objects, minus those flagged deleted; this
        /// list itself is not changed. Null entries become ClsNop placeholders and nested groups
        /// are compacted recursively. Triangles and any unlisted type are left out of the result.
        /// </summary>
        public ClsVectorFig DataSeiri()
        {
            ClsVectorFig vecAlt = new ClsVectorFig();

            int Cnt = this.Count;
            for (int i = 0; i < Cnt; i++)
            {
                object obj = new object();
                obj = this[i];
                if (obj == null)
                {
                    ClsNop p2 = new ClsNop();
                    vecAlt.Add(p2);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint p1 = (ClsPoint)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine p1 = (ClsLine)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc p1 = (ClsArc)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData p1 = (ClsNcData)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText p1 = (ClsText)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 p1 = (ClsText2)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension p1 = (ClsDimension)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsChinretsu)
                {
                    ClsChinretsu p1 = (ClsChinretsu)this[i];
                    if (p1.Em.ChkDel() == false) vecAlt.Add(p1);
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig p1 = (ClsVectorFig)obj;
                    vecAlt.Add(p1.DataSeiri());
                }
            }
            return vecAlt;
        }

        /// <summary>
        /// ＣＡＭデーター書込み
        /// </summary>
        /// <param name="Flnm">ファイル名</param>
        /// <returns>戻り値</returns>
        public int DxfSave(string Flnm)
        {
            // Writes a DXF text file: the header from DxfHeader, one ENTITIES section holding the
            // lines from DxfSave(double), then ENDSEC and EOF, each as group-code and value line
            // pairs. The result of PutStringData is returned.
            ClsDXF.ClsDXF dxf = new ClsDXF.ClsDXF();

            // A shift of 0 is passed on to the text and dimension output.
            double slideP = 0;

            ArrayList strList = new ArrayList();
            strList = dxf.DxfHeader();

            strList.Add("  0");
            strList.Add("SECTION");
            strList.Add("  2");
            strList.Add("ENTITIES");

            ArrayList scac = DxfSave(slideP);
            if (scac.Count > 0)
            {
                for (int i = 0; i < scac.Count; i++)
                {
                    strList.Add(scac[i]);
                }
            }

            strList.Add("  0");
            strList.Add("ENDSEC");

            strList.Add("  0");
            strList.Add("EOF");

            return ClsSystem.PutStringData(Flnm, strList);
        }

        /// <summary>
        /// ＣＡＭデーター書込み
        /// </summary>
        /// <returns>戻り値</returns>
        public ArrayList DxfSave(double slideP)
        {
            // Collects DXF lines for every listed element that is not flagged deleted, expanding
            // nested groups in place. Only Text2 and dimension entries receive slideP.
            ArrayList strList = new ArrayList();

            int i = 0;
            for (i = 0; i < this.Count; i++)
            {
                object obj = new object();
                obj = this[i];

                int sw = 0;
                ArrayList data = new ArrayList();

                if (obj.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    ClsPoint p1 = new ClsPoint();
                    p1 = (ClsPoint)this[i];
                    // Points and NC data leave sw at 0, so they add nothing to the DXF output.
                    p1.Save();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsLine)
                {
                    ClsLine p1 = new ClsLine();
                    p1 = (ClsLine)this[i];
                    data = p1.DxfOut();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsSquare)
                {
                    ClsSquare p1 = new ClsSquare();
                    p1 = (ClsSquare)this[i];
                    data = p1.DxfOut();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsArc)
                {
                    ClsArc p1 = new ClsArc();
                    p1 = (ClsArc)this[i];
                    data = p1.DxfOut();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsNcData)
                {
                    ClsNcData p1 = new ClsNcData();
                    p1 = (ClsNcData)this[i];
                    p1.Save();
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText)
                {
                    ClsText p1 = new ClsText();
                    p1 = (ClsText)this[i];
                    data = p1.DxfOut();
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsText2)
                {
                    ClsText2 p1 = new ClsText2();
                    p1 = (ClsText2)this[i];
                    data = p1.DxfOut(slideP);
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsDim)
                {
                    ClsDimension p1 = new ClsDimension();
                    p1 = (ClsDimension)this[i];
                    data = p1.DxfOut(slideP);
                    if (p1.Em.ChkDel() == false) sw = 1;
                }
                else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    // A nested group is always appended, with its own deleted children already
                    // filtered out by the recursive call.
                    ClsVectorFig p1 = (ClsVectorFig)obj;
                    data = p1.DxfSave(slideP);
                    sw = 1;
                }
                // DxfOut is still called for deleted figures; their lines are dropped here because
                // sw stayed 0.
                if (sw > 0)
                {
                    for (int j = 0; j < data.Count; j++)
                    {
                        string buf = (string)data[j];
                        strList.Add(buf);
                    }
                }
            }
            return strList;
        }

        /// <summary>
        /// 文字位置スライド
        /// </summary>
        /// <param name="wPos">スライド率(%)</param>
        public ClsVectorFig TextSlide(double wPos)
        {
            // Returns a new list in which each ClsText2 has its start point Sp moved by wPos
            // percent of mw. The move runs along the angle Angle + 180 degrees, converted to
            // radians for polarToRect. For example, mw 20, wPos 25 and Angle 30 move Sp by 5 along
            // 210 degrees. Nested groups are processed recursively, null entries are dropped, and
            // other elements are added unchanged.
            ClsVectorFig vecA = new ClsVectorFig();
            foreach (object obj in this)
            {
                if (obj != null)    /// 20190115
                {
                    if (obj.GetType().ToString() == ClsFigType.strClsText2)
                    {
                        ClsText2 p1 = (ClsText2)obj;
                        p1.Sp = p1.Sp.polarToRect(p1.mw * wPos / 100, (p1.Angle + 180) * Math.PI / 180);
                        vecA.Add(p1);
                    }
                    else if (obj.GetType().ToString() == ClsFigType.strClsVecFig)
                    {
                        ClsVectorFig p1 = (ClsVectorFig)obj;
                        vecA.Add(p1.TextSlide(wPos));
                    }
                    else
                    {
                        vecA.Add(obj);
                    }
                }
            }
            return vecA;
        }

        /// <summary>
        /// 最短距離の図形番号を送る
        /// </summary>
        /// <returns></returns>
        public int getNearFig(ClsXYZ pp)
        {
            // Element 0 is a candidate only when ChkOnLine returns exactly 1, while later elements
            // qualify whenever it returns more than 0. The method returns -1 when no element
            // qualifies.
            int No = -1;
            double min1 = 0;
            // Because of the start value 999, a later element must be nearer than 999 to be
            // chosen. Element 0, when it qualifies, replaces 999 with its own distance, whatever
            // that distance is.
            double min = 999;

            int cnt = ChkOnLine(pp, 0);
            if (cnt == 1)
            {
                min = DistanceLP(pp, 0);
                No = 0;
            }
            int Cnt = this.Count;   /// 20180603
            if (Cnt > 1)
            {
                for (int i = 1; i < this.Count; i++)
                {
                    cnt = ChkOnLine(pp,i);
                    if (cnt > 0)
                    {
                        min1 = DistanceLP(pp, i);
                        // Strict less-than keeps the earlier index on a tie.
                        if (min1 < min)
                        {
                            min = min1;
                            No = i;
                        }
                    }
                }
            }
            return No;
        }

        public int getNearFig2(ClsXYZ pp)
        {
            int No = -1;
            double min1 = 0;
            double min = 999;

            // Element 0 is always the first candidate, with no ChkOnLine test, so a non-empty list
            // never yields -1.
            min = this.DistanceLP(pp, 0);
            No = 0;

            int Cnt = this.Count;
            if (Cnt > 1)
            {
                for (int i = 1; i < this.Count; i++)
                {
                    object tObj = this[i];
                    int sw1 = 0;
                    if (tObj.GetType().ToString() == ClsFigType.strClsPoint)
                    {
                        sw1 = 1;
                    }

                    min1 = this.DistanceLP(pp, i);
                    // On an equal distance a ClsPoint takes over the result, so points win ties.
                    // For distances 2 and 2 where the second element is a point, No becomes 1; a
                    // tie with a non-point keeps the earlier index.
                    if (min1 == min && sw1 == 1)
                    {
                        No = i;
                    }
                    if (min1 < min)
                    {
                        min = min1;
                        No = i;
                    }
                }
            }
            return No;
        }

        /// <summary>
        /// ポインターの配列リスト造成
        /// </summary>
        public ClsVectorFig GetPointList()
        {
            // Flattens the tree into one list of the ClsPoint objects it holds, in order, taking
            // the points of nested groups in place; other types are skipped.
            ClsVectorFig pointList = new ClsVectorFig();
            foreach (object oc in this)
            {
                if (oc.GetType().ToString() == ClsFigType.strClsPoint)
                {
                    pointList.Add(oc);
                }
                else if (oc.GetType().ToString() == ClsFigType.strClsVecFig)
                {
                    ClsVectorFig vecFig1 = (ClsVectorFig)oc;
                    pointList.AddList(vecFig1.GetPointList());
                }
            }
            return pointList;
        }

        /// <summary>
        /// 最短距離の図形番号を送る(Edgeのみ)
        /// </summary>
        /// <returns></returns>
        public int getNearFigEdge(ClsXYZ pp)
        {
            // The search starts from element 0, so 0 is returned when nothing is nearer. Ties keep
            // the earliest index.
            int No = 0;
            double min1 = 0;
            double min = this.DistanceEdge(pp, 0);
            for (int i = 1; i < this.Count; i++)
            {
                min1 = this.DistanceEdge(pp, i);
                if (min1 < min)
                {
                    min = min1;
                    No = i;
                }
            }
            return No;
        }

        /// <summary>
        /// For a full circle, a copy is split at the angle from Cp to op that aTan3 gives, in
        /// radians. The copy p1 runs on radius rr from that angle minus 90 degrees to that angle
        /// plus 90 degrees. A second copy, p2, with the two ends swapped is appended to this list.
        /// If aTan3 gives 0, p1 starts at -90 degrees and ends at +90 degrees around Cp. p1 is
        /// returned in place of obj; arcs that are not circles, and other types, come back as obj
        /// itself.
        /// </summary>
        public object ChkCircle(object obj, ClsXYZ op)
        {
            object oc = new object();
            oc = obj;
            if (obj.GetType().ToString() == ClsFigType.strClsArc)
            {
                ClsArc p1 = new ClsArc();
                p1.Set((ClsArc)obj);
                if (p1.IsCircle() == true)
                {
                    double sTuta = p1.Cp.aTan3(op);
                    ClsXYZ tp = new ClsXYZ();
                    tp = p1.Cp.polarToRect(p1.rr, sTuta - Math.PI / 2);
                    p1.Sp.Set(tp);
                    ClsXYZ tp1 = new ClsXYZ();
                    tp1 = p1.Cp.polarToRect(p1.rr, sTuta + Math.PI / 2);
                    p1.Ep.Set(tp1);
                    oc = p1;

                    ClsArc p2 = new ClsArc();
                    p2.Set(p1);
                    p2.Sp.Set(tp1);
                    p2.Ep.Set(tp);

                    this.Add(p2);
                }
            }
            return oc;
        }

        /// <summary>
        /// For a full circle, returns a copy whose start and end points are both op, so the circle
        /// begins and ends at op. Nothing is added to this list, and any other input is returned as
        /// is.
        /// </summary>
        public object ChkCircle2(object obj, ClsXYZ op)
        {
            object oc = new object();
            oc = obj;
            if (obj.GetType().ToString() == ClsFigType.strClsArc)
            {
                ClsArc p1 = new ClsArc();
                p1.Set((ClsArc)obj);
                if (p1.IsCircle() == true)
                {
                    p1.Sp.Set(op);
                    p1.Ep.Set(op);
                    oc = p1;
                }
            }
            return oc;
        }
    }
}
