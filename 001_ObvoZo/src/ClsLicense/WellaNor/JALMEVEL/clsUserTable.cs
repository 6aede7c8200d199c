/*
 * Stores and fetches one user registration record in the UserTable table of an Access file beside
 * the executable, using the Jet OLE DB provider. The public string fields hold one row. Init
 * clears the fields, Set copies them from another instance, SetDB and SetDB2 insert them as a new
 * row in two different ways, and GetDB2 fills them from the row whose ID matches. Each database
 * method opens its own connection, reports any exception in a message box instead of throwing, and
 * closes the connection in finally.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

namespace ObvoZo.ClsLicense.WellaNor.JALMEVEL
{
    public class ClsUserTable
    {

        /// <summary>
        /// Holds only the file name; GetAppPathDbUserTable puts the application start folder in
        /// front of it, so the database is read from wherever the executable runs.
        /// </summary>
        public static string DBUserTable = ("UserData." + "mdb");

        /// <summary>
        /// Every column is held as text, including the dates and the ID, which GetDB2 compares as
        /// an integer.
        /// </summary>
        public string ID = "";
        public string UserKana = "";
        public string UserName = "";
        public string Company = "";
        public string PostNo = "";
        public string Adres1 = "";
        public string Adres2 = "";
        public string Tel = "";
        public string Fax = "";
        public string Email = "";
        public string StDate = "";
        public string EdDate = "";
        public string FcDate = "";
        public string TSum = "";
        /// <summary>
        /// Written to and read from the column named PsWord, not PassWord.
        /// </summary>
        public string PassWord = "";


        public ClsUserTable()
        {
            Init();
        }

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
        /// Copies each of the fifteen fields from obj, which must not be null.
        /// </summary>
        public void Set(ClsUserTable obj)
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

        //-SQLでDB登録を行う
        public int SetDB()
        {
            // 接続する
            string ctTokenFile = GetAppPathDbUserTable();
            // 接続オブジェクトの作成
            OleDbConnection cn = new OleDbConnection();
            // 接続文字列の設定
            cn.ConnectionString =
            "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + ctTokenFile;

            // Return code: 0 when the insert ran, 1 when opening or executing threw.
            int id = 0;
            try
            {
                // 接続
                cn.Open();

                // データを登録する
                new ClsUserTable();
                String strA = "(ID, UserKana, UserName, Company, PostNo, Adres1, Adres2, Tel, Fax, Email, StDate, EdDate, FcDate, TSum, PsWord )"; // カラム名リスト
                String strB = "(@ID, @KANA, @NAME, @COMPANY, @POST, @ADRSA, @ADRSB, @TEL, @FAX, @MAIL, @SDATE, @EDATE, @FDATE, @TSUM, @PASWRD )"; // 値リスト
                // The OLE DB provider binds parameters by position, not by name, so the
                // AddWithValue calls below must stay in the same order as the column and value
                // lists.
                OleDbCommand cmd = new OleDbCommand("insert into UserTable " + strA + "values" + strB, cn);

                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@KANA", UserKana);
                cmd.Parameters.AddWithValue("@NAME", UserName);
                cmd.Parameters.AddWithValue("@COMPANY", Company);
                cmd.Parameters.AddWithValue("@POST", PostNo);
                cmd.Parameters.AddWithValue("@ADRSA", Adres1);
                cmd.Parameters.AddWithValue("@ADRSB", Adres2);
                cmd.Parameters.AddWithValue("@TEL", Tel);
                cmd.Parameters.AddWithValue("@FAX", Fax);
                cmd.Parameters.AddWithValue("@MAIL", Email);
                cmd.Parameters.AddWithValue("@SDATE", StDate);
                cmd.Parameters.AddWithValue("@EDATE", EdDate);
                cmd.Parameters.AddWithValue("@FDATE", FcDate);
                cmd.Parameters.AddWithValue("@TSUM", TSum);
                cmd.Parameters.AddWithValue("@PASWRD", PassWord);
                // Any exception raised here is caught below and becomes return code 1.
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception exc)
            {
                // error
                System.Windows.Forms.MessageBox.Show(exc.Message, "Failed to connect to DB UserTable");
                id = 1;
            }
            finally
            {
                // 閉じる
                cn.Close();

                // finally runs on both paths, so this box also appears after the error box.
                System.Windows.Forms.MessageBox.Show("OK ");
            }
            return id;
        }

        //-DataSetからInsertを行う
        public int SetDB2()
        {
            // 接続する
            string ctTokenFile = GetAppPathDbUserTable();
            // 接続オブジェクトの作成
            OleDbConnection cn = new OleDbConnection();
            // 接続文字列の設定
            cn.ConnectionString =
            "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + ctTokenFile;

            int id = 0;
            try
            {
                // 接続
                cn.Open();
                new ClsUserTable();
                // Reads the whole table, which gives the table's schema and an adapter the command
                // builder can work from.
                OleDbDataAdapter oda = new OleDbDataAdapter(" SELECT * FROM UserTable", cn);
                DataSet ds = new DataSet();
                oda.Fill(ds, "UserTable");
                DataTable table = ds.Tables["UserTable"];
                // NewRow gives a row with the table's columns, but the row is not part of the
                // table until Rows.Add.
                DataRow row = table.NewRow();     // 新しい行

                row["ID"] = ID;
                row["UserKana"] = UserKana;
                row["UserName"] = UserName;
                row["Company"] = Company;
                row["PostNo"] = PostNo;
                row["Adres1"] = Adres1;
                row["Adres2"] = Adres2;
                row["Tel"] = Tel;
                row["Fax"] = Fax;
                row["Email"] = Email;
                row["StDate"] = StDate;
                row["EdDate"] = EdDate;
                row["FcDate"] = FcDate;
                row["TSum"] = TSum;
                row["PsWord"] = PassWord;

                // 新しい行をテーブルに追加する
                table.Rows.Add(row);

                // The command builder derives the INSERT statement from the SELECT text; Update
                // then sends only rows in the Added state, which here is the single new row.
                OleDbCommandBuilder cmd = new OleDbCommandBuilder(oda);
                oda.InsertCommand = cmd.GetInsertCommand();
                // 変更の更新
                oda.Update(ds, "UserTable");
            }
            catch (System.Exception exc)
            {
                // error
                System.Windows.Forms.MessageBox.Show(exc.Message, "Failed to connect to DB UserTable");
                // Same return convention as SetDB: 0 on success, 1 after any exception.
                id = 1;
            }
            finally
            {
                // 閉じる
                cn.Close();

                System.Windows.Forms.MessageBox.Show("OK ");
            }
            return id;

        }
        //Insert

        //-SQLで検索-DataSetから
        public ClsUserTable GetDB2(string strID)
        {
            string ctTokenFile = GetAppPathDbUserTable();
            // 接続オブジェクトの作成
            OleDbConnection cn = new OleDbConnection();
            // 接続文字列の設定
            cn.ConnectionString =
            "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + ctTokenFile;

            try
            {
                cn.Open();
                new ClsUserTable();
                // やりかた2　DataSetから
                OleDbDataAdapter oda = new OleDbDataAdapter(" SELECT * FROM UserTable", cn);
                DataSet ds = new DataSet();
                oda.Fill(ds, "UserTable");
                DataTable table = ds.Tables["UserTable"];
                // Every row is loaded and scanned in memory, since the query has no WHERE clause.
                int CNT = table.Rows.Count;

                // The requested ID and each row's ID both go through ClsValue.StrToInt, so rows
                // are matched on the converted integer, not on the text.
                int id = ClsValue.StrToInt(strID);

                for (int nn = 0; nn < CNT; nn++)
                {
                    DataRow row = table.Rows[nn];
                    int dd = ClsValue.StrToInt(row["ID"].ToString());
                    if (dd == id)
                    {
                        ID = row["ID"].ToString();
                        UserKana = row["UserKana"].ToString();
                        UserName = row["UserName"].ToString();
                        Company = row["Company"].ToString();
                        PostNo = row["PostNo"].ToString();
                        Adres1 = row["Adres1"].ToString();
                        Adres2 = row["Adres2"].ToString();
                        Tel = row["Tel"].ToString();
                        Fax = row["Fax"].ToString();
                        Email = row["Email"].ToString();
                        StDate = row["StDate"].ToString();
                        EdDate = row["EdDate"].ToString();
                        FcDate = row["FcDate"].ToString();
                        TSum = row["TSum"].ToString();
                        PassWord = row["PsWord"].ToString();

                        // Stops at the first matching row, so any later row with the same ID is
                        // ignored.
                        break;
                    }
                }
            }
            catch (System.Exception exc)
            {
                // error
                System.Windows.Forms.MessageBox.Show(exc.Message, "Failed to connect to DB UserTable");
            }
            finally
            {
                // 閉じる
                cn.Close();
            }
            // Returns this instance; when no row matches or the read fails, the fields keep their
            // values from before the call, so call Init first to tell a miss from a hit.
            return this;
        }

        //Select

        //-パスを取得する
        private string GetAppPathDbUserTable()
        {
            string CT_TBL_SETDAT = System.Windows.Forms.Application.StartupPath;
            // StartupPath may lack a trailing separator, so one is added before the file name.
            if (!(CT_TBL_SETDAT.EndsWith("\\")))
            {
                CT_TBL_SETDAT = (CT_TBL_SETDAT + "\\");
            }
            CT_TBL_SETDAT = (CT_TBL_SETDAT + DBUserTable);
            return CT_TBL_SETDAT;
        }
    }
}
