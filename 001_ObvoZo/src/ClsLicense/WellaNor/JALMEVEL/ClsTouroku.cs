/*
 * Writes fixed-text registration request and reply letters to text files through
 * ClsSystem.PutStringData and opens each in Notepad. TourokuList fills in only the ID.
 * TourokuReturn fills in the user's contact details from a ClsUserTable and the ID, expiry and
 * code from a string list.
 */
using System;
using System.Diagnostics;
using System.Collections;

namespace ObvoZo.ClsLicense.WellaNor.JALMEVEL
{
	/// <summary>
	/// ClsTouroku の概説の概要の説明です。
	/// </summary>
	public class ClsTouroku
	{
		public ClsTouroku()
		{
		}
		/// <summary>
		/// 使用許諾申請書を表示
		/// </summary>
		/// <param name="strID"></param>
		public void TourokuList(string strID)
		{
			ArrayList dat = new ArrayList();
			dat.Add(" お手数ですが、以下の内容をご記入の上、");
			dat.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
			dat.Add(" 後ほど、登録コードをお送りいたします。");
			dat.Add(" ");
			dat.Add(" ");
			dat.Add(" 送付先 : ");
			dat.Add(" FAX : 0000-00-0000 ");
			dat.Add(" TEL : 0000-00-0000 ");
			dat.Add(" WellaNor ");
			dat.Add(" ");
			dat.Add(" ");
			dat.Add(" CaltaVan　使用登録コードの請求");
			dat.Add(" ");
			dat.Add(" ID No : " + strID);
			dat.Add(" 使用者");
			dat.Add(" 御名前 : ");
			dat.Add(" 御住所 : ");
			dat.Add(" 御連絡先 ");
			dat.Add(" TEL : ");
			dat.Add(" FAX : ");
			dat.Add(" E-Mail : ");

			// Notepad then gets the bare file name and resolves it against its working directory.
			ClsSystem.PutStringData("Touroku.TXT",dat);

			//テキストファイルの出力を、メモ帳(notepad.exe)を使って表示する
			System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");
		}
		/// <summary>
		/// "Return.TXT"　に出力
		/// </summary>
		/// <param name="strDat"></param>
		/// <param name="DBUser"></param>
		public void TourokuReturn(ArrayList strDat,ClsUserTable DBUser)
		{
			ArrayList A = new ArrayList();
			A.Add(" TEL : " + DBUser.Tel);
			A.Add(" FAX : " + DBUser.Fax);
			A.Add(" E-Mail : " + DBUser.Email);

			// strDat needs at least seven items: 1 is the ID, 2 to 5 are the code parts and 6 is
			// the expiry; fewer makes indexing throw.
			string strCode = (string)strDat[0];

			A.Add(DBUser.Company);
			A.Add(DBUser.UserName + " 様へ ");
			A.Add(" ");
			A.Add(" CaltaVan　をご利用いただき誠にありがとうございます。");
			A.Add(" 登録を完了いたしました。");
			A.Add(" 登録コードは以下のとおりです。");
			A.Add(" ");
			A.Add(" ID No : " + strDat[1]);											//IDNo
			A.Add(" 使用期限 : " + strDat[6]);
			A.Add(" ");
			// The four parts are joined with hyphens, so A, B, C and D give "A-B-C-D".
			strCode = (string)strDat[2] + "-";										//KEY1
			strCode = strCode + (string)strDat[3] + "-";							//KEY2
			strCode = strCode + (string)strDat[4] + "-";							//KEY3
			strCode = strCode + (string)strDat[5];									//KEY4
			A.Add(" 設定コード: " + strCode);
			A.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
			A.Add(" ");
			A.Add(" ");
			// Today has a zero time of day, and ToString formats it in the current culture.
			string strDay = DateTime.Today.ToString();
			A.Add(" コード発行日時　" + strDay);
			A.Add(" FAX : 0000-00-0000 ");
			A.Add(" TEL : 0000-00-0000 ");
			A.Add(" WellaNor ");

			ClsSystem.PutStringData("Return.TXT",A);
			//テキストファイルの出力を、メモ帳(notepad.exe)を使って表示する
			Process ps = System.Diagnostics.Process.Start("Notepad.EXE", "Return.TXT");
		}
	}
}
