/*
 * Keeps an NC program as a list of ClsNcEditData blocks, each holding its text StrNc, a stat value
 * where -1 marks a block left out of Save, CreateBuffer and the length totals, and a geometry
 * object obj. Load and both LoadState overloads rebuild obj by walking the blocks in order. The
 * codes from ChkGcode and ChkAbsInc and the position from Convert carry into the next block, so
 * blocks must be handled front to back. Render, CreateBuffer and Dispose pass obj to ClsGLine or
 * ClsGArc by its type name, and the Chg methods rewrite the X, Y and Z words of each text.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using ObvoZo.ClsNC;
using ObvoZo.NC;
using ObvoZo.ClsStr;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsVector
{
    public class ClsVectorNcData : ArrayList
    {
        Device m_device;
        /// <summary>
        /// Shared formatter that ChgAbsInc, ChgIncAbs and ChgMove use to write new coordinate
        /// values.
        /// </summary>
        ClsNcStr NcStr = new ClsNcStr();
        /// <summary>
        /// Length of all counted blocks and of those whose running code is 1, 2 or 3; only
        /// LoadState(ClsVectorNcData) fills them.
        /// </summary>
        public double LenCut, LenAll;

        public ClsVectorNcData()
        {
        }
        public void SetDevice(Device dev){m_device = dev;} 
        /// <summary>
        /// Appends the same block objects, not copies, so a change made to a block through either
        /// list shows in both.
        /// </summary>
        public void Set(ClsVectorNcData dList){ foreach(ClsNcEditData obj in dList){Add(obj);}}

        /// <summary>
        /// Returns the texts of blocks whose stat is not -1, in list order.
        /// </summary>
        public ArrayList Save()
        {
            ArrayList strList = new ArrayList();
            int cnt = this.Count;
            for(int i = 0; i < cnt; i++)
            { 
                ClsNcEditData obj = (ClsNcEditData)this[i];
                if(obj.stat != -1)
                {
                    strList.Add(obj.StrNc);
                }
            }
            return strList;
        }
        
        /// <summary>
        /// Writes every block, excluded ones too, as "stat,text", the form LoadState(ArrayList)
        /// reads back.
        /// </summary>
        public ArrayList SaveState()
        {
            ArrayList strList = new ArrayList();
            int cnt = this.Count;
            for(int i = 0; i < cnt; i++)
            { 
                ClsNcEditData obj = (ClsNcEditData)this[i];
                string buf = obj.stat.ToString() + "," + obj.StrNc;
                strList.Add(buf);
            }
            return strList;
        }

        /// <summary>
        /// Appends one block per string to this list without clearing it; gcode1 and gcode2 start
        /// at 0 and StPos at a new ClsXYZ on each call.
        /// </summary>
        public ClsVectorNcData Load(ArrayList strList)
        {
            int gcode1=0,gcode2=0;
            ClsXYZ StPos = new ClsXYZ();
            int cnt = strList.Count;
            for(int i = 0; i < cnt; i++) {
                string buf = (string)strList[i];
                ClsNcEditData obj = new ClsNcEditData();
                obj.StrNc = buf;
                gcode2 = obj.ChkAbsInc(gcode2);
                // gcodeBuf keeps the code in force before this block, so a 4 from ChkGcode applies
                // to this block only: after 1 then 4, the next block gets 1 passed in again, not
                // 4.
                int gcodeBuf = gcode1;
                gcode1 = obj.ChkGcode(gcode1);
                if(gcode1 == 4)
                {
                    // Such a block gets a ClsNop placed at the current position and leaves StPos
                    // unchanged.
                    ClsNop nopObj = new ClsNop();
                    nopObj.Sp.Set(StPos);
                    obj.obj = nopObj;
                    gcode1 = gcodeBuf;
                }
                else
                {                
                    // The position Convert returns is carried as StPos into the next block.
                    StPos = obj.Convert(gcode2,gcode1,StPos);
                }
                this.Add(obj);
            }
            return this;
        }

        /// <summary>
        /// Reads lines made by SaveState: field 0 is stat and field 1 the text, so text after a
        /// second comma is dropped and a line with no comma throws.
        /// </summary>
        public ClsVectorNcData LoadState(ArrayList strList)
        {
            int gcode1=0,gcode2=0;
            ClsXYZ StPos = new ClsXYZ();

            int cnt = strList.Count;
            for(int i = 0; i < cnt; i++) {
                string buf = (string)strList[i];
                ClsNcEditData obj = new ClsNcEditData();
                string[] strBuff = buf.Split(',');
                obj.stat = ClsValue.StrToInt(strBuff[0]);
                obj.StrNc = strBuff[1];
                // Every block starts as a ClsNop; excluded blocks keep it and skip ChkAbsInc and
                // ChkGcode, so they do not change the codes passed to the blocks after them.
                ClsNop nop1 = new ClsNop();
                obj.obj = nop1;
                if(obj.stat != -1)
                {
                    gcode2 = obj.ChkAbsInc(gcode2);
                    int gcodeBuf = gcode1;
                    gcode1 = obj.ChkGcode(gcode1);
                    // Unlike Load, a block giving 4 keeps its plain ClsNop with no start point
                    // set.
                    if(gcode1 == 4)
                    {
                        gcode1 = gcodeBuf;
                    }
                    else
                    {                
                        StPos = obj.Convert(gcode2,gcode1,StPos);
                    }
                }
                this.Add(obj);
            }
            return this;
        }
        
        /// <summary>
        /// Builds a new list from vecData's stat and text, leaving vecData's blocks unchanged, and
        /// totals the lengths. LenCut and LenAll are reset on this list and are stored on both this
        /// list and the returned one.
        /// </summary>
        public ClsVectorNcData LoadState(ClsVectorNcData vecData)
        {
            int gcode1=0,gcode2=0;
            ClsXYZ StPos = new ClsXYZ();
            LenCut = 0.0;
            LenAll = 0.0;
            ClsVectorNcData vec1 = new ClsVectorNcData();

            int cnt = vecData.Count;
            for(int i = 0; i < cnt; i++)
            {
                ClsNcEditData vObj = (ClsNcEditData)vecData[i];
                ClsNcEditData obj = new ClsNcEditData();
                obj.stat = vObj.stat;
                obj.StrNc = vObj.StrNc;
                ClsNop nop1 = new ClsNop();
                obj.obj = nop1;
                // Excluded blocks and blocks giving 4 get a ClsNop at StPos passed through
                // mmToMeter, but excluded blocks add nothing to the totals.
                if(obj.stat == -1) 
                {
                    ClsNop nop2 = new ClsNop();
                    ClsXYZ p = StPos.mmToMeter();
                    nop2.Sp.Set(p);
                    obj.obj = nop2;
                }
                else
                {
                    gcode2 = obj.ChkAbsInc(gcode2);
                    int gcodeBuf = gcode1;
                    gcode1 = obj.ChkGcode(gcode1);
                    if(gcode1 == 4)
                    {
                        gcode1 = gcodeBuf;
                        ClsNop nop2 = new ClsNop();
                        ClsXYZ p = StPos.mmToMeter();
                        nop2.Sp.Set(p);
                        obj.obj = nop2;
                    }
                    else
                    {                
                        StPos = obj.Convert(gcode2,gcode1,StPos);
                    }
                    // Length() is added for every block that is not excluded, the ClsNop ones
                    // included; the cut test sees gcode1 after a 4 has been undone, so a ClsNop
                    // block following a 1 counts as cut.
                    double len = obj.Length();
                    LenAll = LenAll + len;
                    if(gcode1 == 1 || gcode1 == 2 || gcode1 == 3)
                    {
                        LenCut = LenCut + len;
                    }
                }
                vec1.Add(obj);
                vec1.LenAll = LenAll;
                vec1.LenCut = LenCut;
            }
            return vec1;
        }

        public void AddList(ClsVectorNcData vecObj)
        {
            foreach(object obj in vecObj)
            {
                Add(obj);
            }
        }

        /// <summary>
        /// Returns all texts; unlike Save, it includes blocks with stat -1.
        /// </summary>
        public ArrayList GetStrNcList()
        {
            ArrayList strList = new ArrayList();
            foreach(ClsNcEditData obj in this)
            {
                string str = obj.StrNc;
                strList.Add(str);
            }
            return strList;
        }

        /// <summary>
        /// Draws every block's obj regardless of stat, choosing the class by comparing its full
        /// type name with the ClsNcType strings; other types are skipped.
        /// </summary>
        public void Render(Device device)
        {
            int cnt = Count;
            for(int i = 0; i < cnt;i++)
            { 
                ClsNcEditData vecObj = (ClsNcEditData)this[i];
                object obj = vecObj.obj;
                string type = obj.GetType().ToString();
                if(type == ObvoZo.ClsNC.ClsNcType.strGLine)
                {
                    ClsGLine objbuf1 = new ClsGLine();
                    objbuf1 = (ClsGLine)obj;
                    // Lines whose start and end coincide are not drawn.
                    if(objbuf1.Sp.Distance3D(objbuf1.Ep) > 0.00)
                    {
                        objbuf1.Render(device);
                    }
                }
                if(type == ObvoZo.ClsNC.ClsNcType.strGArc)
                {
                    ClsGArc objbuf1 = new ClsGArc();
                    objbuf1 = (ClsGArc)obj;
                    objbuf1.Render(device);
                }
            }
        }

        /// <summary>
        /// Prepares device buffers only for blocks whose stat is not -1; other object types are
        /// skipped.
        /// </summary>
        public void CreateBuffer(Device device)
        {
            int cnt = Count;
            for(int i = 0; i < cnt;i++)
            { 
                ClsNcEditData vecObj = (ClsNcEditData)this[i];
                if(vecObj.stat != -1)
                {
                    object obj = vecObj.obj;
                    string type = obj.GetType().ToString();
                    if(type == ObvoZo.ClsNC.ClsNcType.strGLine)
                    {
                        ClsGLine objbuf1 = (ClsGLine)obj;
                        objbuf1.CreateBuffer(device);
                    }
                    if(type == ObvoZo.ClsNC.ClsNcType.strGArc)
                    {
                        ClsGArc objbuf1 = (ClsGArc)obj;
                        objbuf1.CreateBuffer(device);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the one block at index No with colour value col; an index outside the list does
        /// nothing.
        /// </summary>
        public void Render(Device device,int No,int col)
        {
            if(No >= 0 && No < Count)
            {
                ClsNcEditData vecObj = (ClsNcEditData)this[No];
                object obj = vecObj.obj;
                string type = obj.GetType().ToString();
                if(type == ObvoZo.ClsNC.ClsNcType.strGLine)
                {
                    ClsGLine objbuf1 = (ClsGLine)obj;
                    objbuf1.Render(device,col);
                }
                if(type == ObvoZo.ClsNC.ClsNcType.strGArc)
                {
                    ClsGArc objbuf1 = (ClsGArc)obj;
                    objbuf1.Render(device,col);
                }
            }
        }
        
        /// <summary>
        /// Disposes every line and arc object, whatever its stat, then removes all blocks.
        /// </summary>
        public void Dispose()
        {
            int cnt = Count;
            for(int i = 0; i < cnt;i++)
            { 
                ClsNcEditData vecObj = (ClsNcEditData)this[i];
                object obj = vecObj.obj;
                string type = obj.GetType().ToString();
                if(type == ObvoZo.ClsNC.ClsNcType.strGLine)
                {
                    ClsGLine objbuf1 = (ClsGLine)obj;
                    objbuf1.Dispose();
                }
                if(type == ObvoZo.ClsNC.ClsNcType.strGArc)
                {
                    ClsGArc objbuf1 = (ClsGArc)obj;
                    objbuf1.Dispose();
                }
            }
            Clear();
        }
        /// <summary>
        /// Rewrites each block's text for G91: every G90 becomes G91, and each X, Y or Z word
        /// present is replaced by the string NcDataToStr builds from the block's start and end
        /// values, with mode argument 1 and keta passed through. The blocks rewritten are the same
        /// objects this list holds.
        /// </summary>
        public ClsVectorNcData ChgAbsInc(int keta)
        {
            ClsVectorNcData bufVec = new ClsVectorNcData();
            bufVec.Set(this);
            int gcode1 = 0;
            foreach(ClsNcEditData vecObj in bufVec)
            {
                string buf = vecObj.StrNc; 
                int num = ClsString.ChkInStr(buf,"G90");
                if(num > -1)
                {
                    buf = buf.Replace("G90","G91");        
                }
                gcode1 = vecObj.ChkGcode(gcode1);
                ClsXYZ StPos = new ClsXYZ();
                ClsXYZ EdPos = new ClsXYZ();  
                // For other Gtype values StPos and EdPos stay new ClsXYZ objects when they are
                // formatted.
                if(ChkGtype(vecObj.Gtype) == 1)
                {
                    StPos = vecObj.GetStPos();
                    EdPos = vecObj.GetEdPos();
                }
                
                // Whether ChkStrInChar finds the letter decides if that axis is rewritten; an axis
                // absent from the text is never added.
                num = ClsString.ChkStrInChar(buf,'X');
                if(num > -1)
                {
                    string xbuf = NcStr.NcDataToStr(0,keta,1,StPos.x,EdPos.x);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('X',buf,xbuf);
                }

                num = ClsString.ChkStrInChar(buf,'Y');
                if(num > -1)
                {
                    string ybuf = NcStr.NcDataToStr(0,keta,1,StPos.y,EdPos.y);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('Y',buf,ybuf);
                }
                
                num = ClsString.ChkStrInChar(buf,'Z');
                if(num > -1)
                {
                    string zbuf = NcStr.NcDataToStr(0,keta,1,StPos.z,EdPos.z);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('Z',buf,zbuf);
                }
                vecObj.StrNc = buf;
            }
            return bufVec;
        }

        /// <summary>
        /// Returns 1 when Gtype is 0, 1, 2, 3, 90, 91 or 92, else 0.
        /// </summary>
        private int ChkGtype(int Gtype)
        {
            int Flag = 0;
            if(Gtype == 0) Flag = 1; 
            else if(Gtype == 1) Flag = 1; 
            else if(Gtype == 2) Flag = 1; 
            else if(Gtype == 3) Flag = 1; 
            else if(Gtype == 90) Flag = 1; 
            else if(Gtype == 91) Flag = 1; 
            else if(Gtype == 92) Flag = 1; 
            return Flag;
        }
        
        /// <summary>
        /// Inverse of ChgAbsInc: G91 becomes G90 and NcDataToStr gets mode argument 0, with the
        /// same Gtype filter and axis rules.
        /// </summary>
        public ClsVectorNcData ChgIncAbs(int keta)
        {
            ClsVectorNcData bufVec = new ClsVectorNcData();
            bufVec.Set(this);
            int gcode1 = 0;
            foreach(ClsNcEditData vecObj in bufVec)
            {
                string buf = vecObj.StrNc; 
                int num = ClsString.ChkInStr(buf,"G91");
                if(num > -1)
                {
                    buf = buf.Replace("G91","G90");        
                }
                gcode1 = vecObj.ChkGcode(gcode1);
                ClsXYZ StPos = new ClsXYZ();
                ClsXYZ EdPos = new ClsXYZ();  
                if(ChkGtype(vecObj.Gtype) == 1)
                {
                    StPos = vecObj.GetStPos();
                    EdPos = vecObj.GetEdPos();
                }
                
                num = ClsString.ChkStrInChar(buf,'X');
                if(num > -1)
                {
                    string xbuf = NcStr.NcDataToStr(0,keta,0,StPos.x,EdPos.x);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('X',buf,xbuf);
                }

                num = ClsString.ChkStrInChar(buf,'Y');
                if(num > -1)
                {
                    string ybuf = NcStr.NcDataToStr(0,keta,0,StPos.y,EdPos.y);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('Y',buf,ybuf);
                }
                
                num = ClsString.ChkStrInChar(buf,'Z');
                if(num > -1)
                {
                    string zbuf = NcStr.NcDataToStr(0,keta,0,StPos.z,EdPos.z);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('Z',buf,zbuf);
                }
                vecObj.StrNc = buf;
            }
            return bufVec;
        }

        /// <summary>
        /// Shifts positions by pp before rewriting X, Y and Z; ai is the starting mode argument,
        /// which becomes 1 after a block containing G91 and 0 after one containing G90, and stays
        /// for the following blocks.
        /// </summary>
        public ClsVectorNcData ChgMove(int keta,int ai,ClsXYZ pp)
        {
            ClsVectorNcData bufVec = new ClsVectorNcData();
            bufVec.Set(this);
            int gcode1 = 0;
            foreach(ClsNcEditData vecObj in bufVec)
            {
                string buf = vecObj.StrNc; 
                int num = ClsString.ChkInStr(buf,"G91");
                if(num > -1)
                {
                    ai = 1; 
                }
                // G90 is tested second, so a block holding both sets ai to 0.
                num = ClsString.ChkInStr(buf,"G90");
                if(num > -1)
                {
                    ai = 0;
                }
                gcode1 = vecObj.ChkGcode(gcode1);
                ClsXYZ StPos = new ClsXYZ();
                ClsXYZ EdPos = new ClsXYZ();  
                // pp is added only for blocks that pass ChkGtype; other blocks format from new
                // ClsXYZ values without the shift.
                if(ChkGtype(vecObj.Gtype) == 1)
                {
                    StPos = vecObj.GetStPos();
                    StPos = StPos + pp;
                    EdPos = vecObj.GetEdPos();
                    EdPos = EdPos + pp;
                }
                
                num = ClsString.ChkStrInChar(buf,'X');
                if(num > -1)
                {
                    string xbuf = NcStr.NcDataToStr(0,keta,ai,StPos.x,EdPos.x);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('X',buf,xbuf);
                }

                num = ClsString.ChkStrInChar(buf,'Y');
                if(num > -1)
                {
                    string ybuf = NcStr.NcDataToStr(0,keta,ai,StPos.y,EdPos.y);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('Y',buf,ybuf);
                }
                
                num = ClsString.ChkStrInChar(buf,'Z');
                if(num > -1)
                {
                    string zbuf = NcStr.NcDataToStr(0,keta,ai,StPos.z,EdPos.z);
                    ClsString clsS = new ClsString();
                    buf = clsS.MakeNcStr('Z',buf,zbuf);
                }
                vecObj.StrNc = buf;
            }
            return bufVec;
        }
    }
}
