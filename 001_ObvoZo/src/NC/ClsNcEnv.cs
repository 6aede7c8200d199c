/*
 * Holds NC output settings (directories, percent values, Z heights, a ClsNcDef and a ClsWireTaper)
 * and stores them as lines of NcData.INI. Save writes a version header, seven scalar lines, the
 * NcDef and WTaper blocks and four trailing values. Load reads the same layout, placing the blocks
 * by the header version. Helpers build the NC and HFP output paths and pass lines through
 * ClsNcTmp.ChangPosZ.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using ObvoZo.ClsFile;

namespace ObvoZo.NC
{
	public class ClsNcEnv
	{
		#region Fields
		public const string strNcIni = "NcData.INI";

		public string strNcDir;
		public string strHfpDir;
		public string strTmpDir;
		public int PercentStart;
		public int PercentEnd;
		public double StartZ;
		public double CutZ;
		public double MovZ;
		public int SwGcodeModal;
		public ClsWireTaper WTaper = new ClsWireTaper();
		public ClsNcDef NcDef = new ClsNcDef();
		public int NcTaperCode = 1;
		public int SwNcKeta = 3;
		#endregion

		#region Constructor
		public ClsNcEnv()
		{
			strNcDir = "";
			strHfpDir = "";
			strTmpDir = "";
			PercentStart = 1;
			PercentEnd = 1;
			StartZ = 0.0;
			CutZ = 0.0;
			WTaper.Init();
			NcDef.Init();
			NcTaperCode = 1;
			SwNcKeta = 3;
			SwGcodeModal = 0;
		}
		#endregion

		#region Set
		public void Set(ClsNcEnv dat)
		{
			strNcDir = dat.strNcDir;
			strHfpDir = dat.strHfpDir;
			strTmpDir = dat.strTmpDir;
			PercentStart = dat.PercentStart;
			PercentEnd = dat.PercentEnd;
			StartZ = dat.StartZ;
			CutZ = dat.CutZ;
			WTaper.Set(dat.WTaper);
			NcDef.Set(dat.NcDef);
			NcTaperCode = dat.NcTaperCode;
			SwNcKeta = dat.SwNcKeta;
			SwGcodeModal = dat.SwGcodeModal;
		}
		#endregion

		#region Save / Load
		public int Save(string strDir)
		{
			// strDir is joined by plain concatenation, so it must end in a separator.
			string strFile = strDir + strNcIni;
			ArrayList rData = new ArrayList();

			rData.Add("Ver, 1.3 ");
			rData.Add(strNcDir);
			rData.Add(strHfpDir);
			rData.Add(strTmpDir);
			rData.Add(PercentStart.ToString());
			rData.Add(PercentEnd.ToString());
			rData.Add(StartZ.ToString());
			rData.Add(CutZ.ToString());

			ArrayList aList = NcDef.Save();
			int cnt = aList.Count;
			// An NcDef block of any other length is left out and only a message is shown, which
			// moves every later line up.
			if (cnt == 11 || cnt == 12)
			{
				for (int i = 0; i < cnt; i++)
				{
					rData.Add(aList[i]);
				}
			}
			else
			{
				MessageBox.Show(" Error NcDef Data ");
			}

			aList = WTaper.toString();
			cnt = aList.Count;
			if (cnt == 8)
			{
				for (int i = 0; i < cnt; i++)
				{
					rData.Add(aList[i]);
				}
			}
			else
			{
				MessageBox.Show(" Error WireTaper Data ");
			}

			rData.Add(NcTaperCode.ToString());
			rData.Add(SwNcKeta.ToString());
			rData.Add(NcDef.OvCut.ToString());
			rData.Add(SwGcodeModal.ToString());

			return ClsSystem.PutStringData(strFile, rData);
		}

		public int Load(string strDir)
		{
			string strFile = strDir + strNcIni;
			ArrayList strList = ClsSystem.GetStringData(strFile);

			double ver = 0.0;
			string strHead = (string)strList[0];
			if (strHead.StartsWith("Ver"))
			{
				ver = ClsValue.StrToDouble(strHead.Substring(4));
			}

			int top = 0;
			if (ver >= 1.1)
			{
				top = 1;
			}

			for (int i = 0; i < 7; i++)
			{
				string str = (string)strList[top + i];
				switch (i)
				{
					case 0:
						strNcDir = str;
						break;
					case 1:
						strHfpDir = str;
						break;
					case 2:
						strTmpDir = str;
						break;
					case 3:
						PercentStart = ClsValue.StrToInt(str);
						break;
					case 4:
						PercentEnd = ClsValue.StrToInt(str);
						break;
					case 5:
						StartZ = ClsValue.StrToDouble(str);
						break;
					case 6:
						CutZ = ClsValue.StrToDouble(str);
						break;
				}
			}

			int start = 7;
			int end = 17;
			if (ver >= 1.1)
			{
				start = 8;
				end = 19;
			}
			if (ver >= 1.3)
			{
				start = 8;
				end = 20;
			}

			ArrayList aList = new ArrayList();
			if (end <= strList.Count)
			{
				for (int i = start; i < end; i++)
				{
					aList.Add((string)strList[i]);
				}
				NcDef.Load(aList);
			}

			aList = new ArrayList();
			start = end;
			end += 8;
			if (end <= strList.Count)
			{
				for (int i = start; i < end; i++)
				{
					aList.Add((string)strList[i]);
				}
				WTaper.Load(aList);
			}

			// The first three tests are one higher than the line they read needs. With end 28 and a
			// file of 29 lines, NcTaperCode is not loaded.
			if (strList.Count > end + 1)
			{
				NcTaperCode = ClsValue.StrToInt((string)strList[end]);
			}
			if (strList.Count > end + 2)
			{
				SwNcKeta = ClsValue.StrToInt((string)strList[end + 1]);
			}
			if (strList.Count > end + 3)
			{
				NcDef.OvCut = ClsValue.StrToDouble((string)strList[end + 2]);
			}
			if (strList.Count > end + 3)
			{
				SwGcodeModal = ClsValue.StrToInt((string)strList[end + 3]);
			}

			return 0;
		}
		#endregion

		#region File name
		/// <summary>
		/// Returns the text before the last backslash; "C:\a\b.nc" gives "C:\a". With no backslash,
		/// pos stays 0 and the result is empty, while GetFlnm then returns the whole string.
		/// </summary>
		public string GetDir(string str)
		{
			int len = str.Length;
			int pos = 0;
			for (int i = 0; i < len; i++)
			{
				if (str[i] == '\\')
				{
					pos = i;
				}
			}
			return str.Substring(0, pos);
		}

		public string GetFlnm(string str)
		{
			int len = str.Length;
			int pos = -1;
			for (int i = 0; i < len; i++)
			{
				if (str[i] == '\\')
				{
					pos = i;
				}
			}
			return str.Substring(pos + 1);
		}

		/// <summary>
		/// The whole path is upper-cased, and .NC is appended only when it is missing, so a name
		/// part ends as PART.NC.
		/// </summary>
		public string NcFlnm()
		{
			string strFile = ClsSystem.MakeDirFlnm(strNcDir, NcDef.strNcFlnm);
			string rStr = strFile.ToUpper();
			if (!rStr.EndsWith(".NC"))
			{
				rStr += ".NC";
			}
			return rStr;
		}

		/// <summary>
		/// AbsInc 1 selects .PAI, and any other value selects .PAA. The opposite extension is
		/// removed from the upper-cased path before appending, so X.PAA becomes X.PAI; a path
		/// already ending in the right extension is kept.
		/// </summary>
		public string HfpFlnm()
		{
			string strFile = ClsSystem.MakeDirFlnm(strHfpDir, NcDef.strHfpFlnm);
			string rStr = strFile.ToUpper();
			if (NcDef.AbsInc == 1)
			{
				if (!rStr.EndsWith(".PAI"))
				{
					rStr = rStr.Replace(".PAA", "");
					rStr += ".PAI";
				}
			}
			else if (!rStr.EndsWith(".PAA"))
			{
				rStr = rStr.Replace(".PAI", "");
				rStr += ".PAA";
			}
			return rStr;
		}
		#endregion

		#region Tmp file
		/// <summary>
		/// Each line goes through ChangPosZ with StartZ and CutZ, and the result keeps the same
		/// count and order. The NoCutZ variant passes StartZ only.
		/// </summary>
		public ArrayList TmpFileChange(ArrayList strList)
		{
			ClsNcTmp tmp = new ClsNcTmp();
			ArrayList rData = new ArrayList();
			foreach (string str in strList)
			{
				rData.Add(tmp.ChangPosZ(str, StartZ, CutZ));
			}
			return rData;
		}

		public ArrayList TmpFileChangeNoCutZ(ArrayList strList)
		{
			ClsNcTmp tmp = new ClsNcTmp();
			ArrayList rData = new ArrayList();
			foreach (string str in strList)
			{
				rData.Add(tmp.ChangPosZ(str, StartZ));
			}
			return rData;
		}
		#endregion
	}
}
