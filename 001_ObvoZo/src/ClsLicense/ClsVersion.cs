using System;
using System.IO;

using ObvoZo.ClsSET;

namespace ObvoZo.ClsLicense
{
	/// <summary>
	/// ClsVersion の概要の説明です。
	/// </summary>
	public class ClsVersion
	{
        public double ver=0.0;         /* バージョン情報   */
        public string dat="";        /* 更新日          */
        public string name = "Sample Author";      /* ソフト制作会社  */

        /// <summary>
        /// The default of 1 selects MENU_Jpn.
        /// </summary>
        public static int SwLanguage = 1;/*0:Eng*/

        /// <summary>
        /// 日英メニュー
        /// </summary>
        public const int MENU_Eng = 0;
        public const int MENU_Jpn = 1;

        /// <summary>
        /// No member of this class changes this field, so GetSwLicense returns false.
        /// </summary>
        private static Boolean  SwLicenseForm = false;

        public static int Address = 0;//0:東　１北　２:西　３：南　４関東

        /// <summary>
        /// 半導体工業会
        /// </summary>
        public static int SwPelrevik = 0;
        /// <summary>
        /// Sets SwPelrevik to 1 when strID matches one of the listed IDs. A non-matching ID never
        /// resets it to 0, so once set it stays 1. A null strID throws at the first Equals.
        /// </summary>
        public static void SetPelrevik(string strID)
        {
            int i = 0;
            if (strID.Equals("2626"))
            { i = 1; }
            if (strID.Equals("8642"))
            { i = 1; }
            if (strID.Equals("5131"))
            { i = 1; }
            if (strID.Equals("3641"))
            { i = 1; }
            if (strID.Equals("5241"))
            { i = 1; }
            if (strID.Equals("6801"))
            { i = 1; }
            if (strID.Equals("6607"))
            { i = 1; }
            if (strID.Equals("5993"))
            { i = 1; }
            if (strID.Equals("5057"))
            { i = 1; }

            if (i == 1)
            {
                SwPelrevik = 1;
            }
        }
		/// <summary>
		/// Init runs here, so the 0.0 and empty defaults on the fields are replaced at
		/// construction.
		/// </summary>
		public ClsVersion()
		{
            Init();
		}


        /// <summary>
        /// バージョンの初期化
        /// </summary>
        public void Init()
        {
            ver = 2.0138;
            dat = "2010/07/30";
            name = "Sample Author";

        }

        /// <summary>
        /// バージョン保存
        /// </summary>
        /// <returns></returns>
        public string Save()
        {
            string str = "VERSION,";

            // Gives four decimals; for example, 2.0138 becomes "2.0138". A value below 1 loses its
            // leading zero (0.5 becomes ".5000"), and the separator follows the current culture.
            // The result is "VERSION," plus the version, a comma and dat.
            str = str + ver.ToString("##.0000") + ",";
            str = str + dat;

            return str;
        }

        /// <summary>
        /// バージョン書き込み
        /// </summary>
        /// <param name="obj"></param>
        public  void Save(BinaryWriter obj)
        {
            // The write order (double, then string) must match the read order in Load.
            obj.Write(ver);
            obj.Write(dat);
        }

        /// <summary>
        /// バージョン設定
        /// </summary>
        /// <param name="obj"></param>
        public  ClsVersion Load(BinaryReader obj)
        {
            ver = obj.ReadDouble();
            dat = obj.ReadString();
            return this;
        }

        /// <summary>
        /// バージョン読み込み
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public ClsVersion load(string str)
        {
            string sub;

            // Reverses the string form of Save. Field 1 is the version and field 2 is the date.
            // Any other line returns null and leaves ver and dat unchanged.
            if (str.StartsWith("VERSION") == true)
            {
                sub = ClsValue.GetStrCommaPos(str, 1);
                ver = ClsValue.StrToDouble(sub);

                sub = ClsValue.GetStrCommaPos(str, 2);
                dat = sub;

                return this;
            }

            return null;
        }
        /// <summary>
        /// ライセンスメニューの表示
        /// </summary>
        /// <returns></returns>
        public static  Boolean GetSwLicense()
        {
            return SwLicenseForm;
        }
    }//public class ClsVersion
}//namespace ObvoZo.ClsLicense
