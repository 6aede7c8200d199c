/*
 * Writes plain-text forms to a file and opens them in Notepad to be filled in or read. The three
 * TourokuList methods each write a request for a registration code to Touroku.TXT, with the given
 * ID number and blank user fields; they differ only in the destination block. TourokuReturn writes
 * Return.TXT, a reply holding the user's contact data, the ID, the usage limit and the
 * hyphen-joined setting code. Writing goes through ClsSystem.PutStringData and opening through
 * Process.Start with the same bare file name, so both must resolve that name against the same
 * folder.
 */
using System;
using System.Collections;
using System.IO;
using ObvoZo.ClsParasolid;

namespace ObvoZo.ClsLicense
{
    namespace WellaNor
    {
        /// <summary>
        /// 名簿検索クラス
        /// </summary>
        namespace PersonList
        {
            /// <summary>
            /// 簡易図
            /// DBチェック用
            /// </summary>
            public class ClsTouroku
            {

                /// <summary>
                /// 簡易図
                /// 登録用メモ帳作成
                /// </summary>
                /// <param name="strID"></param>
                public void TourokuListWellaNor(string strID)
                {
                ArrayList strs = new ArrayList();

                strs.Add(" お手数ですが、以下の内容をご記入の上、");
                strs.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
                strs.Add(" 後ほど、登録コードをお送りいたします。");
                strs.Add(" ");
                strs.Add(" ");

                strs.Add(" 送付先 : ");
                strs.Add(" FAX : 000-000-0001 ");
                strs.Add(" TEL : 000-000-0001 ");
                strs.Add(" 　WellaNor ");
                strs.Add(" ");

                strs.Add(" ");
                strs.Add(" データベース　使用登録コードの請求");
                strs.Add(" ");

                // String concatenation turns a null ID into an empty string, so the label is still
                // written.
                strs.Add(" ID No : " + strID);
                strs.Add(" 使用者");

                strs.Add(" 御名前 : ");
                strs.Add(" 御住所 : ");
                strs.Add(" 御連絡先 ");
                strs.Add(" TEL : ");
                strs.Add(" FAX : ");
                strs.Add(" E-Mail : ");

                // ファイルを開く
                ClsSystem.PutStringData("Touroku.TXT", strs);

                // Process.Start returns once Notepad is launched and does not wait for the user to
                // close it.
                System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");
                }

                /// <summary>
                /// This builds the same form as TourokuList except for the destination lines, which
                /// give an e-mail contact in place of a fax number.
                /// </summary>
                public void TourokuListValdaDex(string strID)
                {
                    ArrayList strs = new ArrayList();

                    strs.Add(" お手数ですが、以下の内容をご記入の上、");
                    strs.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
                    strs.Add(" 後ほど、登録コードをお送りいたします。");
                    strs.Add(" ");
                    strs.Add(" ");

                    strs.Add(" 送付先 : ");
                    strs.Add(" E-mail : contact@support.example");
                    strs.Add(" TEL : 000-000-0002 ");
                    strs.Add(" 　K-Fix ");
                    strs.Add(" ");

                    strs.Add(" ");
                    strs.Add(" データベース　使用登録コードの請求");
                    strs.Add(" ");

                    strs.Add(" ID No : " + strID);
                    strs.Add(" 使用者");

                    strs.Add(" 御名前 : ");
                    strs.Add(" 御住所 : ");
                    strs.Add(" 御連絡先 ");
                    strs.Add(" TEL : ");
                    strs.Add(" FAX : ");
                    strs.Add(" E-Mail : ");

                    // ファイルを開く
                    ClsSystem.PutStringData("Touroku.TXT", strs);

                    System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");
                }

                /// <summary>
                /// 簡易図
                /// 登録用メモ帳作成
                /// </summary>
                /// <param name="strID"></param>
                public void TourokuList(string strID)
                {
                    // Each call overwrites the same Touroku.TXT, so a form left open from an
                    // earlier call is replaced on disk.
                    ArrayList strs = new ArrayList();

                    strs.Add(" お手数ですが、以下の内容をご記入の上、");
                    strs.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
                    strs.Add(" 後ほど、登録コードをお送りいたします。");
                    strs.Add(" ");
                    strs.Add(" ");

                    strs.Add(" 送付先 : ");
                    strs.Add(" FAX : 000-000-0001 ");
                    strs.Add(" TEL : 000-000-0001 ");
                    strs.Add(" 　WellaNor ");
                    strs.Add(" ");

                    strs.Add(" ");
                    strs.Add(" データベース　使用登録コードの請求");
                    strs.Add(" ");

                    strs.Add(" ID No : " + strID);
                    strs.Add(" 使用者");

                    strs.Add(" 御名前 : ");
                    strs.Add(" 御住所 : ");
                    strs.Add(" 御連絡先 ");
                    strs.Add(" TEL : ");
                    strs.Add(" FAX : ");
                    strs.Add(" E-Mail : ");

                    // ファイルを開く
                    ClsSystem.PutStringData("Touroku.TXT", strs);

                    System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");

                }

                /// <summary>
                /// 登録完了メモ帳作成
                /// </summary>
                /// <param name="strDat"></param>
                /// <param name="DBUser"></param>
                public void TourokuReturn(ArrayList strDat, ClsPersonListUserTable DBUser)
                {
                    // strDat needs at least seven elements. Elements 1 and 6 are concatenated as
                    // objects, while elements 2 to 5 are cast to string and must be strings or
                    // null.
                    ArrayList strs = new ArrayList();

                    strs.Add(" TEL : " + DBUser.Tel);
                    strs.Add(" FAX : " + DBUser.Fax);
                    strs.Add(" E-Mail : " + DBUser.Email);

                    //ソフト名
                    string str = (string)strDat[0];

                    strs.Add(DBUser.Company);

                    strs.Add(DBUser.UserName + " 様へ ");
                    strs.Add(" ");

                    strs.Add(" 本ソフト をご利用いただき誠にありがとうございます。");
                    strs.Add(" 登録を完了いたしました。");
                    strs.Add(" 登録コードは以下のとおりです。");
                    strs.Add(" ");

                    strs.Add(" ID No : " + strDat[1]);
                    strs.Add(" 使用期限 : " + strDat[6]);
                    strs.Add(" ");

                    // The four parts are joined with hyphens: AB, CD, EF and GH become
                    // AB-CD-EF-GH.
                    str = (string)strDat[2] + "-";
                    str += (string)strDat[3] + "-";
                    str += (string)strDat[4] + "-";
                    str += (string)strDat[5];
                    strs.Add(" 設定コード: " + str);

                    strs.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
                    strs.Add(" ");
                    strs.Add(" ");



                    // DateTime.Today has a midnight time part, so the issue date prints with a
                    // zero time in the current culture's format.
                    string Dtm = System.DateTime.Today.ToString();



                    strs.Add(" コード発行日時　" + Dtm);
                    strs.Add(" 　WellaNor　");

                    // ファイルを開く
                    ClsSystem.PutStringData("Return.TXT", strs);

                    // As with Touroku.TXT, the file is written and opened by the same relative
                    // name.
                    System.Diagnostics.Process.Start("Notepad.EXE", "Return.TXT");
                }
            }
        }
    }
}
