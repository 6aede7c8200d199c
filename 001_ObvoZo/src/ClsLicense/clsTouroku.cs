/*
 * Builds the text files of a licence registration exchange and opens each one in Notepad.
 * TourokuList and TourokuList2 write a request form carrying the given ID to Touroku.TXT for the
 * user to fill in and send. TourokuReturn and TourokuReturn2 write the reply to Return.TXT from a
 * list of code parts and the user's database record. The two methods of each pair differ only in
 * the fixed sender lines. Each method hands its lines to ClsSystem.PutStringData and then starts
 * Notepad on the same file name.
 */
using System.Collections;
using System;
using System.Diagnostics;
using ObvoZo.ClsLicense.WellaNor.JALMEVEL;

namespace ObvoZo.ClsLicense
{
    public class ClsTouroku
    {
        public ClsTouroku()
        {
        }

        public void TourokuList(string strID)
        {
            // One entry per output line, in order; the leading spaces are part of the text.
            ArrayList slist = new ArrayList();
            slist.Add(" お手数ですが、以下の内容をご記入の上、");
            slist.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
            slist.Add(" 後ほど、登録コードをお送りいたします。");
            slist.Add(" ");
            slist.Add(" ");
            slist.Add(" 送付先 : ");
            slist.Add(" FAX : 000-000-0001 ");
            slist.Add(" TEL : 000-000-0002 ");
            slist.Add(" E-mail: support@registration.example ");
            slist.Add(" 〒000-0000 架空県架空市本町1-2-3 ");
            slist.Add(" 架空技術センター　");
            slist.Add(" 　山田　太郎 ");
            slist.Add(" ");
            slist.Add(" ");
            slist.Add(" CaltaVan　使用登録コードの請求");
            slist.Add(" ");
            // The ID is the only variable part of the request form.
            slist.Add(" ID No : " + strID);
            slist.Add(" 使用者");
            slist.Add(" 御名前 : ");
            slist.Add(" 御住所 : ");
            slist.Add(" 御連絡先 ");
            slist.Add(" TEL : ");
            slist.Add(" FAX : ");
            slist.Add(" E-Mail : ");

            // A bare file name with no folder; the writer and Notepad both receive it unchanged.
            const string txJ = "Touroku.TXT";

            ClsSystem.PutStringData(txJ, slist);
            // Notepad runs as a separate process, and this method returns without waiting for it.
            System.Diagnostics.Process.Start("Notepad.EXE", txJ);
        }

        /// <summary>
        /// Builds the same form as TourokuList; only the lines of the sender's address block
        /// differ.
        /// </summary>
        public void TourokuList2(string strID)
        {
            ArrayList slist = new ArrayList();
            slist.Add(" お手数ですが、以下の内容をご記入の上、");
            slist.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
            slist.Add(" 後ほど、登録コードをお送りいたします。");
            slist.Add(" ");
            slist.Add(" ");
            slist.Add(" 送付先 : ");
            slist.Add(" FAX : 000-000-0001 ");
            slist.Add(" TEL : 000-000-0002 ");
            slist.Add(" E-mail: support@registration.example ");
            slist.Add(" 架空県架空市本町1-2-3 ");
            slist.Add(" 架空技術センター　機械電子・デザイン部 ");
            slist.Add(" 　主任研究員　山田　太郎　行 ");
            slist.Add(" ");
            slist.Add(" ");
            slist.Add(" CaltaVan　使用登録コードの請求");
            slist.Add(" ");
            slist.Add(" ID No : " + strID);
            slist.Add(" 使用者");
            slist.Add(" 御名前 : ");
            slist.Add(" 御住所 : ");
            slist.Add(" 御連絡先 ");
            slist.Add(" TEL : ");
            slist.Add(" FAX : ");
            slist.Add(" E-Mail : ");

            const string txJ = "Touroku.TXT";

            ClsSystem.PutStringData(txJ, slist);
            System.Diagnostics.Process.Start("Notepad.EXE", txJ);
        }

        /// <summary>
        /// strDat must have at least seven entries: [1] is the ID, [2] to [5] are the parts of the
        /// setup code, and [6] is the expiry shown to the user. DBUser supplies the contact lines,
        /// company and name at the top.
        /// </summary>
        public void TourokuReturn(ArrayList strDat, ClsUserTable DBUser)
        {
            ArrayList slist = new ArrayList();
            slist.Add(" TEL : " + DBUser.Tel);
            slist.Add(" FAX : " + DBUser.Fax);
            slist.Add(" E-Mail : " + DBUser.Email);
            String Code = ((string)(strDat[0]));

            slist.Add(DBUser.Company);
            slist.Add(DBUser.UserName + " 様へ ");
            slist.Add(" ");
            slist.Add(" CaltaVan　をご利用いただき誠にありがとうございます。");
            slist.Add(" 登録を完了いたしました。");
            slist.Add(" 登録コードは以下のとおりです。");
            slist.Add(" ");
            // Entries [1] and [6] are joined through string concatenation, so they need not be
            // strings, unlike [2] to [5], which are cast.
            slist.Add(" ID No : " + strDat[1]);
            slist.Add(" 使用期限 : " + strDat[6]);
            slist.Add(" ");
            // Joins the four parts with hyphens, so "AB", "CD", "EF" and "GH" become
            // "AB-CD-EF-GH"; each entry must be a string or null for the cast to succeed.
            Code = ((string)(strDat[2])) + "-";
            Code = (Code + ((string)(strDat[3]))) + "-";
            Code = (Code + ((string)(strDat[4]))) + "-";
            Code = (Code + ((string)(strDat[5])));
            slist.Add(" 設定コード: " + Code);
            slist.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
            slist.Add(" ");
            slist.Add(" ");
            // DateTime.Today carries a midnight time, so the stamp shows today's date with a zero
            // time, formatted by the current culture.
            String dat = DateTime.Today.ToString();
            slist.Add(" コード発行日時　" + dat);
            slist.Add(" FAX : 000-000-0001 ");
            slist.Add(" TEL : 000-000-0002 ");
            slist.Add(" E-mail: support@registration.example ");
            slist.Add(" 架空県架空市本町1-2-3 ");
            slist.Add(" 架空技術センター　機械電子部 ");
            slist.Add(" 　主任研究員　山田　太郎　");

            const string txJ = "Return.TXT";

            // The same file name is then passed to Notepad as a literal.
            ClsSystem.PutStringData(txJ, slist);
            System.Diagnostics.Process.Start("Notepad.EXE", "Return.TXT");
        }

        /// <summary>
        /// Writes the same reply as TourokuReturn with a different sender block; the entries of
        /// strDat must follow the same layout.
        /// </summary>
        public void TourokuReturn2(ArrayList strDat, ClsUserTable DBUser)
        {
            ArrayList slist = new ArrayList();
            slist.Add(" TEL : " + DBUser.Tel);
            slist.Add(" FAX : " + DBUser.Fax);
            slist.Add(" E-Mail : " + DBUser.Email);
            String Code = ((string)(strDat[0]));

            slist.Add(DBUser.Company);
            slist.Add(DBUser.UserName + " 様へ ");
            slist.Add(" ");
            slist.Add(" CaltaVan　をご利用いただき誠にありがとうございます。");
            slist.Add(" 登録を完了いたしました。");
            slist.Add(" 登録コードは以下のとおりです。");
            slist.Add(" ");
            slist.Add(" ID No : " + strDat[1]);
            slist.Add(" 使用期限 : " + strDat[6]);
            slist.Add(" ");
            Code = ((string)(strDat[2])) + "-";
            Code = (Code + ((string)(strDat[3]))) + "-";
            Code = (Code + ((string)(strDat[4]))) + "-";
            Code = (Code + ((string)(strDat[5])));
            slist.Add(" 設定コード: " + Code);
            slist.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
            slist.Add(" ");
            slist.Add(" ");
            String dat = DateTime.Today.ToString();
            slist.Add(" コード発行日時　" + dat);
            slist.Add(" FAX : 000-000-0001 ");
            slist.Add(" TEL : 000-000-0002 ");
            slist.Add(" E-mail: support@registration.example ");
            slist.Add(" 架空県架空市本町1-2-3 ");
            slist.Add(" 架空技術センター　機械電子・デザイン部 ");
            slist.Add(" 　主任研究員　山田　太郎 ");

            const string txJ = "Return.TXT";

            ClsSystem.PutStringData(txJ, slist);
            System.Diagnostics.Process.Start("Notepad.EXE", "Return.TXT");
        }
    }
}
