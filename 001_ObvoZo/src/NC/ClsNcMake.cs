/*
 * Turns intermediate TMP text lines into NC program text and writes the result to the NC file.
 * Each entry method (NcMake, NcMake2, NcMake3D, NcMake3DZ, NcMakeTaper) copies settings from
 * ClsNcEnv and the start point into NcHfp and NcData. It then builds or reads the intermediate
 * lines, writes them to TMP files and passes them through NcEnv. Each line is expanded by
 * NcConvert/convert, which dispatches on the code from ChkNcHfpData either to the G00–G03
 * formatters or to HfpDataOut. NCP2/NCTP continuation lines are then merged, lines are optionally
 * numbered and wrapped in "%", and the file is saved. Shared state is the static GCode, NcHfp.pp
 * (the current position) and CtFCodeSet, so lines must be converted in program order. SetHfpStEd
 * must be called before NcTmpList, because HfpConvert reads StNo/EdNo from it.
 */
using ObvoZo.Cls2D;
using System;
using System.Collections;

namespace ObvoZo.NC
{
	
	/// <summary>
	/// Holds the output switches plus the position and modal state that carry from one converted
	/// line to the next; an instance is not meant to be used for two conversions at the same time.
	/// </summary>
	public class ClsNcMake
	{
		/// <summary>
		/// 文字列化に使用するデータ
		/// </summary>
		public ClsNcData NcData = new ClsNcData();
		/// <summary>
		/// Holds the current position pp, the arc and A-axis angles, the absolute/incremental
		/// flags, the start/end block numbers used by HfpConvert, and the block text lookup; every
		/// formatter reads and updates it.
		/// </summary>
		public ClsNcHfp NcHfp = new ClsNcHfp();
		/// <summary>
		/// When SwTaperCode is 1, the G01/G02/G03 formatters prepend its TaperOut text; convert
		/// adds its TaperCancel text before the block lines of ED/ME lines.
		/// </summary>
		public ClsNcTaper NcTaper = new ClsNcTaper();
		/// <summary>
		/// Formats one address word (axis letter plus value) from the previous and the new value,
		/// following the digit, absolute/incremental and suppression switches.
		/// </summary>
		private ClsNcStr NcStr = new ClsNcStr();
		/// <summary>
		/// When 1, convert reads field 7 of an arc line as the radius and the arc formatters emit
		/// an R word instead of I/J.
		/// </summary>
		public int SwNcR;
		/// <summary>
		/// When 1, convert reads field 8 of an arc line and the arc formatters emit a C word
		/// measured from NcHfp.pAng.
		/// </summary>
		public int SwNcC;
		/// <summary>
		/// When 1, strFCode is appended to the motion line on which CtFCodeSet has just reached 1.
		/// </summary>
		public int SwFCode;
		private const int SetNcR = 1;
		private const int SetNcC = 1;
		private const int SetFCode = 1;
		/// <summary>
		/// A value above 0 adds an A word to G01 output, built from field 4 of the line and
		/// compared with NcHfp.AAng.
		/// </summary>
		public int SwAxisA;
		/// <summary>
		/// Passed unchanged to every NcStr formatting call, except the CC centre lines of the
		/// alternate arc output, which always pass 1.
		/// </summary>
		public int SwValDelOFF;
		/// <summary>
		/// When 1, GcodeOut puts the G word on every motion line; when 0, it does so only when the
		/// code differs from the static GCode.
		/// </summary>
		public int SwGCodeModal;
		/// <summary>
		/// Counts motion lines (G01/G02/G03) since the last ST11 line, which resets it to 0, so the
		/// F word lands on the first cutting move after ST11. Starting from -1 with no ST11, the
		/// second cutting move gets it (-1→0→1).
		/// </summary>
		public int CtFCodeSet = -1;
		/// <summary>
		/// Passed to every NcStr formatting call.
		/// </summary>
		public int Sw0Suppress = 1;
		/// <summary>
		/// Feed word appended by convert; see SwFCode.
		/// </summary>
		public string strFCode = "F1000";
		/// <summary>
		/// Dmg selector values: DmgOn switches to the alternate output form, with "L"/"CC"/"C ...
		/// DR±" lines and 0-based line numbers, and no "%" lines.
		/// </summary>
		public static int DmgOff = 0;
		public static int DmgOn = 1;
		#region ====コンストラクタ==

		///		' <summary>
		///		'  コンストラクタ
		///		' </summary>
		///		' <remarks></remarks>
		///		'************************************************************/
		public ClsNcMake()
		{
			// Resets the position and modal state so that a fresh instance starts absolute, with
			// no remembered G code.
			this.Init();
		}
		/// <summary>
		/// Digit setting passed to every formatting call; each entry method overwrites it from
		/// NcEnv.SwNcKeta.
		/// </summary>
		public int SwNcKeta = 3;
		#endregion

		///		' <summary>
		///		'         '	データの初期化
		///		' </summary>
		///		' <remarks></remarks>
		///		'************************************************************/
		private void Init()
		{
			// -1 matches no G code index, so the next motion line always carries its G word. GCode
			// is static, so this also resets it for every other instance.
			GCode = -1;
			this.NcHfp.Init();
			this.NcData.Init();
			// 0 is absolute for both XY and UV; Set changes these afterwards.
			this.NcHfp.AbsInc = 0;
			this.NcHfp.UvAbsInc = 0;
			this.SwNcKeta = 3;
			this.Sw0Suppress = 1;
			this.SwGCodeModal = 0;
		}

		///		' <summary>
		///		' 絶対／増分設定
		///		' </summary>
		///		' <param name="AbsInc">0=絶対値 /1=増分値</param>
		///		' <param name="ChkUvInc">0=u/v絶対値 /1=u/v増分値</param>
		///		' <remarks></remarks>
		///		'************************************************************/
		public void Set(int AbsInc, int ChkUvInc)
		{
			// 0 = absolute, 1 = incremental; ChkUvInc applies only to the U/V words written by
			// ncOutG01UV.
			this.NcHfp.AbsInc = AbsInc;
			this.NcHfp.UvAbsInc = ChkUvInc;
		}

		//************************************************************
		/// <summary>
		/// ＮＣデータ生成
		/// </summary>
		/// <param name="sw">0=表示なし /1=表示</param>
		/// <param name="Dmg"></param>
		/// <param name="strTmps"></param>
		/// <param name="Type"></param>
		/// <param name="NcEnv"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ClsXYZ NcMake(int sw, int swTaper, int Dmg, ArrayList strTmps, ClsNcEnv NcEnv, int Type, ClsXYZ Sp)
		{
			// Settings from NcEnv are copied before any conversion, because every formatter reads
			// these fields.
			this.SwNcKeta = NcEnv.SwNcKeta;
			this.SwGCodeModal = NcEnv.SwGcodeModal;
			// Origin and current position both start at Sp, so the first incremental move is
			// measured from the start point.
			this.NcData.Org.Set(Sp);
			this.NcHfp.pp.Set(Sp);
			this.NcHfp.MovZ = NcEnv.MovZ;
			// Loads the block definitions from NcData/NcEnv into NcHfp before any line is
			// converted.
			this.NcHfp.SetNcHfp(this.NcData, NcEnv);
			//NCファイル名定義
			string strNcFlnm = ClsSystem.GeFlnmExtOff(this.NcData.NcDef.strNcFlnm, ".NC");

			string strHfpFlnm = ClsSystem.GetHfpFlnm(this.NcData.NcDef.strHfpFlnm, NcEnv);

			//NC 1ﾌｧｲﾙ名称定義
			strNcFlnm = ClsSystem.GetNcFlnm(this.NcData.NcDef.strNcFlnm, NcEnv);

			// NcList collects the main and last sections; with Type 61 it stays empty and the NC
			// file gets only the optional "%" lines.
			ClsNcList NcList = new ClsNcList();
			ClsNcList NcListA = new ClsNcList();
			if (Type != 61)
				{//ｻｲﾎﾟｯﾄ以外
				// Builds the cut with start block 0 and StChk 1, so the first ST10 line sets the
				// current position.
				NcListA = this.NcMakeCut(0, strTmps, NcEnv, Type, 1);
				NcList.Add(NcListA);
				}

			// List gathers main then last lines for conversion; List2 holds one section at a time
			// for its own TMP file.
			ArrayList List = new ArrayList();
			ArrayList List2 = new ArrayList();
			for (int i = 0; i < NcList.strListMain.Count; i++)
				{
				List.Add(NcList.strListMain[i]);
				List2.Add(NcList.strListMain[i]);
				}
			string FlnmX = ClsSystem.GetTmpFlnm("TmpTmpMain", NcEnv);
			ClsSystem.PutStringData(FlnmX, List2);
			// Cleared so that TmpTmpLast holds only the last section.
			List2.Clear();

			for (int i = 0; i < NcList.strListLast.Count; i++)
			{
				List.Add(NcList.strListLast[i]);
				List2.Add(NcList.strListLast[i]);
				}
			FlnmX = ClsSystem.GetTmpFlnm("TmpTmpLast", NcEnv);
			ClsSystem.PutStringData(FlnmX, List2);

			//TmpTmpﾌｧｲﾙに出力
			FlnmX = ClsSystem.GetTmpFlnm("TmpTmp", NcEnv);
			// The untransformed combined list is written first and then overwritten below with the
			// NcEnv-transformed version under the same name.
			ClsSystem.PutStringData(FlnmX, List);

			// NcEnv.TmpFileChange rewrites the intermediate lines; everything after this step,
			// including GetPoint, uses the rewritten list.
			List = NcEnv.TmpFileChange(List);
			ClsSystem.PutStringData(FlnmX, List);


			//NP0－原点出力
			this.NcHfp.SetHfpStEd(0, 0, 0);
			// StChk 1 lets an ST10 line set the current position instead of producing a move.
			ArrayList stCodeList = NcConvert(Dmg, List, 1);
			// Folds each NCP2 line into the line before it; see NcConvert(ArrayList, string).
			stCodeList = this.NcConvert(stCodeList, "NCP2,");
			//テーパー出力しない設定の場合は、余分なデータをCLEAR
			if (swTaper == 0 /*NC テーパ出力=NO*/ ){
				// With taper output off, NCTP lines are dropped before the merge, so nothing is
				// appended from them.
				stCodeList = this.NcListDelNcTp(stCodeList, "NCTP")	;
				}
			// Merges the remaining NCTP lines into the line before each.
			stCodeList = this.NcConvert(stCodeList, "NCTP,");

			if (Dmg == DmgOn)
			{
				// Line numbers are added only after both merges, so each number belongs to a
				// finished output line.
				stCodeList = GetDmgNo(stCodeList);

			}
			ArrayList FileList = new ArrayList();
			// The "%" start and end lines are written only in the normal form and only when NcEnv
			// asks for them.
			if (Dmg == DmgOff && NcEnv.PercentStart > 0)
				{
				FileList.Add("%");
				}
			for (int i = 0; i < stCodeList.Count; i++)
				{
				FileList.Add((string)stCodeList[i]);
				}
			if (Dmg == DmgOff && NcEnv.PercentEnd > 0)
				{
				FileList.Add("%");
				}
			// Writes the NC file; the TMP files written above stay on disk.
			ClsSystem.PutStringData(strNcFlnm, FileList);
			if (sw == 1)
			{
				// With sw 1 the finished file is opened in Notepad.
				System.Diagnostics.Process.Start("Notepad.Exe", strNcFlnm);
				}
			// Returns the point from the last line that passes the KakkoExist test in the
			// intermediate list, not in the NC output.
			ClsXYZ pp = GetPoint(List);
			return pp;
		}

		/// <summary>
		/// Same pipeline as NcMake, but the intermediate lines are read from the file strTmps,
		/// there is no NCTP handling, and bare G code lines are folded in by DeleteGcodeOnly.
		/// </summary>
		public ClsXYZ NcMake3D(int sw, int Dmg, string strTmps, ClsNcEnv NcEnv, ClsXYZ Sp)
		{
			this.SwNcKeta = NcEnv.SwNcKeta;
			this.NcData.Org.Set(Sp);
			this.NcHfp.pp.Set(Sp);
			this.NcHfp.SetNcHfp(this.NcData, NcEnv);
			this.NcHfp.MovZ = NcEnv.MovZ;
			// CutZ is also set here; SetNcHfp is called again afterwards, once MovZ and CutZ are
			// in place.
			this.NcHfp.CutZ = NcEnv.CutZ;
			this.NcHfp.SetNcHfp(this.NcData, NcEnv);
			//NCファイル名定義
			string strNcFlnm = ClsSystem.GeFlnmExtOff(this.NcData.NcDef.strNcFlnm, ".NC");

			string strHfpFlnm = ClsSystem.GetHfpFlnm(this.NcData.NcDef.strHfpFlnm, NcEnv);

			strNcFlnm = ClsSystem.GetNcFlnm(this.NcData.NcDef.strNcFlnm, NcEnv);

			ClsNcList NcList = new ClsNcList();
			this.NcHfp.SetHfpStEd(0, 0, 0);

			// Reads the prepared TMP file; it is converted as a whole, with no main/last split.
			ArrayList List = ClsSystem.GetStringData(0, strTmps);

			string FlnmX = ClsSystem.GetTmpFlnm("TmpTmp", NcEnv);
			ClsSystem.PutStringData(FlnmX, List);
			// NcEnv.TmpFileChange rewrites the lines before conversion, and the rewritten list
			// overwrites TmpTmp.
			List = NcEnv.TmpFileChange(List);
			ClsSystem.PutStringData(FlnmX, List);


			//NP0－原点出力
			ArrayList stCodeList = NcConvert(Dmg, List, 1);
			stCodeList = this.NcConvert(stCodeList, "NCP2,");

			// Lines that are only "G00".."G03" are removed and their code is put in front of the
			// next line.
			stCodeList = this.DeleteGcodeOnly(stCodeList);

			if (Dmg == DmgOn)
			{
				stCodeList = GetDmgNo(stCodeList);
			}
			ArrayList FileList = new ArrayList();
			if (Dmg == DmgOff && NcEnv.PercentStart > 0)
				{
				FileList.Add("%");
				}
			for (int i = 0; i < stCodeList.Count; i++)
				{
				FileList.Add(stCodeList[i]);
				}
			if (Dmg == DmgOff && NcEnv.PercentEnd > 0)
				{
				FileList.Add("%");
				}
			ClsSystem.PutStringData(strNcFlnm, FileList);
			if (sw == 1)
			{
				System.Diagnostics.Process.Start("Notepad.Exe", strNcFlnm);
			}
			ClsXYZ pp = GetPoint(List);
			return pp;
		}

		/// <summary>
		/// Same as NcMake3D except that the lines are rewritten by NcEnv.TmpFileChangeNoCutZ
		/// instead of TmpFileChange.
		/// </summary>
		public ClsXYZ NcMake3DZ(int sw, int Dmg, string strTmps, ClsNcEnv NcEnv, ClsXYZ Sp)
		{
			this.SwNcKeta = NcEnv.SwNcKeta;
			this.NcData.Org.Set(Sp);
			this.NcHfp.pp.Set(Sp);
			this.NcHfp.SetNcHfp(this.NcData, NcEnv);
			this.NcHfp.MovZ = NcEnv.MovZ;
			this.NcHfp.CutZ = NcEnv.CutZ;
			this.NcHfp.SetNcHfp(this.NcData, NcEnv);
			string strNcFlnm = ClsSystem.GeFlnmExtOff(this.NcData.NcDef.strNcFlnm, ".NC");

			string strHfpFlnm = ClsSystem.GetHfpFlnm(this.NcData.NcDef.strHfpFlnm, NcEnv);

			strNcFlnm = ClsSystem.GetNcFlnm(this.NcData.NcDef.strNcFlnm, NcEnv);

			ClsNcList NcList = new ClsNcList();
			this.NcHfp.SetHfpStEd(0, 0, 0);

			ArrayList List = ClsSystem.GetStringData(0, strTmps);

			string FlnmX = ClsSystem.GetTmpFlnm("TmpTmp", NcEnv);
			ClsSystem.PutStringData(FlnmX, List);
			// The NoCutZ variant of the NcEnv rewrite is the only difference from NcMake3D.
			List = NcEnv.TmpFileChangeNoCutZ(List);
			ClsSystem.PutStringData(FlnmX, List);


			//NP0－原点出力
			ArrayList stCodeList = NcConvert(Dmg, List, 1);
			stCodeList = this.NcConvert(stCodeList, "NCP2,");
			stCodeList = this.DeleteGcodeOnly(stCodeList);
			if (Dmg == DmgOn)
			{
				stCodeList = GetDmgNo(stCodeList);
			}
			ArrayList FileList = new ArrayList();
			if (Dmg == DmgOff && NcEnv.PercentStart > 0)
				{
				FileList.Add("%");
				}
			for (int i = 0; i < stCodeList.Count; i++)
				{
				FileList.Add((string)stCodeList[i]);
				}
			if (Dmg == DmgOff && NcEnv.PercentEnd > 0)
				{
				FileList.Add("%");
				}
			ClsSystem.PutStringData(strNcFlnm, FileList);
			if (sw == 1)
			{
				System.Diagnostics.Process.Start("Notepad.Exe", strNcFlnm);
			}
			ClsXYZ pp = GetPoint(List);
			return pp;
		}

		/// <summary>
		/// Prefixes each line with its 0-based index and a space: ["L X1", "C X2"] becomes ["0 L
		/// X1", "1 C X2"]; an empty list stays empty.
		/// </summary>
		private ArrayList GetDmgNo(ArrayList dList)
		{
			ArrayList dList2 = new ArrayList();
			int len = dList.Count;
			for (int i = 0; i < len; i++)
			{
				string dData = (string)dList[i];
				string NEW = i.ToString() + " " + dData;
				dList2.Add(NEW);
			}
			return dList2;
		}

		/// <summary>
		/// Converts a prepared ClsNcList whose main, last and second sections are concatenated in
		/// that order; output is always in the normal form, and the "%" lines depend only on NcEnv.
		/// </summary>
		public ClsXYZ NcMake2(int sw, int swTaper, ClsNcList NcList, ClsNcEnv NcEnv, int Type, ClsXYZ Sp)
		{
			this.SwNcKeta = NcEnv.SwNcKeta;
			this.NcData.Org.Set(Sp);
			this.NcHfp.pp.Set(Sp);
			this.NcHfp.SetNcHfp(this.NcData, NcEnv);
			string strNcFlnm = ClsSystem.GeFlnmExtOff(this.NcData.NcDef.strNcFlnm, ".NC");

			string strHfpFlnm = ClsSystem.GetHfpFlnm(this.NcData.NcDef.strHfpFlnm, NcEnv);

			strNcFlnm = ClsSystem.GetNcFlnm(this.NcData.NcDef.strNcFlnm, NcEnv);
			ClsNcList NcList2 = new ClsNcList();
			// Copies the caller's sections into a local list before they are concatenated.
			NcList2.Add(NcList);
			ClsArrayList List = new ClsArrayList();
			ClsArrayList List2 = new ClsArrayList();
			List.AddList(NcList2.strListMain);

			List2.AddList(NcList2.strListMain);
			string FlnmX = ClsSystem.GetTmpFlnm("TmpTmpMain", NcEnv);
			ClsSystem.PutStringData(FlnmX, List2);
			// Each section goes into its own TMP file (Main, Last, Scnd), while List keeps all
			// three in order.
			List2.Clear();

			List.AddList(NcList2.strListLast);
			List2.AddList(NcList2.strListLast);
			FlnmX = ClsSystem.GetTmpFlnm("TmpTmpLast", NcEnv);
			ClsSystem.PutStringData(FlnmX, List2);
			List2.Clear();

			List.AddList(NcList2.strListScnd);
			List2.AddList(NcList2.strListScnd);
			FlnmX = ClsSystem.GetTmpFlnm("TmpTmpScnd", NcEnv);
			ClsSystem.PutStringData(FlnmX, List2);

			ClsNcList NcList2_2 = new ClsNcList();
			// The combined list is put into a ClsNcList so that the ST10 and ST60 rewrites of
			// ListMainChangeST10/ST60 can be applied to it.
			NcList2_2.strListMain = List;
			NcList2_2.ListMainChangeST10();
			NcList2_2.ListMainChangeST60();
			List.Clear();
			List.AddList(NcList2_2.strListMain);

			FlnmX = ClsSystem.GetTmpFlnm("TmpTmp", NcEnv);
			// TmpTmp gets the rewritten combined list; unlike NcMake, no NcEnv rewrite is applied
			// here.
			ClsSystem.PutStringData(FlnmX, List);
			//NP0－原点出力
			this.NcHfp.SetHfpStEd(0, 0, 0);

			ArrayList FileStr = new ArrayList();
			if (NcEnv.PercentStart > 0)
				{
				FileStr.Add("%");
				}

			// StChk 1 lets an ST10 line set the current position, as in NcMake.
			ArrayList stCodeList = NcConvert(DmgOff, List, 1);

			stCodeList = this.NcConvert(stCodeList, "NCP2,");
			if (swTaper == 0) {
				stCodeList = this.NcListDelNcTp(stCodeList, "NCTP");
			}

			stCodeList = this.NcConvert(stCodeList, "NCTP,");
			// Bare G code lines are folded in only after both merges.
			stCodeList = this.DeleteGcodeOnly(stCodeList);

			for (int i = 0; i < stCodeList.Count; i++)
				{
				FileStr.Add(stCodeList[i]);
				}
			if (NcEnv.PercentEnd > 0)
				{
				FileStr.Add("%");
				}
			ClsSystem.PutStringData(strNcFlnm, FileStr);
			if (sw == 1)
			{
				System.Diagnostics.Process.Start("Notepad.Exe", strNcFlnm);
			}
			ClsXYZ pp = GetPoint(List);
			return pp;
		}

		/// <summary>
		/// Walks from the last line down to index 1; index 0 is never examined. The first line
		/// where ClsValue.KakkoExist returns more than 0 supplies the point via GetKakkoData(0,
		/// line). If no line matches, or the list has fewer than two lines, a default ClsXYZ is
		/// returned.
		/// </summary>
		private ClsXYZ GetPoint(ArrayList strList)
		{
			ClsXYZ pp = new ClsXYZ();
			int cnt = strList.Count;
			for (int i = cnt - 1; i > 0; i--)
			{
				string dat = (string)strList[i];
				if (ClsValue.KakkoExist(dat) > 0)
				{
					string strT = ClsValue.GetKakkoData(0, dat);
					pp.Load(strT);
					break;
				}
			}
			return pp;
		}
		//************************************************************
		/// <summary>
		/// テーパデータ作成
		/// </summary>
		/// <param name="strTmps">ＴＭＰファイル名称</param>
		/// <param name="NcEnv"></param>
		/// <param name="Type"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public int NcMakeTaper(ArrayList strTmps, ClsNcEnv NcEnv, int Type)
		{
			// Only Type 21 produces a body: strTmps[0] and strTmps[1] are read line by line in
			// pairs, and each pair becomes one move with U/V words. The file is always opened in
			// Notepad, and the return value is always 0.
			this.SwNcKeta = NcEnv.SwNcKeta;
			// Block numbers are reset and NcHfp is reloaded from the HFP and NC file names, with
			// the NC name and the offset set as items 1 and 2.
			this.NcHfp.HfpStEdInit();
			int sw = 0;
			string strNcFlnm = ClsSystem.GeFlnmExtOff(this.NcData.NcDef.strNcFlnm, ".NC");

			string strHfpFlnm = ClsSystem.GetHfpFlnm(this.NcData.NcDef.strHfpFlnm, NcEnv);

			this.NcHfp.Init(strHfpFlnm, strNcFlnm);
			this.NcHfp.Set(1, strNcFlnm);
			this.NcHfp.Set(2, this.NcData.NcDef.Offset);
			strNcFlnm = ClsSystem.GetNcFlnm(this.NcData.NcDef.strNcFlnm, NcEnv);
			ArrayList OutList = new ArrayList();

			ArrayList TmpList = new ArrayList();
			if (NcEnv.PercentStart > 0)
				{
				OutList.Add("%");
				}

			if (Type == 21)
			{
				int NoA;
				int NoB;
				NoB = 0;
				NoA = 0;
				string strB = (string)strTmps[0];
				string strA = (string)strTmps[1];
				// Side 0 with start and end block 0 for the taper body.
				this.NcHfp.SetHfpStEd(0, NoB, NoA);
				// Line i of the second name is paired with line i of the first, so the first file
				// needs at least as many lines as the second, or the index read fails.
				TmpList = this.NcOutListTp(strB, strA);
				TmpList = this.NcConvert(TmpList, "NCP2,");

				// As in NcMake, NCP2 lines and then NCTP lines are merged into the line before
				// each; there is no swTaper filter here.
				TmpList = NcConvert(TmpList, "NCTP,");
				for (int i = 0; i < TmpList.Count; i++)
					{
					OutList.Add(TmpList[i]);
					}
			}
			if (NcEnv.PercentEnd > 0)
				{
				OutList.Add("%");
				}
			ClsSystem.PutStringData(strNcFlnm, OutList);
			System.Diagnostics.Process.Start("Notepad.Exe", strNcFlnm);

			return sw;
		}

		//************************************************************
		/// <summary>
		/// 切断データ作成
		/// </summary>
		/// <param name="StNo"></param>
		/// <param name="strTmps">ＴＭＰファイル名称</param>
		/// <param name="NcEnv"></param>
		/// <param name="Type"></param>
		/// <param name="StChk"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ClsNcList NcMakeCut(int StNo, ArrayList strTmps, ClsNcEnv NcEnv, int Type, int StChk)
		{
			// Picks the cut generator by Type: 11 is a single pass, 31/32 repeat one or two TMP
			// files, and 33/34/35 build per-file repeats. Any other Type returns an empty
			// ClsNcList, and Type 11 fills only the main section.
			this.SwNcKeta = NcEnv.SwNcKeta;
			ClsNcList NcList = new ClsNcList();
			ClsNcList NcList2 = new ClsNcList();
			//==List　カット、repeat=１、リピート2、クロス
			if (Type == 11)
			{
				NcList.strListMain = this.NcTmp2D(StNo, (string)strTmps[0], StChk);
				NcList2.Add(NcList);
			}
			else if (Type == 31)
			{
			// The repeat count comes from NcData.NcDef.CutNo, not from a parameter.
			NcList = this.NcTmp2DRpt1(StNo, NcData.NcDef.CutNo, strTmps, StChk);
			NcList2.Add(NcList);
			}
			else if (Type == 32)
			{
				NcList = this.NcTmp2DRpt2(StNo, NcData.NcDef.CutNo, strTmps, StChk);
				NcList2.Add(NcList);
			}
			else if (Type == 33)
			{
				NcList = this.NcTmpCtRpt1(StNo, NcData.NcDef.CutNo, strTmps, StChk);
				NcList2.Add(NcList);
			}
			else if (Type == 34)
			{
				NcList = this.NcTmpCtRpt2(StNo, NcData.NcDef.CutNo, strTmps, StChk);
				NcList2.Add(NcList);
			}
			else if (Type == 35)
			{
				NcList = this.NcTmpCtRpt3(StNo, NcData.NcDef.CutNo, strTmps, StChk);
				NcList2.Add(NcList);
			}
			return NcList2;
		}

		//************************************************************
		/// <summary>
		/// カット作成
		/// </summary>
		/// <param name="StNo"></param>
		/// <param name="strTmps"></param>
		/// <param name="NcEnv"></param>
		/// <param name="Type"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ClsNcList NcMakeCutMain(int StNo, ArrayList strTmps, ClsNcEnv NcEnv, int Type)
		{
			// Like NcMakeCut, but it fills only the main section and adds Type 15, which converts
			// strTmps[0] once with block numbers 60/60.
			this.SwNcKeta = NcEnv.SwNcKeta;
			ClsNcList NcList = new ClsNcList();
			ArrayList tmps = new ArrayList();

			//==List　カット、repeat=１、リピート2、クロス
			if (Type == 11)
			{
				tmps = this.NcTmp2D(StNo, (string)strTmps[0], 0);
				for (int i = 0; i < tmps.Count; i++)
					{
					NcList.strListMain.Add(tmps[i]);
					}
			}
			else if (Type == 31)
			{
				tmps = this.NcTmp2DRpt1Main(StNo, NcData.NcDef.CutNo, strTmps);
				for (int i = 0; i < tmps.Count; i++)
					{
					NcList.strListMain.Add(tmps[i]);
					}
			}
			else if (Type == 32)
			{
				tmps = this.NcTmp2DRpt2Main(StNo, NcData.NcDef.CutNo, strTmps);
				for (int i = 0; i < tmps.Count; i++)
					{
					NcList.strListMain.Add(tmps[i]);
					}
			}
			else if (Type == 33)
			{
				tmps = this.NcTmpCtRpt1Main(StNo, NcData.NcDef.CutNo, strTmps);
				for (int i = 0; i < tmps.Count; i++)
					{
					NcList.strListMain.Add(tmps[i]);
					}
			}
			else if (Type == 34)
			{
				tmps = this.NcTmpCtRpt2Main(StNo, NcData.NcDef.CutNo, strTmps);
				for (int i = 0; i < tmps.Count; i++)
					{
					NcList.strListMain.Add(tmps[i]);
					}
			}
			else if (Type == 35)
			{
				tmps = this.NcTmpCtRpt3Main(StNo, NcData.NcDef.CutNo, strTmps);
				for (int i = 0; i < tmps.Count; i++)
					{
					NcList.strListMain.Add(tmps[i]);
					}
			}
			else if (Type == 15)
			{
				// ct is fixed at 1, so the single pass uses block numbers 60/60.
				tmps = this.NcTmp2DNoOffset(StNo, 1, strTmps);
				for (int i = 0; i < tmps.Count; i++)
					{
					NcList.strListMain.Add(tmps[i]);
					}
			}


			return NcList;
		}

		//************************************************************
		/// <summary>
		/// 切断データ作成（LAST）
		/// </summary>
		/// <param name="StNo"></param>
		/// <param name="strTmp"></param>
		/// <param name="NcEnv"></param>
		/// <param name="Type"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ArrayList NcMakeCutLast(int StNo, string strTmp, ClsNcEnv NcEnv, int Type)
		{
			// Returns only the last section for the given Type. Types 31, 33 and 35 share the
			// repeat-1 ending, and 32 and 34 share the repeat-2 ending; Type 11 converts the whole
			// file with StChk 0, and any other Type gives an empty list.
			this.SwNcKeta = NcEnv.SwNcKeta;
			ArrayList sw = new ArrayList();
			ArrayList tmps = new ArrayList();
			//==List　カット、repeat=１、リピート2、クロス
			if (Type == 11)
			{
				tmps = this.NcTmp2D(StNo, strTmp,0);
				for (int i = 0; i < tmps.Count; i++)
					{
					sw.Add(tmps[i]);
					}
			}
			else if (Type == 31)
			{
				tmps = this.NcTmp2DRpt1Last(NcData.NcDef.CutNo, strTmp);
				for (int i = 0; i < tmps.Count; i++)
					{
					sw.Add(tmps[i]);
					}
			}
			else if (Type == 32)
			{
				tmps = this.NcTmp2DRpt2Last( StNo,NcData.NcDef.CutNo, strTmp);
				for (int i = 0; i < tmps.Count; i++)
					{
					sw.Add(tmps[i]);
					}
			}
			else if (Type == 33)
			{
				tmps = this.NcTmp2DRpt1Last(NcData.NcDef.CutNo, strTmp);
				for (int i = 0; i < tmps.Count; i++)
					{
					sw.Add(tmps[i]);
					}
			}
			else if (Type == 34)
			{
				tmps = this.NcTmp2DRpt2Last(StNo, NcData.NcDef.CutNo, strTmp);
				for (int i = 0; i < tmps.Count; i++)
					{
					sw.Add(tmps[i]);
					}
			}
			else if (Type == 35)
			{
				tmps = this.NcTmp2DRpt1Last(NcData.NcDef.CutNo, strTmp);
				for (int i = 0; i < tmps.Count; i++)
					{
					sw.Add(tmps[i]);
					}
			}

			return sw;
			}

		//************************************************************
		/// <summary>
		/// 文字列化
		/// </summary>
		/// <param name="NcTmpList"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ArrayList NcConvert(int Dmg, ArrayList NcTmpList, int StChk)
		{
			// Expands every intermediate line into zero or more output lines. Lines are uppercased
			// before the prefix tests and before convert. Lines starting with ST10, ORG, ST20,
			// ST30, ST40 or MS20 first reset NcHfp's condition count.
			ArrayList Tkak = new ArrayList();
			for (int i = 0; i < NcTmpList.Count; i++)
				{
				string NcTmp = (string)NcTmpList[i];
				NcTmp = NcTmp.ToUpper();

				ArrayList TmpN = new ArrayList();
				if (NcTmp.StartsWith("ST10") || NcTmp.StartsWith("ORG")  || NcTmp.StartsWith("ST20") || NcTmp.StartsWith("ST30") || NcTmp.StartsWith("ST40") || NcTmp.StartsWith("MS20"))
					{
					this.NcHfp.InitConditionCount();

					}

				TmpN = convert(Dmg, NcTmp, StChk);
				for (int j = 0; j < TmpN.Count; j++)
					{
					Tkak.Add(TmpN[j]);
					}
				}
			return Tkak;
			}

		///		' <summary>
		///		'NCデータを作成
		///		' </summary>
		///		' <param name="strList"></param>
		///		' <param name="str"></param>
		///		' <returns></returns>
		///		' <remarks></remarks>
		///		'**********************************************************************/
		public ArrayList NcConvert(ArrayList strList, string str)
		{
			// Drops every line that starts with str and appends it, minus every occurrence of str,
			// to the line just before it. Only the first of several such lines in a row is kept,
			// and a prefixed first line is dropped. Example with "NCP2,": ["G01X1.", "NCP2,M08",
			// "NCP2,M09", "Y2."] → ["G01X1.M08", "Y2."].
			ArrayList NewStrList = new ArrayList();
			int len = strList.Count;
			for (int i = 0; i < len; i++)
			{
				string srtOld = (string)strList[i];
				if (srtOld.StartsWith(str) == false)
				{
					int z = i + 1;
					if (z < len)
					{
						string strNext = (string)strList[z];
						if (strNext.StartsWith(str) == true)
						{
							srtOld = srtOld + strNext.Replace(str, "");
						}
					}
					NewStrList.Add(srtOld);
				}
			}
			return NewStrList;
		}

		/// <summary>
		/// Keeps only the lines that do not start with str; order is kept, and the input list is
		/// left unchanged.
		/// </summary>
		public ArrayList NcListDelNcTp(ArrayList strList, string str)
		{
			ArrayList NewStrList = new ArrayList();
			foreach (string _dat in strList)
				{
				if (_dat.StartsWith(str) == false)
					{
					NewStrList.Add(_dat);
					}
				}
			return NewStrList;
			}

		/// <summary>
		/// Reads a TMP file and passes each raw line to convert, without the ST/ED substitution of
		/// NcTmpList.
		/// </summary>
		private ArrayList NcOutList(int Dmg, string strTmp,int StChk)
		{
			ArrayList NcTmp = new ArrayList();
			NcTmp = ClsSystem.GetStringData(strTmp);
			ArrayList Tkak = new ArrayList();
			for (int i = 0; i < NcTmp.Count; i++)
				{
				string strTmp1 = (string)NcTmp[i];
				ArrayList TmpN = new ArrayList();
				TmpN = this.convert(Dmg, strTmp1,  StChk);
				for (int j = 0; j < TmpN.Count; j++)
					{
					Tkak.Add(TmpN[j]);
					}
				}
			return Tkak;
		}

		///		' <summary>
		///		' ＴＭＰファイルオープン
		///		' </summary>
		///		' <param name="strTmp">ＴＭＰファイル名称</param>
		///		' <returns></returns>
		///		'************************************************************/
		private ArrayList NcTmpList( string strTmp, int StChk)
		{
			// Reads a TMP file and replaces its ST10/ST11/ED10/ED11 tokens with block text chosen
			// by the current StNo/EdNo. The caller must set those first with SetHfpStEd; the lines
			// are returned unconverted.
			ArrayList NcTmp = new ArrayList();
			NcTmp = ClsSystem.GetStringData(strTmp);
			ArrayList tmpList = new ArrayList();
			for (int i = 0; i < NcTmp.Count; i++)
				{
				string strTmp1 = (string)NcTmp[i];
				string strTmp2 = this.HfpConvert(this.NcHfp, strTmp1);
				tmpList.Add(strTmp2);
				}
			return tmpList;
		}

		//************************************************************
		/// <summary>
		/// clsメモリ内で変換
		/// </summary>
		/// <param name="strB"></param>
		/// <param name="strA"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		private ArrayList NcOutListTp(string strB, string strA)
		{
			// Pairs line i of strA with line i of strB and converts each pair with convertTp; strB
			// must have at least as many lines as strA.
			ArrayList NcTmpA = new ArrayList();
			ArrayList NcTmpB = new ArrayList();
			NcTmpA = ClsSystem.GetStringData(strA);
			NcTmpB = ClsSystem.GetStringData(strB);
			ArrayList Tkak = new ArrayList();
			for (int i = 0; i < NcTmpA.Count; i++)
			{
				string strTmp1 = (string)NcTmpA[i];
				string TeiHen = (string)NcTmpB[i];
				ArrayList TmpN = new ArrayList();
				TmpN = this.convertTp(this.NcHfp, TeiHen, strTmp1);
				for (int j = 0; j < TmpN.Count; j++)
				{
					Tkak.Add(TmpN[j]);
				}
			}
			return Tkak;
		}

		///		' <summary>
		///		' ＴＭＰファイルオープン
		///		' </summary>
		///		' <param name="strTmp">ＴＭＰファイル名称</param>
		///		' <returns></returns>
		///		'************************************************************/
		private ArrayList NcTmpListTp(string strB, string strA)
		{
			// Same pairing as NcOutListTp: line i of strA with line i of strB through convertTp.
			ArrayList NcTmpA = new ArrayList();
			ArrayList NcTmpB = new ArrayList();
			NcTmpA = ClsSystem.GetStringData(strA);
			NcTmpB = ClsSystem.GetStringData(strB);
			ArrayList Tkak = new ArrayList();
			for (int i = 0; i < NcTmpA.Count; i++)
			{
				string strTmp1 = (string)NcTmpA[i];
				string TeiHen = (string)NcTmpB[i];
				ArrayList TmpN = new ArrayList();
				TmpN = this.convertTp(this.NcHfp, TeiHen, strTmp1);
				for (int j = 0; j < TmpN.Count; j++)
				{
					Tkak.Add(TmpN[j]);
				}
			}
			return Tkak;
		}

		//************************************************************
		/// <summary>
		/// 文字列化
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ArrayList convert(int Dmg, string strData,int StChk)
		{
			// Builds the output for one intermediate line. ChkNcHfpData returns 0 for a rapid
			// move, 1 for a linear move, 2/3 for arcs, 500/501/510 for passed-through text, and
			// another positive code for a block produced by HfpDataOut. ep is loaded in mode 0
			// before any branch, and the formatters move NcHfp.pp forward to it.
			ArrayList NcList = new ArrayList();
			string strTmp = strData.ToUpper();
			ClsXYZ cp = new ClsXYZ();
			ClsXYZ ep = new ClsXYZ();
			ep.Load(0, strData);
			// Only at the first pass (StChk 1) does an ST10 line set the current position, so the
			// next move counts from there.
			if (StChk == 1 && strData.StartsWith("ST10"))
				{
				this.NcHfp.pp.Set(ep);
				}

			// Restarts the feed count so that the next cutting move carries strFCode when SwFCode
			// is 1.
			if (strData.StartsWith("ST11"))
				{
				CtFCodeSet = 0;
				}
			ClsXYZ origin;
			// An ORG line sets a new origin in NcData and in NcHfp before this line's own check
			// code is handled.
			if (strData.StartsWith("ORG"))
				{
				origin = new ClsXYZ();
				origin.Load(0, strData);
				this.NcData.Org.Set(origin);

				this.NcHfp.SetOrgP(origin);
				this.NcHfp.SetOrgXYZ(Dmg, this.SwNcKeta, origin);
				}

			int swK = 0;
			int Cchk = this.NcHfp.ChkNcHfpData(this.NcHfp.StNo, this.NcHfp.EdNo, strData);


			if (Cchk == 0)
				{
				swK = 1;
				if (Dmg == 1)
					{
					strTmp = this.ncOutG00Dmg(this.NcHfp, ep);
					}
				else
					{
					strTmp = this.ncOutG00(this.NcHfp, ep);
					}
				}
			else if (Cchk == 1)
			{
				swK = 1;
				// Fields 4 and 5 of a linear line are the A-axis value and the taper value passed
				// to the G01 formatter.
				double cTh = ClsValue.GetDoubleCommaPos(strData, 4);
				double th = ClsValue.GetDoubleCommaPos(strData, 5);
				if (Dmg == 1)
					{
					strTmp = this.ncOutG01Dmg(this.NcHfp, ep, cTh, th);
					}
				else
					{
					strTmp = this.ncOutG01(this.NcHfp, ep, cTh, th);
					}
				this.CtFCodeSet++;
				}
			else if (Cchk == 2 || Cchk == 3)

			{
				swK = 1;
				this.CtFCodeSet++;
				// Arc centre loaded in mode 1; fields 7 and 8 are read only when the R and C
				// switches are on, and field 9 is the taper value.
				cp.Load(1, strData);
				double yy = 0;
				double CC = 0;
				if(this.SwNcR == 1) yy = ClsValue.GetDoubleCommaPos(strData, 7);
				if (this.SwNcC == 1) CC = ClsValue.GetDoubleCommaPos(strData, 8);
				double Tth = ClsValue.GetDoubleCommaPos(strData, 9);
				if (Cchk == 2)
				{
					if (Dmg == 1)
					{
						// The alternate arc output gives two lines: the centre line is added at
						// once, and the end line goes through the feed and empty checks below.
						ArrayList strL = this.ncOutG02Dmg(this.NcHfp, cp, ep, yy, CC, Tth);
						NcList.Add(strL[0]);
						strTmp = (string)strL[1];
					}
					else
						{
					strTmp = this.ncOutG02(this.NcHfp, cp, ep, yy, CC, Tth);
						}

				}

				if (Cchk == 3)
				{
					if (Dmg == 1)
					{
						ArrayList strL = this.ncOutG03Dmg(this.NcHfp, cp, ep, yy, CC, Tth);
						NcList.Add(strL[0]);
						strTmp = (string)strL[1];
					}
					else
						{
					strTmp = this.ncOutG03(this.NcHfp, cp, ep, yy, CC, Tth);
					}

				}

			}
			else if (Cchk == 500)
				{
				swK = 1;
				// Codes 500/501/510 pass through field 4 of the line; 501 and 510 add a prefix so
				// that NcConvert(list, prefix) can later merge them into the line before.
				strTmp = this.ncNcp(strData);
				}
			else if (Cchk == 501)
				{
				swK = 1;
				strTmp = "NCP2," + this.ncNcp(strData);
				}
			else if (Cchk == 510)
				{
				swK = 1;
				strTmp = "NCTP," + this.ncNcp(strData);
				}

			if (swK == 1)
			{
				// Example: after ST11 sets CtFCodeSet to 0, the next G01 raises it to 1 and gets "
				// F1000" with the default strFCode; later moves do not.
				if (SwFCode == 1 && CtFCodeSet == 1)
					{
					strTmp = strTmp + " " + strFCode;
					}
				// An empty result, such as a move to the same point with zero suppression on, adds
				// no line.
				if (strTmp.Length > 0)
					{
					NcList.Add(strTmp);
					}
				}
			else if (Cchk > 0)
				{
				// A block is written between moves, so the remembered G code is cleared and the
				// next move restates its G word.
				GCode = -1;
				ArrayList HfpTmp  = new ArrayList();
				//OffCod=NcData.NcDef.Offset出し分け
				//ST行は、+工具補正
				//ED行は、＋開始工具補正
				this.NcHfp.OffCod = NcData.NcDef.Offset;
				if (strData.StartsWith("ST") || strData.StartsWith ("ED") || strData.StartsWith("MS") || strData.StartsWith("ME"))
					{
					// ST/ED/MS/ME lines take the tool offset from field 5; other block lines use
					// NcData.NcDef.Offset.
					this.NcHfp.OffCod = ClsValue.GetIntCommaPos(strData,5);
					}
				HfpTmp = this.NcHfp.HfpDataOut(Dmg,this.SwNcKeta, this.NcData, Cchk, ep, ep);
				// NcHfp.ChkXYZ above 0 means the block moved the tool, so the current position
				// follows ep.
				if (this.NcHfp.ChkXYZ > 0)
					{
					this.NcHfp.pp.Set(ep);
					}

				if (strData.StartsWith("ED") || strData.StartsWith("ME"))
					{
					// On ED/ME lines, the taper cancel text goes before the block's own lines.
					string str = this.NcTaper.TaperCancel();
					if (str.Length > 0)
						{
						NcList.Add(str);
					}
				}
				for (int j = 0; j < HfpTmp.Count; j++)
				{
					NcList.Add(HfpTmp[j]);
				}

			}

			return NcList;
		}
		/// <summary>
		/// 文字列化
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public string HfpConvert(ClsNcHfp CNcHfp,string strData)
		{
			// Replaces one ST10/ST11/ED10/ED11 token with the block text keyed by the base plus
			// this instance's StNo or EdNo. Example: StNo 50 turns ST10 into entry 60. Other lines
			// are returned uppercased only.
			string strTmp = strData.ToUpper();
			int Cchk = CNcHfp.ChkNcHfpData(0, 0, strTmp);
			if (Cchk == 10)
				{
				// The offset comes from this.NcHfp even when a different ClsNcHfp is passed in as
				// CNcHfp.
				string strTmp10 = CNcHfp.GetHfpData(10 + this.NcHfp.StNo);
				strTmp = strTmp.Replace("ST10", strTmp10);
				}
			if (Cchk == 11)
				{
				string strTmp11 = CNcHfp.GetHfpData(11 + this.NcHfp.StNo);
				strTmp = strTmp.Replace("ST11", strTmp11);
				}
			if (Cchk == 110)
				{
				string strTmpB10 = CNcHfp.GetHfpData(110 + this.NcHfp.EdNo);
				strTmp = strTmp.Replace("ED10", strTmpB10);
				}
			if (Cchk == 111)
				{
					string strTmpB11 = CNcHfp.GetHfpData(111 + this.NcHfp.EdNo);
					strTmp = strTmp.Replace("ED11", strTmpB11);
				}

			return strTmp;
		}

		//************************************************************
		/// <summary>
		/// 文字列化
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		private ArrayList convertTp(ClsNcHfp CNcHfp,string strDatA, string strDatB)
		{
			// Called with the line from the first file of the pair as strDatA and the line from
			// the second as strDatB. Code 0 gives a rapid move to strDatA's point, and code 1
			// gives G01 to it with U/V equal to strDatB's point minus strDatA's point. Other
			// positive codes go to HfpDataOut with both points.
			ArrayList NcList = new ArrayList();
			string strTmp = strDatA.ToUpper();
			ClsXYZ cp = new ClsXYZ();
			cp.Load(0, strDatA);
			ClsXYZ ep = new ClsXYZ();
			ep.Load(0, strDatB);

			ClsXYZ origin = new ClsXYZ();
			int swK = 0;
			int Cchk = CNcHfp.ChkNcHfpData(this.NcHfp.StNo, this.NcHfp.EdNo, strDatA);
			if (Cchk == 0)
			{
				swK = 1;
				strTmp = this.ncOutG00(this.NcHfp, cp);
			}
			else if (Cchk == 1)
			{
				swK = 1;
				// ep here is strDatB's point, which ncOutG01UV uses as the U/V source.
				strTmp = this.ncOutG01UV(this.NcHfp, cp, ep);
			}
			if (swK == 1)
			{
				if (strTmp.Length > 0)
				{
					NcList.Add(strTmp);
				}
			}
			else if (Cchk > 0)
			{
				ArrayList HfpTmp  = new ArrayList();

				HfpTmp = CNcHfp.HfpDataOut(DmgOff,this.SwNcKeta, this.NcData, Cchk, cp, ep);
				for (int j = 0; j < HfpTmp.Count; j++)
				{
					NcList.Add(HfpTmp[j]);
				}

			}
			return NcList;
		}

		///		' <summary>
		///		' 文字列化
		///		' </summary>
		///		' <param name="str"></param>
		///		' <returns></returns>
		///		' <remarks></remarks>
		///		'**********************************************************************/
		public ArrayList convertMes(int Dmg, ClsNcHfp CNcHfp, string strData)
		{
			// swK stays 0, so only the HfpDataOut branch can run. Any positive check code gives
			// its block lines with a default point for both positions; a zero or negative code
			// gives an empty list.
			ArrayList NcList = new ArrayList();
			string strTmp = strData.ToUpper();
			ClsXYZ cp = new ClsXYZ();
			ClsXYZ ep = new ClsXYZ();

			int swK = 0;
			int Cchk = CNcHfp.ChkNcHfpData(this.NcHfp.StNo, this.NcHfp.EdNo, strData);

			if (swK == 1)
			{
					if (strTmp.Length > 0)
					{
						NcList.Add(strTmp);
					}

			}
			else if (Cchk > 0)
			{
				ArrayList HfpTmp  = new ArrayList();
				HfpTmp = CNcHfp.HfpDataOut(Dmg, this.SwNcKeta, this.NcData, Cchk, ep, ep);
				for (int j = 0; j < HfpTmp.Count; j++)
				{
					NcList.Add(HfpTmp[j]);
				}

			}
			return NcList;
		}

		/// <summary>
		///  
		///		' G00文字列作成
		///		
		///		' </summary>
		///		' <param name="ep"></param>
		///		' <returns></returns>
		///		' <remarks></remarks>
		public string ncOutG00(ClsNcHfp NcHfp, ClsXYZ ep)
		{
			// Writes only the axis words that ChkNcStr reports as changed against NcHfp.pp, then
			// moves pp to ep. If no word results, the empty string is returned without a G word,
			// and GCode is left unchanged.
			string str;
			str = "";

			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			NcHfp.pp.Set(ep);
			if (str.Length > 0)
			{
				str = GcodeOut(str, 0);
				GCode = 0;
				}


			return str;
		}

		/// <summary>
		/// Puts the G word for index Gcode (0..3) in front of str when modal output is on or when
		/// the code differs from the static GCode, then remembers Gcode. Example: GCode 1 and a G01
		/// call with "X5." gives "X5."; a G00 call next gives "G00X5.". An index outside 0..3
		/// throws.
		/// </summary>
		private string GcodeOut(string str, int Gcode)
		{
			string strGCode = str;
			string[] strG;
			strG = new string[] { "G00", "G01", "G02", "G03" };
			if (this.SwGCodeModal == 1)
			{
				strGCode = strG[Gcode] + str;
			} else if (GCode != Gcode) {
				strGCode = strG[Gcode] + str;
			}
			GCode = Gcode;
			return strGCode;
		}

		///		' G00文字列作成
		///		' </summary>
		///		' <param name="ep"></param>
		///		' <returns></returns>
		///		' <remarks></remarks>
		public string ncOutG00Dmg(ClsNcHfp NcHfp, ClsXYZ ep)
			{
			// The "L " line is returned even with no changed axis, and GCode is set to 0 either
			// way.
			string str;
			str = "L ";
			string strT = "";
			strT = this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			if(strT.Length>0) str = str + " " + strT;
			strT = this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			if(strT.Length>0) str = str + " " + strT;
			strT = this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			if(strT.Length>0) str = str + " " + strT;
			NcHfp.pp.Set(ep);
			GCode = 0;
			return str;
		}

		///		' G01文字列作成
		///		' </summary>
		///		' <param name="ep"></param>
		///		' <returns></returns>
		///		' <remarks></remarks>
		public string ncOutG01(ClsNcHfp NcHfp, ClsXYZ ep, double cTh, double th)
			{
			string str;
			str = "";
			string str2 = "";
			// Taper text comes before the G01 word and is kept even when no axis changed.
			if (NcTaper.SwTaperCode == 1) str2 += this.NcTaper.TaperOut(th);
			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);

			if(this.SwAxisA > 0)
				{
				str += this.NcStr.ncDataToStrX(this.SwNcKeta,"A", NcHfp.AbsInc, NcHfp.AAng, cTh,this.Sw0Suppress,this.SwValDelOFF);
				}

			NcHfp.pp.Set(ep);

			// AAng is updated even with SwAxisA at 0, so a later A word counts from the last value
			// read.
			NcHfp.AAng = cTh;
			if (str.Length > 0)
				{
				str = GcodeOut(str,1);
				GCode = 1;
				}
			str2 += str;
			return str2;
		}

///		' G01文字列作成
///		' </summary>
///		' <param name="ep"></param>
///		' <returns></returns>
///		' <remarks></remarks>
	public string ncOutG01Dmg(ClsNcHfp NcHfp, ClsXYZ ep, double cTh, double th)
		{
		// X/Y/Z use the Dmg formatter but A uses the normal one; the "L  " prefix is added only
		// when some word exists, and GCode becomes 1 in any case.
		string str;
		str = "";
		string strT = "";
		strT = this.NcStr.ncDataToStrXDmg(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
		if (strT.Length > 0) str = str + " " + strT;
		strT = this.NcStr.ncDataToStrXDmg(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
		if (strT.Length > 0) str = str + " " + strT;
		strT = this.NcStr.ncDataToStrXDmg(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
		if (strT.Length > 0) str = str + " " + strT;
		if(this.SwAxisA > 0)
			{
			strT = this.NcStr.ncDataToStrX(this.SwNcKeta,"A", NcHfp.AbsInc, NcHfp.AAng, cTh,this.Sw0Suppress,this.SwValDelOFF);
			if(strT.Length > 0) str = str + " " + strT;
			}
		NcHfp.pp.Set(ep);

		NcHfp.AAng = cTh;
		if (str.Length > 0)
			{
			str = "L  " + str;
			}
			GCode = 1;
		return str;
		}


		//取付位置データ
		public string ncOutG01UV(ClsNcHfp NcHfp, ClsXYZ ep,ClsXYZ uv)
			{
			// Writes X/Y for the lower point ep and U/V for uv minus ep, measured from NcHfp.up in
			// the UvAbsInc mode. Example: ep (10,0), uv (12,1) gives tuv (2,1).
			string str;
			str = "";
			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			str += this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			ClsXYZ tuv = new ClsXYZ();
			tuv.Set(uv);
			tuv.minus(ep);

			//”U”が無い場合は，”U0”を出力する
			string strU = "U0";
			strU = this.NcStr.ncDataToStrX(this.SwNcKeta,"U", NcHfp.UvAbsInc, NcHfp.up.x, tuv.x,this.Sw0Suppress,this.SwValDelOFF);
			// A missing U or V word is written as U0 or V0, so the string is never empty and
			// always passes through GcodeOut.
			if (strU.Length == 0) strU = "U0";
			str += strU;
			//”V”が無い場合は，”V0”を出力する
			string strV = "V0";
			strV = this.NcStr.ncDataToStrX(this.SwNcKeta,"V", NcHfp.UvAbsInc, NcHfp.up.y, tuv.y,this.Sw0Suppress,this.SwValDelOFF);
			if (strV.Length == 0) strV = "V0";
			str += strV;

			NcHfp.pp.Set(ep);
			if (str.Length > 0)
				{
				str = GcodeOut(str,1);
				}
			GCode = 1;
			return str;
			}

		//************************************************************
		/// <summary>
		/// 出力データ設定（Ｇ０２）
		/// </summary>
		/// <param name="cp">中心位置</param>
		/// <param name="ep">終点位置</param>
		/// <param name="rr">半径Ｒ</param>
				/// <remarks></remarks>
		//************************************************************
		public string ncOutG02(ClsNcHfp NcHfp, ClsXYZ cp, ClsXYZ ep, double rr, double Cth, double Tth)
			{
			// GcodeOut runs only when the last code is not 2, so consecutive G02 lines carry no G
			// word even with SwGCodeModal 1. The G word is placed in front of any taper text.
			string sw = "";
			if (NcTaper.SwTaperCode == 1) sw += this.NcTaper.TaperOut(Tth);
			if (GCode != 2)
				{
				sw = GcodeOut(sw, 2);
				GCode = 2;
				}
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			if (SwNcR == 1)
				{
				// With R output, the radius is formatted against 0, so its value is written as
				// given.
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"R", NcHfp.AbsInc, 0, rr,this.Sw0Suppress,this.SwValDelOFF);
				}
			else
				{
				// I/J are always incremental (mode 1) from the start point to the centre, so they
				// must be formatted before pp moves to ep.
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"I", 1, NcHfp.pp.x, cp.x,this.Sw0Suppress,this.SwValDelOFF);
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"J", 1, NcHfp.pp.y, cp.y,this.Sw0Suppress,this.SwValDelOFF);
				}

			if(SwNcC == 1)
				{
				// C is measured from NcHfp.pAng, which SetpAng then moves to Cth.
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"C", NcHfp.AbsInc, NcHfp.pAng, Cth,this.Sw0Suppress,this.SwValDelOFF);
				}
			NcHfp.pp.Set(ep);
			NcHfp.SetpAng(Cth);

			return sw;
			}


		//************************************************************
		/// <summary>
		/// 出力データ設定（Ｇ０２）
		/// </summary>
		/// <param name="cp">中心位置</param>
		/// <param name="ep">終点位置</param>
		/// <param name="rr">半径Ｒ</param>
				/// <remarks></remarks>
		//************************************************************
		public ArrayList ncOutG02Dmg(ClsNcHfp NcHfp, ClsXYZ cp, ClsXYZ ep, double rr, double Cth, double Tth)
		{
			// Returns two lines: "CC" with the centre in mode 0 and the last switch at 1, then "C"
			// with the changed end axes and " DR-". Both are read against the start position,
			// which then moves to ep.
			ArrayList sList = new ArrayList();
			string sw ="";
			string T = "";
			GCode = 2;
			sw = "CC ";
			T= this.NcStr.ncDataToStrXDmg(this.SwNcKeta,"X", 0, NcHfp.pp.x, cp.x,this.Sw0Suppress,1);
			sw = sw + " " + T;
			T= this.NcStr.ncDataToStrXDmg(this.SwNcKeta,"Y", 0, NcHfp.pp.y, cp.y,this.Sw0Suppress,1);
			sw = sw + " " + T;
			sList.Add(sw);
			sw = "C  ";
			T = this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			if(T.Length > 0) sw = sw + " " + T;
			T = this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			if (T.Length > 0) sw = sw + " " + T;
			T= this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			if (T.Length > 0) sw = sw + " " + T;
			sw += " DR-";
			sList.Add(sw);

			NcHfp.pp.Set(ep);
			NcHfp.SetpAng(Cth);
			return sList;
		}


		/// <summary>
		/// 出力データ設定（Ｇ０２）
		/// </summary>
		/// <param name="ep">終点位置</param>
		/// <param name="rr">半径Ｒ</param>
				/// <remarks></remarks>
		//************************************************************
		public string ncOutG02(ClsNcHfp NcHfp, ClsXYZ ep, double rr, double Cth, double Tth)
		{
			// Variant without a centre: GcodeOut is always called, so the modal rules apply, and
			// only R (when on) describes the arc.
			string sw ="";
			if (NcTaper.SwTaperCode == 1) sw += this.NcTaper.TaperOut(Tth);
			sw = GcodeOut(sw, 2);
			GCode = 2;
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			if (SwNcR == 1)
				{
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"R", NcHfp.AbsInc, 0, rr,this.Sw0Suppress,this.SwValDelOFF);
				}

			if(SwNcC == 1)
				{
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"C", NcHfp.AbsInc, NcHfp.pAng, Cth,this.Sw0Suppress,this.SwValDelOFF);
				}
			NcHfp.pp.Set(ep);

			NcHfp.SetpAng(Cth);
			return sw;
		}

		//************************************************************
		/// <summary>
		/// 出力データ設定（Ｇ０３）
		/// </summary>
		/// <param name="cp">中心位置</param>
		/// <param name="ep">終点位置</param>
		/// <param name="rr">半径Ｒ</param>
				/// <remarks></remarks>
		//************************************************************
		public string ncOutG03(ClsNcHfp NcHfp, ClsXYZ cp, ClsXYZ ep, double rr, double Cth, double Tth)
		{
			// Like the G02 form, but GcodeOut runs every time, so the modal rules decide whether
			// G03 is written.
			string sw ="";
			if (NcTaper.SwTaperCode == 1) sw += this.NcTaper.TaperOut(Tth);
			sw = GcodeOut(sw, 3);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			if (SwNcR == 1)
				{
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"R", NcHfp.AbsInc, 0, rr,this.Sw0Suppress,this.SwValDelOFF);
				}
			else
				{
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"I", 1, NcHfp.pp.x, cp.x,this.Sw0Suppress,this.SwValDelOFF);
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"J", 1, NcHfp.pp.y, cp.y,this.Sw0Suppress,this.SwValDelOFF);
				}

			if(SwNcC == 1)
				{
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"C", NcHfp.AbsInc, NcHfp.pAng, Cth,this.Sw0Suppress,this.SwValDelOFF);
				}
			NcHfp.pp.Set(ep);
			NcHfp.SetpAng(Cth);
			return sw;
		}


		/// <summary>
		/// 出力データ設定（Ｇ０３）
		/// </summary>
		/// <param name="cp">中心位置</param>
		/// <param name="ep">終点位置</param>
		/// <param name="rr">半径Ｒ</param>
				/// <remarks></remarks>
		//************************************************************
		public ArrayList ncOutG03Dmg(ClsNcHfp NcHfp, ClsXYZ cp, ClsXYZ ep, double rr, double Cth, double Tth)
		{
			// Same two-line form as ncOutG02Dmg with " DR+" on the end line; GCode is set to 2
			// here as well.
			ArrayList sList = new ArrayList();
			string sw ="";
			string T = "";
			GCode = 2;
			sw = "CC ";
			T= this.NcStr.ncDataToStrXDmg(this.SwNcKeta,"X", 0, NcHfp.pp.x, cp.x,this.Sw0Suppress,1);
			sw = sw + " " + T;
			T= this.NcStr.ncDataToStrXDmg(this.SwNcKeta,"Y", 0, NcHfp.pp.y, cp.y,this.Sw0Suppress,1);
			sw = sw + " " + T;
			sList.Add(sw);
			sw = "C  ";
			T = this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			if(T.Length > 0) sw = sw + " " + T;
			T = this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			if (T.Length > 0) sw = sw + " " + T;
			T= this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			if (T.Length > 0) sw = sw + " " + T;
			sw += " DR+";
			sList.Add(sw);

			NcHfp.pp.Set(ep);
			NcHfp.SetpAng(Cth);
			return sList;
		}

		/// <summary>
		/// 出力データ設定（Ｇ０３）
		/// </summary>
		/// <param name="ep">終点位置</param>
		/// <param name="rr">半径Ｒ</param>
				/// <remarks></remarks>
		//************************************************************
		public string ncOutG03(ClsNcHfp NcHfp, ClsXYZ ep, double rr, double Cth, double Tth)
		{
			// Variant without a centre: GcodeOut is always called, and only R (when on) describes
			// the arc.
			string sw ="";
			if (NcTaper.SwTaperCode == 1) sw += this.NcTaper.TaperOut(Tth);
			sw = GcodeOut(sw, 3);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"X", NcHfp.AbsInc, NcHfp.pp.x, ep.x,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Y", NcHfp.AbsInc, NcHfp.pp.y, ep.y,this.Sw0Suppress,this.SwValDelOFF);
			sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"Z", NcHfp.AbsInc, NcHfp.pp.z, ep.z,this.Sw0Suppress,this.SwValDelOFF);
			if (SwNcR == 1) sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"R", NcHfp.AbsInc, 0, rr,this.Sw0Suppress,this.SwValDelOFF);
			if (SwNcC == 1)
				{
				sw += this.NcStr.ncDataToStrX(this.SwNcKeta,"C", NcHfp.AbsInc, NcHfp.pAng, Cth,this.Sw0Suppress,this.SwValDelOFF);
				}
			NcHfp.pp.Set(ep);
			NcHfp.SetpAng(Cth);
			return sw;
		}

		/// <summary>
		/// 出力データ設定（ＮＣＰ－２）
		/// </summary>
		/// <param name="str"></param>
				/// <remarks></remarks>
		//************************************************************
		public string ncNcp(string str)
		{
			// Returns comma field 4 of the line; convert uses it for check codes 500, 501 and 510.
			string strData = str;
			strData = ClsValue.GetStrCommaPos(str, 4);
			return strData;
		}

		/// <summary>
		/// カット作成
		/// </summary>
		/// <param name="StNo"></param>
		/// <param name="strTmp"></param>
		/// <param name="StChk"></param>
		/// <returns></returns>
		public ArrayList NcTmp2D(int StNo, string strTmp, int StChk)
		{
			// A single pass on side 0 with start block StNo and end block 0; StChk is passed
			// through.
			ArrayList tmp = new ArrayList();
			int No = StNo;
			int NoB = 0;
			this.NcHfp.SetHfpStEd(0, No, NoB);
			tmp = NcTmpList(strTmp, StChk);
			return tmp;
		}

		/// <summary>
		/// Runs ct passes that switch between strTmps[0] and strTmps[1] by the parity of i. Start
		/// block: StNo on the first pass, then 50. End block: 30, except 10 on the last pass.
		/// Example ct=3: (0,StNo,30), (1,50,30), (0,50,10). The last section uses strTmps[2] with
		/// (1,40,20) for even ct and (1,20,20) for odd ct.
		/// </summary>
		public ClsNcList NcTmp2DRpt1(int StNo, int ct, ArrayList strTmps,int StChk)
		{
			ArrayList tmp = new ArrayList();
		ClsNcList NcList = new ClsNcList();

			int No = 0;
			int NoB = 0;

			for (int i = 0; i < ct; i++)
				{
				int NcA = 0;
				if ((i & 1) > 0)
					{
					NcA = 1;
					}
				No = StNo;
				if (i != 0)
					{
					No = 50;
					}
				NoB = 30;
				if (i == ct - 1)
					{
					NoB = 10;
					}
				this.NcHfp.SetHfpStEd(NcA, No, NoB);
				// StChk is passed to every pass, so each ST10 line can reset the current position.
				tmp = NcTmpList((string)strTmps[NcA],StChk);
				for (int j = 0; j < tmp.Count; j++)
					{
					NcList.strListMain.Add(tmp[j]);
					}
				}
			No = 40;
			if ((ct & 1) > 0)
				{
				No = 20;
				}
			NoB = 20;
			this.NcHfp.SetHfpStEd(1, No, NoB);

			tmp = NcTmpList((string)strTmps[2],0);
			for (int j = 0; j < tmp.Count; j++)
				{
				NcList.strListLast.Add(tmp[j]);
				}
			return NcList;
		}

		/// <summary>
		/// Same passes as NcTmp2DRpt1 with StChk 0 and no last section; ct ≤ 0 returns an empty
		/// list.
		/// </summary>
		public ArrayList NcTmp2DRpt1Main(int StNo, int ct, ArrayList strTmps)
			{
			ArrayList tmp = new ArrayList();
			ArrayList tmpL = new ArrayList();

			int No = 0;
			int NoB = 0;

			for (int i = 0; i < ct; i++)
				{
				int NcA = 0;
				if ((i & 1) > 0)
					{
					NcA = 1;
					}
				No = StNo;
				if (i != 0)
					{
					No = 50;
					}
				NoB = 30;
				if (i == ct - 1)
					{
					NoB = 10;
					}
				this.NcHfp.SetHfpStEd(NcA, No, NoB);
				tmp = NcTmpList((string)strTmps[NcA],0);
				for (int j = 0; j < tmp.Count; j++)
					{
					tmpL.Add(tmp[j]);
					}
				}
			return tmpL;
			}

		/// <summary>
		/// The last section alone: side 1, start block 40 for even ct or 20 for odd ct, end block
		/// 20.
		/// </summary>
		public ArrayList NcTmp2DRpt1Last(int ct,  string strTmp)
			{
			ArrayList tmp = new ArrayList();
			ArrayList tmpL = new ArrayList();

			int No = 0;
			int NoB = 0;

			No = 40;
			if ((ct & 1) > 0)
				{
				No = 20;
				}
			NoB = 20;
			this.NcHfp.SetHfpStEd(1, No, NoB);
			tmp = NcTmpList(strTmp,0);
			for (int j = 0; j < tmp.Count; j++)
				{
				tmpL.Add(tmp[j]);
				}
			return tmpL;
			}

		//************************************************************
		/// <summary>
		/// カット作成
		/// </summary>
		/// <param name="StNo"></param>
		/// <param name="ct"></param>
		/// <param name="strTmps"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ClsNcList NcTmp2DRpt2(int StNo, int ct, ArrayList strTmps, int StChk)
		{
			// Repeats strTmps[0] ct times on side 0: start block StNo and then 10, end block
			// always 10. The last section is strTmps[1] with (1,20,20).
			ArrayList tmp = new ArrayList();
			ClsNcList NcList = new ClsNcList();

			int No = 0;
			int NoB = 0;

			for (int i = 0; i < ct; i++)
				{
				No = StNo;
				if (i != 0)
					{
					No = 10;
					}
				NoB = 10;
				this.NcHfp.SetHfpStEd(0, No, NoB);
				// Only the first pass may let ST10 set the position; later passes use 0.
				if(i > 0) StChk = 0;
				tmp = NcTmpList((string)strTmps[0],StChk);
				for (int j = 0; j < tmp.Count; j++)
					{
					NcList.strListMain.Add(tmp[j]);
					}
				}
			No = 20;
			NoB = 20;
			this.NcHfp.SetHfpStEd(1, No, NoB);
			tmp = NcTmpList((string)strTmps[1],0);
			for (int j = 0; j < tmp.Count; j++)
				{
				NcList.strListLast.Add(tmp[j]);
				}
			return NcList;
		}

		/// <summary>
		/// Same passes as NcTmp2DRpt2 with StChk 0 and no last section.
		/// </summary>
		public ArrayList NcTmp2DRpt2Main(int StNo, int ct, ArrayList strTmps)
			{
			ArrayList tmp = new ArrayList();
			ArrayList tmpL = new ArrayList();

			int No = 0;
			int NoB = 0;

			for (int i = 0; i < ct; i++)
				{
				No = StNo;
				if (i != 0)
					{
					No = 10;
					}
				NoB = 10;
				this.NcHfp.SetHfpStEd(0, No, NoB);
				tmp = NcTmpList((string)strTmps[0],0);
				for (int j = 0; j < tmp.Count; j++)
					{
					tmpL.Add(tmp[j]);
					}
				}
			return tmpL;
			}

		/// <summary>
		/// The last section alone with fixed side 1 and blocks 20/20; StNo and ct do not change it.
		/// </summary>
		public ArrayList NcTmp2DRpt2Last(int StNo,int ct, string strTmp)
			{
			ArrayList tmp = new ArrayList();
			ArrayList tmpL = new ArrayList();

			int No = 0;
			int NoB = 0;

			No = 20;
			NoB = 20;
			this.NcHfp.SetHfpStEd(1, No, NoB);
			tmp = NcTmpList(strTmp,0);
			for (int j = 0; j < tmp.Count; j++)
				{
				tmpL.Add(tmp[j]);
				}
			return tmpL;
			}

		//************************************************************
		/// <summary>
		/// カットＴＭＰ作成（Ｒｅｐｅａｔ－１）
		/// </summary>
		/// <param name="StNo"></param>
		/// <param name="ct">切断数</param>
		/// <param name="strTmps"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//************************************************************
		public ClsNcList NcTmpCtRpt1(int StNo, int ct, ArrayList strTmps,int StChk)
		{
			// Each name except the last is paired with a ".Rvt" copy written by
			// NcData.NcTmpRptReturnOut, and the pair runs through NcTmp2DRpt1Main. The last name
			// becomes the last section, so strTmps needs at least one entry.
			ClsNcList NcList = new ClsNcList();
			ClsNcList NcList2 = new ClsNcList();
			ArrayList ts = new ArrayList();

			int cc = strTmps.Count;
			for (int j = 0; j < cc - 1; j++)
			{
				ts.Clear();
				ts.Add(strTmps[j]);
				string Old = (string)strTmps[j];
				// Replace is case-sensitive, so only names that contain ".Tmp" exactly get a
				// separate ".Rvt" name.
				string New = Old.Replace(".Tmp", ".Rvt");

				this.NcData.NcTmpRptReturnOut((string)strTmps[j], New);
				ts.Add(New);
				ArrayList NcTmp = NcTmp2DRpt1Main(StNo, ct, ts);
				for (int i = 0; i < NcTmp.Count; i++)
					{
					NcList.strListMain.Add(NcTmp[i]);
					}
				}

			ts = NcTmp2DRpt1Last(ct, (string)strTmps[cc - 1]);
				for (int i = 0; i < ts.Count; i++)
					{
					NcList.strListLast.Add(ts[i]);
					}

			return NcList;
		}

		/// <summary>
		/// Main section only: like NcTmpCtRpt1, it writes the ".Rvt" partner of each name except
		/// the last and runs repeat 1 on the pair.
		/// </summary>
		public ArrayList NcTmpCtRpt1Main(int StNo, int ct, ArrayList strTmps)
		{
			ArrayList NcList = new ArrayList();
			ArrayList ArrayST = new ArrayList();
			ArrayList ts = new ArrayList();

			int cc = strTmps.Count;
			for (int j = 0; j < cc - 1; j++)
			{
				ts.Clear();
				ts.Add(strTmps[j]);
				string Old = (string)strTmps[j];
				string New = Old.Replace(".Tmp", ".Rvt");

				this.NcData.NcTmpRptReturnOut((string)strTmps[j], New);
				ts.Add(New);
				ArrayST = NcTmp2DRpt1Main(StNo, ct, ts);
				for (int i = 0; i < ArrayST.Count; i++)
					{
					NcList.Add(ArrayST[i]);
					}
			}

			return NcList;
		}

		/// <summary>
		/// Each name except the last gets a ".Rvt" partner written, then NcTmp2DRpt2Main is run on
		/// the pair; the last name becomes the repeat-2 last section.
		/// </summary>
		public ClsNcList NcTmpCtRpt2(int StNo, int ct, ArrayList strTmps,int StChk)
		{
			ClsNcList NcList = new ClsNcList();
			ClsNcList NcList2 = new ClsNcList();
			ArrayList ts = new ArrayList();

			int cc = strTmps.Count;
			for (int j = 0; j < cc - 1; j++)
			{
				ts.Clear();
				ts.Add(strTmps[j]);
				string Old = (string)strTmps[j];
				string New = Old.Replace(".Tmp", ".Rvt");

				//上層部DATA作成
				this.NcData.NcTmpRptReturnOut((string)strTmps[j], New);
				ts.Add(New);
				ArrayList NcTmp = NcTmp2DRpt2Main(StNo, ct, ts);
				for (int i = 0; i < NcTmp.Count; i++)
					{
					NcList.strListMain.Add(NcTmp[i]);
					}
				}

			ts = NcTmp2DRpt2Last(StNo, ct, (string)strTmps[cc - 1]);
			for (int i = 0; i < ts.Count; i++)
				{
				NcList.strListLast.Add(ts[i]);
				}
			return NcList;
		}

		/// <summary>
		/// Main section only: each name except the last runs through NcTmp2DRpt2Main on its own,
		/// with no ".Rvt" file.
		/// </summary>
		public ArrayList NcTmpCtRpt2Main(int StNo, int ct, ArrayList strTmps)
		{
			ArrayList NcList = new ArrayList();
			ArrayList ts = new ArrayList();
			ArrayList ArraySt = new ArrayList();

			int cc = strTmps.Count;
			for (int j = 0; j < cc - 1; j++)
			{
				ts.Clear();
				ts.Add(strTmps[j]);
				ArraySt = NcTmp2DRpt2Main(StNo, ct, ts);
				for (int i = 0; i < ArraySt.Count; i++)
					{
					NcList.Add(ArraySt[i]);
					}
				}

			return NcList;
			}

		/// <summary>
		/// Main section from NcTmpCtRpt3Main, and last section from the last name with the repeat-1
		/// ending.
		/// </summary>
		public ClsNcList NcTmpCtRpt3(int StNo, int ct, ArrayList strTmps,int StChk)
			{
			ClsNcList NcList = new ClsNcList();
			ClsNcList NcList2 = new ClsNcList();
			ArrayList ArrayN = new ArrayList();

			int cc = strTmps.Count;

			ArrayN = this.NcTmpCtRpt3Main(StNo,ct, strTmps);
			for(int i=0;i<ArrayN.Count;i++)
				{
				NcList.strListMain.Add(ArrayN[i]);
				}
			ArrayN = NcTmp2DRpt1Last(ct, (string)strTmps[cc-1]);
			for(int i=0;i<ArrayN.Count;i++)
				{
				NcList.strListLast.Add(ArrayN[i]);
				}

			return NcList;
			}

		/// <summary>
		/// Works only with exactly three names and returns an empty list otherwise. The first group
		/// runs strTmps[0] with start block StNo. The second rewrites strTmps[1] through a ".Tmpp"
		/// file, copies the result back over the original file, and runs it with StNo+10. In both
		/// groups strTmps[2] is the trailing entry that NcTmpCtRpt1Main does not convert.
		/// </summary>
		public ArrayList NcTmpCtRpt3Main(int StNo, int ct, ArrayList strTmps)
			{
			ArrayList NcList = new ArrayList();
			ArrayList ArrayN = new ArrayList();
			ArrayList ts = new ArrayList();

			int cc = strTmps.Count;

			if (cc == 3)
				{
				//２回目以降はOP0の為に、+10する
				for (int j = 0; j < 2; j++)
					{
					ts.Clear();
					if (j == 0)
						{
						ts.Add(strTmps[j]);
						}
					else
						{
						//新規作成
						string Old = (string)strTmps[j];
						string Ntmp = Old.Replace(".Tmp", ".Tmpp");

						this.NcData.NcTmpRptReturnOut((string)strTmps[j],
															Ntmp);
						ArrayList strD =  ClsSystem.GetStringData(Ntmp);
						// The rewritten lines replace the contents of strTmps[1] on disk.
						ClsSystem.PutStringData(Old,strD);
						ts.Add(Old);
						}
					ts.Add(strTmps[cc-1]);
					int StNoInc = 0;
					if(j != 0)
						{
						StNoInc = 10;
						}
					// Example: StNo 0 gives start block 0 for the first group and 10 for the
					// second.
					ArrayN = NcTmpCtRpt1Main(StNo+StNoInc, ct, ts);
					for (int i = 0; i < ArrayN.Count; i++)
						{
						NcList.Add(ArrayN[i]);
						}
					}
				}

			return NcList;
			}

		public ArrayList NcOut2DNoOffset(int StNo, int ct, ArrayList strTmps)
		{
			// Runs ct passes of strTmps[0] with block numbers 60/60, converting the raw lines
			// straight to output in the normal form.
			ArrayList strOut1 = new ArrayList();
			ArrayList tmp = new ArrayList();
			int No = 60;
			int NoB = 60;
			for (int i = 0; i < ct; i++)
				{
				this.NcHfp.SetHfpStEd(0, No, NoB);
				tmp = NcOutList(DmgOff,(string)strTmps[0],0);
				for (int j = 0; j < tmp.Count; j++)
				{
					strOut1.Add((string)tmp[j]);
				}
				}
			return strOut1;
		}

		public ArrayList NcTmp2DNoOffset(int StNo, int ct, ArrayList strTmps)
		{
			// Same passes as NcOut2DNoOffset, but it returns the block-substituted TMP lines
			// instead of output lines.
			ArrayList strOut1 = new ArrayList();
			ArrayList tmp = new ArrayList();
			int No = 60;
			int NoB = 60;
			for (int i = 0; i < ct; i++)
				{
				this.NcHfp.SetHfpStEd(0, No, NoB);
				tmp = NcTmpList((string)strTmps[0],0);
				for (int j = 0; j < tmp.Count; j++)
				{
					strOut1.Add((string)tmp[j]);
				}
				}
			return strOut1;
		}


		/// <summary>
		/// Removes lines that are exactly "G00".."G03" and puts that code in front of the next kept
		/// line, unless that line already starts with G00..G03. The pending code is cleared after
		/// any kept line, a later bare line replaces an earlier one, and a bare code at the end is
		/// dropped. Example: ["G01", "X5.", "Y2."] gives ["G01X5.", "Y2."].
		/// </summary>
		public ArrayList DeleteGcodeOnly(ArrayList dList)
			{
			string Gcod = "";
			ArrayList NewList = new ArrayList();
			foreach(string dData in dList)
			{
				int code = -1;
				if(dData.Equals("G00"))
					{
					code = 0;
					Gcod = "G00";
					}
				else if(dData.Equals("G01"))
					{
					code = 1;
					Gcod = "G01";
					}
		else if(dData.Equals("G02"))
			{
			code = 2;
			Gcod = "G02";
			}
		else if(dData.Equals("G03"))
			{
			code = 3;
			Gcod = "G03";
			}
		if(code == -1)
			{
			string strD = dData;
			if (Gcod.Length > 0)
				{
				if(dData.StartsWith("G00")) code = 0;
				if(dData.StartsWith("G01")) code = 1;
				if(dData.StartsWith("G02")) code = 2;
				if(dData.StartsWith("G03")) code = 3;
				if(code == -1) strD = Gcod + strD;
				}
			NewList.Add(strD);
			Gcod = "";
			}
		}
			return NewList;
		}

		/// <summary>
		/// The last G code written (0..3), or -1 when unknown. It is static, so all instances share
		/// it, and GcodeOut compares against it to leave out repeated G words.
		/// </summary>
		public static int GCode = -1;
		public static int DELCODE = 999;

	}
}
