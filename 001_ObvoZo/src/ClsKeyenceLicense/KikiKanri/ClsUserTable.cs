/*
 * Holds one user record as strings and stores it in a Jet database file in the application's
 * startup folder. SetDB inserts the record with a parameterised INSERT. SetDB2 adds the record as
 * a new DataRow and lets an OleDbCommandBuilder produce the insert. GetDB2 reads the table and
 * copies the first row whose ID matches numerically into this object. Failures are shown in a
 * message box rather than thrown; both inserts return 0 on success and 1 on error.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ObvoZo;
namespace ObvoZo.ClsKeyenceLicense.KikiKanri
{
	public class ClsUserTable
	{
		/// <summary>
		/// Database file name, joined to the startup folder by GetAppPathDbUserTable.
		/// </summary>
		public static string DBUserTable = "KeyenceUserData.mdb";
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
		/// Stored in the table column PsWord, not PassWord.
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

		public int SetDB()
		{
			string DB_FILE = GetAppPathDbUserTable();

			OleDbConnection cn = new OleDbConnection();
			int ercd = 0;

			// Jet 4.0 OLE DB provider, with the data source path built from the startup folder.
			cn.ConnectionString
				="Provider=Microsoft.Jet.OLEDB.4.0;" +
				"Data source= " +  DB_FILE;
			ClsUserTable kdb;

			try
			{
				kdb = new ClsUserTable();
				cn.Open();
				string str;

				string str1 = "(ID, UserKana, UserName, Company, PostNo, Adres1, Adres2, Tel, Fax, Email, StDate, EdDate, FcDate, TSum, PsWord )";
				string str2 = "(@ID, @KANA, @NAME, @COMPANY, @POST, @ADRSA, @ADRSB, @TEL, @FAX, @MAIL, @SDATE, @EDATE, @FDATE, @TSUM, @PASWRD )";
				// Column names must match those in the UserTable of the database file.
				str = "insert into UserTable "+str1+"values"+str2;
	       			
	       			
				// Inner catch covers building and running the command, the outer one covers
				// opening the connection. Both set ercd to 1.
				try {
					OleDbCommand cm = new OleDbCommand(str, cn); 
					// OleDb binds parameters by position, so these calls must follow the column
					// order in str1; the @ names do not decide the binding.
					cm.Parameters.AddWithValue( "@ID", this.ID );
					cm.Parameters.AddWithValue( "@KANA", this.UserKana );
					cm.Parameters.AddWithValue( "@NAME", this.UserName );
					cm.Parameters.AddWithValue( "@COMPANY", this.Company );
					cm.Parameters.AddWithValue( "@POST", this.PostNo );
					cm.Parameters.AddWithValue( "@ADRSA", this.Adres1 );
					cm.Parameters.AddWithValue( "@ADRSB", this.Adres2 );
					cm.Parameters.AddWithValue( "@TEL", this.Tel );
					cm.Parameters.AddWithValue( "@FAX", this.Fax );
					cm.Parameters.AddWithValue( "@MAIL", this.Email );
					cm.Parameters.AddWithValue( "@SDATE", this.StDate );
					cm.Parameters.AddWithValue( "@EDATE", this.EdDate );
					cm.Parameters.AddWithValue( "@FDATE", this.FcDate  );
					cm.Parameters.AddWithValue( "@TSUM", this.TSum );
					cm.Parameters.AddWithValue( "@PASWRD", this.PassWord );
					cm.ExecuteNonQuery();   
				}
				catch (Exception exNormal){  MessageBox.Show( exNormal.Message, "Failed to connect to DB UserTable" );ercd=1;}

			}
			catch (Exception ex){  MessageBox.Show( ex.Message, "Failed to connect to DB UserTable" );ercd=1;}
			finally{cn.Close();MessageBox.Show( "OK " );}
			return ( ercd );
		}

		public int SetDB2()
		{
			string DB_FILE = GetAppPathDbUserTable();
			OleDbConnection cn = new OleDbConnection();
			int ercd = 0;

			cn.ConnectionString
				="Provider=Microsoft.Jet.OLEDB.4.0;" +
				"Data source= " +  DB_FILE;


			try
			{
				ClsUserTable kdb = new ClsUserTable();
				cn.Open();

				// Adapterを作成。
				OleDbDataAdapter da =
					new OleDbDataAdapter(" SELECT * FROM UserTable", cn);

				DataSet ds = new DataSet();
				// The whole table is loaded only so the new row has the right schema and the
				// builder can derive an insert from the SELECT.
				da.Fill(ds, "UserTable");

				DataTable dt = ds.Tables["UserTable"];

				// 新たなデータを作成して。
				DataRow dr = dt.NewRow();

				dr["ID"] = this.ID;
				dr["UserKana"] = this.UserKana;
				dr["UserName"] = this.UserName;
				dr["Company"] = this.Company;

				dr["PostNo"] = this.PostNo;
				dr["Adres1"] = this.Adres1;
				dr["Adres2"] = this.Adres2;
				dr["Tel"] = this.Tel;
				dr["Fax"] = this.Fax;
				dr["Email"] = this.Email;
				dr["StDate"] = this.StDate;
				dr["EdDate"] = this.EdDate;
				dr["FcDate"] = this.FcDate;
				dr["TSum"] = this.TSum;
				dr["PsWord"] = this.PassWord;
				// 行コレクションに行を追加。
				dt.Rows.Add(dr);
				// Adapterの InsertCommandを、CommandBuilderで作成。
				OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
				// The command builder needs the SELECT to return the table's key column, or it
				// cannot build the insert.
				da.InsertCommand = cb.GetInsertCommand();

				// Adapterのメソッドで DataSetを更新。

				da.Update(ds,"UserTable");
			}
			catch (Exception ex){  MessageBox.Show( ex.Message, "Failed to connect to DB UserTable" );ercd=1; }
			finally{cn.Close();MessageBox.Show( "OK " );}
			return ( ercd );
		}
		/// <summary>
		/// Returns this object, not a new one. Both strID and each row's ID go through StrToInt
		/// before comparing, so the match is numeric. If no row matches, or an error occurs, the
		/// fields are left as they were.
		/// </summary>
		public ClsUserTable GetDB2(string strID)
		{
			int id=0;
			string DB_FILE = GetAppPathDbUserTable();
			OleDbConnection cn = new OleDbConnection();

			cn.ConnectionString
				="Provider=Microsoft.Jet.OLEDB.4.0;" +
				"Data source= " +  DB_FILE;


			try
			{
				ClsUserTable kdb = new ClsUserTable();
				cn.Open();

				// Adapterを作成。
				OleDbDataAdapter da =
					new OleDbDataAdapter(" SELECT * FROM UserTable", cn);

				DataSet ds = new DataSet();
				da.Fill(ds, "UserTable");

				DataTable dt = ds.Tables["UserTable"];

				int max = dt.Rows.Count;
				int strid = ClsValue.StrToInt(strID);
				for ( id = 0; id < max ; id ++ ) {
					DataRow dr = dt.Rows[id];
					int dbID = ClsValue.StrToInt(dr["ID"].ToString());
					if ( dbID == strid ) { 
						this.ID = dr["ID"].ToString();
						this.UserKana = dr["UserKana"].ToString();
						this.UserName = dr["UserName"].ToString();
						this.Company = dr["Company"].ToString();
						this.PostNo = dr["PostNo"].ToString();
						this.Adres1 = dr["Adres1"].ToString();
						this.Adres2 = dr["Adres2"].ToString();
						this.Tel = dr["Tel"].ToString();
						this.Fax = dr["Fax"].ToString();
						this.Email = dr["Email"].ToString();
						this.StDate = dr["StDate"].ToString();
						this.EdDate = dr["EdDate"].ToString();
						this.FcDate = dr["FcDate"].ToString();
						this.TSum = dr["TSum"].ToString();
						this.PassWord = dr["PsWord"].ToString();

						// Stops at the first matching row; any later rows with the same ID are
						// ignored.
						break;
					}
				}
			}
			catch (Exception ex){  MessageBox.Show( ex.Message, "Failed to connect to DB UserTable" );}
			finally{cn.Close();}
			return ( this );
		}
		/// <summary>
		/// Appends a backslash only when the startup path lacks one, then adds DBUserTable.
		/// </summary>
		private string GetAppPathDbUserTable()
		{
			string ret = Application.StartupPath;
			if ( ! ret.EndsWith(@"\") ) {
				ret = ret + @"\";
			}
			ret = ret + ClsUserTable.DBUserTable;
			return ( ret );
		}
	}
}
