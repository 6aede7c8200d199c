/*
 * Static helpers that convert between date strings, DateTime values and Japanese-era years. Most
 * string methods first turn "年", "月", "日" or "-" into "/" with ReplaceYMDS, split on "/", and read
 * the year, month and day parts as numbers through ClsValue.StrToInt. They then zero-pad and
 * rejoin those parts in a different layout. The day-shift methods parse with DateTime.Parse and
 * print with ToShortDateString, so their results follow the current culture. The era methods share
 * the four base-year constants, and GetSyoumiKigen builds its code string from month,
 * week-of-month (from GetWeeks) and weekday.
 */
using System;
using System.Collections;

namespace ObvoZo.ClsDateTime
{
	/// <summary>
	/// 日付関連のユーティリティ
	/// </summary>
	public class ClsYMD
	{
		/// <summary>
		/// Base years for the eras: a western year minus the matching base gives the era year, e.g.
		/// 1989 - 1988 = 1, and the era comparisons in GetWago and GetWagoYear use strict
		/// greater-than against these values.
		/// </summary>
		private const int mYear = 1867;	// 明治
		private const int tYear = 1911;	// 大正
		private const int sYear = 1925;	// 昭和
		private const int hYear = 1988;	// 平成

		public ClsYMD()
		{
		}

		/// <summary>
		/// Maps an English weekday name to its single kanji; the match is exact and case-sensitive,
		/// and any other input, including a localized name, gives an empty string.
		/// </summary>
		public static string GetDayOfWeekJap(string str)
		{
			string rStr = "";
			if (str.Equals("Sunday")) {
				rStr = "日";
			}
			else if (str.Equals("Monday")) {
				rStr = "月";
			}
			else if (str.Equals("Tuesday")) {
				rStr = "火";
			}
			else if (str.Equals("Wednesday")) {
				rStr = "水";
			}
			else if (str.Equals("Thursday")) {
				rStr = "木";
			}
			else if (str.Equals("Friday")) {
				rStr = "金";
			}
			else if (str.Equals("Saturday")) {
				rStr = "土";
			}

			return rStr;
		}
		/// <summary>
		/// 曜日のみ取り出す
		/// </summary>
		/// <param name="strDay"></param>
		/// <returns></returns>
		public static string GetDayOfWeekJap2(string strDay)
		{
			DateTime dt = DateTime.Parse(strDay);
			// DayOfWeek.ToString yields the English enum name whatever the culture, which is the
			// form GetDayOfWeekJap expects.
			string rStr = GetDayOfWeekJap(dt.DayOfWeek.ToString());
			return rStr;
		}

		/// <summary>
		/// Turns a date string into a sortable number yyyymmdd, e.g. "2020年3月5日" becomes
		/// "2020/3/5/" and then 20200305; a missing month or day counts as 0, so "2020" gives
		/// 20200000.
		/// </summary>
		public static double GetVal(string strYMD)
		{
			string s0 = ReplaceYMDS(strYMD);
			string[] w0 = s0.Split(new char[] { '/' });
			int w1 = w0.Length;
			string s1 = "";
			int y = ClsValue.StrToInt(w0[0]);
			int m = w1 > 1 ? ClsValue.StrToInt(w0[1]) : 0;
			int d = w1 > 2 ? ClsValue.StrToInt(w0[2]) : 0;
			s1 = y.ToString("0000") + m.ToString("00") + d.ToString("00");
			double val=ClsValue.StrToDouble(s1);
			return val;
		}

		public static string ReplaceYMDS(string strYMD)
		{
			// A trailing "日" also becomes "/", so "2020年3月5日" ends in an empty fourth part after
			// splitting; callers read only the first three parts.
			string r0 = strYMD.Replace("年", "/");
			r0 = r0.Replace("月", "/");
			r0 = r0.Replace("日", "/");
			r0 = r0.Replace("-", "/");
			return r0;
		}
		/// <summary>
		/// GetYear, GetMonth and GetDay do not call ReplaceYMDS, so they only work on "/"-separated
		/// input, and GetMonth and GetDay need at least two and three parts.
		/// </summary>
		public static int GetYear(string strYMD)
		{
			string[] w0 = strYMD.Split(new char[] { '/' });
			int y = ClsValue.StrToInt(w0[0]);
			return y;
		}
		public static int GetMonth(string strYMD)
		{
			string[] w0 = strYMD.Split(new char[] { '/' });
			int m = ClsValue.StrToInt(w0[1]);
			return m;
		}
		public static int GetDay(string strYMD)
		{
			string[] w0 = strYMD.Split(new char[] { '/' });
			int d = ClsValue.StrToInt(w0[2]);
			return d;
		}

		public static string GetStrYMD(int year, int month, int day)
		{
			string s = year.ToString("0000") + "/";
			s += month.ToString("00") + "/";
			s += day.ToString("00");
			return s;
		}
		/// <summary>
		/// 日付文字列を"/"で取り出しYYYY/MM/DD形式で返す
		/// </summary>
		/// <param name="strYMD"></param>
		/// <returns></returns>
		public static string GetYyyyMmDdS(string strYMD)
		{
			// Same parsing as GetYyyyMmDd, but the result keeps the "/" separators, e.g.
			// "2020-3-5" becomes "2020/03/05".
			string s0 = ReplaceYMDS(strYMD);
			string[] w0 = s0.Split(new char[] { '/' });
			int y = ClsValue.StrToInt(w0[0]);
			int m = ClsValue.StrToInt(w0[1]);
			int d = ClsValue.StrToInt(w0[2]);
			string retStr=GetStrYMD(y,m,d);
			return retStr;
		}

		/// <summary>
		/// 日付文字列を"/"で取り出しyyyyMMddで返す
		/// </summary>
		/// <param name="strYMD"></param>
		/// <returns></returns>
		public static string GetYyyyMmDd(string strYMD)
		{
			string s0 = ReplaceYMDS(strYMD);
			string[] w0 = s0.Split(new char[] { '/' });
			int y = ClsValue.StrToInt(w0[0]);
			int m = ClsValue.StrToInt(w0[1]);
			int d = ClsValue.StrToInt(w0[2]);
			string s = y.ToString("0000") + m.ToString("00") + d.ToString("00");
			return s;
		}

		/// <summary>
		/// yyyymmdd形式の文字列を年月日区切りで返す
		/// </summary>
		/// <param name="strYyyyMmDd"></param>
		/// <returns></returns>
		public static string CnvertYyyyMmDd(string strYyyyMmDd)
		{
			// Expects at least eight characters laid out as yyyyMMdd; a shorter string makes
			// Substring throw ArgumentOutOfRangeException.
			string syyyy = strYyyyMmDd.Substring(0, 4);
			string smm = strYyyyMmDd.Substring(4, 2);
			string sdd = strYyyyMmDd.Substring(6, 2);
			string retStr = syyyy + "年" + smm + "月" + sdd + "日";
			return retStr;
		}
		/// <summary>
		/// 基準となる日付のday戻りか先の日付を求める
		/// </summary>
		/// <param name="day"></param>
		/// <param name="strDate"></param>
		/// <returns></returns>
		public static string Date(int day, string strDate)
		{
			// A negative day moves backward and a positive one forward; the result uses the
			// culture's short date format.
			DateTime w0 = DateTime.Parse(strDate);
			DateTime w1 = w0.AddDays(day);
			string str = w1.ToShortDateString();
			return str;
		}
		/// <summary>
		/// 基準となる日付のday戻りか先の日付を求める
		/// </summary>
		/// <param name="day"></param>
		/// <param name="strDate"></param>
		/// <returns></returns>
		public static string GetDate(int day, string strDate)
		{
			DateTime w0 = DateTime.Parse(strDate);
			DateTime w1 = w0.AddDays(day);
			string str = w1.ToShortDateString();
			// Cuts the shifted short date down to its second and third "/"-separated parts, which
			// is month/day when the culture writes year/month/day.
			str = GetDate(str);
			return str;
		}
		/// <summary>
		/// 基準となる日付のday戻りか先の日付を求める
		/// </summary>
		/// <param name="day"></param>
		/// <param name="strDate"></param>
		/// <returns></returns>
		public static string GetDateDay(int day, string strDate)
		{
			DateTime w0 = DateTime.Parse(strDate);
			DateTime w1 = w0.AddDays(day);
			string str = w1.ToShortDateString();
			str = GetDate(str);
			return str;
		}
		/// <summary>
		/// 基準となる日付のday戻りか先の日付を求める
		/// </summary>
		/// <param name="day"></param>
		/// <param name="strDate"></param>
		/// <returns></returns>
		public static int GetDateDayNo( int day ,string strDate )
		{
			// Returns only the day of month after the shift, e.g. day 3 from 2020/02/28 gives
			// 2020/03/02 and so 2.
			DateTime w0=DateTime.Parse( strDate );
			DateTime w1=w0.AddDays( day );
			string str=w1.ToShortDateString();
			int dayNo=GetDayNo( str );
			return dayNo;
		}
		/// <summary>
		/// ２／２８形式の文字列で取り都
		/// </summary>
		/// <param name="dat"></param>
		/// <returns></returns>
		public static string GetDate(string dat)
		{
			// Needs at least three "/"-separated parts; the parts are returned as written, without
			// padding.
			string[] w0 = dat.Split(new char[] { '/' });
			return w0[1] + "/" + w0[2];
		}
		/// <summary>
		/// 日付の整数値で取り出す
		/// </summary>
		/// <param name="dat"></param>
		/// <returns></returns>
		public static int GetDayNo(string dat)
		{
			string[] w0 = dat.Split(new char[] { '/' });
			int rtn = ClsValue.StrToInt(w0[2]);
			return rtn;
		}
		/// <summary>
		/// yyyymm
		/// </summary>
		/// <param name="dat"></param>
		/// <returns></returns>
		public static string GetStrYM(string dat)
		{
			string[] w0 = dat.Split(new char[] { '/' });
			// Joins the first two parts with no separator and no padding, e.g. "2020/03/05" gives
			// "202003" but "2020/3/5" gives "20203".
			return w0[0] + w0[1];
		}
		/// <summary>
		/// mm/dd
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string CvtMMDD(string str)
		{
			// Unlike GetDate, this accepts "年月日" or "-" separators first; the month and day stay
			// as written.
			str = ReplaceYMDS(str);
			string[] w0 = str.Split(new char[] { '/' });
			string rStr = w0[1] + "/" + w0[2];
			return rStr;
		}

		/// <summary>
		/// 時間を抜いた日付の文字列
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string GetYMD(string str)
		{
			// Anything after the first space, such as a time of day, is dropped, e.g. "2020/3/5
			// 10:00:00" gives "20200305".
			string[] w0 = str.Split(new char[] { ' ' });
			string[] w1 = w0[0].Split(new char[] { '/' });
			int y = ClsValue.StrToInt(w1[0]);
			int m = ClsValue.StrToInt(w1[1]);
			int d = ClsValue.StrToInt(w1[2]);
			string s=y.ToString("0000")+m.ToString("00")+d.ToString("00");
			return s;
		}

		/// <summary>
		/// 時間を抜いた日付の文字列
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string GetYMDs(string str)
		{
			string[] w0 = str.Split(new char[] { ' ' });
			string[] w1 = w0[0].Split(new char[] { '/' });
			string s = "";
			// When the date part has no "/" the result is an empty string rather than an
			// exception.
			if (w1.Length > 1) {
				int y = ClsValue.StrToInt(w1[0]);
				int m = ClsValue.StrToInt(w1[1]);
				int d = ClsValue.StrToInt(w1[2]);
				s = y.ToString("0000") + "/" + m.ToString("00") + "/" + d.ToString("00");
			}
			return s;
		}

		/// <summary>
		/// 指定された日付月の日数
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static int GetDaysOfMonth(DateTime date)
		{
			int rtn = DateTime.DaysInMonth(date.Year, date.Month);
			return rtn;
		}

		/// <summary>
		/// 指定された月の最終日の日付を返す
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static DateTime GetDaysOfMonthEnd(DateTime date)
		{
			// The last day is built as a "yyyy/MM/dd" string and parsed back, so the result has a
			// midnight time even if the input did not.
			int rtn = DateTime.DaysInMonth(date.Year, date.Month);
			DateTime dt=date;
			String sdate = GetStrYMD(date.Year,date.Month,rtn);
			dt = DateTime.Parse(sdate);
			return dt;
		}


		/// <summary>
		/// 和暦を西暦に戻す
		/// ※「明治32年」平成以前での使用を想定
		/// </summary>
		/// <param name="strGengo"></param>
		/// <param name="strYear"></param>
		/// <param name="strMonth"></param>
		/// <param name="strDay"></param>
		/// <returns></returns>
		public static string CvtYMDSt(string strGengo, string strYear, string strMonth, string strDay)
		{
			int yy = 1900;
			int mm = 1;
			int dd = 1;
			// A value of 0 from StrToInt is treated as missing and replaced by a default below:
			// year 1900 (or the era's first year), month 1 and day 1, giving the earliest date of
			// the range.
			int iYear = ClsValue.StrToInt(strYear + " ");
			int iMonth = ClsValue.StrToInt(strMonth + " ");
			int iDay = ClsValue.StrToInt(strDay + " ");
			// Only 昭和 and 平成 add a base year, e.g. 昭和5 gives 1930 and 平成0 gives 1989; any other
			// era name, 明治 and 大正 included, is taken as a western year.
			if (strGengo.Equals("昭和"))
			{
				if (iYear == 0)
				{
					yy = sYear + 1;
				}
				else
				{
					yy = sYear + iYear;
				}
			}
			else if (strGengo.Equals("平成"))
			{
				if (iYear == 0)
				{
					yy = hYear + 1;
				}
				else
				{
					yy = hYear + iYear;
				}
			}
			else
			{
				if (iYear == 0)
				{
					yy = 1900;
				}
				else
				{
					yy = iYear;
				}
			}
			if (iMonth == 0)
			{
				mm = 1;
			}
			else
			{
				mm = iMonth;
			}
			if (iDay == 0)
			{
				dd = 1;
			}
			else
			{
				dd = iDay;
			}
			string str = yy.ToString("0000") + "/" + mm.ToString("00") + "/" + dd.ToString("00");
			return str;
		}

		/// <summary>
		/// 和暦を西暦に戻す
		/// </summary>
		/// <param name="strGengo"></param>
		/// <param name="strYear"></param>
		/// <param name="strMonth"></param>
		/// <param name="strDay"></param>
		/// <returns></returns>
		public static string CvtYMDEd(string strGengo, string strYear, string strMonth, string strDay)
		{
			int yy = 1900;
			int mm = 1;
			int dd = 1;
			// The end-of-range counterpart of CvtYMDSt: a missing month becomes 12 and a missing
			// day the last day of that month, e.g. 平成2 with no month or day gives 1990/12/31.
			int iYear = ClsValue.StrToInt(strYear + " ");
			int iMonth = ClsValue.StrToInt(strMonth + " ");
			int iDay = ClsValue.StrToInt(strDay + " ");
			if (strGengo.Equals("昭和"))
			{
				if (iYear == 0)
				{
					yy = sYear+1;
				}
				else
				{
					yy = sYear + iYear;
				}
			}
			else if (strGengo.Equals("平成"))
			{
				if (iYear == 0)
				{
					yy = hYear + 1;
				}
				else
				{
					yy = hYear + iYear;
				}
			}
			else
			{
				if (iYear == 0)
				{
					yy = 1900;
				}
				else
				{
					yy = iYear;
				}
			}
			if (iMonth == 0)
			{
				mm = 12;
			}
			else
			{
				mm = iMonth;
			}
			if (iDay == 0)
			{
				dd = 1;
				string ss = yy.ToString("0000") + "/" + mm.ToString("00") + "/" + dd.ToString("00");
				// DaysInMonth gives the month's length, 28 or 29 for February depending on leap
				// year, so the result is always a real last day.
				dd = DateTime.DaysInMonth(yy, mm);
			}
			else
			{
				dd = iDay;
			}
			string str = yy.ToString("0000") + "/" + mm.ToString("00") + "/" + dd.ToString("00");
			return str;
		}
		/// <summary>
		/// 変更日
		/// </summary>
		/// <param name="dateNow"></param>
		/// <param name="dateBirth"></param>
		/// <returns></returns>
		public static int GetYear(string dateNow, string dateBirth)
		{
			// Both strings go through DateTime.Parse, so they must be in a format the current
			// culture accepts.
			DateTime datenow=DateTime.Parse( dateNow );
			DateTime datebirth=DateTime.Parse( dateBirth );
			int rtn=GetYear( datenow,datebirth );
			return rtn;
		}
		/// <summary>
		/// 変更日
		/// </summary>
		/// <param name="dateNow"></param>
		/// <param name="dateBirth"></param>
		/// <returns></returns>
		public static int GetYear(DateTime dateNow, DateTime dateBirth)
		{
			// Computes completed years (age): the year difference, minus one when the month and
			// day of dateNow come before those of dateBirth, e.g. now 2020/03/01 and birth
			// 2000/03/02 gives 20 - 1 = 19.
			string sNow = dateNow.ToString("yyyy/MM/dd");
			string sBrith = dateBirth.ToString("yyyy/MM/dd");
			string[] wNow = sNow.Split(new char[] { '/' });
			string[] wBirth = sBrith.Split(new char[] { '/' });
			int rtn = ClsValue.StrToInt(wNow[0]) - ClsValue.StrToInt(wBirth[0]);
			int d0 = ClsValue.StrToInt(wNow[1]) - ClsValue.StrToInt(wBirth[1]);
			int d1 = 0;
			if (d0 == 0)
			{
				int d2 = ClsValue.StrToInt(wNow[2]) - ClsValue.StrToInt(wBirth[2]);
				if (d2 < 0)
				{
					d1 = 1;
				}
			}
			else if (d0 < 0)
			{
				d1 = 1;
			}
			rtn = rtn - d1;
			return rtn;
		}
		/// <summary>
		/// 年を元に和暦か西暦の文字を作成（明治以上）
		/// </summary>
		/// <param name="year"></param>
		/// <returns></returns>
		public static string GetWago(int year)
		{
			string wago = "西暦";
			// Years at or below 1867 keep the label 西暦.
			if (year > hYear)
			{
				wago = "平成";
			}
			else if (year > sYear)
			{
				wago = "昭和";
			}
			else if (year > tYear)
			{
				wago = "大正";
			}
			else if (year > mYear)
			{
				wago = "明治";
			}
			return wago;
		}
		/// <summary>
		/// 和暦か西暦を返す
		/// </summary>
		/// <param name="year"></param>
		/// <returns></returns>
		public static string GetWagoYear(int year)
		{
			string wago = "西暦";
			int y = year;
			// The era year is zero-padded to two digits, e.g. 1989 gives "平成01年"; a year outside
			// the eras keeps all its digits, e.g. 1800 gives "西暦1800年".
			if (year > hYear)
			{
				wago = "平成";
				y = y - hYear;
			}
			else if (year > sYear)
			{
				wago = "昭和";
				y = y - sYear;
			}
			else if (year > tYear)
			{
				wago = "大正";
				y = y - tYear;
			}
			else if (year > mYear)
			{
				wago = "明治";
				y = y - mYear;
			}
			return wago + y.ToString("00") + "年";
		}
		/// <summary>
		/// 和暦を含む文字列を数値にして返す
		/// </summary>
		/// <param name="strY"></param>
		/// <returns></returns>
		public static int CvtWagoToYear(string strY)
		{
			int sy = 0;
			// Only the era prefix is removed and no base year is added, so "平成5" and "西暦5" both
			// pass "5" to StrToInt and get the same number.
			if (strY.StartsWith("西暦") )
			{
				string ss = strY.Replace("西暦", "");
				sy = ClsValue.StrToInt(ss);
			}
			else if (strY.StartsWith("平成") )
			{
				string ss = strY.Replace("平成", "");
				sy = ClsValue.StrToInt(ss);
			}
			else if (strY.StartsWith("昭和"))
			{
				string ss = strY.Replace("昭和", "");
				sy = ClsValue.StrToInt(ss);
			}
			else if (strY.StartsWith("大正"))
			{
				string ss = strY.Replace("大正", "");
				sy = ClsValue.StrToInt(ss);
			}
			else if (strY.StartsWith("明治"))
			{
				string ss = strY.Replace("明治", "");
				sy = ClsValue.StrToInt(ss);
			}
			else
			{
				sy = ClsValue.StrToInt(strY);
			}
			return sy;
		}

		/// <summary>
		/// 和暦から年月日にする
		/// </summary>
		/// <param name="strReki"></param>
		/// <param name="str"></param>
		/// <returns></returns>
		private static ArrayList GetYearMonthDataList(string strReki, string str)
		{
			// The parts are read as a full western year even for an era name, and the era is
			// switched if the year falls in the other one, e.g. ("昭和", "1990年4月1日") gives 平成,
			// "02", 年, "4", 月, "1日"; for eras other than 西暦, 昭和 and 平成 the year text stays empty.
			string wago = strReki;
			int itm = 0;
			string strY = "";
			string strM = "";
			ArrayList alst = new ArrayList();
			// "日" is not replaced, so the third part keeps it, and a date with one more or one
			// fewer "/" part goes to the five-item fallback.
			str = str.Replace("年", "/");
			str = str.Replace("月", "/");
			string[] w0 = str.Split(new char[] { '/' });
			int mm = w0.Length;
			if (mm == 3)
			{
				itm = ClsValue.StrToInt(w0[0]);
				if (wago.Equals("西暦"))
				{
					strY = itm.ToString("0000");
				}
				else if (wago.Equals("昭和"))
				{
					int chk = itm;
					if (chk > hYear)
					{
						wago = "平成";
						int yy = itm - hYear;
						strY = yy.ToString("00");
					}
					else
					{
						int yy = itm - sYear;
						strY = yy.ToString("00");
					}
				}
				else if (wago.Equals("平成"))
				{
					int chk = itm;
					if (chk < hYear)
					{
						wago = "昭和";
						int yy = itm - sYear;
						strY = yy.ToString("00");
					}
					else
					{
						int yy = itm - hYear;
						strY = yy.ToString("00");
					}
				}
				strM = w0[1];
				alst.Add(wago);
				alst.Add(strY);
				alst.Add("年");
				alst.Add(strM);
				alst.Add("月");
				alst.Add(w0[2]);
			}
			else
			{
				// The fallback list has no era item and an empty year, and it puts the whole text,
				// with "/" in place of "年" and "月", in the day slot.
				alst.Add(strY);
				alst.Add("年");
				alst.Add("01");
				alst.Add("月");
                alst.Add(str);
			}

			return alst;
		}

		/// <summary>
		/// ":"区切りを配列に
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static ArrayList GetYearMonthDataArrayList(string str)
		{
			// Keeps at most the last four colon-separated parts in order, e.g. "a:b:c:d:e:f" gives
			// c, d, e, f; shorter input is copied whole.
			string[] ss = str.Split(new char[] { ':' });
			int mm = ss.Length;
			int cnt = 0;
			if (mm > 4)
			{
				cnt = mm - 4;
			}
			ArrayList alst = new ArrayList();
			for (int ii = cnt; ii < mm; ii++)
			{
				alst.Add(ss[ii]);
			}
			return alst;
		}

		/// <summary>
		/// 見込み発注時期用の文字列を返す（常に空文字）
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string GetHistryData(string str)
		{
			string ss = "";
			return ss;
		}

		/// <summary>
		/// 何週目かを返す
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static int GetWeeks(DateTime date)
		{
			// The offset below equals the DayOfWeek number of the 1st minus one (Sunday -1 up to
			// Saturday 5), so no becomes the zero-based cell of the date in a calendar grid whose
			// rows start on Sunday.
			string sYMD = ClsDateTime.ClsYMD.GetStrYMD(date.Year, date.Month, 1);
			DateTime dt = DateTime.Parse(sYMD);
			int incDay = 0;
			if (((int)dt.DayOfWeek) == 0)		// 日
			{
				incDay = incDay - 1;
			}
			if (dt.DayOfWeek == DayOfWeek.Monday)	// 月
			{
				incDay = incDay + 0;
			}
			if (dt.DayOfWeek == DayOfWeek.Tuesday)	// 火
			{
				incDay = incDay + 1;
			}
			if (dt.DayOfWeek == DayOfWeek.Wednesday)	// 水
			{
				incDay = incDay + 2;
			}
			if (dt.DayOfWeek == DayOfWeek.Thursday)	// 木
			{
				incDay = incDay + 3;
			}
			if (dt.DayOfWeek == DayOfWeek.Friday)		// 金
			{
				incDay = incDay + 4;
			}
			if (dt.DayOfWeek == DayOfWeek.Saturday)	// 土
			{
				incDay = incDay + 5;
			}
			int no = date.Day + incDay;
			// Weeks run from Sunday to Saturday. A month that starts on Saturday and has 30 days
			// reaches week 6 (30 + 5 = 35, 35 / 7 + 1 = 6).
			int weeks = (no / 7) + 1;
			return weeks;
		}
		/// <summary>
		/// Notesのタイプ文字を生成
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static string GetSyoumiKigen(DateTime date)
		{
			// Builds "sLK-sL": sLK is the year, then a two-character marker, the month, a marker,
			// the day and a marker, and sL is three "-"-joined groups chosen by month, week and
			// weekday. For example 2020/03/05, a Thursday in week 1, gives "2020. 03. 05
			// .-0110-00-10".
			int year = date.Year;
			int month = date.Month;
			int day = date.Day;
			string sL = "";
			string sLK = year.ToString("0000");
			// January to June and July to December share the same sL group and differ only in the
			// marker, ". " for the first half and " ." for the second.
			switch (month)
			{
				case 1:		// 一月
					sLK = sLK + ". ";
					sL = sL + "0000-";
					break;
				case 2:		// 二月
					sLK = sLK + ". ";
					sL = sL + "0100-";
					break;
				case 3:		// 三月
					sLK = sLK + ". ";
					sL = sL + "0110-";
					break;
				case 4:		// 四月
					sLK = sLK + ". ";
					sL = sL + "0111-";
					break;
				case 5:		// 五月
					sLK = sLK + ". ";
					sL = sL + "0011-";
					break;
				case 6:		// 六月
					sLK = sLK + ". ";
					sL = sL + "0001-";
					break;
				case 7:		// 七月
					sLK = sLK + " .";
					sL = sL + "0000-";
					break;
				case 8:		// 八月
					sLK = sLK + " .";
					sL = sL + "0100-";
					break;
				case 9:		// 九月
					sLK = sLK + " .";
					sL = sL + "0110-";
					break;
				case 10:		// 十月
					sLK = sLK + " .";
					sL = sL + "0111-";
					break;
				case 11:	// 十一月
					sLK = sLK + " .";
					sL = sL + "0011-";
					break;
				case 12:	// 十二月
					sLK = sLK + " .";
					sL = sL + "0001-";
					break;
				
			}	// switch end
			sLK = sLK + month.ToString("00");
			
			// 第何週か？
			int ix = GetWeeks(date);
			// GetWeeks returns 1 to 6, and each pair of weeks shares one sL group while the marker
			// tells them apart.
			switch (ix)
			{
				case 1:
					sLK = sLK + ". ";
					sL = sL + "00-";
					break;
				case 2:
					sLK = sLK + " .";
					sL = sL + "00-";
					break;
				case 3:
					sLK = sLK + ". ";
					sL = sL + "10-";
					break;
				case 4:
					sLK = sLK + " .";
					sL = sL + "10-";
					break;
				case 5:
					sLK = sLK + ". ";
					sL = sL + "11-";
					break;
				case 6:
					sLK = sLK + " .";
					sL = sL + "11-";
					break;
			}	// switch end

			sLK = sLK + day.ToString("00");
			// Sunday alone has the marker ".."; the other days pair up as in the month and week
			// switches, with ". " or " ." telling apart days that share a group.
			switch (date.DayOfWeek)
			{
				case DayOfWeek.Sunday:		// 日曜日
					sLK = sLK + "..";
					sL = sL + "11";
					break;
				case DayOfWeek.Monday:		// 月曜日
					sLK = sLK + ". ";
					sL = sL + "00";
					break;
				case DayOfWeek.Tuesday:	// 火曜日
					sLK = sLK + " .";
					sL = sL + "00";
					break;
				case DayOfWeek.Wednesday:	// 水曜日
					sLK = sLK + ". ";
					sL = sL + "10";
					break;
				case DayOfWeek.Thursday:	// 木曜日
					sLK = sLK + " .";
					sL = sL + "10";
					break;
				case DayOfWeek.Friday:		// 金曜日
					sLK = sLK + ". ";
					sL = sL + "01";
					break;
				case DayOfWeek.Saturday:		// 土曜日
					sLK = sLK + " .";
					sL = sL + "01";
					break;
			}	// switch end

			string strRet = sLK + "-" + sL;
			return strRet;
		}		// end of function

    }
}
