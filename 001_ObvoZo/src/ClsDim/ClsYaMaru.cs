/*
 * Holds six settings, SwYa, SwIO, YaMaru, YaLen, YaR and YaAng, and copies them, scales the two
 * lengths, and moves them to and from comma-separated text and binary streams. Every text and
 * binary form uses that same field order. The two text loaders differ only in which
 * comma-separated field the first value is read from.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace ObvoZo.ClsDim
{
    public class ClsYaMaru
    {
        public static int DimensionYa = 0;
        public static int DimensionMaru = 1;

        //矢記号指定
        public const int YaNon = 0;
        public const int YaSt = 1;
        public const int YaEd = 2;

        //矢指示
        public const int YaIn = 1;
        public const int YaOut = 0;

        public int YaMaru;
        public int SwYa = 3;
        public int SwIO = 1;
        public double YaLen = 5;
        public double YaR = 2;
        public double YaAng = 15;

        public ClsYaMaru()
        {
            Init();
        }

        public void Init()
        {
            SwYa = 3;
            SwIO = 1;
            YaMaru = 0;
            YaLen = 5;
            YaR = 2;
            YaAng = 15;
        }

        public void Set(ClsYaMaru Dat)
        {
            SwYa = Dat.SwYa;
            SwIO = Dat.SwIO;
            YaMaru = Dat.YaMaru;
            YaLen = Dat.YaLen;
            YaR = Dat.YaR;
            YaAng = Dat.YaAng;
        }

        /// <summary>
        /// Divides the two lengths in place, so calls compound: scl 2 twice turns YaLen 5 into
        /// 1.25. YaAng is not scaled, and scl 0 gives infinite lengths.
        /// </summary>
        public void SetScale(double scl)
        {
            YaR /= scl;
            YaLen /= scl;
        }

        /// <summary>
        /// Each value is the text between Comma[k]+1 and Comma[k+1], for k from 11 to 16, so Comma
        /// needs at least 18 entries or Substring and the indexer throw.
        /// </summary>
        public void Load(String str)
        {
            ArrayList Comma = new ArrayList();
            Comma = ClsValue.GetCtComma(str);
            int COMMA_CNT = Comma.Count;

            SwYa = ClsValue.StrToInt(str.Substring((int)Comma[11 + 0] + 1, (int)Comma[11 + 1] - (int)Comma[11 + 0] - 1));
            SwIO = ClsValue.StrToInt(str.Substring((int)Comma[12 + 0] + 1, (int)Comma[12 + 1] - (int)Comma[12 + 0] - 1));
            YaMaru = ClsValue.StrToInt(str.Substring((int)Comma[13 + 0] + 1, (int)Comma[13 + 1] - (int)Comma[13 + 0] - 1));
            YaLen = ClsValue.StrToDouble(str.Substring((int)Comma[14 + 0] + 1, (int)Comma[14 + 1] - (int)Comma[14 + 0] - 1));
            YaR = ClsValue.StrToDouble(str.Substring((int)Comma[15 + 0] + 1, (int)Comma[15 + 1] - (int)Comma[15 + 0] - 1));
            YaAng = ClsValue.StrToDouble(str.Substring((int)Comma[16 + 0] + 1, (int)Comma[16 + 1] - (int)Comma[16 + 0] - 1));
        }

        /// <summary>
        /// Same parsing as Load, with k from 7 to 12, so Comma needs at least 14 entries.
        /// </summary>
        public void LoadSet(String str)
        {
            ArrayList Comma = new ArrayList();
            Comma = ClsValue.GetCtComma(str);
            int COMMA_CNT = Comma.Count;

            SwYa = ClsValue.StrToInt(str.Substring((int)Comma[7 + 0] + 1, (int)Comma[7 + 1] - (int)Comma[7 + 0] - 1));
            SwIO = ClsValue.StrToInt(str.Substring((int)Comma[8 + 0] + 1, (int)Comma[8 + 1] - (int)Comma[8 + 0] - 1));
            YaMaru = ClsValue.StrToInt(str.Substring((int)Comma[9 + 0] + 1, (int)Comma[9 + 1] - (int)Comma[9 + 0] - 1));
            YaLen = ClsValue.StrToDouble(str.Substring((int)Comma[10 + 0] + 1, (int)Comma[10 + 1] - (int)Comma[10 + 0] - 1));
            YaR = ClsValue.StrToDouble(str.Substring((int)Comma[11 + 0] + 1, (int)Comma[11 + 1] - (int)Comma[11 + 0] - 1));
            YaAng = ClsValue.StrToDouble(str.Substring((int)Comma[12 + 0] + 1, (int)Comma[12 + 1] - (int)Comma[12 + 0] - 1));
        }

        /// <summary>
        /// Reads three Int32 values then three doubles, matching Save(BinaryWriter). On a read
        /// failure it shows a message box and returns −1, leaving fields already read with their
        /// new values; 0 means success.
        /// </summary>
        public int Load(BinaryReader obj)
        {
            try
            {
                SwYa = obj.ReadInt32();
                SwIO = obj.ReadInt32();
                YaMaru = obj.ReadInt32();
                YaLen = obj.ReadDouble();
                YaR = obj.ReadDouble();
                YaAng = obj.ReadDouble();
            }
            catch (System.IO.EndOfStreamException e)
            {
                MessageBox.Show(e.Message, "ClsYaMaru Check");
                return (-1);
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "ClsYaMaru Check");
                return (-1);
            }
            return (0);
        }

        public void Save(BinaryWriter obj)
        {
            obj.Write(SwYa);
            obj.Write(SwIO);
            obj.Write(YaMaru);
            obj.Write(YaLen);
            obj.Write(YaR);
            obj.Write(YaAng);
        }

        public string Save()
        {
            String sData = toString();
            return sData;
        }

        /// <summary>
        /// Defaults give "03,01,00,5.000,2.000,15.000," with a trailing comma; the decimal
        /// separator follows the current culture.
        /// </summary>
        public string toString()
        {
            String sData = "";
            sData += SwYa.ToString("00") + ",";
            sData += SwIO.ToString("00") + ",";
            sData += YaMaru.ToString("00") + ",";
            sData += YaLen.ToString("0.000") + ",";
            sData += YaR.ToString("0.000") + ",";
            sData += YaAng.ToString("0.000") + ",";
            return (sData);
        }
    }
}
