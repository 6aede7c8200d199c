/*
 * Produces license registration paperwork and stores user records. ClsTouroku writes either a
 * request form or a reply carrying the issued code into a text file through
 * ClsSystem.PutStringData, then opens it in Notepad without waiting. ClsGartedorUserTable holds
 * one user as plain strings and moves it to and from the UserTable table of an .mdb database
 * beside the executable, through the Jet OLE DB provider. SetDB inserts with a parameterized
 * command, SetDB2 inserts through a DataSet and a command builder, and GetDB2 fills the object
 * from the row whose ID matches. Database errors are shown in a message box, not thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Diagnostics;

using ObvoZo;

namespace ObvoZo.ClsGartedorLicense
{
    /// <summary>
    /// Has no state. Each method builds its text as ArrayList lines, so the line order in the file
    /// follows the order of the Add calls.
    /// </summary>
    public class ClsTouroku
    {
        public ClsTouroku() { }

        /// <summary>
        /// Writes the request: instructions to fill in and send back the form, a contact block, the
        /// strID line and blank user fields.
        /// </summary>
        public void TourokuList(string strID)
        {
            ArrayList stData = new ArrayList();

            stData.Add(" お手数ですが、以下の内容をご記入の上、");
            stData.Add(" 送付先へ、FAXまたはE-Mailで送付してください。");
            stData.Add(" 後ほど、登録コードをお送りいたします。");
            stData.Add(" ");
            stData.Add(" ");
            stData.Add(" 送付先 : ");
            stData.Add(" FAX : 0000-00-0001 ");
            stData.Add(" TEL : 0000-00-0002 ");
            stData.Add(" E-mail: info@techcenter.example ");
            stData.Add(" 〒000-0000 サンプル県サンプル市中央1-2-3 ");
            stData.Add(" サンプル工業技術センター　");
            stData.Add(" 　山田　太郎 ");
            stData.Add(" ");
            stData.Add(" ");
            stData.Add(" ㈱サンプル社励磁電流解析　使用登録コードの請求");
            stData.Add(" ");
            stData.Add(" ID No : " + strID);
            stData.Add(" 使用者");
            stData.Add(" 御名前 : ");
            stData.Add(" 御住所 : ");
            stData.Add(" 御連絡先 ");
            stData.Add(" TEL : ");
            stData.Add(" FAX : ");
            stData.Add(" E-Mail : ");

            ClsSystem.PutStringData("Touroku.TXT", stData);

            // Notepad gets the bare name Touroku.TXT, so it resolves against the working
            // directory, which may differ from Application.StartupPath used for the database.
            // Process.Start returns at once.
            System.Diagnostics.Process.Start("Notepad.EXE", "Touroku.TXT");
        }

        /// <summary>
        /// strDat needs at least seven entries: [1] is the ID, [6] the expiry, and [2] to [5] the
        /// code parts. Entries cast with (string) must be strings or null, or the cast throws.
        /// DBUser supplies the contact lines and the addressee name.
        /// </summary>
        public void TourokuReturn(ArrayList strDat, ClsGartedorUserTable DBUser)
        {
            ArrayList stData = new ArrayList();

            stData.Add(" TEL : " + DBUser.Tel);
            stData.Add(" FAX : " + DBUser.Fax);
            stData.Add(" E-Mail : " + DBUser.Email);

            string strSetCode = (string)strDat[0];

            stData.Add(DBUser.Company);
            stData.Add(DBUser.UserName + " 様へ ");
            stData.Add(" ");
            stData.Add(" CaltaVan　をご利用いただき誠にありがとうございます。");
            stData.Add(" 登録を完了いたしました。");
            stData.Add(" 登録コードは以下のとおりです。");
            stData.Add(" ");
            stData.Add(" ID No : " + strDat[1]);
            stData.Add(" 使用期限 : " + strDat[6]);
            stData.Add(" ");
            // Joins the four parts with hyphens; for example "12", "34", "56", "78" become
            // "12-34-56-78".
            strSetCode = (string)strDat[2] + "-";
            strSetCode = strSetCode + (string)strDat[3] + "-";
            strSetCode = strSetCode + (string)strDat[4] + "-";
            strSetCode += (string)strDat[5];
            stData.Add(" 設定コード: " + strSetCode);
            stData.Add("何かご不明な点や、不具合など　ございましたら、下記へお問い合わせください。");
            stData.Add(" ");
            stData.Add(" ");
            // DateTime.Today has a midnight time, and ToString uses the current culture, so the
            // issue line shows that culture's format with a zero time part.
            string strDt = System.DateTime.Today.ToString();
            stData.Add(" コード発行日時　" + strDt);
            stData.Add(" FAX : 0000-00-0001 ");
            stData.Add(" TEL : 0000-00-0002 ");
            stData.Add(" E-mail: info@techcenter.example ");
            stData.Add(" サンプル県サンプル市中央1-2-3 ");
            stData.Add(" サンプル工業技術センター　機械電子部 ");
            stData.Add(" 　主任研究員　山田　太郎　");

            ClsSystem.PutStringData("Return.TXT", stData);

            System.Diagnostics.Process.Start("Notepad.EXE", "Return.TXT");
        
        }
    }
    
    /// <summary>
    /// One user record. Every field is a string defaulting to "", including the dates and TSum, so
    /// no format is checked before the database receives them.
    /// </summary>
    public class ClsGartedorUserTable
    {
        public string ID= "";
        public string UserKana = "";//氏名かな
        public string UserName = "";//氏名漢字
        public string Company = "";//会社名
        public string PostNo = "";//郵便番号
        public string Adres1 = "";//住所１
        public string Adres2 = "";//住所２
        public string Tel = "";//電話番号
        public string Fax = "";//Fax番号
        public string Email = "";//Email
        public string StDate = "";
        public string EdDate = "";
        public string FcDate = "";
        public string TSum = "";
        public string PassWord = "";

        /// <summary>
        /// Holds only the file name; GetAppPathDbUserTable joins it to the startup folder. It is
        /// static, so changing it affects every instance.
        /// </summary>
        public static string DBUserTable = "GartedorUserData.mdb";

        public ClsGartedorUserTable()
        {
            Init();
        }

        /// <summary>
        /// GetDB2 does not call this, so a lookup that finds nothing keeps earlier values.
        /// </summary>
        public void Init()
        {
            ID = "";
            UserKana = "";
            UserName = "";
            Company = "";
            PostNo = "";
            
            Adres1 = "";
            Adres2 = "";
            Tel = "";
            Fax = "";
            Email = "";
            StDate = "";
            EdDate = "";
            FcDate = "";
            TSum = "";
            PassWord = "";
        }

        /// <summary>
        /// Copies field by field; strings are immutable, so the two objects cannot change each
        /// other afterwards. A null obj throws.
        /// </summary>
        public void Set(ClsGartedorUserTable obj)
        {
            ID = obj.ID;
            UserKana = obj.UserKana;
            UserName = obj.UserName;
            Company = obj.Company;
            PostNo = obj.PostNo;
            Adres1 = obj.Adres1;
            Adres2 = obj.Adres2;
            Tel = obj.Tel;
            Fax = obj.Fax;
            Email = obj.Email;
            StDate = obj.StDate;
            EdDate = obj.EdDate;
            FcDate = obj.FcDate;
            TSum = obj.TSum;
            PassWord = obj.PassWord;

        }


        /// <summary>
        /// Inserts this object as a new row. Returns 0 on success and 1 when any step throws.
        /// Nothing checks for an existing ID first, so duplicates are left to the database.
        /// </summary>
        public int SetDB()
        {

            string strMdbPath = GetAppPathDbUserTable();

            OleDbConnection myConnection = new OleDbConnection();
            int ret = 0;
            myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data source= " + strMdbPath;

            try
            {

                ClsGartedorUserTable udt = new ClsGartedorUserTable();
                // データベースへ接続します
                myConnection.Open();

                // PsWord is the column that receives the PassWord field.
                string strField = "(ID, UserKana, UserName, Company, PostNo, Adres1, Adres2, Tel, Fax, Email, StDate, EdDate, FcDate, TSum, PsWord )";
                string strValue = "(@ID, @KANA, @NAME, @COMPANY, @POST, @ADRSA, @ADRSB, @TEL, @FAX, @MAIL, @SDATE, @EDATE, @FDATE, @TSUM, @PASWRD )";

                OleDbCommand myCommand = new OleDbCommand("insert into UserTable " + strField + "values" + strValue, myConnection);

                // OleDb binds parameters by position, not by the @names. The AddWithValue calls
                // must stay in the same order as the column list above.
                myCommand.Parameters.AddWithValue("@ID", ID);
                myCommand.Parameters.AddWithValue("@KANA", UserKana);
                myCommand.Parameters.AddWithValue("@NAME", UserName);
                myCommand.Parameters.AddWithValue("@COMPANY", Company);

                myCommand.Parameters.AddWithValue("@POST", PostNo);
                myCommand.Parameters.AddWithValue("@ADRSA", Adres1);
                myCommand.Parameters.AddWithValue("@ADRSB", Adres2);
                myCommand.Parameters.AddWithValue("@TEL", Tel);
                myCommand.Parameters.AddWithValue("@FAX", Fax);

                myCommand.Parameters.AddWithValue("@MAIL", Email);
                myCommand.Parameters.AddWithValue("@SDATE", StDate);
                myCommand.Parameters.AddWithValue("@EDATE", EdDate);
                myCommand.Parameters.AddWithValue("@FDATE", FcDate);
                myCommand.Parameters.AddWithValue("@TSUM", TSum);
                myCommand.Parameters.AddWithValue("@PASWRD", PassWord);

                // A failure here, such as a constraint violation or a missing column, goes to the
                // catch and sets ret to 1.
                myCommand.ExecuteNonQuery();


            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Failed to connect to DB UserTable");
                ret = 1;
            }
            finally
            {
                // Close is allowed even when Open failed, so this block runs after any error.
                myConnection.Close();
                MessageBox.Show("OK ");


            }

            return ret;
        }

        /// <summary>
        /// Inserts the same record another way. It loads UserTable into a DataSet, appends a row
        /// and lets OleDbCommandBuilder write the INSERT. Every existing row is loaded first, so
        /// the cost grows with the table.
        /// </summary>
        public int SetDB2()
        { // OleDbDataAdapterの作成

            string strMdbPath = GetAppPathDbUserTable();

            OleDbConnection myConnection = new OleDbConnection();
            int ret = 0;
            myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data source= " + strMdbPath;

            try
            {

                ClsGartedorUserTable udt = new ClsGartedorUserTable();
                // データベースへ接続します
                myConnection.Open();

                OleDbDataAdapter da = new OleDbDataAdapter(" SELECT * FROM UserTable", myConnection);
                DataSet ds = new DataSet();
                da.Fill(ds, "UserTable");

                // テーブルの取得
                DataTable dtable = ds.Tables["UserTable"];

                // データ行の新規作成
                DataRow drow = dtable.NewRow();

                // データ行の編集
                drow["ID"] = ID;
                drow["UserKana"] = UserKana;
                drow["UserName"] = UserName;
                drow["Company"] = Company;
                drow["PostNo"] = PostNo;
                drow["Adres1"] = Adres1;
                drow["Adres2"] = Adres2;
                drow["Tel"] = Tel;
                drow["Fax"] = Fax;
                drow["Email"] = Email;
                drow["StDate"] = StDate;
                drow["EdDate"] = EdDate;
                drow["FcDate"] = FcDate;
                drow["TSum"] = TSum;
                drow["PsWord"] = PassWord;

                // データ行をテーブルに追加
                dtable.Rows.Add(drow);

                OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
                // Update sends only rows in the Added state, so just the new row is inserted. Rows
                // loaded by Fill are left untouched.
                da.InsertCommand = builder.GetInsertCommand();
                da.Update(ds, "UserTable");



            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Failed to connect to DB UserTable");
                ret = 1;
            }
            finally
            {
                myConnection.Close();
                MessageBox.Show("OK ");


            }

            return ret;
        }


        /// <summary>
        /// Fills this object from the first row whose ID matches strID, then returns this. IDs are
        /// compared as integers after ClsValue.StrToInt, not as text. With no match or an error,
        /// fields keep their previous values, and a failure partway through copying leaves a mix.
        /// </summary>
        public ClsGartedorUserTable GetDB2(string strID)
        { // OleDbDataAdapterの作成

            string strMdbPath = GetAppPathDbUserTable();

            OleDbConnection myConnection = new OleDbConnection();

            myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data source= " + strMdbPath;

            try
            {

                ClsGartedorUserTable udt = new ClsGartedorUserTable();
                // データベースへ接続します
                myConnection.Open();

                OleDbDataAdapter da = new OleDbDataAdapter(" SELECT * FROM UserTable", myConnection);
                DataSet ds = new DataSet();
                da.Fill(ds, "UserTable");

                // テーブルの取得
                DataTable dtable = ds.Tables["UserTable"];

                int nRows = dtable.Rows.Count;

                int tID = ClsValue.StrToInt(strID);
                for (int i = 0; i < nRows; i++)
                {
                    DataRow drow = dtable.Rows[i];

                    // ToString turns a DBNull ID into an empty string before parsing.
                    int dID = ClsValue.StrToInt(drow["ID"].ToString());

                    if (dID == tID)
                    {
                        ID = drow["ID"].ToString();
                        UserKana = drow["UserKana"].ToString();
                        UserName = drow["UserName"].ToString();
                        Company = drow["Company"].ToString();
                        PostNo = drow["PostNo"].ToString();
                        Adres1 = drow["Adres1"].ToString();
                        Adres2 = drow["Adres2"].ToString();
                        Tel = drow["Tel"].ToString();
                        Fax = drow["Fax"].ToString();
                        Email = drow["Email"].ToString();
                        StDate = drow["StDate"].ToString();
                        EdDate = drow["EdDate"].ToString();
                        FcDate = drow["FcDate"].ToString();
                        TSum = drow["TSum"].ToString();
                        PassWord = drow["PsWord"].ToString();

                        // Keeps the first match; later rows with the same ID are ignored.
                        break;
                    } 
                }


            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Failed to connect to DB UserTable");
                
            }
            finally
            {
                myConnection.Close();
                

            }

            return this;
        }

        /// <summary>
        /// For example, a startup path of C:\App becomes C:\App\GartedorUserData.mdb. The EndsWith
        /// check avoids a doubled backslash when the path already ends in one.
        /// </summary>
        string GetAppPathDbUserTable()
        {
            string strFile = System.Windows.Forms.Application.StartupPath;
            if (!strFile.EndsWith("\\")) strFile += "\\";
            strFile += DBUserTable;
            return strFile;
        }

    }

  
}
