/*
 * Holds one customer record and moves it to and from the UserTable table of a Jet database file in
 * the executable's folder. SetDB inserts the record with a parameterized command, SetDB2 inserts
 * it through a DataAdapter and a generated command, and GetDB2 loads the table and copies the row
 * whose ID matches. The write methods return 0 on success and 1 on failure, and all three report
 * errors in a message box instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;


namespace ObvoZo.ClsLicense
{
	/// <summary>
	/// ClsUserTable の概説の概要の説明です。
	/// </summary>
	public class ClsUserTable
	{
		/// <summary>
		/// 顧客データベースファイル名
		/// </summary>
		public static		string	DBUserTable = "UserData.mdb";

		public string	ID			= "";
		public string	UserKana	= "";
		public string	UserName	= "";
		public string	Company		= "";
		public string	PostNo		= "";
		public string	Adres1		= "";
		public string	Adres2		= "";
		public string	Tel			= "";
		public string	Fax			= "";
		public string	Email		= "";
		public string	StDate		= "";
		public string	EdDate		= "";
		public string	FcDate		= "";
		public string	TSum		= "";

		/// <summary>
		/// Stored in the PsWord column; the field and column names differ.
		/// </summary>
		public string	PassWord	= "";

		public ClsUserTable()
		{
			Init();
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			ID			= "";
			UserKana	= "";
			UserName	= "";
			Company		= "";
			PostNo		= "";
			Adres1		= "";
			Adres2		= "";
			Tel			= "";
			Fax			= "";
			Email		= "";

			StDate		= "";
			EdDate		= "";
			FcDate		= "";
			TSum		= "";

			PassWord	= "";
		}
		public void Set(ClsUserTable obj)
		{
			ID			= obj.ID;
			UserKana	= obj.UserKana;
			UserName	= obj.UserName;
			Company		= obj.Company;
			PostNo		= obj.PostNo;
			Adres1		= obj.Adres1;
			Adres2		= obj.Adres2;
			Tel			= obj.Tel;
			Fax			= obj.Fax;
			Email		= obj.Email;

			StDate		= obj.StDate;
			EdDate		= obj.EdDate;
			FcDate		= obj.FcDate;
			TSum		= obj.TSum;

			PassWord	= obj.PassWord;
		}	
		/// <summary>
		/// データベースの　テーブルに書き込む
		/// </summary>
		/// <returns></returns>
		public int SetDB()
		{
			// Each call opens and closes its own connection; nothing is held between calls.
			string strFile = GetAppPathDbUserTable();

			OleDbConnection	con = new OleDbConnection();
			int iRet = 0;
			// Connects through the Jet 4.0 OLE DB provider to the file path built above.
			con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strFile;
			//データベースへ接続
			try
			{
				ClsUserTable QQ = new ClsUserTable();

				con.Open();

				string st1 = "(ID, UserKana, UserName, Company, PostNo, Adres1, Adres2, Tel, Fax, Email, StDate, EdDate, FcDate, TSum, PsWord )";
				string st2 = "(@ID, @KANA, @NAME, @COMPANY, @POST, @ADRSA, @ADRSB, @TEL, @FAX, @MAIL, @SDATE, @EDATE, @FDATE, @TSUM, @PASWRD )";

				OleDbCommand objCommand = new OleDbCommand("insert into UserTable " + st1 + "values" + st2, con);

				// The OLE DB provider binds parameters by position, not by name, so these calls
				// must stay in the same order as the column list in st1.
				objCommand.Parameters.AddWithValue("@ID"	 ,ID);
				objCommand.Parameters.AddWithValue("@KANA"	 ,UserKana);
				objCommand.Parameters.AddWithValue("@NAME"	 ,UserName);
				objCommand.Parameters.AddWithValue("@COMPANY",Company);
				objCommand.Parameters.AddWithValue("@POST"   ,PostNo);
				objCommand.Parameters.AddWithValue("@ADRSA"  ,Adres1);
				objCommand.Parameters.AddWithValue("@ADRSB"  ,Adres2);
				objCommand.Parameters.AddWithValue("@TEL"	 ,Tel);
				objCommand.Parameters.AddWithValue("@FAX"	 ,Fax);
				objCommand.Parameters.AddWithValue("@MAIL"	 ,Email);
				objCommand.Parameters.AddWithValue("@SDATE"  ,StDate);
				objCommand.Parameters.AddWithValue("@EDATE"  ,EdDate);
				objCommand.Parameters.AddWithValue("@FDATE"  ,FcDate);
				objCommand.Parameters.AddWithValue("@TSUM"	 ,TSum);
				objCommand.Parameters.AddWithValue("@PASWRD" ,PassWord);

				// Any database error here is caught below, shown as a message and returned as 1.
				objCommand.ExecuteNonQuery();

			} // try
			catch (Exception e)
			{
				//エラーの場合にエラーメッセージを表示
				MessageBox.Show(e.Message, "Failed to connect to DB UserTable");
				iRet = 1;
			}
			finally
			{
				//データベース接続を閉じる
				con.Close();
				MessageBox.Show( "OK ");
			} // finally

			return iRet;
		}
		/// <summary>
		/// データベースの　テーブルに書き込む
		/// </summary>
		/// <returns></returns>
		public int SetDB2()
		{
			string strFile = GetAppPathDbUserTable();

			OleDbConnection	con = new OleDbConnection();
			int iRet = 0;
			con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strFile;
			//データベースへ接続
			try
			{
				ClsUserTable QQ = new ClsUserTable();

				con.Open();

				OleDbDataAdapter 	objAdapter = new OleDbDataAdapter(" SELECT * FROM UserTable", con);
				DataSet				objSet     = new DataSet();

				// Fill reads every row so the DataTable has the table's columns for NewRow; the
				// whole table is loaded on each insert.
				objAdapter.Fill(objSet ,"UserTable");

				//クラスのデータを新しい行へセットする
				DataTable objTable = objSet.Tables["UserTable"];

				// NewRow gives a row with the table's schema; it joins the table only at Rows.Add.
				DataRow	objRow  = objTable.NewRow();
			
				objRow["ID"]		= ID;

				objRow["UserKana"]  = UserKana;
				objRow["UserName"]  = UserName;
				objRow["Company"]   = Company;
				objRow["PostNo"]    = PostNo;
				objRow["Adres1"]    = Adres1;
				objRow["Adres2"]    = Adres2;
				objRow["Tel"]       = Tel;
				objRow["Fax"]       = Fax;
				objRow["Email"]     = Email;
				objRow["StDate"]    = StDate;
				objRow["EdDate"]    = EdDate;
				objRow["FcDate"]    = FcDate;
				objRow["TSum"]      = TSum;
				objRow["PsWord"]    = PassWord;

				objTable.Rows.Add(objRow);

				//データベースへ保存
				OleDbCommandBuilder objCommandBuilder = new OleDbCommandBuilder(objAdapter);
				// The builder derives the INSERT from the SELECT text, and Update then sends only
				// the row added above, since the filled rows are unchanged.
				objAdapter.InsertCommand = objCommandBuilder.GetInsertCommand();

				objAdapter.Update(objSet,"UserTable");

			} // try
			catch (Exception e)
			{
				//エラーの場合にエラーメッセージを表示
				MessageBox.Show(e.Message, "Failed to connect to DB UserTable");
				iRet = 1;
			}
			finally
			{
				//データベース接続を閉じる
				con.Close();
				MessageBox.Show( "OK ");
			} // finally

			return iRet;
		}
		/// <summary>
		/// データベースの　テーブルからデータを取り出す
		/// </summary>
		/// <param name="strID"></param>
		/// <returns></returns>
		public ClsUserTable GetDB2(string strID)
		{
			string strFile = GetAppPathDbUserTable();

			OleDbConnection	con = new OleDbConnection();
			con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strFile;
			//データベースへ接続
			try
			{
				ClsUserTable QQ = new ClsUserTable();

				con.Open();

				OleDbDataAdapter 	objAdapter = new OleDbDataAdapter(" SELECT * FROM UserTable", con);
				DataSet				objSet     = new DataSet();

				objAdapter.Fill(objSet ,"UserTable");

				//データベース情報の取り出し／クラスのデータセット情報から、それぞれ変数のデータへ取り込む
				DataTable objTable = objSet.Tables["UserTable"];
				// Rows are scanned in the order Fill returned them.
				int	ct				= objTable.Rows.Count;
				int		itemp;
				int		iVal;

				// Both the argument and each stored ID pass through ClsValue.StrToInt, so the
				// match is on converted values rather than on the text.
				iVal = ClsValue.StrToInt( strID );
				for( int i=0; i<ct; i++ )
				{
					DataRow	objRow  = objTable.Rows[i];
					itemp			= ClsValue.StrToInt( objRow["ID"].ToString() );
					
					// Only the first matching row is copied. With no match, or after an error, the
					// fields keep whatever they held before, and the return value is this in every
					// case.
					if( itemp == iVal )
					{
						ID		 = objRow["ID"].ToString();
						UserKana = objRow["UserKana"].ToString();

						UserName = objRow["UserName"].ToString();
						Company  = objRow["Company"].ToString();
						PostNo   = objRow["PostNo"].ToString();
						Adres1   = objRow["Adres1"].ToString();
						Adres2   = objRow["Adres2"].ToString();
						Tel      = objRow["Tel"].ToString();
						Fax      = objRow["Fax"].ToString();
						Email    = objRow["Email"].ToString();
						StDate   = objRow["StDate"].ToString();
						EdDate   = objRow["EdDate"].ToString();
						FcDate   = objRow["FcDate"].ToString();
						TSum     = objRow["TSum"].ToString();
						PassWord = objRow["PsWord"].ToString();

						break;
					} // if
				} // for i
			} // try
			catch (Exception e)
			{
				//エラーの場合にエラーメッセージを表示
				MessageBox.Show(e.Message, "Failed to connect to DB UserTable");
			}
			finally
			{
				//データベース接続を閉じる
				con.Close();
			} // finally

			return this;
		}
		/// <summary>
		/// 　exeファイルのappPathを取り込む
		/// </summary>
		/// <returns></returns>
		private string GetAppPathDbUserTable()
		{
			// Application.StartupPath is the executable's folder; a backslash is appended only if
			// missing before the file name.
			string str = Application.StartupPath;
			if( ! str.EndsWith(@"\") )
			{
				str += @"\";
			}

			// DBUserTable is static and writable, so changing it redirects every instance to
			// another file.
			str += ClsUserTable.DBUserTable;

			return str;
		}

		

	}
}
