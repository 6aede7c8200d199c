/*
 * Builds NC program lines from an HFP template file by replacing placeholder codes such as @XA,
 * @UA, @OF and @CA with values formatted from the current and target positions.
 * Init(string,string) or SetNcHfp stores the template path, reads the <<CA>>, <<CB>> and <<CC>>
 * condition blocks into lists, and sets the file-name and offset values. HfpDataOut then takes the
 * lines of one marked section, and for each line it reads the G90/G91 mode and the G92/G54-G57
 * flag, fills the placeholders through hfpConvert and hfpReplace, and tracks the resulting
 * position in pp. State carries from line to line and call to call through the fields: pp and up
 * hold the last position on each side, AbsInc and SwStp hold modal state, and the Cnt counters
 * step through the condition lists. NcHfpVal must keep the fixed slot layout the constructor
 * creates, because every writer replaces entries by index.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace ObvoZo.NC
{
	/// <summary>
    /// ClsNcHfp.cs
    /// ＨＦＰ再生成処理
	/// </summary>
    public class ClsNcHfp
    {
        //絶対値、増分値
        public const int NC_INC = 1;
        /// <summary>
        /// Values for AbsInc: with NC_ABS, ChkGXYZ overwrites a coordinate of pp with the parsed
        /// number; with NC_INC, it adds the number to pp.
        /// </summary>
        public const int NC_ABS = 0;

        //HFP置換変数文字列
        public const int HFP_FN = 1;
        /// <summary>
        /// Ids of the placeholder variables. Set(int,string) maps each id to a fixed slot in
        /// NcHfpVal, so an id is not its slot index: HFP_XA is 11 but lives in slot 2.
        /// </summary>
        public const int HFP_OF = 2;
        public const int HFP_XA = 11;
        public const int HFP_YA = 12;
        public const int HFP_ZA = 13;
        public const int HFP_UA = 21;
        public const int HFP_VA = 22;
        public const int HFP_XO = 31;
        public const int HFP_YO = 32;
        public const int HFP_ZO = 33;
        public const int HFP_ZM = 35;
        public const int HFP_ZC = 36; 
        /// <summary>
        /// These three ids are also the codes ChkHfpData returns for the &lt;&lt;CA&gt;&gt;,
        /// &lt;&lt;CB&gt;&gt; and &lt;&lt;CC&gt;&gt; markers, which is how InitCondition decides
        /// which condition list a line joins.
        /// </summary>
        public const int HFP_CA = 201;
        public const int HFP_CB = 202;
        public const int HFP_CC = 203;
 
        /// <summary>
        /// Positions in strCa, strCb and strCc. hfpReplace adds one each time the matching
        /// placeholder is filled, and hfpConvert reads index count+1 because slot 0 of each list
        /// holds the marker line.
        /// </summary>
        public int CntCa, CntCb, CntCc;
        /// <summary>
        /// Tallies of the coordinate placeholders found by hfpReplace. HfpDataOut resets ChkXYZ and
        /// ChkUV, and when either is above zero at the end it moves pp to np or up to vp.
        /// </summary>
        public int ChkOrg, ChkXYZ, ChkUV;
        /// <summary>
        /// pAng is kept from -360 inclusive to 360 exclusive by SetpAng.
        /// </summary>
        public double pAng, AAng;
        /// <summary>
        /// AbsInc follows the last G90/G91 seen by ChkG9091 and is passed to SetXYZ, SetMovingZ,
        /// SetCuttingZ and SetOrgXYZ2. UvAbsInc is the mode used only for the U and V values in
        /// SetUV.
        /// </summary>
        public int AbsInc, UvAbsInc;
        public double MovZ, CutZ;

        public int OffCod, StNo, EdNo;
        /// <summary>
        /// Set to 1 by ChkG9254555657 when a line contains G92 or G54 to G57. The first of SetXYZ,
        /// SetMovingZ or SetCuttingZ to run clears it, and that call formats the target on its own
        /// instead of relative to the previous position.
        /// </summary>
        private int SwStp;

        public ArrayList NcHfpVal = new ArrayList();//置換変数
        /// <summary>
        /// Last known tool position. SetXYZ and the Z setters format relative to it, ChkGXYZ moves
        /// it line by line, and HfpDataOut sets it to np at the end of a section.
        /// </summary>
        public ObvoZo.Cls2D.ClsXYZ pp = new ObvoZo.Cls2D.ClsXYZ();  //現在位置
        public ObvoZo.Cls2D.ClsXYZ up = new ObvoZo.Cls2D.ClsXYZ();  //現在位置 wire側

        public ObvoZo.Cls2D.ClsXYZ OrgP = new ObvoZo.Cls2D.ClsXYZ();  //機械原点
        /// <summary>
        /// Lines of each condition block read by InitCondition. Slot 0 is the &lt;&lt;CA&gt;&gt;,
        /// &lt;&lt;CB&gt;&gt; or &lt;&lt;CC&gt;&gt; marker line itself.
        /// </summary>
        ArrayList strCa = new ArrayList();//Ｃａ条件
        ArrayList strCb = new ArrayList();//Ｃｂ条件
        ArrayList strCc = new ArrayList();//Ｃｃ条件

        string strHfp = "";//ＨＦＰ
        string strNcf = "";//ＮＣファイル名

        ClsNcHeadList alHead = new ClsNcHeadList();

        ClsNcStr NcStr = new ClsNcStr();

        //コンストラクタ
        public ClsNcHfp()
        {
            // Init() fills NcHfpVal with its fifteen entries. Every other writer replaces slots by
            // index and needs them present.
            Init();
        }

        /// <summary>
        /// Appends the placeholder entries with each value equal to its own code, so an unset
        /// placeholder is replaced by itself and the line is left unchanged. It also resets the
        /// counters, the mode and the position.
        /// </summary>
        public void Init()
        {
            strHfp = "";//ＨＦＰ
            strNcf = "";//ＮＣファイル名
            alHead = new ClsNcHeadList();

            //置換変数
            NcHfpVal.Add(new ClsNcHfpVal(HFP_FN, "@FN", "@FN"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_OF, "@OF", "@OF"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_XA, "@XA", "@XA"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_YA, "@YA", "@YA"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_ZA, "@ZA", "@ZA"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_UA, "@UA", "@UA"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_VA, "@VA", "@VA"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_CA, "@CA", "@CA"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_CB, "@CB", "@CB"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_CC, "@CC", "@CC"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_XO, "@XO", "@XO"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_YO, "@YO", "@YO"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_ZO, "@ZO", "@ZO"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_ZM, "@ZM", "@ZM"));
            NcHfpVal.Add(new ClsNcHfpVal(HFP_ZC, "@ZC", "@ZC"));

            CntCa = 0;
            CntCb = 0;
            CntCc = 0;
            ChkXYZ = 0;
            ChkUV = 0;

            // 0 is NC_ABS, so parsing starts in absolute mode.
            AbsInc = 0;
            pp.Init();
            pAng = 0;
            HfpStEdInit();
      }
      /// <summary>
      /// Restarts all three condition lists at their first line after the marker, without rereading
      /// the file.
      /// </summary>
      public void InitConditionCount() 
      {
          CntCa = 0;
          CntCb = 0;
          CntCc = 0;
      }
      /// <summary>
      /// Clears the offset code, the start and end numbers, and the XYZ/UV tallies. ChkOrg and the
      /// condition counters are left unchanged.
      /// </summary>
      public void HfpStEdInit()
      {
          OffCod = 0;
          StNo = 0;
          EdNo = 0;
          ChkXYZ = 0;
          ChkUV = 0;
      }

      /// <summary>
      /// Folds the angle into -360 &lt;= pAng &lt; 360 by whole turns. 725 becomes 5 after two
      /// subtractions, -400 becomes -40, and -360 is left unchanged.
      /// </summary>
      public void SetpAng(double ang)
      {
          pAng = ang;
          while (pAng >= 360)
              pAng = pAng - 360;
          while (pAng < -360)
              pAng = pAng + 360;

      }
      /// <summary>
      /// pp and up both take sp, so the first moves and the first U/V values are formatted from
      /// this point.
      /// </summary>
      public void SetStartPoint(ObvoZo.Cls2D.ClsXYZ sp)
      {
          pp.Set(sp);
          up.Set(pp);
          pAng = 0;//最初の角度

      }

      /// <summary>
      /// ＨＦＰ＿ＮＣ作成準備
      /// </summary>
      /// <param name="strHfp"></param>
      /// <param name="strNcf"></param>
        public void Init(string strHfp, string strNcf)
        {
            // Prepares a run for one template. It stores the paths, resets the placeholder values
            // to their codes, reloads the condition lists from strHfp, then sets @FN from the NC
            // file name.
            this.strHfp = strHfp;//ＨＦＰ
            this.strNcf = strNcf;//ＮＣファイル名
            alHead = new ClsNcHeadList();

            //置換変数
            NcHfpVal[0] = new ClsNcHfpVal(HFP_FN, "@FN", "@FN");
            NcHfpVal[1] = new ClsNcHfpVal(HFP_OF, "@OF", "@OF");
            NcHfpVal[2] = new ClsNcHfpVal(HFP_XA, "@XA", "@XA");
            NcHfpVal[3] = new ClsNcHfpVal(HFP_YA, "@YA", "@YA");
            NcHfpVal[4] = new ClsNcHfpVal(HFP_ZA, "@ZA", "@ZA");
            NcHfpVal[5] = new ClsNcHfpVal(HFP_UA, "@UA", "@UA");
            NcHfpVal[6] = new ClsNcHfpVal(HFP_VA, "@VA", "@VA");
            NcHfpVal[7] = new ClsNcHfpVal(HFP_CA, "@CA", "@CA");
            NcHfpVal[8] = new ClsNcHfpVal(HFP_CB, "@CB", "@CB");
            NcHfpVal[9] = new ClsNcHfpVal(HFP_CC, "@CC", "@CC");
            NcHfpVal[10] = new ClsNcHfpVal(HFP_XO, "@XO", "@XO");
            NcHfpVal[11] = new ClsNcHfpVal(HFP_YO, "@YO", "@YO");
            NcHfpVal[12] = new ClsNcHfpVal(HFP_ZO, "@ZO", "@ZO");
            NcHfpVal[13] = new ClsNcHfpVal(HFP_ZM, "@ZM", "@ZM");
            NcHfpVal[14] = new ClsNcHfpVal(HFP_ZC, "@ZC", "@ZC");

            // Counters restart so that, after InitCondition reloads the lists, the next hfpConvert
            // takes the first line after each marker.
            CntCa = 0;
            CntCb = 0;
            CntCc = 0;
            ChkOrg = 0;
            ChkXYZ = 0;
            ChkUV = 0;

            //ＨＦＰから条件を取得する
            InitCondition();//条件設定
            HfpStEdInit();

            // The name that ClsSystem.GeFlnmExtOff returns for strNcf and ".NC" goes to Set, which
            // keeps only the part after the last backslash.
            string flnm = ClsSystem.GeFlnmExtOff(strNcf, ".NC");

            Set(HFP_FN, flnm);

        }

        /// <summary>
        /// Stores the offset code and the start and end numbers for the next section, and clears
        /// the XYZ/UV tallies, as HfpStEdInit does with zeros.
        /// </summary>
        public void SetHfpStEd(int cf, int st, int ed)
        {
            OffCod = cf;
            StNo = st;
            EdNo = ed;
            ChkXYZ = 0;
            ChkUV = 0;
        }

        public void Set(int No, string strData)
        {
            string str = "";
            // For @FN, only the text after the last backslash is kept, so dir\sub\part becomes
            // part.
            if (No == HFP_FN)
            {
                int len, i, pos;
                len = strData.Length - 1;
                pos = -1;
                str = strData;
                for (i = len; i >= 0; i--)
                {
                    if (strData[i] == '\\')
                    {
                        pos = i;
                        break;
                    }
                }
                // The test is pos > 0, so a name whose only backslash is its first character is
                // kept whole. With no backslash, pos stays -1 and the whole string is used.
                if (pos > 0)
                {
                    str = strData.Substring(pos + 1);
                 }
                NcHfpVal[0] = new ClsNcHfpVal(HFP_FN, "@FN", str);

            }
            // Each other id replaces its slot with strData as given. An id not listed here changes
            // nothing.
            if (No == HFP_OF) NcHfpVal[1] = new ClsNcHfpVal(HFP_OF, "@OF", strData);
            if (No == HFP_XA) NcHfpVal[2] = new ClsNcHfpVal(HFP_XA, "@XA", strData);
            if (No == HFP_YA) NcHfpVal[3] = new ClsNcHfpVal(HFP_YA, "@YA", strData);
            if (No == HFP_ZA) NcHfpVal[4] = new ClsNcHfpVal(HFP_ZA, "@ZA", strData);
            if (No == HFP_UA) NcHfpVal[5] = new ClsNcHfpVal(HFP_UA, "@UA", strData);
            if (No == HFP_VA) NcHfpVal[6] = new ClsNcHfpVal(HFP_VA, "@VA", strData);
            if (No == HFP_XO) NcHfpVal[10] = new ClsNcHfpVal(HFP_XO, "@XO", strData);
            if (No == HFP_YO) NcHfpVal[11] = new ClsNcHfpVal(HFP_YO, "@YO", strData);
            if (No == HFP_ZO) NcHfpVal[12] = new ClsNcHfpVal(HFP_ZO, "@ZO", strData);
            if (No == HFP_ZM) NcHfpVal[13] = new ClsNcHfpVal(HFP_ZO, "@ZM", strData);
            if (No == HFP_ZC) NcHfpVal[14] = new ClsNcHfpVal(HFP_ZO, "@ZC", strData);
            if (No == HFP_CA) NcHfpVal[7] = new ClsNcHfpVal(HFP_CA, "@CA", strData);
            if (No == HFP_CB) NcHfpVal[8] = new ClsNcHfpVal(HFP_CB, "@CB", strData);
            if (No == HFP_CC) NcHfpVal[9] = new ClsNcHfpVal(HFP_CC, "@CC", strData);
        }
        /// <summary>
        /// オフセット データ設定
        /// </summary>
        /// <param name="No"></param>
        /// <param name="off"></param>
        public void Set(int No, int off)
        {
            // off indexes this array, so it must be 0, 1 or 2; any other value throws
            // IndexOutOfRangeException. Only No equal to 2 (HFP_OF) has an effect.
            string[] str = { "G40", "G41", "G42" };
            if (No == 2) NcHfpVal[1] = new ClsNcHfpVal(HFP_OF, "@OF", str[off]);
        }
        /// <summary>
        /// XY座標を置き換える
        /// </summary>
        /// <param name="Dmg"></param>
        /// <param name="NcKeta"></param>
        /// <param name="pp"></param>
        /// <param name="np"></param>
        public void SetXYZ(int Dmg, int NcKeta, 
            ObvoZo.Cls2D.ClsXYZ pp, ObvoZo.Cls2D.ClsXYZ np)
        {
            // Formats each axis from the previous point pp to the target np through
            // NcStr.NcDataToStr under the current AbsInc. The pp parameter shadows the field, and
            // hfpConvert passes the field in.
            string XA = NcStr.NcDataToStr(Dmg, NcKeta, "X", AbsInc, pp.x, np.x);
            string YA = NcStr.NcDataToStr(Dmg, NcKeta, "Y", AbsInc, pp.y, np.y);
            string ZA = NcStr.NcDataToStr(Dmg, NcKeta, "Z", AbsInc, pp.z, np.z);

            // After a G92 or G54-G57 line, the three values are formatted again from np alone with
            // the four-argument overload. Clearing the flag means only the first move after such a
            // line is affected.
            if (SwStp > 0)
            {
                XA = NcStr.NcDataToStr(Dmg, NcKeta, "X", np.x);
                YA = NcStr.NcDataToStr(Dmg, NcKeta, "Y", np.y);
                ZA = NcStr.NcDataToStr(Dmg, NcKeta, "Z", np.z);
                SwStp = 0;
            }
            NcHfpVal[2] = new ClsNcHfpVal(HFP_XA, "@XA", XA);
            NcHfpVal[3] = new ClsNcHfpVal(HFP_YA, "@YA", YA);
            NcHfpVal[4] = new ClsNcHfpVal(HFP_ZA, "@ZA", ZA);

        }

        public void SetMovingZ(int Dmg, int NcKeta,
            double pz)
        {
            string ZM = NcStr.NcDataToStr(Dmg, NcKeta, "Z", AbsInc, pz, MovZ);

            if (SwStp > 0)
            {
                ZM = NcStr.NcDataToStr(Dmg, NcKeta, "Z", MovZ);
                SwStp = 0;
            }
            NcHfpVal[13] = new ClsNcHfpVal(HFP_ZM, "@ZM", ZM);
        }
        public void SetCuttingZ(int Dmg, int NcKeta,
            double pz)
        {
            string ZC = NcStr.NcDataToStr(Dmg, NcKeta, "Z", AbsInc, pz, CutZ);


            if (SwStp > 0)
            {
                ZC = NcStr.NcDataToStr(Dmg, NcKeta, "Z", CutZ);
                SwStp = 0;
            }
            NcHfpVal[14] = new ClsNcHfpVal(HFP_ZM, "@ZC", ZC);
        }

        /// <summary>
        /// 制御原点取得
        /// </summary>
        /// <param name="pp"></param>
        public void SetOrgP(ObvoZo.Cls2D.ClsXYZ pp)
        {
            // OrgP is the point that SetOrgXYZ and SetOrgXYZ2 format into @XO, @YO and @ZO.
            OrgP.Set(pp);
        }

        /// <summary>
        /// 制御原点ＸＹＺの変数設定
        /// </summary>
        /// <param name="Dmg"></param>
        /// <param name="NcKeta"></param>
        /// <param name="pp"></param>
        public void SetOrgXYZ2(int Dmg, int NcKeta,
            ObvoZo.Cls2D.ClsXYZ pp)
        {
            // Formats the move from pp to OrgP under the current AbsInc. SetOrgXYZ instead formats
            // OrgP through NcDataOrgToStr.
            string XO = NcStr.NcDataToStr(Dmg, NcKeta, "X", AbsInc, pp.x, OrgP.x);
            string YO = NcStr.NcDataToStr(Dmg, NcKeta, "Y", AbsInc, pp.y, OrgP.y);
            string ZO = NcStr.NcDataToStr(Dmg, NcKeta, "Z", AbsInc, pp.z, OrgP.z);

            NcHfpVal[10] = new ClsNcHfpVal(HFP_XO, "@XO", XO);
            NcHfpVal[11] = new ClsNcHfpVal(HFP_YO, "@YO", YO);
            NcHfpVal[12] = new ClsNcHfpVal(HFP_ZO, "@ZO", ZO);

        }

        /// <summary>
        /// 制御原点ＸＹＺの変数設定
        /// </summary>
        /// <param name="Dmg"></param>
        /// <param name="NcKeta"></param>
        /// <param name="Org"></param>
        public void SetOrgXYZ(int Dmg, int NcKeta, 
            ObvoZo.Cls2D.ClsXYZ Org)
        {
            // Formats OrgP with NcDataOrgToStr and a fixed mode argument of 0, so the result
            // depends on neither AbsInc nor the current position. hfpConvert calls this for every
            // line.
            string XO = NcStr.NcDataOrgToStr(Dmg, NcKeta, "X", 0, OrgP.x);
            string YO = NcStr.NcDataOrgToStr(Dmg, NcKeta, "Y", 0, OrgP.y);
            string ZO = NcStr.NcDataOrgToStr(Dmg, NcKeta, "Z", 0, OrgP.z);
            NcHfpVal[10] = new ClsNcHfpVal(HFP_XO, "@XO", XO);
            NcHfpVal[11] = new ClsNcHfpVal(HFP_YO, "@YO", YO);
            NcHfpVal[12] = new ClsNcHfpVal(HFP_ZO, "@ZO", ZO);

        }

        /// <summary>
        /// UV座標を置き換える
        /// </summary>
        /// <param name="NcKeta"></param>
        /// <param name="pa"></param>
        /// <param name="pb"></param>
        public void SetUV(int NcKeta, 
            ObvoZo.Cls2D.ClsXYZ pa, ObvoZo.Cls2D.ClsXYZ pb)
        {
            // U and V are the X and Y differences pb minus pa; in hfpConvert that is vp minus np.
            // They are formatted against up under UvAbsInc, always with ClsNcMake.DmgOff. Example:
            // np.x 10 and vp.x 12.5 give xx 2.5.
            double xx = pb.x - pa.x;
            string UA = NcStr.NcDataToStr(ClsNcMake.DmgOff, NcKeta, "U", UvAbsInc, up.x, xx);
            // An empty formatted value becomes U0, and V0 below, so the placeholder never vanishes
            // from the line.
            if (UA.Length == 0) UA = "U0";
            NcHfpVal[5] = new ClsNcHfpVal(HFP_UA, "@UA", UA);
            double yy = pb.y - pa.y;
            string VA = NcStr.NcDataToStr(ClsNcMake.DmgOff, NcKeta, "V", UvAbsInc, up.y, yy);
            if (VA.Length == 0) VA = "V0";
            NcHfpVal[6] = new ClsNcHfpVal(HFP_VA, "@VA", VA);
        }

      /// <summary>
      /// 文字列の位置検索
      /// </summary>
      /// <param name="strData"></param>
      /// <param name="strSrc"></param>
      /// <returns></returns>
        public int ChkInStr(string strData, string strSrc)
        {
            // Searches character by character and returns the index of the first occurrence of
            // strSrc in strData, or -1.
            int i, k, ret;
            int ln0, ln1;
            ret = -1;

            ln0 = strData.Length;
            ln1 = strSrc.Length;
            // The last start tried is ln0 - ln1. For "G01@XA" (6) and "@XA" (3), starts 0 to 3 are
            // tried and 3 is returned. If strSrc is longer than strData, the loop does not run and
            // -1 is returned.
            for (i = 0; i < ln0 - ln1 + 1; i++)
            {
                if (strData[i] == strSrc[0])
                {
                    for (k = 0; k < ln1; k++)
                    {
                        if (strData[i + k] == strSrc[k])
                        {
                            ret = i;
                        }
                        else
                        {
                            // A mismatch resets ret, so a partial match at this start is not
                            // reported.
                            ret = -1;
                            break;
                        }
                    }
                }
                if (ret > -1) break;
            }
            return ret;
        }

        /// <summary>
        /// ＨＦＰデータ置き換え
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public string hfpReplace(int Dmg, string strData)
        {
            int i, pos;
            // Each placeholder is looked up in the text as already changed by the earlier entries,
            // in slot order, and every occurrence is replaced at once.
            ClsNcHfpVal NcHfpData = new ClsNcHfpVal();
            string buf, str;
            buf = strData;
            //置換変数
            for (i = 0; i < NcHfpVal.Count; i++)
            {
                NcHfpData = (ClsNcHfpVal)NcHfpVal[i];
                pos = ChkInStr(buf, NcHfpData.NcCode);
                if (pos != -1)
                {
                    str = NcHfpData.NcVal;

                    // For @OF, OffCod 1 or 2 replaces the stored value: RL or RR when Dmg is
                    // ClsNcMake.DmgOn, otherwise G41 or G42. With OffCod 0, the value from Set is
                    // used.
                    if ((NcHfpData.NcCode == "@OF"))
                    {
                        if (Dmg == ClsNcMake.DmgOn)
                        {
                            if (OffCod == 1) { str = "RL"; }
                            if (OffCod == 2) { str = "RR"; }
                        }
                        else
                        {
                            if (OffCod == 1) { str = "G41"; }
                            if (OffCod == 2) { str = "G42"; }
                        }
                    } 
                    buf = buf.Replace(NcHfpData.NcCode, str);
                    // Each tally rises once per call for each placeholder present, however often
                    // it occurs in the line. This steps the CA/CB/CC counters to the next
                    // condition line for the next hfpConvert.
                    if (NcHfpData.NcCode == "@CA") CntCa = CntCa + 1;
                    if (NcHfpData.NcCode == "@CB") CntCb = CntCb + 1;
                    if (NcHfpData.NcCode == "@CC") CntCc = CntCc + 1;
                    if (NcHfpData.NcCode == "@XA") ChkXYZ = ChkXYZ + 1;
                    if (NcHfpData.NcCode == "@YA") ChkXYZ = ChkXYZ + 1;
                    if (NcHfpData.NcCode == "@ZA") ChkXYZ = ChkXYZ + 1;
                    if (NcHfpData.NcCode == "@XO") ChkOrg = ChkOrg + 1;
                    if (NcHfpData.NcCode == "@YO") ChkOrg = ChkOrg + 1;
                    if (NcHfpData.NcCode == "@ZO") ChkOrg = ChkOrg + 1;
                    if (NcHfpData.NcCode == "@UA") ChkUV = ChkUV + 1;
                    if (NcHfpData.NcCode == "@VA") ChkUV = ChkUV + 1;
                }

            }
            return buf;
        }


        /// <summary>
        /// ＨＦＰデータ置き換え
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public string hfpConvert(int Dmg, int NcKeta, 
            string strData, 
            ObvoZo.Cls2D.ClsXYZ np, ObvoZo.Cls2D.ClsXYZ vp)
        {
            // Order matters. All placeholder values are computed from pp before hfpReplace runs,
            // and SetXYZ runs first, so it is the call that consumes SwStp.
            int a;
            string strDt;

            //XYZ
            SetXYZ(Dmg, NcKeta, pp, np);
            // U/V come from the difference between the wire-side point vp and np.
            SetUV(NcKeta, np, vp);

            //Z値収得
            SetMovingZ(Dmg, NcKeta, pp.z);
            // SetXYZ has already cleared SwStp, so the SwStp branches in SetMovingZ and
            // SetCuttingZ are not taken on this path.
            SetCuttingZ(Dmg, NcKeta, pp.z);
            SetOrgXYZ(Dmg, NcKeta, pp);

            a = 0;
            // a counts the condition lines after the marker. For strCa of [<<CA>>, c1, c2], a is
            // 2: CntCa 0 selects c1, 1 selects c2, and 2 or more is pulled back to 1 so c2
            // repeats. With only the marker, a is 0 and @CA keeps its previous value.
            a = (int)strCa.Count - 1;
            if (a > 0)
            {
                if (a <= CntCa) CntCa = a - 1;
                if (CntCa + 1 >= 0) Set(HFP_CA, (String)strCa[CntCa + 1]);
            }
            a = 0;
            a = (int)strCb.Count - 1;
            if (a > 0)
            {
                if (a <= CntCb) CntCb = a - 1;
                if (CntCb + 1 >= 0) Set(HFP_CB, (String)strCb[CntCb + 1]);
            }
            a = 0;
            a = (int)strCc.Count - 1;
            if (a > 0)
            {
                if (a <= CntCc) CntCc = a - 1;
                if (CntCc + 1 >= 0) Set(HFP_CC, (String)strCc[CntCc + 1]);
            }
            // hfpReplace also advances the counters, so the selection above moves on for the next
            // line.
            strDt = hfpReplace(Dmg, strData);
            return strDt;
        }

        /// <summary>
        /// Ｃａ、Ｃｂ、Ｃｃの条件取得
        /// </summary>
        /// <returns></returns>
        public int InitCondition()
        {
            // Reads the template and sorts its lines into the condition lists. After a <<CA>>,
            // <<CB>> or <<CC>> marker, every following line, the marker included, goes to that
            // list until the next of these three markers. Other markers such as <<ST10 do not end
            // a block.
            ArrayList ListDat = new ArrayList();
            int i, nkmx, cf;
            string strDt;
            strCa.Clear();
            strCb.Clear();
            strCc.Clear();
            // Without the file, a message box is shown, the lists stay empty and -1 is returned.
            if (!File.Exists(strHfp))
            {
                MessageBox.Show("File Not Foud " + strHfp);
                return (-1);
            }
            ListDat = ClsSystem.GetStringData(strHfp);//HFP_String

            nkmx = ListDat.Count ;
            i = 0;
            cf = 0;
            do
            {
                strDt = (String)ListDat[i];
                int ret = ChkHfpData(strDt);
                // cf keeps the last condition marker seen. Lines before the first such marker go
                // to no list.
                if (ret == HFP_CA) cf = HFP_CA;
                if (ret == HFP_CB) cf = HFP_CB;
                if (ret == HFP_CC) cf = HFP_CC;
                if (cf == HFP_CA) strCa.Add(strDt);
                if (cf == HFP_CB) strCb.Add(strDt);
                if (cf == HFP_CC) strCc.Add(strDt);
                i++;
            } while (i < nkmx);
            // Returns the total number of lines read, not the number stored.
            return (nkmx);
        }


        /// <summary>
        /// Ｃａ、Ｃｂ、Ｃｃの条件表示
        /// </summary>
        /// <returns></returns>
        public void ChkCondition()
        {
            // Writes every stored condition line, marker lines included, through ClsSystem.Out
            // with a Ca=, Cb= or Cc= prefix.
            int i, nkmx;
            string strDt;
            //Ca
            nkmx = (int)strCa.Count;
            for (i = 0; i < nkmx; i++)
            {
                strDt = "Ca=" + (String)strCa[i];
                ClsSystem.Out(strDt);
            }
            //Cb
            nkmx = (int)strCb.Count;
            for (i = 0; i < nkmx; i++)
            {
                strDt = "Cb=" + (String)strCb[i];
                ClsSystem.Out(strDt);
            }
            //Cc
            nkmx = (int)strCc.Count;
            for (i = 0; i < nkmx; i++)
            {
                strDt = "Cc=" + (String)strCc[i];
                ClsSystem.Out(strDt);
            }
        }

        /// <summary>
        /// NCファイル設定用データ取得
        /// </summary>
        /// <param name="strDat"></param>
        /// <returns></returns>
        public int ChkNcHfpData(int StNo, int EdNo, string strDat)
        {
            // Classifies a tag that has no << prefix. Unlike ChkHfpData, these are separate ifs,
            // so the last matching test wins: NCP2 matches both NCP and NCP2 and ends as 501. The
            // StNo and EdNo parameters, not the fields, are added to start and end codes.
            // Unmatched text gives -1.
            int ret;
            ret = -1;
            if (strDat.StartsWith("G00")) { ret = 0; }
            if (strDat.StartsWith("G01")) { ret = 1; }
            if (strDat.StartsWith("G02")) { ret = 2; }
            if (strDat.StartsWith("G03")) { ret = 3; }

            // Example: "ST20" with StNo 3 returns 23.
            if (strDat.StartsWith("ST10")) { ret = 10+StNo; }
            if (strDat.StartsWith("ST11")) { ret = 11+StNo; }
            if (strDat.StartsWith("ST20")) { ret = 20+StNo; }
            if (strDat.StartsWith("ST21")) { ret = 21+StNo; }
            if (strDat.StartsWith("ST30")) { ret = 30+StNo; }
            if (strDat.StartsWith("ST31")) { ret = 31+StNo; }
            if (strDat.StartsWith("ST40")) { ret = 40+StNo; }
            if (strDat.StartsWith("ST41")) { ret = 41+StNo; }
            if (strDat.StartsWith("ST50")) { ret = 50+StNo; }
            if (strDat.StartsWith("ST51")) { ret = 51+StNo; }
            if (strDat.StartsWith("ST60")) { ret = 60 + StNo; }
            if (strDat.StartsWith("ST61")) { ret = 61 + StNo; }
            if (strDat.StartsWith("ST70")) { ret = 70 + StNo; }
            if (strDat.StartsWith("ST71")) { ret = 71 + StNo; }
            if (strDat.StartsWith("ST90")) { ret = 90 + StNo; }
            if (strDat.StartsWith("ST91")) { ret = 91 + StNo; }

            if (strDat.StartsWith("ED10")) { ret = 110+EdNo;}
            if (strDat.StartsWith("ED11")) { ret = 111+EdNo; }
            if (strDat.StartsWith("ED20")) { ret = 120+EdNo; }
            if (strDat.StartsWith("ED21")) { ret = 121+EdNo; }
            if (strDat.StartsWith("ED30")) { ret = 130+EdNo; }
            if (strDat.StartsWith("ED31")) { ret = 131+EdNo; }
            if (strDat.StartsWith("ED40")) { ret = 140+EdNo; }
            if (strDat.StartsWith("ED41")) { ret = 141+EdNo; }
            if (strDat.StartsWith("ED70")) { ret = 170 + EdNo; }
            if (strDat.StartsWith("ED71")) { ret = 171 + EdNo; }
            if (strDat.StartsWith("ED90")) { ret = 190 + EdNo; }
            if (strDat.StartsWith("ED91")) { ret = 191 + EdNo; }

            if (strDat.StartsWith("NCP")) { ret = 500; }
            if (strDat.StartsWith("NCP2")) { ret = 501; }
            if (strDat.StartsWith("NCTP")) { ret = 510; }
            if (strDat.StartsWith("MS10")) { ret = 610; }
            if (strDat.StartsWith("MS11")) { ret = 611; }
            if (strDat.StartsWith("MS20")) { ret = 620; }
            if (strDat.StartsWith("MS21")) { ret = 621; }
            if (strDat.StartsWith("ME10")) { ret = 710; }
            if (strDat.StartsWith("ME11")) { ret = 711; }
            if (strDat.StartsWith("ME20")) { ret = 720; }
            if (strDat.StartsWith("ME21")) { ret = 721; }
            if (strDat.StartsWith("NOP")) { ret = 999; }

            return ret;
        }

        /// <summary>
        /// ＨＦＰファイルの記述取得
        /// </summary>
        /// <param name="strDat"></param>
        /// <returns></returns>
        public int ChkHfpData(string strDat)
        {
            // Maps a template line that starts with a << marker to its code: ST 10-91, ED 110-191,
            // SB 310-315, NCP 500/501, MS/ME 610-721, NOP 999, CA/CB/CC 201-203. Any other line
            // gives -1. Every marker code is positive, which HfpDataOut uses to find the end of a
            // section.
            int ret;
            ret = -1;

            // This is an else-if chain, so the first prefix that matches wins. "<<NCP2" is
            // therefore tested before "<<NCP".
            if (strDat.StartsWith("<<ST10")) { ret = 10; }
            else if (strDat.StartsWith("<<ST11")) { ret = 11; }
            else if (strDat.StartsWith("<<ST20")) { ret = 20; }
            else if (strDat.StartsWith("<<ST21")) { ret = 21; }
            else if (strDat.StartsWith("<<ST30")) { ret = 30; }
            else if (strDat.StartsWith("<<ST31")) { ret = 31; }
            else if (strDat.StartsWith("<<ST40")) { ret = 40; }
            else if (strDat.StartsWith("<<ST41")) { ret = 41; }
            else if (strDat.StartsWith("<<ST50")) { ret = 50; }
            else if (strDat.StartsWith("<<ST51")) { ret = 51; }
            else if (strDat.StartsWith("<<ST60")) { ret = 60; }
            else if (strDat.StartsWith("<<ST61")) { ret = 61; }
            else if (strDat.StartsWith("<<ST70")) { ret = 70; }
            else if (strDat.StartsWith("<<ST71")) { ret = 71; }
            else if (strDat.StartsWith("<<ST90")) { ret = 90; }
            else if (strDat.StartsWith("<<ST91")) { ret = 91; }
            else if (strDat.StartsWith("<<ED10")) { ret = 110; }
            else if (strDat.StartsWith("<<ED11")) { ret = 111; }
            else if (strDat.StartsWith("<<ED20")) { ret = 120; }
            else if (strDat.StartsWith("<<ED21")) { ret = 121; }
            else if (strDat.StartsWith("<<ED30")) { ret = 130;}
            else if (strDat.StartsWith("<<ED31")) { ret = 131;}
            else if (strDat.StartsWith("<<ED40")) { ret = 140;}
            else if (strDat.StartsWith("<<ED41")) { ret = 141;}
            else if (strDat.StartsWith("<<ED70")) { ret = 170; }
            else if (strDat.StartsWith("<<ED71")) { ret = 171; }
            else if (strDat.StartsWith("<<ED90")) { ret = 190; }
            else if (strDat.StartsWith("<<ED91")) { ret = 191; }
            else if (strDat.StartsWith("<<SB10")) { ret = 310; }
            else if (strDat.StartsWith("<<SB11")) { ret = 311; }
            else if (strDat.StartsWith("<<SB12")) { ret = 312; }
            else if (strDat.StartsWith("<<SB13")) { ret = 313; }
            else if (strDat.StartsWith("<<SB14")) { ret = 314; }
            else if (strDat.StartsWith("<<SB15")) { ret = 315; }
            else if (strDat.StartsWith("<<NCP2")) { ret = 501; }
            else if (strDat.StartsWith("<<NCP")) { ret = 500; }
            else if (strDat.StartsWith("<<MS10")) { ret = 610; }
            else if (strDat.StartsWith("<<MS11")) { ret = 611; }
            else if (strDat.StartsWith("<<MS20")) { ret = 620; }
            else if (strDat.StartsWith("<<MS21")) { ret = 621; }
            else if (strDat.StartsWith("<<ME10")) { ret = 710; }
            else if (strDat.StartsWith("<<ME11")) { ret = 711; }
            else if (strDat.StartsWith("<<ME20")) { ret = 720; }
            else if (strDat.StartsWith("<<ME21")) { ret = 721; }
            else if (strDat.StartsWith("<<NOP")) { ret = 999; }
            else if (strDat.StartsWith("<<CA>>"))
            {
                ret = HFP_CA;
            }
            else if (strDat.StartsWith("<<CB>>")) { ret = HFP_CB; }
            else if (strDat.StartsWith("<<CC>>")) { ret = HFP_CC; }


            return (ret);
        }

        /// <summary>
        /// HFP の番号データを文字列化 
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public string GetHfpData(int no)
        {
            // Maps a code back to its tag without the << prefix. It also knows ST80/81, ED50-61,
            // ED80/81 and NCTP, which ChkHfpData never returns. MS, ME, NOP, CA/CB/CC and unknown
            // codes give an empty string.
            string str;

            switch (no)
            {
                case 10:
                    str = "ST10";
                    break;
                case 11:
                    str = "ST11";
                    break;
                case 20:
                    str = "ST20";
                    break;
                case 21:
                    str = "ST21";
                    break;
                case 30:
                    str = "ST30";
                    break;
                case 31:
                    str = "ST31";
                    break;
                case 40:
                    str = "ST40";
                    break;
                case 41:
                    str = "ST41";
                    break;
                case 50:
                    str = "ST50";
                    break;
                case 51:
                    str = "ST51";
                    break;
                case 60:
                    str = "ST60";
                    break;
                case 61:
                    str = "ST61";
                    break;
                case 70:
                    str = "ST70";
                    break;
                case 71:
                    str = "ST71";
                    break;
                case 80:
                    str = "ST80";
                    break;
                case 81:
                    str = "ST81";
                    break;
                case 90:
                    str = "ST90";
                    break;
                case 91:
                    str = "ST91";
                    break;
                case 110:
                    str = "ED10";
                    break;
                case 111:
                    str = "ED11";
                    break;
                case 120:
                    str = "ED20";
                    break;
                case 121:
                    str = "ED21";
                    break;
                case 130:
                    str = "ED30";
                    break;
                case 131:
                    str = "ED31";
                    break;
                case 140:
                    str = "ED40";
                    break;
                case 141:
                    str = "ED41";
                    break;
                case 150:
                    str = "ED50";
                    break;
                case 151:
                    str = "ED51";
                    break;
                case 160:
                    str = "ED60";
                    break;
                case 161:
                    str = "ED61";
                    break;
                case 170:
                    str = "ED70";
                    break;
                case 171:
                    str = "ED71";
                    break;
                case 180:
                    str = "ED80";
                    break;
                case 181:
                    str = "ED81";
                    break;
                case 190:
                    str = "ED90";
                    break;
                case 191:
                    str = "ED91";
                    break;
                case 310:
                    str = "SB10";
                    break;
                case 311:
                    str = "SB11";
                    break;
                case 312:
                    str = "SB12";
                    break;
                case 313:
                    str = "SB13";
                    break;
                case 314:
                    str = "SB14";
                    break;
                case 315:
                    str = "SB15";
                    break;
                case 500:
                    str = "NCP";
                    break;
                case 501:
                    str = "NCP2";
                    break;
                case 510:
                    str = "NCTP";
                    break;
                default:
                    str = "";
                    break;
            }
            return str;

        }

        /// <summary>
        /// ＨＦＰ変換内容出力
        /// </summary>
        /// <param name="Dmg"></param>
        /// <param name="NcKeta"></param>
        /// <param name="NcDat"></param>
        /// <param name="cf"></param>
        /// <param name="np"></param>
        /// <param name="vp"></param>
        public ArrayList HfpDataOut(int Dmg, int NcKeta,
            ClsNcData NcDat, 
            int cf, ObvoZo.Cls2D.ClsXYZ np, ObvoZo.Cls2D.ClsXYZ vp)
        {
            // Returns the converted lines of the template section whose marker code equals cf. A
            // section runs from the line after the marker to the next marker line. chk returns to
            // 0 there, so a later marker with the same code starts another section whose lines are
            // output too.
            int n, i, chk, ret,ret1;
            ArrayList ListDat = new ArrayList();
            ArrayList ListDatOut = new ArrayList();
            string str;

            ListDat = ClsSystem.GetStringData(strHfp);//HFP_String

            if (ListDat != null)
            {
                // Only the XYZ and UV tallies are reset per call, because the final pp/up update
                // depends on them.
                ChkXYZ = 0;
                ChkUV = 0;
                chk = 0;
                n = ListDat.Count ;
                for (i = 0; i < n; i++)
                {
                    str = (string)ListDat[i];
                    ret = ChkHfpData(str);
                    // On the marker line the loop steps to the next line at once and classifies it
                    // again, so the marker itself is never converted. A section with no lines ends
                    // there, because the next line is a marker.
                    if ((chk == 0) && (cf == ret))
                    {
                        chk = 1;
                        i = i + 1;
                        str = (string)ListDat[i];
                        ret = ChkHfpData(str);
                    }
                    if (ret > 0) chk = 0;
                    if (chk == 1)
                    {
                        // Upper-casing happens before substitution, so placeholder codes match in
                        // any case. The substituted values are not upper-cased.
                        str = str.ToUpper();
                        // The mode and the G92/G54-G57 flag are read before conversion, so a G91
                        // or G92 on this line already governs its own placeholders.
                        ChkG9091(str);//AbsInc /G90 or G91 
                        ChkG9254555657(str);
                        str = hfpConvert(Dmg, NcKeta, str, np, vp);
                        // A line left as bare "G00" after substitution is dropped, but ChkGXYZ
                        // still runs on it.
                        ret1 = ChkG00(str);
                        if (ret1 == 0)
                        {
                            ListDatOut.Add(str);
                        }
                        // pp follows the coordinates now written in the line, so the next line's
                        // @XA and the rest are formatted from where this one ends.
                        ChkGXYZ(str); 
                    }

                }
                // If any @XA, @YA or @ZA was filled in this section, pp is set to np, whatever
                // ChkGXYZ accumulated. up and vp follow the same rule with @UA/@VA.
                if (ChkXYZ > 0) pp.Set(np);
                if (ChkUV > 0) up.Set(vp);
            }

            return ListDatOut;
        }
        /// <summary>
        /// G00の取得チェック
        /// </summary>
        /// <param name="buf"></param>
        /// <returns>０以外はデータが無い</returns>
        private int ChkG00(string buf)
        {
            // Returns 1 only for text that is exactly "G00". "G00X1.0" and " G00" both return 0.
            int ret;
            int ln;
            ret = 0;
            ln = buf.Length;

            if ((ln == 3) && (buf.StartsWith("G00"))) ret=1;

            return ret;
        }
        /// <summary>
        /// Formats with one to three decimals: 2 gives "2.0", 0.5 gives "0.5" and 3.14159 gives
        /// "3.142".
        /// </summary>
        public string dFormat(double xx)
        {
            string ret;
            ret = xx.ToString("#0.0##");

            return ret;
        }

        /// <summary>
        /// ＮＣテーブルからＨＦＰに必要なデータを展開
        /// </summary>
        /// <param name="NcData"></param>
        /// <param name="NcEnv"></param>
        public void SetNcHfp(ClsNcData NcData , ClsNcEnv NcEnv)
        {
            // Resets the start and end state, derives the NC and HFP names from NcData and NcEnv,
            // and runs Init, which reloads the conditions. It then sets @FN again and sets @OF
            // from NcDef.Offset through the G40/G41/G42 table, so Offset must be 0 to 2.
            HfpStEdInit();

            string flnm = ClsSystem.GeFlnmExtOff(NcData.NcDef.strNcFlnm, ".NC");
            string hfpflnm = ClsSystem.GetHfpFlnm(NcData.NcDef.strHfpFlnm, NcEnv);
            Init(hfpflnm, flnm);

            Set(1, flnm);
            Set(2, NcData.NcDef.Offset);

        }

        // str for X or Y or Z数値取得
        private void ChkGXYZ(string str)
        {
            // Updates pp from the first X, Y and Z letters in the text that ClsValue.RemoveKakko
            // returns, reading the number after each letter with ClsValue.GetVal2. NC_INC adds the
            // number; otherwise it replaces the coordinate. Example: in NC_INC with pp.x 10, X2.5
            // moves pp.x to 12.5.
            int ptr;
            double d1;
            string strbuf;
            strbuf = ClsValue.RemoveKakko(str);

            //X
            ptr = ClsValue.ChkStrInChar(strbuf, 'X');
            if (ptr != -1)
            {

                // X is not read from a line containing G04, checked on the unchanged str, so its X
                // value does not move pp.x. Y and Z have no such exclusion.
                int ptr99 = ClsValue.ChkInStr(str, "G04");
                if (ptr99 == -1)
                {
                    d1 = ClsValue.GetVal2(strbuf, ptr + 1);
                    if (AbsInc == NC_INC) { pp.x = pp.x + d1; }
                    else { pp.x =  d1; }
                }
            }

            //Y
            ptr = ClsValue.ChkStrInChar(strbuf, 'Y');
            if (ptr != -1)
            {
                d1 = ClsValue.GetVal2(strbuf, ptr + 1);
                if (AbsInc == NC_INC) { pp.y = pp.y + d1; }
                else { pp.y =  d1; }
            }

            //Z
            ptr = ClsValue.ChkStrInChar(strbuf, 'Z');
            if (ptr != -1)
            {
                d1 = ClsValue.GetVal2(strbuf, ptr + 1);
                if (AbsInc == NC_INC) { pp.z = pp.z + d1; }
                else { pp.z = d1; }
            }
        }

        // str for G90 or G91----絶対値・増分値取得
        private void ChkG9091(string str)
        { 
            // A line with both G90 and G91 ends in NC_INC, because G91 is tested last. A line with
            // neither leaves AbsInc unchanged.
            int ptr;
            string strbuf;
            strbuf = ClsValue.RemoveKakko(str);

            // G90
            ptr = ClsValue.ChkInStr(strbuf, "G90");
            if (ptr != -1)
            {
                AbsInc = NC_ABS;
            }
            ptr = ClsValue.ChkInStr(strbuf, "G91");
            if (ptr != -1)
            {
                AbsInc = NC_INC ;
            }
        }

        // str for G92--座標系2設定
        private void ChkG9254555657(string str)
        {
            // Only sets SwStp and never clears it. The next SetXYZ, SetMovingZ or SetCuttingZ call
            // clears it.
            int ptr;
            string strbuf;
            strbuf = ClsValue.RemoveKakko(str);

            // G92
            ptr = ClsValue.ChkInStr(strbuf, "G92");
            if (ptr != -1) { SwStp = 1; }
            ptr = ClsValue.ChkInStr(strbuf, "G54");
            if (ptr != -1) { SwStp = 1; }
            ptr = ClsValue.ChkInStr(strbuf, "G55");
            if (ptr != -1) { SwStp = 1; }
            ptr = ClsValue.ChkInStr(strbuf, "G56");
            if (ptr != -1) { SwStp = 1; }
            ptr = ClsValue.ChkInStr(strbuf, "G57");
            if (ptr != -1) { SwStp = 1; }
        }
    }
}
