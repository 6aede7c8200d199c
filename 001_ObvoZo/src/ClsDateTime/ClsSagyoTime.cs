/*
 * Keeps a start and end time as plain strings and writes them out as one comma-separated record.
 */
namespace ObvoZo.ClsDateTime
{
	public class ClsSagyoTime
	{
		public string StTime;
		public string EdTime;

		//Init
		public void Init()
		{
			StTime = "";
			EdTime = "";
		}
		//Set
		public void Set(string strA, string strB)
		{
			StTime = strA;
			EdTime = strB;
		}
		//Save
		public string Save()
		{
			// A trailing comma follows each field, so "8:00" and "17:00" give "8:00,17:00,".
			string ret = StTime+","+EdTime+",";
			return ret;
		}
		public string ChkStrTime(string str)
		{
			ClsDateTime.ClsTime c = new ObvoZo.ClsDateTime.ClsTime();
			str = c.SetTime(str);
			return str;
		}
	}
}
