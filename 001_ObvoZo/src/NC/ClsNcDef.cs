/*
 * Holds the settings for generating an NC program: two file-name strings, absolute or incremental
 * mode, approach shape and radius, offset side, cut count, several numeric values and the NC type.
 * The same twelve values travel in one fixed order through every format: a comma record read by
 * GetData, a string list (Save/Load), a binary stream (Save/Load with BinaryWriter/BinaryReader)
 * and toString. A field added or moved must therefore change all of them together. Init supplies
 * the defaults and is called by the constructor; Set copies another instance field by field.
 */
namespace ObvoZo.NC
{
    using ObvoZo;
    using System;
    using System.Collections;
    using System.IO;
    using System.Windows.Forms;

    public class ClsNcDef
    {
        /// <summary>
        /// Absolute (0) or Incremental (1); HfpFileSet picks the .PAA or .PAI extension from it.
        /// </summary>
        public byte AbsInc;
        public byte ApproachFig;
        public const byte ApproachFigArc = 1;
        public const byte ApproachFigLin = 0;
        public double ApproachR;
        public const byte Absolute = 0;
        /// <summary>
        /// Not reset by Init, not copied by Set and not part of any saved format.
        /// </summary>
        public ClsNcType CNcType = new ClsNcType();
        public int CutNo = 1;
        public const byte Incremental = 1;
        public double Modori;
        public double Nokosi;
        public int NcType = 11;
        public int Offset;
        public const int OffsetNone = 0;
        public const int OffsetLeft = 1;
        public const int OffsetRight = 2;
        /// <summary>
        /// Copied by Set and cleared by Init, but not part of any saved or loaded format.
        /// </summary>
        public int OffsetRvs;
        public double OvCut;
        public int SwNcCircle = 0;
        public string strHfpFlnm = "";
        public string strNcFlnm = "";

        /// <summary>
        /// Init overwrites the field initializers, so the values in Init are the effective
        /// defaults.
        /// </summary>
        public ClsNcDef()
        {
            this.Init();
        }

        /// <summary>
        /// Parses one comma-separated record in which positions 24 to 35 hold the twelve settings
        /// in Save order; earlier positions are not read here. Returns this so the call can be
        /// chained.
        /// </summary>
        public ClsNcDef GetData(string str)
        {
            ArrayList ctComma = ClsValue.GetCtComma(str);
            int count = ctComma.Count;
            // A record with fewer than 26 comma entries is only reported through ClsSystem.Out.
            // Parsing still goes on with whatever the position readers return.
            if (count < 0x1a)
            {
                ClsSystem.Out(" Data Error ClsNcData Data Count =" + count);
            }
            this.strNcFlnm = ClsValue.GetStrCommaPos(str, 0x18);
            this.strHfpFlnm = ClsValue.GetStrCommaPos(str, 0x19);
            this.AbsInc = ClsValue.GetByteCommaPos(str, 0x1a);
            this.ApproachFig = ClsValue.GetByteCommaPos(str, 0x1b);
            this.ApproachR = ClsValue.GetDoubleCommaPos(str, 0x1c);
            this.Offset = ClsValue.GetIntCommaPos(str, 0x1d);
            this.CutNo = ClsValue.GetIntCommaPos(str, 30);
            this.Nokosi = ClsValue.GetDoubleCommaPos(str, 0x1f);
            this.Modori = ClsValue.GetDoubleCommaPos(str, 0x20);
            this.NcType = ClsValue.GetIntCommaPos(str, 0x21);
            this.SwNcCircle = ClsValue.GetIntCommaPos(str, 0x22);
            // OvCut is read as a double here, as Load reads it.
            this.OvCut = ClsValue.GetDoubleCommaPos(str, 0x23);
            return this;
        }

        /// <summary>
        /// Returns the text strictly between two character indexes. For example, "a,bc,d" with 1
        /// and 4 gives Substring(2, 2) = "bc". Cmp2 must be greater than Cmp1, or Substring throws.
        /// </summary>
        private string GetSubStr(string str, int Cmp1, int Cmp2)
        {
            return str.Substring(Cmp1 + 1, (Cmp2 - Cmp1) - 1);
        }

        /// <summary>
        /// Upper-cases the name, strips every .PAA and .PAI occurrence, then appends the extension
        /// chosen by AbsInc: only 0 gives .PAA, any other value gives .PAI. For example, "wire.pai"
        /// with AbsInc 0 becomes "WIRE.PAA".
        /// </summary>
        public string HfpFileSet(string strHfp)
        {
            string str = strHfp.ToUpper();
            str = str.Replace(".PAA", "");
            str = str.Replace(".PAI", "");
            if (this.AbsInc == 0)
            {
                return (str + ".PAA");
            }
            return (str + ".PAI");
        }

        /// <summary>
        /// Works like the single-argument overload, except that the caller's Sw chooses the
        /// extension instead of AbsInc.
        /// </summary>
        public string HfpFileSet(int Sw, string strHfp)
        {
            string str = strHfp.ToUpper();
            str = str.Replace(".PAA", "");
            str = str.Replace(".PAI", "");
            if (Sw == 0)
            {
                return (str + ".PAA");
            }
            return (str + ".PAI");
        }

        /// <summary>
        /// AbsInc starts as Incremental and ApproachFig as the line approach.
        /// </summary>
        public void Init()
        {
            this.strNcFlnm = "O2000";
            this.strHfpFlnm = "Wire(Seibu)";
            this.AbsInc = 1;
            this.ApproachFig = 0;
            this.ApproachR = 5.0;
            this.Offset = 0;
            this.OffsetRvs = 0;
            this.CutNo = 1;
            this.Nokosi = 0.0;
            this.Modori = 0.0;
            this.NcType = 11;
            this.SwNcCircle = 0;
            this.OvCut = 0.0;
        }

        /// <summary>
        /// Accepts only a 12-entry list in Save order, or an 11-entry list without OvCut. Any other
        /// count shows a message box and returns this unchanged.
        /// </summary>
        public ClsNcDef Load(ArrayList strList)
        {
            int count = strList.Count;
            switch (count)
            {
                case 12:
                    for (int i = 0; i < count; i++)
                    {
                        string str = (string) strList[i];
                        switch (i)
                        {
                            case 0:
                                this.strNcFlnm = str;
                                break;

                            case 1:
                                this.strHfpFlnm = str;
                                break;

                            case 2:
                                this.AbsInc = ClsValue.StrToByte(str);
                                break;

                            case 3:
                                this.ApproachFig = ClsValue.StrToByte(str);
                                break;

                            case 4:
                                this.ApproachR = ClsValue.StrToDouble(str);
                                break;

                            case 5:
                                this.Offset = ClsValue.StrToInt(str);
                                break;

                            case 6:
                                this.CutNo = ClsValue.StrToInt(str);
                                break;

                            case 7:
                                this.Nokosi = ClsValue.StrToDouble(str);
                                break;

                            case 8:
                                this.Modori = ClsValue.StrToDouble(str);
                                break;

                            case 9:
                                this.NcType = ClsValue.StrToInt(str);
                                break;

                            case 10:
                                this.SwNcCircle = ClsValue.StrToInt(str);
                                break;

                            case 11:
                                this.OvCut = ClsValue.StrToDouble(str);
                                break;
                        }
                    }
                    return this;

                // An 11-entry list carries no OvCut, so after the loop OvCut is set to 0 rather
                // than left at its previous value.
                case 11:
                    for (int j = 0; j < count; j++)
                    {
                        string myString = (string) strList[j];
                        switch (j)
                        {
                            case 0:
                                this.strNcFlnm = myString;
                                break;

                            case 1:
                                this.strHfpFlnm = myString;
                                break;

                            case 2:
                                this.AbsInc = ClsValue.StrToByte(myString);
                                break;

                            case 3:
                                this.ApproachFig = ClsValue.StrToByte(myString);
                                break;

                            case 4:
                                this.ApproachR = ClsValue.StrToDouble(myString);
                                break;

                            case 5:
                                this.Offset = ClsValue.StrToInt(myString);
                                break;

                            case 6:
                                this.CutNo = ClsValue.StrToInt(myString);
                                break;

                            case 7:
                                this.Nokosi = ClsValue.StrToDouble(myString);
                                break;

                            case 8:
                                this.Modori = ClsValue.StrToDouble(myString);
                                break;

                            case 9:
                                this.NcType = ClsValue.StrToInt(myString);
                                break;

                            case 10:
                                this.SwNcCircle = ClsValue.StrToInt(myString);
                                break;

                            case 11:
                                this.OvCut = ClsValue.StrToDouble(myString);
                                break;
                        }
                    }
                    this.OvCut = 0.0;
                    return this;
            }
            MessageBox.Show(" Error NcDef Data ");
            return this;
        }

        /// <summary>
        /// Reads the twelve settings in the same order and with the same types that
        /// Save(BinaryWriter) writes them. Returns 0 on success, or -1 after a message box. Fields
        /// read before a failure keep their new values, and exceptions other than the two caught
        /// here propagate to the caller.
        /// </summary>
        public int Load(BinaryReader obj)
        {
            try
            {
                this.strNcFlnm = obj.ReadString();
                this.strHfpFlnm = obj.ReadString();
                this.AbsInc = obj.ReadByte();
                this.ApproachFig = obj.ReadByte();
                this.ApproachR = obj.ReadDouble();
                this.Offset = obj.ReadInt32();
                this.CutNo = obj.ReadInt32();
                this.Nokosi = obj.ReadDouble();
                this.Modori = obj.ReadDouble();
                this.NcType = obj.ReadInt32();
                this.SwNcCircle = obj.ReadInt32();
                this.OvCut = obj.ReadDouble();
            }
            catch (EndOfStreamException exception)
            {
                MessageBox.Show(exception.Message, "Check");
                return -1;
            }
            catch (IOException ioException)
            {
                MessageBox.Show(ioException.Message, "Check");
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the twelve-entry string list that Load(ArrayList) reads back through its 12-entry
        /// branch. Numbers go through ToString, so the current culture's number formatting applies.
        /// </summary>
        public ArrayList Save()
        {
            ArrayList list = new ArrayList();
            list.Add(this.strNcFlnm);
            list.Add(this.strHfpFlnm);
            list.Add(this.AbsInc.ToString());
            list.Add(this.ApproachFig.ToString());
            list.Add(this.ApproachR.ToString());
            list.Add(this.Offset.ToString());
            list.Add(this.CutNo.ToString());
            list.Add(this.Nokosi.ToString());
            list.Add(this.Modori.ToString());
            list.Add(this.NcType.ToString());
            list.Add(this.SwNcCircle.ToString());
            list.Add(this.OvCut.ToString());
            return list;
        }

        /// <summary>
        /// The layout must stay in step with Load(BinaryReader): two length-prefixed strings, one
        /// byte each for AbsInc and ApproachFig, four-byte ints and eight-byte doubles. Changing
        /// any field's type shifts every later value in the stream.
        /// </summary>
        public void Save(BinaryWriter obj)
        {
            obj.Write(this.strNcFlnm);
            obj.Write(this.strHfpFlnm);
            obj.Write(this.AbsInc);
            obj.Write(this.ApproachFig);
            obj.Write(this.ApproachR);
            obj.Write(this.Offset);
            obj.Write(this.CutNo);
            obj.Write(this.Nokosi);
            obj.Write(this.Modori);
            obj.Write(this.NcType);
            obj.Write(this.SwNcCircle);
            obj.Write(this.OvCut);
        }

        /// <summary>
        /// Copies every setting, including OffsetRvs, which no load or save carries; CNcType is
        /// left as it is. A null dat throws NullReferenceException.
        /// </summary>
        public void Set(ClsNcDef dat)
        {
            this.strNcFlnm = dat.strNcFlnm;
            this.strHfpFlnm = dat.strHfpFlnm;
            this.AbsInc = (byte) (0xff & dat.AbsInc);
            this.ApproachFig = (byte) (0xff & dat.ApproachFig);
            this.ApproachR = dat.ApproachR;
            this.Offset = dat.Offset;
            this.OffsetRvs = dat.OffsetRvs;
            this.NcType = dat.NcType;
            this.CutNo = dat.CutNo;
            this.Nokosi = dat.Nokosi;
            this.Modori = dat.Modori;
            this.SwNcCircle = dat.SwNcCircle;
            this.OvCut = dat.OvCut;
        }

        /// <summary>
        /// Joins the twelve settings in Save order, each followed by a comma, so the result ends
        /// with a comma. With Init's defaults it gives "O2000,Wire(Seibu),1,0,5,0,1,0,0,11,0,0,".
        /// Because the name is lower-case, it does not override object.ToString.
        /// </summary>
        public string toString()
        {
            string str;
            return ((((((((((((str = this.strNcFlnm + ",") + this.strHfpFlnm + ",") + this.AbsInc.ToString() + ",") + this.ApproachFig.ToString() + ",") + this.ApproachR.ToString() + ",") + this.Offset.ToString() + ",") + this.CutNo.ToString() + ",") + this.Nokosi.ToString() + ",") + this.Modori.ToString() + ",") + this.NcType.ToString() + ",") + this.SwNcCircle.ToString() + ",") + this.OvCut.ToString() + ",");
        }
    }
}
