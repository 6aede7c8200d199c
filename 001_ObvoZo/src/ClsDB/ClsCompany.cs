/*
 * Holds one company record as nine string fields and moves it between delimited text, another
 * record, a list-view row and comma-joined output. Text is split with ClsString.DivideChar.
 * GetListViewItem puts a running number in column 0, which is why Set(ListViewItem) reads its
 * fields from sub-item 1 onward.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ObvoZo.ClsDB
{
	/// <summary>
	/// ClsCompany の概要の説明です。
	/// </summary>
	public class ClsCompany
	{
		public string	Code="";	// コード
		public string	Name="";	// 会社名
		public string	Post="";	// 郵便番号
		public string	AdrA="";	// 住所１
		public string	AdrB="";	// 住所２
		public string	Phon="";	// 電話番号
		public string	Faxx="";	// ＦＡＸ
		public string	Urll="";	// ホームページ
		public string	Emai="";	// Ｅメールアドレス
		public void Init()
		{
			Code="";
			Name="";
			Post="";
			AdrA="";
			AdrB="";
			Phon="";
			Faxx="";
			Urll="";
			Emai="";
		}
		public void Set(string str,char cc)
		{
			// Code and Name are required, since fewer than two parts makes the indexing below
			// throw; later fields are optional and keep their previous values when absent.
			ArrayList GetList=ObvoZo.ClsStr.ClsString.DivideChar(str,cc);
			Code=(string)GetList[0];
			Name=(string)GetList[1];
			if(GetList.Count>2)
				Post=(string)GetList[2];
			if(GetList.Count>3)
				AdrA=(string)GetList[3];
			if(GetList.Count>4)
				AdrB=(string)GetList[4];
			if(GetList.Count>5)
				Phon=(string)GetList[5];
			if(GetList.Count>6)
				Faxx=(string)GetList[6];
			if(GetList.Count>7)
				Urll=(string)GetList[7];
			if(GetList.Count>8)
				Emai=(string)GetList[8];
		}
		public void SetCodeName(string str,char cc)
		{
			ArrayList GetList=ObvoZo.ClsStr.ClsString.DivideChar(str,cc);
			Code=(string)GetList[0];
			Name=(string)GetList[1];
			// A third part is joined to the name with a space, e.g. parts A, B, C give Name "B C";
			// any further parts are ignored.
			if(GetList.Count>2)
				Name=Name+" "+(string)GetList[2];
		}
		public ClsCompany()
		{
		}

		public void Set(ClsCompany obj)
		{
			Code=obj.Code;
			Name=obj.Name;
			Post=obj.Post;
			AdrA=obj.AdrA;
			AdrB=obj.AdrB;
			Phon=obj.Phon;
			Faxx=obj.Faxx;
			Urll=obj.Urll;
			Emai=obj.Emai;
		}

		public void Set(ListViewItem dat)
		{
			// Sub-item 0 holds the row number, so fields start at index 1 and the row needs at
			// least ten sub-items.
			Code=dat.SubItems[1].Text;
			Name=dat.SubItems[2].Text;
			Post=dat.SubItems[3].Text;
			AdrA=dat.SubItems[4].Text;
			AdrB=dat.SubItems[5].Text;
			Phon=dat.SubItems[6].Text;
			Faxx=dat.SubItems[7].Text;
			Urll=dat.SubItems[8].Text;
			Emai=dat.SubItems[9].Text;
		}

		public string GetCSV()
		{
			string strDsp="";
			strDsp+=Code+",";
			strDsp+=Name+",";
			strDsp+=Post+",";
			strDsp+=AdrA+",";
			strDsp+=AdrB+",";
			strDsp+=Phon+",";
			strDsp+=Faxx+",";
			strDsp+=Urll+",";
			// Every field, the last one included, is followed by a comma, so the line always ends
			// with one.
			strDsp+=Emai+",";
			return strDsp;
		}
		public string GetCSV(int no)
		{
			string strDsp="";
			strDsp+=no.ToString()+",";
			strDsp+=Code+",";
			strDsp+=Name+",";
			strDsp+=Post+",";
			strDsp+=AdrA+",";
			strDsp+=AdrB+",";
			strDsp+=Phon+",";
			strDsp+=Faxx+",";
			strDsp+=Urll+",";
			strDsp+=Emai+",";
			return strDsp;
		}
		public string GetCodeNameCSV()
		{
			string strDsp="";
			strDsp+=Code+",";
			strDsp+=Name+",";
			return strDsp;
		}
		public ListViewItem GetListViewItem(int no)
		{
			string strDsp=GetCSV(no);
			string str=strDsp;
			// Splitting gives eleven items: the number, the nine fields and an empty one from the
			// trailing comma.
			string[] itm=str.Split(',');
			ListViewItem DataItem=new ListViewItem(itm);	
			return DataItem;
		}
	}
}
