/*
 * Keeps a usage limit and an installation ID for each subclass under its own key in the current
 * user's registry. The constructor reads both, creating and saving an ID on first use, SetDate
 * writes a new limit, and CalRight compares a limit with today.
 */
using System;
using Microsoft.Win32;

namespace ObvoZo.ClsLicense
{
	/// <summary>
	/// 使用期限とインストールIDをレジストリ（HKCU\Software\ObvoZo\クラス名）に保持する
	/// </summary>
	public class ClsRegistry
	{
		// 使用期限 (OLE Automation 日付, 0 = 未登録)
		public double LimitDay = 0;
		// インストールID
		public string m_InstID = "";

		public ClsRegistry()
		{
			Initalize();
		}

		private string KeyName
		{
			get { return @"Software\ObvoZo\" + GetType().Name; }
		}

		/// <summary>
		/// レジストリから読み込む（初回はインストールIDを作って保存する）
		/// </summary>
		public void Initalize()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
			{
				m_InstID = (string)key.GetValue("InstID", "");
				if (m_InstID.Length == 0)
				{
					// The "N" format gives 32 hex digits without hyphens, of which the first 8 are
					// kept and upper-cased.
					m_InstID = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
					key.SetValue("InstID", m_InstID);
				}
				LimitDay = Convert.ToDouble(key.GetValue("LimitDay", "0"));
			}
		}

		/// <summary>
		/// 登録コードを使用期限（OLE Automation 日付）に変換する。負は無効なコード。
		/// コードを発行する側の変換方式はこのプログラムに含まれないので、全てのコードを無効とする。
		/// </summary>
		public long MagicToDay(string code, string id)
		{
			return -1;
		}

		/// <summary>
		/// 使用期限を保存する
		/// </summary>
		public void SetDate(long day)
		{
			LimitDay = day;
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
			{
				key.SetValue("LimitDay", LimitDay.ToString());
			}
		}

		/// <summary>
		/// 今日が使用期限内なら true
		/// </summary>
		public bool CalRight(double limitDay)
		{
			// Today itself counts as within the limit, and a limit of 0 always returns false.
			return limitDay > 0 && DateTime.Today.ToOADate() <= limitDay;
		}
	}
}
