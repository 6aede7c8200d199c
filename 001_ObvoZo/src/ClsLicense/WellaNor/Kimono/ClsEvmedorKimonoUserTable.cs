/*
 * Holds one user record of the UserTable in an Access database file next to the executable, with
 * every column kept as a string field. GetDB2 fills the fields from the row whose ID matches,
 * while SetDB and SetDB2 append the fields as a new row, and Init and Set reset or copy them in
 * memory. Each database method finds the file through GetAppPathDbUserTable, opens its own Jet
 * connection, shows any exception in a message box and closes the connection in finally.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ObvoZo.ClsLicense.WellaNor.Kimono
{
    public class ClsEvmedorKimonoUserTable
    {
        /// <summary>
        /// File name only, joined to the startup folder by GetAppPathDbUserTable; being static,
        /// changing it moves every instance's reads and writes to another file.
        /// </summary>
        public static string DBUserTable = "WellaNor.mdb";

        /// <summary>
        /// Each field maps to the UserTable column of the same name, except PassWord, which is
        /// stored in the PsWord column.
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
        public string PassWord = "";


        #region "コンストラクタ"
        public ClsEvmedorKimonoUserTable()
        {
            this.Init();
        }
        #endregion

        /// <summary>
        /// GetDB2 leaves fields untouched when no row matches, so calling Init first makes a miss
        /// show up as empty values instead of stale ones.
        /// </summary>
        public void Init()
        {
            this.ID = "";
            this.UserKana = "";
            this.UserName = "";
            this.Company = "";
            this.PostNo = "";
            this.Adres1 = "";
            this.Adres2 = "";
            this.Tel = "";
            this.Fax = "";
            this.Email = "";
            this.StDate = "";
            this.EdDate = "";
            this.FcDate = "";
            this.TSum = "";
            this.PassWord = "";
        }

        /// <summary>
        /// Copies all fifteen fields from obj; strings are immutable, so later assignments to obj's
        /// fields do not reach this instance.
        /// </summary>
        public void Set(ClsEvmedorKimonoUserTable obj)
        {
            this.ID = obj.ID;
            this.UserKana = obj.UserKana;
            this.UserName = obj.UserName;
            this.Company = obj.Company;
            this.PostNo = obj.PostNo;
            this.Adres1 = obj.Adres1;
            this.Adres2 = obj.Adres2;
            this.Tel = obj.Tel;
            this.Fax = obj.Fax;
            this.Email = obj.Email;
            this.StDate = obj.StDate;
            this.EdDate = obj.EdDate;
            this.FcDate = obj.FcDate;
            this.TSum = obj.TSum;
            this.PassWord = obj.PassWord;
        }
        /// <summary>
        /// Inserts the current fields as one new row with a parameterised INSERT and returns 0, or
        /// 1 when opening or executing throws; the exception text is shown in a message box, not
        /// rethrown.
        /// </summary>
        public int SetDB()
        {
            string strDbPath = this.GetAppPathDbUserTable();
            OleDbConnection conn = new OleDbConnection();
            int err = 0;
            conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data source= " + strDbPath;

            try
            {
                ClsEvmedorKimonoUserTable cKimonoUserTable = new ClsEvmedorKimonoUserTable();
                conn.Open();

                //カラム名　Int型フィールド：ID
                //文字型フィールド：
                // UserName, Company, PostNo, Adres1, Adres2, Tel, Fax, Email, StDate, 
                // EdDate, FcDate, TSum, PsWord

                string sqlstr0 = "(ID, UserKana, UserName, Company, PostNo, Adres1, Adres2, Tel, Fax, Email, StDate, EdDate, FcDate, TSum, PsWord )";
                // The OLE DB provider binds parameters by position, not by name, so these
                // placeholders, the column list above and the AddWithValue calls below must stay
                // in the same order; reordering one silently writes values into the wrong columns.
                string sqlstr1 = "(@ID, @KANA, @NAME, @COMPANY, @POST, @ADRSA, @ADRSB, @TEL, @FAX, @MAIL, @SDATE, @EDATE, @FDATE, @TSUM, @PASWRD )";
                OleDbCommand cmd = new OleDbCommand("insert into UserTable " +
                                                           sqlstr0 + "values" + sqlstr1, conn);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@KANA", this.UserKana);
                cmd.Parameters.AddWithValue("@NAME", this.UserName);
                cmd.Parameters.AddWithValue("@COMPANY", this.Company);
                cmd.Parameters.AddWithValue("@POST", this.PostNo);
                cmd.Parameters.AddWithValue("@ADRSA", this.Adres1);
                cmd.Parameters.AddWithValue("@ADRSB", this.Adres2);
                cmd.Parameters.AddWithValue("@TEL", this.Tel);
                cmd.Parameters.AddWithValue("@FAX", this.Fax);
                cmd.Parameters.AddWithValue("@MAIL", this.Email);
                cmd.Parameters.AddWithValue("@SDATE", this.StDate);
                cmd.Parameters.AddWithValue("@EDATE", this.EdDate);
                cmd.Parameters.AddWithValue("@FDATE", this.FcDate);
                cmd.Parameters.AddWithValue("@TSUM", this.TSum);
                cmd.Parameters.AddWithValue("@PASWRD", this.PassWord);

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Failed to connect to DB UserTable");
                err = 1;
            }
            finally
            {
                // Runs on success and failure alike, so the connection is released even when Open
                // or ExecuteNonQuery threw.
                conn.Close();
                MessageBox.Show("OK ");
            }
            return err;
        }

        /// <summary>
        /// Appends the current fields as a new row by another route: it fills a DataSet with
        /// UserTable, adds a DataRow and lets OleDbCommandBuilder generate the INSERT, returning 0,
        /// or 1 after any exception.
        /// </summary>
        public int SetDB2()
        {
            // OleDbから取得するINSERT配列
            string strDbPath = GetAppPathDbUserTable();
            OleDbConnection conn = new OleDbConnection();
            int err = 0;
            conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                                    + "Data source= " + strDbPath;
            try
            {
                ClsEvmedorKimonoUserTable cKimonoUserTable = new ClsEvmedorKimonoUserTable();
                conn.Open();

                OleDbDataAdapter daAll = new OleDbDataAdapter(" SELECT * FROM UserTable", conn);
                DataSet dsAll = new DataSet();

                // Fill also supplies the schema, so the new row carries the table's columns;
                // naming a column that does not exist throws, which lands in the catch below.
                daAll.Fill(dsAll, "UserTable");
                DataTable dtAll = dsAll.Tables["UserTable"];

                DataRow drNew = dtAll.NewRow();

                drNew["ID"] = this.ID;
                drNew["UserKana"] = this.UserKana;
                drNew["UserName"] = this.UserName;
                drNew["Company"] = this.Company;
                drNew["PostNo"] = this.PostNo;
                drNew["Adres1"] = this.Adres1;
                drNew["Adres2"] = this.Adres2;
                drNew["Tel"] = this.Tel;
                drNew["Fax"] = this.Fax;
                drNew["Email"] = this.Email;
                drNew["StDate"] = this.StDate;
                drNew["EdDate"] = this.EdDate;
                drNew["FcDate"] = this.FcDate;
                drNew["TSum"] = this.TSum;
                drNew["PsWord"] = this.PassWord;

                // Adding marks the row as Added; Update sends only rows in that state, so rows
                // loaded by Fill are not written back.
                dtAll.Rows.Add(drNew);

                // The builder derives the INSERT from the adapter's SELECT, so it needs that
                // command in place and must exist before Update runs.
                OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(daAll);

                daAll.InsertCommand = cmdBuilder.GetInsertCommand();
                daAll.Update(dsAll, "UserTable");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Failed to connect to DB UserTable");
                err = 1;
            }
            finally
            {
                conn.Close();
                MessageBox.Show("OK ");
            }
            return err;
        }

        /// <summary>
        /// Loads the row whose ID equals strID into this instance and returns this same object, not
        /// a copy. Both strID and each stored ID pass through ClsValue.StrToInt, so the comparison
        /// is between integers. When no row matches, or an exception is shown, the fields keep
        /// their previous values.
        /// </summary>
        public ClsEvmedorKimonoUserTable GetDB2(string strID)
        {
            string strDbPath = GetAppPathDbUserTable();
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                                    + "Data source= " + strDbPath;
            try
            {
                ClsEvmedorKimonoUserTable cKimonoUserTable = new ClsEvmedorKimonoUserTable();
                conn.Open();

                OleDbDataAdapter daAll = new OleDbDataAdapter(" SELECT * FROM UserTable", conn);
                DataSet dsAll = new DataSet();

                daAll.Fill(dsAll, "UserTable");
                DataTable dtAll = dsAll.Tables["UserTable"];

                int n = dtAll.Rows.Count;
                int ID = ClsValue.StrToInt(strID);
                // Linear scan over every loaded row; the break stops at the first match, so with
                // duplicate IDs the earliest row in Fill order wins.
                for (int i = 0; i < n; i++)
                {
                    DataRow drNew = dtAll.Rows[i];

                    int DB_ID = ClsValue.StrToInt(drNew["ID"].ToString());
                    if (DB_ID == ID)
                    {
                        this.ID = drNew["ID"].ToString();
                        this.UserKana = drNew["UserKana"].ToString();
                        this.UserName = drNew["UserName"].ToString();
                        this.Company = drNew["Company"].ToString();
                        this.PostNo = drNew["PostNo"].ToString();
                        this.Adres1 = drNew["Adres1"].ToString();
                        this.Adres2 = drNew["Adres2"].ToString();
                        this.Tel = drNew["Tel"].ToString();
                        this.Fax = drNew["Fax"].ToString();
                        this.Email = drNew["Email"].ToString();
                        this.StDate = drNew["StDate"].ToString();
                        this.EdDate = drNew["EdDate"].ToString();
                        this.FcDate = drNew["FcDate"].ToString();
                        this.TSum = drNew["TSum"].ToString();
                        this.PassWord = drNew["PsWord"].ToString();

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Failed to connect to DB UserTable");
            }
            finally
            {
                conn.Close();
            }
            return this;
        }

        /// <summary>
        /// Builds the database path from the executable's folder, adding a backslash only when
        /// missing; a startup path of C:\App or C:\App\ both give C:\App\WellaNor.mdb.
        /// </summary>
        private string GetAppPathDbUserTable()
        {
            string strPathDbCad;
            strPathDbCad = Application.StartupPath;
            if (!strPathDbCad.EndsWith("\\")) { strPathDbCad += "\\"; }
            strPathDbCad += ClsEvmedorKimonoUserTable.DBUserTable;
            return strPathDbCad;
        }
    }
}
