/*
 * Holds a dimension text-position mode of free, start, end or center, which starts as free.
 */
using ObvoZo;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsDim
{
	public class ClsDimMojiPos
	{
		public const int MpFree   = 0;
		public const int MpStart  = 1;
		public const int MpEnd    = 2;
		public const int MpCenter = 3;
		public int StrPos;

		public ClsDimMojiPos()
		{
			Init();
		}

		public void Init()
		{
			StrPos = MpFree;
		}
		/// <summary>
		/// Any value other than 1, 2 or 3, negatives included, falls back to free (0).
		/// </summary>
		public void Set(int nn)
		{
			switch ( nn )
			{
				case MpStart:
					StrPos = MpStart;
					break;
				case MpEnd:
					StrPos = MpEnd;
					break;
				case MpCenter:
					StrPos = MpCenter;
					break;
				default:
					StrPos = MpFree;
					break;
			}
		}
	
		public int GetStrPos()
		{
			return StrPos;
		}
	}
}
