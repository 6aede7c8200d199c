using System.Collections;
using System.IO.Ports;

namespace ObvoZo.Rs232C
{
	// 0 = Cr
	// 1 = Cr+Lf
	// 2 = Lf
	public class ClsTerm : ArrayList
	{

		#region —¼”
		public void Init()
		{
			Clear();

			Add("Cr");
			Add("Cr+Lf");
			Add("Lf");
		}
		#endregion

		#region ÔÜÅÌìÀs Up Mode
		/// <summary>
		/// Index 0 gives CR, 1 gives CR+LF and 2 gives LF, matching the order of Init.
		/// </summary>
		public string GetStrTerm(int no)
		{
			return (string)this[no];
		}

		public string GetTerminator(int no)
		{
			string rStr = "";

			int sw = no;
			switch (sw)
			{
				case 0:
					rStr = "\r";
					break;
				case 2:
					rStr = "\n";
					break;
				// Any index other than 0 or 2 falls back to CR+LF.
				default:
					rStr = "\r\n";
					break;
			}

			return rStr;
		}
        #endregion
	}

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
		/// <summary>
		/// StrToInt is given "1.5" for index 2. Use GetStopBits when the port setting is needed.
		/// </summary>
		public int GetStopBit(int no)
		{
			string text = (string)this[no];

			return ClsValue.StrToInt(text);
		}

		public string GetStrStopBit(int no)
		{
			return (string)this[no];
		}

		/// <summary>
		/// The index follows Init's order. Any value outside 1 to 3 gives StopBits.None.
		/// </summary>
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
