/*
 * Builds two plain-text forms line by line and opens each in Notepad. TourokuList writes a
 * registration request that carries the given ID to Touroku.TXT. TourokuReturn writes a reply to
 * Return.TXT from a user record and a list of code parts. Both hand their lines to
 * ClsSystem.PutStringData and then start Notepad with the same relative file name. That name
 * resolves against the process's current directory, and each call overwrites the previous file.
 */
using System;
using System.Collections;
using System.Diagnostics;

using ObvoZo.ClsSET;

namespace ObvoZo.ClsLicense.WellaNor.Kimono
{
    public class ClsTouroku
    {

        /// <summary>
        /// デフォルトのコンストラクター
        /// </summary>
        public ClsTouroku()
        {
        }


        /// <summary>
        /// 登録一覧作成
        /// </summary>
        /// <param name="strID"></param>
        public void TourokuList(string strID)
        {
            // Each element becomes one line of the file, in the order it was added.
            ArrayList dat = new ArrayList();//保存テキストデータ一時格納

            dat.Add(" お手数ですが、以下の内容をご記入の上、");
            dat.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
            dat.Add(" 後ほど、登録コードをお送りいたします。");
            dat.Add(" ");
            dat.Add(" ");
            dat.Add(" 送付先 : ");

            dat.Add(" FAX : 000-00-0000 ");
            dat.Add(" TEL : 000-00-0000 ");
            dat.Add(" 　WellaNor ");
            dat.Add(" ");
            dat.Add(" ");
            dat.Add(" データベース　使用登録コードの請求");
            dat.Add(" ");
            // The ID is the only variable line; the other lines are fixed text for the user to
            // fill in.
            dat.Add(" ID No : " + strID);
            dat.Add(" 使用者");

            dat.Add(" 御名前 : ");
            dat.Add(" 御住所 : ");
            dat.Add(" 御連絡先 ");
            dat.Add(" TEL : ");
            dat.Add(" FAX : ");
            dat.Add(" E-Mail : ");

            ClsSystem.PutStringData("Touroku.TXT", dat);
            // Process.Start returns once Notepad is launched and does not wait for it to close.
            Process.Start("Notepad.EXE", "Touroku.TXT");
        }

        /// <summary>
        /// 登録返信作成
        /// </summary>
        /// <param name="strDat"></param>
        /// <param name="DBUser"></param>
        public void TourokuReturn(ArrayList strDat, ClsEvmedorKimonoUserTable DBUser)
        {
            ArrayList dat = new ArrayList();//保存テキストデータ一時格納

            dat.Add(" TEL : " + DBUser.Tel);
            dat.Add(" FAX : " + DBUser.Fax);
            dat.Add(" E-Mail : " + DBUser.Email);

            // strDat needs at least 7 elements: index 1 is the ID, 2 to 5 are code parts, and 6 is
            // the expiry. A shorter list throws ArgumentOutOfRangeException at the first missing
            // index, and a non-string part throws on the cast.
            string str = (string)strDat[0];
            dat.Add(DBUser.Company);//ギルド名
            dat.Add(DBUser.UserName + " 様へ ");
            dat.Add(" ");
            dat.Add(" 本ソフト をご利用いただき誠にありがとうございます。");
            dat.Add(" 登録を完了いたしました。");
            dat.Add(" 登録コードは以下のとおりです。");
            dat.Add(" ");
            dat.Add(" ID No : " + strDat[1]);
            dat.Add(" 使用期限 : " + strDat[6]);
            dat.Add(" ");
            // The parts are joined with hyphens, so "A1", "B2", "C3", "D4" give "A1-B2-C3-D4".
            str = ((string)strDat[2]) + "-";
            str = str + ((string)strDat[3]) + "-";
            str = str + ((string)strDat[4]) + "-";
            str = str + ((string)strDat[5]);

            dat.Add(" 設定コード: " + str);
            dat.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
            dat.Add(" ");

            // DateTime.Today has a midnight time, so the issue time prints as 0:00:00 in the
            // current culture's format.
            string str2 = System.DateTime.Today.ToString();
            dat.Add(" ");

            dat.Add(" コード発行日時　" + str2);

            dat.Add(" 　Sample Works　");

            ClsSystem.PutStringData("Return.TXT", dat);
            Process.Start("Notepad.EXE", "Return.TXT");
        }

    }//public class ClsTouroku
}//namespace ObvoZo.ClsLicense.WellaNor.Kimono
