/*
 * Records one operation as a type code and a number, with a point and an address list that Init
 * resets; the two-argument constructor clears everything before setting type and number.
 */
using System;

namespace ObvoZo.Cls2D
{
	public class ClsNop
	{
		public ClsXYZ Sp = new ClsXYZ();
		public System.Collections.ArrayList Adrs = new System . Collections . ArrayList();
		public int Type;
		public static int NOP_TYPE_DEL = 1;
		public int no;

		public ClsNop()
		{
			this.Init();
		}
		public ClsNop(int typ, int no)
		{
			this.Init();
			this.Set(typ, no);
		}
		public void Init()
		{
			this.Type = 0;
			this.no = 0;
			this.Sp.Init();
			this.Adrs.Clear();
		}
		public void Set(int typ, int no)
		{
			this.Type = typ;
			this.no = no;
        }

        public int Get()
        {
            return this.Type;
        }

		public int GetNo()
		{
			return this.no;
		}


	}
}
