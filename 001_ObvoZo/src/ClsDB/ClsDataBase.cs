/*
 * Holds a code and name pair together with a ClsSeisanNo object. It moves the pair between comma
 * text, separate strings and ListView rows. GetData writes "Code,Name," and Set(string) reads the
 * first two comma fields back. GetListViewItemData and Set(ListViewItem) use columns 1 and 2 for
 * the pair.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ObvoZo.ClsDB
{
	/// <summary>
	/// ClsDataBase の概要の説明です。
	/// </summary>
	public class ClsDataBase
	{
		public string Code = "";	
		public string Name = "";
		
		public ClsSeisanNo SeisanNo = new ClsSeisanNo();

		public ClsDataBase()
		{
		}
		//◇寸法値の初期化
		public void Init()
		{
			Code = "";	
			Name = "";	
			SeisanNo.Init();
		}	
		//◇寸法値の初期化(Ctuｹﾞ=1のみ)
		public void InitCt()
		{
			SeisanNo.Init();
		}
		//◇寸法値の設定
		public void Set(string   str)
		{
			// Input with fewer than two fields throws at opds[1] after Code is already set. Extra
			// fields are ignored.
			string[] opds = str.Split(new char[]{','});	
			
			Code=opds[0];
			Name=opds[1];
		}
		//◇寸法値の設定
		public void Set(string   strA,string   strB)
		{
			Code=strA;
			Name=strB;
		}
		//◇寸法値の取り出し
		public string GetData()
		{
			string   str    = Code  +",";
			str = str + Name + ",";

			return str;
		}
		//◇ListViewのアイテム生成
		public ListViewItem GetListViewItemData(int no)
		{
			// Ten slots are made but only the first three are filled. Column 0 holds the row
			// number, which Set(ListViewItem) skips.
			string[] subItems = new string[10];

			subItems[0] = no.ToString();
			subItems[1] = Code;
			subItems[2] = Name;

			ListViewItem lvw = new ListViewItem(subItems);

			return lvw;
		}
		//◇寸法値を変数に取り込む。
		public void  Set(ListViewItem dat)
		{
			Code        = dat.SubItems[1].Text;
			Name	    = dat.SubItems[2].Text;
		}
	}
}
