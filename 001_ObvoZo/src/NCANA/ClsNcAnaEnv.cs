/*
 * Holds the NC analysis settings: an absolute or incremental mode flag, the NC and header-template
 * folders, and file-name patterns. These are saved to and loaded from an INI file as five lines in
 * a fixed order. GetHfpST and GetHfpED format two Z heights and pass each one to GetHfpData, which
 * reads the template file, picks out the named "<<...>>" section, and fills the height into its
 * lines.
 */
using System;
using System.Collections;

using ObvoZo.NC;

namespace ObvoZo.NCANA
{
    public class ClsNcAnaEnv
    {

        public const byte Absolute = 0;      // 絶対値
        public const byte Incremental = 1;   // 増分値

        public const string strNcAnaIni = "NcAna.INI";

        public string strNcFlnm = "";
        public string strHfpFlnm = "";

        public byte AbsInc;     // 絶対値,増分値

        public string strNcDir = "";
        public string strHfpDir = "";
        /// <summary>
        /// Used only to format the Z words in GetHfpST and GetHfpED.
        /// </summary>
        ClsNcStr NcStr = new ClsNcStr();

        public ClsNcAnaEnv()
        {
            Init();
        }
        public void Init()
        {
            AbsInc = 0;
            strNcDir = "";
            strHfpDir = "";
            strNcFlnm = "*.NC";
            strHfpFlnm = "*.PAA";
        }
        public void Save(string strDir)
        {
            string fn = "";
            // With an empty folder, the file name stays empty. A "\" is added only when the folder
            // does not already end with one.
            if (strDir.Length > 0)
            {
                fn = strDir + "\\" + "NcAna.INI";
                if (strDir.EndsWith("\\"))
                {
                    fn = strDir + strNcAnaIni;
                }
            }
            ArrayList wkDat = toString();
            ClsSystem.PutStringData(fn, wkDat);
        }
        public void Load(string strDir)
        {
            string fn = "";
            if (strDir.Length > 0)
            {
                fn = strDir + "\\" + "NcAna.INI";
                if (strDir.EndsWith("\\"))
                {
                    fn = strDir + strNcAnaIni;
                }
            }
            ArrayList wkDat = ClsSystem.GetStringData(fn);

            if (wkDat != null)
            {
                int i = 0;
                // Values are assigned by line position. Missing lines keep their current values,
                // and lines after the fifth are ignored.
                foreach (string wstr in wkDat)
                {
                    if (i == 0) AbsInc = ClsValue.StrToByte(wstr);
                    if (i == 1) strNcDir = wstr;
                    if (i == 2) strHfpDir = wstr;
                    if (i == 3) strNcFlnm = wstr;
                    if (i == 4) strHfpFlnm = wstr;
                    i++;
                }
            }
        }

        /// <summary>
        /// The line order here (mode, NC folder, template folder, NC pattern, template pattern) is
        /// the order Load expects.
        /// </summary>
        public ArrayList toString()
        {
            ArrayList wkDat = new ArrayList();
            string wStr2 = "";
            wStr2 = AbsInc.ToString();
            wkDat.Add(wStr2);
            wkDat.Add(strNcDir);
            wkDat.Add(strHfpDir);

            wkDat.Add(strNcFlnm);
            wkDat.Add(strHfpFlnm);

            return wkDat;
        }

        #region 放電加工
        // バレルワイヤカット
        public ClsArrayList GetHfpST(double Zs, double Zm)
        {
            // keta 3 with trimming, and swValDel set to 1, so a Z word is always produced.
            // Example: Zs 12.5 gives "Z12.5", and Zs 0 gives "Z0.".
            ClsArrayList alHfp = new ClsArrayList();
            string wStr = NcStr.ncDataToStrX(3, "Z", 0, 0, Zs, 1, 1);
            ClsArrayList wdat = GetHfpData("<<ST10>>", wStr);
            alHfp.AddList(wdat);

            wStr = NcStr.ncDataToStrX(3, "Z", 0, 0, Zm, 1, 1);
            wdat = GetHfpData("<<ST11>>", wStr);
            alHfp.AddList(wdat);

            return alHfp;
        }

        // 放電加工
        public ClsArrayList GetHfpED(double Zs, double Zm)
        {
            // Works the same way as GetHfpST but fills the ED10 and ED11 sections.
            ClsArrayList alHfp = new ClsArrayList();
            string wStr = NcStr.ncDataToStrX(3, "Z", 0, 0, Zs, 1, 1);
            ClsArrayList wdat = GetHfpData("<<ED10>>", wStr);
            alHfp.AddList(wdat);

            wStr = NcStr.ncDataToStrX(3, "Z", 0, 0, Zm, 1, 1);
            wdat = GetHfpData("<<ED11>>", wStr);
            alHfp.AddList(wdat);

            return alHfp;
        }
        #endregion

        #region 高周波昇華加工

        public ClsArrayList GetHfpData(string str, string strZ)
        {
            string fn = "";
            // The template file is read again on every call, so edits to it take effect without a
            // restart.
            if (strHfpDir.Length > 0)
            {
                fn = strHfpDir + "\\" + strHfpFlnm;
                if (strHfpDir.EndsWith("\\"))
                {
                    fn = strHfpDir + strHfpFlnm;
                }
            }
            // A null result from the reader yields an empty list.
            ArrayList wkData = ClsSystem.GetStringData(fn);

            ClsArrayList wdat = new ClsArrayList();
            if (wkData == null) return wdat;
            int tmpMode = 0;
            string wstr = "";
            // Any line starting with "<<" ends the current section. A line starting with str then
            // opens the wanted one; this check comes second so that the wanted header turns
            // copying on. Header lines themselves are never copied.
            foreach (string wkdata in wkData)
            {
                if (wkdata.StartsWith("<<"))
                {
                    tmpMode = 0;
                }

                if (wkdata.StartsWith(str))
                {
                    tmpMode = 1;
                }

                if (tmpMode == 1 && !wkdata.StartsWith("<<"))
                {
                    // Lines are upper-cased before "@ZA" is replaced, so "@za" in the template
                    // also matches. Example: with strZ "Z12.5", "g00 @za" becomes "G00 Z12.5".
                    wstr = wkdata.ToUpper();
                    wstr = wstr.Replace("@ZA", strZ);
                    wdat.Add(wstr);
                }
            }

            return wdat;
        }

        #endregion

    }
}
