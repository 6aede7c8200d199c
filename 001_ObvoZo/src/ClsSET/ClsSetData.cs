/*
 * Holds the drawing and NC output settings: scales, frame size and its half, reference points,
 * scale and paper objects, line attributes, folder names, output digit count and background
 * colour. Init restores the defaults and Set copies from another instance. toString and Load turn
 * the persisted subset into one comma-separated line and back. GetScale combines three scale
 * factors, and StrDataConvert formats coordinates with the configured number of decimals.
 */
using ObvoZo.Cls2D;

namespace ObvoZo.ClsSET
{
    public class ClsSetData
    {
        /// <summary>
        /// Decimal counts that StrDataConvert recognises; DataKetaFree, like any other value, falls
        /// back to five decimals.
        /// </summary>
        public const int DataKeta4 = 4;
        public const int DataKeta5 = 5;
        public const int DataKeta6 = 6;
        public const int DataKeta7 = 7;
        public const int DataKetaFree = 8;

        public double srchl = 4.0;
        public double Scale = 1.0;
        public double ZoomScale = 1.0;

        public double ViewScale = 1.60;
        /// <summary>
        /// Fc starts at half of Fs in x and y, and Init restores the same pair.
        /// </summary>
        public ClsXYZ Fs = new ClsXYZ(1536, 1152, 0);
        public ClsXYZ Fc = new ClsXYZ(768, 576, 0);

        public ClsXYZ Op = new ClsXYZ();
        public ClsXYZ Zp = new ClsXYZ();
        public ClsXYZ Dp = new ClsXYZ();
        public ClsXYZ Mp = new ClsXYZ();
        public ClsScale CScale = new ClsScale();
        public ClsPaper CPaper = new ClsPaper();

        public string strCadDir = "";
        public string strNcdDir = "";
        public string strHndDir = "";
        public int LineCol;
        public int SunpCol;
        public int LineType;
        public int LineWidth;
        public int Layer;
        public int SwScale;

        public int DataKeta = DataKetaFree;
        public int BackCol = 17;

        public ClsAffine Affine = new ClsAffine();

        public ClsSetData()
        {
            Init();
        }

        /// <summary>
        /// Layer, SwScale, strNcdDir, strHndDir and Affine are not reset here, so they keep their
        /// earlier values.
        /// </summary>
        public void Init()
        {
            srchl = 4;
            Scale = 1;
            ZoomScale = 1.0;

            ViewScale = 1.60;
            Fs.Set(1536, 1152, 0);
            Fc.Set(768, 576, 0);

            CScale.Init();
            CPaper.Init();

            LineCol = 0;
            SunpCol = 6;
            LineType = 0;
            LineWidth = 2;
            Op.Init();
            Zp.Init();
            Dp.Init();
            Mp.Init();

            strCadDir = "";

            DataKeta = DataKetaFree;

            BackCol = 17;
        }

        public void SetSheetFmt()
        {
            SwScale = 1;
        }

        /// <summary>
        /// Copies most fields, but not SwScale, strNcdDir, strHndDir or Affine. The points are
        /// copied through Set, while CScale and CPaper are assigned directly.
        /// </summary>
        public void Set(ClsSetData Dat)
        {
            srchl = Dat.srchl;
            Scale = Dat.Scale;
            ZoomScale = Dat.ZoomScale;
            ViewScale = Dat.ViewScale;

            Fs.Set(Dat.Fs);
            Fc.Set(Dat.Fc);

            Op.Set(Dat.Op);
            Zp.Set(Dat.Zp);
            Dp.Set(Dat.Dp);
            Mp.Set(Dat.Mp);
            CScale = Dat.CScale;
            CPaper = Dat.CPaper;

            LineCol = Dat.LineCol;
            SunpCol = Dat.SunpCol;
            LineType = Dat.LineType;
            LineWidth = Dat.LineWidth;
            Layer = Dat.Layer;

            strCadDir = Dat.strCadDir;

            DataKeta = Dat.DataKeta;

            BackCol = Dat.BackCol;
        }

        public double GetScale()
        {
            // Never goes below 0.2: with the defaults, 1 × 1 × 1.6 gives 1.6, while ZoomScale 0.1
            // gives 0.16, which is raised to 0.2.
            double ss = ZoomScale * Scale * ViewScale;
            if (ss < 0.2) ss = 0.2;
            return ss;
        }

        public ClsXYZ getFc()
        {
            return Fc;
        }


        public string toString()
        {
            // Load reads fields in this order: scaleA, scaleB, paper size, Scale, ZoomScale,
            // LineCol, SunpCol, LineType, LineWidth, Layer, origin, strCadDir, DataKeta, BackCol,
            // each followed by a comma. ViewScale, Fs and Fc are not written, so Load leaves them
            // as they were.
            string ss = "";

            ss = CScale.scaleA + ",";
            ss = ss + CScale.scaleB + ",";
            ss = ss + CPaper.getPaperSize() + ",";
            ss = ss + Scale.ToString() + ",";
            ss = ss + ZoomScale.ToString() + ",";

            ss = ss + LineCol.ToString() + ",";
            ss = ss + SunpCol.ToString() + ",";
            ss = ss + LineType.ToString() + ",";
            ss = ss + LineWidth.ToString() + ",";
            ss = ss + Layer.ToString() + ",";

            ss = ss + Op.toString() + ",";

            // A comma inside the folder name would shift every later field when the line is read
            // back.
            ss = ss + strCadDir + ",";

            ss = ss + DataKeta.ToString() + ",";
            ss = ss + BackCol.ToString() + ",";

            return ss;
        }


        public string toString2()
        {
            string ss = "";
            ss = ss + "LinCol=" + LineCol + ",  ";
            ss = ss + "LinTyp=" + LineType + ", ";
            ss = ss + "LinWid=" + LineWidth + ", ";
            ss = ss + "Layer =" + Layer + ", ";

            return ss;
        }


        public string Save()
        {
            return toString();
        }

        public ClsSetData Load(string str)
        {
            // posList holds the character positions of the commas, and each field is the text
            // between two consecutive positions.
            System.Collections.ArrayList posList = ClsValue.GetCtComma(str);

            int n = posList.Count; // comma count

            // Scale               
            string strA = str.Substring(0, (int)(posList[0]));
            string strB = str.Substring((int)(posList[0]) + 1,
            (int)(posList[1]) - (int)(posList[0]) - 1);
            CScale.setScale(strA, strB);

            // Paper               
            string strP = str.Substring((int)(posList[1]) + 1,
            (int)(posList[2]) - (int)(posList[1]) - 1);
            CPaper.setPaperSize(strP);

            Scale = ClsValue.StrToDouble(str.Substring((int)(posList[2]) + 1,
            (int)(posList[3]) - (int)(posList[2]) - 1));
            ZoomScale = ClsValue.StrToDouble(str.Substring((int)(posList[3]) + 1,
            (int)(posList[4]) - (int)(posList[3]) - 1));

            LineCol = ClsValue.StrToInt(str.Substring((int)(posList[4]) + 1,
            (int)(posList[5]) - (int)(posList[4]) - 1));
            SunpCol = ClsValue.StrToInt(str.Substring((int)(posList[5]) + 1,
            (int)(posList[6]) - (int)(posList[5]) - 1));
            LineType = ClsValue.StrToInt(str.Substring((int)(posList[6]) + 1,
            (int)(posList[7]) - (int)(posList[6]) - 1));
            LineWidth = ClsValue.StrToInt(str.Substring((int)(posList[7]) + 1,
            (int)(posList[8]) - (int)(posList[7]) - 1));
            Layer = ClsValue.StrToInt(str.Substring((int)(posList[8]) + 1,
            (int)(posList[9]) - (int)(posList[8]) - 1));

            // Load takes the first bracketed group of the line, which is the origin.
            Op.Load(0, str);	// Origin

            // A line with more than 13 commas is read in the full form, which needs at least 16
            // commas to reach BackCol. A shorter line takes everything after the thirteenth comma
            // as the folder and uses the default digit count and background colour.
            if (n > 13)
            {
                strCadDir = str.Substring((int)(posList[12]) + 1,
                                           (int)(posList[13]) - (int)(posList[12]) - 1);
                DataKeta = ClsValue.StrToInt(str.Substring((int)(posList[13]) + 1,
                                           (int)(posList[14]) - (int)(posList[13]) - 1));
                BackCol = ClsValue.StrToInt(str.Substring((int)(posList[14]) + 1,
                                           (int)(posList[15]) - (int)(posList[14]) - 1));
            }
            else
            {
                strCadDir = str.Substring((int)(posList[12]) + 1);
                DataKeta = DataKetaFree;
                BackCol = 17;
            }

            return this;
        }

        public void setOrg(ClsXYZ pp)
        {
            Op = pp;
        }

        // nc出力xyz小数点以下の桁数をSetDataで定義している桁数にあわせる
        public string StrDataConvert(double xx)
        {
            // The default when DataKeta is outside 4 to 7; with DataKeta 6, 1.5 gives "1.500000".
            // The decimal separator follows the current culture.
            string str = xx.ToString("0.00000");

            if (DataKeta == DataKeta4)
            {
                str = xx.ToString("0.0000");
            }
            if (DataKeta == DataKeta5)
            {
                str = xx.ToString("0.00000");
            }
            if (DataKeta == DataKeta6)
            {
                str = xx.ToString("0.000000");
            }
            if (DataKeta == DataKeta7)
            {
                str = xx.ToString("0.0000000");
            }
            return str;
        }
    }
}
