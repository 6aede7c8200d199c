/*
 * ClsYM builds year-month strings. ClsDay flags each day of one month as working (0) or holiday
 * (nonzero). LoadDate sets the year, month and day count, then either reads a per-month .DAT file
 * or marks Saturdays and Sundays. GetDateList and ListOutHoliday use the flags to list working
 * days or to strip holidays from a list of date strings. Save writes the flags back in the format
 * that Load reads. The other helpers split or reformat date text separated by "/".
 */
using System;
using System.Collections;
namespace ObvoZo.ClsDateTime

{
	/// <summary>
	/// 年月(YM)クラス
	/// </summary>
	public class ClsYM
	{
		/// <summary>
		/// 年月を取得する
		/// </summary>
		/// <param name="Year">年</param>
		/// <param name="Month">月</param>
		/// <returns></returns>
		public string GetYM(int Year, int Month)
		{
			string r = Year.ToString("0000") + Month.ToString("00");
			return r;
		}
		/// <summary>
		/// val分シフトする
		/// </summary>
		/// <param name="val"></param>
		/// <param name="Year"></param>
		/// <param name="Month"></param>
		/// <returns></returns>
		public string MakeYM(int val, int Year, int Month)
		{
			// Adds val months and carries whole years in either direction. Month 11 plus 3 gives
			// 14, which becomes month 2 of the next year. Month 1 minus 2 gives -1, which becomes
			// month 11 of the previous year.
			int mm = Month + val;
			for (; mm > 12; mm -= 12) Year++;
			for (; mm < 1; mm += 12) Year--;
			string r = Year.ToString("0000") + mm.ToString("00");
			return r;
		}
	}
	/// <summary>
	/// 日付クラス
	/// </summary>
	public class ClsDay
	{
		/// <summary>
		/// Day is indexed by day of the month, so days 1 to 31 need 32 slots. Slot 0 is saved and
		/// loaded, but SetCheckOnHoliday never sets it.
		/// </summary>
		public const int DataMax = 32;
		public int year;
		public int month;
		public int day;
		public int DayMax;
		public int[] Day = new int[DataMax];
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsDay()
		{
			Init();
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			year = 0;
			month = 0;
			day = 0;
			DayMax = 0;
			for (int i = 0; i < DataMax; i++) Day[i] = 0;
		}
		/// <summary>
		/// 日付セット
		/// yyyy/mm/ddの形式 yyyy=年 mm=月 dd=日
		/// </summary>
		/// <param name="strDat"></param>
		public void Set(string strDat)
		{
			// strDat must have at least three parts separated by '/', or the indexing throws.
			string[] mat = strDat.Split('/');
			year = ClsValue.StrToInt(mat[0]);
			month = ClsValue.StrToInt(mat[1]);
			day = ClsValue.StrToInt(mat[2]);
		}
		/// <summary>
		/// 日付ファイル読み込み処理
		/// yyyy/mm/ddの形式 yyyy=年 mm=月 dd=日
		/// </summary>
		/// <param name="strPath"></param>
		/// <param name="strFlnm"></param>
		/// <returns></returns>
		public bool Load(string strPath, string strFlnm)
		{
			if (System.IO.File.Exists(strPath + strFlnm) == true)
			{
				// The first entry replaces DayMax. Each later entry is "day,flag", and its day
				// part is used as the index into Day.
				ArrayList vList = ClsSystem.GetStringData(0, strPath + strFlnm);
				int mMax = vList.Count;
				for (int i = 0; i < mMax; i++)
				{
					string st1 = (string)vList[i];
					if (i == 0)
					{
						DayMax = ClsValue.StrToInt(st1);
					}
					else
					{
						// Save writes 32 pairs, days 00 to 31, on lines 1 to 32.
						if (i > DataMax) break;
						String[] mat = st1.Split(',');
						int a1 = ClsValue.StrToInt(mat[0]);
						Day[a1] = ClsValue.StrToInt(mat[1]);
					}
				}
			}
			else
			{
				// A missing file shows a message box and returns false. LoadDate avoids the
				// message by checking that the file exists first.
				string st1 = "File Not Found " + strPath + strFlnm + "\n";
				st1 += "休日の設定を実行してください";
				System.Windows.Forms.MessageBox.Show(st1, "Check");
				return false;
			}
			return true;
		}
		/// <summary>
		/// 日付ファイル読み込み処理
		/// strPreFlnm は /DAT/Holiday の部分を記入
		/// strDate は yyyy/mm の部分を記入すること
		/// </summary>
		/// <param name="strPath"></param>
		/// <param name="strPreFlnm"></param>
		/// <param name="strDate"></param>
		public void LoadDate(string strPath, string strPreFlnm, string strDate)
		{
			string[] mat = strDate.Split('/');
			// Init sets every flag to 0 first, so any day that is not given a flag stays a working
			// day.
			Init();
			year = ClsValue.StrToInt(mat[0]);
			month = ClsValue.StrToInt(mat[1]);
			// The calendar's day count is used here. If the file exists, Load replaces it with the
			// file's own value.
			DayMax = DateTime.DaysInMonth(year, month);
			// The year and month text from strDate is used as given, so a month written "3" and a
			// month written "03" name different files.
			string wFlnm = strPreFlnm + mat[0] + mat[1] + ".DAT";
			if (System.IO.File.Exists(strPath + wFlnm) == true)
			{
				Load(strPath, wFlnm);
			}
			else
			{
				SetCheckOnHoliday();
			}
		}
		/// <summary>
		/// 休日チェック表示処理
		/// </summary>
		/// <param name="strDate"></param>
		/// <returns></returns>
		public int ChkNotHoliDay(string strDate)
		{
			string[] mat = strDate.Split('/');
			// Uses only the day part of strDate and ignores its year and month; that day must be
			// between 0 and 31.
			int ii = ClsValue.StrToInt(mat[2]);
			return Day[ii];
		}
		/// <summary>
		/// 土日を休日にする
		/// </summary>
		public void SetCheckOnHoliday()
		{
			// Every day from 1 to DayMax is overwritten: Saturday and Sunday get 1, and all other
			// days get 0.
			for (int i = 0; i < DayMax; i++)
			{
				int dd = i + 1;
				string st1 = year.ToString("0000") + "/";
				st1 += month.ToString("00") + "/";
				st1 +=  dd.ToString("00");
				DateTime dt = DateTime.Parse(st1);
				// DayOfWeek.ToString returns the enum member name, so the English comparison does
				// not depend on the culture.
				String wk = dt.DayOfWeek.ToString();
				int ty = 0;
				if (wk.Equals("Sunday")) ty = 1; // 日曜
				if (wk.Equals("Saturday")) ty = 1; // 土曜
				Day[dd] = ty;
			}
		}
		/// <summary>
		/// 日付情報を保存する
		/// </summary>
		/// <param name="strPath"></param>
		/// <param name="strFlnm"></param>
		public void Save(string strPath, string strFlnm)
		{
			ArrayList vList = new ArrayList();
			// Writes DayMax first, then all 32 "dd,ff" pairs, including slot 0 and any days past
			// the month's end.
			string st1 = DayMax.ToString("00");
			vList.Add(st1);
			for(int i=0;i<DataMax;i++)
			{
				st1 = i.ToString("00") + ",";
				st1 += Day[i].ToString("00");
				vList.Add(st1);
			}
			ClsSystem.PutStringData(strPath + strFlnm, vList);
		}
		/// <summary>
		/// 休日を（通常の日）にクリアーする
		/// </summary>
		public void DayClear()
		{
			for(int i=0;i<DataMax;i++)
			{
				Day[i] = 0;
			}
		}
		/// <summary>
		/// 年月日情報を取得する
		/// </summary>
		/// <returns></returns>
		public string GetDate()
		{
			string st1 = year.ToString("0000");
			st1 += "/" + month.ToString("00");
			st1 += "/" + day.ToString("00");
			return st1;
		}
		/// <summary>
		/// 年月日情報を取得する
		/// </summary>
		/// <param name="ii"></param>
		/// <returns></returns>
		public string GetDate(int ii)
		{
			string st1 = year.ToString("0000");
			st1 += "/" + month.ToString("00");
			st1 += "/" + ii.ToString("00");
			return st1;
		}
		/// <summary>
		/// 年月日リストを取得する
		/// </summary>
		/// <returns></returns>
		public ArrayList GetDateList()
		{
			ArrayList wWork = new ArrayList();
			for (int i = 1; i <= DayMax; i++)
			{
				if (Day[i] == 0)
				{
					string st1 = ClsYMD.GetStrYMD(year, month, i);
					wWork.Add(st1);
				}
			}
			return wWork;
		}
		/// <summary>
		/// 年月日リストを取得する
		/// </summary>
		/// <param name="strDat"></param>
		/// <returns></returns>
		public ArrayList GetDateList(string strDat)
		{
			int ret = 0;
			int yy = GetYear(strDat);
			if (year != yy) ret = 1;
			int mm = GetMonth(strDat);
			if (month != mm) ret = 1;
			int dd = GetDay(strDat);
			ArrayList wWork = new ArrayList();
			// Lists working days from the day part of strDat up to the end of the month, always in
			// this object's year and month. For example, day 20 in a 31-day month checks days 20
			// to 31.
			for (int i = dd; i <= DayMax; i++)
			{
				if (Day[i] == 0)
				{
					string st1 = ClsYMD.GetStrYMD(year, month, i);
					wWork.Add(st1);
				}
			}
			return wWork;
		}
		/// <summary>
		/// 年月日リストからDateTime型データを取得する
		/// </summary>
		/// <param name="strList"></param>
		/// <returns></returns>
		public DateTime[] GetDateTimeArray(ArrayList strList)
		{
			ArrayList wWork = new ArrayList();
			foreach (string st1 in strList)
			{
				// Each string needs year, month and day separated by '/'. A date that does not
				// exist makes the DateTime constructor throw.
				int yy = GetYear(st1);
				int mm = GetMonth(st1);
				int dd = GetDay(st1);
				DateTime dt1 = new DateTime(yy, mm, dd);
				wWork.Add(dt1);
			}
			int num = wWork.Count;
			DateTime[] xy = new DateTime[num];
			for (int i = 0; i < num; i++)
			{
				DateTime dt2 = (DateTime)wWork[i];
				xy[i] = dt2;
			}
			return xy;
		}
		/// <summary>
		/// 年月日リストから休日を除く
		/// </summary>
		/// <param name="strList"></param>
		public ArrayList ListOutHoliday(ArrayList strList)
		{
			// Changes and returns the list passed in. For each holiday, only the first string that
			// matches ClsYMD.GetStrYMD's text exactly is removed, so any duplicate stays.
			for (int ii = 1; ii <= DayMax; ii++)
			{
				if (Day[ii] > 0)
				{
					string st1 = ClsYMD.GetStrYMD(year, month, ii);
					int mMax = strList.Count;
					for (int i = 0; i < mMax; i++)
					{
						string st2 = (string)strList[i];
						if (st2.Equals(st1))
						{
							strList.RemoveAt(i);
							break;
						}
					}
				}
			}
			return strList;
		}
		/// <summary>
		/// 年情報の取得
		/// </summary>
		/// <param name="strDat"></param>
		/// <returns></returns>
		public int GetYear(string strDat)
		{
			string[] mat = strDat.Split('/');
			int result = ClsValue.StrToInt(mat[0]);
			return result;
		}
		/// <summary>
		/// 月情報の取得
		/// </summary>
		/// <param name="strDat"></param>
		/// <returns></returns>
		public int GetMonth(string strDat)
		{
			string[] mat = strDat.Split('/');
			int result = ClsValue.StrToInt(mat[1]);
			return result;
		}
		/// <summary>
		/// 日情報の取得
		/// </summary>
		/// <param name="strDat"></param>
		/// <returns></returns>
		public int GetDay(string strDat)
		{
			string[] mat = strDat.Split('/');
			int result = ClsValue.StrToInt(mat[2]);
			return result;
		}
		/// <summary>
		/// 日付型から文字型への変換
		/// </summary>
		/// <param name="strDate"></param>
		/// <returns></returns>
		public static string ChangeDateTime(string strDate)
		{
			string ret = "";
			// Only '/' and ':' are removed, so "yyyy/mm/dd hh:mm" becomes "yyyymmdd hhmm" with the
			// space kept.
			ret = strDate.Replace("/", "");
			ret = ret.Replace(":", "");
			return ret;
		}

		public static string ChgNeGappi2Num(string strDate)
		{
			// 年, 月, 日 and '-' all become '/', so Japanese-style and dashed dates split the same
			// way. The parts are then padded, so a month of 3 and a day of 7 come out as 03 and
			// 07.
			string st1 = strDate.Replace("年", "/");
			st1 = st1.Replace("月", "/");
			st1 = st1.Replace("日", "/");
			st1 = st1.Replace("-", "/");

			String[] mat = st1.Split('/');
			int yy = ClsValue.StrToInt(mat[0]);
			int mm= ClsValue.StrToInt(mat[1]);
			int dd = ClsValue.StrToInt(mat[2]);
			string result = yy.ToString("0000") + mm.ToString("00") + dd.ToString("00");
			return result;
		}
	}
}
