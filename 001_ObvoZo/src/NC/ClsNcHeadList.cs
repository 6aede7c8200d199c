/*
 * Defines integer codes for named header sections used when building NC programs, and builds a
 * lookup table of code-and-name pairs. The constructor fills alHfp with sixteen entries: the
 * twelve ST codes plus ED10, ED11, ED20 and ED21. GetNcHfpHead finds an entry by its code. The
 * remaining constants (ED12, the G, C, SB and NCP groups) are declared here but are not put into
 * the table.
 */
using System.Collections;

namespace ObvoZo.NC
{
    public class ClsNcHeadList
    {
        /// <summary>
        /// Each ST pair uses a multiple of ten and that value plus one, and Init registers each one
        /// under its "STnn" name.
        /// </summary>
        public const int HFP_ST10 = 10;
        public const int HFP_ST11 = 11;
        public const int HFP_ST20 = 20;
        public const int HFP_ST21 = 21;
        public const int HFP_ST30 = 30;
        public const int HFP_ST31 = 31;
        public const int HFP_ST40 = 40;
        public const int HFP_ST41 = 41;
        public const int HFP_ST50 = 50;
        public const int HFP_ST51 = 51;
        public const int HFP_ST60 = 60;
        public const int HFP_ST61 = 61;

        /// <summary>
        /// The ED codes are offset by 100 so they do not collide with the ST codes; only ED12 is
        /// left out of the table.
        /// </summary>
        public const int HFP_ED10 = 110;
        public const int HFP_ED11 = 111;
        public const int HFP_ED12 = 112;
        public const int HFP_ED20 = 120;
        public const int HFP_ED21 = 121;

        /// <summary>
        /// These values overlap the range 0 to 8 and are not placed in alHfp, so GetNcHfpHead
        /// cannot find them.
        /// </summary>
        public const int HFP_G00 = 0;
        public const int HFP_G01 = 1;
        public const int HFP_G02 = 2;
        public const int HFP_G03 = 3;
        public const int HFP_G04 = 4;
        public const int HFP_G92 = 5;
        public const int HFP_G54 = 6;
        public const int HFP_G55 = 7;
        public const int HFP_G56 = 8;
        public const int HFP_CA = 201;
        public const int HFP_CB = 202;
        public const int HFP_CC = 203;

        // バイスブロックプログラム
        public const int HFP_SB10 = 310;
        public const int HFP_SB11 = 311;
        public const int HFP_SB12 = 312;
        public const int HFP_SB13 = 313;
        public const int HFP_SB14 = 314;
        public const int HFP_SB15 = 315;

        // 工程編集カセット用
        public const int HFP_NCP = 500;
        public const int HFP_NCP2 = 501;
        public const int HFP_NCTp = 510;

        /// <summary>
        /// Filled once by the constructor. Lookups walk this list in insertion order, so if two
        /// entries had the same code, the first one would win.
        /// </summary>
        public ArrayList alHfp = new ArrayList();

        public ClsNcHeadList()
        {
            Init();
        }

        private void Init()
        {
            alHfp.Add(new ClsNcHfpHeader(HFP_ST10, "ST10"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST11, "ST11"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST20, "ST20"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST21, "ST21"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST30, "ST30"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST31, "ST31"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST40, "ST40"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST41, "ST41"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST50, "ST50"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST51, "ST51"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST60, "ST60"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ST61, "ST61"));

            alHfp.Add(new ClsNcHfpHeader(HFP_ED10, "ED10"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ED11, "ED11"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ED20, "ED20"));
            alHfp.Add(new ClsNcHfpHeader(HFP_ED21, "ED21"));
        }

        public ClsNcHfpHeader GetNcHfpHead(int no)
        {
            // The result is always a separate header object filled with the match's values, never
            // the stored entry itself. When no code matches, the default-constructed header comes
            // back unchanged.
            ClsNcHfpHeader nch = new ClsNcHfpHeader();
            for (int i = 0; i < alHfp.Count; i++)
            {
                ClsNcHfpHeader wnc = new ClsNcHfpHeader();
                wnc = (ClsNcHfpHeader)alHfp[i];
                if (no == wnc.no)
                {
                    nch.Set(wnc.no, wnc.NcHead);
                    break;
                }
            }
            return nch;
        }

    }
}
