/*
 * Lists stop-bit choices as display text and maps a choice index to StopBits; index 0 and any
 * index outside 1 to 3 give StopBits.None.
 */
using System.Collections;
using System.IO.Ports;

namespace ObvoZo.Rs232C
{
	// 0 = 0
	// 1 = 1 Bit
	// 2 = 1.5 Bit
	// 3 = 2 Bit
	public class ClsStopBit : ArrayList
	{
		#region —¼”
		public void Init()
		{
			Clear();
			Add("0");
			Add("1");
			Add("1.5");
			Add("2");
		}
		#endregion

		#region ÔÜÅÌìæ¾ Up Mode
		public int GetStopBit(int no)
		{
			string text = (string)this[no];

			return ClsValue.StrToInt(text);
		}

		public string GetStrStopBit(int no)
		{
			return (string)this[no];
		}

		public StopBits GetStopBits(int no)
		{
			StopBits rData = StopBits.None;

			int sw = no;
			switch (sw)
			{
				case 1:
					rData = StopBits.One;
					break;
				case 2:
					rData = StopBits.OnePointFive;
					break;
				case 3:
					rData = StopBits.Two;
					break;
			}

			return rData;
		}

		#endregion
	}
}
