/*
 * Holds print settings Sw, Ln and Name, which are read from and written to a single
 * comma-separated line.
 */
using ObvoZo;
namespace ObvoZo.Print
{
	/// <summary>
	/// ClsSetPrint2 の概要の説明です。
	/// </summary>
	public class ClsSetPrint2
	{
		public int Sw;
		public int Ln;
		public string Name="";
		public ClsSetPrint2()
		{
		}
		public void Init()
		{
			Sw=0;	//Split
			Ln=0;	//ライン数
			Name="";	//タイトル文字列
		}
		public void Set(int xa,int ya)
		{
			Sw=xa;
			Ln=ya;
		}
		public void Set(string str)
		{
			// At least three parts are needed or the indexing throws; the trailing comma that Save
			// writes adds a fourth, empty part, which is ignored.
			string[] div=str.Split(',');
			Sw=ClsValue.StrToInt(div[0]);
			Ln=ClsValue.StrToInt(div[1]);
			Name=div[2];
		}
		public void Set(bool cf,string str)
		{
			Sw=0;
			// A true flag gives Sw 1 and false gives 0; Name is left unchanged.
			if(cf)Sw=1;
			Ln=ClsValue.StrToInt(str);
		}
		public string Save()
		{
			string wkstr=Sw.ToString()+",";	//Split
			wkstr+=Ln.ToString()+",";	//ライン数
			wkstr+=Name+",";				//タイトル文字列

			return wkstr;
		}
	}
}
