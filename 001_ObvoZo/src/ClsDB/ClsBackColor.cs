/*
 * Maps any integer to a background colour from a fixed cycle of sixteen light colours, so
 * consecutive numbers get different colours and every sixteenth number repeats.
 */
using System.Drawing;

namespace ObvoZo.ClsDB
{
	/// <summary>
	/// ClsBackColor の概説の概要の説明です。
	/// </summary>
	public class ClsBackColor
	{
		/// <summary>
		/// 指定した色を返す
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		public Color GetCol(int no)
		{
			Color col = Color.Pink;

			// C# remainder keeps the sign of the dividend, so 17 gives 1 and LightCoral, while -3
			// gives -3, matches no case and falls to Pink.
			int	no1	= no % 16;
			switch( no1 )
			{
				case 0:	col = Color.LightBlue;	break; 
				case 1:	col = Color.LightCoral;	break; 
				case 2:	col = Color.LightCyan;	break; 
				case 3:	col = Color.LightGoldenrodYellow;	break; 
				case 4:	col = Color.LightGray;	break; 
				case 5:	col = Color.LightGreen;	break; 
				case 6:	col = Color.LightPink;	break; 
				case 7:	col = Color.LightSalmon;	break; 
				case 8:	col = Color.LightSeaGreen;	break; 
				case 9:	col = Color.LightSkyBlue;	break; 
				case 10:col = Color.LightSlateGray;	break; 
				case 11:col = Color.LightSteelBlue;	break; 
				case 12:col = Color.LightYellow;	break; 
				case 13:col = Color.Lime;			break; 
				case 14:col = Color.LimeGreen;		break; 
				case 15:col = Color.Orange;			break; 
				

				default:	col = Color.Pink;		break;
			} // switch
			return col;
		}
	}
}
