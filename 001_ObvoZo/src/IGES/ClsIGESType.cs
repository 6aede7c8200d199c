/*
 * Plain data record of fifteen integer fields and a name string; the constructor calls Init, which
 * resets every field to zero or empty, and no method here reads or interprets the values.
 */
using ObvoZo;

namespace ObvoZo.IGES
{
	public class ClsIGESType
	{
		public int type = 0;
		public int Pdp = 0;
		public int Lfont = 0;
		public int Level = 0;
		public int ViewP = 0;
		public int MatrixP = 0;
		public int Bstate = 0;
		public int Subord = 0;
		public int Euse = 0;		//使用状態フラグ
		public int Hierarchy = 0;
		public int SeqNo = 0;
		public int Lweight = 0;
		public int Col = 0;
		public int Pdc = 0;
		public int DseqNo = 0;
		public string Name = "";

		public ClsIGESType()
		{
			Init();
		}

		/// <summary>
		/// Clearing every field lets one instance be reused for a new record.
		/// </summary>
		public void Init()
		{
			type = 0;
			Pdp = 0;
			Lfont = 0;
			Level = 0;
			ViewP = 0;
			MatrixP = 0;
			Bstate = 0;
			Subord = 0;
			Euse = 0;
			Hierarchy = 0;
			SeqNo = 0;
			Lweight = 0;
			Col = 0;
			Pdc = 0;
			DseqNo = 0;
			Name = "";
		}
	}
}
