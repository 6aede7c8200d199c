/*
 * Holds one user record of fifteen string fields and moves it to and from the UserTable table of a
 * Jet .mdb database file in the application's startup folder. Init and Set reset or copy the
 * fields. SetDB and SetDB2 each insert the current fields as one new row: SetDB uses a
 * parameterized INSERT and SetDB2 uses a DataAdapter with a generated insert command. GetDB2 loads
 * the whole table and copies the first row whose ID matches into the fields. Each database method
 * builds its path with GetAppPathDbUserTable, opens its own connection, closes it in finally, and
 * shows exceptions raised while talking to the database in a message box instead of rethrowing
 * them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ObvoZo;

namespace ObvoZo.ClsLicense.WellaNor.PersonList
    {
    /// <summary>
    /// テーブルの値をDBから取得
    /// </summary>
    public class ClsPersonListUserTable
    {
        /// <summary>
        /// Static, so it is shared by every instance; changing it redirects all later database
        /// calls, because GetAppPathDbUserTable appends it to the startup folder.
        /// </summary>
        public static string DBUserTable = "WellaNor.mdb";
        /// <summary>
        /// Every field is a string, including the dates and TSum, and starts empty; GetDB2 fills
        /// them with ToString, so a database null comes back as an empty string.
        /// </summary>
        public string ID = "";                     // ユーザID
        public string UserKana = "";               // ユーザ カナ名
        public string UserName = "";               // ユーザ氏名
        public string Company = "";                // 事業所名
        public string PostNo = "";                 // 郵便番号
        public string Adres1 = "";                 // 住所1
        public string Adres2 = "";                 // 住所2
        public string Tel = "";                    // 電話番号
        public string Fax = "";                    // ＦＡＸ
        public string Email = "";                  // E-Mail
        public string StDate = "";                 // 契約開始日
        public string EdDate = "";                 // 契約終了日
        public string FcDate = "";                 // 連絡用のingFCが最終に実行した日付
        public string TSum = "";                   // チエックサム的
        /// <summary>
        /// Written to and read from the column PsWord, not a column named PassWord.
        /// </summary>
        public string PassWord = "";               // パスワード

        public ClsPersonListUserTable()
        {
            Init();
        }
        /// <summary>
        /// Resets every field to an empty string. GetDB2 does not call this, so call it first when
        /// a lookup that finds nothing must not leave older values behind.
        /// </summary>
        public void Init()
        {
            ID = "";                     // ユーザID
            UserKana = "";               // ユーザ カナ名
            UserName = "";               // ユーザ氏名
            Company = "";                // 事業所名
            PostNo = "";                 // 郵便番号
            Adres1 = "";                 // 住所1
            Adres2 = "";                 // 住所2
            Tel = "";                    // 電話番号
            Fax = "";                    // ＦＡＸ
            Email = "";                  // E-Mail
            StDate = "";                 // 契約開始日
            EdDate = "";                 // 契約終了日
            FcDate = "";                 // 連絡用のingFCが最終に実行した日付
            TSum = "";                   // チエックサム的
            PassWord = "";               // パスワード
        }

        /// <summary>
        /// Copies all fifteen fields from obj, which must not be null; strings are immutable, so
        /// the two objects share no changeable state afterwards.
        /// </summary>
        public void Set(ClsPersonListUserTable obj)
        {
            ID = obj.ID;                     // ユーザID
            UserKana = obj.UserKana;               // ユーザ カナ名
            UserName = obj.UserName;               // ユーザ氏名
            Company = obj.Company;                // 事業所名
            PostNo = obj.PostNo;                 // 郵便番号
            Adres1 = obj.Adres1;                 // 住所1
            Adres2 = obj.Adres2;                 // 住所2
            Tel = obj.Tel;                    // 電話番号
            Fax = obj.Fax;                    // ＦＡＸ
            Email = obj.Email;                  // E-Mail
            StDate = obj.StDate;                 // 契約開始日
            EdDate = obj.EdDate;                 // 契約終了日
            FcDate = obj.FcDate;                 // 連絡用のingFCが最終に実行した日付
            TSum = obj.TSum;                   // チエックサム的
            PassWord = obj.PassWord;               // パスワード
        }
        //1件
        public int SetDB()
        {
            // Inserts the current fields as one new row. Returns 0 on success, or 1 if opening,
            // building or executing the command throws, after the exception message is shown.
            string strFile = GetAppPathDbUserTable();

            OleDbConnection con = new OleDbConnection();
            int itrue = 0;
            // The Jet 4.0 OLE DB provider opens the .mdb file named by strFile.
            con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strFile;

            try
            {
                con.Open();

                string strBuf1 = "(ID, UserKana, UserName, Company, PostNo, Adres1, Adres2, Tel, "
                    + "Fax, Email, StDate, EdDate, FcDate, TSum, PsWord )";

                // OLE DB binds parameters by position, not by name, so the AddWithValue calls
                // below must stay in the same order as these placeholders and the column list
                // above.
                string strBuf2 = "(@ID, @KANA, @NAME, @COMPANY, @POST, @ADRSA, @ADRSB, @TEL, "
                    + "@FAX, @MAIL, @SDATE, @EDATE, @FDATE, @TSUM, @PASWRD )";
                string strQ;

                //
                // DBに格納するデータを作成し、SQL変数に格納する
                //
                strQ = "insert into UserTable " + strBuf1 + "values" + strBuf2;

                OleDbCommand objCmd = new OleDbCommand(strQ, con);
                objCmd.Parameters.AddWithValue("@ID", ID);
                objCmd.Parameters.AddWithValue("@KANA", UserKana);
                objCmd.Parameters.AddWithValue("@NAME", UserName);
                objCmd.Parameters.AddWithValue("@COMPANY", Company);
                objCmd.Parameters.AddWithValue("@POST", PostNo);
                objCmd.Parameters.AddWithValue("@ADRSA", Adres1);
                objCmd.Parameters.AddWithValue("@ADRSB", Adres2);
                objCmd.Parameters.AddWithValue("@TEL", Tel);
                objCmd.Parameters.AddWithValue("@FAX", Fax);
                objCmd.Parameters.AddWithValue("@MAIL", Email);
                objCmd.Parameters.AddWithValue("@SDATE", StDate);
                objCmd.Parameters.AddWithValue("@EDATE", EdDate);
                objCmd.Parameters.AddWithValue("@FDATE", FcDate);
                objCmd.Parameters.AddWithValue("@TSUM", TSum);
                objCmd.Parameters.AddWithValue("@PASWRD", PassWord);
                // Inserts exactly one row; any database error, such as a key violation, is thrown
                // and handled by the catch below.
                objCmd.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Failed to connect to DB UserTable");
                itrue = 1;
            }
            finally
            {
                // Close runs whether or not Open succeeded, so the connection is not left open on
                // any path.
                con.Close();
                MessageBox.Show("OK ");
            }

            return itrue;
        }

        public int SetDB2()
        {
            // Gives the same 0 or 1 result as SetDB but inserts through a DataSet, so every call
            // first reads all of UserTable to get the table schema.
            string strFile = GetAppPathDbUserTable();

            OleDbConnection con = new OleDbConnection();
            int itrue = 0;
            con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strFile;

            try
            {
                con.Open();
                // データアダプタの作成
                OleDbDataAdapter ad = new OleDbDataAdapter(" SELECT * FROM UserTable", con);
                //
                // 新規データセットの作成
                //
                DataSet ds = new DataSet();
                // Fill loads every row together with the column schema; NewRow then creates a row
                // with those columns, so each column name used below must exist or an exception is
                // thrown.
                ad.Fill(ds, "UserTable");
                DataTable tb = ds.Tables["UserTable"];

                //
                // データの自動設定を行うと同時に、行を挿入
                //
                DataRow iRow;
                iRow = tb.NewRow();
                iRow["ID"] = ID;
                iRow["UserKana"] = UserKana;
                iRow["UserName"] = UserName;
                iRow["Company"] = Company;
                iRow["PostNo"] = PostNo;
                iRow["Adres1"] = Adres1;
                iRow["Adres2"] = Adres2;
                iRow["Tel"] = Tel;
                iRow["Fax"] = Fax;
                iRow["Email"] = Email;
                iRow["StDate"] = StDate;
                iRow["EdDate"] = EdDate;
                iRow["FcDate"] = FcDate;
                iRow["TSum"] = TSum;
                iRow["PsWord"] = PassWord;
                // Rows loaded by Fill are marked Unchanged, so Update sends only this added row.
                tb.Rows.Add(iRow);

                // コマンドビルダ作成
                OleDbCommandBuilder cb = new OleDbCommandBuilder(ad);
                // The command builder derives the INSERT statement from the adapter's SELECT and
                // the loaded schema.
                ad.InsertCommand = cb.GetInsertCommand();

                //
                // データ更新
                //
                ad.Update(ds, "UserTable");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Failed to connect to DB UserTable");
                itrue = 1;
            }
            finally
            {
                con.Close();
                MessageBox.Show("OK ");
            }

            return itrue;
        }
        public ClsPersonListUserTable GetDB2(string strID)
        {
            // Loads the record whose ID matches strID into this object and returns this same
            // object, not a copy; if no row matches or an error occurs, the fields keep their
            // previous values.
            string strFile = GetAppPathDbUserTable();

            OleDbConnection con = new OleDbConnection();
            con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strFile;

            try
            {
                con.Open();
                // データアダプタの作成
                OleDbDataAdapter ad = new OleDbDataAdapter(" SELECT * FROM UserTable", con);
                //
                // 新規データセットの作成
                //
                DataSet ds = new DataSet();
                ad.Fill(ds, "UserTable");
                DataTable tb = ds.Tables["UserTable"];
                int irowc = tb.Rows.Count;
                // IDs are compared after both sides pass through ClsValue.StrToInt, not as
                // strings, so matching depends on how that method converts each text.
                int strid = ClsValue.StrToInt(strID);
                // Scans the whole table in order; the first match wins, and break skips any later
                // rows with the same ID.
                for (int i = 0; i < irowc; i++)
                {
                    DataRow dr = tb.Rows[i];
                    int idid = ClsValue.StrToInt(dr["ID"].ToString());
                    if (idid == strid)
                    {
                        ID = dr["ID"].ToString();
                        UserKana = dr["UserKana"].ToString();
                        UserName = dr["UserName"].ToString();
                        Company = dr["Company"].ToString();
                        PostNo = dr["PostNo"].ToString();
                        Adres1 = dr["Adres1"].ToString();
                        Adres2 = dr["Adres2"].ToString();
                        Tel = dr["Tel"].ToString();
                        Fax = dr["Fax"].ToString();
                        Email = dr["Email"].ToString();
                        StDate = dr["StDate"].ToString();
                        EdDate = dr["EdDate"].ToString();
                        FcDate = dr["FcDate"].ToString();
                        TSum = dr["TSum"].ToString();
                        PassWord = dr["PsWord"].ToString();
                        break;
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Failed to connect to DB UserTable");
            }
            finally
            {
                con.Close();
            }

            return this;
        }
        /// <summary>
        /// データベースファイルへのパスを返す
        /// </summary>
        private string GetAppPathDbUserTable()
        {
            // Appends the file name to Application.StartupPath and adds a backslash only when the
            // folder path does not already end with one, so exactly one separator sits between
            // folder and file.
            string path;
            path = Application.StartupPath;
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }
            path = path + ClsPersonListUserTable.DBUserTable;
            return path;
        }
    }
    }
