/*
 * Lists three terminator names by index and maps an index to its characters. Init must run first,
 * since GetStrTerm reads the list.
 */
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
		public string GetStrTerm(int no)
		{
			return (string)this[no];
		}

		/// <summary>
		/// Any index other than 0 or 2 gives CR+LF.
		/// </summary>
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
				default:
					rStr = "\r\n";
					break;
			}

			return rStr;
		}
        #endregion
	}
}
