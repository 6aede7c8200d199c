/*
 * Builds Japanese letters as lists of lines, writes each to a fixed relative file name through
 * ClsSystem.PutStringData, then opens that file in Notepad. TourokuList makes a registration
 * request form carrying the installation ID. TourokuReturn makes the reply with the user's contact
 * data, the ID, the expiry and the setting code. Both names are relative, so the files resolve
 * against the process's current directory.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ObvoZo;
using System.Diagnostics ;

namespace ObvoZo.ClsKeyenceLicense.KikiKanri
{
	public class ClsTouroku
	{
		public ClsTouroku()
		{
		}

		public void TourokuList(string strID)
		{
			ArrayList List = new ArrayList();


            List.Add(" お手数ですが、以下の内容をご記入の上、");
            List.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
            List.Add(" 後ほど、登録コードをお送りいたします。");
            List.Add(" ");
            List.Add(" ");
            List.Add(" 送付先 : ");
            List.Add(" E-mail: support@vendor.example");
            List.Add(" Support Desk ");
            List.Add(" ");
            List.Add(" ");
            List.Add(" ㈱KEYENCE 機器管理ソフト使用登録コードの請求");
            List.Add(" ");
            List.Add(" ID No : " + strID);
            List.Add(" 使用者");
            List.Add(" 御名前 : ");
            
            List.Add(" 御住所 : ");
            List.Add(" 御連絡先 ");
            List.Add(" TEL : ");
            List.Add(" FAX : ");
            List.Add(" E-Mail : ");

			ClsSystem.PutStringData ("Touroku.TXT",List);			

			// Notepad starts only after the write call returns and gets the same relative name.
			System.Diagnostics.Process.Start("Notepad.EXE","Touroku.TXT");	

		}
		/// <summary>
		/// strDat must hold at least seven strings: index 1 is the ID, indexes 2 to 5 are the four
		/// code groups and index 6 is the expiry. Index 0 is read into token and then replaced.
		/// </summary>
		public void TourokuReturn(ArrayList strDat, ClsUserTable DBUser)
		{
			ArrayList List = new ArrayList();

			List.Add(" TEL : " + DBUser.Tel);
			List.Add(" FAX : " + DBUser.Fax);
			List.Add(" E-Mail : " + DBUser.Email);

			string token = (string)strDat[0];

			List.Add(DBUser.Company);
			List.Add(DBUser.UserName + " 様へ ");
			List.Add(" ");
			List.Add(" KEYENCE 危機管理ソフトをご利用いただき誠にありがとうございます。");
			List.Add(" 登録を完了いたしました。");
			List.Add(" 登録コードは以下のとおりです。");
			List.Add(" ");
			List.Add(" ID No : " + strDat[1]);
			List.Add(" 使用期限 : " + strDat[6]);
			List.Add(" ");

			// For example, groups "AB", "CD", "EF" and "GH" join as "AB-CD-EF-GH".
			token  = (string)strDat[2] + "-" ;
			token += (string)strDat[3] + "-" ;
			token += (string)strDat[4] + "-" ;
			token += (string)strDat[5] ;

			List.Add(" 設定コード: " + token);

			List.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
			List.Add(" ");
			List.Add(" ");
			// DateTime.Today has a zero time part, so the issue time prints as midnight in the
			// current culture's format.
			string cc = System.DateTime.Today.ToString() ;
			List.Add(" コード発行日時　" + cc);
			List.Add(" E-mail: support@vendor.example");
			List.Add(" Support Desk ");

			ClsSystem.PutStringData ("Return.TXT",List);			

			System.Diagnostics.Process.Start("Notepad.EXE","Return.TXT");	
                
		}
	}
}
