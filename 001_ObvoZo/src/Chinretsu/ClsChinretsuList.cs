/*
 * Appends copies of ClsChinretsu items, one new instance per source item filled through its Set,
 * without clearing existing entries.
 */
using System.Collections;

namespace ObvoZo.Chinretsu
{
	public class ClsChinretsuList:ArrayList
	{
		#region —¼”
        public void Init()
		{
			this.Clear();
		}
		#endregion

		#region Ìíì¬(Set)
		#region  Set()
		public void Set(ClsChinretsuList dList)
		{
			foreach (ClsChinretsu dat in dList)
			{
				ClsChinretsu nDat = new ClsChinretsu();
				nDat.Set(dat);
				this.Add(nDat);
			}
		}
		#endregion
		#endregion

	}
}
