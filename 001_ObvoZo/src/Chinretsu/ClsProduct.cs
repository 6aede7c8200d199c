/*
 * Holds one product record (name, code, count, width) and moves it between a comma-joined text
 * line, a binary stream and a list view row. Save and Load must keep the same field order: two
 * strings, an Int32, then a double.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ObvoZo.Chinretsu
{
	public class ClsProduct
	{
		public string Name = "";
		public string Code = "";
		public int Ct;
		public double Width;

		public ClsProduct()
		{
		}
		public void Init()
		{
			this.Name = "";
			this.Code = "";
			this.Ct = 0;
			this.Width = 0;
		}
		public void Set(string strName, string strCode, int cc, double lx)
		{
			this.Name = strName;
			this.Code = strCode;
			this.Ct = cc;
			this.Width = lx;
		}
		public void Set(ClsProduct obj)
		{
			this.Name = obj.Name;
			this.Code = obj.Code;
			this.Ct = obj.Ct;
			this.Width = obj.Width;
		}

		/// <summary>
		/// Every field, the last included, is followed by a comma: Name "A", Code "B", Ct 3 and
		/// Width 1.5 give "A,B,3,1.5,".
		/// </summary>
		public string SaveStr()
		{
			string strRc = "";

			strRc = strRc + this.Name + ",";
			strRc = strRc + this.Code + ",";
			strRc = strRc + Convert.ToString(this.Ct) + ",";
			strRc = strRc + Convert.ToString(this.Width) + ",";

			return strRc;
		}

		/// <summary>
		/// This is the text counterpart of SaveStr, taking the fields in the same order and parsing
		/// count and width with the ClsValue helpers.
		/// </summary>
		public void Set(string strA,string strB,string strC,string strD)
		{
			this.Name = strA;
			this.Code = strB;
			this.Ct = ClsValue.StrToInt(strC);
			this.Width = ClsValue.StrToDouble(strD);
		}

		public void Save(BinaryWriter obj)
		{
			obj.Write(this.Name);
			obj.Write(this.Code);
			obj.Write(this.Ct);
			obj.Write(this.Width);
		}
		/// <summary>
		/// Returns 0 on success. It shows a message box and returns -1 when the stream ends early
		/// or an IO error occurs, and fields already read before the failure keep their new values.
		/// </summary>
		public int Load(BinaryReader obj)
		{
			try
			{
				this.Name = obj.ReadString();
				this.Code = obj.ReadString();
				this.Ct = obj.ReadInt32();
				this.Width = obj.ReadDouble();
			}
			catch(EndOfStreamException ex)
			{
				MessageBox.Show(ex.Message,"ClsProduct Data End Check");
				return -1;
			}
			catch(IOException ex)
			{
				MessageBox.Show(ex.Message,"ClsProduct Load Check" );
				return -1;
			}
			return 0;
		}

		public ListViewItem GetListViewItem(int no)
		{
			string[] buff = new string[5];

			// Column 0 is the caller's row number; Width is not shown in the row.
			buff[0] = Convert.ToString(no);
			buff[1] = this.Name;
			buff[2] = this.Code;
			buff[3] = Convert.ToString(this.Ct);
			System.Windows.Forms.ListViewItem lst = new ListViewItem(buff);

			return lst;
		}


	}
}
